using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
public class GameController : MonoBehaviour
{
	private BikeControl bikeControl;
	public int points;
	public Image bar;
	public bool reverse;
	public bool back;
	public GameObject Boy;
	public Transform insPos;
	public static GameController ins;
	bool levelup;
	public GameObject[] parkings;
	public int ActiveNo;
	public int PizzaDelivered;
	public GameObject icon;
	public int levelDelivery;
	public GameObject Santa;
	public BikeCamera cam;
	public bl_MiniMap map;
	bool trig=false;
	void Awake() {
		if (ins == null)//step 1 in the singleton design pattern: create an static instance of GameController,
			ins = this;//and over here assign this class instance to it 
		else//If we already have an instance 
			return;//exit this function, so that we only have this one instance

		
		levelDelivery = 5;
		cam.target = transform;
		cam.BikerMan = Santa.transform;


		bikeControl = FindObjectOfType<BikeControl>();

	}
	void Start(){
		map.m_Target = gameObject;
		map.gameObject.SetActive(true);
		ActiveNo = PlayerPrefs.GetInt("CurrentLevel");
		if (ActiveNo == 3 || ActiveNo == 7) {
			Popwindows.instance.jumper.SetActive (true);
			Popwindows.instance.jumperForLevel7.SetActive (ActiveNo == 7);
		}
		if (ActiveNo == 5) {
			Popwindows.instance.particlesForLevel5.SetActive (true);
		}
		// ActiveNo is 1-based, so level 3 activates parkings[2].
		parkings [ActiveNo-1].SetActive (true);


	}
	void Update()
	{
		if(icon==null)
		{icon=GameObject.Find("Item[Button](Clone)");}
		else
		{return;}
		if (levelDelivery == PizzaDelivered) {
			Popwindows.instance.LevelUp ();
		}
		
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "msg") {
			// With time paused, the WaitForSeconds coroutines below also stall until timeScale is
			// restored.
			Time.timeScale = 0f;
			Popwindows.instance.hintpnl.SetActive (true);
			Popwindows.instance.controls.SetActive (false);
		}
		if (col.gameObject.tag == "slider") {
			Popwindows.instance.btnJumper.SetActive (true);
			StartCoroutine (IWaitForJumpBtn());
		}
		if (col.gameObject.tag == "jump") {
			Popwindows.instance.btnjumpForLevel5.SetActive (true);
			StartCoroutine (IWaitForjumpForLevel5());
		}
	}
	IEnumerator IWaitForJumpBtn(){
		yield return new WaitForSeconds (1.5f);
		Popwindows.instance.btnJumper.SetActive (false);
	}
	IEnumerator IWaitForjumpForLevel5(){
		yield return new WaitForSeconds (1.5f);
		Popwindows.instance.btnjumpForLevel5.SetActive (false);
	}
	void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "Parking") {
			if (bar.fillAmount != 1) {
				// At 0.5 per second an empty bar fills in about 2 seconds; Image clamps fillAmount
				// at 1, so the equality check below is reached.
				bar.fillAmount += 0.5f * Time.deltaTime;
			}
			if (bar.fillAmount == 1 && !trig) {
				cam.cam (4);
				col.gameObject.SetActive (false);//this col is for Parking, not a target
				bar.gameObject.SetActive (false);
				Instantiate (Boy, insPos.transform.position, Quaternion.identity);
				// Stops the character from being spawned again on later frames spent on the spot.
				trig = true;
				Santa.SetActive (false);
			}
		}
	}
	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "Parking") {
			// Leaving the spot loses all progress.
			bar.fillAmount = 0;
		}
	}
	public void Nexttarget()
	{
		
		Destroy (parkings [ActiveNo - 1]);//(destroys the one we last used)
		parkings[ActiveNo-1]=null;
		Destroy (icon);
		PizzaDelivered++;//adds one delivery
		gameObject.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
		ActiveNo = randno ();//calls randno to get active no (recurly)
		parkings[ActiveNo-1].SetActive(true);//setsparking active    

		trig=false;
		bar.fillAmount=0;
		bar.gameObject.SetActive(true);
	}
	/// <summary>
	/// Returns a 1-based spot number different from the current one. The nested call's return value
	/// is dropped, but that call writes ActiveNo itself, and ActiveNo is what gets returned.
	/// </summary>
	public int randno()
	{
		int a = Random.Range (0, parkings.Length);
		if (a == ActiveNo - 1 || parkings [a] == null) {
			randno ();
		} else {
			ActiveNo = a + 1;
		}
		return ActiveNo;//returns randum no (recursivily) => where its called ActiveNo is equal to it above
	}
}

/*
 * Holds popup and control objects shared through a static instance; LevelUp swaps controls for the
 * level panel and pauses.
 */
using UnityEngine;
public class Popwindows : MonoBehaviour
{
	public static Popwindows instance;
	public GameObject jumper, jumperForLevel7, particlesForLevel5, hintpnl, controls, btnJumper, btnjumpForLevel5, levelpnl;
	void Awake() {
		instance = this;
	}
	public void LevelUp()
	{
		levelpnl.SetActive (true);
		controls.SetActive (false);
		Time.timeScale = 0f;
	}
}

// Stand-in for Unity and the bought bike, camera and minimap assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
namespace UnityEngine
{
	public class Object
	{
		public static List<GameObject> scene = new();
		public static List<IEnumerator> routines = new();
		/// <summary>
		/// Removes at once and only GameObjects; Unity defers destruction to the end of the frame
		/// and also destroys components.
		/// </summary>
		public static void Destroy(Object obj) => scene.Remove(obj as GameObject);
		public static T FindObjectOfType<T>() => scene.SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		/// <summary>
		/// Ignores position and rotation and copies no components, unlike Unity's Instantiate.
		/// </summary>
		public static GameObject Instantiate(GameObject original, object position, Quaternion rotation) => new(original.name + "(Clone)");
		public static void Send(string message, params object[] args) => scene.SelectMany(g => g.components).ToList()
			.ForEach(script => script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, args));
		public static void Step()
		{
			// Each step counts as a fixed 0.1 seconds scaled by timeScale, whereas Unity measures
			// real frame time.
			Time.deltaTime = 0.1f * Time.timeScale;
			Send("Update");
			routines.RemoveAll(routine => (((WaitForSeconds)routine.Current).seconds -= Time.deltaTime) <= 0 && !routine.MoveNext());
		}
	}
	public class GameObject : Object
	{
		public string name, tag;
		public bool activeSelf = true;
		public List<Component> components = new();
		public Transform transform;
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component, new()
		{
			components.Add(new T { gameObject = this });
			return GetComponent<T>();
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => scene.Find(g => g.activeSelf && g.name == name);
	}
	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}
	public class Transform : Component { public object position; }
	public class Collider : Component { }
	public class Rigidbody : Component { public RigidbodyConstraints constraints; }
	public enum RigidbodyConstraints { None, FreezeAll }
	public struct Quaternion { public static Quaternion identity; }
	public static class Time { public static float timeScale = 1, deltaTime; }
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}
	public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add(routine);
		}
	}
	public class WaitForSeconds(float seconds) { public float seconds = seconds; }
	namespace UI { public class Image : Component { public float fillAmount { get; set => field = Math.Clamp(value, 0, 1); } } }
}
public class BikeControl : MonoBehaviour { }
public class BikeCamera : MonoBehaviour
{
	public Transform target, BikerMan;
	public int view;
	public void cam(int n) => view = n;
}
public class bl_MiniMap : MonoBehaviour { public GameObject m_Target; }

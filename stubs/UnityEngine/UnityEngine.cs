// A plain stand-in for Unity 4's engine, not Unity itself: only the members that the game's scripts
// call, kept in memory, so that they build and run without Unity. Nothing is drawn, moved or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Collider : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 eulerAngles;
	}

	public class Rigidbody
	{
		public bool isKinematic;
	}

	public class AudioSource
	{
		public bool playOnAwake;
		public bool loop;
	}

	public class AudioClip
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class GameObject
	{
		public string tag;
		/// <summary>
		/// Every object here has its own Rigidbody and AudioSource; in Unity 4 these properties
		/// give null when none is attached.
		/// </summary>
		public Rigidbody rigidbody = new Rigidbody();
		public AudioSource audio = new AudioSource();
		public Transform transform;

		public GameObject()
		{
			transform = (Transform)AddComponent(typeof(Transform));
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			return component;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out object value) && value is string text ? text : "";
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int number ? number : 0;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; } = "";

		public static void LoadLevel(string name)
		{
			// Only the name is kept; Unity would load that scene.
			loadedLevelName = name;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Time
	{
		public static float timeScale = 1;
	}
}

namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}

	public class PointerEventData
	{
	}
}

namespace UnityEngine.UI
{
	public class Button
	{
	}
}

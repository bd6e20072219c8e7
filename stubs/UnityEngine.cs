// Stands in for the Unity engine, which these machines lack: only the types and members that src/
// calls. In place of drawing and sound it prints one line for each change to the scene.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// Unity destroys the object only after the current frame's updates; this stub marks it at
		/// once, so activeSelf is false straight away.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			Console.WriteLine(obj.name + " destroyed");
		}
	}

	public class GameObject : Object
	{
		private bool active = true;
		private readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; }

		public bool activeSelf { get { return active && !destroyed; } }

		public void SetActive(bool value)
		{
			active = value;
			Console.WriteLine(name + (value ? " shown" : " hidden"));
		}

		/// <summary>
		/// Unity calls Awake on a script added to an active object at once; this stub attaches the
		/// component and calls nothing.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Gives nothing for a type that is no component.
		/// </summary>
		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(string type)
		{
			return components.Find(component => component.GetType().Name == type);
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Transform : Component
	{
		private Vector3 _position;
		private Vector3 _eulerAngles;

		public Vector3 position
		{
			get { return _position; }
			set { _position = value; Console.WriteLine(name + " moved to " + value); }
		}

		public Vector3 eulerAngles
		{
			get { return _eulerAngles; }
			set { _eulerAngles = value; Console.WriteLine(name + " turned to " + value); }
		}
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

		/// <summary>
		/// Unity rounds each component to fixed decimals; this stub prints the shortest invariant
		/// form, such as (0, 0, 0).
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green { get { return new Color(0, 1, 0, 1); } }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Console.WriteLine("sound " + clip.name + " at " + volumeScale.ToString(CultureInfo.InvariantCulture));
		}
	}

	public class Animator : Behaviour
	{
		public void SetBool(string name, bool value)
		{
			Console.WriteLine(gameObject.name + " animates " + name + " = " + value);
		}
	}

	/// <summary>
	/// Keeps KEY=value lines in PlayerPrefs.txt in the working folder, read at each get and written
	/// at each set.
	/// </summary>
	public static class PlayerPrefs
	{
		private const string path = "PlayerPrefs.txt";

		private static Dictionary<string, string> Read()
		{
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
				{
					string[] pair = line.Split('=', 2);
					prefs[pair[0]] = pair[1];
				}
			return prefs;
		}

		public static int GetInt(string key)
		{
			return Read().TryGetValue(key, out string value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			return Read().TryGetValue(key, out string value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value.ToString(CultureInfo.InvariantCulture);
			File.WriteAllLines(path, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	/// <summary>
	/// Keeps its seconds for the example's coroutine runner.
	/// </summary>
	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// Ignores its type, while Unity adds the required component along with the script.
		/// </summary>
		public RequireComponent(Type type)
		{
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class Animation : Behaviour
	{
	}

	public class ScriptableObject : Object
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Color color;
	}
}

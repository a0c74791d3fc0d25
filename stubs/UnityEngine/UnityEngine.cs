// A plain stand-in for the Unity engine, which can't run here: only the members that the game's
// scripts call, and EngineLoop, which runs frames in the engine's place and keeps the screen as text.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public string name;
}

public class Texture : Object
{
}

public class GUIStyle
{
}

public class Transform
{
	public Transform parent;
}

public enum KeyCode
{
	Space,
}

public struct Matrix4x4
{
	/// <summary>
	/// Here identity is a default struct with all fields zero, unlike Unity's, which has ones on
	/// the diagonal.
	/// </summary>
	public static Matrix4x4 identity;
}

public struct Rect
{
	public float x, y, width, height;

	public Rect(float x, float y, float width, float height)
	{
		this.x		= x;
		this.y		= y;
		this.width	= width;
		this.height	= height;
	}

	public override string ToString()
	{
		return "(" + this.x + ", " + this.y + ", " + this.width + ", " + this.height + ")";
	}
}

public class GameObject : Object
{
	public Transform			transform	= new Transform();
	public List<MonoBehaviour>	components	= new List<MonoBehaviour>();

	public GameObject(string name)
	{
		this.name = name;
		EngineLoop.objects.Add(this);
	}

	public static GameObject Find(string name)
	{
		return EngineLoop.objects.FirstOrDefault(o => o.name == name);
	}

	public T AddComponent<T>() where T : MonoBehaviour, new()
	{
		var component = new T();
		component.gameObject = this;
		this.components.Add(component);
		EngineLoop.Call(component, "Awake");
		return component;
	}

	public T GetComponent<T>()
	{
		return this.components.OfType<T>().FirstOrDefault();
	}

	/// <summary>
	/// A message that no component handles does nothing here, while Unity by default logs an error.
	/// </summary>
	public void SendMessage(string methodName, object value)
	{
		foreach (var component in this.components)
		{
			EngineLoop.Call(component, methodName, value);
		}
	}
}

public class MonoBehaviour
{
	public GameObject	gameObject;
	internal bool		started;

	public T GetComponent<T>()
	{
		return this.gameObject.GetComponent<T>();
	}

	public T GetComponentInChildren<T>()
	{
		return InChildren<T>(this.gameObject);
	}

	private static T InChildren<T>(GameObject gameObject)
	{
		var found = gameObject.GetComponent<T>();
		foreach (var child in EngineLoop.objects.Where(o => o.transform.parent == gameObject.transform))
		{
			found = (found != null) ? found : InChildren<T>(child);
		}
		return found;
	}
}

public static class Debug
{
	public static void Log(object message)
	{
		System.Console.WriteLine(message);
	}
}

public static class Time
{
	public static float timeScale = 1.0f;
	public static float deltaTime { get; internal set; }
}

public static class Input
{
	internal static KeyCode[] keysUp;

	public static bool GetKeyUp(KeyCode key)
	{
		return keysUp.Contains(key);
	}
}

public static class Application
{
	internal static bool loading;

	public static string loadedLevelName { get; private set; }

	public static void LoadLevel(string name)
	{
		Debug.Log("Loading level " + name);
		loadedLevelName	= name;
		loading			= true;
	}
}

public static class GUI
{
	internal static float[] click;

	public static Matrix4x4 matrix;

	public static void DrawTexture(Rect position, Texture image)
	{
		EngineLoop.screen.Add("[" + ((image == null) ? "blank" : image.name) + "]");
	}

	public static void Label(Rect position, string text, GUIStyle style)
	{
		EngineLoop.screen.Add(text);
	}

	public static bool Button(Rect position, string text, GUIStyle style)
	{
		EngineLoop.screen.Add(("[button " + text).TrimEnd() + " " + position + "]");
		// The hit test uses the rect as given and ignores GUI.matrix, which Unity applies to GUI
		// rects.
		return click != null && click[0] >= position.x && click[0] < position.x + position.width
			&& click[1] >= position.y && click[1] < position.y + position.height;
	}
}

// a frame runs Start once on each new behaviour, then Update, then OnGUI on each
public static class EngineLoop
{
	public static List<GameObject>	objects	= new List<GameObject>();
	public static List<string>		screen	= new List<string>();

	private static string shown;

	public static void Frame(float seconds, KeyCode[] keysUp, float[] click)
	{
		Time.deltaTime	= seconds * Time.timeScale;
		Input.keysUp	= keysUp;
		GUI.click		= click;
		screen			= new List<string>();

		var behaviours = objects.SelectMany(o => o.components).ToList();
		foreach (var behaviour in behaviours.Where(b => b.started == false))
		{
			behaviour.started = true;
			Call(behaviour, "Start");
		}
		behaviours.ForEach(b => Call(b, "Update"));
		behaviours.ForEach(b => Call(b, "OnGUI"));

		// Loading here only drops every object at the end of the frame and builds nothing, unlike
		// Unity, which loads the named scene.
		if (Application.loading == true)
		{
			Application.loading = false;
			objects.Clear();
		}
	}

	public static void Show()
	{
		var text = "-- screen, timeScale " + Time.timeScale + " --" + string.Concat(screen.Select(line => "\n" + line));
		if (text != shown)
		{
			System.Console.WriteLine(text);
			shown = text;
		}
	}

	internal static void Call(MonoBehaviour behaviour, string methodName, params object[] arguments)
	{
		var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
	}
}

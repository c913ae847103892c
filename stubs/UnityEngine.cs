// A plain stand-in for the Unity engine: only the members called; it draws and plays nothing.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public string name;
	bool destroyed;
	/// <summary>
	/// This takes effect at once, while Unity defers destruction to the end of the frame.
	/// </summary>
	public static void Destroy (Object obj) => obj.destroyed = true;
	/// <summary>
	/// This makes a new, empty object named with "(Clone)" and copies no components or position,
	/// unlike Unity, which copies the whole object.
	/// </summary>
	public static Object Instantiate (Object original) => new GameObject(original.name + "(Clone)");
	public static implicit operator bool (Object obj) => obj != null && !obj.destroyed;
}

public class GameObject : Object {
	static List<GameObject> all = new();
	List<Component> components = new();
	public string tag;
	public Transform transform = new();
	public GameObject (string name) {
		this.name = name;
		all.Add(this);
	}
	public T AddComponent<T> () where T : Component, new() {
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}
	public T GetComponent<T> () where T : Component => (T) components.Find(c => c is T);
	public static GameObject Find (string name) => all.FindLast(g => g.name == name && g);
	public void SendMessage (string methodName, params object[] value) => components.ForEach(c =>
		c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value));
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public Renderer renderer => gameObject.GetComponent<Renderer>();
}
public class MonoBehaviour : Component { }
public class Collider : Component { }
public class Renderer : Component {
	public Material material = new();
}
public class AudioSource : Component {
	public AudioClip clip;
	public bool isPlaying;
	public void Play () => isPlaying = true;
}
public class AudioClip : Object { }
public class Texture2D : Object { }
public class Transform {
	public Vector3 position;
}
public class Material {
	public Texture2D mainTexture;
	public Vector2 mainTextureScale, mainTextureOffset;
}
public record struct Vector2 (float x, float y);
public record struct Vector3 (float x, float y, float z);

public static class Time {
	public static float deltaTime;
}
public static class Random {
	public static int Range (int min, int max) => System.Random.Shared.Next(min, max);
}

// Stands in for the Unity engine: the types the scripts use, one scene and its player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
public struct Vector2 { public float x, y; }
public struct Color { public float r, g, b; }
public struct Quaternion { public static Quaternion identity; }

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
	public void Normalize() { if (magnitude > 0) this = this * (1 / magnitude); }
}

public static class Mathf { public const float Rad2Deg = 57.29578f; public static float Atan(float f) => MathF.Atan(f); }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Random {
	static System.Random random = new();
	public static int Range(int min, int max) => random.Next(min, max);
	public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }
public class Collision { public GameObject gameObject; }

public class Transform {
	public Vector3 position, eulerAngles;
	public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
}

public class GameObject {
	internal static List<GameObject> scene = new();
	internal const BindingFlags anyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	List<Component> components = new();
	internal bool started;
	public string name;
	public Transform transform = new();
	public GameObject(string name) { this.name = name; scene.Add(this); }
	public static GameObject Find(string name) => scene.Find(o => o.name == name);
	public T AddComponent<T>() where T : Component, new() { T component = new T { gameObject = this }; components.Add(component); return component; }
	public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

	public void SendMessage(string methodName, object value = null) {
		foreach (Component component in components) {
			MethodInfo method = component.GetType().GetMethod(methodName, anyMethod);
			// Components without the method are skipped silently, whereas Unity logs a no-receiver
			// error by default.
			method?.Invoke(component, method.GetParameters().Length > 0 ? new[] { value } : null);
		}
	}
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Collider collider => GetComponent(typeof(Collider)) as Collider;
	public Rigidbody rigidbody => GetComponent(typeof(Rigidbody)) as Rigidbody;
	public Component GetComponent(Type type) => gameObject.GetComponent(type);
	/// <summary>
	/// Unlike Unity, no components of the original are copied and the rotation is ignored.
	/// </summary>
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new GameObject(original.name + "(Clone)") { transform = { position = position } };
	/// <summary>
	/// Removes the object at once, whereas Unity destroys it after the current Update loop.
	/// </summary>
	public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class Collider : Component { public bool enabled = true; }

public class Rigidbody : Component {
	public Vector3 velocity;
	public void AddForce(Vector3 force) => velocity += force * MonoBehaviour.deltaTime;
}

public class MonoBehaviour : Component {
	internal const float deltaTime = 0.02f;
	static float time;
	static List<(IEnumerator routine, float at)> waits = new();

	public void StartCoroutine(string methodName) => Run((IEnumerator)GetType().GetMethod(methodName, GameObject.anyMethod).Invoke(this, null));

	static void Run(IEnumerator routine) {
		// Only a WaitForSeconds is resumed, and any other yielded value ends the routine; unlike
		// Unity, a yielded null does not resume next frame.
		if (routine.MoveNext() && routine.Current is WaitForSeconds wait) waits.Add((routine, time + wait.seconds));
	}

	// An object's first frame: OnEnable, Start; then Update, physics, clock, coroutines.
	public static void Frame() {
		foreach (GameObject o in GameObject.scene.ToArray()) {
			if (!o.started) { o.started = true; o.SendMessage("OnEnable"); o.SendMessage("Start"); }
			o.SendMessage("Update");
		}
		// Only gravity moves bodies here; unlike Unity physics, no collisions are detected or
		// reported.
		foreach (GameObject o in GameObject.scene)
			if (o.GetComponent(typeof(Rigidbody)) is Rigidbody body) {
				body.velocity.y -= 9.81f * deltaTime;
				o.transform.position += body.velocity * deltaTime;
			}
		time += deltaTime;
		foreach (var wait in waits.FindAll(w => w.at <= time)) { waits.Remove(wait); Run(wait.routine); }
	}
}
}

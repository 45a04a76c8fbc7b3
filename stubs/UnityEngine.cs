// Stand-in for the Unity engine: what src/ calls, one scene and a frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z) {
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}
public record struct Rect(float x, float y, float width, float height) {
	public override string ToString() => $"{x},{y} {width}x{height}";
}
public record struct Ray(Vector3 origin, Vector3 direction);
public record struct LayerMask(int value) {
	public static implicit operator LayerMask(int value) => new(value);
}
public struct RaycastHit { public Transform transform; }
public struct Color { public static Color green; }
public enum KeyCode { Escape }

public class Texture2D(int width, int height) {
	public int width = width, height = height;
	public string name;
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Component GetComponent(Type type) => gameObject.components.Find(type.IsInstanceOfType);
	public T GetComponent<T>() where T : class => GetComponent(typeof(T)) as T;
}

public class Transform : Component {
	public Transform parent;
	/// <summary>
	/// Set directly and not derived from rotation, unlike Unity's Transform.forward.
	/// </summary>
	public Vector3 forward = new(0, 0, 1);
	Vector3 localPosition;
	public Vector3 position {
		get => localPosition + (parent?.position ?? default);
		set => localPosition = value + (parent?.position ?? default) * -1;
	}
}

public class GameObject {
	internal List<Component> components = [];
	public int layer;
	public Transform transform;
	public GameObject() => transform = AddComponent<Transform>();
	public T AddComponent<T>() where T : Component, new() {
		var component = new T { gameObject = this };
		components.Add(component);
		Engine.scene.Add(component);
		return component;
	}
}

public class MonoBehaviour : Component {
	internal List<IEnumerator> routines = [];
	public void StartCoroutine(IEnumerator routine) {
		if (routine.MoveNext()) routines.Add(routine);
	}
}
public class GUITexture : Component { public Rect pixelInset; }
public class SphereCollider : Component { public float radius = 0.5f; }

public static class Physics {
	/// <summary>
	/// Only SphereColliders are tested, unlike Unity's Raycast, which checks every collider type.
	/// </summary>
	public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, LayerMask layerMask) {
		hit = default;
		foreach (var collider in Engine.scene.OfType<SphereCollider>()) {
			var toCentre = collider.transform.position + ray.origin * -1;
			float along = Dot(toCentre, ray.direction), inside = collider.radius * collider.radius - Dot(toCentre, toCentre) + along * along;
			if ((layerMask.value >> collider.gameObject.layer & 1) == 1 && inside >= 0 && (along -= MathF.Sqrt(inside)) >= 0 && along <= maxDistance) {
				maxDistance = along;
				hit.transform = collider.transform;
			}
		}
		return hit.transform != null;
	}
	static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
}

public static class Input {
	internal static string[] held = [];
	public static bool GetButtonDown(string buttonName) => held.Contains(buttonName);
	public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
	public static bool GetMouseButton(int button) => held.Contains("Mouse" + button);
}
/// <summary>
/// Fixed at 0.1 seconds, where Unity's deltaTime is the measured frame time.
/// </summary>
public static class Time { public const float deltaTime = 0.1f; }
public static class Screen { public static int width = 1920, height = 1080; }
public static class Debug { public static void DrawRay(Vector3 start, Vector3 dir, Color color) { } }
public static class GUI {
	public static void DrawTexture(Rect position, Texture2D image) => Console.WriteLine($"draw {image.name} at {position}");
}
public static class Application {
	public static string levelToLoad;
	public static bool quit;
	public static void LoadLevel(string name) => Console.WriteLine("load " + (levelToLoad = name));
	public static void Quit() { Console.WriteLine("quit"); quit = true; }
}

public static class Engine {
	public static List<Component> scene = [];
	static HashSet<object> seen = [];
	public static void Frame(params string[] input) {
		Input.held = input;
		var behaviours = scene.OfType<MonoBehaviour>().ToList();
		var fresh = behaviours.Where(seen.Add).ToList();
		Call(fresh, "Awake");
		Call(fresh, "Start");
		// Coroutines resume once per frame before Update whatever they yield, unlike Unity, which
		// resumes them after Update and honours waits such as WaitForSeconds.
		behaviours.ForEach(b => b.routines.RemoveAll(r => !r.MoveNext()));
		Call(behaviours, "Update");
		Call(behaviours, "OnGUI");
	}
	static void Call(List<MonoBehaviour> behaviours, string method) {
		// Only non-public methods are found, whereas Unity also calls public Awake, Start, Update
		// and OnGUI.
		foreach (var b in behaviours) b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, null);
	}
}

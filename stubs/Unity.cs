// Stand-in for the Unity engine and Standard Assets' cross-platform input: only the members the scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		/// <summary>
		/// In this stub eulerAngles is only a stored copy of the angles given to Euler, wrapped
		/// into 0 to 360. Unity derives it from the rotation itself.
		/// </summary>
		public Vector3 eulerAngles;
		static float Wrap(float angle) => (angle % 360 + 360) % 360;
		public static Quaternion Euler(float x, float y, float z)
		{
			var q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);
			return new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W, eulerAngles = new Vector3(Wrap(x), Wrap(y), Wrap(z)) };
		}
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var r = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(v.x, v.y, v.z), new System.Numerics.Quaternion(q.x, q.y, q.z, q.w));
			return new Vector3(r.X, r.Y, r.Z);
		}
	}

	public static class Time
	{
		/// <summary>
		/// These are writable fields here, with deltaTime fixed at 0.02. In Unity they are
		/// properties set by the engine.
		/// </summary>
		public static float time, deltaTime = 0.02f, timeScale = 1;
	}

	public static class QualitySettings
	{
		static int level;
		/// <summary>
		/// The argument is ignored, and the level is capped at 5 rather than at the project's
		/// number of quality levels.
		/// </summary>
		public static void IncreaseLevel(bool applyExpensiveChanges) => level = Math.Min(level + 1, 5);
		public static int GetQualityLevel() => level;
	}

	public class GameObject
	{
		public Transform transform = new Transform();
		readonly List<Component> components = new List<Component>();
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		public void SendMessage(string methodName)
		{
			foreach (var component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);
		public Quaternion localRotation => rotation;
		public Vector3 localEulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
		public void Translate(Vector3 translation) => position += rotation * translation;
	}

	/// <summary>
	/// Unlike Unity, this Rigidbody never moves its object. Scene.Frame integrates its velocity and
	/// gravity.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
	}
}

namespace UnitySampleAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static void SetAxis(string name, float value) => axes[name] = value;
		public static float GetAxisRaw(string name) => axes.GetValueOrDefault(name);
	}
}

// A plain stand-in for the Unity engine, which is not rebuilt: the members the scripts call, plus a scene list and frame loop.
global using Vector3 = System.Numerics.Vector3;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		/// <summary>
		/// The copy keeps the original's name, while Unity appends (Clone) to it.
		/// </summary>
		public static GameObject Instantiate(GameObject original)
		{
			var copy = new GameObject(original.name);
			foreach (var c in original.components)
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (var child in original.transform.children)
				Instantiate(child.gameObject).transform.parent = copy.transform;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		static HashSet<MonoBehaviour> started = [];

		// Start (the first time only), then Update, found by reflection as Unity does.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (var o in GameObject.scene.ToArray())
				foreach (var b in o.components.OfType<MonoBehaviour>())
				{
					if (started.Add(b)) Call(b, "Start");
					Call(b, "Update");
				}
		}

		/// <summary>
		/// Only non-public Start and Update methods are found here, while Unity calls them whatever
		/// their access.
		/// </summary>
		static void Call(MonoBehaviour b, string method) =>
			b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, null);
	}

	public class GameObject
	{
		public static List<GameObject> scene = [];
		public string name, tag;
		public Transform transform;
		public List<Component> components = [];

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponentInChildren<T>() where T : Component =>
			components.OfType<T>().FirstOrDefault() ?? transform.children.Select(t => t.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
	}

	public class Transform : Component
	{
		public Vector3 position, eulerAngles;
		public List<Transform> children = [];
		/// <summary>
		/// Setting a parent does not remove the transform from its old parent's children, unlike
		/// Unity.
		/// </summary>
		public Transform parent { get; set { field = value; value.children.Add(this); } }

		public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
	}

	public struct Vector2 { public static Vector2 zero; }
	public static class Time { public static float time, deltaTime; }
	public static class Input { public static Vector3 mousePosition; }
	public static class Mathf { public const float Infinity = float.PositiveInfinity; }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public class Texture2D { public string name; }
	public enum CursorMode { Auto }
	public static class Cursor
	{
		public static Texture2D texture;
		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) => Cursor.texture = texture;
	}

	public struct Ray { public Vector3 origin; }
	public struct RaycastHit { public Collider collider; public Vector3 point; }

	// A rectangle in x and y around its object's position.
	public class Collider : Component
	{
		public Vector3 size;

		public bool Holds(Vector3 p, float margin) =>
			Math.Abs(p.X - transform.position.X) <= size.X / 2 + margin && Math.Abs(p.Y - transform.position.Y) <= size.Y / 2 + margin;
	}

	// Looks straight down the z axis; one screen unit is one world unit.
	public class Camera : Component
	{
		/// <summary>
		/// A settable field here, while in Unity it is read-only and finds the camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main;
		public Ray ScreenPointToRay(Vector3 point) => new Ray { origin = transform.position + point };
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			var c = GameObject.scene.SelectMany(o => o.components.OfType<Collider>())
				.Where(c => c.Holds(ray.origin, 0) && c.transform.position.Z - ray.origin.Z <= maxDistance)
				.MinBy(c => c.transform.position.Z);
			hit = new RaycastHit { collider = c, point = ray.origin with { Z = c?.transform.position.Z ?? 0 } };
			return c != null;
		}
	}
}

namespace UnityEngine.AI
{
	public struct NavMeshHit { }

	public static class NavMesh
	{
		public static List<Collider> walkable = [];
		public static int GetAreaFromName(string name) => name == "Walkable" ? 0 : -1;

		public static bool SamplePosition(Vector3 point, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			// The hit is left empty, whereas Unity fills in the nearest navmesh position.
			hit = default;
			return (areaMask & 1) != 0 && walkable.Any(c => c.Holds(point, maxDistance));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour { public string text; }
}

namespace UnityEngine.SceneManagement { }

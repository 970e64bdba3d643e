// Stand-in of the Unity engine (a host that can't run here): the object model and the components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>An active copy of a GameObject, with copies of its components and their public fields,
		/// awake at once.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var template = (GameObject)original;
			var copy = new GameObject(template.name + "(Clone)") { tag = template.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in template.components.Where(c => !(c is Transform)))
			{
				var clone = copy.AddComponent(component.GetType());
				foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					if (!field.IsDefined(typeof(NonSerializedAttribute)))
					{
						field.SetValue(clone, field.GetValue(component));
					}
				}
			}
			Host.Send(copy, "Awake");
			return copy;
		}

		/// <summary>The object goes at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Host.destroyed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public bool active = true;

		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; }

		/// <summary>A new object belongs to the scene being built or run.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.active && o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public AudioSource audio => gameObject.GetComponent<AudioSource>();

		public Camera camera => gameObject.GetComponent<Camera>();

		public bool active
		{
			get => gameObject.active;
			set => gameObject.active = value;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 forward
		{
			get => rotation * new Vector3(0, 0, 1);
			set => rotation = Quaternion.LookRotation(value);
		}

		/// <summary>Degrees about the object's own axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	/// <summary>A box of the given size around its object's position.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Camera : Behaviour
	{
		private Matrix4x4? projection;

		/// <summary>A 60 degree perspective with near 0.3 and far 1000 until set.</summary>
		public Matrix4x4 projectionMatrix
		{
			get => projection ?? Matrix4x4.Perspective(60, (float)Screen.width / Screen.height, 0.3f, 1000);
			set => projection = value;
		}

		/// <summary>Back to the default perspective.</summary>
		public void ResetProjectionMatrix() => projection = null;

		/// <summary>From the camera's transform, looking down -z in view space as in OpenGL.</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				Quaternion rotation = transform.rotation;
				Vector3[] axes = { rotation * new Vector3(1, 0, 0), rotation * Vector3.up, -(rotation * new Vector3(0, 0, 1)) };
				var view = Matrix4x4.identity;
				for (int row = 0; row < 3; row++)
				{
					view[row, 0] = axes[row].x;
					view[row, 1] = axes[row].y;
					view[row, 2] = axes[row].z;
					view[row, 3] = -Vector3.Dot(axes[row], transform.position);
				}
				return view;
			}
		}
	}

	/// <summary>Sound is not played: a source only knows whether it plays.</summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	/// <summary>Blank placeholders with a name.</summary>
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();

		public GUIStyle label = new GUIStyle();
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	/// <summary>A placeholder that keeps the vectors set on it.</summary>
	public class Material : Object
	{
		private readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();

		public void SetVector(string propertyName, Vector4 vector) => vectors[propertyName] = vector;

		public Vector4 GetVector(string propertyName) => vectors.TryGetValue(propertyName, out var vector) ? vector : default;
	}
}

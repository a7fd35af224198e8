// Stand-in for the Unity engine, not Unity itself: objects, components and scripts, with only the
// members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Clones the object with its components and their field values into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here; a Component passed in fails the cast, whereas
			// Unity clones components with their GameObject.
			GameObject model = (GameObject)original;
			GameObject copy = new GameObject(model.name + "(Clone)", false) { tag = model.tag, active = model.active };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = model.transform.localScale;
			foreach (Component c in model.components.Where(c => !(c is Transform)))
				copy.components.Add(c.CopyTo(copy));
			Engine.Spawn(copy);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		/// <summary>Removes the object from the scene at the end of the frame, t seconds of game time from now.</summary>
		public static void Destroy(Object obj, float t)
		{
			// Other objects are ignored here, whereas Unity's Destroy also removes components and
			// assets.
			if (obj is GameObject)
				Engine.Destroy((GameObject)obj, t);
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene)
				Engine.objects.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public void SetActiveRecursively(bool state)
		{
			// Only this object's own flag changes; Unity's call also sets the object's children,
			// and nothing has children here.
			active = state;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>Adds the component, and first those that it requires, as Unity does.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null)
					AddComponent(need.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		/// <summary>The object's component of that kind; the stand-in adds it on first use.</summary>
		internal T Needed<T>() where T : Component
		{
			return (T)GetComponent(typeof(T)) ?? AddComponent<T>();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		/// <summary>As in Unity, a component's name is its GameObject's.</summary>
		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform { get { return gameObject.transform; } }
		/// <summary>
		/// Unity's shortcut properties give null when the component is missing; here each one adds
		/// the component instead.
		/// </summary>
		public Animation animation { get { return gameObject.Needed<Animation>(); } }
		public AudioSource audio { get { return gameObject.Needed<AudioSource>(); } }
		public Camera camera { get { return gameObject.Needed<Camera>(); } }
		public Collider collider { get { return gameObject.Needed<Collider>(); } }
		public Rigidbody rigidbody { get { return gameObject.Needed<Rigidbody>(); } }

		internal virtual Component CopyTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		List<Routine> routines = new List<Routine>();

		class Routine
		{
			public IEnumerator steps;
			public float wait;
			public int frame;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine { steps = routine, frame = Engine.frame };
			if (Advance(r))
				routines.Add(r);
			return new Coroutine();
		}

		/// <summary>Resumes each coroutine whose wait is over: null waits one frame, WaitForSeconds that much game time.</summary>
		internal void RunCoroutines()
		{
			foreach (Routine r in routines.ToList())
			{
				if (r.frame == Engine.frame)
					continue;
				r.wait -= Time.deltaTime;
				if (r.wait <= 0 && !Advance(r))
					routines.Remove(r);
			}
		}

		bool Advance(Routine r)
		{
			try
			{
				if (!r.steps.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Engine.Record("error", gameObject, GetType().Name + " coroutine: " + e.Message);
				return false;
			}
			WaitForSeconds w = r.steps.Current as WaitForSeconds;
			r.wait = w == null ? 0 : w.seconds;
			return true;
		}

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour c = (MonoBehaviour)base.CopyTo(owner);
			c.started = false;
			c.routines = new List<Routine>();
			return c;
		}
	}

	public class Coroutine
	{
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	/// <summary>Nothing is parented here, so localPosition is the position.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public void LookAt(Transform target)
		{
			if (target != null && (target.position - position).sqrMagnitude > 0)
				rotation = Quaternion.LookRotation(target.position - position);
		}

		public void Translate(float x, float y, float z)
		{
			position += rotation * new Vector3(x, y, z);
		}

		public void Rotate(float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler(x, y, z);
		}

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion turn = Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
			rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
		}
	}

	public enum Space
	{
		World,
		Self
	}

	public class Animation : Component
	{
		public string playing;

		public bool Play(string clip)
		{
			if (clip != playing)
				Engine.Record("animation", gameObject, clip);
			playing = clip;
			// This always returns true, whereas Unity returns false for a clip that the Animation
			// lacks.
			return true;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			PlayOneShot(clip, 1);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Engine.Record("sound", clip, volumeScale.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;
	}

	/// <summary>Every collider is a unit box.</summary>
	public class Collider : Component
	{
		public Bounds bounds
		{
			get { return new Bounds { extents = new Vector3(0.5f, 0.5f, 0.5f) }; }
		}
	}

	public struct Bounds
	{
		public Vector3 extents;
	}

	/// <summary>A plain integration: a force changes the velocity, and the velocity moves the object each frame.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force)
		{
			// The force is added straight to the velocity, with no mass and no time step, unlike
			// Unity's default ForceMode.Force.
			velocity += force;
		}
	}

	public class Texture : Object
	{
		public int width = 64;
		public int height = 64;
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
		public static readonly GUIStyle none = new GUIStyle();
	}
}

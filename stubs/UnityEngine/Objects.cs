// A stand-in for the Unity engine: the objects and components that the scripts in src/ use.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
		public override string ToString() { return name; }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		/// <summary>
		/// Unlike Unity, whose StartCoroutine returns a Coroutine, this stub returns nothing and
		/// runs the routine to its first yield at once.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			Engine.Resume(routine);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class GameObject : Object {
		public bool active = true;
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) {
				if (component is T) return (T)component;
			}
			return null;
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
	}

	public class ParticleEmitter : Component {
		public bool emit = true;
		public Vector3 localVelocity;
	}

	public class LensFlare : Behaviour {
		public float brightness;
	}

	public class Light : Behaviour {
		public float intensity = 1;
	}

	public class AnimationState {
		public float time;
	}

	public class Animation : Behaviour {
		public Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name] { get { return states[name]; } }
	}

	public class Texture : Object {
		public int width;
		public int height;
	}

	public class GUIStyleState {
		public Texture background;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
	}
}

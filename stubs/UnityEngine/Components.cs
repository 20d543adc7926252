// Stand-in for the Unity engine (not rebuilt): the built-in components the scripts use. Nothing is
// drawn or heard and no physics runs; colliders are answered from the scene's objects.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class AudioListener {
		public static bool pause = false;
		public static float volume = 1f;
	}

	/// <summary>isPlaying reads true for one second of game time after Play.</summary>
	public class AudioSource : Behaviour {
		float playedAt = float.NegativeInfinity;
		public void Play() { playedAt = Time.time; }
		public bool isPlaying { get { return Time.time - playedAt < 1f; } }
	}

	public enum WrapMode { Default, Once, Loop }

	public class AnimationClip : Object {
		/// <summary>
		/// Every clip here lasts one second unless a script sets it; in Unity, a clip's length
		/// comes from its animation data.
		/// </summary>
		public float length = 1f;
		public WrapMode wrapMode;
	}

	public class AnimationState {
		public string name;
		public AnimationClip clip;
		public float normalizedTime, weight, length;
		public bool enabled;
		public WrapMode wrapMode;
	}

	/// <summary>Keeps its clips and states; playing one only records it.</summary>
	public class Animation : Behaviour {
		public AnimationClip clip;
		public string playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void AddClip(AnimationClip c, string newName) {
			states[newName] = new AnimationState { name = newName, clip = c, length = c.length, wrapMode = c.wrapMode };
		}

		public AnimationClip GetClip(string clipName) { return this[clipName] == null ? null : this[clipName].clip; }
		public AnimationState this[string stateName] { get { AnimationState s; return states.TryGetValue(stateName, out s) ? s : null; } }
		public void Play() { playing = clip == null ? null : clip.name; }
		public void Play(string stateName) { clip = GetClip(stateName); playing = stateName; }
	}

	public class Camera : Behaviour {
		public static Camera main {
			get { GameObject go = GameObject.FindGameObjectWithTag("MainCamera"); return go == null ? null : go.GetComponent<Camera>(); }
		}
	}

	public class Collider : Behaviour { public bool isTrigger; }
	public class BoxCollider : Collider { public Vector3 size = Vector3.one; }
	public class CapsuleCollider : Collider { }
	public class WheelCollider : Collider { public float rpm; }

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionY = 4, FreezePositionZ = 8 }

	public class Rigidbody : Component { public RigidbodyConstraints constraints; }

	public struct ContactPoint { public Vector3 point, normal; }

	public class Collision {
		public GameObject gameObject;
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts;
	}

	public struct RaycastHit { public Collider collider; }

	public static class LayerMask {
		static Dictionary<string, int> layers = new Dictionary<string, int> { { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 } };
		public static int NameToLayer(string layerName) {
			// Unlike Unity, which returns -1 for an undefined layer name, this stub gives an
			// unknown name the next free number from 8 up: with the five built-in layers, the
			// first new name gets 8 and the next gets 9.
			if (!layers.ContainsKey(layerName)) layers[layerName] = Math.Max(8, layers.Count + 3);
			return layers[layerName];
		}
	}

	public static class Physics {
		/// <summary>The nearest active, enabled collider on the mask's layers whose position lies within the radius of the cast's path.</summary>
		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			float nearest = float.MaxValue;
			foreach (GameObject go in Engine.objects) {
				if ((layerMask & (1 << go.layer)) == 0 || !go.activeInHierarchy) continue;
				Collider c = go.GetComponent<Collider>();
				if (c == null || !c.enabled) continue;
				Vector3 p = go.transform.position - origin;
				float along = Mathf.Clamp(Vector3.Dot(p, dir), 0, maxDistance);
				if ((p - dir * along).magnitude <= radius && p.magnitude < nearest) {
					nearest = p.magnitude;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class MeshFilter : Component { }

	public class ParticleEmitter : Component {
		public bool emit;
		/// <summary>
		/// Unity's legacy emitter would emit particles here; in this stub the call does nothing.
		/// </summary>
		public void Emit() { }
	}

	public class Texture2D : Object { }

	public static class GUI {
		public static Matrix4x4 matrix;
		public static void DrawTexture(Rect position, Texture2D image) { }
	}

	public static class GUIUtility {
		public static void RotateAroundPivot(float angle, Vector2 pivot) { }
	}

	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	/// <summary>There is no Android here: currentActivity and its package manager are plain objects,
	/// and no launch intent is found, as for an app that isn't installed.</summary>
	public class AndroidJavaObject : IDisposable {
		public T Call<T>(string methodName, params object[] args) where T : class {
			return methodName == "getPackageManager" ? new AndroidJavaObject() as T : null;
		}
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) { }
		public T GetStatic<T>(string fieldName) where T : class { return new AndroidJavaObject() as T; }
	}
}

namespace UnityEngine.UI { }

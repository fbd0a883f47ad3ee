// Stand-in for the UnityEngine components and assets that src/ uses: plain state, no rendering,
// no sound and no physics simulation.
namespace UnityEngine
{
	public class Transform : Component
	{
		/// <summary>
		/// A world position that is independent of parent: moving a parent leaves its children in
		/// place, unlike Unity, where children follow.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent;

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformDirection (Vector3 direction)
		{
			return rotation * direction;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public void LookAt (Transform target)
		{
			var d = target.position - position;
			if (d.magnitude > 0)
				rotation = Quaternion.LookRotation (d);
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main {
			get {
				var o = GameObject.FindWithTag ("MainCamera");
				var c = o == null ? null : o.GetComponent<Camera> ();
				return c != null && c.enabled ? c : null;
			}
		}

		/// <summary>One screen pixel is one world unit across the camera's view.</summary>
		public Ray ScreenPointToRay (Vector3 position)
		{
			var r = transform.rotation;
			// Every ray runs parallel to the camera's forward from an offset origin, unlike
			// Unity's perspective camera, whose rays fan out from the camera position.
			return new Ray (transform.position + r * Vector3.right * position.x + r * Vector3.up * position.y, r * Vector3.forward);
		}
	}

	[System.Flags]
	public enum RigidbodyConstraints
	{
		FreezePosition = 14,
		FreezeRotation = 112,
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public float mass = 1;
		public Vector3 velocity;
		public RigidbodyConstraints constraints;

		public void AddForce (Vector3 force)
		{
			velocity = velocity + force * (Time.deltaTime / mass);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
		public Collider collider;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material () };

		/// <summary>
		/// Returns the stored material itself, unlike Unity, where reading renderer.material gives
		/// the renderer its own copy.
		/// </summary>
		public Material material { get { return materials [0]; } set { materials [0] = value; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class AnimationClip : Object
	{
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		string playing;

		public bool isPlaying { get { return playing != null; } }

		public bool IsPlaying (string name)
		{
			return playing == name;
		}

		public void Play ()
		{
			if (clip != null)
				Play (clip.name);
		}

		public void Play (string animation)
		{
			playing = animation;
		}

		/// <summary>Host side: the clip has ended.</summary>
		public void Stop ()
		{
			playing = null;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		/// <summary>Set by Play; the host clears it when the sound has ended.</summary>
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}

		public void PlayOneShot (AudioClip clip)
		{
			isPlaying = true;
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}
}

// Stand-in for Unity's art: textures, materials, fonts and renderers are blank placeholders that
// keep the values set on them; nothing is drawn.
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D()
		{
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
		}

		// Takes the size from a PNG header; no pixels are kept. Other data: false, size unchanged.
		public bool LoadImage(byte[] data)
		{
			byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
			if (data == null || data.Length < 24)
				return false;
			for (int i = 0; i < signature.Length; i++)
				if (data[i] != signature[i])
					return false;
			width = BigEndian(data, 16);
			height = BigEndian(data, 20);
			return true;
		}

		static int BigEndian(byte[] d, int at)
		{
			return (d[at] << 24) | (d[at + 1] << 16) | (d[at + 2] << 8) | d[at + 3];
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1f, 1f);

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			mainTexture = source.mainTexture;
			mainTextureScale = source.mainTextureScale;
		}
	}

	public class Font : Object
	{
	}

	// As in Unity, `material` gives this renderer its own copy of the shared material on first use;
	// `sharedMaterial` is the one that may be shared. Both start as a blank material.
	public class Renderer : Component
	{
		static readonly System.Collections.Generic.List<Renderer> renderers = new System.Collections.Generic.List<Renderer>();
		Material shared;
		bool ownCopy; // `shared` is this renderer's own copy, made by `material`
		bool seen; // in an enabled camera's view at the end of the last frame

		public Renderer()
		{
			renderers.Add(this);
		}

		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";

		public Material sharedMaterial
		{
			get
			{
				if (shared == null)
					shared = new Material();
				return shared;
			}
			set
			{
				shared = value;
				ownCopy = false;
			}
		}

		public Material material
		{
			get
			{
				if (!ownCopy)
				{
					shared = shared == null ? new Material() : new Material(shared);
					ownCopy = true;
				}
				return shared;
			}
			set
			{
				shared = value;
				ownCopy = true;
			}
		}

		// A copy made by Instantiate shares the material until its own `material` is asked for.
		internal override void ResetState()
		{
			base.ResetState();
			ownCopy = false;
			seen = false;
			renderers.Add(this);
		}

		// At the end of each frame: OnBecameVisible / OnBecameInvisible to the scripts of an active object whose enabled
		// renderer came into or went out of every enabled camera's view (its box: the object's position and lossy scale,
		// against the camera's orthographic view). An object switched off is out of view without a message.
		internal static void UpdateVisibility()
		{
			renderers.RemoveAll(r => r == null);
			System.Collections.Generic.List<Camera> cameras = Camera.All().FindAll(c => c.isActiveAndEnabled);
			foreach (Renderer r in renderers.ToArray())
			{
				bool active = r.gameObject.activeInHierarchy;
				bool now = active && r.enabled && cameras.Exists(c => Sees(c, r.transform));
				if (now == r.seen) continue;
				r.seen = now;
				if (active) r.gameObject.SendMessage(now ? "OnBecameVisible" : "OnBecameInvisible", SendMessageOptions.DontRequireReceiver);
			}
		}

		static bool Sees(Camera c, Transform t)
		{
			Vector3 p = t.position, s = t.lossyScale, cam = c.transform.position;
			float halfHeight = c.orthographicSize, halfWidth = halfHeight * Screen.width / Screen.height;
			return Math.Abs(p.x - cam.x) <= halfWidth + Math.Abs(s.x) / 2f && Math.Abs(p.y - cam.y) <= halfHeight + Math.Abs(s.y) / 2f;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
	}

	public class MeshRenderer : Renderer
	{
	}

	// In Unity a TextMesh always comes with a MeshRenderer; here the TextMesh is that renderer, so
	// GetComponent<Renderer>() and GetComponent<MeshRenderer>() on its object find it.
	public class TextMesh : MeshRenderer
	{
		public string text { get; set; } = "";
		public Font font { get; set; }
	}

	// The particle system is its own renderer (Unity's ParticleSystemRenderer), so
	// GetComponent<Renderer>() on its object finds it. Emit draws nothing.
	public class ParticleSystem : Renderer
	{
		bool emissionEnabled = true;

		public Color startColor { get; set; } = Color.white;

		public EmissionModule emission { get { return new EmissionModule(this); } }

		public void Emit(int count)
		{
		}

		// Like Unity's, a handle: setting enabled on a copy of it changes the system.
		public struct EmissionModule
		{
			readonly ParticleSystem system;

			internal EmissionModule(ParticleSystem system)
			{
				this.system = system;
			}

			public bool enabled
			{
				get { return system.emissionEnabled; }
				set { system.emissionEnabled = value; }
			}
		}
	}
}

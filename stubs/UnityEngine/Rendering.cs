// Stand-in for UnityEngine's rendering types (Color, Color32, Texture, Texture2D, Material, Mesh, Renderer, SkinnedMeshRenderer,
// Camera, ParticleSystem): nothing is drawn, they keep what the scripts set and read back.
using System.Collections.Generic;

namespace UnityEngine {
	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color cyan { get { return new Color(0, 1, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color Lerp(Color x, Color y, float t) {
			t = Mathf.Clamp01(t);
			return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
		}
	}

	public struct Color32 {
		internal byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
		public static implicit operator Color32(Color c) {
			return new Color32(B(c.r), B(c.g), B(c.b), B(c.a));
		}
		static byte B(float v) { return (byte)Mathf.RoundToInt(Mathf.Clamp01(v) * 255f); }
	}

	public class Texture : Object {
		internal int width, height;
	}

	public class Texture2D : Texture {
		internal Texture2D() { }
		internal Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	// Textures by shader property name ("_MainTex", "_Skin", ...); a texture set to null reads back null.
	public class Material : Object {
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Color color = Color.white;

		public void SetTexture(string name, Texture texture) { textures[name] = texture; }
		public Texture GetTexture(string name) { Texture t; return textures.TryGetValue(name, out t) ? t : null; }
	}

	// blendShapeCount: the host sets it on the meshes it builds.
	public class Mesh : Object {
		public int blendShapeCount;
	}

	public class Renderer : Component { }

	public class SkinnedMeshRenderer : Renderer {
		public Mesh sharedMesh;
		Dictionary<int, float> weights = new Dictionary<int, float>();

		public void SetBlendShapeWeight(int index, float value) { weights[index] = value; }
		public float GetBlendShapeWeight(int index) { float w; return weights.TryGetValue(index, out w) ? w : 0f; }
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5f;
		float? aspect_;

		// Width over height: the screen's unless set.
		public float aspect { get { return aspect_ ?? (float)Screen.width / Screen.height; } set { aspect_ = value; } }

		// The first enabled camera on an active object named "Main Camera", else the first enabled one.
		public static Camera main {
			get {
				Camera first = null;
				foreach (GameObject g in EngineHost.Objects) {
					Camera c = g.GetComponent<Camera>();
					if (c == null || !c.isActiveAndEnabled) continue;
					if (g.name == "Main Camera") return c;
					if (first == null) first = c;
				}
				return first;
			}
		}
	}

	// Nothing is emitted: Play and Stop keep no state.
	public class ParticleSystem : Component {
		public void Play() { }
		public void Stop() { }
	}
}

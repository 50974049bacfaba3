// Stand-in for the Unity engine: assets. Resources.Load finds the placeholder files copied beside
// the program and returns blank assets of the kind asked for; images are never decoded.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum TextureFormat
	{
		RGB24 = 3,
		RGBA32 = 4,
		ARGB32 = 5
	}

	public class Texture : Object
	{
		internal int w, h;

		public int width
		{
			get { return w; }
		}

		public int height
		{
			get { return h; }
		}
	}

	// Pixels are real: a blank texture starts clear (all channels 0).
	public class Texture2D : Texture
	{
		// The size of every blank loaded texture; the jersey and flag code works on 256 x 256.
		internal const int BlankSize = 256;

		Color[] pixels;
		internal int appliedVersion;

		public Texture2D(int width, int height)
		{
			pixels = new Color[width * height];
			w = width;
			h = height;
		}

		/// <summary>
		/// The format and mipChain arguments are ignored in this stub, while Unity uses them for
		/// the pixel layout and the mipmap levels.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height)
		{
		}

		public Color[] GetPixels()
		{
			return (Color[])pixels.Clone();
		}

		public void SetPixels(Color[] colors)
		{
			if (colors.Length != pixels.Length)
				throw new ArgumentException("Texture2D.SetPixels: size of data to be filled (" + colors.Length + ") does not match the texture (" + pixels.Length + ")");
			Array.Copy(colors, pixels, pixels.Length);
		}

		// Coordinates outside the texture repeat, as with Unity's default wrap mode.
		public Color GetPixel(int x, int y)
		{
			int w = width, h = height;
			x = ((x % w) + w) % w;
			y = ((y % h) + h) % h;
			return pixels[y * w + x];
		}

		/// <summary>
		/// Here Apply only counts calls in appliedVersion, whereas Unity uploads the changed pixels
		/// to the GPU.
		/// </summary>
		public void Apply()
		{
			appliedVersion++;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;
		public Vector2 pivot;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			Sprite s = new Sprite();
			s.texture = texture;
			s.rect = rect;
			s.pivot = pivot;
			return s;
		}
	}

	public class AudioClip : Object
	{
		// Placeholder clips all last this long.
		internal const float BlankLength = 1f;

		/// <summary>
		/// Every clip reports 1 second in this stub, while Unity returns the real duration of the
		/// loaded audio.
		/// </summary>
		public float length
		{
			get { return BlankLength; }
		}
	}

	public class Font : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		static Dictionary<string, string> files;

		static readonly string[] imageExtensions = { ".png", ".jpg", ".jpeg", ".tga", ".psd", ".bmp", ".gif", ".tif", ".tiff", ".exr" };
		static readonly string[] soundExtensions = { ".wav", ".mp3", ".ogg", ".aif", ".aiff" };
		static readonly string[] fontExtensions = { ".ttf", ".otf" };

		// path without extension (relative to Resources/, '/' separated) -> file
		static string FindFile(string path)
		{
			if (files == null)
			{
				files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				string root = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
				if (Directory.Exists(root))
					foreach (string f in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
					{
						string rel = System.IO.Path.GetRelativePath(root, f).Replace('\\', '/');
						string key = rel.Substring(0, rel.Length - System.IO.Path.GetExtension(rel).Length);
						if (!files.ContainsKey(key))
							files[key] = f;
					}
			}
			string file;
			return files.TryGetValue(path.Replace('\\', '/'), out file) ? file : null;
		}

		static Object Make(string path, string file, Type wanted)
		{
			string ext = System.IO.Path.GetExtension(file).ToLowerInvariant();
			bool image = Array.IndexOf(imageExtensions, ext) >= 0;
			Object asset = null;
			if (image && wanted == typeof(Sprite))
			{
				Texture2D tex = new Texture2D(Texture2D.BlankSize, Texture2D.BlankSize);
				tex.name = System.IO.Path.GetFileNameWithoutExtension(file);
				asset = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
			}
			else if (image)
				asset = new Texture2D(Texture2D.BlankSize, Texture2D.BlankSize);
			else if (Array.IndexOf(soundExtensions, ext) >= 0)
				asset = new AudioClip();
			else if (Array.IndexOf(fontExtensions, ext) >= 0)
				asset = new Font();
			else if (ext == ".mat")
				asset = new Material();
			if (asset != null)
				asset.name = System.IO.Path.GetFileNameWithoutExtension(file);
			return asset;
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		static Object Load(string path, Type wanted)
		{
			string key = wanted.Name + ":" + path;
			Object asset;
			if (loaded.TryGetValue(key, out asset))
				return asset;
			string file = FindFile(path);
			if (file == null)
				return null;
			asset = Make(path, file, wanted);
			if (asset != null && !wanted.IsInstanceOfType(asset))
				asset = null;
			loaded[key] = asset;
			return asset;
		}

		// Forgets the loaded assets; a later Load makes them again.
		public static AsyncOperation UnloadUnusedAssets()
		{
			loaded.Clear();
			return new AsyncOperation();
		}
	}
}

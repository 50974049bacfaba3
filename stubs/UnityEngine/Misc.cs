// Stand-in for the Unity engine: application, screen, time, input, logging, audio, cameras,
// renderers and canvas groups (plain state), scenes; plus the UnityScript Array and the
// UniFileBrowser asset the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		// Set by the host: the game reads its data at dataPath + "/../custdata/".
		public static string dataPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Data");

		public static void Quit()
		{
			EngineRuntime.QuitRequested = true;
		}

		// Unity 2018 and older: called from OnApplicationQuit, keeps the application running.
		public static void CancelQuit()
		{
			EngineRuntime.QuitRequested = false;
		}

		[Obsolete("Use SceneManager.LoadScene")]
		public static void LoadLevel(int index)
		{
			EngineRuntime.LoadedScenes.Add(index);
		}

		public static void OpenURL(string url)
		{
			EngineRuntime.OpenedURLs.Add(url);
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;

		public static int frameCount
		{
			get { return EngineRuntime.frame; }
			set { EngineRuntime.frame = value; }
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;

		public static bool anyKey
		{
			get { return EngineRuntime.anyKey; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	// Playing lasts the clip's length on the host clock.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float playingUntil = -1f;
		internal readonly List<AudioClip> oneShots = new List<AudioClip>();

		public bool isPlaying
		{
			get { return clip != null && EngineRuntime.time < playingUntil; }
		}

		public void Play()
		{
			if (clip != null)
				playingUntil = EngineRuntime.time + clip.length;
		}

		public void PlayOneShot(AudioClip clip)
		{
			oneShots.Add(clip);
		}
	}

	public class Camera : Behaviour
	{
		public Rect pixelRect;
		internal int renderedFrame = -1;

		public void Render()
		{
			renderedFrame = EngineRuntime.frame;
		}
	}

	public class CanvasGroup : Behaviour
	{
		public float alpha = 1f;
		public bool interactable = true;
		public bool blocksRaycasts = true;
	}

	public class CanvasRenderer : Component
	{
		float alpha = 1f;

		public void SetAlpha(float alpha)
		{
			this.alpha = alpha;
		}

		public float GetAlpha()
		{
			return alpha;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		// The scene's player model carries two materials; the second holds the jersey texture.
		public Material[] materials = { new Material(), new Material() };
	}

	public static class RectTransformUtility
	{
		// A screen-space overlay canvas (no camera) puts world points at their screen position.
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
		{
			return new Vector2(worldPoint.x, worldPoint.y);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex)
		{
			EngineRuntime.LoadedScenes.Add(sceneBuildIndex);
		}
	}
}

namespace UnityScript.Lang
{
	// UnityScript's growable array of objects (a list, as in UnityScript).
	public class Array : CollectionBase
	{
		public Array()
		{
		}

		public Array(params object[] values)
		{
			InnerList.AddRange(values);
		}

		public int length
		{
			get { return Count; }
			set
			{
				if (value < Count)
					InnerList.RemoveRange(value, Count - value);
				while (Count < value)
					InnerList.Add(null);
			}
		}

		public object this[int index]
		{
			get { return InnerList[index]; }
			set
			{
				if (index >= Count)
					length = index + 1;
				InnerList[index] = value;
			}
		}
	}
}

// The UniFileBrowser asset: a save-file window drawn with IMGUI on top of the game's GUI. It shows
// a path field and "Save" / "Cancel"; Save passes the typed path to the callback.
public class UniFileBrowser
{
	public static UniFileBrowser use = new UniFileBrowser();

	Action<string> saveCallback;
	string fileName = "";

	public void SaveFileWindow(Action<string> callback)
	{
		saveCallback = callback;
		fileName = "";
	}

	internal void DrawWindow()
	{
		if (saveCallback == null)
			return;
		UnityEngine.Rect r = new UnityEngine.Rect(UnityEngine.Screen.width / 4f, UnityEngine.Screen.height / 4f, UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f);
		UnityEngine.GUI.Label(r, "Save file", "label");
		fileName = UnityEngine.GUI.TextField(r, fileName, "textfield");
		if (UnityEngine.GUI.Button(r, "Cancel", "button"))
			saveCallback = null;
		else if (UnityEngine.GUI.Button(r, "Save", "button") && fileName.Length > 0)
		{
			Action<string> callback = saveCallback;
			saveCallback = null;
			callback(fileName);
		}
	}
}

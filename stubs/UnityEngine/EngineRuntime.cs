// Stand-in for the Unity engine: the host's side of it (frame clock, coroutines, IMGUI passes,
// queued input and the records of what the game asked the engine to do).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineRuntime
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<string, GameObject> found = new Dictionary<string, GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<string> queuedClicks = new List<string>();
		internal static readonly List<string> passClicks = new List<string>();
		internal static readonly Queue<string> queuedFieldTexts = new Queue<string>();
		internal static readonly List<string> drawing = new List<string>();

		// Host clock in seconds (WaitForSeconds waits on it) and frame number.
		public static float time;
		public static int frame;
		// Input.anyKey's value; the host sets it for one frame.
		public static bool anyKey;

		public static bool QuitRequested;
		public static readonly List<int> LoadedScenes = new List<int>();
		public static readonly List<string> OpenedURLs = new List<string>();
		// Texts drawn by the last IMGUI pass, in order.
		public static readonly List<string> GuiTexts = new List<string>();
		// Exceptions thrown inside coroutines (Unity logs them and ends that coroutine).
		public static readonly List<Exception> CoroutineErrors = new List<Exception>();

		public static IEnumerable<GameObject> AllObjects
		{
			get { return objects.FindAll(go => !go.destroyed); }
		}

		// The object's component of that type, null if it has none (GetComponent would add one).
		public static T FindComponent<T>(GameObject go) where T : Component
		{
			foreach (Component c in go.components)
				if (c is T)
					return (T)c;
			return null;
		}

		public static void Reset()
		{
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear();
			found.Clear();
			coroutines.Clear();
			queuedClicks.Clear();
			passClicks.Clear();
			queuedFieldTexts.Clear();
			drawing.Clear();
			GuiTexts.Clear();
			CoroutineErrors.Clear();
			LoadedScenes.Clear();
			OpenedURLs.Clear();
			QuitRequested = false;
			anyKey = false;
			time = 0f;
			frame = 0;
			Resources.loaded.Clear();
			GUI.ResetState();
			AudioListener.volume = 1f;
			Cursor.visible = true;
			UniFileBrowser.use = new UniFileBrowser();
		}

		public static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
				c.Step();
			coroutines.RemoveAll(c => c.done);
		}

		public static void BeginGUIPass()
		{
			drawing.Clear();
			passClicks.Clear();
			passClicks.AddRange(queuedClicks);
			queuedClicks.Clear();
			GUI.ResetState();
			UniFileBrowser.use.DrawWindow();
		}

		public static void EndGUIPass()
		{
			passClicks.Clear();
			GuiTexts.Clear();
			GuiTexts.AddRange(drawing);
		}

		// During the next pass, the GUI.Button or GUI.Toggle drawn with this text reports a click (once).
		public static void QueueGuiClick(string text)
		{
			queuedClicks.Add(text);
		}

		// The next GUI.TextField, TextArea or PasswordField returns this text.
		public static void QueueFieldText(string text)
		{
			queuedFieldTexts.Enqueue(text);
		}

		internal static bool TakeClick(string text)
		{
			return text != null && GUI.enabled && passClicks.Remove(text);
		}

		internal static string TakeFieldText(string text)
		{
			if (GUI.enabled && queuedFieldTexts.Count > 0)
				return queuedFieldTexts.Dequeue();
			return text;
		}

		internal static void Record(string text)
		{
			if (!string.IsNullOrEmpty(text))
				drawing.Add(text);
		}
	}
}

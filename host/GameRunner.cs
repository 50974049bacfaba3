using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

// Does Unity's part for the game's main script: the scene object, its inspector references,
// the Unity messages, the frame loop and the player's input. Nothing of the game itself.
public class GameRunner
{
	public const int ScreenWidth = 1280;
	public const int ScreenHeight = 720;
	public const float FrameTime = 1f / 30f;

	public uiMainLoop Game;
	public bool Quit;
	int coroutineErrorsLogged;

	public GameRunner(string dataDir)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;

		EngineRuntime.Reset();
		// The game reaches its data at dataPath + "/../custdata/", so the Data folder must exist.
		string dataPath = Path.GetFullPath(Path.Combine(dataDir, "Data")).Replace('\\', '/');
		Directory.CreateDirectory(dataPath);
		Application.dataPath = dataPath;
		UnityEngine.Screen.width = ScreenWidth;
		UnityEngine.Screen.height = ScreenHeight;
		Time.deltaTime = FrameTime;
		Time.frameCount = 0;

		GameObject go = new GameObject("uiMainLoop");
		Game = go.AddComponent<uiMainLoop>();
		go.AddComponent<AudioSource>();
		// The references the scene's inspector holds: the canvas of the screens, the canvas of the
		// popups (the popups live under UI/Canvas2) and the two IMGUI skins.
		Game.mainCanvasGroup = GameObject.Find("UI/Canvas1").GetComponent<CanvasGroup>();
		Game.popupCanvasGroup = GameObject.Find("UI/Canvas2").GetComponent<CanvasGroup>();
		Game.skinMainMenu = new GUISkin();
		Game.skinPopUp = new GUISkin();
	}

	// A fresh temporary folder holding a copy of custdata/ as built beside this binary.
	public static string CopyData()
	{
		string source = Path.Combine(AppContext.BaseDirectory, "custdata");
		string dir = Path.Combine(Path.GetTempPath(), "rugby-" + Guid.NewGuid().ToString("N"));
		CopyFolder(source, Path.Combine(dir, "custdata"));
		return dir;
	}

	static void CopyFolder(string from, string to)
	{
		Directory.CreateDirectory(to);
		foreach (string file in Directory.GetFiles(from))
		{
			File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
		}
		foreach (string sub in Directory.GetDirectories(from))
		{
			CopyFolder(sub, Path.Combine(to, Path.GetFileName(sub)));
		}
	}

	public void Start()
	{
		Message("Start");
		CheckQuit();
	}

	// One frame as Unity runs it: Update, the coroutines, a GUI pass, then a pending quit.
	public void Frame()
	{
		if (Quit)
		{
			return;
		}
		Time.frameCount = Time.frameCount + 1;
		EngineRuntime.frame = Time.frameCount;
		EngineRuntime.time = EngineRuntime.time + Time.deltaTime;
		try
		{
			Message("Update");
			EngineRuntime.RunCoroutines();
			// Unity logs an exception inside a coroutine and ends that coroutine only.
			while (coroutineErrorsLogged < EngineRuntime.CoroutineErrors.Count)
			{
				Console.Error.WriteLine("exception in a coroutine: " + EngineRuntime.CoroutineErrors[coroutineErrorsLogged++]);
			}
			EngineRuntime.BeginGUIPass();
			try
			{
				Message("OnGUI");
			}
			finally
			{
				EngineRuntime.EndGUIPass();
			}
		}
		finally
		{
			EngineRuntime.anyKey = false;
		}
		CheckQuit();
	}

	public void Frames(int count)
	{
		for (int i = 0; i < count && !Quit; i++)
		{
			Frame();
		}
	}

	// Application.Quit asks; Unity then sends OnApplicationQuit, and the quit stands unless that
	// cancelled it.
	void CheckQuit()
	{
		if (Quit || !EngineRuntime.QuitRequested)
		{
			return;
		}
		Message("OnApplicationQuit");
		if (EngineRuntime.QuitRequested)
		{
			Quit = true;
		}
	}

	void Message(string name)
	{
		MethodInfo method = typeof(uiMainLoop).GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		if (method == null)
		{
			return;
		}
		Invoke(method, Game, new object[0]);
	}

	static object Invoke(MethodInfo method, object target, object[] args)
	{
		try
		{
			return method.Invoke(target, args);
		}
		catch (TargetInvocationException e)
		{
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			throw;
		}
	}

	// Runs one command line; returns what "screen" prints, empty for the other commands.
	public string Run(string commandLine)
	{
		string line = commandLine.Trim();
		if (line.Length == 0 || line.StartsWith("#"))
		{
			return string.Empty;
		}
		int space = line.IndexOf(' ');
		string command = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
		switch (command)
		{
			case "frames":
				Frames(int.Parse(rest, CultureInfo.InvariantCulture));
				break;
			case "seconds":
				Frames((int)Math.Ceiling(float.Parse(rest, CultureInfo.InvariantCulture) / Time.deltaTime));
				break;
			case "call":
				Call(rest);
				break;
			case "click":
				GameObject.Find(rest).GetComponent<Button>().onClick.Invoke();
				CheckQuit();
				break;
			case "gui":
				EngineRuntime.QueueGuiClick(rest);
				Frame();
				break;
			case "field":
				EngineRuntime.QueueFieldText(rest);
				break;
			case "type":
			{
				string[] parts = SplitPathAndValue(rest);
				InputField input = GameObject.Find(parts[0]).GetComponent<InputField>();
				// Setting the value fires onValueChanged, as a player's typing does; then the edit ends.
				input.text = parts[1];
				input.onEndEdit.Invoke(parts[1]);
				CheckQuit();
				break;
			}
			case "slider":
			{
				string[] parts = SplitPathAndValue(rest);
				Slider slider = GameObject.Find(parts[0]).GetComponent<Slider>();
				slider.value = float.Parse(parts[1], CultureInfo.InvariantCulture);
				CheckQuit();
				break;
			}
			case "dropdown":
			{
				string[] parts = SplitPathAndValue(rest);
				Dropdown dropdown = GameObject.Find(parts[0]).GetComponent<Dropdown>();
				dropdown.value = int.Parse(parts[1], CultureInfo.InvariantCulture);
				CheckQuit();
				break;
			}
			case "key":
				EngineRuntime.anyKey = true;
				Frame();
				break;
			case "screen":
				return Screen();
			default:
				throw new ArgumentException("unknown command: " + command);
		}
		return string.Empty;
	}

	// "PATH VALUE": the value is everything after the path.
	// Paths of the scene hold no spaces.
	static string[] SplitPathAndValue(string rest)
	{
		int space = rest.IndexOf(' ');
		if (space < 0)
		{
			return new string[] { rest, string.Empty };
		}
		return new string[] { rest.Substring(0, space), rest.Substring(space + 1) };
	}

	// A scene button, slider or toggle calling a public handler: ints, floats, bools and strings.
	void Call(string rest)
	{
		string[] words = rest.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string name = words[0];
		string[] args = words.Skip(1).ToArray();
		MethodInfo method = typeof(uiMainLoop).GetMethods(BindingFlags.Instance | BindingFlags.Public)
			.Where(m => m.Name == name)
			.Where(m => m.GetParameters().Length == args.Length
				|| (m.GetParameters().Length > 0 && m.GetParameters().Length < args.Length && m.GetParameters().Last().ParameterType == typeof(string)))
			.OrderBy(m => m.GetParameters().Length == args.Length ? 0 : 1)
			.FirstOrDefault();
		if (method == null)
		{
			throw new ArgumentException("no public method " + name + " taking " + args.Length + " arguments");
		}
		ParameterInfo[] parameters = method.GetParameters();
		object[] values = new object[parameters.Length];
		for (int i = 0; i < parameters.Length; i++)
		{
			string text = i == parameters.Length - 1 ? string.Join(" ", args.Skip(i)) : args[i];
			values[i] = Convert(text, parameters[i].ParameterType);
		}
		Invoke(method, Game, values);
		CheckQuit();
	}

	static object Convert(string text, Type type)
	{
		if (type == typeof(int))
		{
			return int.Parse(text, CultureInfo.InvariantCulture);
		}
		if (type == typeof(float))
		{
			return float.Parse(text, CultureInfo.InvariantCulture);
		}
		if (type == typeof(bool))
		{
			return bool.Parse(text);
		}
		if (type == typeof(string))
		{
			return text;
		}
		throw new ArgumentException("cannot pass " + type.Name + " from the command line");
	}

	// What a player would see: the active texts of the scene, the IMGUI texts of the last pass,
	// and the quit, scene loads and URLs the game asked for.
	public string Screen()
	{
		StringBuilder sb = new StringBuilder();
		foreach (GameObject go in EngineRuntime.AllObjects.ToList())
		{
			if (!go.activeInHierarchy)
			{
				continue;
			}
			Text text = EngineRuntime.FindComponent<Text>(go);
			if (text == null || string.IsNullOrEmpty(text.text))
			{
				continue;
			}
			sb.Append("text ").Append(PathOf(go)).Append(": ").Append(text.text.Replace("\n", "\\n")).Append('\n');
		}
		foreach (string gui in EngineRuntime.GuiTexts)
		{
			sb.Append("gui: ").Append(gui.Replace("\n", "\\n")).Append('\n');
		}
		foreach (int scene in EngineRuntime.LoadedScenes)
		{
			sb.Append("scene loaded: ").Append(scene).Append('\n');
		}
		foreach (string url in EngineRuntime.OpenedURLs)
		{
			sb.Append("url opened: ").Append(url).Append('\n');
		}
		if (Quit)
		{
			sb.Append("quit\n");
		}
		return sb.ToString();
	}

	static string PathOf(GameObject go)
	{
		string path = go.name;
		Transform parent = go.transform.parent;
		while (parent != null)
		{
			path = parent.gameObject.name + "/" + path;
			parent = parent.parent;
		}
		return path;
	}
}

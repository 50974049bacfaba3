using UnityEngine;
using System.Diagnostics;

// The match viewer scene's script; the viewer itself runs as scene 1. The management screens use its static helpers.
public class viewerMainLoop : MonoBehaviour
{
	// name of the external match engine's process (the aiengine)
	private const string _AI_ENGINE_PROCESS_NAME = "aiengine";

	// a team's colour, the same for the same name every time
	public static Color getTeamUIColorFromName(string teamCity)
	{
		return teamColorFromName(teamCity, 0.9f);
	}

	public static Color getTeamUIJerseyColorFromName(string teamCity, bool dark)
	{
		if (dark)
		{
			return teamColorFromName(teamCity, 0.35f);
		}
		return teamColorFromName(teamCity, 0.9f);
	}

	private static Color teamColorFromName(string teamCity, float value)
	{
		uint hash = 2166136261;
		string n = (teamCity ?? string.Empty).ToLowerInvariant();
		for (int i = 0; i < n.Length; i++)
		{
			hash = (hash ^ n[i]) * 16777619;
		}
		float hue = (hash % 360) / 60.0f;
		float saturation = 0.6f + 0.3f * ((hash / 360) % 100) / 100.0f;
		float chroma = value * saturation;
		float x = chroma * (1.0f - Mathf.Abs(hue % 2.0f - 1.0f));
		float m = value - chroma;
		float r = 0f, g = 0f, b = 0f;
		int sector = (int)hue;
		if (sector == 0) { r = chroma; g = x; }
		if (sector == 1) { r = x; g = chroma; }
		if (sector == 2) { g = chroma; b = x; }
		if (sector == 3) { g = x; b = chroma; }
		if (sector == 4) { r = x; b = chroma; }
		if (sector == 5) { r = chroma; b = x; }
		return new Color(r + m, g + m, b + m, 1.0f);
	}

	// "mm:ss"
	public static string secondsToClockString(int seconds)
	{
		int minutes = seconds / 60;
		int secs = seconds % 60;
		return minutes.ToString("00") + ":" + secs.ToString("00");
	}

	public static bool AIEngineIsRunning()
	{
		Process[] procs = Process.GetProcessesByName(_AI_ENGINE_PROCESS_NAME);
		bool running = procs.Length > 0;
		foreach (Process p in procs)
		{
			p.Dispose();
		}
		return running;
	}

	public static void killAIEngine()
	{
		foreach (Process p in Process.GetProcessesByName(_AI_ENGINE_PROCESS_NAME))
		{
			p.Kill();
			p.Dispose();
		}
	}
}

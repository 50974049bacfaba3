using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

public partial class uiMainLoop : MonoBehaviour {

	// Each setting is a one-line text file in custdata/. These run before ui.custDataPath is set,
	// so the path is built from Application.dataPath as GameInit does.
	string getUISettingsFilePath(string filename)
	{
		string path = Application.dataPath + "/../";
		path += "/custdata/" + filename;
		return path;
	}

	void createUISettingsTextFile(string filename, string value)
	{
		TextWriter textw = new StreamWriter(getUISettingsFilePath(filename));
		textw.WriteLine(value);
		textw.Close();
	}

	// The first line of the file, or null when the file or its line is missing
	string getUISettingsFromTextFile(string filename)
	{
		string path = getUISettingsFilePath(filename);
		if (!File.Exists(path))
		{
			return null;
		}
		string[] lines = File.ReadAllLines(path);
		if (lines.Length == 0 || lines[0].Trim() == string.Empty)
		{
			return null;
		}
		return lines[0].Trim();
	}

	void createDefaultDifficultyTextFile(int difficulty)
	{
		createUISettingsTextFile("uidefaultdifficulty.txt", difficulty.ToString(CultureInfo.InvariantCulture));
	}

	void createDefaultHalfLengthTextFile(int halfLength)
	{
		createUISettingsTextFile("uidefaulthalflength.txt", halfLength.ToString(CultureInfo.InvariantCulture));
	}

	// Rookie (1) when missing, as GameInit creates it
	int getDefaultDifficultyFromTextFile()
	{
		string value = getUISettingsFromTextFile("uidefaultdifficulty.txt");
		if (value == null)
		{
			createDefaultDifficultyTextFile(1);
			return 1;
		}
		return Convert.ToInt32(value, CultureInfo.InvariantCulture);
	}

	// 10 minutes when missing, as GameInit creates it
	int getDefaultHalfLengthFromTextFile()
	{
		string value = getUISettingsFromTextFile("uidefaulthalflength.txt");
		if (value == null)
		{
			createDefaultHalfLengthTextFile(10);
			return 10;
		}
		return Convert.ToInt32(value, CultureInfo.InvariantCulture);
	}

	void createLastLanguageTextFile(string language)
	{
		createUISettingsTextFile("uilastlanguage.txt", language);
	}

	// english until a language has been chosen in the options
	string getLastLanguageFromTextFile()
	{
		string language = getUISettingsFromTextFile("uilastlanguage.txt");
		if (language == null)
		{
			language = "english";
			createLastLanguageTextFile(language);
		}
		return language;
	}

	void createUIVolumeLevelTextFile()
	{
		createUISettingsTextFile("uivolume.txt", AudioListener.volume.ToString(CultureInfo.InvariantCulture));
	}

	// AudioInit has already set the default volume, which is kept and written when the file is missing
	void setVolumeLevelFromTextFile(string path)
	{
		if (!File.Exists(path))
		{
			createUIVolumeLevelTextFile();
			return;
		}
		string[] lines = File.ReadAllLines(path);
		if (lines.Length > 0 && lines[0].Trim() != string.Empty)
		{
			AudioListener.volume = Convert.ToSingle(lines[0].Trim(), CultureInfo.InvariantCulture);
		}
	}

	// The difficulty the match scene plays at: the open franchise's, else the default for new games
	void createUIDifficultyLevelTextFile()
	{
		int difficulty;
		if (string.IsNullOrEmpty(ui.currGamePath))
		{
			difficulty = getDefaultDifficultyFromTextFile();
		}
		else
		{
			difficulty = getCurrFranchiseDifficulty();
		}
		createUISettingsTextFile("uidifficulty.txt", difficulty.ToString(CultureInfo.InvariantCulture));
	}
}

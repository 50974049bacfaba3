/*
 * Checks the main-menu options, manuals, credits and exit by calling UI handlers by name through
 * GameRunner. Results are read back from the screen text, AudioListener.volume and the one-value
 * settings files under custdata. Persistence is proved by starting a second runner on the same
 * data copy and seeing the stored value take effect there.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	const string Options = "UI/Canvas2/MainMenuOptionsPopup";

	/// <summary>
	/// Runs a key press and one frame after start, the same sequence NewGameTests.StartAtMainMenu
	/// uses to reach the main menu.
	/// </summary>
	static GameRunner StartAtMainMenu(string data)
	{
		GameRunner runner = new GameRunner(data);
		runner.Start();
		runner.Run("key");
		runner.Run("frames 1");
		return runner;
	}

	/// <summary>
	/// Reads a settings file from custdata and trims it, so a trailing newline does not break an
	/// equality check; for example, the default difficulty file reads back as 1.
	/// </summary>
	static string Setting(string data, string file)
	{
		return File.ReadAllText(Path.Combine(data, "custdata", file)).Trim();
	}

	[Fact]
	public void FrenchSwitchesTheMenusAndStaysForTheNextStart()
	{
		string data = GameRunner.CopyData();
		GameRunner runner = StartAtMainMenu(data);
		runner.Run("call optionsClicked");
		runner.Run("frames 1");
		Assert.Contains(": Default Difficulty\n", runner.Run("screen"));

		runner.Run("call setLanguageToFrench");
		string screen = runner.Run("screen");
		Assert.Contains(": Nouvelle partie\n", screen);
		Assert.Contains(": Difficulté par défaut\n", screen);
		Assert.Contains(": Débutant\n", screen);

		screen = StartAtMainMenu(data).Run("screen");
		Assert.Contains(": Nouvelle partie\n", screen);
		Assert.DoesNotContain(": New Game\n", screen);
	}

	[Fact]
	public void VolumeSetsTheListenerAndIsSavedOnExit()
	{
		string data = GameRunner.CopyData();
		GameRunner runner = StartAtMainMenu(data);
		Assert.Equal(0.25f, AudioListener.volume);
		runner.Run("call optionsClicked");
		runner.Run("frames 1");
		// The slider is set first and its change handler is called after it, which puts 0.6 into
		// AudioListener.volume. The exit call is what leaves 0.6 for the next start to read back.
		runner.Run("slider " + Options + "/BgImage/VolumeText/Slider 0.6");
		runner.Run("call volumeSliderMainMenuOptionsOnChange");
		Assert.Equal(0.6f, AudioListener.volume);
		runner.Run("call exitClicked");

		StartAtMainMenu(data);
		Assert.Equal(0.6f, AudioListener.volume);
	}

	[Fact]
	public void DoneSavesTheDefaultDifficultyAndHalfLength()
	{
		string data = GameRunner.CopyData();
		GameRunner runner = StartAtMainMenu(data);
		Assert.Equal("1", Setting(data, "uidefaultdifficulty.txt"));
		Assert.Equal("10", Setting(data, "uidefaulthalflength.txt"));
		runner.Run("call optionsClicked");
		runner.Run("frames 1");
		// ToggleImage3 and ToggleImage4 are stored as 3 and 20, against the starting 1 and 10.
		// Reopening the popup must show the same toggles selected, so the popup reads back what
		// Done stored.
		runner.Run("click " + Options + "/BgImage/DifficultyText/ToggleImage3/Button");
		runner.Run("click " + Options + "/BgImage/HalfLengthText/ToggleImage4/Button");
		runner.Run("call MainMenuOptionsDoneClicked");
		runner.Run("frames 1");
		Assert.DoesNotContain("Default Difficulty", runner.Run("screen"));
		Assert.Equal("3", Setting(data, "uidefaultdifficulty.txt"));
		Assert.Equal("20", Setting(data, "uidefaulthalflength.txt"));

		runner.Run("call optionsClicked");
		runner.Run("frames 1");
		Assert.True(GameObject.Find(Options + "/BgImage/DifficultyText/ToggleImage3/SelectedImage").activeSelf);
		Assert.True(GameObject.Find(Options + "/BgImage/HalfLengthText/ToggleImage4/SelectedImage").activeSelf);
	}

	[Fact]
	public void ManualButtonsOpenThePdfsOfTheLanguage()
	{
		GameRunner runner = StartAtMainMenu(GameRunner.CopyData());
		runner.Run("call showGameManualPDF");
		runner.Run("call showGameControllerManualPDF");
		string screen = runner.Run("screen");
		// Both file URLs are built from the custdata folder and end in the language name, which is
		// english at a default start.
		Assert.Matches("url opened: file:///.*/custdata/RugbyChampionsManual_english.pdf\n", screen);
		Assert.Matches("url opened: file:///.*/custdata/RugbyChampionsControls_english.pdf\n", screen);
	}

	[Fact]
	public void CreditsShowAndClose()
	{
		GameRunner runner = StartAtMainMenu(GameRunner.CopyData());
		runner.Run("call creditsClicked");
		runner.Run("frames 1");
		Assert.Contains(": AI and Game Programming\n", runner.Run("screen"));
		runner.Run("call basicPopupDisable");
		Assert.DoesNotContain("AI and Game Programming", runner.Run("screen"));
	}

	[Fact]
	public void ExitQuitsThroughTheExitState()
	{
		string data = GameRunner.CopyData();
		GameRunner runner = StartAtMainMenu(data);
		runner.Run("call exitClicked");
		// OnApplicationQuit cancelled the quit and asked for the exit state
		Assert.False(runner.Quit);
		Assert.Equal(uiMainLoop.uiState.exit, runner.Game.ui.requestedState);
		// One frame moves the UI into the exit state. After it, the runner reports the quit, and
		// the volume and difficulty files hold their starting values of 0.25 and 1.
		runner.Run("frames 1");
		Assert.True(runner.Quit);
		Assert.Equal(uiMainLoop.uiState.exit, runner.Game.ui.currState);
		Assert.Equal("0.25", Setting(data, "uivolume.txt"));
		Assert.Equal("1", Setting(data, "uidifficulty.txt"));
	}
}

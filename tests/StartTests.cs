/*
 * Each test starts a GameRunner on copied game data, feeds it text commands that advance time,
 * press a key or dump the screen, and checks the UI state and menu text shown at startup.
 */
using System.IO;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartShowsBothLogosThenTheMainMenu()
	{
		GameRunner runner = new GameRunner(GameRunner.CopyData());
		runner.Start();

		runner.Run("seconds 5");
		// The developer state counts which logo is up, and the main menu must not appear until the
		// later wait.
		Assert.Equal(uiMainLoop.uiState.developer, runner.Game.ui.currState);
		Assert.Equal(1, runner.Game.ui.devScreenMultiDeveloperIteration);
		runner.Run("seconds 6");
		Assert.Equal(2, runner.Game.ui.devScreenMultiDeveloperIteration);
		Assert.DoesNotContain("New Game", runner.Run("screen"));

		runner.Run("seconds 8");
		string screen = runner.Run("screen");
		Assert.Equal(uiMainLoop.uiState.mainMenu, runner.Game.ui.currState);
		foreach (string label in new[] { "New Game", "Customisation", "Roster Sharing", "Options", "Credits", "Exit" })
		{
			// Matching the colon and newline checks a whole menu line, not a fragment of a longer
			// label.
			Assert.Contains(": " + label + "\n", screen);
		}
		// No saved game yet
		Assert.DoesNotContain("Load Game", screen);
	}

	[Fact]
	public void KeySkipsTheSplash()
	{
		GameRunner runner = new GameRunner(GameRunner.CopyData());
		runner.Start();
		runner.Run("frames 3");
		runner.Run("key");
		// One further frame lets the key press take effect before the screen is read.
		runner.Run("frames 1");
		Assert.Contains(": New Game\n", runner.Run("screen"));
	}

	[Fact]
	public void LoadGameShowsOnceASavedGameExists()
	{
		string data = GameRunner.CopyData();
		// An empty Game01 folder under the savegames directory is enough to make Load Game appear.
		Directory.CreateDirectory(Path.Combine(data, "custdata", "savegames", "Game01"));
		GameRunner runner = new GameRunner(data);
		runner.Start();
		runner.Run("key");
		runner.Run("frames 1");
		Assert.Contains(": Load Game\n", runner.Run("screen"));
	}
}

/*
 * Exercises the load-game popup through a GameRunner started at the main menu. Saves are first
 * made with NewGameTests.NewGame on a fresh copy of the data folder, then the popup is opened and
 * checked against the save folders and the UI state. Each test works on its own data copy, so
 * saves made in one test never appear in another.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LoadGameTests
{
	const string ContFran = "UI/Canvas2/ContinueFranPopup";

	/// <summary>
	/// Calls the popup's open handler from the main menu and runs one frame, so the panels are
	/// present before the screen text is read.
	/// </summary>
	static GameRunner OpenLoadGame(string data)
	{
		GameRunner runner = NewGameTests.StartAtMainMenu(data);
		runner.Run("call loadFranClicked");
		runner.Run("frames 1");
		return runner;
	}

	[Fact]
	public void LoadGameOpensTheSavedGameAtItsSeasonAndRound()
	{
		string data = GameRunner.CopyData();
		// Two saves are made, Game01 with team panel 2 and Game02 with panel 5. Only Game02 gets
		// its round moved to 4, so the round asserted after Next shows which save was opened.
		NewGameTests.NewGame(data, 2);
		NewGameTests.NewGame(data, 5);
		NewGameTests.Query(Path.Combine(data, "custdata", "savegames", "Game02", "GameDB"), "UPDATE leaguedetials SET roundnum = 4;");

		GameRunner runner = OpenLoadGame(data);
		string screen = runner.Run("screen");
		Assert.Contains(ContFran + "/Panel1/GameNameText: Game01\n", screen);
		Assert.Contains(ContFran + "/Panel1/TeamNameText: Bristol Pirates\n", screen);
		Assert.Contains(ContFran + "/Panel2/TeamNameText: Leicester Raiders\n", screen);
		Assert.True(GameObject.Find(ContFran + "/Panel1/TeamImage").activeSelf);

		// the popup lists oldest first and selects the newest
		runner.Run("call continueFranNextClicked");
		runner.Run("frames 2");
		Assert.Equal(uiMainLoop.uiState.home, runner.Game.ui.currState);
		Assert.Equal(5, runner.Game.ui.userTeamID);
		Assert.Equal(1, runner.Game.ui.currSeasonNum);
		Assert.Equal(4, runner.Game.ui.currRoundNum);
	}

	[Fact]
	public void DeleteHidesTheGameAndTheLastOneHidesLoadGame()
	{
		string data = GameRunner.CopyData();
		NewGameTests.NewGame(data, 1);
		GameRunner runner = OpenLoadGame(data);
		// Cancelling must leave no delete.txt marker in the save folder. Confirming writes the
		// marker, and since this was the only save, Load Game disappears both from this menu and
		// from a fresh start.
		runner.Run("click " + ContFran + "/Panel1/DeleteButton");
		Assert.Contains(ContFran + "/DeleteConfirmPanel/MainPanel/MessageText: Are you sure you want to delete Game01?\n", runner.Run("screen"));
		runner.Run("call continueFranGameDeleteCancelClicked");
		Assert.False(File.Exists(Path.Combine(data, "custdata", "savegames", "Game01", "delete.txt")));

		runner.Run("click " + ContFran + "/Panel1/DeleteButton");
		runner.Run("call continueFranGameDeleteConfirmClicked");
		runner.Run("frames 1");
		Assert.True(File.Exists(Path.Combine(data, "custdata", "savegames", "Game01", "delete.txt")));
		Assert.DoesNotContain(": Load Game\n", runner.Run("screen"));
		Assert.False(runner.Game.ui.popupDialogueEnabled);
		Assert.DoesNotContain(": Load Game\n", NewGameTests.StartAtMainMenu(data).Run("screen"));
	}
}

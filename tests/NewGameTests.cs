/*
 * Holds the shared steps the other test classes use to reach a game, StartAtMainMenu, NewGame and
 * Query, and tests the new-game path itself. NewGame clicks through roster choice, team choice and
 * settings, waiting in game seconds at the loading stages. On a fresh data copy it returns at the
 * home screen with Game01 saved. Query opens its own connection to a GameDB file on each call, so
 * tests can read or change a database outside the running game.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class NewGameTests
{
	const string Roster = "default (English Premiership)";
	const string NewFran = "UI/Canvas2/NewFranPopup";
	const string Settings = "UI/Canvas2/NewGameSettingsPopup/BgImage";

	public static GameRunner StartAtMainMenu(string data)
	{
		GameRunner runner = new GameRunner(data);
		runner.Start();
		runner.Run("key");
		runner.Run("frames 1");
		return runner;
	}

	// New Game from the base roster with the team of panel teamPanel, difficulty Club, 15 min halves, to the home screen.
	public static GameRunner NewGame(string data, int teamPanel)
	{
		GameRunner runner = StartAtMainMenu(data);
		runner.Run("call newFranClicked");
		runner.Run("frames 1");
		runner.Run("click " + NewFran + "/Panel1/Button");
		runner.Run("call newFranNextClicked");
		// Each stage that loads data gets a run of game seconds rather than one frame: 6 after the
		// roster choice and 80 after the settings.
		runner.Run("seconds 6");
		runner.Run("click UI/Canvas2/TeamSelectPopup/Scroll View/Viewport/Content/Panel" + teamPanel + "/Button");
		runner.Run("call teamSelectNextClicked");
		runner.Run("frames 1");
		// ToggleImage2 and ToggleImage3 are stored as difficulty 2 and half length 15, which the
		// first test reads back from franchisedetials.
		runner.Run("click " + Settings + "/DifficultyText/ToggleImage2/Button");
		runner.Run("click " + Settings + "/HalfLengthText/ToggleImage3/Button");
		runner.Run("call NewGameSettingsNextClicked");
		runner.Run("seconds 80");
		return runner;
	}

	/// <summary>
	/// A connection is opened and closed for each call, so no handle stays open on the file between
	/// queries. The rows come back as an ArrayList of ArrayLists.
	/// </summary>
	public static ArrayList Query(string gameDB, string sql)
	{
		dbAccess db = new dbAccess();
		db.OpenDB(gameDB);
		ArrayList rows = db.BasicQueryReturnArrayList(sql);
		db.CloseDB();
		return rows;
	}

	/// <summary>
	/// Reads one cell of a query result as text, with row and column counted from 0.
	/// </summary>
	static string Cell(ArrayList rows, int row, int col)
	{
		return ((ArrayList)rows[row])[col].ToString();
	}

	[Fact]
	public void NewGameLandsOnTheHomeScreenOfANewSeason()
	{
		string data = GameRunner.CopyData();
		GameRunner runner = NewGame(data, 3);
		Assert.Equal(uiMainLoop.uiState.home, runner.Game.ui.currState);
		Assert.False(runner.Game.ui.popupDialogueEnabled);

		string db = Path.Combine(data, "custdata", "savegames", "Game01", "GameDB");
		Assert.Equal("3", Cell(Query(db, "SELECT teamid FROM teams JOIN coaches USING (coachid) WHERE isusercoach = 1;"), 0, 0));
		Assert.Equal("2 15", string.Join(" ", Query(db, "SELECT currdifficulty, currhalflength FROM franchisedetials;").Cast<ArrayList>().Single().Cast<object>()));
		// 12 teams playing each other home and away give 12 × 11 = 132 league matches over rounds
		// 1 to 22, all with the chosen half length of 15.
		Assert.Equal("132 1 22 15", string.Join(" ", Query(db, "SELECT COUNT(*), MIN(roundnum), MAX(roundnum), MIN(halflength) FROM matchschedule WHERE seasonnum = 1 AND matchtype = 0;").Cast<ArrayList>().Single().Cast<object>()));
		// 22 rows have fullsim set, the same count as the rounds.
		Assert.Equal("22", Cell(Query(db, "SELECT COUNT(*) FROM matchschedule WHERE fullsim = 1;"), 0, 0));
		ArrayList inbox = Query(db, "SELECT subject FROM inboxmessages;");
		Assert.Single(inbox);
		// The single inbox message must be one of the type 1 presets, matched by its subject.
		Assert.Equal("1", Cell(Query(db, "SELECT COUNT(*) FROM presetinboxmessages WHERE presetmsgtype = 1 AND subject = '" + Cell(inbox, 0, 0) + "';"), 0, 0));
		string screen = runner.Run("screen");
		Assert.Contains("/NextFixtureText: Exeter Vikings - Next Fixture\n", screen);
		Assert.Contains("/Panel1/SubjectText: " + Cell(inbox, 0, 0) + "\n", screen);
		// every team has its line-up and ratings
		Assert.Equal("0", Cell(Query(db, "SELECT COUNT(*) FROM squadselection WHERE prop1ID = 0 OR fullbackID = 0 OR res7ID = 0;"), 0, 0));

		Assert.Contains(": Load Game\n", StartAtMainMenu(data).Run("screen"));
	}

	[Fact]
	public void ATeamWithoutPlayersGetsNoLineUpOfTheTeamBeforeIt()
	{
		string data = GameRunner.CopyData();
		// Removes every player of team 12 from the base roster before the new game. The new save
		// must then give team 12 no prop1ID that matches a player row.
		Query(Path.Combine(data, "custdata", "initgames", Roster, "GameDB"), "DELETE FROM players WHERE teamid = 12;");
		NewGame(data, 3);
		string db = Path.Combine(data, "custdata", "savegames", "Game01", "GameDB");
		Assert.Equal("0", Cell(Query(db, "SELECT COUNT(*) FROM squadselection JOIN players ON playerid = prop1ID WHERE squadselection.teamid = 12;"), 0, 0));
	}

	[Fact]
	public void FixturesAreAHomeAndAwayRoundRobin()
	{
		string data = GameRunner.CopyData();
		NewGame(data, 1);
		ArrayList matches = Query(Path.Combine(data, "custdata", "savegames", "Game01", "GameDB"), "SELECT hometeamID, awayteamID, roundnum FROM matchschedule;");
		var pairs = matches.Cast<ArrayList>().Select(m => m[0] + "-" + m[1]).ToList();
		// Each ordered pair of different teams appears once, 12 × 11 = 132 distinct home-away
		// pairs, with no team playing itself.
		Assert.Equal(12 * 11, pairs.Distinct().Count());
		Assert.DoesNotContain(matches.Cast<ArrayList>(), m => m[0].ToString() == m[1].ToString());
		// each team plays once a round
		foreach (var round in matches.Cast<ArrayList>().GroupBy(m => m[2].ToString()))
		{
			Assert.Equal(12, round.SelectMany(m => new[] { m[0].ToString(), m[1].ToString() }).Distinct().Count());
		}
	}

	[Fact]
	public void DeleteHidesACustomRosterButNotTheDefault()
	{
		string data = GameRunner.CopyData();
		string roster01 = Path.Combine(data, "custdata", "initgames", "Roster01");
		// listed by creation time, oldest first
		System.Threading.Thread.Sleep(50);
		Directory.CreateDirectory(Path.Combine(roster01, "images"));
		File.Copy(Path.Combine(data, "custdata", "initgames", Roster, "GameDB"), Path.Combine(roster01, "GameDB"));
		GameRunner runner = StartAtMainMenu(data);
		runner.Run("call newFranClicked");
		runner.Run("frames 1");
		// The base roster in Panel1 has no delete button. Deleting Roster01 writes a delete.txt
		// marker inside its folder and hides it from the list.
		Assert.False(GameObject.Find(NewFran + "/Panel1/DeleteButton").activeSelf);
		Assert.Contains("/Panel2/GameNameText: Roster01\n", runner.Run("screen"));

		runner.Run("click " + NewFran + "/Panel2/DeleteButton");
		runner.Run("call newFranGameDeleteConfirmClicked");
		runner.Run("frames 1");
		Assert.True(File.Exists(Path.Combine(roster01, "delete.txt")));
		string screen = runner.Run("screen");
		Assert.DoesNotContain("Roster01", screen);
		Assert.Contains("/Panel1/GameNameText: " + Roster + "\n", screen);
	}
}

/*
 * Plays matches of a new game through the UI and checks the save database afterwards: a 2D sim of
 * the user's fixture and of the rest of the round, a 3D match handed to scene 1 and resumed from
 * output files, a lineup gap, and ladder points from imported results. WriteOutput writes the
 * files a finished match leaves in custdata/engine/output, which a new GameRunner or a frame with
 * initialiseState set then imports. SettleHome runs frames until the home screen has stayed steady
 * for three frames, and Cell reads one value from the GameDB file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests
{
	/// <summary>
	/// Fixture rows are addressed by appending a number to this path, e.g. Fixtures + "6" for the
	/// sixth.
	/// </summary>
	const string Fixtures = "UI/Canvas1/HomePanelRWC95/FixturesPanel/Scroll View/Viewport/Content/Panel";
	const string MatchScreen = "UI/Canvas1/PlayMatchPanel/SimMatchPanel/MainPanel/";

	static string GameDB(string data)
	{
		return Path.Combine(data, "custdata", "savegames", "Game01", "GameDB");
	}

	static string Cell(string db, string sql)
	{
		// First column of the first row of a GameDB query, as text.
		return ((ArrayList)NewGameTests.Query(db, sql)[0])[0].ToString();
	}

	// frames until the home screen stands with no popup open for a few frames
	static void SettleHome(GameRunner runner)
	{
		// Runs at most 300 frames and stops after three settled frames in a row; still resets to 0
		// whenever a popup, another state or initialiseState shows, and the loop ends without
		// failing if home never settles.
		for (int i = 0, still = 0; i < 300 && still < 3; i++)
		{
			runner.Run("frames 1");
			bool settled = !runner.Game.ui.popupDialogueEnabled && runner.Game.ui.currState == uiMainLoop.uiState.home && !runner.Game.ui.initialiseState;
			still = settled ? still + 1 : 0;
		}
	}

	[Fact]
	public void UserSimulatesTheRoundAndSeesScoresLadderAndStats()
	{
		string data = GameRunner.CopyData();
		// Team 1's new game; its current round is the one played below.
		GameRunner runner = NewGameTests.NewGame(data, 1);
		string db = GameDB(data);
		int round = runner.Game.ui.currRoundNum;
		int user = runner.Game.ui.userTeamID;

		// the user's match from the match screen
		runner.Run("call playMatchClicked");
		runner.Run("frames 2");
		Assert.Equal(uiMainLoop.uiState.matchcomp, runner.Game.ui.currState);
		// The match details text starts with the home team's name, then "v" on its own line.
		Assert.StartsWith(Cell(db, "SELECT teamcity || ' ' || teamname FROM teams JOIN matchschedule ON teamid = hometeamID WHERE roundnum = " + round + " AND " + user + " IN (hometeamID, awayteamID);") + "\nv\n", GameObject.Find(MatchScreen + "MatchDetialsText").GetComponent<UnityEngine.UI.Text>().text);
		runner.Run("click " + MatchScreen + "2DSimButton");
		SettleHome(runner);
		// The user's match must be both played and imported.
		Assert.Equal("1 1", Cell(db, "SELECT played || ' ' || dataimported FROM matchschedule WHERE roundnum = " + round + " AND (hometeamID = " + user + " OR awayteamID = " + user + ");"));
		// The ladder no longer shows a zero record for the user.
		Assert.DoesNotContain("W-L-D 0-0-0", runner.Run("screen"));
		runner.Run("call playMatchClicked");
		runner.Run("frames 1");
		// With the user's fixture played, playMatchClicked shows the no-more-fixtures popup,
		// dismissed on the next line.
		Assert.Contains("NoMoreUserFixturesPopup/TitlePanel/TableNameText: No more fixtures\n", runner.Run("screen"));
		runner.Run("call basicPopupDisable");

		// the rest of the round from the fixtures list, confirmed in popup 19
		runner.Run("click " + Fixtures + "6/2DSimButton");
		runner.Run("frames 1");
		Assert.Equal(19, runner.Game.ui.popupID);
		runner.Run("call DrawSimFixturesConfirmationPopup_OKClicked");
		SettleHome(runner);
		// Six matches make the round, so six are played and six imported.
		Assert.Equal("6 6", Cell(db, "SELECT SUM(played) || ' ' || SUM(dataimported) FROM matchschedule WHERE roundnum = " + round + ";"));
		// Twelve teams each record one result, and the points difference sums to 0 because each
		// match's points for one side are points against the other.
		Assert.Equal("12 0", Cell(db, "SELECT SUM(rd_rbn_wins + rd_rbn_losses + rd_rbn_draws) || ' ' || SUM(rd_rbn_ptsfor - rd_rbn_ptsagainst) FROM teams;"));
		// Every point scored in the schedule is credited to some player's season points.
		Assert.Equal(Cell(db, "SELECT SUM(hometeam_score + awayteam_score) FROM matchschedule;"), Cell(db, "SELECT SUM(curr_seas_PTS) FROM players;"));
		// Each performance with playing time counts as one appearance in curr_seas_P.
		Assert.Equal(Cell(db, "SELECT COUNT(*) FROM matchplayerperformances WHERE timeplayed > 0;"), Cell(db, "SELECT SUM(curr_seas_P) FROM players;"));
		string screen = runner.Run("screen");
		Assert.Equal(12, screen.Split('\n').Count(l => l.Contains("PlayedText: 1")));

		// a result revealed, then its match stats
		string score = Cell(db, "SELECT hometeam_score || ' - ' || awayteam_score FROM matchschedule WHERE roundnum = " + round + " ORDER BY matchID LIMIT 1 OFFSET 5;");
		runner.Run("click " + Fixtures + "6/ShowResultButton");
		Assert.Contains("Panel6/ScoreText: " + score + "\n", runner.Run("screen"));
		runner.Run("click " + Fixtures + "6/StatsButton");
		runner.Run("frames 2");
		// The first number of "home - away" is the home score on the summary.
		Assert.Contains("MatchSummaryPanel/HomeTeamImage/TeamScoreText: " + score.Split(' ')[0] + "\n", runner.Run("screen"));
	}

	[Fact]
	public void ThreeDMatchIsHandedToTheViewerAndTheGameResumesAfterIt()
	{
		string data = GameRunner.CopyData();
		GameRunner runner = NewGameTests.NewGame(data, 1);
		string db = GameDB(data);
		runner.Run("call playMatchClicked");
		runner.Run("frames 2");
		runner.Run("click " + MatchScreen + "3DSimButton");
		runner.Run("frames 2");
		// Loading scene 1 hands the match to the viewer; the match stays unplayed with viewing and
		// fullsim set.
		Assert.Contains(1, EngineRuntime.LoadedScenes);
		string user = "roundnum = 1 AND (hometeamID = " + runner.Game.ui.userTeamID + " OR awayteamID = " + runner.Game.ui.userTeamID + ")";
		Assert.Equal("0 1 1", Cell(db, "SELECT played || ' ' || viewing || ' ' || fullsim FROM matchschedule WHERE " + user + ";"));
		string init = Path.Combine(data, "custdata", "engine", "csvinput", "internetinit");
		// The viewer's input files: 45 player lines are expected, and the line at index 1 is read
		// as a player whose third column is a team id and seventh that team's coach surname.
		string[] playerLines = File.ReadAllLines(Path.Combine(init, "players.csv"));
		Assert.Equal(45, playerLines.Length);
		string[] row = playerLines[1].Split(',');
		Assert.Equal(Cell(db, "SELECT surname FROM coaches JOIN teams USING (coachid) WHERE teamid = " + row[2] + ";"), row[6]);
		Assert.Equal(93, File.ReadAllLines(Path.Combine(init, "fieldstrat.csv")).Length);

		// the viewer plays the match and writes its output, then the game starts again
		int matchID = int.Parse(Cell(db, "SELECT matchID FROM matchschedule WHERE " + user + ";"));
		string gameid = Cell(db, "SELECT gameid FROM franchisedetials;");
		string[] teams = Cell(db, "SELECT hometeamID || ' ' || awayteamID FROM matchschedule WHERE matchID = " + matchID + ";").Split(' ');
		// The viewer's output for the user's match: 17-12 with two tries a side.
		WriteOutput(data, db, gameid, matchID, new[] { int.Parse(teams[0]), int.Parse(teams[1]) }, new[] { 17, 12 }, new[] { 2, 2 });
		// a second match of the round left with complete output (a crash) is repaired too
		string[] other = Cell(db, "SELECT matchID || ' ' || hometeamID || ' ' || awayteamID FROM matchschedule WHERE roundnum = 1 AND matchID <> " + matchID + " ORDER BY matchID DESC LIMIT 1;").Split(' ');
		WriteOutput(data, db, gameid, int.Parse(other[0]), new[] { int.Parse(other[1]), int.Parse(other[2]) }, new[] { 10, 3 }, new[] { 1, 0 });
		// A new runner starts the game again from the same data folder, which imports both
		// matches' output.
		runner = new GameRunner(data);
		runner.Start();
		SettleHome(runner);
		// The user's match is now played and imported and no longer marked as viewing.
		Assert.Equal("1 1 0", Cell(db, "SELECT played || ' ' || dataimported || ' ' || viewing FROM matchschedule WHERE matchID = " + matchID + ";"));
		Assert.Equal("1 1", Cell(db, "SELECT played || ' ' || dataimported FROM matchschedule WHERE matchID = " + other[0] + ";"));
		Assert.Equal(uiMainLoop.uiState.home, runner.Game.ui.currState);

		// the played 3D match can be watched again
		string panel = Cell(db, "SELECT COUNT(*) FROM matchschedule WHERE roundnum = 1 AND matchID <= " + matchID + ";");
		runner.Run("click " + Fixtures + panel + "/WatchMatchButton");
		// Watching again loads scene 1 and sets viewing back to 1.
		Assert.Contains(1, EngineRuntime.LoadedScenes);
		Assert.Equal("1", Cell(db, "SELECT viewing FROM matchschedule WHERE matchID = " + matchID + ";"));
	}

	[Fact]
	public void AGapInTheLineupIsFilledForTheSimAndBothPlayerPagesOpen()
	{
		string data = GameRunner.CopyData();
		// Team 11's new game.
		GameRunner runner = NewGameTests.NewGame(data, 11);
		string db = GameDB(data);
		// the tighthead picked for the loosehead slot leaves his own slot empty
		string squad = "UI/Canvas1/SquadSelectionPanel/";
		runner.Run("call squadClicked");
		runner.Run("frames 2");
		runner.Run("click " + squad + "PitchPanel/Panel1/Button");
		runner.Run("click " + squad + "PlayerSelectImage/MainImage/Scroll View/Viewport/Content/Panel1/Button");
		runner.Run("call playMatchClicked");
		runner.Run("frames 2");
		// The gap in the lineup raises popup 15 before the match screen; it is dismissed and the
		// sim confirmed.
		Assert.Equal(15, runner.Game.ui.popupID);
		runner.Run("call basicPopupDisable");
		runner.Run("click " + MatchScreen + "2DSimButton");
		runner.Run("call DrawSimFixturesConfirmationPopup_OKClicked");
		SettleHome(runner);
		string user = "teamid = " + runner.Game.ui.userTeamID;
		// The selected squad keeps the gap: prop3ID is still 0 after the sim.
		Assert.Equal("0", Cell(db, "SELECT prop3ID FROM squadselection JOIN teams USING (teamid) WHERE squadnum = selected_squad_num AND " + user + ";"));
		string matchID = Cell(db, "SELECT matchID FROM matchschedule WHERE roundnum = 1 AND (hometeamID = " + runner.Game.ui.userTeamID + " OR awayteamID = " + runner.Game.ui.userTeamID + ");");
		// Yet the match has 22 performances a side and none with playerid 0, so the gap was filled
		// for the sim.
		Assert.Equal("22 22 0", Cell(db, "SELECT SUM(" + user + ") || ' ' || SUM(NOT " + user + ") || ' ' || SUM(playerid = 0) FROM matchplayerperformances WHERE matchid = " + matchID + ";"));
		// Opening the match stats and both player pages must run without an exception.
		runner.Run("call matchStatsButtonClicked " + matchID);
		runner.Run("frames 2");
		runner.Run("call matchHomePlayerStatsClickedUI");
		runner.Run("call matchAwayPlayerStatsClickedUI");
	}

	// One played match per line of scores and tries (home, away): the ladder gets 4 for a win, 2 for a draw, and
	// the bonus points of the competition structure.
	[Theory]
	[InlineData(3, "24 20 4 2", "1 0 0 5 1", "0 1 0 1 1")]   // 4 tries, lost by 7 or less
	[InlineData(3, "10 10 1 1", "0 0 1 2 0", "0 0 1 2 0")]   // draw
	[InlineData(3, "20 14 3 0", "1 0 0 4 0", "0 1 0 1 1")]
	[InlineData(4, "20 14 3 0", "1 0 0 5 1", "0 1 0 0 0")]   // 3 tries more than the other side, lost by 5 or less
	[InlineData(4, "23 18 2 2", "1 0 0 4 0", "0 1 0 1 1")]
	public void ImportAddsResultsToTheLadder(int compstructure, string match, string homeLadder, string awayLadder)
	{
		string data = GameRunner.CopyData();
		GameRunner runner = NewGameTests.NewGame(data, 1);
		string db = GameDB(data);
		// compstructure chooses the bonus-point rule that the import applies.
		runner.Game.ui.db.BasicQueryReturnArrayList("UPDATE leaguedetials SET compstructure = " + compstructure + ";");
		int[] m = match.Split(' ').Select(int.Parse).ToArray();
		// The first round-1 match without the user's team, so the user's fixture is left alone.
		ArrayList row = (ArrayList)NewGameTests.Query(db, "SELECT matchID, hometeamID, awayteamID FROM matchschedule WHERE roundnum = 1 AND hometeamID <> " + runner.Game.ui.userTeamID + " AND awayteamID <> " + runner.Game.ui.userTeamID + " ORDER BY matchID;")[0];
		int matchID = Convert.ToInt32(row[0]);
		int[] teams = { Convert.ToInt32(row[1]), Convert.ToInt32(row[2]) };
		WriteOutput(data, db, Cell(db, "SELECT gameid FROM franchisedetials;"), matchID, teams, new[] { m[0], m[1] }, new[] { m[2], m[3] });
		// Marking it played with its output present, then setting initialiseState, makes the next
		// frame start the import, shown as popup 17.
		runner.Game.ui.db.BasicQueryReturnArrayList("UPDATE matchschedule SET played = 1 WHERE matchID = " + matchID + ";");
		runner.Game.ui.initialiseState = true;
		runner.Run("frames 1");
		Assert.Equal(17, runner.Game.ui.popupID);
		SettleHome(runner);

		string ladder = "SELECT rd_rbn_wins || ' ' || rd_rbn_losses || ' ' || rd_rbn_draws || ' ' || rd_rbn_comppts || ' ' || rd_rbn_bonuspts FROM teams WHERE teamid = ";
		// First row traced: 24-20 with 4 and 2 tries under structure 3 gives home a win of 4
		// points plus 1 bonus for 4 tries, 5 in all; away lost by 4, within 7, for 1 bonus point.
		// Under structure 4, 20-14 with 3 tries to 0 gives home 5 for three more tries, while away
		// lost by 6, beyond 5, and gets nothing.
		Assert.Equal(homeLadder, Cell(db, ladder + teams[0] + ";"));
		Assert.Equal(awayLadder, Cell(db, ladder + teams[1] + ";"));
		// The score, home tries and dataimported = 1 are stored on the schedule row.
		Assert.Equal(m[0] + " " + m[1] + " " + m[2] + " 1", Cell(db, "SELECT hometeam_score || ' ' || awayteam_score || ' ' || hometeam_tries || ' ' || dataimported FROM matchschedule WHERE matchID = " + matchID + ";"));
		// the home try scorer's stats, and the injury the away player took
		Assert.Equal(m[2] + " 1 " + m[2], Cell(db, "SELECT curr_seas_TR || ' ' || curr_seas_P || ' ' || singlegamehigh_TR FROM players WHERE playerid = (SELECT MIN(playerid) FROM players WHERE teamid = " + teams[0] + ");"));
		// Only the away player was written with an injury, so exactly one player of that team is
		// injured.
		Assert.Equal("1", Cell(db, "SELECT COUNT(*) FROM players WHERE injurytype > 0 AND teamid = " + teams[1] + ";"));
	}

	// What a match writes to engine/output/ (the quick sim and the viewer alike): the team and player files in the
	// columns the game stores, one player each side holding the side's tries, the away player injured.
	static void WriteOutput(string data, string db, string gameid, int matchID, int[] teams, int[] scores, int[] tries)
	{
		string output = Path.Combine(data, "custdata", "engine", "output");
		// Files are named gameid-matchID, the same key for the team, player and marker files.
		string file = gameid + "-" + matchID;
		List<string> teamColumns = new List<string> { "teamid" };
		List<string> playerColumns = new List<string>();
		foreach (ArrayList c in NewGameTests.Query(db, "PRAGMA table_info(matchschedule);"))
		{
			// Team columns are matchschedule's hometeam_ columns without the 9-letter prefix, so
			// hometeam_score becomes score, after a leading teamid.
			if (c[1].ToString().StartsWith("hometeam_")) { teamColumns.Add(c[1].ToString().Substring(9)); }
		}
		foreach (ArrayList c in NewGameTests.Query(db, "PRAGMA table_info(matchplayerperformances);"))
		{
			// Player columns are every matchplayerperformances column except matchid, in table
			// order.
			if (c[1].ToString() != "matchid") { playerColumns.Add(c[1].ToString()); }
		}
		List<string> teamLines = new List<string> { string.Join(",", teamColumns) };
		List<string> playerLines = new List<string> { string.Join(",", playerColumns) };
		for (int t = 0; t < 2; t++)
		{
			Dictionary<string, string> team = new Dictionary<string, string> { { "teamid", teams[t].ToString() }, { "score", scores[t].ToString() }, { "tries", tries[t].ToString() } };
			// Columns not given here are written as 0.
			teamLines.Add(string.Join(",", teamColumns.Select(c => team.ContainsKey(c) ? team[c] : "0")));
			// The team's lowest playerid carries the side's tries and points.
			string playerid = Cell(db, "SELECT playerid FROM players WHERE teamid = " + teams[t] + " ORDER BY playerid LIMIT 1;");
			// injuries takes the side index, so the home player gets 0 and the away player 1;
			// timeplayed 1800 makes him count as having played.
			Dictionary<string, string> player = new Dictionary<string, string> { { "playerid", playerid }, { "teamid", teams[t].ToString() }, { "tries", tries[t].ToString() }, { "points", scores[t].ToString() }, { "timeplayed", "1800" }, { "injuries", t.ToString() }, { "startinglineupindex", "1" }, { "performancerating", "6.5" } };
			playerLines.Add(string.Join(",", playerColumns.Select(c => player.ContainsKey(c) ? player[c] : "0")));
		}
		File.WriteAllLines(Path.Combine(output, "teamInternet_" + file + ".csv"), teamLines);
		File.WriteAllLines(Path.Combine(output, "playerInternet_" + file + ".csv"), playerLines);
		// The game file, event list and the finished and no-errors markers are written with
		// placeholder text beside the two CSV files.
		foreach (string marker in new[] { "game_" + file + ".txt", "eventlist_" + file + ".csv", "ThisSimFinished_" + file + ".txt", "ThisSimHasNoErrors_" + file + ".txt" })
		{
			File.WriteAllText(Path.Combine(output, marker), "this file contains nothing\n");
		}
	}
}

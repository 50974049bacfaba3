/*
 * Drives a new game through its in-game screens with runner commands (call, click, slider, gui,
 * frames, screen) and checks the drawn texts and the save's GameDB rows against SQL queries.
 * NewGame stores the copied data folder and its database path in the data and db fields, so it
 * must run before Value, OpenLeague or any file placed beside the data. Open calls a handler and
 * then runs two frames before texts are read. The wager tests host an ASP.NET Core server on a
 * loopback port that runs each posted query on a separate league database, and route the game's
 * requests to it through the WWW_REDIRECT environment variable.
 */
using System;
using System.Reflection;
using System.Collections;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InGameTests
{
	const string Home = "UI/Canvas1/HomePanelRWC95";
	const string Inbox = "UI/Canvas1/InboxPanel";
	/// <summary>
	/// Messages and Selected end in a panel name without its number, so a row is addressed by
	/// appending one: Messages + "3" is the third row of the inbox list.
	/// </summary>
	const string Messages = Inbox + "/MessagesPanel/Scroll View/Viewport/Content/Panel";
	const string Selected = Inbox + "/SelectedMessagePanel/Scroll View/Viewport/Content/Panel1";
	const string Squad = "UI/Canvas1/SquadSelectionPanel";
	const string Options = "UI/Canvas1/OptionsPanel/MainPanel/ContentPanel";
	const string Card = "UI/Canvas2/PlayerCardPlayersPanel/ProfilePanel/PlayerNameText";

	/// <summary>
	/// Set by NewGame for the running test: the copied data folder and the GameDB file inside it,
	/// read by Value, OpenLeague and the live test's reply file.
	/// </summary>
	string data;
	string db;

	// A new game with Exeter Vikings (team 3), on its home screen.
	GameRunner NewGame()
	{
		data = GameRunner.CopyData();
		db = Path.Combine(data, "custdata", "savegames", "Game01", "GameDB");
		return NewGameTests.NewGame(data, 3);
	}

	// Round 1 played through the sim popups.
	GameRunner NewGameRoundPlayed()
	{
		GameRunner runner = NewGame();
		// Sims the whole round, then advances ten seconds so the popups the sim opens can run
		// through before any result is read.
		runner.Run("call simAllRemainingFixturesClicked");
		runner.Run("seconds 10");
		return runner;
	}

	string Value(string sql)
	{
		// First column of the first row, as text; the query must return at least one row, so each
		// query passed here is written to yield a single value.
		return ((ArrayList)NewGameTests.Query(db, sql)[0])[0].ToString();
	}

	static string Text(string path)
	{
		return GameObject.Find(path).GetComponent<Text>().text;
	}

	static void Open(GameRunner runner, string handler)
	{
		// The two frames after the handler let the new screen be built before anything is read;
		// handlers called with a bare "call" are read at once or followed by their own frames.
		runner.Run("call " + handler);
		runner.Run("frames 2");
	}

	[Fact]
	public void HomeShowsFixturesResultsLadderAndOpensARecentMessage()
	{
		GameRunner runner = NewGameRoundPlayed();
		string screen = runner.Run("screen");
		// The ladder's first row is expected to follow this ranking: competition points, then
		// wins, points difference, bonus points, and the lower team id when all of those tie.
		string leader = Value("SELECT teamcity || ' ' || teamname FROM teams ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;");
		// Screen lines read "path: text" followed by a newline; keeping the newline in the
		// expected string stops a longer text that starts the same way from matching.
		Assert.Contains("PoolsPanel/TeamRow1/TeamNameText: " + leader + "\n", screen);
		Assert.Contains("PoolsPanel/TeamRow1/PlayedText: 1\n", screen);
		Assert.Contains("Panel3/HomeTeamImage/HomeTeamText: Exeter Vikings\n", screen);
		Assert.Contains("LeftTeamOverlayImage/WinLossDrawText: W-L-D " + Value("SELECT rd_rbn_wins || '-' || rd_rbn_losses || '-' || rd_rbn_draws FROM teams WHERE teamid = 3;") + "\n", screen);
		// the welcome message is one of the preset ones
		string welcome = Value("SELECT subject FROM inboxmessages ORDER BY inboxmsgid LIMIT 1;");
		Assert.Contains("RecentMessagesPanel/Scroll View/Viewport/Content/Panel1/SubjectText: " + welcome + "\n", screen);

		string fixture = Home + "/FixturesPanel/Scroll View/Viewport/Content/Panel3";
		// Revealing the result both shows the score in the fixture row and stores resultsvisible =
		// 1 for that match.
		runner.Run("click " + fixture + "/ShowResultButton");
		string score = Value("SELECT hometeam_score || ' - ' || awayteam_score FROM matchschedule WHERE roundnum = 1 AND hometeamID = 3;");
		Assert.Equal(score, Text(fixture + "/ScoreText"));
		Assert.Equal("1", Value("SELECT resultsvisible FROM matchschedule WHERE roundnum = 1 AND hometeamID = 3;"));

		// Index 1 of the top-players dropdown is expected to rank by curr_seas_TR, so row 1 shows
		// the team's highest value.
		runner.Run("call ownTeamTopPlayersDropDownChanged 1");
		Assert.Equal(Value("SELECT MAX(curr_seas_TR) FROM players WHERE teamid = 3;"), Text(Home + "/YourTeamTopPlayersPanel/Scroll View/Viewport/Content/Panel1/StatValueText"));
		// Dropdown indexes start at 0, so index 4 lists round 5.
		runner.Run("call fixturesDropDownChanged 4");
		Assert.Equal("Round: 5", Text(Home + "/FixturesPanel/Scroll View/Viewport/Content/Panel1/RoundText"));

		// A newer message; the round trip through the inbox makes home rebuild its recent list,
		// putting this one in Panel1 and the welcome message in Panel2, whose ViewButton should
		// open the inbox with it selected.
		runner.Game.ui.db.BasicQueryReturnArrayList("INSERT INTO inboxmessages (inboxmsgid, unread, subject, body, seasonnum, roundnum) VALUES (NULL, 1, 'Later news', 'Body', 1, 1);");
		Open(runner, "inboxClicked");
		Open(runner, "homeClicked");
		Assert.Equal("Later news", Text(Home + "/RecentMessagesPanel/Scroll View/Viewport/Content/Panel1/SubjectText"));
		runner.Run("click " + Home + "/RecentMessagesPanel/Scroll View/Viewport/Content/Panel2/ViewButton");
		runner.Run("frames 2");
		Assert.Equal(uiMainLoop.uiState.inbox, runner.Game.ui.currState);
		Assert.Equal("Round 1 - " + welcome, Text(Selected + "/SubjectText"));
	}

	[Fact]
	public void InboxPagesShowsMarksReadAndDeletes()
	{
		GameRunner runner = NewGame();
		// Thirty messages on top of the welcome one; the assertions below expect 25 rows a page,
		// so there are two pages.
		for (int i = 1; i <= 30; i++)
		{
			runner.Game.ui.db.BasicQueryReturnArrayList("INSERT INTO inboxmessages (inboxmsgid, unread, subject, body, seasonnum, roundnum) VALUES (NULL, 1, @p0, 'Body', 1, 1);", "Message " + i);
		}
		Open(runner, "inboxClicked");
		Assert.Equal("Page 1/2", Text(Inbox + "/MessagesPanel/TitlePanel/PageNumText"));
		Assert.Equal("Message 30", Text(Messages + "1/SubjectText"));
		// the newest is shown, so read
		Assert.Equal("Round 1 - Message 30", Text(Selected + "/SubjectText"));
		Assert.Equal("30 unread messages", Text(Inbox + "/MessagesPanel/TitlePanel/UnreadText"));

		// Rows run newest first (30, 29, 28), so row 3 is Message 28; selecting it marks it read
		// and the unread count drops from 30 to 29.
		runner.Run("click " + Messages + "3/SelectButton");
		Assert.Equal("Round 1 - Message 28", Text(Selected + "/SubjectText"));
		Assert.Equal("0", Value("SELECT unread FROM inboxmessages WHERE subject = 'Message 28';"));
		Assert.Equal("29 unread messages", Text(Inbox + "/MessagesPanel/TitlePanel/UnreadText"));

		// Deleting row 2 removes Message 29 from the database and moves Message 28 up into row 2.
		runner.Run("click " + Messages + "2/DeleteButton");
		Assert.Equal("0", Value("SELECT COUNT(*) FROM inboxmessages WHERE subject = 'Message 29';"));
		Assert.Equal("Message 28", Text(Messages + "2/SubjectText"));

		// After the deletion 30 messages remain: page 1 holds Message 30 and Messages 28 down to
		// 5, 25 rows, so page 2 starts at Message 4 and its row 5 is the oldest message, leaving
		// row 6 disabled.
		runner.Run("call pageChangeClicked 1");
		Assert.Equal("Page 2/2", Text(Inbox + "/MessagesPanel/TitlePanel/PageNumText"));
		Assert.Equal("Message 4", Text(Messages + "1/SubjectText"));
		Assert.Equal(Value("SELECT subject FROM inboxmessages ORDER BY inboxmsgid LIMIT 1;"), Text(Messages + "5/SubjectText"));
		Assert.False(GameObject.Find(Messages + "6/SubjectText").GetComponent<Text>().enabled);
		// A further forward step from the last page stays on page 2.
		runner.Run("call pageChangeClicked 1");
		Assert.Equal("Page 2/2", Text(Inbox + "/MessagesPanel/TitlePanel/PageNumText"));

		Open(runner, "homeClicked");
		// Leaving the inbox must leave the database's unread flags and the game's emailsTotUnread
		// counter in agreement.
		Assert.Equal("27", Value("SELECT COUNT(*) FROM inboxmessages WHERE unread = 1;"));
		Assert.Equal(27, runner.Game.ui.emailsTotUnread);
	}

	[Fact]
	public void SquadPickMovesAPlayerAndLeavingSavesLineupAndRatings()
	{
		GameRunner runner = NewGame();
		string ovr = Value("SELECT team_ovr FROM teams WHERE teamid = 3;");
		Open(runner, "squadClicked");
		// Slot 2's player, whose name tracks the move between slots and into the saved lineup.
		string hooker = Text(Squad + "/PitchPanel/Panel2/PlayerNameText");
		// a position, then a player
		runner.Run("click " + Squad + "/PitchPanel/Panel1/Button");
		runner.Run("click " + Squad + "/PlayerSelectImage/MainImage/Scroll View/Viewport/Content/Panel5/Button");
		Assert.Equal("Not Selected", Text(Squad + "/PitchPanel/Panel2/PlayerNameText"));
		Assert.Equal(hooker, Text(Squad + "/PitchPanel/Panel1/PlayerNameText"));
		// a player, then a position
		runner.Run("click " + Squad + "/PlayersPanel/Scroll View/Viewport/Content/Panel1/SelectionButton");
		runner.Run("click " + Squad + "/PosSelectImage/MainImage/PosImage2/Button");
		Assert.NotEqual("Not Selected", Text(Squad + "/PitchPanel/Panel2/PlayerNameText"));

		// Leaving the squad screen saves squad 1 with the moved player as prop1ID, his name built
		// from initial and surname to match the pitch label, and recomputes team_ovr.
		Open(runner, "homeClicked");
		Assert.Equal(uiMainLoop.uiState.home, runner.Game.ui.currState);
		Assert.Equal(hooker, Value("SELECT substr(firstname, 1, 1) || ' ' || surname FROM players JOIN squadselection ON playerid = prop1ID WHERE squadselection.teamid = 3 AND squadnum = 1;"));
		Assert.NotEqual(ovr, Value("SELECT team_ovr FROM teams WHERE teamid = 3;"));
	}

	[Fact]
	public void TeamStatsShowAClickedTeamAndItsPlayerCard()
	{
		GameRunner runner = NewGameRoundPlayed();
		Open(runner, "teamStatsClicked");
		// TeamButton2 is expected to select team 2, whose name appears as the table title.
		runner.Run("click UI/Canvas1/TeamStatsPanel/TeamsPanel/Scroll View/Viewport/Content/Panel1/TeamButton2");
		Assert.Equal("Bristol Pirates", Text("UI/Canvas1/TeamStatsPanel/StatsPanel/TitlePanel/TableNameText"));
		string top = "UI/Canvas1/TeamStatsPanel/StatsPanel/StatsPanel/PlayerStatText1";
		string name = Text(top + "/PlayerNameText");
		// The top row is the team's leading points scorer, ties broken by surname.
		Assert.Equal(Value("SELECT firstname || ' ' || surname FROM players WHERE teamid = 2 ORDER BY curr_seas_PTS DESC, surname LIMIT 1;"), name);
		runner.Run("click " + top + "/ProfileButton");
		runner.Run("frames 1");
		// The profile opens as popup 53, which carries the shared player card on Canvas2.
		Assert.Equal(53, runner.Game.ui.popupID);
		Assert.Equal(name, Text(Card));
		// printf('%.0f') rounds elusiveness to a whole number, as the slider's value label shows
		// it.
		Assert.Equal(Value("SELECT printf('%.0f', elusiveness) FROM players WHERE teamid = 2 ORDER BY curr_seas_PTS DESC, surname LIMIT 1;"), Text("UI/Canvas2/PlayerCardPlayersPanel/ProfilePanel/ElusivenessLabelText/Slider/Fill Area/Fill/ValueText"));
	}

	[Fact]
	public void PlayerStatsFollowTheTeamDropdownAndShowAPlayer()
	{
		GameRunner runner = NewGame();
		Open(runner, "playerStatsClicked");
		string list = "UI/Canvas1/PlayerStatsPanel/PlayersPanel/Scroll View/Viewport/Content/Panel1";
		// The list starts on the user's team 3, sorted by surname.
		Assert.Equal(Value("SELECT firstname || ' ' || surname FROM players WHERE teamid = 3 ORDER BY surname LIMIT 1;"), Text(list + "/PlayerNameText"));
		// Dropdown index 0 is expected to list team 1, and the frames let the list be rebuilt.
		runner.Run("call playerStatsTeamDropDownChanged 0");
		runner.Run("frames 2");
		string name = Value("SELECT firstname || ' ' || surname FROM players WHERE teamid = 1 ORDER BY surname LIMIT 1;");
		Assert.Equal(name, Text(list + "/PlayerNameText"));
		// This profile lies inside the player stats panel, and it is read on the same frame as the
		// click.
		runner.Run("click " + list + "/ProfileButton");
		Assert.Equal("Player Stats - " + name, Text("UI/Canvas1/PlayerStatsPanel/PlayerCardPlayersPanel/TitlePanel/TableNameText"));
		Assert.Equal(Value("SELECT printf('%.0f', elusiveness) FROM players WHERE teamid = 1 ORDER BY surname LIMIT 1;"), Text("UI/Canvas1/PlayerStatsPanel/PlayerCardPlayersPanel/ProfilePanel/ElusivenessLabelText/Slider/Fill Area/Fill/ValueText"));
	}

	[Fact]
	public void LeadersAfterARoundListTheBestAndShowTheirCard()
	{
		GameRunner runner = NewGameRoundPlayed();
		Open(runner, "leagueLeadersClicked");
		string first = "UI/Canvas1/TopPlayersStatsPanel/StatsPanel/ContentPanel/Panel1";
		// League leaders are expected to rank every player by curr_seas_PR, ties broken by
		// surname.
		string name = Value("SELECT firstname || ' ' || surname FROM players ORDER BY curr_seas_PR DESC, surname LIMIT 1;");
		Assert.Equal(name, Text(first + "/PlayerNameText"));
		runner.Run("click " + first + "/ProfileButton");
		runner.Run("frames 1");
		Assert.Equal(name, Text(Card));
	}

	[Fact]
	public void OptionsKeepDifficultyAndHalfLengthInTheGameAndSetTheVolume()
	{
		GameRunner runner = NewGame();
		Open(runner, "ingameOptionsClicked");
		// ToggleImage4 and ToggleImage1 are expected to store difficulty 4 and half length 7, as
		// checked in franchisedetials below.
		runner.Run("click " + Options + "/DifficultyText/ToggleImage4/Button");
		runner.Run("click " + Options + "/HalfLengthText/ToggleImage1/Button");
		// The slider command moves the slider; the change handler is called separately before
		// AudioListener.volume is read.
		runner.Run("slider " + Options + "/VolumeText/Slider 0.25");
		runner.Run("call volumeSliderInGameOptionsOnChange");
		Assert.Equal(0.25f, AudioListener.volume);
		Open(runner, "homeClicked");
		Assert.Equal("4 7", Value("SELECT currdifficulty || ' ' || currhalflength FROM franchisedetials;"));
		// The new half length reaches every scheduled match, so the minimum and maximum are both
		// 7.
		Assert.Equal("7 7", Value("SELECT MIN(halflength) || ' ' || MAX(halflength) FROM matchschedule;"));
		Open(runner, "ingameOptionsClicked");
		// Reopening the options must rebuild the selected markers from the stored values.
		Assert.True(GameObject.Find(Options + "/DifficultyText/ToggleImage4/SelectedImage").activeSelf);
		Assert.True(GameObject.Find(Options + "/HalfLengthText/ToggleImage1/SelectedImage").activeSelf);
	}

	[Fact]
	public void ExitLeavesTheGameForTheMainMenu()
	{
		GameRunner runner = NewGame();
		Open(runner, "inGameExit");
		Assert.Equal(uiMainLoop.uiState.mainMenu, runner.Game.ui.currState);
		string screen = runner.Run("screen");
		// The main menu's "New Game" text is drawn and no line carries the home panel's path.
		Assert.Contains(": New Game\n", screen);
		Assert.DoesNotContain(Home, screen);
	}

	[Fact]
	public void PlayoffRoundsAreLabelledByTheirMatchType()
	{
		GameRunner runner = NewGame();
		// Rounds 23 and 24 with match types 2 and 3; the inbox and home round trip rebuilds the
		// fixtures dropdown, whose entries from index 21 are round 22, the last regular round,
		// then the two playoff labels.
		runner.Game.ui.db.BasicQueryReturnArrayList("INSERT INTO matchschedule (leagueID, seasonnum, roundnum, matchtype, hometeamID, awayteamID, played) VALUES (1, 1, 23, 2, 1, 2, 0), (1, 1, 24, 3, 1, 2, 0);");
		Open(runner, "inboxClicked");
		Open(runner, "homeClicked");
		var rounds = GameObject.Find(Home + "/FixturesPanel/TitlePanel/Dropdown").GetComponent<Dropdown>().options.Select(o => o.text).ToList();
		Assert.Equal(new[] { "Round 22", "Semi finals", "Grand final" }, rounds.Skip(21));
	}

	[Fact]
	public void LiveInboxLoadsFromTheLeagueServerAndOffersARetryOnFailure()
	{
		GameRunner runner = NewGame();
		string reply = Path.Combine(data, "reply.txt");
		// A reply in the league server's format: each field ends in ";;;", then
		// "##totresults##;;;" and the row count, here one row.
		File.WriteAllText(reply, "\n7;;;1;;;Good win;;;Well played;;;1;;;1;;;##totresults##;;;1");
		runner.Game.ui.isLiveGame = true;
		runner.Game.ui.updateGRMTimeSettingsTimer = 100000f;
		runner.Game.ui.generalqueryscript = "file://" + reply;
		Open(runner, "inboxClicked");
		runner.Run("frames 10");
		Assert.False(runner.Game.ui.popupDialogueEnabled);
		Assert.Equal("Good win", Text(Messages + "1/SubjectText"));
		Assert.Equal("Round 1 - Good win", Text(Selected + "/SubjectText"));

		// Pointing at a missing file makes the page request fail, which is expected to open popup
		// 40 offering Retry.
		runner.Game.ui.generalqueryscript = "file://" + reply + ".missing";
		runner.Run("call pageChangeClicked 1");
		runner.Run("frames 10");
		Assert.Equal(40, runner.Game.ui.popupID);
		Assert.True(runner.Game.ui.popupDialogueEnabled);

		runner.Game.ui.generalqueryscript = "file://" + reply;
		// Clicks the IMGUI button drawn with the text Retry; with the reply file restored, the
		// retry succeeds and closes the popup.
		runner.Run("gui Retry");
		runner.Run("frames 10");
		Assert.False(runner.Game.ui.popupDialogueEnabled);
		// leaving refreshes the mail first
		Open(runner, "homeClicked");
		runner.Run("frames 10");
		Assert.Equal(uiMainLoop.uiState.home, runner.Game.ui.currState);
	}

	// The league's database beside the game: the coach with a wagering balance of 100, and no wagers.
	dbAccess OpenLeague(int coach)
	{
		// coaches and submittedwagers are created in league.db in the data folder, with @p0 bound
		// to the coach id.
		dbAccess league = new dbAccess();
		league.OpenDB(Path.Combine(data, "league.db"));
		league.BasicQueryReturnArrayList("CREATE TABLE coaches (coachid INTEGER, wageringbalance REAL);"
			+ "CREATE TABLE submittedwagers (coachid, gameid, matchid, seasonnum, roundnum, wagerType, wageredOnPlayerid, wageredOnTeamid, wageredOnAdditionalInt, wagerOnAdditionalFloat, wageredDollars, wageredPriceOffered, wagerStatus, wagerDisplayString);"
			+ "INSERT INTO coaches VALUES (@p0, 100);", coach);
		return league;
	}

	// Runs the game's coroutine against a league server on this machine that runs each posted query on
	// the league's database, until the wagers are no longer "processing"; a query holding failingText gets an HTTP 500.
	static void RunOnLeagueServer(GameRunner runner, dbAccess league, string coroutine, string failingText)
	{
		// Port 0 lets the server take a free port, read back from server.Urls; log messages below
		// Warning are not shown.
		WebApplication server = WebApplication.Create(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
		server.MapPost("/{**path}", (HttpRequest r) =>
		{
			// The form's query field is checked for failingText before anything runs, so a failing
			// query changes nothing in the league database.
			if (failingText != null && r.Form["query"].ToString().Contains(failingText))
				return Results.StatusCode(500);
			ArrayList rows = league.BasicQueryReturnArrayList(r.Form["query"].ToString());
			// Each value of each row ends in ";;;", followed by "##totresults##;;;" and the row
			// count; two rows (1, a) and (2, b) give "1;;;a;;;2;;;b;;;##totresults##;;;2".
			return Results.Text(string.Concat(rows.Cast<ArrayList>().SelectMany(row => row.Cast<object>()).Select(v => v + ";;;")) + "##totresults##;;;" + rows.Count);
		});
		server.Start();
		// WWW_REDIRECT holds the server's address; the game's league URL set below is expected to
		// be sent there.
		Environment.SetEnvironmentVariable("WWW_REDIRECT", server.Urls.First());
		try
		{
			runner.Game.ui.db.BasicQueryReturnArrayList("UPDATE franchisedetials SET generalqueryscript = 'http://league/query.php';");
			runner.Game.StartCoroutine(coroutine);
			// At most 3000 frames, stopping as soon as the status leaves "processing"; the 2 ms
			// sleep gives the server's threads time to answer between frames.
			for (int f = 0; f < 3000 && runner.Game.ui.submittedWagersStatusString == "processing"; f++)
			{
				runner.Run("frames 1");
				System.Threading.Thread.Sleep(2);
			}
		}
		finally
		{
			// Cleared and disposed in finally so that a failing coroutine cannot leave the
			// redirect pointing at a stopped server for the next test.
			Environment.SetEnvironmentVariable("WWW_REDIRECT", null);
			server.DisposeAsync().AsTask().Wait();
		}
	}

	// The league server charges this season's unpaid wagers and marks just those as paid.
	[Fact]
	public void SubmittedWagersOfThisSeasonAreChargedAndMarkedPaid()
	{
		GameRunner runner = NewGame();
		int coach = runner.Game.ui.userCoachID;
		int season = runner.Game.ui.currSeasonNum;
		dbAccess league = OpenLeague(coach);
		// Two unpaid wagers (status -1) of 10 and 20 dollars, one this season and one last season.
		league.BasicQueryReturnArrayList("INSERT INTO submittedwagers VALUES (@p0, 1, 1, @p1, 1, 'win', 0, 1, 0, 0, 10, 2, -1, 'This season'), (@p0, 1, 1, @p1 - 1, 1, 'win', 0, 1, 0, 0, 20, 2, -1, 'Last season');", coach, season);
		RunOnLeagueServer(runner, league, "COROUTINEgetSubmittedWagers", null);
		Assert.Equal("ok", runner.Game.ui.submittedWagersStatusString);
		// last season's wager was not charged, so it stays unpaid
		Assert.Equal("90 0 -1", string.Join(" ", ((ArrayList)league.BasicQueryReturnArrayList("SELECT wageringbalance, (SELECT wagerStatus FROM submittedwagers WHERE seasonnum = @p0), (SELECT wagerStatus FROM submittedwagers WHERE seasonnum = @p0 - 1) FROM coaches;", season)[0]).Cast<object>()));
		league.CloseDB();
	}

	// When the league server takes the first wager and fails the second, submitting again sends only the second.
	[Fact]
	public void ResubmittingAfterAFailedWagerSendsOnlyTheWagersNotYetStored()
	{
		GameRunner runner = NewGame();
		int coach = runner.Game.ui.userCoachID;
		int season = runner.Game.ui.currSeasonNum;
		dbAccess league = OpenLeague(coach);
		// Two wagers waiting to be sent, told apart only by their display strings.
		runner.Game.ui.unsubmittedWagersTable.numWagers = 2;
		runner.Game.ui.unsubmittedWagersTable.wagers = new[] { "First", "Second" }.Select(name => new wagerData { coachid = coach, seasonnum = season, wagerType = "wins", wageredDollars = 10, wageredPriceOffered = 2, wagerStatus = -1, wagerDisplayString = name }).ToArray();
		// Any query containing 'Second' gets HTTP 500, so the first run stores First, fails on
		// Second and ends in "error".
		RunOnLeagueServer(runner, league, "COROUTINEsubmitUnsubmittedWagers", "'Second'");
		Assert.Equal("error", runner.Game.ui.submittedWagersStatusString);
		RunOnLeagueServer(runner, league, "COROUTINEsubmitUnsubmittedWagers", null);
		Assert.Equal("ok", runner.Game.ui.submittedWagersStatusString);
		// First appears once, so the second run sent only Second.
		Assert.Equal("First Second", string.Join(" ", league.BasicQueryReturnArrayList("SELECT wagerDisplayString FROM submittedwagers ORDER BY rowid;").Cast<ArrayList>().Select(row => row[0])));
		league.CloseDB();
	}

	[Fact]
	public void LiveInboxKeepsTheLiveLeague()
	{
		GameRunner runner = NewGame();
		// a live login loads the save's league over the league of an earlier offline game
		runner.Game.ui.userLeagueID = 0;
		runner.Game.ui.isLiveGame = true;
		// loadGRMliveFranchise is private, so it is called through reflection, here with false,
		// -1, -1 and four empty strings.
		typeof(uiMainLoop).GetMethod("loadGRMliveFranchise", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(runner.Game, new object[] { false, -1, -1, "", "", "", "" });
		runner.Game.ui.updateGRMTimeSettingsTimer = 100000f;
		Open(runner, "inboxClicked");
		// Opening the inbox must leave currLeagueID on the live league that the login loaded.
		Assert.Equal(runner.Game.ui.GRMuserLeagueID, runner.Game.ui.currLeagueID);
	}
}

using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RolloverTests
{
	// A new game (user team 3) on the home screen of round 1; the popups' timers run on the capped 0.1 s step.
	static GameRunner NewGame(out string db)
	{
		string data = GameRunner.CopyData();
		GameRunner runner = NewGameTests.NewGame(data, 3);
		db = Path.Combine(data, "custdata", "savegames", "Game01", "GameDB");
		Time.deltaTime = 0.1f;
		return runner;
	}

	static string Rows(string db, string sql)
	{
		return string.Join(" | ", NewGameTests.Query(db, sql).Cast<ArrayList>().Select(r => string.Join(" ", r.Cast<object>())));
	}

	// Frames until no popup is open (or only the "all games played" notice), at most max.
	static void WaitForPopups(GameRunner runner, int max)
	{
		for (int f = 0; f < max; f++)
		{
			runner.Run("frames 1");
			if (f > 2 && (!runner.Game.ui.popupDialogueEnabled || runner.Game.ui.popupID == 15) && runner.Game.ui.currState == uiMainLoop.uiState.home && !runner.Game.ui.initialiseState)
			{
				return;
			}
		}
		throw new TimeoutException("popup " + runner.Game.ui.popupID + " still open");
	}

	// Sim the round from the home screen: popup 16 sims, popup 17 imports.
	static void PlayRound(GameRunner runner)
	{
		runner.Run("call simAllRemainingFixturesClicked");
		WaitForPopups(runner, 200);
		WaitForPopups(runner, 200);
	}

	static void Advance(GameRunner runner)
	{
		if (runner.Game.ui.popupDialogueEnabled)
		{
			runner.Run("call basicPopupDisable");
		}
		runner.Run("call advanceRoundClicked");
		WaitForPopups(runner, 2000);
	}

	// A player of the user's team in none of its squads, so he plays no match.
	static string Injure(GameRunner runner, string db, float weeks, int skip)
	{
		string squads = string.Join(" UNION ", "prop1ID hookerID prop3ID lock4ID lock5ID loose6ID loose7ID loose8ID halfbackID flayhalfID wing11ID insidecenterID outsidecenterID wing14ID fullbackID res1ID res2ID res3ID res4ID res5ID res6ID res7ID".Split(' ').Select(c => "SELECT " + c + " FROM squadselection"));
		string pid = Rows(db, "SELECT playerid FROM players WHERE teamid = 3 AND playerid NOT IN (" + squads + ") ORDER BY playerid LIMIT 1 OFFSET " + skip + ";");
		runner.Game.ui.db.BasicQueryReturnArrayList("UPDATE players SET injurytype = 2, injuryweeksremaining = @p0 WHERE playerid = @p1;", weeks, int.Parse(pid));
		return pid;
	}

	[Fact]
	public void AdvancingARoundMovesTheWeekCountsInjuriesDownOnceAndMailsTheMatch()
	{
		GameRunner runner = NewGame(out string db);
		string hurt = Injure(runner, db, 2.5f, 0);
		string healing = Injure(runner, db, 0.5f, 1);
		PlayRound(runner);
		Advance(runner);

		Assert.Equal(uiMainLoop.uiState.home, runner.Game.ui.currState);
		Assert.Equal("2 1 2", Rows(db, "SELECT currentweek, seasonnum, roundnum FROM franchisedetials, leaguedetials;"));
		Assert.Equal(2, runner.Game.ui.currRoundNum);
		Assert.Equal("2 1.5", Rows(db, "SELECT injurytype, injuryweeksremaining FROM players WHERE playerid = " + hurt + ";"));
		Assert.Equal("0 0", Rows(db, "SELECT injurytype, injuryweeksremaining FROM players WHERE playerid = " + healing + ";"));
		// the round's result, the next opponent and the recovery reach the inbox; no finals mid-season
		string mails = Rows(db, "SELECT roundnum, subject FROM inboxmessages WHERE subject != 'Welcome' ORDER BY inboxmsgid;");
		Assert.True(System.Text.RegularExpressions.Regex.IsMatch(mails, "^1 Injury recovery \\| 1 (Good win|Tough loss|A draw) \\| 1 Next match$"), mails);
		Assert.Equal("0", Rows(db, "SELECT COUNT(*) FROM matchschedule WHERE matchtype != 0;"));
	}

	// With the upkeep step on, every team pays each facility's upkeep for the round, academy and medical included.
	[Fact]
	public void AdvancingARoundChargesUpkeepForEveryFacility()
	{
		GameRunner runner = NewGame(out string db);
		runner.Game.ui.updateFacilityRevenueAndUpkeep = true;
		runner.Game.ui.db.BasicQueryReturnArrayList("UPDATE matchschedule SET played = 1, dataimported = 1 WHERE roundnum = 1;");
		Advance(runner);
		Assert.Equal("12 12", Rows(db, "SELECT SUM(detials1 = 'Facility upkeep - Academy'), SUM(detials1 = 'Facility upkeep - Medical') FROM financialtransactions;"));
		Assert.Equal("-6000 | -10000", Rows(db, "SELECT amount FROM financialtransactions WHERE teamid = 3 AND detials1 IN ('Facility upkeep - Academy', 'Facility upkeep - Medical') ORDER BY detials1;"));
	}

	// A computer club short of money offers its whole balance, not the player's emv times its market factor.
	[Fact]
	public void AComputerClubOffersNoMoreThanItsBalance()
	{
		GameRunner runner = NewGame(out string db);
		runner.Game.ui.updatePlayerOffers = true;
		runner.Game.ui.db.BasicQueryReturnArrayList("UPDATE matchschedule SET played = 1, dataimported = 1 WHERE roundnum = 1;"
			+ "UPDATE players SET ovr = 99, emv = 200000, listedfortransfer = 1 WHERE playerid = 1; UPDATE teams SET init_funds = 5000 WHERE teamid = 2;"
			+ "INSERT INTO transferviewings (playerid, listingteamid, viewingteamid) VALUES (1, 1, 2);");
		Advance(runner);
		Assert.Equal("1 5000", Rows(db, "SELECT viewingteamoffercontract, viewingteamoffervalue FROM transferviewings;"));
	}

	// compstructure 3: once the last regular round is played, 1st hosts 4th and 2nd hosts 3rd; the next
	// advance pairs the semi winners in a grand final hosted by the better placed; a draw goes to the host.
	[Fact]
	public void FinalsAreTheTopFourInSemisThenAGrandFinal()
	{
		GameRunner runner = NewGame(out string db);
		runner.Game.ui.db.BasicQueryReturnArrayList("UPDATE matchschedule SET played = 1, dataimported = 1; UPDATE leaguedetials SET roundnum = 22; UPDATE franchisedetials SET currentweek = 22;");
		// ladder: 1st 5, 2nd 8, 3rd 2, 4th 11 (the 2nd and 3rd level on points, apart on wins)
		runner.Game.ui.db.BasicQueryReturnArrayList("UPDATE teams SET rd_rbn_comppts = CASE teamid WHEN 5 THEN 90 WHEN 8 THEN 80 WHEN 2 THEN 80 WHEN 11 THEN 70 ELSE teamid END, rd_rbn_wins = CASE teamid WHEN 8 THEN 15 ELSE 10 END;");
		Advance(runner);
		Assert.Equal("23 2 5 11 | 23 2 8 2", Rows(db, "SELECT roundnum, matchtype, hometeamID, awayteamID FROM matchschedule WHERE matchtype != 0 ORDER BY matchID;"));

		// 4th wins away at 1st; 2nd and 3rd draw
		runner.Game.ui.db.BasicQueryReturnArrayList("UPDATE matchschedule SET played = 1, dataimported = 1, hometeam_score = 10, awayteam_score = CASE hometeamID WHEN 5 THEN 20 ELSE 10 END WHERE matchtype = 2;");
		Advance(runner);
		Assert.Equal("24 3 8 11", Rows(db, "SELECT roundnum, matchtype, hometeamID, awayteamID FROM matchschedule WHERE matchtype = 3;"));
		Assert.Equal("1 24", Rows(db, "SELECT seasonnum, roundnum FROM leaguedetials;"));
	}

	[Fact]
	public void AWholeSeasonPlaysThroughItsFinalsIntoSeasonTwo()
	{
		GameRunner runner = NewGame(out string db);
		string hurt = Injure(runner, db, 9.5f, 0);
		int week = 1;
		while (true)
		{
			PlayRound(runner);
			if (runner.Game.ui.popupDialogueEnabled && runner.Game.ui.popupID == 15)
			{
				break;
			}
			Advance(runner);
			week++;
			Assert.Equal(week + " 1 " + week, Rows(db, "SELECT currentweek, seasonnum, roundnum FROM franchisedetials, leaguedetials;"));
			Assert.Equal(Math.Max(0f, 10.5f - week).ToString(System.Globalization.CultureInfo.InvariantCulture), Rows(db, "SELECT injuryweeksremaining FROM players WHERE playerid = " + hurt + ";"));
		}
		Assert.Equal(24, week);
		// the user's result reached the inbox every regular round
		Assert.Equal("22", Rows(db, "SELECT COUNT(DISTINCT roundnum) FROM inboxmessages WHERE subject IN ('Good win', 'Tough loss', 'A draw');"));
		Assert.Equal("23 2 | 23 2 | 24 3", Rows(db, "SELECT roundnum, matchtype FROM matchschedule WHERE matchtype != 0 ORDER BY matchID;"));
		string champion = Rows(db, "SELECT CASE WHEN hometeam_score > awayteam_score OR (hometeam_score = awayteam_score AND winnerifdrawid != awayteamID) THEN hometeamID ELSE awayteamID END FROM matchschedule WHERE matchtype = 3;");

		// the user closes the notice and advances: popup 18 ends the season, popup 21 starts the next
		Advance(runner);
		Assert.Equal(uiMainLoop.uiState.home, runner.Game.ui.currState);
		Assert.False(runner.Game.ui.popupDialogueEnabled);
		Assert.Contains("NextFixturePanel/MatchTypeText: Pool Match\n", runner.Run("screen"));
		Assert.Equal("1 2 1", Rows(db, "SELECT currentweek, seasonnum, roundnum FROM franchisedetials, leaguedetials;"));
		Assert.Equal("132 1 22 0", Rows(db, "SELECT COUNT(*), MIN(roundnum), MAX(roundnum), SUM(played) FROM matchschedule WHERE seasonnum = 2 AND matchtype = 0;"));
		Assert.Equal("0 0 0", Rows(db, "SELECT SUM(rd_rbn_comppts), SUM(rd_rbn_wins), SUM(currseas_played) FROM teams;"));
		Assert.Equal(champion + " 1", Rows(db, "SELECT teamid, alltime_titles FROM teams WHERE alltime_titles > 0;"));
		Assert.Equal("4", Rows(db, "SELECT SUM(alltime_playoffseasons) FROM teams;"));
		Assert.Equal("0", Rows(db, "SELECT SUM(curr_seas_P) FROM players;"));
		Assert.Contains("New season", Rows(db, "SELECT subject FROM inboxmessages;"));
	}

	// At the season's end the grand final winner of a lower league swaps places with the bottom team
	// of the league it promotes to, and each league gets its own fixtures.
	[Fact]
	public void TheLowerLeaguesChampionSwapsWithTheBottomTeamAboveIt()
	{
		GameRunner runner = NewGame(out string db);
		runner.Game.ui.db.BasicQueryReturnArrayList("INSERT INTO leaguedetials SELECT 2, roundnum, 'Championship', seasonnum, league_logo_file, 1, 1, start_week, compstructure FROM leaguedetials;"
			+ "UPDATE teams SET leagueID = 2 WHERE teamid >= 9;"
			+ "UPDATE teams SET rd_rbn_comppts = CASE teamid WHEN 3 THEN 0 ELSE 10 * teamid END;"
			+ "UPDATE matchschedule SET played = 1, dataimported = 1; UPDATE leaguedetials SET roundnum = 22;"
			+ "UPDATE matchschedule SET matchtype = 3 WHERE hometeamID = 1 AND awayteamID = 2;"
			+ "UPDATE matchschedule SET matchtype = 3, leagueID = 2, hometeam_score = 5, awayteam_score = 20 WHERE hometeamID = 9 AND awayteamID = 10;");
		Advance(runner);

		Assert.Equal("1 2 4 5 6 7 8 10 / 3 9 11 12", Rows(db, "SELECT group_concat(teamid, ' ') FROM (SELECT teamid FROM teams WHERE leagueID = 1 ORDER BY teamid)") + " / " + Rows(db, "SELECT group_concat(teamid, ' ') FROM (SELECT teamid FROM teams WHERE leagueID = 2 ORDER BY teamid)"));
		Assert.Equal("2", Rows(db, "SELECT currleagueID FROM franchisedetials;"));
		Assert.Contains("Relegation", Rows(db, "SELECT subject FROM inboxmessages;"));
		Assert.Equal("1 56 | 2 12", Rows(db, "SELECT leagueID, COUNT(*) FROM matchschedule WHERE seasonnum = 2 GROUP BY leagueID;"));
		Assert.Equal(uiMainLoop.uiState.home, runner.Game.ui.currState);
	}
}

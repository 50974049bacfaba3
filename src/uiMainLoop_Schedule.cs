using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class uiMainLoop : MonoBehaviour {

	// The per-team columns of a matchschedule row after hometeam_/awayteam_, in the order addnewcomps writes them.
	static readonly string[] matchTeamColumnSuffixes = {
		"score", "timeinpossession", "timeinownhalf", "percentpossession", "percentterritory", "redzonetime", "attackingrucks", "mauls", "maulmeters", "tackles", "missedtackles", "tries", "passes", "genplaykicks", "pengoalattempts", "dropgoalattempts", "convattempts", "pengoalsuccess", "dropgoalsuccess", "convsuccess", "offloads", "turnovers", "carries", "tacklesbreaks", "runningmeters", "hitups", "hitupmeters", "penaltiesholdingon", "penaltiesoffside", "penaltiesdangeroustackle", "penaltiesnotrollingaway", "penaltiesmisconduct", "penaltiesobstruction", "penaltieshandsinruck", "totpenalties", "yellowcards", "redcards", "linebreaks", "handlingerrors", "marks", "lineoutthrows", "lineoutthrowsnotstraight", "lineoutswon", "scrumfeeds", "scrumswon", "substitutions", "forwardpasses", "injuries", "lineoutwonagainstthrow", "totmin", "defendersbeaten", "passeshittarget", "interceptsthrown", "firsttoruck", "lineoutjumps", "lineoutcleantakes", "lineouthandlingerr", "scrumpenalties", "lineoutjumpdef", "lineoutcleantakesdef", "lineouthandlingerrdef", "scrumpenaltiesdef", "lineoutthrowhitjumper", "coachid"
	};

	/// <summary>
	/// Writes the regular season (matchtype 0) of one league into matchschedule, numbering its rounds from the league's
	/// current round. The groups and legs follow the compstructure help text of the in-game help popup: 6 plays each pool once, 7 and 8 play
	/// their own division home and away and every team of the other divisions once, every other structure plays the whole
	/// league home and away. One round is written per frame. On completion the league's scheduleGenAndChecks entry is
	/// marked complete, which the season popups wait for.
	/// </summary>
	IEnumerator COROUTINEgenerateLeagueSchedule(int season, int compStructure, int halfLength, int leagueID, bool incpopUpIterOnCompletion) {

		ArrayList results = ui.db.BasicQueryReturnArrayList("SELECT teamid, divisionID FROM teams WHERE leagueID = @p0 ORDER BY teamid;", leagueID);
		List<int> teamIDs = new List<int>();
		List<int> groupIDs = new List<int>();
		for (int i = 0; i < results.Count; i++) {
			ArrayList row = (ArrayList)results[i];
			teamIDs.Add(Convert.ToInt32(row[0].ToString()));
			groupIDs.Add(Convert.ToInt32(row[1].ToString()));
		}
		bool groupsByDivision = (compStructure == 6 || compStructure == 7 || compStructure == 8);
		int groupLegs = 2;
		if (compStructure == 6) {
			groupLegs = 1;
		}

		List<List<int[]>> rounds = new List<List<int[]>>();
		if (groupsByDivision) {
			// every group plays its own rounds side by side
			List<int> groups = new List<int>();
			for (int i = 0; i < groupIDs.Count; i++) {
				if (!groups.Contains(groupIDs[i])) {groups.Add(groupIDs[i]);}
			}
			for (int g = 0; g < groups.Count; g++) {
				List<int> groupTeams = new List<int>();
				for (int i = 0; i < teamIDs.Count; i++) {
					if (groupIDs[i] == groups[g]) {groupTeams.Add(teamIDs[i]);}
				}
				List<List<int[]>> groupRounds = getRoundRobinRounds(groupTeams, groupLegs);
				for (int r = 0; r < groupRounds.Count; r++) {
					if (r >= rounds.Count) {rounds.Add(new List<int[]>());}
					rounds[r].AddRange(groupRounds[r]);
				}
			}
			if (compStructure != 6 && groups.Count > 1) {
				// then one game against each team of the other groups
				List<List<int[]>> crossRounds = getRoundRobinRounds(teamIDs, 1);
				for (int r = 0; r < crossRounds.Count; r++) {
					List<int[]> crossRound = new List<int[]>();
					for (int m = 0; m < crossRounds[r].Count; m++) {
						if (groupIDs[teamIDs.IndexOf(crossRounds[r][m][0])] != groupIDs[teamIDs.IndexOf(crossRounds[r][m][1])]) {
							crossRound.Add(crossRounds[r][m]);
						}
					}
					if (crossRound.Count > 0) {rounds.Add(crossRound);}
				}
			}
		}
		else {
			rounds = getRoundRobinRounds(teamIDs, groupLegs);
		}

		string columns = "leagueID, hometeamID, awayteamID, matchtype, seasonnum, roundnum, played, resultsvisible, viewing, fullsim, dataimported";
		string values = "@p0, @p1, @p2, 0, @p3, @p4, 0, 0, 0, @p5, 0";
		for (int i = 0; i < matchTeamColumnSuffixes.Length; i++) {
			columns += ", hometeam_" + matchTeamColumnSuffixes[i];
			values += ", 0";
		}
		for (int i = 0; i < matchTeamColumnSuffixes.Length; i++) {
			columns += ", awayteam_" + matchTeamColumnSuffixes[i];
			values += ", 0";
		}
		columns += ", senttoglobaldb, crowdnumbers, groundcapacity, winnerifdrawid, halflength";
		values += ", 0, 10000, 20000, 0, @p6";
		string insertQuery = "INSERT INTO matchschedule (" + columns + ") VALUES (" + values + ");";

		int firstRound = getCurrentRoundOfLeague(leagueID);
		for (int r = 0; r < rounds.Count; r++) {
			ui.db.BeginTransaction();
			for (int m = 0; m < rounds[r].Count; m++) {
				int fullsim = 0;
				if (rounds[r][m][0] == ui.userTeamID || rounds[r][m][1] == ui.userTeamID) {
					fullsim = 1;
				}
				ui.db.BasicQueryReturnArrayList(insertQuery, leagueID, rounds[r][m][0], rounds[r][m][1], season, firstRound + r, fullsim, halfLength);
			}
			ui.db.CommitTransaction();
			yield return null;
		}

		if (incpopUpIterOnCompletion) {
			for (int i = 0; i < ui.scheduleGenAndChecks.Length; i++) {
				if (ui.scheduleGenAndChecks[i].leagueid == leagueID) {
					ui.scheduleGenAndChecks[i].complete = true;
				}
			}
		}
	}

	/// <summary>
	/// Circle method: with n teams (a bye added when n is odd) every team meets every other once in n-1 rounds, home and
	/// away alternating. A second leg repeats the rounds with home and away swapped. Each pairing is {home, away}.
	/// </summary>
	List<List<int[]>> getRoundRobinRounds(List<int> teams, int legs) {
		List<int> circle = new List<int>(teams);
		if (circle.Count % 2 == 1) {
			circle.Add(0);
		}
		int n = circle.Count;
		List<List<int[]>> rounds = new List<List<int[]>>();
		for (int leg = 0; leg < legs; leg++) {
			for (int r = 0; r < n - 1; r++) {
				List<int[]> round = new List<int[]>();
				for (int i = 0; i < n / 2; i++) {
					int a = circle[i == 0 ? 0 : (r + i - 1) % (n - 1) + 1];
					int b = circle[(r + n - 2 - i) % (n - 1) + 1];
					if (i == 0 && r % 2 == 1 || i > 0 && i % 2 == 1) {
						int swap = a; a = b; b = swap;
					}
					if (leg == 1) {
						int swap = a; a = b; b = swap;
					}
					if (a != 0 && b != 0) {
						round.Add(new int[] {a, b});
					}
				}
				rounds.Add(round);
			}
		}
		return rounds;
	}

	int getCompStructure(int leagueID) {
		int compStructure = 0;
		ArrayList results = ui.db.BasicQueryReturnArrayList("SELECT compstructure FROM leaguedetials WHERE leagueID = @p0 LIMIT 1;", leagueID);
		if (results.Count > 0) {
			ArrayList row = (ArrayList)results[0];
			compStructure = Convert.ToInt32(row[0].ToString());
		}
		return compStructure;
	}

	int getCurrFranchiseDifficulty() {
		int difficulty = 1;
		ArrayList results = ui.db.BasicQueryReturnArrayList("SELECT currdifficulty FROM franchisedetials LIMIT 1;");
		if (results.Count > 0) {
			ArrayList row = (ArrayList)results[0];
			difficulty = Convert.ToInt32(row[0].ToString());
		}
		return difficulty;
	}

	void setCurrFranchiseDifficulty(int difficulty) {
		ui.db.BasicQueryReturnArrayList("UPDATE franchisedetials SET currdifficulty = @p0;", difficulty);
	}

	int getCurrFranchiseHalfLength() {
		int halfLength = _NEW_FRAN_DEFAULT_HALF_LENGTH;
		ArrayList results = ui.db.BasicQueryReturnArrayList("SELECT currhalflength FROM franchisedetials LIMIT 1;");
		if (results.Count > 0) {
			ArrayList row = (ArrayList)results[0];
			halfLength = Convert.ToInt32(row[0].ToString());
		}
		return halfLength;
	}

	void setCurrFranchiseHalfLength(int halfLength) {
		ui.db.BasicQueryReturnArrayList("UPDATE franchisedetials SET currhalflength = @p0;", halfLength);
	}
}

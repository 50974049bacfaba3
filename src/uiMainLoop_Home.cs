using UnityEngine;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	// -1 when the team has no coach.
	int getCoachID(int teamID) {
		ArrayList result = ui.db.BasicQueryReturnArrayList("SELECT coachid FROM teams WHERE teamid = @p0;", teamID);
		if (result.Count > 0 && ((ArrayList)result[0])[0].ToString() != string.Empty) {
			return Convert.ToInt32(((ArrayList)result[0])[0].ToString());
		}
		return -1;
	}

	string getCoachUsername(int coachID) {
		ArrayList result = ui.db.BasicQueryReturnArrayList("SELECT username FROM coaches WHERE coachid = @p0;", coachID);
		if (result.Count > 0) {
			return ((ArrayList)result[0])[0].ToString();
		}
		return string.Empty;
	}

	// 0 = comp, 1 = quarter final, 2 = semi final, 3 = final, 4 = friendly, as stored in matchschedule.matchtype
	// for the round in the current league and season. Live games also hold the grand championship
	// rounds under leagueID 0; the league's own round wins when both have it.
	int getMatchTypeFromRoundNum(int roundNum) {
		int otherLeagueID = ui.currLeagueID;
		if (ui.isLiveGame) {
			otherLeagueID = 0;
		}
		ArrayList result = ui.db.BasicQueryReturnArrayList("SELECT matchtype FROM matchschedule WHERE roundnum = @p0 AND seasonnum = @p1 AND (leagueID = @p2 OR leagueID = @p3) ORDER BY leagueID = @p2 DESC LIMIT 1;", roundNum, ui.currSeasonNum, ui.currLeagueID, otherLeagueID);
		int matchType = 0;
		if (result.Count > 0) {
			matchType = Convert.ToInt32(((ArrayList)result[0])[0].ToString());
		}
		return matchType;
	}
}

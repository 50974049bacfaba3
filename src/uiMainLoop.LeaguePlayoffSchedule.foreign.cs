// Left out of the build (see README): a fragment of foreign code that stood in uiMainLoop.CopyGameFiles.cs. It
// inserts into a "matches" table through SqlOps, which nothing in this game has; the game's playoff
// scheduler is addnewcomps in uiMainLoop.PlayoffScheduling.cs.
using UnityEngine;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	IEnumerator COROUTINEgenerateLeaguePlayoffSchedule(bool incpopUpIterOnCompletion,int halflength) {
		// Each pair j<k is scheduled once, so 4 teams give 6 matches.
		for (int k = halflength-1; k >= 0; k--) {
			for (int j = k-1; j >= 0; j--) {
				bool home = Random.Range(0,2) == 0;
				if (home) {
					SqlOps.SQLinsert ("INSERT INTO matches VALUES (" + matchadd + ",'" + sqlText(name) + "','" + sqlText(seasonname.text) + "','" + sqlText(playoffteams[j]) + "','" + sqlText(playoffteams[k]) + "',-1,-1," + myECweek.ToString() + ")");
					playoffschedules[1] = playoffschedules[1] + 1;
				} else {
					SqlOps.SQLinsert ("INSERT INTO matches VALUES (" + matchadd + ",'" + sqlText(name) + "','" + sqlText(seasonname.text) + "','" + sqlText(playoffteams[k]) + "','" + sqlText(playoffteams[j]) + "',-1,-1," + myECweek.ToString() + ")");
					playoffschedules[0] = playoffschedules[0] + 1;
				}
				matchadd++;
				if (incpopUpIterOnCompletion) {
					updateSubPopup ();
				}
				// Yields one frame per match.
				yield return null;
			}
		}
		yield break;
	}
}

using UnityEngine;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {

	// what a team would pay for a player: his market value scaled by the team's factor for that market
	float getOfferValue(playerData player, float marketFactor) {
		return player.emv * marketFactor;
	}

	// starting funds plus every transaction booked to the team
	float getTeamFinancialBalance(int teamID) {
		float balance = 0f;
		ArrayList results = ui.db.BasicQueryReturnArrayList("SELECT init_funds FROM teams WHERE teamid = @p0;", teamID);
		if(results.Count > 0) {
			ArrayList thisrow = (ArrayList)results[0];
			if(thisrow[0].ToString() != string.Empty) {
				balance = Convert.ToSingle(thisrow[0].ToString());
			}
		}
		results = ui.db.BasicQueryReturnArrayList("SELECT SUM(amount) FROM financialtransactions WHERE teamid = @p0;", teamID);
		if(results.Count > 0) {
			ArrayList thisrow = (ArrayList)results[0];
			if(thisrow[0].ToString() != string.Empty) {
				balance = balance + Convert.ToSingle(thisrow[0].ToString());
			}
		}
		return balance;
	}

	// the team's scouting facility level; a player with no club (free agent, draft) has level 1
	int getTeamScoutingLevel(int teamID) {
		int level = 1;
		ArrayList results = ui.db.BasicQueryReturnArrayList("SELECT scouting_level FROM teams WHERE teamid = @p0;", teamID);
		if(results.Count > 0) {
			ArrayList thisrow = (ArrayList)results[0];
			level = Convert.ToInt32(thisrow[0].ToString());
		}
		return level;
	}
}

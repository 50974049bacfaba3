/*
 * Resets every "current season" statistic to zero at the start of a new season and tells the coach
 * through the inbox. It runs as a Unity coroutine, issuing SQL updates through ui.db and yielding
 * between batches so the frame can render while the work is spread across frames. Teams, their
 * coaches and their players are reset one team at a time inside a single transaction. Players with
 * teamid 0 and the retiredplayers rows for each league's current season are then reset outside
 * that transaction. Finally it can bump ui.popupIteration.
 */
using UnityEngine;

public partial class uiMainLoop : MonoBehaviour
{
    /// <summary>
    /// When incpopUpIterOnCompletion is true, ui.popupIteration is incremented as the very last
    /// step, after every update has been issued. Each yield return null pauses until a later frame,
    /// so callers must drive this through StartCoroutine rather than calling it directly.
    /// </summary>
    private System.Collections.IEnumerator COROUTINEzeroCurrSeasonStats(bool incpopUpIterOnCompletion)
	{
		string subject = "New season";
		string body = "Hi Coach,\n\nIt is that exciting time of year again! We are full of hope for the new season and are looking forward to seeing how you direct the team this year.\n\nAll players are injury free and ready to go. Good luck!\n\nRegards,\n\nThe Board";
		// The inbox message is inserted before any stats are touched, so it is added even if a
		// later query fails.
		insertInboxMessage(subject,body);
		// Every teamid is read up front. Each row is itself an ArrayList whose first element holds
		// the id.
		string query = "SELECT teamid FROM teams;";
		System.Collections.ArrayList result = new System.Collections.ArrayList();
		result = ui.db.BasicQueryReturnArrayList(query);
		System.Collections.ArrayList result2;
		
		// With no teams, the transaction and the whole per-team loop are skipped, but the teamid 0
		// and retiredplayers resets below still run.
		if(result.Count>0)
		{
			ui.db.BeginTransaction(); // this speeds up bulk updates considerably!
			
			for (int i=0; i<result.Count; i++)
			{
				System.Collections.ArrayList thisrow = new System.Collections.ArrayList();
				thisrow = (System.Collections.ArrayList)result[i];
				// Going through ToString then Convert.ToInt32 accepts whatever numeric type the
				// database layer returns. A non-numeric value would throw here and end the
				// coroutine mid-transaction.
				int teamid = System.Convert.ToInt32(thisrow[0].ToString());
				
				//TEAMS
				query = "UPDATE teams " + 
					"SET currseas_played = 0, currseas_playoffseasons = 0, currseas_titles = 0, currseas_wins = 0, currseas_losses = 0, currseas_draws = 0, currseas_score = 0," + 
					"currseas_timeinpossession = 0, currseas_timeinownhalf = 0, currseas_percentpossession = 0, currseas_percentterritory = 0, currseas_redzonetime = 0, " +
					"currseas_attackingrucks = 0,currseas_mauls = 0, currseas_maulmeters = 0, currseas_tackles = 0, currseas_missedtackles = 0, currseas_tries = 0, currseas_passes = 0," + 
					"currseas_genplaykicks = 0, currseas_pengoalattempts = 0, currseas_dropgoalattempts = 0, currseas_convattempts = 0, currseas_pengoalsuccess = 0, currseas_dropgoalsuccess = 0, currseas_convsuccess = 0, currseas_offloads = 0, " + 
					"currseas_turnovers = 0, currseas_carries = 0, currseas_tacklesbreaks = 0, currseas_runningmeters = 0, currseas_hitups = 0, currseas_hitupmeters = 0, currseas_penaltiesholdingon = 0, currseas_penaltiesoffside = 0, " +
					"currseas_penaltiesdangeroustackle = 0, currseas_penaltiesnotrollingaway = 0, currseas_penaltiesmisconduct = 0, currseas_penaltiesobstruction = 0, currseas_penaltieshandsinruck = 0, currseas_totpenalties = 0, currseas_yellowcards = 0, " +
					"currseas_redcards = 0, currseas_linebreaks = 0, currseas_handlingerrors = 0, currseas_marks = 0, currseas_lineoutthrows = 0, currseas_lineoutthrowsnotstraight = 0, currseas_lineoutswon = 0, currseas_scrumfeeds = 0, currseas_scrumswon = 0, " + 
					"currseas_substitutions = 0, currseas_forwardpasses = 0, currseas_injuries = 0, currseas_lineoutwonagainstthrow = 0, currseas_totmin = 0, currseas_defendersbeaten = 0, currseas_passeshittarget = 0, currseas_interceptsthrown = 0, " +
					"currseas_firsttoruck = 0, currseas_lineoutjumps = 0, currseas_lineoutcleantakes = 0, currseas_lineouthandlingerr = 0, currseas_scrumpenalties = 0, currseas_lineoutjumpdef = 0, currseas_lineoutcleantakesdef = 0, currseas_lineouthandlingerrdef = 0, " +
					"currseas_scrumpenaltiesdef = 0, currseas_lineoutthrowhitjumper = 0, currseas_scoreagainst = 0" +
					" WHERE teamid = " + teamid.ToString() + ";";
				result2 = new System.Collections.ArrayList();
				// The teamid is concatenated straight into the SQL. For example, teamid 5 ends the
				// statement with "WHERE teamid = 5;". Any returned rows are not used afterwards.
				result2 = ui.db.BasicQueryReturnArrayList(query);	
				
				//COACHES
				int coachid = getCoachID(teamid);
				// The coach update is skipped whenever getCoachID returns a negative value, so
				// teams without a coach id of zero or more only get their team and player rows
				// reset.
				if(coachid >= 0)
				{
					// This is the same column list as the teams update above, so a column added to
					// one table's season stats needs adding to both statements.
					query = "UPDATE coaches " + 
					"SET currseas_played = 0, currseas_playoffseasons = 0, currseas_titles = 0, currseas_wins = 0, currseas_losses = 0, currseas_draws = 0, currseas_score = 0," + 
					"currseas_timeinpossession = 0, currseas_timeinownhalf = 0, currseas_percentpossession = 0, currseas_percentterritory = 0, currseas_redzonetime = 0, " +
					"currseas_attackingrucks = 0,currseas_mauls = 0, currseas_maulmeters = 0, currseas_tackles = 0, currseas_missedtackles = 0, currseas_tries = 0, currseas_passes = 0," + 
					"currseas_genplaykicks = 0, currseas_pengoalattempts = 0, currseas_dropgoalattempts = 0, currseas_convattempts = 0, currseas_pengoalsuccess = 0, currseas_dropgoalsuccess = 0, currseas_convsuccess = 0, currseas_offloads = 0, " + 
					"currseas_turnovers = 0, currseas_carries = 0, currseas_tacklesbreaks = 0, currseas_runningmeters = 0, currseas_hitups = 0, currseas_hitupmeters = 0, currseas_penaltiesholdingon = 0, currseas_penaltiesoffside = 0, " +
					"currseas_penaltiesdangeroustackle = 0, currseas_penaltiesnotrollingaway = 0, currseas_penaltiesmisconduct = 0, currseas_penaltiesobstruction = 0, currseas_penaltieshandsinruck = 0, currseas_totpenalties = 0, currseas_yellowcards = 0, " +
					"currseas_redcards = 0, currseas_linebreaks = 0, currseas_handlingerrors = 0, currseas_marks = 0, currseas_lineoutthrows = 0, currseas_lineoutthrowsnotstraight = 0, currseas_lineoutswon = 0, currseas_scrumfeeds = 0, currseas_scrumswon = 0, " + 
					"currseas_substitutions = 0, currseas_forwardpasses = 0, currseas_injuries = 0, currseas_lineoutwonagainstthrow = 0, currseas_totmin = 0, currseas_defendersbeaten = 0, currseas_passeshittarget = 0, currseas_interceptsthrown = 0, " +
					"currseas_firsttoruck = 0, currseas_lineoutjumps = 0, currseas_lineoutcleantakes = 0, currseas_lineouthandlingerr = 0, currseas_scrumpenalties = 0, currseas_lineoutjumpdef = 0, currseas_lineoutcleantakesdef = 0, currseas_lineouthandlingerrdef = 0, " +
					"currseas_scrumpenaltiesdef = 0, currseas_lineoutthrowhitjumper = 0, currseas_scoreagainst = 0" +
					" WHERE coachid = " + coachid.ToString() + ";";
					result2 = new System.Collections.ArrayList();
					result2 = ui.db.BasicQueryReturnArrayList(query);	
				}
				
				//PLAYERS
				query = "UPDATE players "+
						"SET curr_seas_P = 0, curr_seas_MIN = 0, curr_seas_CR = 0, curr_seas_RM = 0, curr_seas_DB = 0, curr_seas_T = 0, curr_seas_TM = 0, curr_seas_TA = 0, curr_seas_PO = 0, curr_seas_PT = 0, curr_seas_IT = 0, curr_seas_FP = 0, curr_seas_O = 0, curr_seas_RJ = 0, curr_seas_RJQ = 0, " + 
						"curr_seas_TF = 0, curr_seas_TC = 0, curr_seas_PF = 0, curr_seas_PC = 0, curr_seas_HE = 0, curr_seas_CS = 0, curr_seas_CA = 0, curr_seas_PS = 0, curr_seas_PA = 0, curr_seas_DG = 0, curr_seas_TR = 0, curr_seas_A = 0, curr_seas_PTS = 0, " + 
						"curr_seas_LJA = 0, curr_seas_LJD = 0, curr_seas_LTA = 0, curr_seas_LTD = 0, curr_seas_LCA = 0, curr_seas_LCD = 0, curr_seas_LHA = 0, curr_seas_LHD = 0, curr_seas_LTO = 0, curr_seas_LT = 0, curr_seas_NS = 0, curr_seas_SPA = 0, curr_seas_SPD = 0, curr_seas_PR = 0, curr_seas_DGA = 0, curr_seas_PRraw = 0, " + 
						"injurytype = 0, injuryweeksremaining = 0 WHERE teamid = " + teamid.ToString() + ";";
				// Besides the per-season counters, this also clears injurytype and
				// injuryweeksremaining for the whole squad, which is what the inbox message tells
				// the coach.
				result2 = new System.Collections.ArrayList();
				result2 = ui.db.BasicQueryReturnArrayList(query);
				// The transaction stays open across these frame yields. It is committed only after
				// the last team, so every team's updates are committed together.
				yield return null; // deliberately put yield here because this is a longer op, this allows user to see the UI refresh after each team is done
			}
			// Everything after this point runs outside any transaction.
			ui.db.CommitTransaction(); // this speeds up bulk updates considerably!
		}
		
		//retired players
		query = "UPDATE players "+
						"SET curr_seas_P = 0, curr_seas_MIN = 0, curr_seas_CR = 0, curr_seas_RM = 0, curr_seas_DB = 0, curr_seas_T = 0, curr_seas_TM = 0, curr_seas_TA = 0, curr_seas_PO = 0, curr_seas_PT = 0, curr_seas_IT = 0, curr_seas_FP = 0, curr_seas_O = 0, curr_seas_RJ = 0, curr_seas_RJQ = 0, " + 
						"curr_seas_TF = 0, curr_seas_TC = 0, curr_seas_PF = 0, curr_seas_PC = 0, curr_seas_HE = 0, curr_seas_CS = 0, curr_seas_CA = 0, curr_seas_PS = 0, curr_seas_PA = 0, curr_seas_DG = 0, curr_seas_TR = 0, curr_seas_A = 0, curr_seas_PTS = 0, " + 
						"curr_seas_LJA = 0, curr_seas_LJD = 0, curr_seas_LTA = 0, curr_seas_LTD = 0, curr_seas_LCA = 0, curr_seas_LCD = 0, curr_seas_LHA = 0, curr_seas_LHD = 0, curr_seas_LTO = 0, curr_seas_LT = 0, curr_seas_NS = 0, curr_seas_SPA = 0, curr_seas_SPD = 0, curr_seas_PR = 0, curr_seas_DGA = 0, curr_seas_PRraw = 0, " + 
						"injurytype = 0, injuryweeksremaining = 0 WHERE teamid = 0;";
		// These are the players rows with teamid 0, which no team in the loop above covers, since
		// the loop only uses ids read from teams. They get the same reset as squad players,
		// including injuries.
		result2 = new System.Collections.ArrayList();
		result2 = ui.db.BasicQueryReturnArrayList(query);
		
		// This gives one frame of UI refresh between the player resets and the per-league pass.
		yield return null; 
		
		//season award players..
		query = "SELECT leagueID FROM leaguedetials;";
		System.Collections.ArrayList result3 = new System.Collections.ArrayList();
		// The table name leaguedetials is used exactly as spelled. If it returns no rows, no
		// retiredplayers rows are touched.
		result3 = ui.db.BasicQueryReturnArrayList(query);
		if(result3.Count>0)
		{
			for (int j = 0; j < result3.Count; j ++)
			{
				System.Collections.ArrayList thisrow = new System.Collections.ArrayList();
				thisrow = (System.Collections.ArrayList)result3[j];
				int leagueid = System.Convert.ToInt32(thisrow[0].ToString());
				// Each league's current season number picks which retired players are reset. Two
				// leagues on the same season number reset the same rows twice, which is harmless
				// since the values are all zeros.
				int currSeasonNum = getCurrentSeasonOfLeague(leagueid);
				
				// Only retiredplayers rows whose seasonOfRetirement equals that league's current
				// season are cleared. For example, with currSeasonNum 3, only players who retired
				// in season 3 are cleared, and earlier retirees keep their stored figures.
				query = "UPDATE retiredplayers "+
						"SET curr_seas_P = 0, curr_seas_MIN = 0, curr_seas_CR = 0, curr_seas_RM = 0, curr_seas_DB = 0, curr_seas_T = 0, curr_seas_TM = 0, curr_seas_TA = 0, curr_seas_PO = 0, curr_seas_PT = 0, curr_seas_IT = 0, curr_seas_FP = 0, curr_seas_O = 0, curr_seas_RJ = 0, curr_seas_RJQ = 0, " + 
						"curr_seas_TF = 0, curr_seas_TC = 0, curr_seas_PF = 0, curr_seas_PC = 0, curr_seas_HE = 0, curr_seas_CS = 0, curr_seas_CA = 0, curr_seas_PS = 0, curr_seas_PA = 0, curr_seas_DG = 0, curr_seas_TR = 0, curr_seas_A = 0, curr_seas_PTS = 0, " + 
						"curr_seas_LJA = 0, curr_seas_LJD = 0, curr_seas_LTA = 0, curr_seas_LTD = 0, curr_seas_LCA = 0, curr_seas_LCD = 0, curr_seas_LHA = 0, curr_seas_LHD = 0, curr_seas_LTO = 0, curr_seas_LT = 0, curr_seas_NS = 0, curr_seas_SPA = 0, curr_seas_SPD = 0, curr_seas_PR = 0, curr_seas_DGA = 0, curr_seas_PRraw = 0, " + 
						"injurytype = 0, injuryweeksremaining = 0 WHERE seasonOfRetirement = " + currSeasonNum.ToString() + ";";
				result2 = new System.Collections.ArrayList();
				result2 = ui.db.BasicQueryReturnArrayList(query);
				// One frame is yielded per league, so a save with many leagues spreads this pass
				// over that many frames.
				yield return null; 
			}
		}
		
		// The counter is only touched when the caller asks for it, letting the same reset be
		// reused without advancing the popup sequence.
		if(incpopUpIterOnCompletion==true)
		{
			ui.popupIteration = ui.popupIteration + 1;
		}
		// A final frame yield after the increment means the coroutine finishes on the frame after
		// popupIteration changes.
		yield return null;
    }
}

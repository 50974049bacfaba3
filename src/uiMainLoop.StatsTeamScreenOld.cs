/*
 * Builds and draws a team statistics page inside the shared uiMainLoop GUI. On the first pass
 * after entry it reads competitions, conferences, divisions and the teams to list from ui.db into
 * ui.dataTable. It also resolves record holder names and competition names and prepares a flag or
 * logo texture for each team. Every later pass only reads those tables: it draws the background,
 * the game menus, a header for the selected team and a team list whose selected row opens a panel
 * with current-season, all-time and record columns. Row clicks and the totals or per-80 button
 * change ui fields that the next pass reads, and the content height measured while drawing sizes
 * the scroll view on the next pass.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour {
	/// <summary>
	/// Draws the older team statistics screen on every GUI pass. The block under ui.initialiseState
	/// runs once per entry to the screen. It loads competitions, conferences, divisions and teams
	/// into ui.dataTable slots 0 to 3 and builds the flag and logo textures. Everything after that
	/// block draws from those tables and makes no database queries.
	/// </summary>
	private void StatsTeamScreenOld (){
		// Set-up runs only on passes where ui.initialiseState is true. The rest of the method runs
		// on every pass, including this first one, so the tables filled here must be complete
		// before the draw code below looks up "displayteams".
		if (ui.initialiseState) {
			// The flag is cleared before any query runs, so set-up happens once per entry to the
			// screen even though this same pass goes on to draw.
			ui.initialiseState = false;
			
			// The unread email count is read once per entry and stored in ui.emailsTotUnread. This
			// method does not refresh it while the screen stays open.
			ui.emailsTotUnread = getUnreadEmailCount ();
			// In a live game the screen always opens on the user's league.
			if (ui.isLiveGame) {
				// Outside a live game ui.currLeagueID keeps whatever value it had on entry. The
				// teams query below filters on it, so it decides which league's teams fill the
				// list.
				ui.currLeagueID = ui.GRMuserLeagueID;
			}
			// The recent message id is reset to 0 on every entry to this screen.
			ui.recentMessageID = 0;
			
			
			// Round and season are read for the league settled just above, so the header's season
			// matches the listed teams.
			ui.currRoundNum = getCurrentRoundOfLeague (ui.currLeagueID);
			// Both values are cached in ui fields; the header only shows ui.currSeasonNum, and
			// neither value is read again until the next entry.
			ui.currSeasonNum = getCurrentSeasonOfLeague (ui.currLeagueID);
			
			
			// The screen always opens in totals mode. A per-80 choice made with the button is not
			// kept between visits because this line resets it.
			ui.showStatsPer80min = false;
			// Both menu selection indexes get fixed values on every entry, so a selection left by
			// an earlier screen is replaced.
			ui.menu1SelectedItemIndex = 5;
			ui.menu2SelectedItemIndex = 1;
			// Resetting the scroll position makes the page open at its top, not at the offset
			// another screen left behind.
			ui.scrollViewVector = Vector2.zero;
			// The content height starts at the visible height until the first draw pass measures
			// the real one.
			ui.uiTotContentRect.height = ui.uiRect.height;
			// Every slot's scroll position is cleared, including slots this screen does not fill,
			// so offsets left in the shared tables from earlier screens do not carry over.
			for (int i = 0; i < ui.dataTable.Length; i++){
				ui.dataTable[i].scrollViewVector = Vector2.zero;
			} // for i
			
			ui.flipPlayerCard = true;
			ui.canflipPlayerCard = true;
			
			
			
			//initialisePage
			string query = string.Empty;
			
			// tempfloat holds each team's init_funds for the currency string built in the team
			// loop.
			float tempfloat = 0;
			
			
			
			
			//INITIALISE DATASTRUCTURES:
			//get all competitions-->dataTable0
			int dt0 = 0;
			// Every competition is loaded, not only the current one. The teams query can also list
			// title holders from other leagues, and their competition names must be found in this
			// table.
			query = "SELECT leagueID, name FROM leaguedetials;";
			ArrayList resultsList0 = new ArrayList ();
			
			// Each element of the result is one row held as an ArrayList whose items follow the
			// select's column order. The casts and fixed indexes below rely on that shape.
			resultsList0 = ui.db.BasicQueryReturnArrayList (query);
			
			// A table is rebuilt only when its query returns rows. With no rows, the slot keeps
			// whatever it held before.
			if (resultsList0.Count > 0) {
				// dt0 is the slot number for the table being built. The name set next lets later
				// code find the table by name rather than by slot.
				dt0 = 0;
				ui.dataTable[dt0].name = "allcomps";
				ui.dataTable[dt0].numrows = resultsList0.Count;
				ui.dataTable[dt0].selectedRow = 0;
				// A new row array replaces the old one, so rows from an earlier visit never mix
				// with the rows loaded now.
				ui.dataTable[dt0].dataRow = new tableRow[ui.dataTable[dt0].numrows];
				for (int i = 0; i < resultsList0.Count; i++) {
					ArrayList currRowArr = new ArrayList();
					currRowArr = (ArrayList)resultsList0[i];
					
					// Competition row layout: intdata[0] is leagueID, intdata[1] is the fixed flag
					// marked isteam, stringdata[0] is the competition name.
					ui.dataTable[dt0].dataRow[i].intdata = new int[2];
					ui.dataTable[dt0].dataRow[i].stringdata = new string[1];
					// Every field is converted through its text form, so any column type works as
					// long as its text is a whole number. Convert.ToInt32 throws FormatException
					// otherwise.
					ui.dataTable[dt0].dataRow[i].intdata[0] = System.Convert.ToInt32 (currRowArr[0].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[1] = 1; //isteam
					
					ui.dataTable[dt0].dataRow[i].stringdata[0] = currRowArr[1].ToString ();
				}
				// Preselects the competition with leagueID 1, else the first row stays selected.
				for (int i = 0; i < ui.dataTable[dt0].numrows; i++) {
					// Example: rows with leagueIDs 3, 1 and 2 give selectedRow 1. With no leagueID
					// 1 the first row stays selected.
					if (ui.dataTable[dt0].dataRow[i].intdata[0] == 1) {
						ui.dataTable[dt0].selectedRow = i;
						break;
					}
				}
			} // if resultsList0.Count>0
			
			
			
			
			
			//get all conferences-->dataTable1
			query = "SELECT leagueID, conferenceID, name FROM conferencenames;";
			ArrayList resultsList1 = new ArrayList ();
			
			// Conferences are loaded for every league, since teams from several leagues can be
			// listed and each needs its own conference name.
			resultsList1 = ui.db.BasicQueryReturnArrayList (query);
			
			// As with competitions, an empty result leaves slot 1 as it was, which matters because
			// the team loop searches it by name.
			if (resultsList1.Count > 0) {
				dt0 = 1;
				ui.dataTable[dt0].name = "allconferences";
				ui.dataTable[dt0].numrows = resultsList1.Count;
				ui.dataTable[dt0].selectedRow = 0;
				ui.dataTable[dt0].dataRow = new tableRow[ui.dataTable[dt0].numrows];
				for (int i = 0; i < resultsList1.Count; i++) {
					ArrayList currRowArr = new ArrayList();
					currRowArr = (ArrayList)resultsList1[i];
					
					// Conference row layout: intdata[0] is leagueID, intdata[1] is conferenceID,
					// stringdata[0] is the conference name.
					ui.dataTable[dt0].dataRow[i].intdata = new int[2];
					ui.dataTable[dt0].dataRow[i].stringdata = new string[1];
					ui.dataTable[dt0].dataRow[i].intdata[0] = System.Convert.ToInt32 (currRowArr[0].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[1] = System.Convert.ToInt32 (currRowArr[1].ToString());
					ui.dataTable[dt0].dataRow[i].stringdata[0] = currRowArr[2].ToString ();
				}
			} // if resultsList1.Count>0
			
			
			
			
			
			//get all divisions-->dataTable2
			query = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			ArrayList resultsList2 = new ArrayList ();
			
			// Divisions are also loaded for every league. Their three ids are matched as a triple
			// in the team loop.
			resultsList2 = ui.db.BasicQueryReturnArrayList (query);
			
			if (resultsList2.Count > 0) {
				dt0 = 2;
				ui.dataTable[dt0].name = "alldivisions";
				ui.dataTable[dt0].numrows = resultsList2.Count;
				ui.dataTable[dt0].selectedRow = 0;
				ui.dataTable[dt0].dataRow = new tableRow[ui.dataTable[dt0].numrows];
				for (int i = 0; i < resultsList2.Count; i++) {
					ArrayList currRowArr = new ArrayList();
					currRowArr = (ArrayList)resultsList2[i];
					
					// Division rows need three ints: leagueID, conferenceID and divisionID, with
					// the name in stringdata[0].
					ui.dataTable[dt0].dataRow[i].intdata = new int[3];
					ui.dataTable[dt0].dataRow[i].stringdata = new string[1];
					ui.dataTable[dt0].dataRow[i].intdata[0] = System.Convert.ToInt32 (currRowArr[0].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[1] = System.Convert.ToInt32 (currRowArr[1].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[2] = System.Convert.ToInt32 (currRowArr[2].ToString());
					ui.dataTable[dt0].dataRow[i].stringdata[0] = currRowArr[3].ToString ();
				}
			} // if resultsList2.Count>0
			
			
			
			//get all teams-->dataTable3
			query = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level,"
				+ " scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country,"
					+ "coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG,"
					+ "flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem,"
					+ "academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction,"
						+ "training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction,"
						+ "marketing_alter_direction, currseas_played, currseas_playoffseasons, currseas_titles, currseas_wins, currseas_losses,"
						+ "currseas_draws, currseas_score, "
							+ "currseas_timeinpossession, currseas_timeinownhalf, currseas_percentpossession, currseas_percentterritory,"
							+ "currseas_redzonetime, currseas_attackingrucks, currseas_mauls, currseas_maulmeters, currseas_tackles,"
							+ "currseas_missedtackles, currseas_tries, currseas_passes, currseas_genplaykicks, currseas_pengoalattempts,"
							+ "currseas_dropgoalattempts, currseas_convattempts, currseas_pengoalsuccess, currseas_dropgoalsuccess,"
							+ "currseas_convsuccess, currseas_offloads, currseas_turnovers, currseas_carries, currseas_tacklesbreaks,"
							+ "currseas_runningmeters, currseas_hitups, currseas_hitupmeters, currseas_penaltiesholdingon, currseas_penaltiesoffside,"
							+ "currseas_penaltiesdangeroustackle, currseas_penaltiesnotrollingaway, currseas_penaltiesmisconduct, currseas_penaltiesobstruction,"
							+ "currseas_penaltieshandsinruck, currseas_totpenalties, currseas_yellowcards, currseas_redcards, currseas_linebreaks, currseas_handlingerrors,"
							+ "currseas_marks, currseas_lineoutthrows, currseas_lineoutthrowsnotstraight, currseas_lineoutswon, currseas_scrumfeeds, currseas_scrumswon,"
							+ "currseas_substitutions, currseas_forwardpasses, currseas_injuries, currseas_lineoutwonagainstthrow, currseas_totmin, currseas_defendersbeaten,"
							+ "currseas_passeshittarget, currseas_interceptsthrown, currseas_firsttoruck, currseas_lineoutjumps, currseas_lineoutcleantakes,"
							+ "currseas_lineouthandlingerr, currseas_scrumpenalties, currseas_lineoutjumpdef, currseas_lineoutcleantakesdef, currseas_lineouthandlingerrdef,"
							+ "currseas_scrumpenaltiesdef, currseas_lineoutthrowhitjumper, currseas_scoreagainst,"
								+ "alltime_played, alltime_playoffseasons, alltime_titles, alltime_wins, alltime_losses,"
								+ "alltime_draws, alltime_score, alltime_timeinpossession, alltime_timeinownhalf, alltime_percentpossession,"
								+ "alltime_percentterritory, alltime_redzonetime, alltime_attackingrucks, alltime_mauls, alltime_maulmeters,"
								+ "alltime_tackles, alltime_missedtackles, alltime_tries, alltime_passes, alltime_genplaykicks, alltime_pengoalattempts,"
								+ "alltime_dropgoalattempts, alltime_convattempts, alltime_pengoalsuccess, alltime_dropgoalsuccess,"
								+ "alltime_convsuccess, alltime_offloads, alltime_turnovers, alltime_carries, alltime_tacklesbreaks, alltime_runningmeters,"
								+ "alltime_hitups, alltime_hitupmeters, alltime_penaltiesholdingon, alltime_penaltiesoffside,"
								+ "alltime_penaltiesdangeroustackle, alltime_penaltiesnotrollingaway, alltime_penaltiesmisconduct, alltime_penaltiesobstruction,"
								+ "alltime_penaltieshandsinruck, alltime_totpenalties, alltime_yellowcards, alltime_redcards, alltime_linebreaks, alltime_handlingerrors,"
								+ "alltime_marks, alltime_lineoutthrows, alltime_lineoutthrowsnotstraight, alltime_lineoutswon, alltime_scrumfeeds, alltime_scrumswon,"
								+ "alltime_substitutions, alltime_forwardpasses, alltime_injuries, alltime_lineoutwonagainstthrow, alltime_totmin,"
								+ "alltime_defendersbeaten, alltime_passeshittarget, alltime_interceptsthrown, alltime_firsttoruck, alltime_lineoutjumps,"
								+ "alltime_lineoutcleantakes, alltime_lineouthandlingerr, alltime_scrumpenalties, alltime_lineoutjumpdef, alltime_lineoutcleantakesdef,"
								+ "alltime_lineouthandlingerrdef, alltime_scrumpenaltiesdef, alltime_lineoutthrowhitjumper, alltime_scoreagainst,"
								+ "clubrecord_singlegame_P, clubrecord_singlegame_MIN, clubrecord_singlegame_CR, clubrecord_singlegame_RM, clubrecord_singlegame_DB, clubrecord_singlegame_T, clubrecord_singlegame_TM, clubrecord_singlegame_TA,"
									+ "clubrecord_singlegame_PO, clubrecord_singlegame_PT, clubrecord_singlegame_IT, clubrecord_singlegame_FP, clubrecord_singlegame_O, clubrecord_singlegame_RJ, clubrecord_singlegame_RJQ,"
									+ "clubrecord_singlegame_TF, clubrecord_singlegame_TC, clubrecord_singlegame_PF, clubrecord_singlegame_PC, clubrecord_singlegame_HE, clubrecord_singlegame_CS, clubrecord_singlegame_CA,"
									+ "clubrecord_singlegame_PS, clubrecord_singlegame_PA, clubrecord_singlegame_DG, clubrecord_singlegame_TR, clubrecord_singlegame_A, clubrecord_singlegame_PTS, clubrecord_singlegame_LJA,"
									+ "clubrecord_singlegame_LJD, clubrecord_singlegame_LTA, clubrecord_singlegame_LTD, clubrecord_singlegame_LCA, clubrecord_singlegame_LCD, clubrecord_singlegame_LHA, clubrecord_singlegame_LHD,"
									+ "clubrecord_singlegame_LTO, clubrecord_singlegame_LT, clubrecord_singlegame_NS, clubrecord_singlegame_SPA, clubrecord_singlegame_SPD, clubrecord_singlegame_PR, clubrecord_singlegame_DGA, clubrecord_singlegame_PRraw,"
										+ "clubrecord_singlegame_P_playerid, clubrecord_singlegame_MIN_playerid, clubrecord_singlegame_CR_playerid, clubrecord_singlegame_RM_playerid, clubrecord_singlegame_DB_playerid, clubrecord_singlegame_T_playerid, clubrecord_singlegame_TM_playerid, clubrecord_singlegame_TA_playerid,"
											+ "clubrecord_singlegame_PO_playerid, clubrecord_singlegame_PT_playerid, clubrecord_singlegame_IT_playerid, clubrecord_singlegame_FP_playerid, clubrecord_singlegame_O_playerid, clubrecord_singlegame_RJ_playerid, clubrecord_singlegame_RJQ_playerid,"
											+ "clubrecord_singlegame_TF_playerid, clubrecord_singlegame_TC_playerid, clubrecord_singlegame_PF_playerid, clubrecord_singlegame_PC_playerid, clubrecord_singlegame_HE_playerid, clubrecord_singlegame_CS_playerid, clubrecord_singlegame_CA_playerid,"
											+ "clubrecord_singlegame_PS_playerid, clubrecord_singlegame_PA_playerid, clubrecord_singlegame_DG_playerid, clubrecord_singlegame_TR_playerid, clubrecord_singlegame_A_playerid, clubrecord_singlegame_PTS_playerid, clubrecord_singlegame_LJA_playerid,"
											+ "clubrecord_singlegame_LJD_playerid, clubrecord_singlegame_LTA_playerid, clubrecord_singlegame_LTD_playerid, clubrecord_singlegame_LCA_playerid, clubrecord_singlegame_LCD_playerid, clubrecord_singlegame_LHA_playerid, clubrecord_singlegame_LHD_playerid,"
											+ "clubrecord_singlegame_LTO_playerid, clubrecord_singlegame_LT_playerid, clubrecord_singlegame_NS_playerid, clubrecord_singlegame_SPA_playerid, clubrecord_singlegame_SPD_playerid, clubrecord_singlegame_PR_playerid, clubrecord_singlegame_DGA_playerid, clubrecord_singlegame_PRraw_playerid,"
												+ "currseas_grandtitles, alltime_grandtitles, team_logo_file"
													+"	FROM teams"
													+"	WHERE leagueID = " + ui.currLeagueID.ToString() + " OR currseas_titles > 0"
													+" ORDER BY leagueID, teamcity;";
			// The team query is built by string concatenation with the league id as an integer, so
			// it always yields a number in the WHERE clause.
			ArrayList resultsList3 = new ArrayList ();
			
			// The WHERE clause takes every team in the current league plus any team with
			// currseas_titles above 0, so title holders from other leagues are listed too. Rows
			// come ordered by leagueID, then teamcity. Every fixed index below depends on the
			// column order of this select.
			resultsList3 = ui.db.BasicQueryReturnArrayList (query);
			
			// Teams are loaded after competitions, conferences and divisions because each team row
			// looks up its competition, conference and division names in those three tables.
			if (resultsList3.Count > 0) {
				// Slot 3 receives the listed teams; all draw code reaches it through the name
				// "displayteams", not the slot number.
				dt0 = 3;
				ui.dataTable[dt0].name = "displayteams";
				ui.dataTable[dt0].numrows = resultsList3.Count;
				ui.dataTable[dt0].selectedRow = 0;
				// Each row holds one team; rows keep the query order, so the list on screen runs
				// by leagueID, then city.
				ui.dataTable[dt0].dataRow = new tableRow[ui.dataTable[dt0].numrows];
				for (int i = 0; i < resultsList3.Count; i++) {
					ArrayList currRowArr = new ArrayList();
					currRowArr = (ArrayList)resultsList3[i];
					
					// Layout of each "displayteams" row: for k from 32 to 212, intdata[k] holds
					// teams column k+18. So intdata[32] is currseas_played (column 50),
					// intdata[102] is alltime_played (column 120) and intdata[199] is the
					// single-match points record (column 217). The draw code reads both the
					// current-season and all-time blocks with one set of offsets plus datamod 0 or
					// 70. That works only while both blocks list the same 70 columns in the same
					// order.
					ui.dataTable[dt0].dataRow[i].intdata = new int[260];
					// The three array sizes match the highest indexes written below: intdata up to
					// 259, floatdata up to 16 and stringdata up to 54. A new column needs a larger
					// array as well as new index lines.
					ui.dataTable[dt0].dataRow[i].floatdata = new float[17];
					ui.dataTable[dt0].dataRow[i].stringdata = new string[55];
					ui.dataTable[dt0].dataRow[i].textures = new Texture2D[2];
					// textures[0] holds the flag and textures[1] the logo. The draw code shows the
					// logo when textures[1] is set and falls back to the flag otherwise.
					for (int j = 0; j < ui.dataTable[dt0].dataRow[i].textures.Length; j++){
						ui.dataTable[dt0].dataRow[i].textures[j] = null;
						Resources.UnloadUnusedAssets();
					}
					// intdata[0] to [3] hold teamid, leagueID, conferenceID and divisionID.
					// intdata[4] to [11] hold the eight facility levels (columns 7 to 14).
					// intdata[13] to [15] hold coachid, flagstyle and flagfromfile. intdata[16] to
					// [23] hold the alter_time_rem columns, and intdata[24] to [31] the
					// alter_direction columns. intdata[12] does not come from the query.
					ui.dataTable[dt0].dataRow[i].intdata[0] = System.Convert.ToInt32 (currRowArr[0].ToString());
					// intdata[1] (leagueID) drives the competition name lookup and is the first
					// key of the conference and division matches below.
					ui.dataTable[dt0].dataRow[i].intdata[1] = System.Convert.ToInt32 (currRowArr[1].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[2] = System.Convert.ToInt32 (currRowArr[2].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[3] = System.Convert.ToInt32 (currRowArr[3].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[4] = System.Convert.ToInt32 (currRowArr[7].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[5] = System.Convert.ToInt32 (currRowArr[8].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[6] = System.Convert.ToInt32 (currRowArr[9].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[7] = System.Convert.ToInt32 (currRowArr[10].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[8] = System.Convert.ToInt32 (currRowArr[11].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[9] = System.Convert.ToInt32 (currRowArr[12].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[10] = System.Convert.ToInt32 (currRowArr[13].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[11] = System.Convert.ToInt32 (currRowArr[14].ToString());
					// intdata[13] is coachid. intdata[14] (flagstyle) and intdata[15]
					// (flagfromfile) decide how the flag texture is built at the end of this row's
					// loop.
					ui.dataTable[dt0].dataRow[i].intdata[13] = System.Convert.ToInt32 (currRowArr[21].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[14] = System.Convert.ToInt32 (currRowArr[22].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[15] = System.Convert.ToInt32 (currRowArr[23].ToString());
					// The eight alter_time_rem values land in intdata[16] to [23] in the same
					// facility order as the levels in intdata[4] to [11].
					ui.dataTable[dt0].dataRow[i].intdata[16] = System.Convert.ToInt32 (currRowArr[34].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[17] = System.Convert.ToInt32 (currRowArr[35].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[18] = System.Convert.ToInt32 (currRowArr[36].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[19] = System.Convert.ToInt32 (currRowArr[37].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[20] = System.Convert.ToInt32 (currRowArr[38].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[21] = System.Convert.ToInt32 (currRowArr[39].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[22] = System.Convert.ToInt32 (currRowArr[40].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[23] = System.Convert.ToInt32 (currRowArr[41].ToString());
					// The eight alter_direction values follow in intdata[24] to [31], again in
					// facility order.
					ui.dataTable[dt0].dataRow[i].intdata[24] = System.Convert.ToInt32 (currRowArr[42].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[25] = System.Convert.ToInt32 (currRowArr[43].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[26] = System.Convert.ToInt32 (currRowArr[44].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[27] = System.Convert.ToInt32 (currRowArr[45].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[28] = System.Convert.ToInt32 (currRowArr[46].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[29] = System.Convert.ToInt32 (currRowArr[47].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[30] = System.Convert.ToInt32 (currRowArr[48].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[31] = System.Convert.ToInt32 (currRowArr[49].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[12] = 1; //isteam
					
					// floatdata[0] to [4] hold team_ovr through lineout_ovr. floatdata[5] holds
					// init_funds, which is also formatted into stringdata[2]. floatdata[6] to [14]
					// hold the nine flag colour channels, flagPrimR through flagTertB.
					ui.dataTable[dt0].dataRow[i].floatdata[0] = System.Convert.ToSingle (currRowArr[15].ToString());;
					// Convert.ToSingle on text parses with the current culture's number format, so
					// the decimal separator in these strings must match that culture.
					ui.dataTable[dt0].dataRow[i].floatdata[1] = System.Convert.ToSingle (currRowArr[16].ToString());;
					ui.dataTable[dt0].dataRow[i].floatdata[2] = System.Convert.ToSingle (currRowArr[17].ToString());;
					ui.dataTable[dt0].dataRow[i].floatdata[3] = System.Convert.ToSingle (currRowArr[18].ToString());;
					ui.dataTable[dt0].dataRow[i].floatdata[4] = System.Convert.ToSingle (currRowArr[19].ToString());;
					// floatdata[5] keeps init_funds as a number, while stringdata[2] below keeps
					// it as display text.
					ui.dataTable[dt0].dataRow[i].floatdata[5] = System.Convert.ToSingle (currRowArr[6].ToString());;
					ui.dataTable[dt0].dataRow[i].floatdata[6] = System.Convert.ToSingle (currRowArr[25].ToString());;
					ui.dataTable[dt0].dataRow[i].floatdata[7] = System.Convert.ToSingle (currRowArr[26].ToString());;
					ui.dataTable[dt0].dataRow[i].floatdata[8] = System.Convert.ToSingle (currRowArr[27].ToString());;
					ui.dataTable[dt0].dataRow[i].floatdata[9] = System.Convert.ToSingle (currRowArr[28].ToString());;
					ui.dataTable[dt0].dataRow[i].floatdata[10] = System.Convert.ToSingle (currRowArr[29].ToString());;
					ui.dataTable[dt0].dataRow[i].floatdata[11] = System.Convert.ToSingle (currRowArr[30].ToString());;
					ui.dataTable[dt0].dataRow[i].floatdata[12] = System.Convert.ToSingle (currRowArr[31].ToString());;
					ui.dataTable[dt0].dataRow[i].floatdata[13] = System.Convert.ToSingle (currRowArr[32].ToString());;
					ui.dataTable[dt0].dataRow[i].floatdata[14] = System.Convert.ToSingle (currRowArr[33].ToString());;
					
					// stringdata holds: [0] city, [1] name, [2] funds text, [3] to [5] the
					// competition, conference and division names filled in below, [6] country, [9]
					// flag file name, [10] to [53] record holder names, [54] logo file name. Slots
					// [7] and [8] are set to empty.
					ui.dataTable[dt0].dataRow[i].stringdata[0] = currRowArr[4].ToString ();
					ui.dataTable[dt0].dataRow[i].stringdata[1] = currRowArr[5].ToString ();
					// init_funds (column 6) is parsed again here only to feed
					// floatToCurrencyString.
					tempfloat = System.Convert.ToSingle (currRowArr[6].ToString ());
					// floatToCurrencyString is called with 2 as its second argument; the result is
					// stored as text and not parsed again.
					ui.dataTable[dt0].dataRow[i].stringdata[2] = floatToCurrencyString (tempfloat, 2);
					// Slots 3 to 5 start empty and are filled by the name lookups after the record
					// holders. A team with no matching competition, conference or division keeps
					// an empty string.
					ui.dataTable[dt0].dataRow[i].stringdata[3] = string.Empty;
					ui.dataTable[dt0].dataRow[i].stringdata[4] = string.Empty;
					ui.dataTable[dt0].dataRow[i].stringdata[5] = string.Empty;
					// stringdata[6] holds the country column as text.
					ui.dataTable[dt0].dataRow[i].stringdata[6] = currRowArr[20].ToString ();
					
					ui.dataTable[dt0].dataRow[i].stringdata[7] = string.Empty;
					ui.dataTable[dt0].dataRow[i].stringdata[8] = string.Empty;
					// stringdata[9] is the flag file name; it is joined to the game's images
					// folder when the flag texture is built.
					ui.dataTable[dt0].dataRow[i].stringdata[9] = currRowArr[24].ToString ();
					// intdata[32] starts the 70-column current-season block. The draw code reads
					// this block with datamod 0.
					ui.dataTable[dt0].dataRow[i].intdata[32] = System.Convert.ToInt32 (currRowArr[50].ToString ());
					
					ui.dataTable[dt0].dataRow[i].intdata[33] = System.Convert.ToInt32 (currRowArr[51].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[34] = System.Convert.ToInt32 (currRowArr[52].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[35] = System.Convert.ToInt32 (currRowArr[53].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[36] = System.Convert.ToInt32 (currRowArr[54].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[37] = System.Convert.ToInt32 (currRowArr[55].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[38] = System.Convert.ToInt32 (currRowArr[56].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[39] = System.Convert.ToInt32 (currRowArr[57].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[40] = System.Convert.ToInt32 (currRowArr[58].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[41] = System.Convert.ToInt32 (currRowArr[59].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[42] = System.Convert.ToInt32 (currRowArr[60].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[43] = System.Convert.ToInt32 (currRowArr[61].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[44] = System.Convert.ToInt32 (currRowArr[62].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[45] = System.Convert.ToInt32 (currRowArr[63].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[46] = System.Convert.ToInt32 (currRowArr[64].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[47] = System.Convert.ToInt32 (currRowArr[65].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[48] = System.Convert.ToInt32 (currRowArr[66].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[49] = System.Convert.ToInt32 (currRowArr[67].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[50] = System.Convert.ToInt32 (currRowArr[68].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[51] = System.Convert.ToInt32 (currRowArr[69].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[52] = System.Convert.ToInt32 (currRowArr[70].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[53] = System.Convert.ToInt32 (currRowArr[71].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[54] = System.Convert.ToInt32 (currRowArr[72].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[55] = System.Convert.ToInt32 (currRowArr[73].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[56] = System.Convert.ToInt32 (currRowArr[74].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[57] = System.Convert.ToInt32 (currRowArr[75].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[58] = System.Convert.ToInt32 (currRowArr[76].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[59] = System.Convert.ToInt32 (currRowArr[77].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[60] = System.Convert.ToInt32 (currRowArr[78].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[61] = System.Convert.ToInt32 (currRowArr[79].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[62] = System.Convert.ToInt32 (currRowArr[80].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[63] = System.Convert.ToInt32 (currRowArr[81].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[64] = System.Convert.ToInt32 (currRowArr[82].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[65] = System.Convert.ToInt32 (currRowArr[83].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[66] = System.Convert.ToInt32 (currRowArr[84].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[67] = System.Convert.ToInt32 (currRowArr[85].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[68] = System.Convert.ToInt32 (currRowArr[86].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[69] = System.Convert.ToInt32 (currRowArr[87].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[70] = System.Convert.ToInt32 (currRowArr[88].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[71] = System.Convert.ToInt32 (currRowArr[89].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[72] = System.Convert.ToInt32 (currRowArr[90].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[73] = System.Convert.ToInt32 (currRowArr[91].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[74] = System.Convert.ToInt32 (currRowArr[92].ToString());
					
					ui.dataTable[dt0].dataRow[i].intdata[75] = System.Convert.ToInt32 (currRowArr[93].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[76] = System.Convert.ToInt32 (currRowArr[94].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[77] = System.Convert.ToInt32 (currRowArr[95].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[78] = System.Convert.ToInt32 (currRowArr[96].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[79] = System.Convert.ToInt32 (currRowArr[97].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[80] = System.Convert.ToInt32 (currRowArr[98].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[81] = System.Convert.ToInt32 (currRowArr[99].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[82] = System.Convert.ToInt32 (currRowArr[100].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[83] = System.Convert.ToInt32 (currRowArr[101].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[84] = System.Convert.ToInt32 (currRowArr[102].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[85] = System.Convert.ToInt32 (currRowArr[103].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[86] = System.Convert.ToInt32 (currRowArr[104].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[87] = System.Convert.ToInt32 (currRowArr[105].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[88] = System.Convert.ToInt32 (currRowArr[106].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[89] = System.Convert.ToInt32 (currRowArr[107].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[90] = System.Convert.ToInt32 (currRowArr[108].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[91] = System.Convert.ToInt32 (currRowArr[109].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[92] = System.Convert.ToInt32 (currRowArr[110].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[93] = System.Convert.ToInt32 (currRowArr[111].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[94] = System.Convert.ToInt32 (currRowArr[112].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[95] = System.Convert.ToInt32 (currRowArr[113].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[96] = System.Convert.ToInt32 (currRowArr[114].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[97] = System.Convert.ToInt32 (currRowArr[115].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[98] = System.Convert.ToInt32 (currRowArr[116].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[99] = System.Convert.ToInt32 (currRowArr[117].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[100] = System.Convert.ToInt32 (currRowArr[118].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[101] = System.Convert.ToInt32 (currRowArr[119].ToString());
					// intdata[102] starts the matching all-time block. Read with datamod 70, the
					// same offsets reach the same statistic here as in the current-season block.
					ui.dataTable[dt0].dataRow[i].intdata[102] = System.Convert.ToInt32 (currRowArr[120].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[103] = System.Convert.ToInt32 (currRowArr[121].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[104] = System.Convert.ToInt32 (currRowArr[122].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[105] = System.Convert.ToInt32 (currRowArr[123].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[106] = System.Convert.ToInt32 (currRowArr[124].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[107] = System.Convert.ToInt32 (currRowArr[125].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[108] = System.Convert.ToInt32 (currRowArr[126].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[109] = System.Convert.ToInt32 (currRowArr[127].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[110] = System.Convert.ToInt32 (currRowArr[128].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[111] = System.Convert.ToInt32 (currRowArr[129].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[112] = System.Convert.ToInt32 (currRowArr[130].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[113] = System.Convert.ToInt32 (currRowArr[131].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[114] = System.Convert.ToInt32 (currRowArr[132].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[115] = System.Convert.ToInt32 (currRowArr[133].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[116] = System.Convert.ToInt32 (currRowArr[134].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[117] = System.Convert.ToInt32 (currRowArr[135].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[118] = System.Convert.ToInt32 (currRowArr[136].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[119] = System.Convert.ToInt32 (currRowArr[137].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[120] = System.Convert.ToInt32 (currRowArr[138].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[121] = System.Convert.ToInt32 (currRowArr[139].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[122] = System.Convert.ToInt32 (currRowArr[140].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[123] = System.Convert.ToInt32 (currRowArr[141].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[124] = System.Convert.ToInt32 (currRowArr[142].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[125] = System.Convert.ToInt32 (currRowArr[143].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[126] = System.Convert.ToInt32 (currRowArr[144].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[127] = System.Convert.ToInt32 (currRowArr[145].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[128] = System.Convert.ToInt32 (currRowArr[146].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[129] = System.Convert.ToInt32 (currRowArr[147].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[130] = System.Convert.ToInt32 (currRowArr[148].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[131] = System.Convert.ToInt32 (currRowArr[149].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[132] = System.Convert.ToInt32 (currRowArr[150].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[133] = System.Convert.ToInt32 (currRowArr[151].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[134] = System.Convert.ToInt32 (currRowArr[152].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[135] = System.Convert.ToInt32 (currRowArr[153].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[136] = System.Convert.ToInt32 (currRowArr[154].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[137] = System.Convert.ToInt32 (currRowArr[155].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[138] = System.Convert.ToInt32 (currRowArr[156].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[139] = System.Convert.ToInt32 (currRowArr[157].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[140] = System.Convert.ToInt32 (currRowArr[158].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[141] = System.Convert.ToInt32 (currRowArr[159].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[142] = System.Convert.ToInt32 (currRowArr[160].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[143] = System.Convert.ToInt32 (currRowArr[161].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[144] = System.Convert.ToInt32 (currRowArr[162].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[145] = System.Convert.ToInt32 (currRowArr[163].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[146] = System.Convert.ToInt32 (currRowArr[164].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[147] = System.Convert.ToInt32 (currRowArr[165].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[148] = System.Convert.ToInt32 (currRowArr[166].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[149] = System.Convert.ToInt32 (currRowArr[167].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[150] = System.Convert.ToInt32 (currRowArr[168].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[151] = System.Convert.ToInt32 (currRowArr[169].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[152] = System.Convert.ToInt32 (currRowArr[170].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[153] = System.Convert.ToInt32 (currRowArr[171].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[154] = System.Convert.ToInt32 (currRowArr[172].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[155] = System.Convert.ToInt32 (currRowArr[173].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[156] = System.Convert.ToInt32 (currRowArr[174].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[157] = System.Convert.ToInt32 (currRowArr[175].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[158] = System.Convert.ToInt32 (currRowArr[176].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[159] = System.Convert.ToInt32 (currRowArr[177].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[160] = System.Convert.ToInt32 (currRowArr[178].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[161] = System.Convert.ToInt32 (currRowArr[179].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[162] = System.Convert.ToInt32 (currRowArr[180].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[163] = System.Convert.ToInt32 (currRowArr[181].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[164] = System.Convert.ToInt32 (currRowArr[182].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[165] = System.Convert.ToInt32 (currRowArr[183].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[166] = System.Convert.ToInt32 (currRowArr[184].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[167] = System.Convert.ToInt32 (currRowArr[185].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[168] = System.Convert.ToInt32 (currRowArr[186].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[169] = System.Convert.ToInt32 (currRowArr[187].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[170] = System.Convert.ToInt32 (currRowArr[188].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[171] = System.Convert.ToInt32 (currRowArr[189].ToString());
					// intdata[172] is the first single-match record (record 0, column 190). From
					// here to intdata[212] the records run in the order of the select.
					ui.dataTable[dt0].dataRow[i].intdata[172] = System.Convert.ToInt32 (currRowArr[190].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[173] = System.Convert.ToInt32 (currRowArr[191].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[174] = System.Convert.ToInt32 (currRowArr[192].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[175] = System.Convert.ToInt32 (currRowArr[193].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[176] = System.Convert.ToInt32 (currRowArr[194].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[177] = System.Convert.ToInt32 (currRowArr[195].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[178] = System.Convert.ToInt32 (currRowArr[196].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[179] = System.Convert.ToInt32 (currRowArr[197].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[180] = System.Convert.ToInt32 (currRowArr[198].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[181] = System.Convert.ToInt32 (currRowArr[199].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[182] = System.Convert.ToInt32 (currRowArr[200].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[183] = System.Convert.ToInt32 (currRowArr[201].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[184] = System.Convert.ToInt32 (currRowArr[202].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[185] = System.Convert.ToInt32 (currRowArr[203].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[186] = System.Convert.ToInt32 (currRowArr[204].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[187] = System.Convert.ToInt32 (currRowArr[205].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[188] = System.Convert.ToInt32 (currRowArr[206].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[189] = System.Convert.ToInt32 (currRowArr[207].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[190] = System.Convert.ToInt32 (currRowArr[208].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[191] = System.Convert.ToInt32 (currRowArr[209].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[192] = System.Convert.ToInt32 (currRowArr[210].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[193] = System.Convert.ToInt32 (currRowArr[211].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[194] = System.Convert.ToInt32 (currRowArr[212].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[195] = System.Convert.ToInt32 (currRowArr[213].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[196] = System.Convert.ToInt32 (currRowArr[214].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[197] = System.Convert.ToInt32 (currRowArr[215].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[198] = System.Convert.ToInt32 (currRowArr[216].ToString());
					// intdata[199] is the points-in-a-match record read by the first entry of the
					// records column.
					ui.dataTable[dt0].dataRow[i].intdata[199] = System.Convert.ToInt32 (currRowArr[217].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[200] = System.Convert.ToInt32 (currRowArr[218].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[201] = System.Convert.ToInt32 (currRowArr[219].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[202] = System.Convert.ToInt32 (currRowArr[220].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[203] = System.Convert.ToInt32 (currRowArr[221].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[204] = System.Convert.ToInt32 (currRowArr[222].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[205] = System.Convert.ToInt32 (currRowArr[223].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[206] = System.Convert.ToInt32 (currRowArr[224].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[207] = System.Convert.ToInt32 (currRowArr[225].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[208] = System.Convert.ToInt32 (currRowArr[226].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[209] = System.Convert.ToInt32 (currRowArr[227].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[210] = System.Convert.ToInt32 (currRowArr[228].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[211] = System.Convert.ToInt32 (currRowArr[229].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[212] = System.Convert.ToInt32 (currRowArr[230].ToString());
					// The 44 record columns run from 190 to 233. Record r sits in intdata[172+r]
					// for r up to 40. The last three break that pattern: PR goes to floatdata[15],
					// DGA to intdata[213] and PRraw to floatdata[16].
					ui.dataTable[dt0].dataRow[i].floatdata[15] = System.Convert.ToSingle (currRowArr[231].ToString());;
					// The PR and PRraw records are parsed as floats, so they live in floatdata;
					// DGA stays an int and takes the next free int slot.
					ui.dataTable[dt0].dataRow[i].intdata[213] = System.Convert.ToInt32 (currRowArr[232].ToString());
					ui.dataTable[dt0].dataRow[i].floatdata[16] = System.Convert.ToSingle (currRowArr[233].ToString());;
					
					// The 44 record-holder player ids (columns 234 to 277) fill intdata[214] to
					// intdata[257] in the same order as the record columns. Record r therefore has
					// its holder id at intdata[214+r] and its holder name at stringdata[10+r].
					// Example: points in a match is r = 27, so the value is intdata[199], the id
					// intdata[241] and the name stringdata[37].
					ui.dataTable[dt0].dataRow[i].intdata[214] = System.Convert.ToInt32 (currRowArr[234].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[215] = System.Convert.ToInt32 (currRowArr[235].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[216] = System.Convert.ToInt32 (currRowArr[236].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[217] = System.Convert.ToInt32 (currRowArr[237].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[218] = System.Convert.ToInt32 (currRowArr[238].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[219] = System.Convert.ToInt32 (currRowArr[239].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[220] = System.Convert.ToInt32 (currRowArr[240].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[221] = System.Convert.ToInt32 (currRowArr[241].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[222] = System.Convert.ToInt32 (currRowArr[242].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[223] = System.Convert.ToInt32 (currRowArr[243].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[224] = System.Convert.ToInt32 (currRowArr[244].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[225] = System.Convert.ToInt32 (currRowArr[245].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[226] = System.Convert.ToInt32 (currRowArr[246].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[227] = System.Convert.ToInt32 (currRowArr[247].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[228] = System.Convert.ToInt32 (currRowArr[248].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[229] = System.Convert.ToInt32 (currRowArr[249].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[230] = System.Convert.ToInt32 (currRowArr[250].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[231] = System.Convert.ToInt32 (currRowArr[251].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[232] = System.Convert.ToInt32 (currRowArr[252].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[233] = System.Convert.ToInt32 (currRowArr[253].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[234] = System.Convert.ToInt32 (currRowArr[254].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[235] = System.Convert.ToInt32 (currRowArr[255].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[236] = System.Convert.ToInt32 (currRowArr[256].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[237] = System.Convert.ToInt32 (currRowArr[257].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[238] = System.Convert.ToInt32 (currRowArr[258].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[239] = System.Convert.ToInt32 (currRowArr[259].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[240] = System.Convert.ToInt32 (currRowArr[260].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[241] = System.Convert.ToInt32 (currRowArr[261].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[242] = System.Convert.ToInt32 (currRowArr[262].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[243] = System.Convert.ToInt32 (currRowArr[263].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[244] = System.Convert.ToInt32 (currRowArr[264].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[245] = System.Convert.ToInt32 (currRowArr[265].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[246] = System.Convert.ToInt32 (currRowArr[266].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[247] = System.Convert.ToInt32 (currRowArr[267].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[248] = System.Convert.ToInt32 (currRowArr[268].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[249] = System.Convert.ToInt32 (currRowArr[269].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[250] = System.Convert.ToInt32 (currRowArr[270].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[251] = System.Convert.ToInt32 (currRowArr[271].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[252] = System.Convert.ToInt32 (currRowArr[272].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[253] = System.Convert.ToInt32 (currRowArr[273].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[254] = System.Convert.ToInt32 (currRowArr[274].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[255] = System.Convert.ToInt32 (currRowArr[275].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[256] = System.Convert.ToInt32 (currRowArr[276].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[257] = System.Convert.ToInt32 (currRowArr[277].ToString());
					// intdata[258] and intdata[259] hold currseas_grandtitles and
					// alltime_grandtitles. Only the all-time value is drawn, and only in a live
					// game.
					ui.dataTable[dt0].dataRow[i].intdata[258] = System.Convert.ToInt32 (currRowArr[278].ToString());
					ui.dataTable[dt0].dataRow[i].intdata[259] = System.Convert.ToInt32 (currRowArr[279].ToString());
					
					// The logo file name is kept as the path under Resources/teamlogos. An empty
					// name simply finds no asset and leaves the logo slot null.
					ui.dataTable[dt0].dataRow[i].stringdata[54] = currRowArr[280].ToString();
					
					//logo texture
					if (Resources.Load("teamlogos/" +ui.dataTable[dt0].dataRow[i].stringdata[54]) != null){
						// The asset is loaded a second time and cast with as. An asset that exists
						// but is not a Texture2D gives null, so the flag is shown for that team
						// instead.
						ui.dataTable[dt0].dataRow[i].textures[1] = Resources.Load("teamlogos/" +ui.dataTable[dt0].dataRow[i].stringdata[54]) as Texture2D;
					}
					
					
					
					
					//Get player names
					int nextp = 10;
					// Resolves each record holder id into "firstname surname" in stringdata[10] to
					// stringdata[53]. It tries players first and retiredplayers second. When
					// neither table has the id, the slot keeps its default. Each team costs
					// between 44 and 88 queries here.
					for (int j = 214; j <= 257; j++){
						// nextp tracks the stringdata slot in step with j, so j = 214 writes
						// stringdata[10] and j = 241 writes stringdata[37]. The id is an int, so
						// the query text always holds a number.
						query = "SELECT firstname, surname FROM players WHERE playerid = "+ui.dataTable[dt0].dataRow[i].intdata[j].ToString();
						ArrayList tempArr0 = new ArrayList();
						tempArr0 = ui.db.BasicQueryReturnArrayList (query);
						if (tempArr0.Count > 0) {
							ArrayList nameRowArr = new ArrayList();
							nameRowArr = (ArrayList)tempArr0[0];
							ui.dataTable[dt0].dataRow[i].stringdata[nextp] = nameRowArr[0].ToString();
							// The name is built in two steps as firstname, a space, then surname;
							// only the first row found is used.
							ui.dataTable[dt0].dataRow[i].stringdata[nextp] = ui.dataTable[dt0].dataRow[i].stringdata[nextp]+" "+nameRowArr[1].ToString();
						}else{
							// A holder who has left the players table is looked up in
							// retiredplayers with the same id.
							query = "SELECT firstname, surname FROM retiredplayers WHERE playerid = "+ui.dataTable[dt0].dataRow[i].intdata[j].ToString();
							tempArr0 = new ArrayList();
							tempArr0 = ui.db.BasicQueryReturnArrayList (query);
							if (tempArr0.Count > 0) {
								ArrayList nameRowArr = new ArrayList();
								nameRowArr = (ArrayList)tempArr0[0];
								ui.dataTable[dt0].dataRow[i].stringdata[nextp] = nameRowArr[0].ToString();
								ui.dataTable[dt0].dataRow[i].stringdata[nextp] = ui.dataTable[dt0].dataRow[i].stringdata[nextp]+" "+nameRowArr[1].ToString();
							}
						}
						// nextp advances whether or not a name was found, so every later record
						// keeps its holder name at stringdata[10+r].
						nextp++;
					}
					
					
					
					
					
					//Set competition, conference, division strings
					int tind = 0;
					// Finds the table by name instead of by slot number. If no table carries the
					// name, tind stays 0 and the search runs over table 0.
					for (int j = 0; j < ui.dataTable.Length; j++){
						// Tables are compared by name, so the lookup still works if the slot
						// numbers of the earlier tables change.
						if (ui.dataTable[j].name == "allcomps"){
							tind = j;
							break;
						}
					}
					// This is a linear scan for every team, and the first row with a matching id
					// wins.
					for (int j = 0; j < ui.dataTable[tind].numrows; j++){
						// Competitions are matched on leagueID alone, because the competition
						// table has no other key.
						if (ui.dataTable[tind].dataRow[j].intdata[0] == ui.dataTable[dt0].dataRow[i].intdata[1]){
							ui.dataTable[dt0].dataRow[i].stringdata[3] = ui.dataTable[tind].dataRow[j].stringdata[0];
							break;
						}
					}
					
					tind = 0;
					for (int j = 0; j < ui.dataTable.Length; j++){
						if (ui.dataTable[j].name == "allconferences"){
							tind = j;
							break;
						}
					}
					// The conference scan runs over slot 0 if no "allconferences" table exists,
					// since tind was reset to 0 above.
					for (int j = 0; j < ui.dataTable[tind].numrows; j++){
						// Matches on the league and conference pair, so the same conferenceID in
						// two leagues resolves to each league's own name.
						if (ui.dataTable[tind].dataRow[j].intdata[0] == ui.dataTable[dt0].dataRow[i].intdata[1]
						    &&  ui.dataTable[tind].dataRow[j].intdata[1] == ui.dataTable[dt0].dataRow[i].intdata[2]
						    ){
							ui.dataTable[dt0].dataRow[i].stringdata[4] = ui.dataTable[tind].dataRow[j].stringdata[0];
							break;
						}
					}
					
					
					tind = 0;
					for (int j = 0; j < ui.dataTable.Length; j++){
						if (ui.dataTable[j].name == "alldivisions"){
							tind = j;
							break;
						}
					}
					for (int j = 0; j < ui.dataTable[tind].numrows; j++){
						// Divisions are matched on the full league, conference and division triple
						// for the same reason.
						if (ui.dataTable[tind].dataRow[j].intdata[0] == ui.dataTable[dt0].dataRow[i].intdata[1]
						    &&  ui.dataTable[tind].dataRow[j].intdata[1] == ui.dataTable[dt0].dataRow[i].intdata[2]
						    &&  ui.dataTable[tind].dataRow[j].intdata[2] == ui.dataTable[dt0].dataRow[i].intdata[3]
						    ){
							ui.dataTable[dt0].dataRow[i].stringdata[5] = ui.dataTable[tind].dataRow[j].stringdata[0];
							break;
						}
					}
					
					bool isAvail = false;
					isAvail = true;
					if (isAvail){
						// intdata[12] is written as 1 here after already being set to 1 above.
						ui.dataTable[dt0].dataRow[i].intdata[12] = 1;
					} else {
						ui.dataTable[dt0].dataRow[i].intdata[12] = 0;
					}
					
					
					
					//flag texture
					bool success = false;
					success = true;
					if (success) {
						//get flag
						bool fromflagfile = false;
						// The flag path is the game path, the images folder and stringdata[9]
						// joined with no separator added, so ui.currGamePath must end with a
						// separator.
						string filepath = ui.currGamePath+"images/"+ui.dataTable[dt0].dataRow[i].stringdata[9];
						// A flag image file is used only when flagfromfile (intdata[15]) is 1 and
						// the file exists in the images folder under the game path.
						if (ui.dataTable[dt0].dataRow[i].intdata[15] == 1 && File.Exists(filepath)) {
							fromflagfile = true;
							// The full path is logged to the Unity console each time a file flag
							// is loaded.
							Debug.Log(filepath);
							string urlPrefix = "file:///";
							WWW www = new WWW(urlPrefix+filepath);
							// Waits for the load in 1 ms sleeps, for up to 100 steps. If the load
							// has not finished by then, fromflagfile is cleared and a flag is
							// generated from flagstyle and the three colours instead. Either way
							// textures[0] always ends up set.
							int timeoutms = 100;
							int timeoutcount = 0;
							while (!www.isDone && timeoutcount < timeoutms){
								int timesleep = 1;
								// Thread.Sleep blocks the thread running this GUI pass, so each
								// file flag can hold set-up for up to about 100 ms before it
								// either succeeds or falls back.
								System.Threading.Thread.Sleep (timesleep);
								timeoutcount += timesleep;
							}
							if (www.isDone){
								ui.dataTable[dt0].dataRow[i].textures[0] = www.texture;
							} else {
								fromflagfile = false;
							}
						}
						if (!fromflagfile) {
							// flagstyle (intdata[14]) picks the pattern for GenerateTeamFlag, and
							// the three colours below supply its fill.
							int tempflagstyle = ui.dataTable[dt0].dataRow[i].intdata[14];
							// The three colours come from floatdata[6] to [14] as primary,
							// secondary and tertiary RGB, with alpha fixed at 1.
							Color tempColor0 = new Color (ui.dataTable[dt0].dataRow[i].floatdata[6], ui.dataTable[dt0].dataRow[i].floatdata[7], ui.dataTable[dt0].dataRow[i].floatdata[8], 1);
							Color tempColor1 = new Color (ui.dataTable[dt0].dataRow[i].floatdata[9], ui.dataTable[dt0].dataRow[i].floatdata[10], ui.dataTable[dt0].dataRow[i].floatdata[11], 1);
							Color tempColor2 = new Color (ui.dataTable[dt0].dataRow[i].floatdata[12], ui.dataTable[dt0].dataRow[i].floatdata[13], ui.dataTable[dt0].dataRow[i].floatdata[14], 1);
							// The texture GenerateTeamFlag returns fills textures[0], which the
							// list row, the header and the records column all draw when no logo is
							// set.
							ui.dataTable[dt0].dataRow[i].textures[0] = GenerateTeamFlag (tempflagstyle, tempColor0, tempColor1, tempColor2, true);
						} //if !fromflagfile
						
					} //if success
					
				} //for i
				// Preselects the user's team. If that team is not among the rows, the first row
				// stays selected.
				for (int i = 0; i < ui.dataTable[dt0].numrows; i++) {
					// Matching is by teamid (intdata[0]). The user's team is highlighted only if
					// the league filter or its titles put it in the list.
					if (ui.dataTable[dt0].dataRow[i].intdata[0] == ui.userTeamID) {
						ui.dataTable[dt0].selectedRow = i;
						break;
					}
				}
			} // if resultsList3.Count>0
			
			int tind11 = 0;
			for (int j = 0; j < ui.dataTable.Length; j++){
				if (ui.dataTable[j].name == "displayteams"){
					tind11 = j;
					break;
				}
			}
			
			
			//collect all garbage
			System.GC.Collect ();
			
		} // if initialiseState
		
		
		
		
		
		
		
		//draw UI
		int myind = -1;
		// The teams table is found by name on every pass. All drawing below goes through myind, so
		// it depends on set-up having created "displayteams".
		for (int i = 0; i < ui.dataTable.Length; i++){
			if (ui.dataTable[i].name == "displayteams"){
				myind = i;
				break;
			}
		}
		
		
		//draw background
		GUI.DrawTexture (ui.bgImageRect, bgImageInGame);
		Rect tempRect0;
		tempRect0 = new Rect ();
		tempRect0.width = bgTex1.width;
		tempRect0.height = bgTex1.height;
		// bgTex1 is centred across uiRect at its own size. Example: uiRect.x 100, width 800 and a
		// 600 px texture give x = 100 + 400 - 300 = 200.
		tempRect0.x = ui.uiRect.x+0.5f*ui.uiRect.width-0.5f*tempRect0.width;
		tempRect0.y = 0;
		GUI.DrawTexture (tempRect0, bgTex1);
		
		Rect tempRect1 = ui.uiRect;
		// The scroll view reaches from uiRect.x to the design width, so its right edge, and its
		// scroll bar, sit at the far right of the layout.
		tempRect1.width = ui_design_width-ui.uiRect.x;
		
		// Begin the ScrollView
		ui.scrollViewVector = GUI.BeginScrollView(tempRect1, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");
		
		// ui.tempsingle is the running y position: each Draw helper takes the current y and
		// returns the y just under what it drew.
		ui.tempsingle = DrawGameMenus (0);
		ui.tempsingle = DrawHorizDividingLine (ui.tempsingle);
		
		// The header icon is the logo when one loaded, otherwise the flag. iconisflag tells
		// DrawPageTitleHeader which of the two it received.
		int dt32 = 0;
		// The header always shows the selected row, so a click in the list changes the header on
		// the next pass.
		if (ui.dataTable[myind].dataRow[ui.dataTable[myind].selectedRow].textures[1] != null) {
			dt32 = 1;
		}
		bool iconisflag = false;
		if (dt32 == 0){
			iconisflag = true;
		}
		
		// The title texture is passed by ref from the row's own slot, with the team's city and
		// name and the localised word Season followed by ui.currSeasonNum as the texts.
		ui.tempsingle = DrawPageTitleHeader (ui.tempsingle, ref iconsTex[22], true, getLocalisedString ("Team Statistics"), ref ui.dataTable[myind].dataRow[ui.dataTable[myind].selectedRow].textures[dt32], true
		                                             ,ui.dataTable[myind].dataRow[ui.dataTable[myind].selectedRow].stringdata[0]+" "+ui.dataTable[myind].dataRow[ui.dataTable[myind].selectedRow].stringdata[1], getLocalisedString ("Season")+" "+ui.currSeasonNum, 17, false, iconisflag);
		ui.tempsingle = DrawHorizDividingLine (ui.tempsingle);
		
		
		DrawMenuShine ();
		
		
		
		// The team list starts right under the header's dividing line.
		ui.temprect.y = ui.tempsingle;
		
		
		
		
		
		
		//draw team selector
		
		for (int i = 0; i < ui.dataTable[myind].numrows; i++){
			//draw team background
			ui.temprect.height = 35;
			// Each row spans the full uiRect width and starts at its left edge.
			ui.temprect.width = ui.uiRect.width;
			ui.temprect.x = ui.uiRect.x;
			if (i != ui.dataTable[myind].selectedRow){
				// Unselected rows use genTex15 and the selected row genTex23.
				GUI.DrawTexture (ui.temprect, genTex15);
			} else {
				GUI.DrawTexture (ui.temprect, genTex23);
			}
			
			
			
			//draw line under row
			ui.temprect2 = ui.temprect;
			ui.temprect2.height = 1;
			// The red line sits in the row's last pixel: y + 35 - 1.
			ui.temprect2.y = ui.temprect.y+ui.temprect.height-ui.temprect2.height;
			GUI.DrawTexture (ui.temprect2, redTex);
			
			
			//draw flag
			ui.temprect2 = ui.temprect;
			// The icon is 75% of the row height and square. Example: a 35 px row gives a 26.25 px
			// icon at x+15, inset 4.375 px from the top.
			ui.temprect2.height = 0.75f*ui.temprect2.height;
			ui.temprect2.width = ui.temprect2.height;
			ui.temprect2.x = ui.temprect2.x+15;
			ui.temprect2.y = ui.temprect2.y+0.5f*ui.temprect.height-0.5f*ui.temprect2.height;
			int dt1 = 0;
			// Shows the logo when present. Otherwise it shows the flag with flagBorderTex drawn
			// over it; logos get no border.
			if (ui.dataTable[myind].dataRow[i].textures[1] != null) {
				dt1 = 1;
			}
			GUI.DrawTexture (ui.temprect2, ui.dataTable[myind].dataRow[i].textures[dt1]);
			if (dt1 == 0) {
				GUI.DrawTexture (ui.temprect2, flagBorderTex);
			}
			
			
			//draw text
			
			ui.temprect2 = ui.temprect;
			// The team name label starts 90 px in and is 250 px wide, so long names with the
			// champions suffix may be clipped by that width.
			ui.temprect2.x = ui.temprect2.x+90;
			ui.temprect2.width = 250;
			
			
			string mygcstr = string.Empty;
			
			// intdata[34] is currseas_titles, so this suffix marks teams holding a title this
			// season, including those the query let in from other leagues.
			if (ui.dataTable[myind].dataRow[i].intdata[34] > 0){
				// The suffix is built from a localised string and added to the city and name on
				// both styles below.
				mygcstr = " - "+ getLocalisedString ("League Champions");
			}
			
			if (i != ui.dataTable[myind].selectedRow){
				// The selected row uses customStyle34 for its label, all other rows customStyle6.
				GUI.Label (ui.temprect2, ui.dataTable[myind].dataRow[i].stringdata[0]+" "+ui.dataTable[myind].dataRow[i].stringdata[1]+mygcstr , "customStyle6");
			} else {
				GUI.Label (ui.temprect2, ui.dataTable[myind].dataRow[i].stringdata[0]+" "+ui.dataTable[myind].dataRow[i].stringdata[1]+mygcstr , "customStyle34");
			}
			
			
			
			
			
			
			
			//draw cover button
			
			if (GUI.Button (ui.temprect, GUIContent.none, "customStyle4")) {
				// Clicks anywhere on the 35 px row land here, because the button is drawn after
				// the row's art. The new selection takes effect at once: the panel check for this
				// same row, just below, already sees it.
				ui.dataTable[myind].selectedRow = i;
				// ui.statsPageForceDBUpdate is raised on every click, including a click on the row
				// that is already selected. Nothing in this method reads it.
				ui.statsPageForceDBUpdate = true;
			}
			
			// The cursor moves down one 35 px row, so the stats panel of a selected row starts
			// right under it.
			ui.temprect.y = ui.temprect.y+ui.temprect.height;
			
			
			
			
			//draw stats
			if (i == ui.dataTable[myind].selectedRow){
				// The selected row is followed by a 1000 px panel with the three stat columns.
				// Afterwards the row position is moved past the panel so later rows draw below it.
				Rect tempRect2 = ui.uiRect;
				// The panel starts at the row's bottom edge and spans the full uiRect width.
				tempRect2.y = ui.temprect.y;
				tempRect2.height = 1000;
				Rect tempRect3 = tempRect2;
				// The working area image is drawn 1024 px tall, 24 px more than the panel height
				// that the cursor later skips.
				tempRect3.height = 1024;
				GUI.DrawTexture (tempRect3, workingAreaImage);
				Rect tempRect4;
				// The three passes of j draw the three stat columns inside the same panel.
				for (int j = 0; j < 3; j++) {
					tempRect3 = tempRect2;
					// Each column box starts 10 px below the panel top and is 50 px shorter, 950
					// px in all.
					tempRect3.y = tempRect3.y+10;
					
					tempRect3.height = tempRect3.height-50;
					
					
					tempRect3.x = tempRect3.x+10;
					// The first column sits 10 px in from the panel's left edge at the fixed 329
					// px width.
					tempRect3.width = 329;
					int datamod = 0;
					// Column 0 is the current season (datamod 0), column 1 the all-time block
					// (datamod 70) and column 2 the single-match records. Each column is 329 px
					// wide.
					if (j == 1) {
						// Example: for a panel at x = 100, column 0 starts at 110 and column 1 at
						// 110 + 329 + 10 = 449.
						tempRect3.x = tempRect3.x+tempRect3.width+10;
						datamod = 70;
					}
					if (j == 2) {
						// Column 2 is placed two column widths plus
						// _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT past column 0's x, so its gap from
						// column 1 follows that constant.
						tempRect3.x = tempRect3.x+2*tempRect3.width+_INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
					}
					tempRect4 = tempRect3;
					// genTex08 fills the whole column box before the header strip and lines are
					// drawn over it.
					GUI.DrawTexture (tempRect3, genTex08);
					float labelheight = 23;
					tempRect4.height = labelheight;
					// The header strip is 23 px tall (labelheight) in genTex11 and holds the
					// column title.
					GUI.DrawTexture (tempRect4, genTex11);
					tempRect4.height = 1;
					GUI.DrawTexture (tempRect4, blackTex);
					
					tempRect4.y = tempRect4.y+labelheight;
					// A 1 px black line is drawn at the strip's top, then another at its bottom.
					GUI.DrawTexture (tempRect4, blackTex);
					tempRect4.height = labelheight;
					// tempRect4 returns to the strip's top at full strip height so the title label
					// fills the strip.
					tempRect4.y = tempRect4.y-labelheight;
					
					tempRect4.x = tempRect4.x+5;
					if (j == 0) {
						// The titles are localised: current season, all time and records for
						// columns 0, 1 and 2.
						GUI.Label (tempRect4, getLocalisedString ("Current Season/Competition"), "customStyle5");
					} 
					if (j == 1) {
						GUI.Label (tempRect4, getLocalisedString ("All time"), "customStyle5");
					}
					if (j == 2) {
						GUI.Label (tempRect4, getLocalisedString ("Records"), "customStyle5");
					}
					
					//bottom line
					tempRect4 = tempRect3;
					tempRect4.height = 1;
					// The bottom border lies at y + 950, the bottom edge of the column box.
					tempRect4.y = tempRect3.y+tempRect3.height;
					GUI.DrawTexture (tempRect4, blackTex);
					
					//left and right lines
					tempRect4 = tempRect3;
					tempRect4.width = 1;
					GUI.DrawTexture (tempRect4, blackTex);
					// The right border lies in the last pixel column: x + 329 - 1.
					tempRect4.x = tempRect3.x+tempRect3.width-1*tempRect4.width;
					GUI.DrawTexture (tempRect4, blackTex);
					// Every stat line below uses a 250 px by 15 px label rectangle.
					tempRect4.width = 250;
					tempRect4.height = 15;
					
					//draw stats
					if (j == 2) {
						//draw records
						tempRect4.width = 250;
						string tempstring1 = string.Empty;
						
						Rect tempRect5 = tempRect3;
						tempRect5.width = 100;
						tempRect5.height = tempRect5.width;
						tempRect5.y = tempRect5.y+40;
						// The record column's team icon is 100 px square, centred in the column
						// and 40 px below its top.
						tempRect5.x = tempRect3.x+0.5f*tempRect3.width-0.5f*tempRect5.width;
						int dt3 = 0;
						if (ui.dataTable[myind].dataRow[i].textures[1] != null) {
							dt3 = 1;
						}
						GUI.DrawTexture (tempRect5, ui.dataTable[myind].dataRow[i].textures[dt3]);
						if (dt3 == 0) {
							GUI.DrawTexture (tempRect5, flagBorderTex);
						}
						// Each record takes two 17 px steps (height 15 plus 2): a label line, then
						// a value line with the holder's name at x+175.
						tempRect4.y = tempRect5.y+tempRect5.height+_INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
						int tempint2 = 0;
						string tempstr2 = string.Empty;
						// Labels are indented 10 px (3 + 7) from the column's left edge.
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Points in a match")+" : ", "customStyle5");
						// Points in a match is record r = 27: value intdata[199], holder name
						// stringdata[37].
						tempint2 = ui.dataTable[myind].dataRow[i].intdata[199];
						tempstr2 = ui.dataTable[myind].dataRow[i].stringdata[37];
						tempRect4.y += tempRect4.height+2;
						tempstring1 = tempint2.ToString ();
						// A record value of 0 reads "Not set yet". The holder name appears only
						// when the value is above 0 and the name is not empty.
						if (tempint2 == 0){
							tempstring1 = getLocalisedString ("Not set yet");
						}
						GUI.Label (tempRect4, tempstring1 , "customStyle5");
						// The holder's name shares the value's line but starts 175 px into the
						// column.
						if (tempint2 > 0 && tempstr2 != string.Empty){
							tempRect4.x = tempRect3.x+175;
							tempstring1 = tempstr2;
							GUI.Label (tempRect4, tempstr2 , "customStyle5");
						}
						
						
						// x is reset at the start of each record because the previous record may
						// have moved it to x+175 for its holder name.
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Tries in a match")+" : ", "customStyle5");
						// Tries in a match is record r = 25: value intdata[197], holder name
						// stringdata[35].
						tempint2 = ui.dataTable[myind].dataRow[i].intdata[197];
						tempstr2 = ui.dataTable[myind].dataRow[i].stringdata[35];
						tempRect4.y += tempRect4.height+2;
						tempstring1 = tempint2.ToString ();
						if (tempint2 == 0){
							tempstring1 = getLocalisedString ("Not set yet");
						}
						GUI.Label (tempRect4, tempstring1 , "customStyle5");
						if (tempint2 > 0 && tempstr2 != string.Empty){
							tempRect4.x = tempRect3.x+175;
							tempstring1 = tempstr2;
							GUI.Label (tempRect4, tempstr2 , "customStyle5");
						}
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Assists in a match")+" : ", "customStyle5");
						// Assists in a match is record r = 26: value intdata[198], holder name
						// stringdata[36].
						tempint2 = ui.dataTable[myind].dataRow[i].intdata[198];
						tempstr2 = ui.dataTable[myind].dataRow[i].stringdata[36];
						tempRect4.y += tempRect4.height+2;
						tempstring1 = tempint2.ToString ();
						if (tempint2 == 0){
							tempstring1 = getLocalisedString ("Not set yet");
						}
						GUI.Label (tempRect4, tempstring1 , "customStyle5");
						if (tempint2 > 0 && tempstr2 != string.Empty){
							tempRect4.x = tempRect3.x+175;;
							tempstring1 = tempstr2;
							GUI.Label (tempRect4, tempstr2 , "customStyle5");
						}
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Carries in a match")+" : ", "customStyle5");
						// Carries in a match is record r = 2: value intdata[174], holder name
						// stringdata[12].
						tempint2 = ui.dataTable[myind].dataRow[i].intdata[174];
						tempstr2 = ui.dataTable[myind].dataRow[i].stringdata[12];
						tempRect4.y += tempRect4.height+2;
						tempstring1 = tempint2.ToString ();
						if (tempint2 == 0){
							tempstring1 = getLocalisedString ("Not set yet");
						}
						GUI.Label (tempRect4, tempstring1 , "customStyle5");
						if (tempint2 > 0 && tempstr2 != string.Empty){
							tempRect4.x = tempRect3.x+175;
							tempstring1 = tempstr2;
							GUI.Label (tempRect4, tempstr2 , "customStyle5");
						}
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Meters in a match")+" : ", "customStyle5");
						// Meters in a match is record r = 3: value intdata[175], holder name
						// stringdata[13].
						tempint2 = ui.dataTable[myind].dataRow[i].intdata[175];
						tempstr2 = ui.dataTable[myind].dataRow[i].stringdata[13];
						tempRect4.y += tempRect4.height+2;
						tempstring1 = tempint2.ToString ();
						if (tempint2 == 0){
							tempstring1 = getLocalisedString ("Not set yet");
						}
						GUI.Label (tempRect4, tempstring1 , "customStyle5");
						if (tempint2 > 0 && tempstr2 != string.Empty){
							tempRect4.x = tempRect3.x+175;
							tempstring1 = tempstr2;
							GUI.Label (tempRect4, tempstr2 , "customStyle5");
						}
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Tackles in a match")+" : ", "customStyle5");
						// Tackles in a match is record r = 5: value intdata[177], holder name
						// stringdata[15].
						tempint2 = ui.dataTable[myind].dataRow[i].intdata[177];
						tempstr2 = ui.dataTable[myind].dataRow[i].stringdata[15];
						tempRect4.y += tempRect4.height+2;
						tempstring1 = tempint2.ToString ();
						if (tempint2 == 0){
							tempstring1 = getLocalisedString ("Not set yet");
						}
						GUI.Label (tempRect4, tempstring1 , "customStyle5");
						if (tempint2 > 0 && tempstr2 != string.Empty){
							tempRect4.x = tempRect3.x+175;
							tempstring1 = tempstr2;
							GUI.Label (tempRect4, tempstr2 , "customStyle5");
						}
						
						
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Defenders beaten in a match")+" : ", "customStyle5");
						// Defenders beaten in a match is record r = 4: value intdata[176], holder
						// name stringdata[14].
						tempint2 = ui.dataTable[myind].dataRow[i].intdata[176];
						tempstr2 = ui.dataTable[myind].dataRow[i].stringdata[14];
						tempRect4.y += tempRect4.height+2;
						tempstring1 = tempint2.ToString ();
						if (tempint2 == 0){
							tempstring1 = getLocalisedString ("Not set yet");
						}
						GUI.Label (tempRect4, tempstring1 , "customStyle5");
						if (tempint2 > 0 && tempstr2 != string.Empty){
							tempRect4.x = tempRect3.x+175;
							tempstring1 = tempstr2;
							GUI.Label (tempRect4, tempstr2 , "customStyle5");
						}
						
						
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Offloads in a match")+" : ", "customStyle5");
						// Offloads in a match is record r = 12: value intdata[184], holder name
						// stringdata[22]. The other loaded records are not drawn in this column.
						tempint2 = ui.dataTable[myind].dataRow[i].intdata[184];
						tempstr2 = ui.dataTable[myind].dataRow[i].stringdata[22];
						tempRect4.y += tempRect4.height+2;
						tempstring1 = tempint2.ToString ();
						if (tempint2 == 0){
							tempstring1 = getLocalisedString ("Not set yet");
						}
						GUI.Label (tempRect4, tempstring1 , "customStyle5");
						if (tempint2 > 0 && tempstr2 != string.Empty){
							tempRect4.x = tempRect3.x+175;
							tempstring1 = tempstr2;
							GUI.Label (tempRect4, tempstr2 , "customStyle5");
						}
						
						
						
						
					} else {
						
						
						// In totals mode mod80 stays 1 and the format is "F0", so the same
						// expressions print whole totals. Per-80 mode switches to one decimal and
						// adds the suffix.
						float mod80 = 1;
						float mod80_2 = 1;
						// formatstr controls only the scaled figures. Percentages and averages
						// below use their own fixed formats.
						string formatstr = "F0";
						string str80 = string.Empty;
						if (ui.showStatsPer80min) {
							formatstr = "F1";
							str80 = " "+getLocalisedString ("per 80 min");
							// Per-80 scaling divides the block's totmin by 60, so totmin is taken
							// as seconds. mod80 = 80 / minutes. Example: 24000 seconds is 400
							// minutes, so mod80 is 0.2 and 150 tries show as 30.0 per 80 min. When
							// totmin is 0, mod80 stays 1 and raw totals are shown with the per-80
							// suffix.
							float teammin = System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+87])/60;
							// The guard keeps mod80 at 1 when the block has no recorded time, so
							// nothing is divided by zero.
							if (teammin > 0) {
								mod80 = 80/teammin;
							}
							float teammin2 = System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+87])/60;
							if (teammin2 > 0) { 
								mod80_2 = 80/teammin2;
							}
						}
						string tempstr = string.Empty;
						
						// Matches played for the block: currseas_played at datamod 0,
						// alltime_played at datamod 70.
						int teamPlayed = ui.dataTable[myind].dataRow[i].intdata[datamod+32];
						
						tempRect4.x = tempRect3.x+3+7;
						// The first stat line starts 3 px below the 23 px header strip.
						tempRect4.y = tempRect3.y+labelheight+3;
						GUI.Label (tempRect4, getLocalisedString ("Played")+" :", "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Played is shown raw in both modes, with no per-80 scaling or suffix.
						GUI.Label (tempRect4, ui.dataTable[myind].dataRow[i].intdata[datamod+32].ToString (), "customStyle5");
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("W-L-D")+":", "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Wins, losses and draws (offsets 35, 36 and 37) are shown raw, for
						// example "8-3-1", in either mode.
						GUI.Label (tempRect4, ui.dataTable[myind].dataRow[i].intdata[datamod+35]+"-"+ui.dataTable[myind].dataRow[i].intdata[datamod+36]+"-"+ui.dataTable[myind].dataRow[i].intdata[datamod+37], "customStyle5");
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Points for")+" :", "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Points for uses score (offset 38). Example: 360 points with mod80 0.2
						// shows "72.0 per 80 min".
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+38])).ToString (formatstr)+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Points against")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Points against comes from scoreagainst, the last column of each
						// 70-column block (offset 101).
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+101])).ToString (formatstr)+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Tries")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+49])).ToString (formatstr)+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Conversions")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						float tempfloat3 = 0;
						// The percentage uses the unscaled counts; scaling both sides by mod80
						// would not change it anyway. Example: 18 conversions from 24 attempts
						// show 18/24 (75%) in totals mode.
						if (ui.dataTable[myind].dataRow[i].intdata[datamod+54] > 0) {
							// The percentage uses convsuccess (offset 57) over convattempts
							// (offset 54) and is always printed with no decimals.
							tempfloat3 = 100*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+57]) / System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+54]);
						}
						// Both sides of the fraction are scaled. Example: 18 of 24 with mod80 0.5
						// shows "9.0/12.0 (75%) per 80 min".
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+57])).ToString (formatstr)
							+ "/" + ( mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+54])).ToString (formatstr)
								+ " ("+ tempfloat3.ToString ("F0")+"%)"+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Penalty goals")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						tempfloat3 = 0;
						// Penalty goals use pengoalsuccess (offset 55) over pengoalattempts
						// (offset 52), guarded against zero attempts in the same way.
						if (ui.dataTable[myind].dataRow[i].intdata[datamod+52] > 0) {
							tempfloat3 = 100*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+55]) / System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+52]);
						}
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+55])).ToString (formatstr)+ "/" + ( mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+52])).ToString (formatstr)+ " ("+ tempfloat3.ToString ("F0")+"%)"+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Drop goals")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						tempfloat3 = 0;
						// Drop goals use dropgoalsuccess (offset 56) over dropgoalattempts (offset
						// 53).
						if (ui.dataTable[myind].dataRow[i].intdata[datamod+53] > 0) {
							tempfloat3 = 100*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+56]) / System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+53]);
						}
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+56])).ToString (formatstr)+ "/" + ( mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+53])).ToString (formatstr)+ " ("+ tempfloat3.ToString ("F0")+"%)"+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Possession")+ " :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Possession and territory are summed per-match percentages, so dividing
						// by matches played gives the average percentage. They are never scaled to
						// 80 minutes. Example: 55, 48 and 62 over three matches show 55. With no
						// matches played the value shows 0.
						float mod80_3 = 0;
						if (teamPlayed > 0) {
							mod80_3 = System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+41]) / System.Convert.ToSingle (teamPlayed);
						}
						// The average is printed with no decimals and no per-80 suffix in either
						// mode.
						tempstr = (mod80_3).ToString ("F0");
						
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Territory")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						mod80_3 = 0;
						if (teamPlayed > 0) {
							// Territory averages percentterritory (offset 42) over matches played
							// in the same way as possession.
							mod80_3 = System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+42]) / System.Convert.ToSingle (teamPlayed);
						}
						tempstr = (mod80_3).ToString ("F0");
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Redzone time (min:sec)")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Red zone time (offset 43) is held in seconds, scaled by mod80 and
						// rounded before secondsToClockString formats it. Example: 600 seconds
						// with mod80 0.2 becomes 120 seconds.
						tempstr = viewerMainLoop.secondsToClockString (Mathf.RoundToInt (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+43])))+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Tackles (made/attempted)")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Attempted tackles are made plus missed. Example: 90 made and 10 missed
						// show 90/100 (90%).
						int nttackles = ui.dataTable[myind].dataRow[i].intdata[datamod+47]+ui.dataTable[myind].dataRow[i].intdata[datamod+48];
						tempfloat3 = 0;
						if (nttackles > 0) {
							// The success rate uses unscaled made tackles over made plus missed
							// and shows 0% when no tackle was attempted.
							tempfloat3 = 100*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+47]) / System.Convert.ToSingle (nttackles);
						}
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+47])).ToString (formatstr)+ "/" + ( mod80*System.Convert.ToSingle (nttackles)).ToString (formatstr)+ " ("+ tempfloat3.ToString ("F0")+"%)"+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Offloads")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Offloads read offset 58 of the block and are scaled like the other
						// counts.
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+58])).ToString (formatstr)+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Turnovers")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Turnovers read offset 59.
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+59])).ToString (formatstr)+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Carries")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Carries read offset 60, the same count that is the divisor for meters
						// per carry below.
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+60])).ToString (formatstr)+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Running meters")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Running meters read offset 62 and are scaled by mod80 like a count.
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+62])).ToString (formatstr)+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Running meters per carry")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Meters per carry is a ratio of two totals, so it ignores mod80 and
						// always shows one decimal. Example: 450 meters over 100 carries shows
						// 4.5. With no carries it shows 0.0.
						float mod80_4 = 0;
						if (ui.dataTable[myind].dataRow[i].intdata[datamod+60] > 0) {
							mod80_4 = System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+62]) / System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+60]);
						}
						tempstr = (mod80_4).ToString ("F1");
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Tackle breaks")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Tackle breaks read offset 61.
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+61])).ToString (formatstr)+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Defenders beaten")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Defenders beaten read offset 88, in the part of the block after totmin.
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+88])).ToString (formatstr)+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Passes (thrown/hit target)")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						tempfloat3 = 0;
						if (ui.dataTable[myind].dataRow[i].intdata[datamod+50] > 0) {
							// The pass rate is passeshittarget (offset 89) over passes (offset
							// 50), so the first figure printed is completed passes and the second
							// is passes thrown.
							tempfloat3 = 100*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+89]) / System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+50]);
						}
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+89])).ToString (formatstr)+ "/" + ( mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+50])).ToString (formatstr)+ " ("+ tempfloat3.ToString ("F0")+"%)"+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Handling errors")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Handling errors read offset 76.
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+76])).ToString (formatstr)+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Penalties conceded")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// Penalties conceded read the totpenalties column (offset 72) rather than
						// adding up the separate penalty types.
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+72])).ToString (formatstr)+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Lineouts (thrown/hit target)")+" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						tempfloat3 = 0;
						if (ui.dataTable[myind].dataRow[i].intdata[datamod+78] > 0) {
							// The lineout rate is lineoutthrowhitjumper (offset 100) over
							// lineoutthrows (offset 78).
							tempfloat3 = 100*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+100]) / System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+78]);
						}
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+100])).ToString (formatstr)+ "/" + ( mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+78])).ToString (formatstr)+ " ("+ tempfloat3.ToString ("F0")+"%)"+str80;
						
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						
						tempRect4.x = tempRect3.x+3+7;
						tempRect4.y += tempRect4.height+2;
						GUI.Label (tempRect4, getLocalisedString ("Penalised at Scrum") +" :" , "customStyle5");
						tempRect4.y += tempRect4.height+2;
						// The scrum figure adds scrumpenalties and scrumpenaltiesdef for the
						// block, each scaled by mod80.
						tempstr = (mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+95]) + mod80*System.Convert.ToSingle (ui.dataTable[myind].dataRow[i].intdata[datamod+99])).ToString (formatstr)+str80;
						GUI.Label (tempRect4, tempstr , "customStyle5");
						
						
						// The playoff, titles and grand championship lines appear only in the
						// all-time column.
						if (j == 1) {
							tempRect4.x = tempRect3.x+3+7;
							tempRect4.y += tempRect4.height+2;
							GUI.Label (tempRect4, getLocalisedString ("Playoff Seasons") +" :", "customStyle64");
							tempRect4.y += tempRect4.height+2;
							// These are fixed indexes into the all-time block, not offsets from
							// datamod: intdata[103] is alltime_playoffseasons and intdata[104] is
							// alltime_titles. They are drawn only in the all-time column.
							tempstr = (ui.dataTable[myind].dataRow[i].intdata[103]).ToString ();
							GUI.Label (tempRect4, tempstr , "customStyle64");
							
							tempRect4.x = tempRect3.x+3+7;
							tempRect4.y += tempRect4.height+2;
							GUI.Label (tempRect4, getLocalisedString ("League Titles") +" :" , "customStyle64");
							tempRect4.y += tempRect4.height+2;
							tempstr = (ui.dataTable[myind].dataRow[i].intdata[104]).ToString ();
							GUI.Label (tempRect4, tempstr , "customStyle64");
							
							if (ui.isLiveGame) {
								tempRect4.x = tempRect3.x+3+7;
								tempRect4.y += tempRect4.height+2;
								GUI.Label (tempRect4, getLocalisedString ("Grand Championships") +" :" , "customStyle64");
								tempRect4.x = tempRect3.x+152;
								// intdata[259] is alltime_grandtitles (column 279). It is drawn on
								// the label's own line at x+152 rather than on the next line.
								tempstr = (ui.dataTable[myind].dataRow[i].intdata[259]).ToString ();
								// The value uses the row's y, so the count sits beside its label,
								// and the label and value together take one 17 px step instead of
								// two.
								GUI.Label (tempRect4, tempstr , "customStyle64");
							}
						} //if j == 1
						
					} //else
					
				} //for j
				// The button shows the mode in use and flips it on click. The columns above were
				// already drawn in the old mode, so the change shows on the next GUI pass.
				string tempstr1 = getLocalisedString ("Totals");
				// The button text names the mode in use, not the mode a click switches to.
				if (ui.showStatsPer80min) {
					tempstr1 = getLocalisedString ("Per 80 min");
				}
				tempRect4 = tempRect2;
				tempRect4.width = 100;
				// The button height comes from _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT, and its
				// width is fixed at 100 px.
				tempRect4.height = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				// The button is right-aligned in the panel and kept clear of the scroll bar by
				// subtracting scrollBarwidth.
				tempRect4.x = tempRect2.x+tempRect2.width-tempRect4.width-ui.scrollBarwidth-10;
				// The button sits 10 px above the panel's bottom edge, inside the 1000 px that the
				// cursor skips afterwards.
				tempRect4.y = tempRect2.y+tempRect2.height-tempRect4.height-10;
				if (GUI.Button (tempRect4, tempstr1, "customStyle7")) {
					// Only ui.showStatsPer80min changes; mod80 and the labels are worked out again
					// from it on the next pass.
					ui.showStatsPer80min = !ui.showStatsPer80min;
				}
				// The cursor skips the 1000 px panel height, not the 1024 px background, so rows
				// drawn after the panel start 1000 px below its top.
				ui.temprect.y = tempRect2.y+tempRect2.height;
			} //if
		} //for i
		
		// The height measured here reaches BeginScrollView only on the next pass, because this
		// pass already opened its scroll view with the earlier value.
		ui.uiTotContentRect.height = ui.temprect.y;
		
		
		// DrawFooter returns the new total height, and the footer shine is drawn 72.75 px above
		// that bottom.
		ui.uiTotContentRect.height = DrawFooter (ui.uiTotContentRect.height);
		// The footer shine is placed 72.75 px above the bottom returned by DrawFooter.
		DrawFooterShine (ui.uiTotContentRect.height-72.75f);
		
		// End the ScrollView
		GUI.EndScrollView ();	
		// The state switch happens only while no popup is open. Setting initialiseState makes the
		// next screen run its set-up block once. When a popup was requested, the flag is cleared
		// again and popup 37 opens, so a popup request on its own does not rerun the set-up block
		// of this screen.
		if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested) {
			// While a popup is open, a requested state change or popup request waits and is tried
			// again on each pass until the popup closes.
			if (!ui.popupDialogueEnabled) {
				ui.currState = ui.requestedState;
				ui.initialiseState = true;
				if (ui.inGameCustPopUpRequested) {
					ui.inGameCustPopUpRequested = false;
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					// Popup 37 opens with ui.initialisePopUp set, so the popup runs its own set-up
					// on its first pass.
					ui.popupID = 37;
					// The popup's count-up timer starts from 0 each time popup 37 is opened here.
					ui.uiCountUpTimer = 0;
					ui.initialiseState = false;
				}
			}
		}
	}


}

/*
 * Draws the player movements screen: recent player sales are listed one page at a time under the
 * user's team header, and the selected row opens a player card with a sort list inside it. The
 * method runs on every GUI call. While ui.initialiseState is set, it first queries the database
 * and fills fixed slots of the shared ui.dataTable and ui.playerTable arrays with competitions,
 * conferences, divisions, the user team, one page of sales and a list of sort options, then clears
 * the flag. Every call then finds those tables by name and draws from them. The page buttons and
 * state changes set ui.initialiseState again, so the next call reloads. Sorting rebuilds the
 * visible tables from copies kept in their first-loaded order.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Threading;
using Ionic.Zip;
using UnityEngine.SceneManagement;

public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Runs as part of the GUI loop, so it can run several times a frame. The loading block writes
	/// fixed slots 0 to 6 of ui.dataTable and slots 0 and 1 of ui.playerTable. Both arrays must be
	/// at least that long before this screen is first shown.
	/// </summary>
	void PlayerMovementScreen() {
		// Loading happens only while this flag is set. Clearing it first means later calls in the
		// same frame skip the queries. Anything that sets it back to true, such as the page
		// buttons or a state change at the bottom, forces a full reload on the next call.
		if(ui.initialiseState) {
			ui.initialiseState = false;
			
			// The unread email count is refreshed on every reload of this screen, not on every
			// draw.
			ui.emailsTotUnread = getUnreadEmailCount();
			
			if(ui.isLiveGame) {
				ui.currLeagueID = ui.GRMuserLeagueID;
			}

			// recentMessageID is reset on each reload of this screen.
			ui.recentMessageID = 0;
			
			ui.currLeagueID = ui.userLeagueID;
			// The round and season come from the league held in ui.currLeagueID at this point. The
			// season number is shown in the page header as "Season N".
			ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
			ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
			
			// Fixed menu highlights for this screen. The second menu uses a different index in a
			// live game than offline.
			ui.menu1SelectedItemIndex = 1;
			
			if(!ui.isLiveGame) {
				ui.menu2SelectedItemIndex = 4;
			}
			else {
				ui.menu2SelectedItemIndex = 3;
			}
			
			// Scroll positions return to the top on reload. The content height starts at the view
			// height and is replaced at the end of the call by the real height of the drawn list.
			ui.scrollViewVector = Vector2.zero;
			ui.uiTotContentRect.height = ui.uiRect.height;
			for(int i = 0; i < ui.dataTable.Length; i++) {
				ui.dataTable[i].scrollViewVector = Vector2.zero;
			}

			// The player card starts face up and cannot be flipped. Both flags are passed straight
			// to DrawPlayerCard.
			ui.flipPlayerCard = false;
			ui.canflipPlayerCard = false;
			
			ui.showStatsPer80min = false;
			
			int tempCurrentTable = 0;
			string currSQLString;
			ArrayList arrlist;
			ArrayList tempList;

				// Despite its name, this is the slot index in ui.playerTable (slot 0) that holds
				// the visible sale players, not a row count.
				int dataRowCount_playersales = 0;
				
				// Pages hold 100 sales. totPlayerSales stays at -1 when the count query returns no
				// row. The "+" button's lowest next index is 1, so with -1 the page can never
				// advance.
				ui.numPlayerSalesPerPage = 100;
				ui.totPlayerSales = -1;
				
				currSQLString = "SELECT COUNT(*) from playersales";
				
				arrlist = new ArrayList();	
				arrlist = ui.db.BasicQueryReturnArrayList(currSQLString);
				if(arrlist.Count > 0) {
					tempList = new ArrayList();
					tempList = (ArrayList)arrlist[0];
					// The count covers the whole playersales table, not just the current page. The
					// "+" button compares against it to stop past the last page.
					ui.totPlayerSales = System.Convert.ToInt32(tempList[0].ToString());
				}
				
				Debug.Log(ui.totPlayerSales);
				
				//all competitions
				currSQLString = "SELECT leagueID, name FROM leaguedetials;";
				
				// Table slot 0, "allcomps": one row per competition, with intdata[0] the leagueID,
				// intdata[1] the constant 1 and stringdata[0] the name. When the query returns
				// nothing, the slot keeps whatever an earlier screen left in it.
				arrlist = new ArrayList();
				arrlist = ui.db.BasicQueryReturnArrayList(currSQLString);
				if(arrlist.Count > 0) {
					tempCurrentTable = 0;
					ui.dataTable[tempCurrentTable].name = "allcomps";
					ui.dataTable[tempCurrentTable].numrows = arrlist.Count;
					ui.dataTable[tempCurrentTable].selectedRow = 0;
					ui.dataTable[tempCurrentTable].dataRow = new tableRow[ui.dataTable[tempCurrentTable].numrows];
					
					for(int i = 0; i < arrlist.Count; i++) {
						tempList = new ArrayList();
						tempList = (ArrayList)arrlist[i];
						
						ui.dataTable[tempCurrentTable].dataRow[i].intdata = new int[2];
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata = new string[1];
						
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = System.Convert.ToInt32(tempList[0].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[1] = 1;
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = tempList[1].ToString();
					}
					
					// Preselects the competition whose leagueID is 1. If there is none,
					// selectedRow stays at 0.
					for(int i = 0; i < ui.dataTable[tempCurrentTable].numrows; i++) {
						if(ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] == 1) {
							ui.dataTable[tempCurrentTable].selectedRow = i;
							break;
						}
					}
				}
				
				//all conferences
				currSQLString = "SELECT leagueID, conferenceID, name FROM conferencenames;";
				
				arrlist = new ArrayList();
				arrlist = ui.db.BasicQueryReturnArrayList(currSQLString);
				// Table slot 1, "allconferences", is keyed by the pair leagueID in intdata[0] and
				// conferenceID in intdata[1], with the name in stringdata[0].
				if(arrlist.Count > 0) {
					tempCurrentTable = 1;
					ui.dataTable[tempCurrentTable].name = "allconferences";
					ui.dataTable[tempCurrentTable].numrows = arrlist.Count;
					ui.dataTable[tempCurrentTable].selectedRow = 0;
					ui.dataTable[tempCurrentTable].dataRow = new tableRow[ui.dataTable[tempCurrentTable].numrows];
					
					for(int i = 0; i < arrlist.Count; i++) {
						tempList = new ArrayList();
						tempList = (ArrayList)arrlist[i];
						
						ui.dataTable[tempCurrentTable].dataRow[i].intdata = new int[2];
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata = new string[1];
						
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = System.Convert.ToInt32(tempList[0].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[1] = System.Convert.ToInt32(tempList[1].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = tempList[2].ToString();
					}
				}
				
				//all divisions
				currSQLString = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
				
				arrlist = new ArrayList();
				arrlist = ui.db.BasicQueryReturnArrayList(currSQLString);
				// Table slot 2, "alldivisions", is keyed by leagueID, conferenceID and divisionID
				// in intdata[0..2], with the name in stringdata[0].
				if(arrlist.Count > 0) {
					tempCurrentTable = 2;
					ui.dataTable[tempCurrentTable].name = "alldivisions";
					ui.dataTable[tempCurrentTable].numrows = arrlist.Count;
					ui.dataTable[tempCurrentTable].selectedRow = 0;
					ui.dataTable[tempCurrentTable].dataRow = new tableRow[ui.dataTable[tempCurrentTable].numrows];
					
					for(int i = 0; i < arrlist.Count; i++) {
						tempList = new ArrayList();
						tempList = (ArrayList)arrlist[i];
						
						ui.dataTable[tempCurrentTable].dataRow[i].intdata = new int[3];
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata = new string[1];
						
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = System.Convert.ToInt32(tempList[0].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[1] = System.Convert.ToInt32(tempList[1].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[2] = System.Convert.ToInt32(tempList[2].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = tempList[3].ToString();
					}
				}
				
				//user team details
				currSQLString = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, team_logo_file FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";
				
				// Loads the user's own team by ui.userTeamID into table slot 3, "displayteams".
				// Its column positions, 0 to 50, follow the SELECT list exactly, and every index
				// below depends on that order.
				arrlist = new ArrayList();
				arrlist = ui.db.BasicQueryReturnArrayList(currSQLString);
				if(arrlist.Count > 0) {
					tempCurrentTable = 3;
					ui.dataTable[tempCurrentTable].name = "displayteams";
					ui.dataTable[tempCurrentTable].numrows = arrlist.Count;
					ui.dataTable[tempCurrentTable].selectedRow = 0;
					ui.dataTable[tempCurrentTable].dataRow = new tableRow[ui.dataTable[tempCurrentTable].numrows];
					
					for(int i = 0; i < arrlist.Count; i++) {
						tempList = new ArrayList();
						tempList = (ArrayList)arrlist[i];
						
						// Row layout: 32 ints, 15 floats, 11 strings and two textures. Texture 0
						// holds the team flag and texture 1 the team logo. The header reads both.
						ui.dataTable[tempCurrentTable].dataRow[i].intdata = new int[32];
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata = new float[15];
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata = new string[11];
						ui.dataTable[tempCurrentTable].dataRow[i].textures = new Texture2D[2];
						
						// Both texture slots are emptied before reloading. Unused assets are
						// released each time a slot is cleared, so a flag or logo from an earlier
						// load can be freed.
						for(int t = 0; t < ui.dataTable[tempCurrentTable].dataRow[i].textures.Length; t++) {
							ui.dataTable[tempCurrentTable].dataRow[i].textures[t] = null;
							Resources.UnloadUnusedAssets();
						}
						
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = System.Convert.ToInt32(tempList[0].ToString()); //teamid
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[1] = System.Convert.ToInt32(tempList[1].ToString()); //leagueID
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[2] = System.Convert.ToInt32(tempList[2].ToString()); //conferenceID
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[3] = System.Convert.ToInt32(tempList[3].ToString()); //divisionID
						// intdata[4..11] take columns 7 to 14. These are the eight *_level columns
						// in SELECT order, from stad_level to marketing_level.
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[4] = System.Convert.ToInt32(tempList[7].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[5] = System.Convert.ToInt32(tempList[8].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[6] = System.Convert.ToInt32(tempList[9].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[7] = System.Convert.ToInt32(tempList[10].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[8] = System.Convert.ToInt32(tempList[11].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[9] = System.Convert.ToInt32(tempList[12].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[10] = System.Convert.ToInt32(tempList[13].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[11] = System.Convert.ToInt32(tempList[14].ToString());
						// intdata[13..15] hold coachid, flagstyle and flagfromfile. flagstyle
						// feeds the generated flag, and flagfromfile equal to 1 asks for a flag
						// image on disk.
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[13] = System.Convert.ToInt32(tempList[21].ToString()); //coachid
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[14] = System.Convert.ToInt32(tempList[22].ToString()); //flagstyle
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[15] = System.Convert.ToInt32(tempList[23].ToString()); //flagfromfile
						// intdata[16..31] take columns 34 to 49. These are the eight
						// *_alter_time_rem values followed by the eight *_alter_direction values,
						// both in the same facility order as the levels.
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[16] = System.Convert.ToInt32(tempList[34].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[17] = System.Convert.ToInt32(tempList[35].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[18] = System.Convert.ToInt32(tempList[36].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[19] = System.Convert.ToInt32(tempList[37].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[20] = System.Convert.ToInt32(tempList[38].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[21] = System.Convert.ToInt32(tempList[39].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[22] = System.Convert.ToInt32(tempList[40].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[23] = System.Convert.ToInt32(tempList[41].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[24] = System.Convert.ToInt32(tempList[42].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[25] = System.Convert.ToInt32(tempList[43].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[26] = System.Convert.ToInt32(tempList[44].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[27] = System.Convert.ToInt32(tempList[45].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[28] = System.Convert.ToInt32(tempList[46].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[29] = System.Convert.ToInt32(tempList[47].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[30] = System.Convert.ToInt32(tempList[48].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[31] = System.Convert.ToInt32(tempList[49].ToString());
						
						//team logo
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[10] = tempList[50].ToString();
						
						// The logo is looked up in Resources under "teamlogos/" plus the logo file
						// name. If nothing loads, texture 1 stays null, and the header then shows
						// the flag instead.
						if(Resources.Load("teamlogos/" + ui.dataTable[tempCurrentTable].dataRow[i].stringdata[10]) != null) {
							ui.dataTable[tempCurrentTable].dataRow[i].textures[1] = Resources.Load("teamlogos/" + ui.dataTable[tempCurrentTable].dataRow[i].stringdata[10]) as Texture2D;
						}
						
						// intdata[12] is set to the constant 1 and is not read from the query.
						ui.dataTable[tempCurrentTable].dataRow[i].intdata[12] = 1;
						
						// floatdata[0..4] take columns 15 to 19 (team, forwards, backs, scrum and
						// lineout OVR). floatdata[5] takes init_funds from column 6, and
						// floatdata[6..14] take the nine flag colour channels from columns 25 to
						// 33.
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[0] = System.Convert.ToSingle(tempList[15].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[1] = System.Convert.ToSingle(tempList[16].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[2] = System.Convert.ToSingle(tempList[17].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[3] = System.Convert.ToSingle(tempList[18].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[4] = System.Convert.ToSingle(tempList[19].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[5] = System.Convert.ToSingle(tempList[6].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[6] = System.Convert.ToSingle(tempList[25].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[7] = System.Convert.ToSingle(tempList[26].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[8] = System.Convert.ToSingle(tempList[27].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[9] = System.Convert.ToSingle(tempList[28].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[10] = System.Convert.ToSingle(tempList[29].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[11] = System.Convert.ToSingle(tempList[30].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[12] = System.Convert.ToSingle(tempList[31].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[13] = System.Convert.ToSingle(tempList[32].ToString());
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata[14] = System.Convert.ToSingle(tempList[33].ToString());
						
						// stringdata[0] and [1] hold the team city and name. The header joins them
						// with a space.
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = tempList[4].ToString();
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[1] = tempList[5].ToString();
						
						float initFunds = System.Convert.ToSingle(tempList[6].ToString());
						// stringdata[2] holds the same init_funds value as floatdata[5], formatted
						// by floatToCurrencyString for display.
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[2] = floatToCurrencyString(initFunds, 2);
						
						// Slots 3, 4 and 5 start empty and are filled by the name lookups below.
						// Slots 7 and 8 stay empty. Slot 6 holds the country and slot 9 the flag
						// file name.
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[3] = string.Empty;
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[4] = string.Empty;
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[5] = string.Empty;
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[6] = tempList[20].ToString();
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[7] = string.Empty;
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[8] = string.Empty;
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[9] = tempList[24].ToString();
						
						//competition name
						int tableindex_allcomps = 0;
						// Finds the competitions table by name. If no table carries that name, the
						// index stays 0, which is the slot the competitions query writes to.
						for(int t = 0; t < ui.dataTable.Length; t++) {
							if(ui.dataTable[t].name == "allcomps") {
								tableindex_allcomps = t;
								break;
							}
						}
						
						// Fills stringdata[3] with the competition name that matches the team's
						// leagueID. If no competition matches, the string stays empty.
						for(int t = 0; t < ui.dataTable[tableindex_allcomps].numrows; t++) {
							if(ui.dataTable[tableindex_allcomps].dataRow[t].intdata[0] == ui.dataTable[tempCurrentTable].dataRow[i].intdata[1]) {
								ui.dataTable[tempCurrentTable].dataRow[i].stringdata[3] = ui.dataTable[tableindex_allcomps].dataRow[t].stringdata[0];
								break;
							}
						}
						
						//conference name
						int tableindex_allconferences = 0;
						for(int t = 0; t < ui.dataTable.Length; t++) {
							if(ui.dataTable[t].name == "allconferences") {
								tableindex_allconferences = t;
								break;
							}
						}
						
						for(int t = 0; t < ui.dataTable[tableindex_allconferences].numrows; t++) {
							// Conference IDs are compared together with the league ID, so the same
							// conferenceID under another league does not match. The first matching
							// pair fills stringdata[4].
							if(ui.dataTable[tableindex_allconferences].dataRow[t].intdata[0] == ui.dataTable[tempCurrentTable].dataRow[i].intdata[1] && ui.dataTable[tableindex_allconferences].dataRow[t].intdata[1] == ui.dataTable[tempCurrentTable].dataRow[i].intdata[2]) {
								ui.dataTable[tempCurrentTable].dataRow[i].stringdata[4] = ui.dataTable[tableindex_allconferences].dataRow[t].stringdata[0];
								break;
							}
						}
						
						//division name
						int tableindex_alldivisions = 0;
						for(int t = 0; t < ui.dataTable.Length; t++) {
							if(ui.dataTable[t].name == "alldivisions") {
								tableindex_alldivisions = t;
								break;
							}
						}
						
						for(int t = 0; t < ui.dataTable[tableindex_alldivisions].numrows; t++) {
							// Divisions must match on all three of league, conference and division
							// before the name is copied into stringdata[5].
							if(ui.dataTable[tableindex_alldivisions].dataRow[t].intdata[0] == ui.dataTable[tempCurrentTable].dataRow[i].intdata[1] && ui.dataTable[tableindex_alldivisions].dataRow[t].intdata[1] == ui.dataTable[tempCurrentTable].dataRow[i].intdata[2] && ui.dataTable[tableindex_alldivisions].dataRow[t].intdata[2] == ui.dataTable[tempCurrentTable].dataRow[i].intdata[3]) {
								ui.dataTable[tempCurrentTable].dataRow[i].stringdata[5] = ui.dataTable[tableindex_alldivisions].dataRow[t].stringdata[0];
								break;
							}
						}
						
						//team flag, from file if set, otherwise generated
						bool loadedFlagFromFile = false;
						// The flag image path is ui.currGamePath followed by "images/" and the
						// flag file name from the teams row.
						string flagFilePath = ui.currGamePath + "images/" + ui.dataTable[tempCurrentTable].dataRow[i].stringdata[9];
						
						// A file flag is tried only when flagfromfile is 1 and the file exists. In
						// every other case the flag is generated from its style and colours.
						if(ui.dataTable[tempCurrentTable].dataRow[i].intdata[15] == 1 && File.Exists(flagFilePath)) {
							loadedFlagFromFile = true;
							
							Debug.Log(flagFilePath);
							
							// WWW loads asynchronously, so the main thread is held here. It polls
							// isDone after each 1 ms sleep, for at most 100 sleep steps. Time
							// spent outside Sleep is not counted, so the real wait can be longer
							// than 100 ms.
							WWW flagWWW = new WWW("file:///" + flagFilePath);
							
							int maxWaitMs = 100;
							int waitedMs = 0;
							while(!flagWWW.isDone && waitedMs < maxWaitMs) {
								int waitStepMs = 1;
								Thread.Sleep(waitStepMs);
								waitedMs += waitStepMs;
							}
							
							// If the file has not finished loading within that budget,
							// loadedFlagFromFile is reset. The generated flag below then takes its
							// place.
							if(flagWWW.isDone) {
								ui.dataTable[tempCurrentTable].dataRow[i].textures[0] = flagWWW.texture;
							}
							else {
								loadedFlagFromFile = false;
							}
						}
						
						// The generated flag uses flagstyle and the three RGB colour triples from
						// floatdata[6..14], each with alpha fixed at 1.
						if(!loadedFlagFromFile) {
							int flagStyle = ui.dataTable[tempCurrentTable].dataRow[i].intdata[14];
							Color flagPrimColor = new Color(ui.dataTable[tempCurrentTable].dataRow[i].floatdata[6], ui.dataTable[tempCurrentTable].dataRow[i].floatdata[7], ui.dataTable[tempCurrentTable].dataRow[i].floatdata[8], 1.0f);
							Color flagSecColor = new Color(ui.dataTable[tempCurrentTable].dataRow[i].floatdata[9], ui.dataTable[tempCurrentTable].dataRow[i].floatdata[10], ui.dataTable[tempCurrentTable].dataRow[i].floatdata[11], 1.0f);
							Color flagTertColor = new Color(ui.dataTable[tempCurrentTable].dataRow[i].floatdata[12], ui.dataTable[tempCurrentTable].dataRow[i].floatdata[13], ui.dataTable[tempCurrentTable].dataRow[i].floatdata[14], 1.0f);
							ui.dataTable[tempCurrentTable].dataRow[i].textures[0] = GenerateTeamFlag(flagStyle, flagPrimColor, flagSecColor, flagTertColor, true);
						}
					}
					
					// The selected row is the one whose teamid equals ui.userTeamID. With the
					// single-row query this is row 0.
					for(int i = 0; i < ui.dataTable[tempCurrentTable].numrows; i++) {
						if(ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] == ui.userTeamID) {
							ui.dataTable[tempCurrentTable].selectedRow = i;
							break;
						}
					}
				}
				
				// LIMIT takes an offset and a count. The offset is 100 × (page − 1): page 1 reads
				// rows 0 to 99, and page 3 starts at row 200. Rows run from the newest season and
				// round down, with ties ordered by first name. Columns 0 to 44 fill the player and
				// columns 45 to 53 the sale record; 54 is the country and 55 to 58 the training
				// fractions and injury.
				currSQLString = "SELECT playerid, listingteamid, firstname, surname, age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ovr, emv, retirementage, prefposid, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, saleid, leagueid, seasonnum, roundnum, playerid, listingteamid, viewingteamid, viewingteamoffercontract, viewingteamoffervalue, country, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, injurytype, injuryweeksremaining FROM playersales ORDER BY seasonnum DESC, roundnum DESC, firstname LIMIT " + (ui.numPlayerSalesPerPage * (ui.currPlayerSalesPage - 1)).ToString() + ", " + ui.numPlayerSalesPerPage.ToString() + ";";
				
				arrlist = new ArrayList();
				arrlist = ui.db.BasicQueryReturnArrayList(currSQLString);
				
				// Slot 0 of ui.playerTable is reset on every reload. With no sales on the page,
				// numPlayers is 0 and selectedRow is -1, so no row is highlighted and no card is
				// drawn.
				dataRowCount_playersales = 0;
				
				ui.playerTable[dataRowCount_playersales].name = "playertable";
				ui.playerTable[dataRowCount_playersales].numPlayers = 0;
				ui.playerTable[dataRowCount_playersales].selectedRow = -1;
				
				// Table slot 4 and the player array are rebuilt only when the page returned sales.
				// Both hold one entry per sale row, in the same order, and the sort relies on that
				// alignment.
				if(arrlist.Count > 0) {					
					ui.playerTable[dataRowCount_playersales].numPlayers = arrlist.Count;
					ui.playerTable[dataRowCount_playersales].players = new playerData[ui.playerTable[dataRowCount_playersales].numPlayers];
					ui.playerTable[dataRowCount_playersales].selectedRow = 0;
					
					tempCurrentTable = 4;
					// Named here first. Each pass of the loop below renames it "playersalesdata",
					// which is the name the per-call lookup searches for.
					ui.dataTable[tempCurrentTable].name = "playersaledata";
					ui.dataTable[tempCurrentTable].numrows = arrlist.Count;
					
					ui.dataTable[tempCurrentTable].selectedRow = 0;
					
					ui.dataTable[tempCurrentTable].dataRow = new tableRow[ui.dataTable[tempCurrentTable].numrows];
					
					for(int i = 0; i < ui.playerTable[dataRowCount_playersales].numPlayers; i++) {
						tempList = new ArrayList();	
						tempList = (ArrayList)arrlist[i];
						
						// Only the ID, listing team, first name and surname come from columns 0 to
						// 3. trycelebration is fixed at 0 for every sale player.
						ui.playerTable[dataRowCount_playersales].players[i].ID = System.Convert.ToInt32(tempList[0].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].leagueTeamID = System.Convert.ToInt32(tempList[1].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].firstname = tempList[2].ToString();
						ui.playerTable[dataRowCount_playersales].players[i].lastname = tempList[3].ToString();
						ui.playerTable[dataRowCount_playersales].players[i].trycelebration = 0;
						// The physical and skill attributes come from columns 4 to 32 in SELECT
						// order. Age is read as an integer and all the others as floats.
						ui.playerTable[dataRowCount_playersales].players[i].attributes.age = System.Convert.ToInt32(tempList[4].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.height = System.Convert.ToSingle(tempList[5].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.weight = System.Convert.ToSingle(tempList[6].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.speed = System.Convert.ToSingle(tempList[7].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.acceleration = System.Convert.ToSingle(tempList[8].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.awareness = System.Convert.ToSingle(tempList[9].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.discipline = System.Convert.ToSingle(tempList[10].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.fitness = System.Convert.ToSingle(tempList[11].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.tackling = System.Convert.ToSingle(tempList[12].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.agility = System.Convert.ToSingle(tempList[13].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.elusiveness = System.Convert.ToSingle(tempList[14].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.fend = System.Convert.ToSingle(tempList[15].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.breaktackle = System.Convert.ToSingle(tempList[16].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.strength = System.Convert.ToSingle(tempList[17].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.handling = System.Convert.ToSingle(tempList[18].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.highball = System.Convert.ToSingle(tempList[19].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.lineoutjumping = System.Convert.ToSingle(tempList[20].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.lineoutthrow = System.Convert.ToSingle(tempList[21].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.rucking = System.Convert.ToSingle(tempList[22].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.scrummaging = System.Convert.ToSingle(tempList[23].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.form = System.Convert.ToSingle(tempList[24].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.passing = System.Convert.ToSingle(tempList[25].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.kicking = System.Convert.ToSingle(tempList[26].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.goalkicking = System.Convert.ToSingle(tempList[27].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.finesse = System.Convert.ToSingle(tempList[28].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.injury = System.Convert.ToSingle(tempList[29].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.offloads = System.Convert.ToSingle(tempList[30].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.bodyfat = System.Convert.ToSingle(tempList[31].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].attributes.leadership = System.Convert.ToSingle(tempList[32].ToString());
						
						// attributesInit is set equal to attributes at load time, so both start
						// with the same values for every sale player.
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.age = ui.playerTable[dataRowCount_playersales].players[i].attributes.age;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.height = ui.playerTable[dataRowCount_playersales].players[i].attributes.height;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.weight  = ui.playerTable[dataRowCount_playersales].players[i].attributes.weight;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.speed  = ui.playerTable[dataRowCount_playersales].players[i].attributes.speed;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.acceleration  = ui.playerTable[dataRowCount_playersales].players[i].attributes.acceleration;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.awareness  = ui.playerTable[dataRowCount_playersales].players[i].attributes.awareness;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.discipline  = ui.playerTable[dataRowCount_playersales].players[i].attributes.discipline;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.fitness  = ui.playerTable[dataRowCount_playersales].players[i].attributes.fitness;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.tackling  = ui.playerTable[dataRowCount_playersales].players[i].attributes.tackling;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.agility  = ui.playerTable[dataRowCount_playersales].players[i].attributes.agility;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.elusiveness  = ui.playerTable[dataRowCount_playersales].players[i].attributes.elusiveness;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.fend  = ui.playerTable[dataRowCount_playersales].players[i].attributes.fend;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.breaktackle  = ui.playerTable[dataRowCount_playersales].players[i].attributes.breaktackle;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.strength  = ui.playerTable[dataRowCount_playersales].players[i].attributes.strength;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.handling  = ui.playerTable[dataRowCount_playersales].players[i].attributes.handling;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.highball  = ui.playerTable[dataRowCount_playersales].players[i].attributes.highball;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.lineoutjumping  = ui.playerTable[dataRowCount_playersales].players[i].attributes.lineoutjumping;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.lineoutthrow  = ui.playerTable[dataRowCount_playersales].players[i].attributes.lineoutthrow;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.rucking  = ui.playerTable[dataRowCount_playersales].players[i].attributes.rucking;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.scrummaging  = ui.playerTable[dataRowCount_playersales].players[i].attributes.scrummaging;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.form  = ui.playerTable[dataRowCount_playersales].players[i].attributes.form;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.passing  = ui.playerTable[dataRowCount_playersales].players[i].attributes.passing;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.kicking  = ui.playerTable[dataRowCount_playersales].players[i].attributes.kicking;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.goalkicking  = ui.playerTable[dataRowCount_playersales].players[i].attributes.goalkicking;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.finesse  = ui.playerTable[dataRowCount_playersales].players[i].attributes.finesse;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.injury  = ui.playerTable[dataRowCount_playersales].players[i].attributes.injury;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.offloads  = ui.playerTable[dataRowCount_playersales].players[i].attributes.offloads;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.bodyfat  = ui.playerTable[dataRowCount_playersales].players[i].attributes.bodyfat;
						ui.playerTable[dataRowCount_playersales].players[i].attributesInit.leadership  = ui.playerTable[dataRowCount_playersales].players[i].attributes.leadership;
						
						// OVR, estimated value, retirement age and preferred position come from
						// columns 33 to 36. The country is read from column 54 and is later the
						// key for the flag dictionary.
						ui.playerTable[dataRowCount_playersales].players[i].ovr = System.Convert.ToSingle(tempList[33].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].emv = System.Convert.ToSingle(tempList[34].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].country = tempList[54].ToString();
						ui.playerTable[dataRowCount_playersales].players[i].reitrementAge = System.Convert.ToInt32(tempList[35].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].prefposID = System.Convert.ToInt32(tempList[36].ToString());
						// These contract, training, pay and transfer fields are not in the query
						// and get the same fixed values for every player: renew setting 1, 10
						// contract weeks, all training settings 0, weekly pay 5000 and not listed.
						ui.playerTable[dataRowCount_playersales].players[i].contractrenewsetting = 1;
						ui.playerTable[dataRowCount_playersales].players[i].contractweeksremaining = 10;
						ui.playerTable[dataRowCount_playersales].players[i].physicaltrainingsetting = 0;
						ui.playerTable[dataRowCount_playersales].players[i].skilltrainingsetting = 0;
						ui.playerTable[dataRowCount_playersales].players[i].focustrainingsetting = 0;
						ui.playerTable[dataRowCount_playersales].players[i].weighttrainingsetting = 0;
						
						ui.playerTable[dataRowCount_playersales].players[i].weeklypay = 5000.0f;
						
						ui.playerTable[dataRowCount_playersales].players[i].listedfortransfer = 0;
						
						// The eight role ratings come from columns 37 to 44, in the order they
						// appear in the SELECT.
						ui.playerTable[dataRowCount_playersales].players[i].spaceAttackOVR = System.Convert.ToSingle(tempList[37].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].powerAttackOVR = System.Convert.ToSingle(tempList[38].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].defenseOVR = System.Convert.ToSingle(tempList[39].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].playmakerOVR = System.Convert.ToSingle(tempList[40].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].superbootOVR = System.Convert.ToSingle(tempList[41].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].ruckOVR = System.Convert.ToSingle(tempList[42].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].scrumOVR = System.Convert.ToSingle(tempList[43].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].lineoutOVR = System.Convert.ToSingle(tempList[44].ToString());
						
						// Training fractions and injury state come from columns 55 to 58. The
						// injury weeks are read as a float and the injury type as an int.
						ui.playerTable[dataRowCount_playersales].players[i].uniqueTrainingFracPhysAtt = System.Convert.ToSingle(tempList[55].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].uniqueTrainingFracSkills = System.Convert.ToSingle(tempList[56].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].injurytype = System.Convert.ToInt32(tempList[57].ToString());
						ui.playerTable[dataRowCount_playersales].players[i].injuryweeksremaining = System.Convert.ToSingle(tempList[58].ToString());
						
						//player appearance
						ui.playerTable[dataRowCount_playersales].players[i].appearance.skinColor = 1;
						// Every sale player gets the same fixed appearance values here: feature
						// choices of 1 and vertical offsets of 0. GenerateAvatarTexNew receives
						// these values when no stored portrait is found.
						ui.playerTable[dataRowCount_playersales].players[i].appearance.baseNum = 1;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.face = 1;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.lips = 1;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.lipsPosVert = 0.0f;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.ears = 1;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.eyeColor = 1;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.eyes = 1;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.eyesPosVert = 0.0f;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.eyebrows = 1;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.nose = 1;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.nosePosVert = 0.0f;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.hasHair = 1;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.hairColor = 1;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.hair = 1;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.wrinkles = 1;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.stubble = 1;
						ui.playerTable[dataRowCount_playersales].players[i].appearance.beard = 1;
						
						//initialise temp arrays
						ui.playerTable[dataRowCount_playersales].players[i].tempintarray1 = new int[5];
						// Both temporary int arrays are given five zeroed entries for each player.
						for(int p = 0; p < ui.playerTable[dataRowCount_playersales].players[i].tempintarray1.Length; p++) {
							ui.playerTable[dataRowCount_playersales].players[i].tempintarray1[p] = 0;
						}
						
						ui.playerTable[dataRowCount_playersales].players[i].tempintarray2 = new int[5];
						for(int p = 0; p < ui.playerTable[dataRowCount_playersales].players[i].tempintarray2.Length; p++) {
							ui.playerTable[dataRowCount_playersales].players[i].tempintarray2[p] = 0;
						}
						
						// Row i of table 4 holds the sale record that belongs to player i in the
						// player array.
						tempCurrentTable = 4;
						ui.dataTable[tempCurrentTable].name = "playersalesdata";
						
						// Sale row layout: eight ints (sale, league, season, round, player,
						// listing team, viewing team and offer contract), one float for the offer
						// value, and five display strings.
						ui.dataTable[tempCurrentTable].dataRow[i].intdata = new int[8];
						ui.dataTable[tempCurrentTable].dataRow[i].floatdata = new float[1];
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata = new string[5];
						
		ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = System.Convert.ToInt32(tempList[45].ToString()); //saleid
		ui.dataTable[tempCurrentTable].dataRow[i].intdata[1] = System.Convert.ToInt32(tempList[46].ToString()); //leagueid
		ui.dataTable[tempCurrentTable].dataRow[i].intdata[2] = System.Convert.ToInt32(tempList[47].ToString()); //seasonnum
		ui.dataTable[tempCurrentTable].dataRow[i].intdata[3] = System.Convert.ToInt32(tempList[48].ToString()); //roundnum
		ui.dataTable[tempCurrentTable].dataRow[i].intdata[4] = System.Convert.ToInt32(tempList[49].ToString()); //playerid
		ui.dataTable[tempCurrentTable].dataRow[i].intdata[5] = System.Convert.ToInt32(tempList[50].ToString()); //listingteamid
		ui.dataTable[tempCurrentTable].dataRow[i].intdata[6] = System.Convert.ToInt32(tempList[51].ToString()); //viewingteamid
		ui.dataTable[tempCurrentTable].dataRow[i].intdata[7] = System.Convert.ToInt32(tempList[52].ToString()); //viewingteamoffercontract
		ui.dataTable[tempCurrentTable].dataRow[i].floatdata[0] = System.Convert.ToSingle(tempList[53].ToString()); //viewingteamoffervalue
						
						// The strings start empty, so a team lookup that finds no row leaves blank
						// names instead of values from an earlier page.
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = string.Empty;
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[1] = string.Empty;
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[2] = string.Empty;
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[3] = string.Empty;
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[4] = string.Empty;
						
						// One extra query per sale looks up the listing team's city and name into
						// stringdata[0] and [1]. A full page of 100 sales therefore runs 200 of
						// these lookups on each reload.
						currSQLString = "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.dataTable[tempCurrentTable].dataRow[i].intdata[5].ToString() + ";";
						tempList = new ArrayList();	
						tempList = ui.db.BasicQueryReturnArrayList(currSQLString);
						if(tempList.Count > 0) {
							ArrayList teamRow = (ArrayList)tempList[0];
							ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = teamRow[0].ToString();
							ui.dataTable[tempCurrentTable].dataRow[i].stringdata[1] = teamRow[1].ToString();
						}
						
						// The viewing team's city and name go to stringdata[2] and [3]. The
						// summary sentence below names this team after "by the".
						currSQLString = "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.dataTable[tempCurrentTable].dataRow[i].intdata[6].ToString() + ";";
						tempList = new ArrayList();	
						tempList = ui.db.BasicQueryReturnArrayList(currSQLString);
						if(tempList.Count > 0) {
							ArrayList teamRow = (ArrayList)tempList[0];
							ui.dataTable[tempCurrentTable].dataRow[i].stringdata[2] = teamRow[0].ToString();
							ui.dataTable[tempCurrentTable].dataRow[i].stringdata[3] = teamRow[1].ToString();
						}
						
						// The sentence is built from localised words and row values. For season 3,
						// round 7, and the viewing team "North City Hawks", it reads "acquired in
						// season 3 round 7 for <formatted value> by the North City Hawks", with
						// the value text from floatToCurrencyString.
						ui.dataTable[tempCurrentTable].dataRow[i].stringdata[4] = getLocalisedString("acquired in season") + " " + ui.dataTable[tempCurrentTable].dataRow[i].intdata[2].ToString() + " " + getLocalisedString("round") + " " + ui.dataTable[tempCurrentTable].dataRow[i].intdata[3].ToString() + " " + getLocalisedString("for") + " " + floatToCurrencyString(ui.dataTable[tempCurrentTable].dataRow[i].floatdata[0],0) + " " + getLocalisedString("by the") + " " + ui.dataTable[tempCurrentTable].dataRow[i].stringdata[2] + " " + ui.dataTable[tempCurrentTable].dataRow[i].stringdata[3]; 

						// The suffix depends on the listing team ID. An ID of 0 adds "(Free
						// Agent)", -1 adds "(Youth)", and any positive ID adds "(from <listing
						// city> <listing name>)". Other negative IDs add no suffix.
						if(ui.dataTable[tempCurrentTable].dataRow[i].intdata[5] == 0) {
							ui.dataTable[tempCurrentTable].dataRow[i].stringdata[4] = ui.dataTable[tempCurrentTable].dataRow[i].stringdata[4] + " (" + getLocalisedString("Free Agent") + ")";
						}
						
						if(ui.dataTable[tempCurrentTable].dataRow[i].intdata[5] == -1) {
							ui.dataTable[tempCurrentTable].dataRow[i].stringdata[4] = ui.dataTable[tempCurrentTable].dataRow[i].stringdata[4] + " (" + getLocalisedString("Youth") + ")";
						}
						
						if(ui.dataTable[tempCurrentTable].dataRow[i].intdata[5] > 0) {
							ui.dataTable[tempCurrentTable].dataRow[i].stringdata[4] = ui.dataTable[tempCurrentTable].dataRow[i].stringdata[4] + " (" + getLocalisedString("from") + " " + ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] + " " + ui.dataTable[tempCurrentTable].dataRow[i].stringdata[1] + ")";
						}
					}	
			
					// The avatar is the portrait of the preselected row 0. The old texture is
					// dropped and unused assets are released before loading.
					curravatar = null;
					Resources.UnloadUnusedAssets();
					
					// A stored 150x150 portrait in Resources is used when one loads for the
					// player's image file name. Otherwise the avatar is built by
					// GenerateAvatarTexNew.
					if(Resources.Load("playerimages/150x150/" + ui.playerTable[dataRowCount_playersales].players[ui.playerTable[dataRowCount_playersales].selectedRow].player_image_file) != null) {
					    curravatar = Resources.Load("playerimages/150x150/" + ui.playerTable[dataRowCount_playersales].players[ui.playerTable[dataRowCount_playersales].selectedRow].player_image_file) as Texture2D;
					}
					else {
						//just generate the image on the fly
						curravatar = GenerateAvatarTexNew(ui.playerTable[dataRowCount_playersales].players[ui.playerTable[dataRowCount_playersales].selectedRow]);
					}
				}

				// Slot 1, "playertableOrig", keeps the player entries in query order. Every sort
				// restores slot 0 from it before reordering, so sorts never stack on each other.
				int dataRowCount_playersales_original = 1;
				
				//copy playertable to playertableOrig
				ui.playerTable[dataRowCount_playersales_original].name = "playertableOrig";
				// The player count is copied even when it is 0. In that case the player array of
				// slot 1 is left as it was.
				ui.playerTable[dataRowCount_playersales_original].numPlayers = ui.playerTable[dataRowCount_playersales].numPlayers;
				
				if(ui.playerTable[dataRowCount_playersales_original].numPlayers > 0) {
					ui.playerTable[dataRowCount_playersales_original].players = new playerData[ui.playerTable[dataRowCount_playersales].numPlayers];
					for(int p = 0; p < ui.playerTable[dataRowCount_playersales].numPlayers; p++) {
						ui.playerTable[dataRowCount_playersales_original].players[p] = ui.playerTable[dataRowCount_playersales].players[p];
					}
				}
				
				// Slot 5, "playersalesdataOrig", mirrors the sale rows of table 4 in query order.
				// The sort matches sale IDs against it to place each row.
				int tempCurrentTable_orig = 5;
				ui.dataTable[tempCurrentTable_orig].name = "playersalesdataOrig";
				ui.dataTable[tempCurrentTable_orig].numrows = ui.dataTable[tempCurrentTable].numrows;
				
				if(ui.dataTable[tempCurrentTable_orig].numrows > 0) {
					ui.dataTable[tempCurrentTable_orig].dataRow = new tableRow[ui.dataTable[tempCurrentTable].numrows];
					for(int p = 0; p < ui.dataTable[tempCurrentTable].numrows; p++) {
						ui.dataTable[tempCurrentTable_orig].dataRow[p] = ui.dataTable[tempCurrentTable].dataRow[p];
					}
				}
				
			//SORT DROPDOWN SELECTIONS
			tempCurrentTable = 6;
			// Slot 6, "sortbyoptions", has 30 rows. Row i carries the sort code i + 1 in
			// intdata[0] and a localised label. The sort compares these codes: for example, row 5
			// holds code 6, "OVR", which sorts by players[l].ovr.
			ui.dataTable[tempCurrentTable].name = "sortbyoptions";
			ui.dataTable[tempCurrentTable].numrows = 30;
			ui.dataTable[tempCurrentTable].selectedRow = 0;
			ui.dataTable[tempCurrentTable].dataRow = new tableRow[ui.dataTable[tempCurrentTable].numrows];
		
			for(int i = 0; i < ui.dataTable[tempCurrentTable].numrows; i++) {
				ui.dataTable[tempCurrentTable].dataRow[i].intdata = new int[1];
				ui.dataTable[tempCurrentTable].dataRow[i].stringdata = new string[1];
				
				// Each index sets its own code and label. Indices 0 to 29 each match one branch,
				// so every row is filled.
				if(i == 0) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 1;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Most recent");
				}
				
				if(i == 1) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 2;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Alphabetical");
				}
				
				if(i == 2) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 3;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Age");
				}
				
				if(i == 3) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 4;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Height");
				}
				
				if(i == 4) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 5;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Weight");
				}
				
				if(i == 5) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 6;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("OVR");
				}
				
				if(i == 6) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 7;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Speed");
				}
				
				if(i == 7) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 8;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Acceleration");
				}
				
				if(i == 8) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 9;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Fitness");
				}
				
				if(i == 9) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 10;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Agility");
				}
				
				if(i == 10) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 11;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Strength");
				}
				
				if(i == 11) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 12;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Injury");
				}
				
				if(i == 12) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 13;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Awareness");
				}
				
				if(i == 13) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 14;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Discipline");
				}
				
				if(i == 14) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 15;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Tackling");
				}
				
				if(i == 15) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 16;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Elusiveness");
				}
				
				if(i == 16) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 17;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Fending");
				}
				
				if(i == 17) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 18;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Break tackle");
				}
				
				if(i == 18) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 19;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Handling");
				}
				
				if(i == 19) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 20;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Highball");
				}
				
				if(i == 20) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 21;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Lineout jump");
				}
				
				if(i == 21) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 22;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Lineout throw");
				}

				if(i == 22) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 23;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Ruck");
				}
				
				if(i == 23) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 24;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Scrum");
				}
				
				if(i == 24) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 25;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Passing");
				}
				
				if(i == 25) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 26;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Kicking");
				}
				
				if(i == 26) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 27;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Goal kick");
				}
				
				if(i == 27) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 28;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Finesse");
				}
				
				if(i == 28) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 29;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Offloads");
				}
				
				if(i == 29) {
					ui.dataTable[tempCurrentTable].dataRow[i].intdata[0] = 30;
					ui.dataTable[tempCurrentTable].dataRow[i].stringdata[0] = getLocalisedString("Leadership");
				}
			}
			
			// A garbage collection is forced after the queries and texture loads, once per reload
			// rather than every draw.
			GC.Collect();
			
		}
		
		
		
		
		// The tables are looked up by name on every call. An index stays -1 when no table carries
		// the name. Of these lookups, only the sort-list index is tested for -1 before use.
		int tableindex_displayteams = -1;
		for(int i = 0; i < ui.dataTable.Length; i++) {
			if(ui.dataTable[i].name == "displayteams") {
				tableindex_displayteams = i;
				break;
			}
		}
		
		int tableindex_playermove = -1;
		for(int i = 0; i < ui.dataTable.Length; i++) {
			if(ui.dataTable[i].name == "playersalesdata") {
				tableindex_playermove = i;
				break;
			}
		}
		
		int tableindex_playermove_orig = -1;
		for(int i = 0; i < ui.dataTable.Length; i++) {
			if(ui.dataTable[i].name == "playersalesdataOrig") {
				tableindex_playermove_orig = i;
				break;
			}
		}
		
		int tableindex_players = -1;
		for(int i = 0; i < ui.playerTable.Length; i++) {
			if(ui.playerTable[i].name == "playertable") {
				tableindex_players = i;
				break;
			}
		}
		
		int tableindex_players_orig = -1;
		for(int i = 0; i < ui.playerTable.Length; i++) {
			if(ui.playerTable[i].name == "playertableOrig") {
				tableindex_players_orig = i;
				break;
			}
		}
		
		int tableindex_sortbyoptions = -1;
		for(int i = 0; i < ui.dataTable.Length; i++) {
			if(ui.dataTable[i].name == "sortbyoptions") {
				tableindex_sortbyoptions = i;
				break;
			}
		}

		// The full background is drawn first. bgTex1 is centred horizontally on the UI area at y =
		// 0, at its own pixel size.
		GUI.DrawTexture(ui.bgImageRect, bgImageInGame);
		
		Rect tempTempRect2;
		tempTempRect2 = new Rect();
		tempTempRect2.width = bgTex1.width;
		tempTempRect2.height = bgTex1.height;
		tempTempRect2.x = ui.uiRect.x + (0.5f * ui.uiRect.width) - (0.5f * tempTempRect2.width);
		tempTempRect2.y = 0.0f;
		GUI.DrawTexture(tempTempRect2, bgTex1);
		
		Rect scrollViewRect = ui.uiRect;
		// The scroll view runs from the UI's left edge to the full design width, so its scrollbar
		// sits at the screen's right edge instead of the UI rect's.
		scrollViewRect.width = ui_design_width - ui.uiRect.x;
		ui.scrollViewVector = GUI.BeginScrollView(scrollViewRect, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");

		// ui.tempsingle carries the running y position. Each draw helper takes the current y and
		// returns the y below what it drew.
		ui.tempsingle = DrawGameMenus(0.0f);
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
		
		// The header image is the team logo when it loaded, otherwise the flag. drawTeamImage is
		// true only when the flag is used.
		int currAvatarIndex = 0;
		
		if(ui.dataTable[tableindex_displayteams].dataRow[ui.dataTable[tableindex_displayteams].selectedRow].textures[1] != null) {
			currAvatarIndex = 1;
		}
		
		bool drawTeamImage = false;
		
		if(currAvatarIndex == 0) {
			drawTeamImage = true;
		}
		
		// The header shows the page title, the team's city and name, and "Season" with the current
		// season number. It is passed by reference the texture slot chosen above.
		ui.tempsingle = DrawPageTitleHeader(ui.tempsingle, ref iconsTex[14], true, getLocalisedString("Player Movements"), ref ui.dataTable[tableindex_displayteams].dataRow[ui.dataTable[tableindex_displayteams].selectedRow].textures[currAvatarIndex], true, ui.dataTable[tableindex_displayteams].dataRow[ui.dataTable[tableindex_displayteams].selectedRow].stringdata[0] + " " + ui.dataTable[tableindex_displayteams].dataRow[ui.dataTable[tableindex_displayteams].selectedRow].stringdata[1], getLocalisedString("Season") + " " + ui.currSeasonNum.ToString(), 6, false, drawTeamImage);
		
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
		
		DrawMenuShine();
		
		// The page bar is a 35 px strip with a 1 px red line along its bottom edge.
		ui.temprect.y = ui.tempsingle;
		ui.temprect.height = 35.0f;
		ui.temprect.width = ui.uiRect.width;
		ui.temprect.x = ui.uiRect.x;
		GUI.DrawTexture(ui.temprect, genTex15);
		
		ui.temprect2 = ui.temprect;
		ui.temprect2.height = 1.0f;
		ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
		GUI.DrawTexture(ui.temprect2, redTex);
		
		ui.temprect2 = ui.temprect;
		ui.temprect2.x = ui.temprect2.x + 5.0f;
		ui.temprect2.width = 200;
		GUI.Label(ui.temprect2, getLocalisedString("Recent sales and acquisitions"), "customStyle3");
		
		// The page label sits at a fixed 400 px offset from the UI's left edge, on the same bar.
		ui.temprect2 = ui.temprect;
		ui.temprect2.x = ui.temprect2.x + 400;
		
		ui.temprect2.width = 85;
		ui.temprect2.y = ui.temprect2.y + (0.5f * ui.temprect.height) - (0.5f * ui.temprect2.height);
		GUI.Label(ui.temprect2, getLocalisedString("Page") + " " + ui.currPlayerSalesPage.ToString(), "customStyle3");
		
		ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + 5;
		
		// Both page buttons are squares 80% of the label's height, vertically centred on the bar
		// and placed 5 px apart.
		ui.temprect2.height = 0.8f * ui.temprect2.height;
		ui.temprect2.width = ui.temprect2.height;
		ui.temprect2.y = ui.temprect2.y + (0.5f * ui.temprect.height) - (0.5f * ui.temprect2.height);
		
		// "-" never goes below page 1. Any click, even on page 1, sets initialiseState, so the
		// next call reloads the page.
		if(GUI.Button(ui.temprect2, "-", "customStyle16")) {
			ui.currPlayerSalesPage = ui.currPlayerSalesPage - 1;
			
			if(ui.currPlayerSalesPage < 1) {
				ui.currPlayerSalesPage = 1;
			}
			
			ui.initialiseState = true;
		}
		
		ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + 5;
		
		if(GUI.Button(ui.temprect2, "+", "customStyle16")) {
			ui.currPlayerSalesPage = ui.currPlayerSalesPage + 1;
			
			// The first row of the requested page is 100 × (page − 1) + 1, as a one-based index.
			// With 250 sales, going to page 3 gives 201 ≤ 250, so the move is kept and reloaded.
			// Going to page 4 gives 301 > 250, so the page steps back to 3 with no reload.
			int nextPageIndex = ((ui.numPlayerSalesPerPage * (ui.currPlayerSalesPage - 1)) + 1);
			
			if(nextPageIndex > ui.totPlayerSales) {
				ui.currPlayerSalesPage = ui.currPlayerSalesPage - 1;
			}
			else {
				ui.initialiseState = true;
			}
		}
		
		
		// The list begins directly under the page bar.
		ui.temprect.y = ui.temprect.y + ui.temprect.height;

		// Each list row is 30 px high and spans the UI width.
		Rect temprect3 = ui.temprect;
		temprect3.width = ui.uiRect.width;
		temprect3.height = 30.0f;
		temprect3.x = ui.uiRect.x;
		
		// At least _MIN_TOT_FREE_AGENTS rows are drawn. Rows past the real players show only the
		// striped background and the red line below them.
		int playermoveslistmaxcount = ui.playerTable[tableindex_players].numPlayers;
		if(playermoveslistmaxcount < _MIN_TOT_FREE_AGENTS) {
			playermoveslistmaxcount = _MIN_TOT_FREE_AGENTS;
		}
		
		Rect cardTempRect2; Rect tempTempRect;
		
		for(int i = 0; i < playermoveslistmaxcount; i++) {
			bool showCard = false;
			
			// cardOpacity holds the extra height added below a row. It is replaced by the drawn
			// card height when the row shows a card, and it is used only when showCard is true.
			float cardOpacity = 225.0f;
			
			// Odd and even rows alternate backgrounds. The selected row also gets an overlay
			// texture on top.
			if(IsOdd(i)) {
				GUI.DrawTexture(temprect3, genTex06);
			}
			else {
				GUI.DrawTexture(temprect3, genTex05);
			}
			
			if(i == ui.playerTable[tableindex_players].selectedRow) {
				GUI.DrawTexture(temprect3, genTex22);
			}
			
			
			if(i < ui.playerTable[tableindex_players].numPlayers) {
				if(i == ui.playerTable[tableindex_players].selectedRow) {
					// The selected row gets a small square marker, 95% of the row height, 4 px
					// from the left edge.
					cardTempRect2 = temprect3;
					cardTempRect2.height = 0.95f * cardTempRect2.height;
					cardTempRect2.width = cardTempRect2.height;
					cardTempRect2.x = cardTempRect2.x + 4;
					cardTempRect2.y = cardTempRect2.y + (0.5f * temprect3.height) - (0.5f * cardTempRect2.height);
					
					GUI.DrawTexture(cardTempRect2, genTex16);
				}
				
				// The name, age, height, weight and OVR columns have fixed widths, each followed
				// by a gap of _ABS_WEIGHT_TRAIN_EFFECT_RANGE px. Height and weight are rounded
				// with "F0".
				cardTempRect2 = temprect3;
				cardTempRect2.x = cardTempRect2.x + 37.0f;
				cardTempRect2.width = 125; 
				GUI.Label(cardTempRect2, ui.playerTable[tableindex_players].players[i].firstname + " " + ui.playerTable[tableindex_players].players[i].lastname, "customStyle6");
				
				cardTempRect2.x = cardTempRect2.x + cardTempRect2.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				cardTempRect2.width = 52; 
				GUI.Label(cardTempRect2, ui.playerTable[tableindex_players].players[i].attributes.age.ToString() + " " + getLocalisedString("years"), "customStyle6");
				
				cardTempRect2.x = cardTempRect2.x + cardTempRect2.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				cardTempRect2.width = 45; 
				GUI.Label(cardTempRect2, ui.playerTable[tableindex_players].players[i].attributes.height.ToString("F0") + " cm", "customStyle6");
				
				cardTempRect2.x = cardTempRect2.x + cardTempRect2.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				cardTempRect2.width = 37; 
				GUI.Label(cardTempRect2, ui.playerTable[tableindex_players].players[i].attributes.weight.ToString("F0") + " kg", "customStyle6");
				
				cardTempRect2.x = cardTempRect2.x + cardTempRect2.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				cardTempRect2.width = 50; 
				GUI.Label(cardTempRect2, getLocalisedString("OVR") + ": " + ui.playerTable[tableindex_players].players[i].ovr.ToString("F0"), "customStyle6");
				
				
				cardTempRect2.x = cardTempRect2.x + cardTempRect2.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				// The country flag is a square of side _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT,
				// vertically centred in the row. It is picked from ui.countryFlagDictionary by the
				// player's country string.
				cardTempRect2.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				
				tempTempRect2 = cardTempRect2;
				tempTempRect2.height = tempTempRect2.width;
				tempTempRect2.y = tempTempRect2.y + (0.5f * cardTempRect2.height) - (0.5f * tempTempRect2.height);
				
				GUI.DrawTexture(tempTempRect2, ui.countryFlagDictionary[ui.playerTable[tableindex_players].players[i].country]);
				
				cardTempRect2.x = cardTempRect2.x + cardTempRect2.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				// The summary column takes the remaining width up to the UI's right edge, less the
				// scrollbar and one gap. Its text is the sale sentence from the sale row with the
				// same index.
				cardTempRect2.width = ui.uiRect.x + ui.uiRect.width - cardTempRect2.x - ui.scrollBarwidth - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				GUI.Label(cardTempRect2, ui.dataTable[tableindex_playermove].dataRow[i].stringdata[4], "customStyle27");
				
				// The invisible button covers the whole row and is drawn after the labels.
				// Clicking it selects the row and reloads the avatar the same way as the initial
				// load.
				if(GUI.Button(temprect3, GUIContent.none, "customStyle4")) {
					ui.playerTable[tableindex_players].selectedRow = i;
					
					curravatar = null;
					Resources.UnloadUnusedAssets();
				
					if(Resources.Load("playerimages/150x150/" + ui.playerTable[tableindex_players].players[ui.playerTable[tableindex_players].selectedRow].player_image_file) != null) {
					    curravatar = Resources.Load("playerimages/150x150/" + ui.playerTable[tableindex_players].players[ui.playerTable[tableindex_players].selectedRow].player_image_file) as Texture2D;
					}
					else {
						//just generate the image on the fly
						curravatar = GenerateAvatarTexNew(ui.playerTable[tableindex_players].players[ui.playerTable[tableindex_players].selectedRow]);
					}
				}
				
				if(i == ui.playerTable[tableindex_players].selectedRow) {
					showCard = true;
					// The card is drawn just below the selected row, at the UI's left edge. The
					// rect it returns places the sort panel and the red line under the card.
					ui.playerCardDrawnAtRect = DrawPlayerCard(temprect3.y + temprect3.height, ui.uiRect.x, ref ui.playerTable[tableindex_players].players[ui.playerTable[tableindex_players].selectedRow], ui.flipPlayerCard, ui.canflipPlayerCard, true, true);
					
					// The card height becomes the row's extra offset, so the next row starts below
					// the card instead of under it.
					cardOpacity = ui.playerCardDrawnAtRect.height;
					
					Rect cardTempRect;
					cardTempRect = new Rect();
					// The sort panel is 265 px wide and sits inside the card's right side, inset
					// by one gap from the card's top and right edges. Its height is the card
					// height less the flag size.
					cardTempRect.width = 265.0f;
					cardTempRect.height = ui.playerCardDrawnAtRect.height - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
					cardTempRect.x = ui.playerCardDrawnAtRect.x + ui.playerCardDrawnAtRect.width - cardTempRect.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
					cardTempRect.y = ui.playerCardDrawnAtRect.y + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
					
					GUI.DrawTexture(cardTempRect, blackTex);
					
					// The panel gets a 1 px white border, drawn as four thin textures: top and
					// bottom first, then left and right.
					tempTempRect = cardTempRect;
					tempTempRect.height = 1.0f;
					GUI.DrawTexture(tempTempRect, whiteTex);
					tempTempRect.y = cardTempRect.y + cardTempRect.height - tempTempRect.height;
					GUI.DrawTexture(tempTempRect, whiteTex);
					
					tempTempRect = cardTempRect;
					tempTempRect.width = 1.0f;
					GUI.DrawTexture(tempTempRect, whiteTex);
					tempTempRect.x = cardTempRect.x + cardTempRect.width  - tempTempRect.width;
					GUI.DrawTexture(tempTempRect, whiteTex);
					
					// A 22 px header strip at the top of the panel gets its own white border and
					// shows the current sort label.
					tempTempRect = cardTempRect;
					tempTempRect.height = 22;
					GUI.DrawTexture(tempTempRect, genTex02);
					tempTempRect2 = tempTempRect;
					tempTempRect2.height = 1.0f;
					GUI.DrawTexture(tempTempRect2, whiteTex);
					tempTempRect2.y = tempTempRect.y + tempTempRect.height  - tempTempRect2.height;
					GUI.DrawTexture(tempTempRect2, whiteTex);
					
					tempTempRect2 = tempTempRect;
					tempTempRect2.width = 1.0f;
					GUI.DrawTexture(tempTempRect2, whiteTex);
					tempTempRect2.x = tempTempRect.x + tempTempRect.width - tempTempRect2.width;
					GUI.DrawTexture(tempTempRect2, whiteTex);
					
					// The whole sort list is skipped when no sort table was found. The card itself
					// is still drawn.
					if(tableindex_sortbyoptions >= 0) {
						tempTempRect2 = tempTempRect;
						tempTempRect2.x = tempTempRect2.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						GUI.Label(tempTempRect2, getLocalisedString("Sort by") + " - " + ui.dataTable[tableindex_sortbyoptions].dataRow[ui.dataTable[tableindex_sortbyoptions].selectedRow].stringdata[0], "customStyle6");
						
						// The list area takes 85% of the height below the header and 95% of the
						// panel width, centred in both directions.
						tempTempRect.y = cardTempRect.y + tempTempRect.height;
						float tempHeight2 = cardTempRect.y + cardTempRect.height - tempTempRect.y;
						tempTempRect.height = 0.85f * tempHeight2;
						tempTempRect.y = tempTempRect.y + (0.5f * (tempHeight2 - tempTempRect.height));
						tempTempRect.width = 0.95f * tempTempRect.width;
						tempTempRect.x = cardTempRect.x + (0.5f * cardTempRect.width) - (0.5f * tempTempRect.width);
						

						// Each option button is 21 px high, 5 px in from the list's left edge, and
						// narrower by the scrollbar width.
						tempTempRect2 = tempTempRect;
						tempTempRect2.height = 21;
						tempTempRect2.width = tempTempRect.width - ui.scrollBarwidth;
						tempTempRect2.x = tempTempRect.x + 5.0f;
						
						// The content rect passed here is the one measured at the end of the
						// previous call's list. The size computed during this call is only used
						// from the next call on.
						ui.dataTable[tableindex_sortbyoptions].scrollViewVector = GUI.BeginScrollView(tempTempRect, ui.dataTable[tableindex_sortbyoptions].scrollViewVector, ui.dataTable[tableindex_sortbyoptions].totConentRect);
						
							for(int j = 0; j < ui.dataTable[tableindex_sortbyoptions].dataRow.Length; j++) {
								// The current sort option is drawn in a different style from the
								// others.
								if(j == ui.dataTable[tableindex_sortbyoptions].selectedRow) {
									ui.tempStyleString = "customStyle28";
								}
								else {
									ui.tempStyleString = "customStyle7";
								}
								
								if(GUI.Button(tempTempRect2, ui.dataTable[tableindex_sortbyoptions].dataRow[j].stringdata[0], ui.tempStyleString)) {
									ui.dataTable[tableindex_sortbyoptions].selectedRow = j;
									
									// This array records, slot by slot, the sale IDs already
									// placed in sorted order. A value of -1 marks a slot not yet
									// filled.
									int[] currSortedIDOrder = new int[ui.playerTable[tableindex_players].numPlayers];
									
									for(int k = 0; k < ui.playerTable[tableindex_players].numPlayers;k++) {
										currSortedIDOrder[k] = -1;
									}
									
									// The selected player's ID is saved so the same player can be
									// reselected after the rows move.
									int currSelectedPlayerID = ui.playerTable[tableindex_players].players[ui.playerTable[tableindex_players].selectedRow].ID;
									
									// Both the players and the sale rows are restored from the
									// query-order copies. Afterwards index l points to the same
									// sale in both tables, which the key lookups below depend on.
									ui.playerTable[tableindex_players].numPlayers = ui.playerTable[tableindex_players_orig].numPlayers;
									
									ui.playerTable[tableindex_players].players = new playerData[ui.playerTable[tableindex_players_orig].numPlayers];
									
									for(int k = 0; k < ui.playerTable[tableindex_players_orig].numPlayers; k++) {
										ui.playerTable[tableindex_players].players[k] = ui.playerTable[tableindex_players_orig].players[k];
									}
									
									ui.dataTable[tableindex_playermove].numrows = ui.dataTable[tableindex_playermove_orig].numrows;
									ui.dataTable[tableindex_playermove].dataRow = new tableRow[ui.dataTable[tableindex_playermove_orig].numrows];
									for(int k = 0; k < ui.dataTable[tableindex_playermove].numrows; k++) {
										ui.dataTable[tableindex_playermove].dataRow[k] = ui.dataTable[tableindex_playermove_orig].dataRow[k];
									}
									
									//go through all players
									for(int k = 0; k < ui.playerTable[tableindex_players].numPlayers; k++) {								
										float tempcurrStatVal;
										// The running best starts at -1000, so any key at or above
										// -1000 can be picked. A key below that is never chosen,
										// and its slot keeps -1.
										float tempstatholder = -1000.0f;
										int tempstatholderindex = -1;
										
										// This is a selection sort. Each pass k scans every player
										// not yet placed and takes the one with the largest key.
										// Checking every earlier slot makes a click cost n × n × n
										// comparisons, which is 1,000,000 for a full page of 100.
										for(int l = 0; l < ui.playerTable[tableindex_players].numPlayers; l++) {
											bool pass = true;
											
											for(int pp = 0; pp < ui.playerTable[tableindex_players].numPlayers; pp++) {
												// A player is skipped when its sale ID already sits
												// in the placed list. That is why sale IDs, not
												// player IDs, identify entries in the sort.
												if(currSortedIDOrder[pp] == ui.dataTable[tableindex_playermove].dataRow[l].intdata[0]) {
													pass = false;
												}
											}
										
											if(pass) {
												tempcurrStatVal = 0.0f;
												
												// Code 1, "Most recent", uses the sale ID itself as
												// the key, so higher sale IDs come first.
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 1) {
													tempcurrStatVal = System.Convert.ToSingle(ui.dataTable[tableindex_playermove].dataRow[l].intdata[0]);
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 2) {
													// Code 2 weights the key of the surname's first
													// character by 100 and adds the key of its second
													// character. Because it reads two characters, every
													// surname on the page must be at least two
													// characters long.
													tempcurrStatVal = System.Convert.ToSingle((100 * getCharValueHighALowZ(ui.playerTable[tableindex_players].players[l].lastname[0])) + (1 * getCharValueHighALowZ(ui.playerTable[tableindex_players].players[l].lastname[1])));
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 3) {
													tempcurrStatVal = System.Convert.ToSingle(ui.playerTable[tableindex_players].players[l].attributes.age);
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 4) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.height;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 5) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.weight;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 6) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].ovr;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 7) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.speed;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 8) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.acceleration;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 9) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.fitness;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 10) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.agility;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 11) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.strength;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 12) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.injury;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 13) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.awareness;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 14) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.discipline;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 15) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.tackling;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 16) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.elusiveness;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 17) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.fend;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 18) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.breaktackle;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 19) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.handling;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 20) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.highball;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 21) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.lineoutjumping;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 22) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.lineoutthrow;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 23) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.rucking;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 24) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.scrummaging;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 25) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.passing;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 26) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.kicking;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 27) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.goalkicking;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 28) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.finesse;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 29) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.offloads;
												}
												
												if(ui.dataTable[tableindex_sortbyoptions].dataRow[j].intdata[0] == 30) {
													tempcurrStatVal = ui.playerTable[tableindex_players].players[l].attributes.leadership;
												}
												
												// Because ties are taken with >=, the last of
												// several equal players wins each pass. With OVR 70,
												// 85 and 85 at indices 0, 1 and 2, the passes pick
												// 2, then 1, then 0. All codes sort from the largest
												// key down.
												if(tempcurrStatVal >= tempstatholder) {
													tempstatholderindex = l;
													tempstatholder = tempcurrStatVal;
												}
													
												
											}
										}
										
										
										
										// Only a found candidate is written. If none qualified,
										// the slot keeps -1, and the copy step below leaves that
										// position unchanged.
										if(tempstatholderindex >= 0) {
											//save off order
											currSortedIDOrder[k] = ui.dataTable[tableindex_playermove].dataRow[tempstatholderindex].intdata[0];
										}
									}
									
															
									//order then these and copy one by one	
									for(int k = 0; k < ui.playerTable[tableindex_players].numPlayers; k++) {
										// Each sorted sale ID is matched in the query-order sale
										// table. The player and sale row at that index are copied
										// together to position k, so both tables stay aligned.
										for(int l = 0; l < ui.playerTable[tableindex_players_orig].numPlayers; l++) {
											if(currSortedIDOrder[k] == ui.dataTable[tableindex_playermove_orig].dataRow[l].intdata[0]) {
												ui.playerTable[tableindex_players].players[k] = ui.playerTable[tableindex_players_orig].players[l];
												ui.dataTable[tableindex_playermove].dataRow[k] = ui.dataTable[tableindex_playermove_orig].dataRow[l];
												break;
											}								
										}
									}
									
									//search for location
									for(int k = 0; k < ui.playerTable[tableindex_players].numPlayers; k++) {
										// The selection follows the player who was selected before
										// the sort, found by ID in the new order. If that ID is
										// absent, selectedRow keeps its old index.
										if(ui.playerTable[tableindex_players].players[k].ID == currSelectedPlayerID) {
											ui.playerTable[tableindex_players].selectedRow = k;
											break;
										}
									}
								}
								
								// Buttons stack downward, one per option, each 21 px below the
								// previous one.
								tempTempRect2.y = tempTempRect2.y + tempTempRect2.height;
							}
							
							// The list's content height is measured from the buttons actually
							// placed, plus 5 px, and its width is reduced by the scrollbar and
							// margin. The next call's scroll view uses these sizes.
							ui.dataTable[tableindex_sortbyoptions].totConentRect = tempTempRect;
							ui.dataTable[tableindex_sortbyoptions].totConentRect.height = tempTempRect2.y - tempTempRect.y + 5.0f;
							ui.dataTable[tableindex_sortbyoptions].totConentRect.width = ui.dataTable[tableindex_sortbyoptions].totConentRect.width - ui.scrollBarwidth - 5.0f;
							
						GUI.EndScrollView();
					}
					
					
					// A red line is drawn along the bottom of the card across the full UI width.
					cardTempRect2 = ui.playerCardDrawnAtRect;
					cardTempRect2.height = 1.0f;
					cardTempRect2.y = cardTempRect2.y + ui.playerCardDrawnAtRect.height - cardTempRect2.height;
					cardTempRect2.width = ui.uiRect.width;
					GUI.DrawTexture(cardTempRect2, redTex);
				}
			}
			
			// Every row, real or filler, ends with a 1 px red line at its bottom edge.
			cardTempRect2 = temprect3;
			cardTempRect2.height = 1.0f;
			cardTempRect2.y = temprect3.y + temprect3.height - cardTempRect2.height;
			GUI.DrawTexture(cardTempRect2, redTex);
			
			// The next row starts one row lower, plus the card height when this row showed the
			// card.
			if(!showCard) {
				temprect3.y = temprect3.y + temprect3.height;
			}
			else {
				temprect3.y = temprect3.y + temprect3.height + cardOpacity;
			}
		}
		
		// The scrollable height is the y reached after the last row. DrawFooter then adds the
		// footer and returns the final height.
		ui.temprect.y = temprect3.y;
		ui.uiTotContentRect.height = ui.temprect.y;
		
		ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
		// The footer shine is placed 72.75 px above the final content height.
		DrawFooterShine(ui.uiTotContentRect.height - 72.75f);
		
		GUI.EndScrollView();
		
		// State changes wait until no popup is open. A change sets initialiseState so the next
		// screen loads its data. A popup request instead opens popup 37 and clears
		// initialiseState, so no reload runs while the popup opens.
		if(ui.currState != ui.requestedState || ui.inGameCustPopUpRequested) {
			if(!ui.popupDialogueEnabled) {
				ui.currState = ui.requestedState;
				ui.initialiseState = true;
				
				if(ui.inGameCustPopUpRequested) {
					ui.inGameCustPopUpRequested = false;
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 37;
					ui.uiCountUpTimer = 0.0f;
					ui.initialiseState = false;
				}
			}
		}
	}
}

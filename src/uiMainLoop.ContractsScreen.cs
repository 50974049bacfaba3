/*
 * Loads the user's team, its contracted players, league lookup tables and the active squad from
 * the database into the shared ui.dataTable and ui.playerTable arrays, then draws the contracts
 * screen from them and writes renew-contract choices back when the player leaves. Loading happens
 * only on the first frame after a state change, signalled by ui.initialiseState. Later frames only
 * find the tables again by name and draw an immediate-mode scroll view: a header, one row per
 * player, and an editable renew-options list under the selected row. Competition, conference and
 * division names must be loaded before the team row, because the team row copies its names out of
 * those tables. On exit, each player's contractrenewsetting is written back in one transaction,
 * and initialiseState is set so the next screen loads its own data.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Threading;
using System.IO;
using System.Xml.Serialization;
using Ionic.Zip;
using UnityEngine.UI;
 
public partial class uiMainLoop : MonoBehaviour {
	/// <summary>
	/// Called every GUI frame while this screen is active. The first part runs only on entry and
	/// fills the tables. The drawing part runs every frame and reads those tables back by name, not
	/// by slot number. The final part watches for a requested state change or popup, saves the
	/// renew settings, and hands control on. A row click or an option click changes selection state
	/// in memory only; the database sees the change only in the save step at the end.
	/// </summary>
	private void ContractsScreen(){
		// The flag is cleared before any loading, so the load block runs once per entry to the
		// screen. It runs again only after something sets initialiseState back to true, which the
		// exit step below does.
		if( ui.initialiseState ){
			ui.initialiseState = false;
			
			// Cached once on entry, so the unread count shown by the menus stays fixed while this
			// screen is open, even if emails arrive.
			ui.emailsTotUnread = getUnreadEmailCount();
			
			if ( ui.isLiveGame ){
				ui.currLeagueID = ui.GRMuserLeagueID;
			}
			
			//Reset Table Viewer
			ui.recentMessageID = 0;
			//set initial state
			ui.currLeagueID = ui.userLeagueID;
			// Both lookups use ui.userLeagueID in both live and offline games, because
			// ui.currLeagueID is assigned from it on the line just above, after the live-game
			// branch.
			ui.currRoundNum =  getCurrentRoundOfLeague( ui.currLeagueID );
			ui.currSeasonNum = getCurrentSeasonOfLeague( ui.currLeagueID );
			//Set up the active menu items
			ui.menu1SelectedItemIndex = 1; //team menu selected
			// Offline games highlight the second-row menu item at index 2, and live games
			// highlight index 1. The team menu is selected at index 1 either way.
			if ( !ui.isLiveGame ) {
				ui.menu2SelectedItemIndex = 2; //tool menu
			}else{
				ui.menu2SelectedItemIndex = 1;
			}
			//reset to viewing top of page
			ui.scrollViewVector = Vector2.zero;
			//reset the scrolllistvalues
			ui.uiTotContentRect.height = ui.uiRect.height; //reset the containing rect height
			// Every data table's own scroll position goes back to the top, including the tables
			// this screen does not refill, so a nested list never opens part-way down.
			for ( int i=0; i<ui.dataTable.Length; i++ ) {
				ui.dataTable[i].scrollViewVector = Vector2.zero;
			}
			
			//init the player profile view
			ui.flipPlayerCard = false;
			// The card starts face up and can be flipped. Per-80-minute stats are off until the
			// player card turns them on.
			ui.canflipPlayerCard = true;
			ui.showStatsPer80min = false;
			
			//get the competitions data for this team
			int ITT = 0;
			string commandText = string.Empty;
			ArrayList tempArrayList = new ArrayList();
			ArrayList rowArray = new ArrayList();
			int tableCounter = 0;
			
			//comps
			commandText = "SELECT leagueID, name FROM leaguedetials;";
			tempArrayList = new ArrayList();
			tempArrayList = ui.db.BasicQueryReturnArrayList(commandText);
			// On an empty result, slot 0 is not touched. It keeps whatever name, rows and
			// selection it held from earlier screens.
			if(tempArrayList.Count > 0){
				tableCounter = 0;
				ui.dataTable[tableCounter].name = "allcomps";
				ui.dataTable[tableCounter].numrows = tempArrayList.Count;
				ui.dataTable[tableCounter].selectedRow = 0;
				// The row array is sized to the result count, so row j matches result row j, in
				// the order the database returns them.
				ui.dataTable[tableCounter].dataRow = new tableRow[ui.dataTable[tableCounter].numrows];
				for (int j=0; j<tempArrayList.Count; j++) {
					rowArray = new ArrayList();
					// Each result row is an ArrayList of column values in SELECT order. Every
					// value goes through ToString and then Convert, so an empty or non-numeric
					// value in an integer column throws FormatException here.
					rowArray = (ArrayList)tempArrayList[j];
					ui.dataTable[tableCounter].dataRow[j].intdata = new int[2];
					ui.dataTable[tableCounter].dataRow[j].stringdata = new string[1];
					ui.dataTable[tableCounter].dataRow[j].intdata[0] = Convert.ToInt32(rowArray[0].ToString());
					// The second int is set to 1 for every competition, whatever the database
					// holds.
					ui.dataTable[tableCounter].dataRow[j].intdata[1] = 1;
					ui.dataTable[tableCounter].dataRow[j].stringdata[0] = rowArray[1].ToString();
				}
				// The preselected competition is the row whose leagueID is 1. If there is no such
				// row, selectedRow stays at the 0 set above.
				for (int j=0; j<ui.dataTable[tableCounter].numrows; j++) {
					if ( ui.dataTable[tableCounter].dataRow[j].intdata[0] == 1 ) {
						ui.dataTable[tableCounter].selectedRow = j;
						break;
					}
				}
			}
			//conferences
			commandText = "SELECT leagueID, conferenceID, name FROM conferencenames;";
			tempArrayList = new ArrayList();
			tempArrayList = ui.db.BasicQueryReturnArrayList(commandText);
			if(tempArrayList.Count > 0){
				tableCounter = 1;
				ui.dataTable[tableCounter].name = "allconferences";
				ui.dataTable[tableCounter].numrows = tempArrayList.Count;
				ui.dataTable[tableCounter].selectedRow = 0;
				ui.dataTable[tableCounter].dataRow = new tableRow[ui.dataTable[tableCounter].numrows];
				for (int j=0; j<tempArrayList.Count; j++) {
					rowArray = new ArrayList();
					rowArray = (ArrayList)tempArrayList[j];
					ui.dataTable[tableCounter].dataRow[j].intdata = new int[2];
					ui.dataTable[tableCounter].dataRow[j].stringdata = new string[1];
					ui.dataTable[tableCounter].dataRow[j].intdata[0] = Convert.ToInt32(rowArray[0].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[1] = Convert.ToInt32(rowArray[1].ToString());
					ui.dataTable[tableCounter].dataRow[j].stringdata[0] = rowArray[2].ToString();
				}
			}
			//divisions
			commandText = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			tempArrayList = new ArrayList();
			tempArrayList = ui.db.BasicQueryReturnArrayList(commandText);
			if(tempArrayList.Count > 0){
				tableCounter = 2;
				ui.dataTable[tableCounter].name = "alldivisions";
				ui.dataTable[tableCounter].numrows = tempArrayList.Count;
				ui.dataTable[tableCounter].selectedRow = 0;
				ui.dataTable[tableCounter].dataRow = new tableRow[ui.dataTable[tableCounter].numrows];
				for (int j=0; j<tempArrayList.Count; j++) {
					rowArray = new ArrayList();
					rowArray = (ArrayList)tempArrayList[j];
					ui.dataTable[tableCounter].dataRow[j].intdata = new int[3];
					ui.dataTable[tableCounter].dataRow[j].stringdata = new string[1];
					ui.dataTable[tableCounter].dataRow[j].intdata[0] = Convert.ToInt32(rowArray[0].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[1] = Convert.ToInt32(rowArray[1].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[2] = Convert.ToInt32(rowArray[2].ToString());
					ui.dataTable[tableCounter].dataRow[j].stringdata[0] = rowArray[3].ToString();
				}
			}
			//display teams
			commandText = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, " +
				"gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, " +
				"flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, " +
				"stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, " +
				"academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, " +
				"stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, " +
				"academy_alter_direction, medical_alter_direction, marketing_alter_direction, selected_squad_num, team_logo_file" +
				" FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";
			tempArrayList = new ArrayList();
			tempArrayList = ui.db.BasicQueryReturnArrayList(commandText);
			if(tempArrayList.Count > 0){
				// Slot 3 becomes "displayteams". The title header and the squad-number lookup read
				// row 0 / selectedRow of this table, so it must be filled before either runs.
				tableCounter = 3;
				ui.dataTable[tableCounter].name = "displayteams";
				ui.dataTable[tableCounter].numrows = tempArrayList.Count;
				ui.dataTable[tableCounter].selectedRow = 0;
				ui.dataTable[tableCounter].dataRow = new tableRow[ui.dataTable[tableCounter].numrows];
				for (int j=0; j<tempArrayList.Count; j++) {
					rowArray = new ArrayList();
					rowArray = (ArrayList)tempArrayList[j];
					// intdata has 33 entries, floatdata 15, stringdata 11 and textures 2.
					// textures[0] receives the flag and textures[1] the logo.
					ui.dataTable[tableCounter].dataRow[j].intdata = new int[33];
					ui.dataTable[tableCounter].dataRow[j].floatdata = new float[15];
					ui.dataTable[tableCounter].dataRow[j].stringdata = new string[11];
					ui.dataTable[tableCounter].dataRow[j].textures = new Texture2D[2];
					// Both texture slots are set to null. Resources.UnloadUnusedAssets is called
					// once per slot, so twice per team row, which lets textures held only by the
					// old row be released.
					for ( int t=0;t<ui.dataTable[tableCounter].dataRow[j].textures.Length;t++ ) {
						ui.dataTable[tableCounter].dataRow[j].textures[t] = null;
						Resources.UnloadUnusedAssets();
					}
					// Mapping: intdata[0..3] are the team, league, conference and division IDs.
					// intdata[4..11] are the eight levels from columns 7 to 14. intdata[12] is the
					// visible flag, set separately. intdata[13..15] are coachid, flagstyle and
					// flagfromfile. intdata[16..23] are the alter times, and intdata[24..31] are
					// the alter directions.
					ui.dataTable[tableCounter].dataRow[j].intdata[0] = Convert.ToInt32(rowArray[0].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[1] = Convert.ToInt32(rowArray[1].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[2] = Convert.ToInt32(rowArray[2].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[3] = Convert.ToInt32(rowArray[3].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[4] = Convert.ToInt32(rowArray[7].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[5] = Convert.ToInt32(rowArray[8].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[6] = Convert.ToInt32(rowArray[9].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[7] = Convert.ToInt32(rowArray[10].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[8] = Convert.ToInt32(rowArray[11].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[9] = Convert.ToInt32(rowArray[12].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[10] = Convert.ToInt32(rowArray[13].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[11] = Convert.ToInt32(rowArray[14].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[13] = Convert.ToInt32(rowArray[21].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[14] = Convert.ToInt32(rowArray[22].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[15] = Convert.ToInt32(rowArray[23].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[16] = Convert.ToInt32(rowArray[34].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[17] = Convert.ToInt32(rowArray[35].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[18] = Convert.ToInt32(rowArray[36].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[19] = Convert.ToInt32(rowArray[37].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[20] = Convert.ToInt32(rowArray[38].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[21] = Convert.ToInt32(rowArray[39].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[22] = Convert.ToInt32(rowArray[40].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[23] = Convert.ToInt32(rowArray[41].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[24] = Convert.ToInt32(rowArray[42].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[25] = Convert.ToInt32(rowArray[43].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[26] = Convert.ToInt32(rowArray[44].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[27] = Convert.ToInt32(rowArray[45].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[28] = Convert.ToInt32(rowArray[46].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[29] = Convert.ToInt32(rowArray[47].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[30] = Convert.ToInt32(rowArray[48].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[31] = Convert.ToInt32(rowArray[49].ToString());
					// intdata[32] is selected_squad_num. The squad query below reads it from row 0
					// to choose which squadselection row to load.
					ui.dataTable[tableCounter].dataRow[j].intdata[32] = Convert.ToInt32(rowArray[50].ToString());
					ui.dataTable[tableCounter].dataRow[j].stringdata[10] = rowArray[51].ToString();
					// A logo is loaded from Resources under "teamlogos/" plus the stored file
					// name. Resources.Load is called once to test and once to assign. If nothing
					// is found, textures[1] stays null, and the header then shows the flag
					// instead.
					if ( Resources.Load("teamlogos/" + ui.dataTable[tableCounter].dataRow[j].stringdata[10]) != null ) {
						ui.dataTable[tableCounter].dataRow[j].textures[1] = Resources.Load("teamlogos/" + ui.dataTable[tableCounter].dataRow[j].stringdata[10]) as Texture2D;
					}
					ui.dataTable[tableCounter].dataRow[j].intdata[12] = 1; //visible == true
					// floatdata[0..4] are the five overall ratings from columns 15 to 19.
					// floatdata[5] is init_funds. floatdata[6..14] are the primary, secondary and
					// tertiary RGB values used if a flag has to be generated.
					ui.dataTable[tableCounter].dataRow[j].floatdata[0] = Convert.ToSingle(rowArray[15].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[1] = Convert.ToSingle(rowArray[16].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[2] = Convert.ToSingle(rowArray[17].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[3] = Convert.ToSingle(rowArray[18].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[4] = Convert.ToSingle(rowArray[19].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[5] = Convert.ToSingle(rowArray[6].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[6] = Convert.ToSingle(rowArray[25].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[7] = Convert.ToSingle(rowArray[26].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[8] = Convert.ToSingle(rowArray[27].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[9] = Convert.ToSingle(rowArray[28].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[10] = Convert.ToSingle(rowArray[29].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[11] = Convert.ToSingle(rowArray[30].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[12] = Convert.ToSingle(rowArray[31].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[13] = Convert.ToSingle(rowArray[32].ToString());
					ui.dataTable[tableCounter].dataRow[j].floatdata[14] = Convert.ToSingle(rowArray[33].ToString());
					ui.dataTable[tableCounter].dataRow[j].stringdata[0] = rowArray[4].ToString();
					ui.dataTable[tableCounter].dataRow[j].stringdata[1] = rowArray[5].ToString();
					// Funds are read again as a float and formatted with 2 decimals by
					// floatToCurrencyString into stringdata[2], so the display text and
					// floatdata[5] come from the same column.
					Single tempFunds = Convert.ToSingle(rowArray[6].ToString());
					ui.dataTable[tableCounter].dataRow[j].stringdata[2] = floatToCurrencyString(tempFunds,2);
					// stringdata[3..5] start empty and are filled by the name lookups below. A
					// lookup that finds no match leaves its entry as an empty string. Entries 7
					// and 8 stay empty.
					ui.dataTable[tableCounter].dataRow[j].stringdata[3] = string.Empty;
					ui.dataTable[tableCounter].dataRow[j].stringdata[4] = string.Empty;
					ui.dataTable[tableCounter].dataRow[j].stringdata[5] = string.Empty;
					ui.dataTable[tableCounter].dataRow[j].stringdata[6] = rowArray[20].ToString();  //country
					ui.dataTable[tableCounter].dataRow[j].stringdata[7] = string.Empty;
					ui.dataTable[tableCounter].dataRow[j].stringdata[8] = string.Empty;
					ui.dataTable[tableCounter].dataRow[j].stringdata[9] = rowArray[24].ToString(); //flag file
					
					//comp name
					ITT = 0;
					for ( int k=0; k<ui.dataTable.Length; k++ ) {
						if ( ui.dataTable[k].name == "allcomps" ) {
							ITT = k;
							break;
						}
					}
					for ( int k=0; k<ui.dataTable[ITT].numrows; k++ ) {
						if ( ui.dataTable[ITT].dataRow[k].intdata[0] == ui.dataTable[tableCounter].dataRow[j].intdata[1] ) {
							ui.dataTable[tableCounter].dataRow[j].stringdata[3] = ui.dataTable[ITT].dataRow[k].stringdata[0];
							break;
						}
					}
					//conference name
					ITT = 0;
					for ( int k=0; k<ui.dataTable.Length; k++ ) {
						if ( ui.dataTable[k].name == "allconferences" ) {
							ITT = k;
							break;
						}
					}
					for ( int k=0; k<ui.dataTable[ITT].numrows; k++ ) {
						if ( ui.dataTable[ITT].dataRow[k].intdata[0] == ui.dataTable[tableCounter].dataRow[j].intdata[1] && ui.dataTable[ITT].dataRow[k].intdata[1] == ui.dataTable[tableCounter].dataRow[j].intdata[2] ) {
							ui.dataTable[tableCounter].dataRow[j].stringdata[4] = ui.dataTable[ITT].dataRow[k].stringdata[0];
							break;
						}
					}
					//division name
					ITT = 0;
					for ( int k=0; k<ui.dataTable.Length; k++ ) {
						if ( ui.dataTable[k].name == "alldivisions" ) {
							ITT = k;
							break;
						}
					}
					for ( int k=0; k<ui.dataTable[ITT].numrows; k++ ) {
						if ( ui.dataTable[ITT].dataRow[k].intdata[0] == ui.dataTable[tableCounter].dataRow[j].intdata[1] &&
						     ui.dataTable[ITT].dataRow[k].intdata[1] == ui.dataTable[tableCounter].dataRow[j].intdata[2] &&
						     ui.dataTable[ITT].dataRow[k].intdata[2] == ui.dataTable[tableCounter].dataRow[j].intdata[3]
						) {
							ui.dataTable[tableCounter].dataRow[j].stringdata[5] = ui.dataTable[ITT].dataRow[k].stringdata[0];
							break;
						}
					}
					
					// allow is assigned true before the test, so intdata[12] always ends as 1
					// here, the same value written earlier in the row.
					bool allow = false;
					allow = true;
					if ( allow ) {
						ui.dataTable[tableCounter].dataRow[j].intdata[12] = 1;
					}else{
						ui.dataTable[tableCounter].dataRow[j].intdata[12] = 0;
					}
					
					//Flag setting
					//check if the team has a custom Texture file
					bool generateTeamFlag = false;
					// generateTeamFlag is assigned true, so the flag block below runs for every
					// team row.
					generateTeamFlag = true;
					if ( generateTeamFlag ) {
						bool textureLoadSuccess = false;
						// The flag path is the current game folder plus "images/" plus the
						// flagfile column. A custom file is used only when flagfromfile
						// (intdata[15]) is 1 and the file exists on disk.
						string flagPath = ui.currGamePath + "images/" + ui.dataTable[tableCounter].dataRow[j].stringdata[9];
						if ( ui.dataTable[tableCounter].dataRow[j].intdata[15] == 1 && File.Exists(flagPath) ) {
							textureLoadSuccess = true;
							Debug.Log(flagPath);
							string fullPath = "file:///";
							WWW thingy = new WWW (fullPath + flagPath);
							//force waiting for 100 milliseconds
							int maxWaitTime = 100;
							int elapsedTime = 0;
							while (!thingy.isDone && elapsedTime < maxWaitTime)
							{
								int extraTime = 1;
								Thread.Sleep(extraTime);
				   				elapsedTime = elapsedTime + extraTime;
							}
							// If the request is still not done after the wait, textureLoadSuccess
							// goes back to false and the code falls through to a generated flag. A
							// missing or slow file therefore still yields a textures[0] value.
							if ( thingy.isDone ) {
								ui.dataTable[tableCounter].dataRow[j].textures[0] = thingy.texture;
							}else{
								textureLoadSuccess = false;
							}
						}
						if ( !textureLoadSuccess ) {
							//generate texture
							int flagstyleint = ui.dataTable[tableCounter].dataRow[j].intdata[14];
							Color primaryCol = new Color( ui.dataTable[tableCounter].dataRow[j].floatdata[6], ui.dataTable[tableCounter].dataRow[j].floatdata[7], ui.dataTable[tableCounter].dataRow[j].floatdata[8], 1f );
							Color secondaryCol = new Color( ui.dataTable[tableCounter].dataRow[j].floatdata[9], ui.dataTable[tableCounter].dataRow[j].floatdata[10],
						                                    ui.dataTable[tableCounter].dataRow[j].floatdata[11], 1f );
							Color tertiaryCol = new Color( ui.dataTable[tableCounter].dataRow[j].floatdata[12], ui.dataTable[tableCounter].dataRow[j].floatdata[13],
						                                    ui.dataTable[tableCounter].dataRow[j].floatdata[14], 1f );
							ui.dataTable[tableCounter].dataRow[j].textures[0] = GenerateTeamFlag(flagstyleint, primaryCol, secondaryCol, tertiaryCol,true);
						}
					}
				}
				// selectedRow points at the user's team. The query filters on that team ID, so
				// this normally leaves row 0 selected.
				for ( int j=0; j<ui.dataTable[tableCounter].numrows; j++ ) {
					if ( ui.dataTable[tableCounter].dataRow[j].intdata[0] == ui.userTeamID) {
						ui.dataTable[tableCounter].selectedRow = j;
						break;
					}
				}
			}
			
			
			//display playersx
			commandText = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining FROM players WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY contractweeksremaining;";
			// Live games use the same column list with hi and hf added at indexes 279 and 280. The
			// rest of the list must stay identical to the offline query, or every later index
			// shifts.
			if(ui.isLiveGame){
				//add hash history to player query
				commandText = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining, hi, hf FROM players WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY contractweeksremaining;";
			}
			tempArrayList = new ArrayList();
			tempArrayList = ui.db.BasicQueryReturnArrayList(commandText);
			// playerTable slot 0 is named "playertable", and its count and selection are reset
			// before the result is checked. With no players, numPlayers is 0 and selectedRow is
			// -1, no row is highlighted, and the players array is not reallocated.
			tableCounter = 0;
			ui.playerTable[tableCounter].name = "playertable";
			ui.playerTable[tableCounter].numPlayers = 0;
			ui.playerTable[tableCounter].selectedRow = -1;
			if(tempArrayList.Count > 0){
				ui.playerTable[tableCounter].numPlayers = tempArrayList.Count;
				// The first player, who has the fewest contract weeks left, is preselected. The
				// avatar load after the loop depends on selectedRow being 0 here.
				ui.playerTable[tableCounter].players = new playerData[ui.playerTable[tableCounter].numPlayers];
				ui.playerTable[tableCounter].selectedRow = 0;
				for (int j=0; j<tempArrayList.Count; j++) {
					rowArray = new ArrayList();
					rowArray = (ArrayList)tempArrayList[j];
					// Column 1 (teamid) is skipped, because every row has the user's team ID.
					ui.playerTable[tableCounter].players[j].ID = Convert.ToInt32(rowArray[0].ToString());
					ui.playerTable[tableCounter].players[j].firstname = rowArray[2].ToString();
					ui.playerTable[tableCounter].players[j].lastname = rowArray[3].ToString();
					ui.playerTable[tableCounter].players[j].trycelebration = Convert.ToInt32(rowArray[4].ToString());
					// Columns 5 to 33 fill the current attributes. Columns 34 to 62 fill
					// attributesInit in the same field order, so current index n pairs with init
					// index n + 29.
					ui.playerTable[tableCounter].players[j].attributes.age = Convert.ToInt32(rowArray[5].ToString());
					ui.playerTable[tableCounter].players[j].attributes.height = Convert.ToSingle(rowArray[6].ToString());
					ui.playerTable[tableCounter].players[j].attributes.weight = Convert.ToSingle(rowArray[7].ToString());
					ui.playerTable[tableCounter].players[j].attributes.speed = Convert.ToSingle(rowArray[8].ToString());
					ui.playerTable[tableCounter].players[j].attributes.acceleration = Convert.ToSingle(rowArray[9].ToString());
					ui.playerTable[tableCounter].players[j].attributes.awareness = Convert.ToSingle(rowArray[10].ToString());
					ui.playerTable[tableCounter].players[j].attributes.discipline = Convert.ToSingle(rowArray[11].ToString());
					ui.playerTable[tableCounter].players[j].attributes.fitness = Convert.ToSingle(rowArray[12].ToString());
					ui.playerTable[tableCounter].players[j].attributes.tackling = Convert.ToSingle(rowArray[13].ToString());
					ui.playerTable[tableCounter].players[j].attributes.agility = Convert.ToSingle(rowArray[14].ToString());
					ui.playerTable[tableCounter].players[j].attributes.elusiveness = Convert.ToSingle(rowArray[15].ToString());
					ui.playerTable[tableCounter].players[j].attributes.fend = Convert.ToSingle(rowArray[16].ToString());
					ui.playerTable[tableCounter].players[j].attributes.breaktackle = Convert.ToSingle(rowArray[17].ToString());
					ui.playerTable[tableCounter].players[j].attributes.strength = Convert.ToSingle(rowArray[18].ToString());
					ui.playerTable[tableCounter].players[j].attributes.handling = Convert.ToSingle(rowArray[19].ToString());
					ui.playerTable[tableCounter].players[j].attributes.highball = Convert.ToSingle(rowArray[20].ToString());
					ui.playerTable[tableCounter].players[j].attributes.lineoutjumping = Convert.ToSingle(rowArray[21].ToString());
					ui.playerTable[tableCounter].players[j].attributes.lineoutthrow = Convert.ToSingle(rowArray[22].ToString());
					ui.playerTable[tableCounter].players[j].attributes.rucking = Convert.ToSingle(rowArray[23].ToString());
					ui.playerTable[tableCounter].players[j].attributes.scrummaging = Convert.ToSingle(rowArray[24].ToString());
					ui.playerTable[tableCounter].players[j].attributes.form = Convert.ToSingle(rowArray[25].ToString());
					ui.playerTable[tableCounter].players[j].attributes.passing = Convert.ToSingle(rowArray[26].ToString());
					ui.playerTable[tableCounter].players[j].attributes.kicking = Convert.ToSingle(rowArray[27].ToString());
					ui.playerTable[tableCounter].players[j].attributes.goalkicking = Convert.ToSingle(rowArray[28].ToString());
					ui.playerTable[tableCounter].players[j].attributes.finesse = Convert.ToSingle(rowArray[29].ToString());
					ui.playerTable[tableCounter].players[j].attributes.injury = Convert.ToSingle(rowArray[30].ToString());
					ui.playerTable[tableCounter].players[j].attributes.offloads = Convert.ToSingle(rowArray[31].ToString());
					ui.playerTable[tableCounter].players[j].attributes.bodyfat = Convert.ToSingle(rowArray[32].ToString());
					ui.playerTable[tableCounter].players[j].attributes.leadership = Convert.ToSingle(rowArray[33].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.age = Convert.ToInt32(rowArray[34].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.height = Convert.ToSingle(rowArray[35].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.weight = Convert.ToSingle(rowArray[36].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.speed = Convert.ToSingle(rowArray[37].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.acceleration = Convert.ToSingle(rowArray[38].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.awareness = Convert.ToSingle(rowArray[39].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.discipline = Convert.ToSingle(rowArray[40].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.fitness = Convert.ToSingle(rowArray[41].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.tackling = Convert.ToSingle(rowArray[42].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.agility = Convert.ToSingle(rowArray[43].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.elusiveness = Convert.ToSingle(rowArray[44].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.fend = Convert.ToSingle(rowArray[45].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.breaktackle = Convert.ToSingle(rowArray[46].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.strength = Convert.ToSingle(rowArray[47].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.handling = Convert.ToSingle(rowArray[48].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.highball = Convert.ToSingle(rowArray[49].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.lineoutjumping = Convert.ToSingle(rowArray[50].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.lineoutthrow = Convert.ToSingle(rowArray[51].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.rucking = Convert.ToSingle(rowArray[52].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.scrummaging = Convert.ToSingle(rowArray[53].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.form = Convert.ToSingle(rowArray[54].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.passing = Convert.ToSingle(rowArray[55].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.kicking = Convert.ToSingle(rowArray[56].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.goalkicking = Convert.ToSingle(rowArray[57].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.finesse = Convert.ToSingle(rowArray[58].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.injury = Convert.ToSingle(rowArray[59].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.offloads = Convert.ToSingle(rowArray[60].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.bodyfat = Convert.ToSingle(rowArray[61].ToString());
					ui.playerTable[tableCounter].players[j].attributesInit.leadership = Convert.ToSingle(rowArray[62].ToString());
					// Columns 63 to 83 are ovr, emv, country, retirement age, position, the
					// contract and training settings, pay, transfer listing, and the eight role
					// ratings.
					ui.playerTable[tableCounter].players[j].ovr = Convert.ToSingle(rowArray[63].ToString());
					ui.playerTable[tableCounter].players[j].emv = Convert.ToSingle(rowArray[64].ToString());
					ui.playerTable[tableCounter].players[j].country = rowArray[65].ToString();
					ui.playerTable[tableCounter].players[j].reitrementAge = Convert.ToInt32(rowArray[66].ToString());
					ui.playerTable[tableCounter].players[j].prefposID = Convert.ToInt32(rowArray[67].ToString());
					ui.playerTable[tableCounter].players[j].contractrenewsetting = Convert.ToInt32(rowArray[68].ToString());
					ui.playerTable[tableCounter].players[j].contractweeksremaining = Convert.ToInt32(rowArray[69].ToString());
					ui.playerTable[tableCounter].players[j].physicaltrainingsetting = Convert.ToInt32(rowArray[70].ToString());
					ui.playerTable[tableCounter].players[j].skilltrainingsetting = Convert.ToInt32(rowArray[71].ToString());
					ui.playerTable[tableCounter].players[j].focustrainingsetting = Convert.ToInt32(rowArray[72].ToString());
					ui.playerTable[tableCounter].players[j].weighttrainingsetting = Convert.ToInt32(rowArray[73].ToString());
					ui.playerTable[tableCounter].players[j].weeklypay = Convert.ToSingle(rowArray[74].ToString());
					ui.playerTable[tableCounter].players[j].listedfortransfer = Convert.ToInt32(rowArray[75].ToString());
					ui.playerTable[tableCounter].players[j].spaceAttackOVR = Convert.ToSingle(rowArray[76].ToString());
					ui.playerTable[tableCounter].players[j].powerAttackOVR = Convert.ToSingle(rowArray[77].ToString());
					ui.playerTable[tableCounter].players[j].defenseOVR = Convert.ToSingle(rowArray[78].ToString());
					ui.playerTable[tableCounter].players[j].playmakerOVR = Convert.ToSingle(rowArray[79].ToString());
					ui.playerTable[tableCounter].players[j].superbootOVR = Convert.ToSingle(rowArray[80].ToString());
					ui.playerTable[tableCounter].players[j].ruckOVR = Convert.ToSingle(rowArray[81].ToString());
					ui.playerTable[tableCounter].players[j].scrumOVR = Convert.ToSingle(rowArray[82].ToString());
					ui.playerTable[tableCounter].players[j].lineoutOVR = Convert.ToSingle(rowArray[83].ToString());
					// Columns 84 to 101 fill the appearance fields used by GenerateAvatarTexNew
					// when no stored portrait exists. Most are ints, and the three
					// vertical-position fields are floats.
					ui.playerTable[tableCounter].players[j].appearance.skinColor = Convert.ToInt32(rowArray[84].ToString());
					ui.playerTable[tableCounter].players[j].appearance.baseNum = Convert.ToInt32(rowArray[85].ToString());
					ui.playerTable[tableCounter].players[j].appearance.face = Convert.ToInt32(rowArray[86].ToString());
					ui.playerTable[tableCounter].players[j].appearance.lips = Convert.ToInt32(rowArray[87].ToString());
					ui.playerTable[tableCounter].players[j].appearance.lipsPosVert = Convert.ToSingle(rowArray[88].ToString());
					ui.playerTable[tableCounter].players[j].appearance.ears = Convert.ToInt32(rowArray[89].ToString());
					ui.playerTable[tableCounter].players[j].appearance.eyeColor = Convert.ToInt32(rowArray[90].ToString());
					ui.playerTable[tableCounter].players[j].appearance.eyes = Convert.ToInt32(rowArray[91].ToString());
					ui.playerTable[tableCounter].players[j].appearance.eyesPosVert = Convert.ToSingle(rowArray[92].ToString());
					ui.playerTable[tableCounter].players[j].appearance.eyebrows = Convert.ToInt32(rowArray[93].ToString());
					ui.playerTable[tableCounter].players[j].appearance.nose = Convert.ToInt32(rowArray[94].ToString());
					ui.playerTable[tableCounter].players[j].appearance.nosePosVert = Convert.ToSingle(rowArray[95].ToString());
					ui.playerTable[tableCounter].players[j].appearance.hasHair = Convert.ToInt32(rowArray[96].ToString());
					ui.playerTable[tableCounter].players[j].appearance.hairColor = Convert.ToInt32(rowArray[97].ToString());
					ui.playerTable[tableCounter].players[j].appearance.hair = Convert.ToInt32(rowArray[98].ToString());
					ui.playerTable[tableCounter].players[j].appearance.wrinkles = Convert.ToInt32(rowArray[99].ToString());
					ui.playerTable[tableCounter].players[j].appearance.stubble = Convert.ToInt32(rowArray[100].ToString());
					ui.playerTable[tableCounter].players[j].appearance.beard = Convert.ToInt32(rowArray[101].ToString());
					// The four stat blocks are 42 columns each: current season 102 to 143, all
					// seasons 144 to 185, international 186 to 227, and single-game highs 228 to
					// 269. In each block RM is read as Int32 and PR as a float. The rest are
					// UInt16, so a value below 0 or above 65535 throws OverflowException during
					// the load.
					ui.playerTable[tableCounter].players[j].statsCurrSeason.P = Convert.ToUInt16(rowArray[102].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.MIN = Convert.ToUInt16(rowArray[103].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.CR = Convert.ToUInt16(rowArray[104].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.RM = Convert.ToInt32(rowArray[105].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.DB = Convert.ToUInt16(rowArray[106].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.T = Convert.ToUInt16(rowArray[107].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.TM = Convert.ToUInt16(rowArray[108].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.TA = Convert.ToUInt16(rowArray[109].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.PO = Convert.ToUInt16(rowArray[110].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.PT = Convert.ToUInt16(rowArray[111].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.IT = Convert.ToUInt16(rowArray[112].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.FP = Convert.ToUInt16(rowArray[113].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.O = Convert.ToUInt16(rowArray[114].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.RJ = Convert.ToUInt16(rowArray[115].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.RJQ = Convert.ToUInt16(rowArray[116].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.TF = Convert.ToUInt16(rowArray[117].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.TC = Convert.ToUInt16(rowArray[118].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.PF = Convert.ToUInt16(rowArray[119].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.PC = Convert.ToUInt16(rowArray[120].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.HE = Convert.ToUInt16(rowArray[121].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.CS = Convert.ToUInt16(rowArray[122].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.CA = Convert.ToUInt16(rowArray[123].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.PS = Convert.ToUInt16(rowArray[124].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.PA = Convert.ToUInt16(rowArray[125].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.DG = Convert.ToUInt16(rowArray[126].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.TR = Convert.ToUInt16(rowArray[127].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.A = Convert.ToUInt16(rowArray[128].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.PTS = Convert.ToUInt16(rowArray[129].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.LJA = Convert.ToUInt16(rowArray[130].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.LJD = Convert.ToUInt16(rowArray[131].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.LTA = Convert.ToUInt16(rowArray[132].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.LTD = Convert.ToUInt16(rowArray[133].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.LCA = Convert.ToUInt16(rowArray[134].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.LCD = Convert.ToUInt16(rowArray[135].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.LHA = Convert.ToUInt16(rowArray[136].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.LHD = Convert.ToUInt16(rowArray[137].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.LTO = Convert.ToUInt16(rowArray[138].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.LT = Convert.ToUInt16(rowArray[139].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.NS = Convert.ToUInt16(rowArray[140].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.SPA = Convert.ToUInt16(rowArray[141].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.SPD = Convert.ToUInt16(rowArray[142].ToString());
					ui.playerTable[tableCounter].players[j].statsCurrSeason.PR = Convert.ToSingle(rowArray[143].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.P = Convert.ToUInt16(rowArray[144].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.MIN = Convert.ToUInt16(rowArray[145].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.CR = Convert.ToUInt16(rowArray[146].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.RM = Convert.ToInt32(rowArray[147].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.DB = Convert.ToUInt16(rowArray[148].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.T = Convert.ToUInt16(rowArray[149].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.TM = Convert.ToUInt16(rowArray[150].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.TA = Convert.ToUInt16(rowArray[151].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.PO = Convert.ToUInt16(rowArray[152].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.PT = Convert.ToUInt16(rowArray[153].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.IT = Convert.ToUInt16(rowArray[154].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.FP = Convert.ToUInt16(rowArray[155].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.O = Convert.ToUInt16(rowArray[156].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.RJ = Convert.ToUInt16(rowArray[157].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.RJQ = Convert.ToUInt16(rowArray[158].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.TF = Convert.ToUInt16(rowArray[159].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.TC = Convert.ToUInt16(rowArray[160].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.PF = Convert.ToUInt16(rowArray[161].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.PC = Convert.ToUInt16(rowArray[162].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.HE = Convert.ToUInt16(rowArray[163].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.CS = Convert.ToUInt16(rowArray[164].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.CA = Convert.ToUInt16(rowArray[165].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.PS = Convert.ToUInt16(rowArray[166].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.PA = Convert.ToUInt16(rowArray[167].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.DG = Convert.ToUInt16(rowArray[168].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.TR = Convert.ToUInt16(rowArray[169].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.A = Convert.ToUInt16(rowArray[170].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.PTS = Convert.ToUInt16(rowArray[171].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.LJA = Convert.ToUInt16(rowArray[172].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.LJD = Convert.ToUInt16(rowArray[173].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.LTA = Convert.ToUInt16(rowArray[174].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.LTD = Convert.ToUInt16(rowArray[175].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.LCA = Convert.ToUInt16(rowArray[176].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.LCD = Convert.ToUInt16(rowArray[177].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.LHA = Convert.ToUInt16(rowArray[178].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.LHD = Convert.ToUInt16(rowArray[179].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.LTO = Convert.ToUInt16(rowArray[180].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.LT = Convert.ToUInt16(rowArray[181].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.NS = Convert.ToUInt16(rowArray[182].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.SPA = Convert.ToUInt16(rowArray[183].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.SPD = Convert.ToUInt16(rowArray[184].ToString());
					ui.playerTable[tableCounter].players[j].statsAllSeasons.PR = Convert.ToSingle(rowArray[185].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.P = Convert.ToUInt16(rowArray[186].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.MIN = Convert.ToUInt16(rowArray[187].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.CR = Convert.ToUInt16(rowArray[188].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.RM = Convert.ToInt32(rowArray[189].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.DB = Convert.ToUInt16(rowArray[190].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.T = Convert.ToUInt16(rowArray[191].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.TM = Convert.ToUInt16(rowArray[192].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.TA = Convert.ToUInt16(rowArray[193].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.PO = Convert.ToUInt16(rowArray[194].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.PT = Convert.ToUInt16(rowArray[195].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.IT = Convert.ToUInt16(rowArray[196].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.FP = Convert.ToUInt16(rowArray[197].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.O = Convert.ToUInt16(rowArray[198].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.RJ = Convert.ToUInt16(rowArray[199].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.RJQ = Convert.ToUInt16(rowArray[200].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.TF = Convert.ToUInt16(rowArray[201].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.TC = Convert.ToUInt16(rowArray[202].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.PF = Convert.ToUInt16(rowArray[203].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.PC = Convert.ToUInt16(rowArray[204].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.HE = Convert.ToUInt16(rowArray[205].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.CS = Convert.ToUInt16(rowArray[206].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.CA = Convert.ToUInt16(rowArray[207].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.PS = Convert.ToUInt16(rowArray[208].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.PA = Convert.ToUInt16(rowArray[209].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.DG = Convert.ToUInt16(rowArray[210].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.TR = Convert.ToUInt16(rowArray[211].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.A = Convert.ToUInt16(rowArray[212].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.PTS = Convert.ToUInt16(rowArray[213].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.LJA = Convert.ToUInt16(rowArray[214].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.LJD = Convert.ToUInt16(rowArray[215].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.LTA = Convert.ToUInt16(rowArray[216].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.LTD = Convert.ToUInt16(rowArray[217].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.LCA = Convert.ToUInt16(rowArray[218].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.LCD = Convert.ToUInt16(rowArray[219].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.LHA = Convert.ToUInt16(rowArray[220].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.LHD = Convert.ToUInt16(rowArray[221].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.LTO = Convert.ToUInt16(rowArray[222].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.LT = Convert.ToUInt16(rowArray[223].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.NS = Convert.ToUInt16(rowArray[224].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.SPA = Convert.ToUInt16(rowArray[225].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.SPD = Convert.ToUInt16(rowArray[226].ToString());
					ui.playerTable[tableCounter].players[j].statsInternational.PR = Convert.ToSingle(rowArray[227].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.P = Convert.ToUInt16(rowArray[228].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.MIN = Convert.ToUInt16(rowArray[229].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.CR = Convert.ToUInt16(rowArray[230].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.RM = Convert.ToInt32(rowArray[231].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.DB = Convert.ToUInt16(rowArray[232].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.T = Convert.ToUInt16(rowArray[233].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.TM = Convert.ToUInt16(rowArray[234].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.TA = Convert.ToUInt16(rowArray[235].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.PO = Convert.ToUInt16(rowArray[236].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.PT = Convert.ToUInt16(rowArray[237].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.IT = Convert.ToUInt16(rowArray[238].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.FP = Convert.ToUInt16(rowArray[239].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.O = Convert.ToUInt16(rowArray[240].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.RJ = Convert.ToUInt16(rowArray[241].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.RJQ = Convert.ToUInt16(rowArray[242].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.TF = Convert.ToUInt16(rowArray[243].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.TC = Convert.ToUInt16(rowArray[244].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.PF = Convert.ToUInt16(rowArray[245].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.PC = Convert.ToUInt16(rowArray[246].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.HE = Convert.ToUInt16(rowArray[247].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.CS = Convert.ToUInt16(rowArray[248].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.CA = Convert.ToUInt16(rowArray[249].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.PS = Convert.ToUInt16(rowArray[250].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.PA = Convert.ToUInt16(rowArray[251].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.DG = Convert.ToUInt16(rowArray[252].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.TR = Convert.ToUInt16(rowArray[253].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.A = Convert.ToUInt16(rowArray[254].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.PTS = Convert.ToUInt16(rowArray[255].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.LJA = Convert.ToUInt16(rowArray[256].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.LJD = Convert.ToUInt16(rowArray[257].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.LTA = Convert.ToUInt16(rowArray[258].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.LTD = Convert.ToUInt16(rowArray[259].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.LCA = Convert.ToUInt16(rowArray[260].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.LCD = Convert.ToUInt16(rowArray[261].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.LHA = Convert.ToUInt16(rowArray[262].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.LHD = Convert.ToUInt16(rowArray[263].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.LTO = Convert.ToUInt16(rowArray[264].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.LT = Convert.ToUInt16(rowArray[265].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.NS = Convert.ToUInt16(rowArray[266].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.SPA = Convert.ToUInt16(rowArray[267].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.SPD = Convert.ToUInt16(rowArray[268].ToString());
					ui.playerTable[tableCounter].players[j].statsSingleGameHigh.PR = Convert.ToSingle(rowArray[269].ToString());
					// Columns 270 to 278 are training fractions, previous gains and their
					// settings, the image file name, injury type and weeks remaining. Weeks
					// remaining is read as a float.
					ui.playerTable[tableCounter].players[j].uniqueTrainingFracPhysAtt = Convert.ToSingle(rowArray[270].ToString());
					ui.playerTable[tableCounter].players[j].uniqueTrainingFracSkills = Convert.ToSingle(rowArray[271].ToString());
					ui.playerTable[tableCounter].players[j].physicalpreviousgain = Convert.ToSingle(rowArray[272].ToString());
					ui.playerTable[tableCounter].players[j].physicalpreviousgainSetting = Convert.ToInt32(rowArray[273].ToString());
					ui.playerTable[tableCounter].players[j].skillpreviousgain = Convert.ToSingle(rowArray[274].ToString());
					ui.playerTable[tableCounter].players[j].skillpreviousgainSetting = Convert.ToInt32(rowArray[275].ToString());
					ui.playerTable[tableCounter].players[j].player_image_file = rowArray[276].ToString();
					ui.playerTable[tableCounter].players[j].injurytype = Convert.ToInt32(rowArray[277].ToString());
					ui.playerTable[tableCounter].players[j].injuryweeksremaining = Convert.ToSingle(rowArray[278].ToString());
					// Offline games keep hi and hf as empty strings and tampered as false. Only
					// the live-game branch reads them and compares them.
					ui.playerTable[tableCounter].players[j].hi = string.Empty;
					ui.playerTable[tableCounter].players[j].hf = string.Empty;
					ui.playerTable[tableCounter].players[j].tampered = false;
					if(ui.isLiveGame){
						ui.playerTable[tableCounter].players[j].hi = rowArray[279].ToString();
						ui.playerTable[tableCounter].players[j].hf = rowArray[280].ToString();
						// calcPlayerHash is called with the player ID, and its result must equal
						// either the stored hi or the stored hf column. Matching either one counts
						// as a pass. If it matches neither, the player is marked tampered. The
						// save step then skips rewriting hf for that player.
						string tempHash = calcPlayerHash(ui.playerTable[tableCounter].players[j].ID);
						//make sure hash in DB equals either hash - as recalcing the hash now will differ
						//due to possible rounding diff to DB values
						if(tempHash != ui.playerTable[tableCounter].players[j].hi &&
						   tempHash != ui.playerTable[tableCounter].players[j].hf){
							//tampered player data
							ui.playerTable[tableCounter].players[j].tampered = true;
							Debug.Log("tamper players");
						}
					}
					//Temp ops
					ui.playerTable[tableCounter].players[j].tempintarray1 = new int[5];
					for ( int k=0; k<ui.playerTable[tableCounter].players[j].tempintarray1.Length; k++ ) {
						ui.playerTable[tableCounter].players[j].tempintarray1[k] = 0;
					}
					ui.playerTable[tableCounter].players[j].tempintarray2 = new int[5];
					for ( int k=0; k<ui.playerTable[tableCounter].players[j].tempintarray2.Length; k++ ) {
						ui.playerTable[tableCounter].players[j].tempintarray2[k] = 0;
					}
				}
				//generate player avatar image
				curravatar = null;
				Resources.UnloadUnusedAssets();
				if ( Resources.Load("playerimages/150x150/" + ui.playerTable[tableCounter].players[ui.playerTable[tableCounter].selectedRow].player_image_file) != null ) {
					curravatar = Resources.Load("playerimages/150x150/" + ui.playerTable[tableCounter].players[ui.playerTable[tableCounter].selectedRow].player_image_file) as Texture2D;
					
				}else{
					curravatar = GenerateAvatarTexNew(ui.playerTable[tableCounter].players[ui.playerTable[tableCounter].selectedRow]);
				}
			}
			// Slot 4 becomes "contractrenewoptions". It is built every time, even when earlier
			// queries return nothing. It has five rows whose intdata[0] equals the row index, 0 to
			// 4. Row 0 is the localised "Release on expiry", and rows 1 to 4 are the localised
			// ui.contractOptionString1 to 4. The draw code matches each player's
			// contractrenewsetting against intdata[0].
			tableCounter = 4;
			ui.dataTable[tableCounter].name = "contractrenewoptions";
			ui.dataTable[tableCounter].numrows = 5;
			ui.dataTable[tableCounter].selectedRow = 0;
			ui.dataTable[tableCounter].dataRow = new tableRow[ui.dataTable[tableCounter].numrows];
			for ( int j=0; j<ui.dataTable[tableCounter].numrows; j++ ) {
				ui.dataTable[tableCounter].dataRow[j].intdata = new int[1];
				ui.dataTable[tableCounter].dataRow[j].stringdata = new string[1];
				if ( j == 0 ) {
					ui.dataTable[tableCounter].dataRow[j].intdata[0] = 0;
					ui.dataTable[tableCounter].dataRow[j].stringdata[0] = getLocalisedString("Release on expiry");
				}
				if ( j == 1 ) {
					ui.dataTable[tableCounter].dataRow[j].intdata[0] = 1;
					ui.dataTable[tableCounter].dataRow[j].stringdata[0] = getLocalisedString(ui.contractOptionString1);
				}
				if ( j == 2 ) {
					ui.dataTable[tableCounter].dataRow[j].intdata[0] = 2;
					ui.dataTable[tableCounter].dataRow[j].stringdata[0] = getLocalisedString(ui.contractOptionString2);
				}
				if ( j == 3 ) {
					ui.dataTable[tableCounter].dataRow[j].intdata[0] = 3;
					ui.dataTable[tableCounter].dataRow[j].stringdata[0] = getLocalisedString(ui.contractOptionString3);
				}
				if ( j == 4 ) {
					ui.dataTable[tableCounter].dataRow[j].intdata[0] = 4;
					ui.dataTable[tableCounter].dataRow[j].stringdata[0] = getLocalisedString(ui.contractOptionString4);
				}
			}
			
			//get squad info if there is a squadnum set
			//get user teams currently selected squad num
			int displayteamstablenum = -1;
			for (int i=0; i<ui.dataTable.Length; i++) {
				if ( ui.dataTable[i].name == "displayteams" ) {
					displayteamstablenum = i;
					break;
				}
			}
			//set the squadnum to view
			int tempSquadNum = 1;
			if ( displayteamstablenum > -1 ) {
				tempSquadNum = ui.dataTable[displayteamstablenum].dataRow[0].intdata[32];
			}
			// Fetches the 23 slot columns of the chosen squad: captain at index 0, positions 1 to
			// 15, reserves 16 to 22. Each column is copied into intdata at the same index.
			commandText = "SELECT captainID, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID FROM squadselection WHERE teamid = " + ui.userTeamID.ToString() + " AND squadnum = "+tempSquadNum.ToString() + "; ";
			tempArrayList = new ArrayList();
			tempArrayList = ui.db.BasicQueryReturnArrayList(commandText);
			if(tempArrayList.Count > 0){
				// tableCounter is still 4 from the renew options, so the squad goes into slot 5.
				// If the query returns nothing, slot 5 is not rewritten.
				tableCounter++;
				ui.dataTable[tableCounter].name = "teamsselectedsquad";
				ui.dataTable[tableCounter].numrows = tempArrayList.Count;
				ui.dataTable[tableCounter].selectedRow = 0;
				ui.dataTable[tableCounter].dataRow = new tableRow[ui.dataTable[tableCounter].numrows];
				for (int j=0; j<tempArrayList.Count; j++) {
					rowArray = new ArrayList();
					rowArray = (ArrayList)tempArrayList[j];
					ui.dataTable[tableCounter].dataRow[j].intdata = new int[23];
					ui.dataTable[tableCounter].dataRow[j].intdata[0] = Convert.ToInt32(rowArray[0].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[1] = Convert.ToInt32(rowArray[1].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[2] = Convert.ToInt32(rowArray[2].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[3] = Convert.ToInt32(rowArray[3].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[4] = Convert.ToInt32(rowArray[4].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[5] = Convert.ToInt32(rowArray[5].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[6] = Convert.ToInt32(rowArray[6].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[7] = Convert.ToInt32(rowArray[7].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[8] = Convert.ToInt32(rowArray[8].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[9] = Convert.ToInt32(rowArray[9].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[10] = Convert.ToInt32(rowArray[10].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[11] = Convert.ToInt32(rowArray[11].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[12] = Convert.ToInt32(rowArray[12].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[13] = Convert.ToInt32(rowArray[13].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[14] = Convert.ToInt32(rowArray[14].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[15] = Convert.ToInt32(rowArray[15].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[16] = Convert.ToInt32(rowArray[16].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[17] = Convert.ToInt32(rowArray[17].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[18] = Convert.ToInt32(rowArray[18].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[19] = Convert.ToInt32(rowArray[19].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[20] = Convert.ToInt32(rowArray[20].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[21] = Convert.ToInt32(rowArray[21].ToString());
					ui.dataTable[tableCounter].dataRow[j].intdata[22] = Convert.ToInt32(rowArray[22].ToString());
				}
				//attach the squad pos data to the player data
				//get the table number of the playertable
				int playertablenum = -1;
				for (int i=0; i<ui.playerTable.Length; i++) {
					if ( ui.playerTable[i].name == "playertable" ) {
						playertablenum = i;
						break;
					}
				}
				// Each player's tempSquadPosInt starts at -1 and becomes the index k (1 to 22) of
				// the squad column holding their ID. Only row 0 of the squad table is checked.
				// Column 0, the captain, is not in the range, so captaincy alone gives no
				// position. Players with an ID of 0 or less keep -1.
				if ( playertablenum > -1 ) {
					for (int i=0; i<ui.playerTable[playertablenum].numPlayers; i++) {
						ui.playerTable[playertablenum].players[i].tempSquadPosInt = -1;
						if ( ui.playerTable[playertablenum].players[i].ID > 0 ) {
							for (int k=1; k<=22; k++) {
								if ( ui.playerTable[playertablenum].players[i].ID == ui.dataTable[tableCounter].dataRow[0].intdata[k] ) {
									ui.playerTable[playertablenum].players[i].tempSquadPosInt = k;
								}
							}
						}
					}
				}
			}
			
			// A full collection runs once at the end of the load, on the entry frame only, after
			// the temporary row lists and unloaded textures are released.
			System.GC.Collect();
		}
		//draw page
		int displayteamstablenum2 = -1;
		for (int i=0; i<ui.dataTable.Length; i++) {
			if ( ui.dataTable[i].name == "displayteams" ) {
				displayteamstablenum2 = i;
				break;
			}
		}

		int contractrenewoptionstablenum = -1;
		for (int i=0; i<ui.dataTable.Length; i++) {
			if ( ui.dataTable[i].name == "contractrenewoptions" ) {
				contractrenewoptionstablenum = i;
				break;
			}
		}

		int playertableint = -1;
		for (int i=0; i<ui.playerTable.Length; i++) {
			if ( ui.playerTable[i].name == "playertable" ) {
				playertableint = i;
				break;
			}
		}

		// The background fills ui.bgImageRect. bgTex1 is drawn at its own size, centred
		// horizontally in ui.uiRect and flush with the top. For example, with uiRect.x 0, width
		// 1024 and a 800-wide texture, x = 0 + 512 - 400 = 112.
		GUI.DrawTexture(ui.bgImageRect, bgImageInGame);
		Rect tempbgtex1;
		tempbgtex1 = new Rect();
		tempbgtex1.width = bgTex1.width;
		tempbgtex1.height = bgTex1.height;
		tempbgtex1.x = ui.uiRect.x + 0.50f*ui.uiRect.width - 0.50f*tempbgtex1.width;
		tempbgtex1.y = 0;
		GUI.DrawTexture(tempbgtex1, bgTex1);

		Rect scrollViewRect = ui.uiRect;
		// The scroll view is as wide as the space from ui.uiRect.x to ui_design_width. Its content
		// rect is ui.uiTotContentRect, whose height is set at the end of this same method, so each
		// frame scrolls over the height measured on the frame before.
		scrollViewRect.width = ui_design_width - ui.uiRect.x;
		ui.scrollViewVector = GUI.BeginScrollView(scrollViewRect, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");

		//draw Main Menus
		ui.tempsingle = DrawGameMenus(0.0f);
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
		//display flag from data
		int flagdatanum = 0;
		if(  ui.dataTable[displayteamstablenum2].dataRow[ui.dataTable[displayteamstablenum2].selectedRow].textures[1] != null ) {
			flagdatanum = 1;
		}
		bool allowShowResults = false;
		if ( flagdatanum == 0 ) {
			allowShowResults = true;
		}
		// The title reads "Contracts" with the team's city and name joined by a space, and the
		// localised "Season" followed by ui.currSeasonNum. The chosen texture is passed by ref
		// from the team row.
		ui.tempsingle = DrawPageTitleHeader(ui.tempsingle, ref iconsTex[6], true, getLocalisedString("Contracts"),
		                                    ref ui.dataTable[displayteamstablenum2].dataRow[ui.dataTable[displayteamstablenum2].selectedRow].textures[flagdatanum],
		                                    true, ui.dataTable[displayteamstablenum2].dataRow[ui.dataTable[displayteamstablenum2].selectedRow].stringdata[0] + " "
		                                    + ui.dataTable[displayteamstablenum2].dataRow[ui.dataTable[displayteamstablenum2].selectedRow].stringdata[1], getLocalisedString("Season") + " " +
		                                    ui.currSeasonNum, 4, false, allowShowResults);
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
		DrawMenuShine();

		//here draw top row
		ui.temprect.y = ui.tempsingle;
		ui.temprect.height = 35;
		ui.temprect.width = ui.uiRect.width;
		ui.temprect.x = ui.uiRect.x;
		GUI.DrawTexture(ui.temprect, genTex15);

		//draw underline
		ui.temprect2 = ui.temprect;
		ui.temprect2.height = 1;
		ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
		GUI.DrawTexture(ui.temprect2, redTex);

		//draw headings
		ui.temprect2 = ui.temprect;
		ui.temprect2.x = ui.temprect2.x + 5;
		ui.temprect2.width = 200;
		// The heading shows the loaded player count, not the padded row count used below.
		GUI.Label(ui.temprect2,ui.playerTable[playertableint].numPlayers + " " + getLocalisedString("Contracted players"),"customStyle3");
		ui.temprect.y = ui.temprect.y + ui.temprect.height;

		//get initial player row rect
		Rect playerEntryRect = ui.temprect;
		playerEntryRect.width = ui.uiRect.width;
		playerEntryRect.height = 30;
		playerEntryRect.x = ui.uiRect.x;
		Rect tempr, temprmedic, temprflag, temprunline, temprsubtitle, tempscrollerrect;
		float temphsrts1;

		//for the contract tool there needs to be a minimum number of rows
		int tempMaxPlayerNum = ui.playerTable[playertableint].numPlayers;
		if ( tempMaxPlayerNum < _MIN_TOT_FREE_AGENTS ) {
			tempMaxPlayerNum = _MIN_TOT_FREE_AGENTS;
		}

		for (int h=0; h<tempMaxPlayerNum; h++) {
			//reset bool for editing this player
			bool editingPlayerThisRow = false;
			// On the selected row, 225 is replaced by the drawn card's height before it is used.
			// Other rows never read it, because only editingPlayerThisRow adds it to the row
			// spacing.
			float playerCardHeight = 225; //height of player details card (only when open)

			//draw players
			if ( IsOdd(h) ) {
				GUI.DrawTexture(playerEntryRect, genTex06);
			}else{
				GUI.DrawTexture(playerEntryRect, genTex05);
			}
			//Draw player selected
			if ( h == ui.playerTable[playertableint].selectedRow ) {
				GUI.DrawTexture(playerEntryRect, genTex22);
			}

			// Labels, buttons and the card are drawn only for indexes that have a player, which
			// leaves padding rows inert.
			if ( h < ui.playerTable[playertableint].numPlayers ) {

				if ( h == ui.playerTable[playertableint].selectedRow ) {
					//draw crown here
					tempr = playerEntryRect;
					tempr.height = 0.95f * tempr.height;
					tempr.width = tempr.height;
					tempr.x = tempr.x + 4;
					tempr.y = tempr.y + 0.50f*playerEntryRect.height - 0.50f*tempr.height;
					GUI.DrawTexture(tempr, genTex16);
				}


				// Columns run left to right, each starting 5 px after the previous one ends. For
				// example, the name sits at row x + 37 and is 125 wide, so age starts at x + 167
				// and is 52 wide, and height starts at x + 224.
				tempr = playerEntryRect;
				tempr.x = tempr.x + 37;
				tempr.width = 125;
				GUI.Label(tempr,ui.playerTable[playertableint].players[h].firstname+" "+ui.playerTable[playertableint].players[h].lastname,"customStyle6");

				//age
				tempr.x = tempr.x + tempr.width + 5;
				tempr.width = 52;
				GUI.Label(tempr,ui.playerTable[playertableint].players[h].attributes.age + " " + getLocalisedString("years"),"customStyle6");

				//height
				tempr.x = tempr.x + tempr.width + 5;
				tempr.width = 45;
				GUI.Label(tempr,ui.playerTable[playertableint].players[h].attributes.height.ToString("F0")+" cm","customStyle6");

				//weight
				tempr.x = tempr.x + tempr.width + 5;
				tempr.width = 37;
				GUI.Label(tempr,ui.playerTable[playertableint].players[h].attributes.weight.ToString("F0")+" kg","customStyle6");

				//ovr
				tempr.x = tempr.x + tempr.width + 5;
				tempr.width = 45;
				GUI.Label(tempr,getLocalisedString("OVR") + ": " + ui.playerTable[playertableint].players[h].ovr.ToString("F0"),"customStyle6");

				//injury
				tempr.x = tempr.x + tempr.width + 7.5f;
				tempr.width = 23;
				temprmedic = tempr;
				temprmedic.height = temprmedic.width;
				temprmedic.y = temprmedic.y + 0.50f*tempr.height - 0.50f*temprmedic.height;
				// The medic icon is drawn only for injurytype above 0.
				if ( ui.playerTable[playertableint].players[h].injurytype > 0 ){
					GUI.DrawTexture(temprmedic,medicIcon);
				}

				//country
				tempr.x = tempr.x + tempr.width + 5;
				tempr.width = 23;
				temprflag = tempr;
				temprflag.height = temprflag.width;
				temprflag.y = temprflag.y + 0.50f*tempr.height - 0.50f*temprflag.height;
				// The flag comes from ui.countryFlagDictionary keyed by the player's country
				// string. The dictionary indexer throws KeyNotFoundException for a country with no
				// entry.
				GUI.DrawTexture(temprflag,ui.countryFlagDictionary[ui.playerTable[playertableint].players[h].country]);

				//weeklywage
				tempr.x = tempr.x + tempr.width + 5;
				tempr.width = 130;
				// The wage is formatted with 0 decimals and shown per localised week. The
				// remaining weeks show the raw integer.
				GUI.Label(tempr,getLocalisedString("Wage") + ": " + floatToCurrencyString(ui.playerTable[playertableint].players[h].weeklypay,0) + " /" + getLocalisedString("week"),"customStyle27");

				//contract remaining
				tempr.x = tempr.x + tempr.width + 5;
				tempr.width = 135;
				GUI.Label(tempr,getLocalisedString("Remaining weeks") + ": " + ui.playerTable[playertableint].players[h].contractweeksremaining,"customStyle27");

				//contract renew settings
				bool foundrenewsetting = false;
				for ( int j=0; j<ui.dataTable[contractrenewoptionstablenum].numrows; j++) {
					if ( ui.dataTable[contractrenewoptionstablenum].dataRow[j].intdata[0] == ui.playerTable[playertableint].players[h].contractrenewsetting ) {
						foundrenewsetting = true;

						tempr.x = tempr.x + tempr.width + 5;
						tempr.width = 125;
						GUI.Label(tempr,getLocalisedString("Renew to") + ": " + ui.dataTable[contractrenewoptionstablenum].dataRow[j].stringdata[0],"customStyle27");
						break;
					}
				}
				if ( !foundrenewsetting ) {
					ui.playerTable[playertableint].players[h].contractrenewsetting = ui.dataTable[contractrenewoptionstablenum].dataRow[ui.dataTable[contractrenewoptionstablenum].numrows-1].intdata[0];
				}

				//squad positions
				if ( ui.playerTable[playertableint].players[h].tempSquadPosInt != -1 ) {
					tempr.x = tempr.x + tempr.width + 5;
					tempr.width = 160;
					GUI.Label(tempr,intToFieldPosString(ui.playerTable[playertableint].players[h].tempSquadPosInt),"customStyle27");
				}


				//static player button here...
				if ( UnityEngine.GUI.Button(playerEntryRect, GUIContent.none, "customStyle4") ) {
					ui.playerTable[playertableint].selectedRow = h;
					curravatar = null;
					Resources.UnloadUnusedAssets();
					if ( Resources.Load("playerimages/150x150/" + ui.playerTable[playertableint].players[ui.playerTable[playertableint].selectedRow].player_image_file) != null ) {
						curravatar = Resources.Load("playerimages/150x150/" + ui.playerTable[playertableint].players[ui.playerTable[playertableint].selectedRow].player_image_file) as Texture2D;
						
					}else{
						curravatar = GenerateAvatarTexNew(ui.playerTable[playertableint].players[ui.playerTable[playertableint].selectedRow]);
					}
				}

				// The selected row opens the player card directly below it, at row bottom and
				// ui.uiRect.x. The player is passed by ref, so edits made through the card change
				// the same playerTable entry that the save step writes.
				if ( h == ui.playerTable[playertableint].selectedRow ) {
					editingPlayerThisRow = true;
					//draw player profile...
					ui.playerCardDrawnAtRect = DrawPlayerCard(playerEntryRect.y+playerEntryRect.height, ui.uiRect.x, ref ui.playerTable[playertableint].players[ui.playerTable[playertableint].selectedRow], ui.flipPlayerCard, ui.canflipPlayerCard, true, false);
					playerCardHeight = ui.playerCardDrawnAtRect.height;
					
					//draw contract edit
					tempr = new Rect();
					tempr.width = 265;
					tempr.height = ui.playerCardDrawnAtRect.height - 23;
					tempr.x = ui.playerCardDrawnAtRect.x + ui.playerCardDrawnAtRect.width - tempr.width - 5;
					tempr.y = ui.playerCardDrawnAtRect.y + 5;
					GUI.DrawTexture(tempr,blackTex);
					// Four 1-px white strips frame the panel: top, then bottom, then left, then
					// right. The subtitle bar below gets the same four-sided frame.
					temprunline = tempr;
					temprunline.height = 1;
					GUI.DrawTexture(temprunline,whiteTex);
					temprunline.y = tempr.y + tempr.height - temprunline.height;
					GUI.DrawTexture(temprunline,whiteTex);
					temprunline = tempr;
					temprunline.width = 1;
					GUI.DrawTexture(temprunline,whiteTex);
					temprunline.x = tempr.x + tempr.width - temprunline.width;
					GUI.DrawTexture(temprunline,whiteTex);
					
					temprsubtitle = tempr;
					temprsubtitle.height = 22;
					GUI.DrawTexture(temprsubtitle,genTex02);
					temprunline = temprsubtitle;
					temprunline.height = 1;
					GUI.DrawTexture(temprunline,whiteTex);
					temprunline.y = temprsubtitle.y + temprsubtitle.height - temprunline.height;
					GUI.DrawTexture(temprunline,whiteTex);
					temprunline = temprsubtitle;
					temprunline.width = 1;
					GUI.DrawTexture(temprunline,whiteTex);
					temprunline.x = temprsubtitle.x + temprsubtitle.width - temprunline.width;
					GUI.DrawTexture(temprunline,whiteTex);
					
					// Each frame the option list's selectedRow is synced to the current player's
					// setting, so the highlighted option follows whichever player is open. If
					// nothing matches, it keeps the previous selection.
					if ( contractrenewoptionstablenum >= 0 ) {
						for (int m=0; m<ui.dataTable[contractrenewoptionstablenum].numrows; m++ ) {
							if ( ui.dataTable[contractrenewoptionstablenum].dataRow[m].intdata[0] == ui.playerTable[playertableint].players[h].contractrenewsetting ) {
								ui.dataTable[contractrenewoptionstablenum].selectedRow = m;
								break;
							}
						}

						temprunline = temprsubtitle;
						temprunline.x = temprunline.x + 5;
						GUI.Label(temprunline,getLocalisedString("Renew settings") + " - " + ui.dataTable[contractrenewoptionstablenum].dataRow[ui.dataTable[contractrenewoptionstablenum].selectedRow].stringdata[0],"customStyle6");
						
						// The option list sits below the 22 px subtitle. It takes 85% of the
						// height left in the panel and 85% of the width, centred both ways. For
						// example, a 202 px panel leaves 180 px, giving a 153 px list offset by
						// 13.5 px.
						tempscrollerrect = temprsubtitle;
						tempscrollerrect.y = tempr.y + temprsubtitle.height;
						temphsrts1 = tempr.y + tempr.height - tempscrollerrect.y;
						tempscrollerrect.height = 0.85f * temphsrts1;
						tempscrollerrect.y = tempscrollerrect.y + 0.5f*(temphsrts1-tempscrollerrect.height);
						tempscrollerrect.width = 0.85f * tempscrollerrect.width;
						tempscrollerrect.x = tempr.x + 0.5f*tempr.width - 0.5f*tempscrollerrect.width;
						// Each option button is 21 px high, its width reduced by
						// ui.scrollBarwidth, and inset 5 px. Buttons step down by 21 px, one per
						// option.
						temprunline = tempscrollerrect;
						temprunline.height = 21;
						temprunline.width = tempscrollerrect.width - ui.scrollBarwidth;
						temprunline.x = tempscrollerrect.x + 5;
						ui.dataTable[contractrenewoptionstablenum].scrollViewVector = GUI.BeginScrollView(tempscrollerrect, ui.dataTable[contractrenewoptionstablenum].scrollViewVector, ui.dataTable[contractrenewoptionstablenum].totConentRect);
						for (int j=0; j<ui.dataTable[contractrenewoptionstablenum].dataRow.Length; j++) {
							// The current option is drawn with customStyle28, and all others with
							// customStyle7.
							if ( j == ui.dataTable[contractrenewoptionstablenum].selectedRow ) {
								ui.tempStyleString = "customStyle28";
							}else{
								ui.tempStyleString = "customStyle7";
							}
							// A click stores the option's value on the selected player and sets
							// ui.livegameunsavedchanges to 1. The database is updated only when
							// the screen is left.
							if(GUI.Button(temprunline, ui.dataTable[contractrenewoptionstablenum].dataRow[j].stringdata[0], ui.tempStyleString)){
								ui.dataTable[contractrenewoptionstablenum].selectedRow = j;
								ui.playerTable[playertableint].players[ui.playerTable[playertableint].selectedRow].contractrenewsetting = ui.dataTable[contractrenewoptionstablenum].dataRow[j].intdata[0];
								ui.livegameunsavedchanges = 1;
							}
							temprunline.y = temprunline.y + temprunline.height;
						}
						// The list's content rect is measured after the buttons are laid out, so
						// BeginScrollView above uses the size from the previous frame. Five
						// options give 5 × 21 + 5 = 110 px of content height.
						ui.dataTable[contractrenewoptionstablenum].totConentRect = tempscrollerrect;
						ui.dataTable[contractrenewoptionstablenum].totConentRect.height = temprunline.y - tempscrollerrect.y + 5;
						ui.dataTable[contractrenewoptionstablenum].totConentRect.width = ui.dataTable[contractrenewoptionstablenum].totConentRect.width - ui.scrollBarwidth - 5;
						GUI.EndScrollView();
						
					}

					//player details card underline
					temprunline = ui.playerCardDrawnAtRect;
					temprunline.height = 1;
					temprunline.y = temprunline.y + ui.playerCardDrawnAtRect.height - temprunline.height;
					temprunline.width = ui.uiRect.width;
					GUI.DrawTexture(temprunline,redTex);

				}


			}

			//draw underline
			tempr = playerEntryRect;
			tempr.height = 1;
			tempr.y = playerEntryRect.y + playerEntryRect.height - tempr.height;
			GUI.DrawTexture(tempr,redTex);

			//increment playerEntryRect
			if ( !editingPlayerThisRow ) {
				playerEntryRect.y = playerEntryRect.y + playerEntryRect.height;
			}else{
				playerEntryRect.y = playerEntryRect.y + playerEntryRect.height + playerCardHeight;
			}

		}

		// The scroll content height becomes the y below the last row. DrawFooter then adds the
		// footer and returns the new total, which the outer scroll view uses next frame.
		ui.temprect.y = playerEntryRect.y;

		ui.uiTotContentRect.height = ui.temprect.y;

		//draw the footer
		ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);

		// The footer shine is placed 72.75 px above the bottom of the content.
		DrawFooterShine(ui.uiTotContentRect.height-72.75f);

		// This closes the outer scroll view opened before the menus, so all row and card drawing
		// above is clipped and scrolled by it.
		GUI.EndScrollView();

		// The screen is left, or a popup is opened, only when another state has been requested or
		// a custom popup is pending, and no popup dialogue is already showing. While a popup is
		// up, this block waits.
		if ( ui.currState != ui.requestedState || ui.inGameCustPopUpRequested ) {
			if ( ui.popupDialogueEnabled == false ) {
				
				//save any changes
				//update player
				ui.currState = ui.requestedState;
				ui.initialiseState = true;
				string savecommandText = string.Empty;
				ArrayList savetempArrayList = new ArrayList();
				// The player table is found by name. If none exists, nothing is saved, but the
				// state change still goes ahead.
				int playertableint2 = -1;
				for (int i=0; i<ui.playerTable.Length; i++) {
					if ( ui.playerTable[i].name == "playertable" ) {
						playertableint2 = i;
						break;
					}
				}
				if ( playertableint2 > -1 ) {

					// All updates run inside one transaction and are committed together. Each
					// player gets one UPDATE of contractrenewsetting keyed by playerid, whether or
					// not the value changed.
					ui.db.BeginTransaction();
					for (int i=0; i<ui.playerTable[playertableint2].numPlayers; i++) {
						//save the renew contract setting
						savecommandText = "UPDATE players SET contractrenewsetting = " + ui.playerTable[playertableint2].players[i].contractrenewsetting.ToString() + " WHERE playerid = " + ui.playerTable[playertableint2].players[i].ID.ToString();
						savetempArrayList = new ArrayList();
						savetempArrayList = ui.db.BasicQueryReturnArrayList(savecommandText);
						//for live game update hash history
						if(ui.isLiveGame && !ui.playerTable[playertableint2].players[i].tampered){
							string tempHash = calcPlayerHash(ui.playerTable[playertableint2].players[i].ID);
							savecommandText = "UPDATE players SET hf = '" + tempHash + "' WHERE playerid = " + ui.playerTable[playertableint2].players[i].ID.ToString() + ";";
							savetempArrayList = ui.db.BasicQueryReturnArrayList(savecommandText);
						}
					}
					ui.db.CommitTransaction();

				}
				//set the popup
				if ( ui.inGameCustPopUpRequested ) {
					//set back
					ui.inGameCustPopUpRequested = false;
					//show popup
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 37; //quit to menu
					ui.uiCountUpTimer = 0;
					ui.initialiseState = false;
				}
				
			}
		}

	}
}

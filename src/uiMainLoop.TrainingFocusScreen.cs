/*
 * Loads the user's squad and team data from the game database the first time it runs after a state
 * change, then redraws a scrolling training roster on every GUI pass. The load step fills shared
 * `ui.dataTable` slots: competitions, conferences and divisions in slots 0–2, and the user's team
 * in slot 3 with names resolved from those tables and logo or flag textures. It also builds the
 * four training option lists in slots 4–7 and the selected squad in slot 8, and puts all squad
 * players in `ui.playerTable`. The draw step lists each player with their training settings and
 * shows a card with a focus-training picker under the selected row. When another state or popup is
 * requested, every player's focus setting is written back in one transaction.
 */
using System;
using System.Collections;
using UnityEngine;
using System.IO; 
using System.Threading;
using Ionic.Zip;
public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Immediate-mode screen routine: everything after the `initialiseState` block is drawn again
	/// on each pass, so anything a click changes is seen on the next pass. It depends on the load
	/// block having filled the named tables before the first draw, because the draw section indexes
	/// them without checking for missing rows.
	/// </summary>
	void TrainingFocusScreen () {
		
		// Loading runs once per entry to the screen. The flag is cleared at once so later passes
		// skip straight to drawing, and it is set true again only when the screen hands over to
		// another state.
		if(ui.initialiseState == true){
			ui.initialiseState = false;
			
			ui.emailsTotUnread = getUnreadEmailCount();
			if(ui.isLiveGame == true){
				ui.currLeagueID = ui.GRMuserLeagueID;
			}
			ui.recentMessageID = 0;
			ui.currLeagueID  = ui.userLeagueID;
			// Round and season are read for whatever `currLeagueID` holds after the assignment
			// above. The season number reappears in the page header as "Season N".
			ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
			ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);

			// Menu selection indices for this screen, set on each entry so the game menus drawn
			// later show this page as chosen.
			ui.menu1SelectedItemIndex = 4;
			ui.menu2SelectedItemIndex = 1;
			// The page scroll goes back to the top, and the content height starts at one screen
			// tall. From then on it is recomputed after every draw, so the scroll view always uses
			// the previous pass's height.
			ui.scrollViewVector = Vector2.zero;
			ui.uiTotContentRect.height = ui.uiRect.height;
			// Every data table's own scroll offset is reset too, including the focus-option list
			// scrolled inside the player card.
			for(int i = 0; i < ui.dataTable.Length; i++){
				ui.dataTable[i].scrollViewVector = Vector2.zero;
			}
			// Player-card display flags start fresh on each entry: the card is not flipped,
			// flipping is allowed, and the per-80-minute stat view is off.
			ui.flipPlayerCard = false;
			ui.canflipPlayerCard = true;
			ui.showStatsPer80min = false;
			
			string queryString = string.Empty;
			// `BasicQueryReturnArrayList` returns one `ArrayList` per result row. Each row holds
			// column values in SELECT order, and all the code below reads them by position.
			// Changing the column order of any query means renumbering every `row[n]` that reads
			// it.
			System.Collections.ArrayList tempArrayList = new System.Collections.ArrayList();
			int dataTableIndex = 0;

			// competitions
			queryString = "SELECT leagueID, name FROM leaguedetials;";
			tempArrayList = new System.Collections.ArrayList();
			tempArrayList = ui.db.BasicQueryReturnArrayList(queryString);
			// When a query returns no rows, the slot is not touched, and it keeps whatever name
			// and rows an earlier screen left in it.
			if(tempArrayList.Count > 0){
				dataTableIndex = 0;
				ui.dataTable[dataTableIndex].name = "allcomps";
				ui.dataTable[dataTableIndex].numrows = tempArrayList.Count;
				ui.dataTable[dataTableIndex].selectedRow = 0;
				// Each competition row stores the league ID in `intdata[0]`, a constant 1 in
				// `intdata[1]`, and the name in `stringdata[0]`. The team lookup later matches on
				// `intdata[0]`.
				ui.dataTable[dataTableIndex].dataRow = new tableRow[ui.dataTable[dataTableIndex].numrows];
				for(int i = 0; i < tempArrayList.Count; i++){
					ArrayList row = new ArrayList();
					row = (ArrayList)tempArrayList[i];
					ui.dataTable[dataTableIndex].dataRow[i].intdata = new int[2];
					ui.dataTable[dataTableIndex].dataRow[i].stringdata = new string[1];
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = Convert.ToInt32(row[0].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[1] = 1;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = row[1].ToString();
				}
				// Selects the competition whose league ID is 1. If no row has that ID,
				// `selectedRow` stays at the 0 set above.
				for(int i = 0; i < ui.dataTable[dataTableIndex].numrows; i++){
					if(ui.dataTable[dataTableIndex].dataRow[i].intdata[0] == 1){
						ui.dataTable[dataTableIndex].selectedRow = i;
						break;
					}
				}
			}
			
			// conferences
			queryString = "SELECT leagueID, conferenceID, name FROM conferencenames;";
			tempArrayList = new System.Collections.ArrayList();
			tempArrayList = ui.db.BasicQueryReturnArrayList(queryString);
			if(tempArrayList.Count > 0){
				dataTableIndex = 1;
				ui.dataTable[dataTableIndex].name = "allconferences";
				ui.dataTable[dataTableIndex].numrows = tempArrayList.Count;
				ui.dataTable[dataTableIndex].selectedRow = 0;
				// Conference rows keep `leagueID` in `intdata[0]` and `conferenceID` in
				// `intdata[1]`. Both are needed, because the team lookup below matches a
				// conference only when both IDs agree.
				ui.dataTable[dataTableIndex].dataRow = new tableRow[ui.dataTable[dataTableIndex].numrows];
				for(int i = 0; i < tempArrayList.Count; i++){
					ArrayList row = new ArrayList();
					row = (ArrayList)tempArrayList[i];
					ui.dataTable[dataTableIndex].dataRow[i].intdata = new int[2];
					ui.dataTable[dataTableIndex].dataRow[i].stringdata = new string[1];
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = Convert.ToInt32(row[0].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[1] = Convert.ToInt32(row[1].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = row[2].ToString();
				}
			}
			
			// divisions
			queryString = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			tempArrayList = new System.Collections.ArrayList();
			tempArrayList = ui.db.BasicQueryReturnArrayList(queryString);
			if(tempArrayList.Count > 0){
				dataTableIndex = 2;
				ui.dataTable[dataTableIndex].name = "alldivisions";
				ui.dataTable[dataTableIndex].numrows = tempArrayList.Count;
				ui.dataTable[dataTableIndex].selectedRow = 0;
				// Division rows carry three keys, league, conference and division, in
				// `intdata[0..2]`. A team's division name resolves only when all three match.
				ui.dataTable[dataTableIndex].dataRow = new tableRow[ui.dataTable[dataTableIndex].numrows];
				for(int i = 0; i < tempArrayList.Count; i++){
					ArrayList row = new ArrayList();
					row = (ArrayList)tempArrayList[i];
					ui.dataTable[dataTableIndex].dataRow[i].intdata = new int[3];
					ui.dataTable[dataTableIndex].dataRow[i].stringdata = new string[1];
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = Convert.ToInt32(row[0].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[1] = Convert.ToInt32(row[1].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[2] = Convert.ToInt32(row[2].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = row[3].ToString();
				}
			}

			
			// Loads only the user's own team. Slot 3 therefore normally holds a single row, and
			// that row feeds the page header. Column positions 0–51 are the indices used by the
			// `row[n]` reads that follow.
			queryString = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, selected_squad_num, team_logo_file FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";
			
			tempArrayList = new System.Collections.ArrayList();
			tempArrayList = ui.db.BasicQueryReturnArrayList(queryString);
			if(tempArrayList.Count > 0){
				dataTableIndex = 3;
				ui.dataTable[dataTableIndex].name = "displayteams";
				ui.dataTable[dataTableIndex].numrows = tempArrayList.Count;
				ui.dataTable[dataTableIndex].selectedRow = 0;
				ui.dataTable[dataTableIndex].dataRow = new tableRow[ui.dataTable[dataTableIndex].numrows];
				for(int i = 0; i < tempArrayList.Count; i++){
					ArrayList row = new ArrayList();
					row = (ArrayList)tempArrayList[i];
					// `floatdata` is written at indices 0–14 below, so
					// `_NEW_FRAN_DEFAULT_HALF_LENGTH` must be at least 15 or those writes throw
					// `IndexOutOfRangeException`.
					ui.dataTable[dataTableIndex].dataRow[i].intdata = new int[33];
					ui.dataTable[dataTableIndex].dataRow[i].floatdata = new float[_NEW_FRAN_DEFAULT_HALF_LENGTH];
					ui.dataTable[dataTableIndex].dataRow[i].stringdata = new string[11];
					ui.dataTable[dataTableIndex].dataRow[i].textures = new Texture2D[2];
					// Both texture slots are cleared before loading, and unused assets are
					// released so textures from a previous load can be freed. Slot 1 is for the
					// resource logo and slot 0 for the flag.
					for(int j = 0; j < ui.dataTable[dataTableIndex].dataRow[i].textures.Length; j++){
						ui.dataTable[dataTableIndex].dataRow[i].textures[j] = null;
						Resources.UnloadUnusedAssets();
					}

					// The int layout follows the SELECT list. `intdata[0..3]` hold the team,
					// league, conference and division IDs, and `intdata[4..11]` hold the eight
					// facility levels from columns 7–14. `intdata[13..15]` hold coachid, flagstyle
					// and flagfromfile, and `intdata[16..32]` hold columns 34–50. Those are the
					// alter times, the alter directions and, at `intdata[32]`,
					// `selected_squad_num`.
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = Convert.ToInt32(row[0].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[1] = Convert.ToInt32(row[1].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[2] = Convert.ToInt32(row[2].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[3] = Convert.ToInt32(row[3].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[4] = Convert.ToInt32(row[7].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[5] = Convert.ToInt32(row[8].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[6] = Convert.ToInt32(row[9].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[7] = Convert.ToInt32(row[10].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[8] = Convert.ToInt32(row[11].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[9] = Convert.ToInt32(row[12].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[10] = Convert.ToInt32(row[13].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[11] = Convert.ToInt32(row[14].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[13] = Convert.ToInt32(row[21].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[14] = Convert.ToInt32(row[22].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[15] = Convert.ToInt32(row[23].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[16] = Convert.ToInt32(row[34].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[17] = Convert.ToInt32(row[35].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[18] = Convert.ToInt32(row[36].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[19] = Convert.ToInt32(row[37].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[20] = Convert.ToInt32(row[38].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[21] = Convert.ToInt32(row[39].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[22] = Convert.ToInt32(row[40].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[23] = Convert.ToInt32(row[41].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[24] = Convert.ToInt32(row[42].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[25] = Convert.ToInt32(row[43].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[26] = Convert.ToInt32(row[44].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[27] = Convert.ToInt32(row[45].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[28] = Convert.ToInt32(row[46].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[29] = Convert.ToInt32(row[47].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[30] = Convert.ToInt32(row[48].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[31] = Convert.ToInt32(row[49].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[32] = Convert.ToInt32(row[50].ToString());
					
					// `team_logo_file` is kept in `stringdata[10]`. It names a texture under the
					// "teamlogos/" resources folder.
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[10] = row[51].ToString();
					
					// The logo goes into `textures[1]` only when the resource exists. Otherwise
					// slot 1 stays null, and the header falls back to the flag in slot 0.
					if(Resources.Load("teamlogos/" + ui.dataTable[dataTableIndex].dataRow[i].stringdata[10]) != null){
						ui.dataTable[dataTableIndex].dataRow[i].textures[1] = (Resources.Load("teamlogos/" + ui.dataTable[dataTableIndex].dataRow[i].stringdata[10]) as Texture2D);
					}
					
					ui.dataTable[dataTableIndex].dataRow[i].intdata[12] = 1;
					// `floatdata[0..4]` hold the five overall ratings from columns 15–19, and
					// `floatdata[5]` holds `init_funds`. `floatdata[6..14]` hold the nine flag
					// colour channels from columns 25–33, as primary, secondary and tertiary RGB.
					// Those nine values build the flag colours further down.
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[0] = Convert.ToSingle(row[15].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[1] = Convert.ToSingle(row[16].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[2] = Convert.ToSingle(row[17].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[3] = Convert.ToSingle(row[18].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[4] = Convert.ToSingle(row[19].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[5] = Convert.ToSingle(row[6].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[6] = Convert.ToSingle(row[25].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[7] = Convert.ToSingle(row[26].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[8] = Convert.ToSingle(row[27].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[9] = Convert.ToSingle(row[28].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[10] = Convert.ToSingle(row[29].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[11] = Convert.ToSingle(row[30].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[12] = Convert.ToSingle(row[31].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[13] = Convert.ToSingle(row[32].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].floatdata[14] = Convert.ToSingle(row[33].ToString());		
				
					// String slots: 0 is the city and 1 the team name (shown together in the
					// header), 2 is the funds formatted as currency, 3–5 are filled by the name
					// lookups below, 6 is the country, and 9 is `flagfile`. Slots 7 and 8 are left
					// empty.
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = row[4].ToString();
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[1] = row[5].ToString();
					
					float tempSingle = Convert.ToSingle(row[6].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[2] = floatToCurrencyString(tempSingle,2);
					
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[3] = string.Empty;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[4] = string.Empty;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[5] = string.Empty;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[6] = row[20].ToString();
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[7] = string.Empty;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[8] = string.Empty;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[9] = row[24].ToString();
					
					// Finds the competitions table by name rather than by fixed slot, then copies
					// the name of the competition whose league ID equals the team's `intdata[1]`.
					// If nothing matches, `stringdata[3]` stays empty.
					int lookupTableIndex = 0;
					for(int j = 0; j < ui.dataTable.Length; j++){
						if(ui.dataTable[j].name == "allcomps"){lookupTableIndex = j;break;}
					 }
					for(int j = 0; j < ui.dataTable[lookupTableIndex].numrows; j++){
						
						if(ui.dataTable[lookupTableIndex].dataRow[j].intdata[0] == ui.dataTable[dataTableIndex].dataRow[i].intdata[1]){
							ui.dataTable[dataTableIndex].dataRow[i].stringdata[3] = ui.dataTable[lookupTableIndex].dataRow[j].stringdata[0];
							break;
						}
					}
					
					// Conference names are matched on both league ID and conference ID, because
					// conference IDs are only paired with a league in the conferences table.
					lookupTableIndex = 0;
					for(int j = 0; j < ui.dataTable.Length; j++){
						if(ui.dataTable[j].name == "allconferences"){lookupTableIndex = j;break;}
					 }
					for(int j = 0; j < ui.dataTable[lookupTableIndex].numrows; j++){
						
						if(ui.dataTable[lookupTableIndex].dataRow[j].intdata[0] == ui.dataTable[dataTableIndex].dataRow[i].intdata[1] && ui.dataTable[lookupTableIndex].dataRow[j].intdata[1] == ui.dataTable[dataTableIndex].dataRow[i].intdata[2]){
							ui.dataTable[dataTableIndex].dataRow[i].stringdata[4] = ui.dataTable[lookupTableIndex].dataRow[j].stringdata[0];
							break;
						}
					}
					
					// Division names need league, conference and division ID to match the team's
					// `intdata[1]`, `intdata[2]` and `intdata[3]`. A team whose division row is
					// missing keeps an empty `stringdata[5]`.
					lookupTableIndex = 0;
					for(int j = 0; j < ui.dataTable.Length; j++){
						if(ui.dataTable[j].name == "alldivisions"){lookupTableIndex = j;break;}
					 }
					for(int j = 0; j < ui.dataTable[lookupTableIndex].numrows; j++){
						
						if(ui.dataTable[lookupTableIndex].dataRow[j].intdata[0] == ui.dataTable[dataTableIndex].dataRow[i].intdata[1] && ui.dataTable[lookupTableIndex].dataRow[j].intdata[1] == ui.dataTable[dataTableIndex].dataRow[i].intdata[2] && ui.dataTable[lookupTableIndex].dataRow[j].intdata[2] == ui.dataTable[dataTableIndex].dataRow[i].intdata[3]){
							ui.dataTable[dataTableIndex].dataRow[i].stringdata[5] = ui.dataTable[lookupTableIndex].dataRow[j].stringdata[0];
							break;
						}
					}
					
					bool notes2 = false;
					notes2 = true;
					if(notes2){
						ui.dataTable[dataTableIndex].dataRow[i].intdata[12] = 1;
					}else{
						ui.dataTable[dataTableIndex].dataRow[i].intdata[12] = 0;
					}

					bool notes3 = false;
					notes3 = true;
					if(notes3){
						bool canatemptoload = false;
						// The flag image path is the current game folder plus "images/" plus
						// `flagfile`. A file is attempted only when `flagfromfile` (`intdata[15]`)
						// is 1 and the file exists on disk.
						string tex_path = ui.currGamePath + "images/" + ui.dataTable[dataTableIndex].dataRow[i].stringdata[9];
						
						if(ui.dataTable[dataTableIndex].dataRow[i].intdata[15] == 1 && File.Exists(tex_path)){
							canatemptoload = true;
							
							Debug.Log(tex_path);
							
							string prefix = "file:///";
							WWW request = new WWW(prefix + tex_path);
							int maxWaitTime2 = 100;
							int wTime2 = 0;
							while (!request.isDone && wTime2 < maxWaitTime2)
							{
								int waitTime = 1; //wait time in ms
								System.Threading.Thread.Sleep(waitTime);
								wTime2 = wTime2 + waitTime;
							}
							
							// If the request has not finished within the poll budget,
							// `canatemptoload` is cleared. The generated flag below is then used
							// instead of a half-loaded file.
							if(request.isDone){
								ui.dataTable[dataTableIndex].dataRow[i].textures[0] = request.texture;
							}else{
								canatemptoload = false;
							}
						}
						
						if(canatemptoload == false){
							
							// Fallback flag: `flagstyle` selects the design, and the three stored
							// colour triples become opaque `Color` values. The result goes into
							// `textures[0]`, the same slot a loaded file would use.
							int logoIndex = ui.dataTable[dataTableIndex].dataRow[i].intdata[14];
							Color primCol = new Color(ui.dataTable[dataTableIndex].dataRow[i].floatdata[6],
														ui.dataTable[dataTableIndex].dataRow[i].floatdata[7],
														ui.dataTable[dataTableIndex].dataRow[i].floatdata[8],
														1.0f);
							Color secCol = new Color(ui.dataTable[dataTableIndex].dataRow[i].floatdata[9],
														ui.dataTable[dataTableIndex].dataRow[i].floatdata[10],
														ui.dataTable[dataTableIndex].dataRow[i].floatdata[11],
														1.0f);
							
							Color tertCol = new Color(ui.dataTable[dataTableIndex].dataRow[i].floatdata[12],
														ui.dataTable[dataTableIndex].dataRow[i].floatdata[13],
														ui.dataTable[dataTableIndex].dataRow[i].floatdata[14],
														1.0f);
	
							ui.dataTable[dataTableIndex].dataRow[i].textures[0] = GenerateTeamFlag(logoIndex, primCol, secCol, tertCol, true);
													
						}
						
					}
					
					
				}
				
				// Points the team table's selection at the user's team row. Since the query
				// filtered by that ID, this is normally row 0.
				for(int i = 0; i < ui.dataTable[dataTableIndex].numrows; i++){
					
					if(ui.dataTable[dataTableIndex].dataRow[i].intdata[0] == ui.userTeamID){
						ui.dataTable[dataTableIndex].selectedRow = i;
						break;
					}
				}
			}
			
			
			// Column indices 0–278 are shared by both player queries. The live-game query below
			// only appends `hi` and `hf` at 279 and 280, so the shared reads stay valid either
			// way. Players are ordered by surname, which sets the row order of the roster.
			queryString = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay,listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining FROM players WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY surname;";
			
			if(ui.isLiveGame == true){
				queryString = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay,listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining, hi, hf FROM players WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY surname;";
			}
			
			tempArrayList = new System.Collections.ArrayList();
			tempArrayList = ui.db.BasicQueryReturnArrayList(queryString);
			dataTableIndex = 0;
			
			// Reset before the result check. With no players, `numPlayers` is 0 and `selectedRow`
			// is -1, and the `players` array is not replaced.
			ui.playerTable[dataTableIndex].name = "playertable";
			ui.playerTable[dataTableIndex].numPlayers = 0;
			ui.playerTable[dataTableIndex].selectedRow = -1;
			

			if(tempArrayList.Count > 0){
				ui.playerTable[dataTableIndex].numPlayers = tempArrayList.Count;
				ui.playerTable[dataTableIndex].players = new playerData[ui.playerTable[dataTableIndex].numPlayers];
				ui.playerTable[dataTableIndex].selectedRow = 0;
				
				for(int i = 0; i < ui.playerTable[dataTableIndex].numPlayers; i++){
					ArrayList row = new ArrayList();
					row = (ArrayList)tempArrayList[i];
					
					// Column 1 (`teamid`) is not read into the player record; the query already
					// restricts rows to the user's team.
					ui.playerTable[dataTableIndex].players[i].ID = Convert.ToInt32(row[0].ToString());
					
					ui.playerTable[dataTableIndex].players[i].firstname = row[2].ToString();
					ui.playerTable[dataTableIndex].players[i].lastname = row[3].ToString();
					ui.playerTable[dataTableIndex].players[i].trycelebration = Convert.ToInt32(row[4].ToString());
					
					// Current attributes come from columns 5–33, and the matching initial values
					// from columns 34–62 in the same field order. The roster's weight change is
					// computed from the gap between the two weight values.
					ui.playerTable[dataTableIndex].players[i].attributes.age = Convert.ToInt32(row[5].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.height = Convert.ToSingle(row[6].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.weight = Convert.ToSingle(row[7].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.speed = Convert.ToSingle(row[8].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.acceleration = Convert.ToSingle(row[9].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.awareness = Convert.ToSingle(row[10].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.discipline = Convert.ToSingle(row[11].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.fitness = Convert.ToSingle(row[12].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.tackling = Convert.ToSingle(row[13].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.agility = Convert.ToSingle(row[14].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.elusiveness = Convert.ToSingle(row[15].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.fend = Convert.ToSingle(row[16].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.breaktackle = Convert.ToSingle(row[17].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.strength = Convert.ToSingle(row[18].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.handling = Convert.ToSingle(row[19].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.highball = Convert.ToSingle(row[20].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.lineoutjumping = Convert.ToSingle(row[21].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.lineoutthrow = Convert.ToSingle(row[22].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.rucking = Convert.ToSingle(row[23].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.scrummaging = Convert.ToSingle(row[24].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.form = Convert.ToSingle(row[25].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.passing = Convert.ToSingle(row[26].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.kicking = Convert.ToSingle(row[27].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.goalkicking = Convert.ToSingle(row[28].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.finesse = Convert.ToSingle(row[29].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.injury = Convert.ToSingle(row[30].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.offloads = Convert.ToSingle(row[31].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.bodyfat = Convert.ToSingle(row[32].ToString());
					ui.playerTable[dataTableIndex].players[i].attributes.leadership = Convert.ToSingle(row[33].ToString());
					
					ui.playerTable[dataTableIndex].players[i].attributesInit.age = Convert.ToInt32(row[34].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.height = Convert.ToSingle(row[35].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.weight = Convert.ToSingle(row[36].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.speed = Convert.ToSingle(row[37].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.acceleration = Convert.ToSingle(row[38].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.awareness = Convert.ToSingle(row[39].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.discipline = Convert.ToSingle(row[40].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.fitness = Convert.ToSingle(row[41].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.tackling = Convert.ToSingle(row[42].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.agility = Convert.ToSingle(row[43].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.elusiveness = Convert.ToSingle(row[44].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.fend = Convert.ToSingle(row[45].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.breaktackle = Convert.ToSingle(row[46].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.strength = Convert.ToSingle(row[47].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.handling = Convert.ToSingle(row[48].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.highball = Convert.ToSingle(row[49].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.lineoutjumping = Convert.ToSingle(row[50].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.lineoutthrow = Convert.ToSingle(row[51].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.rucking = Convert.ToSingle(row[52].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.scrummaging = Convert.ToSingle(row[53].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.form = Convert.ToSingle(row[54].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.passing = Convert.ToSingle(row[55].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.kicking = Convert.ToSingle(row[56].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.goalkicking = Convert.ToSingle(row[57].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.finesse = Convert.ToSingle(row[58].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.injury = Convert.ToSingle(row[59].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.offloads = Convert.ToSingle(row[60].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.bodyfat = Convert.ToSingle(row[61].ToString());
					ui.playerTable[dataTableIndex].players[i].attributesInit.leadership = Convert.ToSingle(row[62].ToString());
					
					ui.playerTable[dataTableIndex].players[i].ovr = Convert.ToSingle(row[63].ToString());
					ui.playerTable[dataTableIndex].players[i].emv = Convert.ToSingle(row[64].ToString());
					ui.playerTable[dataTableIndex].players[i].country = row[65].ToString();
					ui.playerTable[dataTableIndex].players[i].reitrementAge = Convert.ToInt32(row[66].ToString());
					ui.playerTable[dataTableIndex].players[i].prefposID = Convert.ToInt32(row[67].ToString());
					
					ui.playerTable[dataTableIndex].players[i].contractrenewsetting = Convert.ToInt32(row[68].ToString());
					ui.playerTable[dataTableIndex].players[i].contractweeksremaining = Convert.ToInt32(row[69].ToString());
					
					ui.playerTable[dataTableIndex].players[i].physicaltrainingsetting = Convert.ToInt32(row[70].ToString());
					ui.playerTable[dataTableIndex].players[i].skilltrainingsetting = Convert.ToInt32(row[71].ToString());
					ui.playerTable[dataTableIndex].players[i].focustrainingsetting = Convert.ToInt32(row[72].ToString());
					ui.playerTable[dataTableIndex].players[i].weighttrainingsetting = Convert.ToInt32(row[73].ToString());
					
					ui.playerTable[dataTableIndex].players[i].weeklypay = Convert.ToSingle(row[74].ToString());
					ui.playerTable[dataTableIndex].players[i].listedfortransfer = Convert.ToInt32(row[75].ToString());
					
					ui.playerTable[dataTableIndex].players[i].spaceAttackOVR = Convert.ToSingle(row[76].ToString());
					ui.playerTable[dataTableIndex].players[i].powerAttackOVR = Convert.ToSingle(row[77].ToString());
					ui.playerTable[dataTableIndex].players[i].defenseOVR = Convert.ToSingle(row[78].ToString());
					ui.playerTable[dataTableIndex].players[i].playmakerOVR = Convert.ToSingle(row[79].ToString());
					ui.playerTable[dataTableIndex].players[i].superbootOVR = Convert.ToSingle(row[80].ToString());
					ui.playerTable[dataTableIndex].players[i].ruckOVR = Convert.ToSingle(row[81].ToString());
					ui.playerTable[dataTableIndex].players[i].scrumOVR = Convert.ToSingle(row[82].ToString());
					ui.playerTable[dataTableIndex].players[i].lineoutOVR = Convert.ToSingle(row[83].ToString());
					
					ui.playerTable[dataTableIndex].players[i].appearance.skinColor = Convert.ToInt32(row[84].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.baseNum = Convert.ToInt32(row[85].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.face = Convert.ToInt32(row[86].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.lips = Convert.ToInt32(row[87].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.lipsPosVert = Convert.ToSingle(row[88].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.ears = Convert.ToInt32(row[89].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.eyeColor = Convert.ToInt32(row[90].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.eyes = Convert.ToInt32(row[91].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.eyesPosVert = Convert.ToSingle(row[92].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.eyebrows = Convert.ToInt32(row[93].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.nose = Convert.ToInt32(row[94].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.nosePosVert = Convert.ToSingle(row[95].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.hasHair = Convert.ToInt32(row[96].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.hairColor = Convert.ToInt32(row[97].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.hair = Convert.ToInt32(row[98].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.wrinkles = Convert.ToInt32(row[99].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.stubble = Convert.ToInt32(row[100].ToString());
					ui.playerTable[dataTableIndex].players[i].appearance.beard = Convert.ToInt32(row[101].ToString());

					// Four stat blocks of 42 columns each follow the same field order: current
					// season 102–143, all seasons 144–185, international 186–227 and single-game
					// highs 228–269. Most counts use `Convert.ToUInt16`, which throws
					// `OverflowException` for negative values or values above 65535. RM uses
					// `Int32`, and PR, the last field of each block, is a float.
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.P = Convert.ToUInt16(row[102].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.MIN = Convert.ToUInt16(row[103].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.CR = Convert.ToUInt16(row[104].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.RM = Convert.ToInt32(row[105].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.DB = Convert.ToUInt16(row[106].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.T = Convert.ToUInt16(row[107].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.TM = Convert.ToUInt16(row[108].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.TA = Convert.ToUInt16(row[109].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.PO = Convert.ToUInt16(row[110].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.PT = Convert.ToUInt16(row[111].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.IT = Convert.ToUInt16(row[112].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.FP = Convert.ToUInt16(row[113].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.O = Convert.ToUInt16(row[114].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.RJ = Convert.ToUInt16(row[115].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.RJQ = Convert.ToUInt16(row[116].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.TF = Convert.ToUInt16(row[117].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.TC = Convert.ToUInt16(row[118].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.PF = Convert.ToUInt16(row[119].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.PC = Convert.ToUInt16(row[120].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.HE = Convert.ToUInt16(row[121].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.CS = Convert.ToUInt16(row[122].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.CA = Convert.ToUInt16(row[123].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.PS = Convert.ToUInt16(row[124].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.PA = Convert.ToUInt16(row[125].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.DG = Convert.ToUInt16(row[126].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.TR = Convert.ToUInt16(row[127].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.A = Convert.ToUInt16(row[128].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.PTS = Convert.ToUInt16(row[129].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.LJA = Convert.ToUInt16(row[130].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.LJD = Convert.ToUInt16(row[131].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.LTA = Convert.ToUInt16(row[132].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.LTD = Convert.ToUInt16(row[133].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.LCA = Convert.ToUInt16(row[134].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.LCD = Convert.ToUInt16(row[135].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.LHA = Convert.ToUInt16(row[136].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.LHD = Convert.ToUInt16(row[137].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.LTO = Convert.ToUInt16(row[138].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.LT = Convert.ToUInt16(row[139].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.NS = Convert.ToUInt16(row[140].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.SPA = Convert.ToUInt16(row[141].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.SPD = Convert.ToUInt16(row[142].ToString());
					ui.playerTable[dataTableIndex].players[i].statsCurrSeason.PR = Convert.ToSingle(row[143].ToString());

					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.P = Convert.ToUInt16(row[144].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.MIN = Convert.ToUInt16(row[145].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.CR = Convert.ToUInt16(row[146].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.RM = Convert.ToInt32(row[147].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.DB = Convert.ToUInt16(row[148].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.T = Convert.ToUInt16(row[149].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.TM = Convert.ToUInt16(row[150].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.TA = Convert.ToUInt16(row[151].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.PO = Convert.ToUInt16(row[152].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.PT = Convert.ToUInt16(row[153].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.IT = Convert.ToUInt16(row[154].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.FP = Convert.ToUInt16(row[155].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.O = Convert.ToUInt16(row[156].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.RJ = Convert.ToUInt16(row[157].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.RJQ = Convert.ToUInt16(row[158].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.TF = Convert.ToUInt16(row[159].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.TC = Convert.ToUInt16(row[160].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.PF = Convert.ToUInt16(row[161].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.PC = Convert.ToUInt16(row[162].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.HE = Convert.ToUInt16(row[163].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.CS = Convert.ToUInt16(row[164].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.CA = Convert.ToUInt16(row[165].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.PS = Convert.ToUInt16(row[166].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.PA = Convert.ToUInt16(row[167].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.DG = Convert.ToUInt16(row[168].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.TR = Convert.ToUInt16(row[169].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.A = Convert.ToUInt16(row[170].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.PTS = Convert.ToUInt16(row[171].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.LJA = Convert.ToUInt16(row[172].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.LJD = Convert.ToUInt16(row[173].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.LTA = Convert.ToUInt16(row[174].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.LTD = Convert.ToUInt16(row[175].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.LCA = Convert.ToUInt16(row[176].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.LCD = Convert.ToUInt16(row[177].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.LHA = Convert.ToUInt16(row[178].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.LHD = Convert.ToUInt16(row[179].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.LTO = Convert.ToUInt16(row[180].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.LT = Convert.ToUInt16(row[181].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.NS = Convert.ToUInt16(row[182].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.SPA = Convert.ToUInt16(row[183].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.SPD = Convert.ToUInt16(row[184].ToString());
					ui.playerTable[dataTableIndex].players[i].statsAllSeasons.PR = Convert.ToSingle(row[185].ToString());
					
					ui.playerTable[dataTableIndex].players[i].statsInternational.P = Convert.ToUInt16(row[186].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.MIN = Convert.ToUInt16(row[187].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.CR = Convert.ToUInt16(row[188].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.RM = Convert.ToInt32(row[189].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.DB = Convert.ToUInt16(row[190].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.T = Convert.ToUInt16(row[191].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.TM = Convert.ToUInt16(row[192].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.TA = Convert.ToUInt16(row[193].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.PO = Convert.ToUInt16(row[194].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.PT = Convert.ToUInt16(row[195].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.IT = Convert.ToUInt16(row[196].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.FP = Convert.ToUInt16(row[197].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.O = Convert.ToUInt16(row[198].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.RJ = Convert.ToUInt16(row[199].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.RJQ = Convert.ToUInt16(row[200].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.TF = Convert.ToUInt16(row[201].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.TC = Convert.ToUInt16(row[202].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.PF = Convert.ToUInt16(row[203].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.PC = Convert.ToUInt16(row[204].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.HE = Convert.ToUInt16(row[205].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.CS = Convert.ToUInt16(row[206].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.CA = Convert.ToUInt16(row[207].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.PS = Convert.ToUInt16(row[208].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.PA = Convert.ToUInt16(row[209].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.DG = Convert.ToUInt16(row[210].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.TR = Convert.ToUInt16(row[211].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.A = Convert.ToUInt16(row[212].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.PTS = Convert.ToUInt16(row[213].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.LJA = Convert.ToUInt16(row[214].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.LJD = Convert.ToUInt16(row[215].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.LTA = Convert.ToUInt16(row[216].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.LTD = Convert.ToUInt16(row[217].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.LCA = Convert.ToUInt16(row[218].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.LCD = Convert.ToUInt16(row[219].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.LHA = Convert.ToUInt16(row[220].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.LHD = Convert.ToUInt16(row[221].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.LTO = Convert.ToUInt16(row[222].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.LT = Convert.ToUInt16(row[223].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.NS = Convert.ToUInt16(row[224].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.SPA = Convert.ToUInt16(row[225].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.SPD = Convert.ToUInt16(row[226].ToString());
					ui.playerTable[dataTableIndex].players[i].statsInternational.PR = Convert.ToSingle(row[227].ToString());


					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.P = Convert.ToUInt16(row[228].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.MIN = Convert.ToUInt16(row[229].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.CR = Convert.ToUInt16(row[230].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.RM = Convert.ToInt32(row[231].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.DB = Convert.ToUInt16(row[232].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.T = Convert.ToUInt16(row[233].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.TM = Convert.ToUInt16(row[234].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.TA = Convert.ToUInt16(row[235].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.PO = Convert.ToUInt16(row[236].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.PT = Convert.ToUInt16(row[237].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.IT = Convert.ToUInt16(row[238].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.FP = Convert.ToUInt16(row[239].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.O = Convert.ToUInt16(row[240].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.RJ = Convert.ToUInt16(row[241].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.RJQ = Convert.ToUInt16(row[242].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.TF = Convert.ToUInt16(row[243].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.TC = Convert.ToUInt16(row[244].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.PF = Convert.ToUInt16(row[245].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.PC = Convert.ToUInt16(row[246].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.HE = Convert.ToUInt16(row[247].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.CS = Convert.ToUInt16(row[248].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.CA = Convert.ToUInt16(row[249].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.PS = Convert.ToUInt16(row[250].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.PA = Convert.ToUInt16(row[251].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.DG = Convert.ToUInt16(row[252].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.TR = Convert.ToUInt16(row[253].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.A = Convert.ToUInt16(row[254].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.PTS = Convert.ToUInt16(row[255].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.LJA = Convert.ToUInt16(row[256].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.LJD = Convert.ToUInt16(row[257].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.LTA = Convert.ToUInt16(row[258].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.LTD = Convert.ToUInt16(row[259].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.LCA = Convert.ToUInt16(row[260].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.LCD = Convert.ToUInt16(row[261].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.LHA = Convert.ToUInt16(row[262].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.LHD = Convert.ToUInt16(row[263].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.LTO = Convert.ToUInt16(row[264].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.LT = Convert.ToUInt16(row[265].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.NS = Convert.ToUInt16(row[266].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.SPA = Convert.ToUInt16(row[267].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.SPD = Convert.ToUInt16(row[268].ToString());
					ui.playerTable[dataTableIndex].players[i].statsSingleGameHigh.PR = Convert.ToSingle(row[269].ToString());
					
					ui.playerTable[dataTableIndex].players[i].uniqueTrainingFracPhysAtt = Convert.ToSingle(row[270].ToString());
					ui.playerTable[dataTableIndex].players[i].uniqueTrainingFracSkills = Convert.ToSingle(row[271].ToString());
					
					ui.playerTable[dataTableIndex].players[i].physicalpreviousgain = Convert.ToSingle(row[272].ToString());
					ui.playerTable[dataTableIndex].players[i].physicalpreviousgainSetting = Convert.ToInt32(row[273].ToString());
					ui.playerTable[dataTableIndex].players[i].skillpreviousgain = Convert.ToSingle(row[274].ToString());
					ui.playerTable[dataTableIndex].players[i].skillpreviousgainSetting = Convert.ToInt32(row[275].ToString());
					ui.playerTable[dataTableIndex].players[i].player_image_file = row[276].ToString();
					
					ui.playerTable[dataTableIndex].players[i].injurytype = Convert.ToInt32(row[277].ToString());
					ui.playerTable[dataTableIndex].players[i].injuryweeksremaining = Convert.ToSingle(row[278].ToString());
					
					// Integrity fields default to empty, and the player to not tampered. In a live
					// game, the stored `hi` and `hf` values are read, and `calcPlayerHash` is
					// recomputed for the player ID. A player whose hash matches neither stored
					// value is flagged `tampered` and is then left out of the `hf` refresh when
					// the screen saves.
					ui.playerTable[dataTableIndex].players[i].hi = string.Empty;
					ui.playerTable[dataTableIndex].players[i].hf = string.Empty;
					ui.playerTable[dataTableIndex].players[i].tampered = false;
					if(ui.isLiveGame == true){
						ui.playerTable[dataTableIndex].players[i].hi = row[279].ToString();
						ui.playerTable[dataTableIndex].players[i].hf = row[280].ToString();
						string playerhash = calcPlayerHash(ui.playerTable[dataTableIndex].players[i].ID);
						if(playerhash != ui.playerTable[dataTableIndex].players[i].hi && playerhash != ui.playerTable[dataTableIndex].players[i].hf){
							ui.playerTable[dataTableIndex].players[i].tampered = true;							
							Debug.Log("tamper players");
						}
					}
					
					
					
					// Each load gives every player two fresh five-slot integer arrays holding
					// zeros.
					ui.playerTable[dataTableIndex].players[i].tempintarray1 = new int[5];
					for(int j = 0; j < ui.playerTable[dataTableIndex].players[i].tempintarray1.Length; j++){
						ui.playerTable[dataTableIndex].players[i].tempintarray1[j] = 0;
					}
					ui.playerTable[dataTableIndex].players[i].tempintarray2 = new int[5];
					for(int j = 0; j < ui.playerTable[dataTableIndex].players[i].tempintarray2.Length; j++){
						ui.playerTable[dataTableIndex].players[i].tempintarray2[j] = 0;
					}
					
				}
				
				
				// On the first load after `initLastTrainingPlayerIDselected` is raised, the
				// remembered player becomes the one in row 0, the first surname alphabetically.
				if(ui.initLastTrainingPlayerIDselected == true){
					ui.initLastTrainingPlayerIDselected = false;
					ui.lastTrainingPlayerIDselected = ui.playerTable[dataTableIndex].players[ui.playerTable[dataTableIndex].selectedRow].ID;
				}
				
				
				// Re-selects the remembered player by ID, so the selection survives leaving and
				// re-entering the screen even if row order changed. If the ID is not found (for
				// example 0 after an empty save), the selection stays at row 0.
				for(int i = 0; i < ui.playerTable[dataTableIndex].numPlayers; i++){

					if(ui.playerTable[dataTableIndex].players[i].ID == ui.lastTrainingPlayerIDselected){
						ui.playerTable[dataTableIndex].selectedRow = i;
						break;
					}
				}

				
				// The previous avatar is released before the new one loads. A 150x150 image from
				// the "playerimages" resources is preferred, and `GenerateAvatarTexNew` builds one
				// from the player's appearance data when no resource exists.
				curravatar = null;
				Resources.UnloadUnusedAssets();
				if(Resources.Load("playerimages/150x150/" + ui.playerTable[dataTableIndex].players[ui.playerTable[dataTableIndex].selectedRow].player_image_file) != null){
					curravatar = Resources.Load("playerimages/150x150/" + ui.playerTable[dataTableIndex].players[ui.playerTable[dataTableIndex].selectedRow].player_image_file) as Texture2D; 
				}else{
					curravatar = GenerateAvatarTexNew(ui.playerTable[dataTableIndex].players[ui.playerTable[dataTableIndex].selectedRow]);
				}			
			}	
			
			

			// physicaltrainingsetting
			dataTableIndex = 4;
			// Physical options map list rows to stored training codes: row 0 is code 0 and rows
			// 1–6 are codes 1, 2, 5, 7, 11 and 23. Lookups compare `intdata[0]` against the
			// player's setting, never the row index. The last row's code, 23, is also the fallback
			// used in the draw loop.
			ui.dataTable[dataTableIndex].name = "physicaltrainingoptions";
			ui.dataTable[dataTableIndex].numrows = 7;
			ui.dataTable[dataTableIndex].selectedRow = 0;
			ui.dataTable[dataTableIndex].dataRow = new tableRow[ui.dataTable[dataTableIndex].numrows];
			for(int i = 0; i < ui.dataTable[dataTableIndex].numrows; i++){
				ui.dataTable[dataTableIndex].dataRow[i].intdata = new int[1];
				ui.dataTable[dataTableIndex].dataRow[i].stringdata = new string[1];
				if(i == 0){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 0;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("None");
				}
				if(i == 1){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 1;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Speed");
				}
				if(i == 2){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 2;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Acceleration");
				}
				if(i == 3){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 5;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Fitness");
				}
				if(i == 4){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 7;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Agility");
				}
				if(i == 5){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 11;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] =getLocalisedString("Strength");
				}
				if(i == 6){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 23;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Injury");
				}
			}
			
			// skilltrainingsetting
			dataTableIndex = 5;
			ui.dataTable[dataTableIndex].name = "skilltrainingoptions";
			// Skill codes are 0 plus 3, 4, 6, 8, 9, 10, 12, 13, 14, 15, 16, 17, 19, 20, 21, 22, 24
			// and 26. None of these overlap the physical codes except 0. Code 26 in the final row
			// is the fallback for an unknown skill setting.
			ui.dataTable[dataTableIndex].numrows = 19; // number of options +1 for none
			ui.dataTable[dataTableIndex].selectedRow = 0;
			ui.dataTable[dataTableIndex].dataRow = new tableRow[ui.dataTable[dataTableIndex].numrows];
			for(int i = 0; i < ui.dataTable[dataTableIndex].numrows; i++){
				ui.dataTable[dataTableIndex].dataRow[i].intdata = new int[1];
				ui.dataTable[dataTableIndex].dataRow[i].stringdata = new string[1];
				if(i == 0){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 0;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("None");
				}
				if(i == 1){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 3;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Awareness");
				}
				if(i == 2){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 4;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Discipline");
				}
				if(i == 3){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 6;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Tackling");
				}
				if(i == 4){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 8;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Elusiveness");
				}
				if(i == 5){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 9;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Fending");
				}
				if(i == 6){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 10;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Break Tackle");
				}
				if(i == 7){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 12;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Handling");
				}
				if(i == 8){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 13;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("High ball");
				}
				if(i == 9){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 14;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Lineout jump");
				}
				if(i == 10){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 15;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Lineout throw");
				}
				if(i == 11){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 16;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Ruck");
				}
				if(i == 12){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 17;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Scrum");
				}
				if(i == 13){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 19;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Passing");
				}
				if(i == 14){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 20;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Kicking");
				}
				if(i == 15){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 21;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Goal kick");
				}
				if(i == 16){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 22;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Finesse");
				}
				if(i == 17){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 24;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Offloads");
				}
				if(i == 18){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 26;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Leadership");
				}
			}
			
			// focustrainingsetting
			dataTableIndex = 6;
			ui.dataTable[dataTableIndex].name = "focustrainingoptions";
			// The focus list repeats the skill list row for row and code for code. It is the only
			// list the player card lets the user change.
			ui.dataTable[dataTableIndex].numrows = 19; // number of options +1 for none
			ui.dataTable[dataTableIndex].selectedRow = 0;
			ui.dataTable[dataTableIndex].dataRow = new tableRow[ui.dataTable[dataTableIndex].numrows];
			
			for(int i = 0; i < ui.dataTable[dataTableIndex].numrows; i++){
				ui.dataTable[dataTableIndex].dataRow[i].intdata = new int[1];
				ui.dataTable[dataTableIndex].dataRow[i].stringdata = new string[1];
				if(i == 0){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 0;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("None");
				}
				if(i == 1){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 3;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Awareness");
				}
				if(i == 2){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 4;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Discipline");
				}
				if(i == 3){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 6;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Tackling");
				}
				if(i == 4){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 8;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Elusiveness");
				}
				if(i == 5){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 9;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Fending");
				}
				if(i == 6){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 10;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Break Tackle");
				}
				if(i == 7){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 12;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Handling");
				}
				if(i == 8){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 13;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("High ball");
				}
				if(i == 9){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 14;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Lineout jump");
				}
				if(i == 10){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 15;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Lineout throw");
				}
				if(i == 11){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 16;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Ruck");
				}
				if(i == 12){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 17;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Scrum");
				}
				if(i == 13){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 19;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Passing");
				}
				if(i == 14){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 20;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Kicking");
				}
				if(i == 15){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 21;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Goal kick");
				}
				if(i == 16){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 22;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Finesse");
				}
				if(i == 17){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 24;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Offloads");
				}
				if(i == 18){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 26;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Leadership");
				}
			}
			
			// weighttrainingsetting
			dataTableIndex = 7;
			// Weight options are codes 0, 1 and 2. Row 0, code 0, is the fallback for an unknown
			// weight setting.
			ui.dataTable[dataTableIndex].name = "weighttrainingoptions";
			ui.dataTable[dataTableIndex].numrows = 3;
			ui.dataTable[dataTableIndex].selectedRow = 0;
			ui.dataTable[dataTableIndex].dataRow = new tableRow[ui.dataTable[dataTableIndex].numrows];
			for(int i = 0; i < ui.dataTable[dataTableIndex].numrows; i++){
				ui.dataTable[dataTableIndex].dataRow[i].intdata = new int[1];
				ui.dataTable[dataTableIndex].dataRow[i].stringdata = new string[1];
				if(i == 0){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 0;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Maintain");
				}
				if(i == 1){					
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 1;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Loss");
				}
				if(i == 2){
					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = 2;
					ui.dataTable[dataTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Gain");
				}
			}
			
			// basic team data
			int displayTeampDataTableIndex = -1;
			// `intdata[32]` of the team row is `selected_squad_num`, read from column 50 of the
			// team query. It defaults to 1 when no display-team table is found.
			displayTeampDataTableIndex = TableIndexFromTableName("displayteams");
			
			int seasonWeekNumber = 1;
			if(displayTeampDataTableIndex > -1){
				seasonWeekNumber = ui.dataTable[displayTeampDataTableIndex].dataRow[0].intdata[32]; //current selected squad id to display
			}
			
			
			// teamsselectedsquad
			queryString = "SELECT captainID, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID FROM squadselection WHERE teamid = " + ui.userTeamID.ToString() + " AND squadnum = " + seasonWeekNumber.ToString() + "; ";

			// Reads the 23 squad slots of the chosen squad number. Index 0 is the captain, 1–15
			// the starting positions, and 16–22 the seven reserves.
			tempArrayList = new System.Collections.ArrayList();
			tempArrayList = ui.db.BasicQueryReturnArrayList(queryString);
			if(tempArrayList.Count > 0 ){
				// `dataTableIndex` is 7 after the weight-options block, so the squad table always
				// goes in slot 8.
				dataTableIndex++;
				ui.dataTable[dataTableIndex].name = "teamsselectedsquad";
				ui.dataTable[dataTableIndex].numrows = tempArrayList.Count;
				ui.dataTable[dataTableIndex].selectedRow = 0;
				ui.dataTable[dataTableIndex].dataRow = new tableRow[ui.dataTable[dataTableIndex].numrows];
				for(int i = 0; i < tempArrayList.Count; i++){
					ArrayList row = new ArrayList();
					row = (ArrayList)tempArrayList[i];
					ui.dataTable[dataTableIndex].dataRow[i].intdata = new int[23];

					ui.dataTable[dataTableIndex].dataRow[i].intdata[0] = Convert.ToInt32(row[0].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[1] = Convert.ToInt32(row[1].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[2] = Convert.ToInt32(row[2].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[3] = Convert.ToInt32(row[3].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[4] = Convert.ToInt32(row[4].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[5] = Convert.ToInt32(row[5].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[6] = Convert.ToInt32(row[6].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[7] = Convert.ToInt32(row[7].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[8] = Convert.ToInt32(row[8].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[9] = Convert.ToInt32(row[9].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[10] = Convert.ToInt32(row[10].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[11] = Convert.ToInt32(row[11].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[12] = Convert.ToInt32(row[12].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[13] = Convert.ToInt32(row[13].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[14] = Convert.ToInt32(row[14].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[15] = Convert.ToInt32(row[15].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[16] = Convert.ToInt32(row[16].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[17] = Convert.ToInt32(row[17].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[18] = Convert.ToInt32(row[18].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[19] = Convert.ToInt32(row[19].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[20] = Convert.ToInt32(row[20].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[21] = Convert.ToInt32(row[21].ToString());
					ui.dataTable[dataTableIndex].dataRow[i].intdata[22] = Convert.ToInt32(row[22].ToString());
					
				}
				
				// assign tempSquadPosInt to the players
				int dataTableIndex2 = -1;
				// Tags each player with their squad slot. Only slots 1–22 are compared, so a
				// captain-only match leaves -1. Without a `break`, a player listed in two slots
				// keeps the higher one. Example: a player whose ID equals `prop1ID` gets
				// `tempSquadPosInt` 1, and one found only among the reserves in `res3ID` gets 18.
				// Only row 0 of the squad table is used.
				for(int i = 0; i < ui.playerTable.Length; i++){
					if(ui.playerTable[i].name == "playertable"){dataTableIndex2 = i;break;}
				}
				
				if(dataTableIndex2 > -1){
					for(int i = 0; i < ui.playerTable[dataTableIndex2].numPlayers; i++){
			
						ui.playerTable[dataTableIndex2].players[i].tempSquadPosInt = -1;
						if(ui.playerTable[dataTableIndex2].players[i].ID > 0){
							for(int j = 1; j <= 22; j++){
								if(ui.playerTable[dataTableIndex2].players[i].ID == ui.dataTable[dataTableIndex].dataRow[0].intdata[j] ){
									ui.playerTable[dataTableIndex2].players[i].tempSquadPosInt = j;
								}
							}
						}					
					}
				}
					
			}
			// Forces a garbage collection once all the temporary query lists and rows built during
			// loading are no longer referenced.
			GC.Collect();
		}
	
		
		// Table slots are looked up by name on every pass, so the drawing code does not depend on
		// which slot numbers the load step used.
		int displayTeampDataTableIndex2 = -1;
		displayTeampDataTableIndex2 = TableIndexFromTableName("displayteams");
		
		int physoptions = -1;
		physoptions = TableIndexFromTableName("physicaltrainingoptions");
		
		int skilloptions = -1;
		skilloptions = TableIndexFromTableName("skilltrainingoptions");
		
		int focusoptions = -1;
		focusoptions = TableIndexFromTableName("focustrainingoptions");
		
		int weightoptions = -1;
		weightoptions = TableIndexFromTableName("weighttrainingoptions");
		
		int playertableIndex = -1;
		for(int i = 0; i < ui.playerTable.Length; i++){
			if(ui.playerTable[i].name == "playertable"){playertableIndex = i;break;}
		}
		
		// ********************************************************************************** UI ********************************************************************************

		
		GUI.DrawTexture(ui.bgImageRect, bgImageInGame);
		
		//draw the backround blank canvas
		Rect temprect = new Rect();
		// The blank canvas is centred horizontally within `ui.uiRect` at the top of the screen.
		// Example: with `uiRect.x` 0 and width 1000 and a texture 800 wide, x = 0 + 500 − 400 =
		// 100.
		temprect.width = bgTex1.width;
		temprect.height = bgTex1.height;
		temprect.x = ui.uiRect.x + 0.5f * ui.uiRect.width - 0.5f * temprect.width;
		temprect.y = 0;
		GUI.DrawTexture(temprect, bgTex1);		

		Rect sTemprect = ui.uiRect;
		sTemprect.width = ui_design_width - ui.uiRect.x;
		// The scroll view width runs from `uiRect.x` to the design width. Content height is
		// whatever the previous pass stored in `uiTotContentRect`, so a change in roster height
		// shows one pass later.
		ui.scrollViewVector = GUI.BeginScrollView(sTemprect, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");
		/////////////////////////
		
		
		ui.tempsingle = DrawGameMenus(0);
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
			
		// The header prefers the resource logo in `textures[1]`. When that slot is null, it uses
		// the flag in `textures[0]` and asks for the refresh option through the last argument.
		int ti = 0;
		if(ui.dataTable[displayTeampDataTableIndex2].dataRow[ui.dataTable[displayTeampDataTableIndex2].selectedRow].textures[1] != null){
			ti = 1;
		}
		
		bool showTexRefresh2 = false;
		if (ti == 0 ){
			showTexRefresh2 = true;
		}

		// The header shows "Focus Training", the team's city and name joined by a space, and the
		// current season number.
		ui.tempsingle = DrawPageTitleHeader(ui.tempsingle, ref iconsTex[19], true, getLocalisedString("Focus Training"), ref ui.dataTable[displayTeampDataTableIndex2].dataRow[ui.dataTable[displayTeampDataTableIndex2].selectedRow].textures[ti], true,  ui.dataTable[displayTeampDataTableIndex2].dataRow[ui.dataTable[displayTeampDataTableIndex2].selectedRow].stringdata[0] + " " + ui.dataTable[displayTeampDataTableIndex2].dataRow[ui.dataTable[displayTeampDataTableIndex2].selectedRow].stringdata[1], getLocalisedString("Season") + " " + ui.currSeasonNum.ToString(), 14, false, showTexRefresh2);
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);		
		
		// Draw shine
		DrawMenuShine();
		
		// table section header
		ui.temprect.y = ui.tempsingle;
		ui.temprect.height = 35;
		ui.temprect.width = ui.uiRect.width;
		ui.temprect.x = ui.uiRect.x;
		GUI.DrawTexture(ui.temprect, genTex15);

		ui.temprect2 = ui.temprect;
		ui.temprect2.height = 1;
		ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
		GUI.DrawTexture(ui.temprect2, redTex);		
		
		ui.temprect2 = ui.temprect;
		ui.temprect2.x = ui.temprect2.x + 5;
		ui.temprect2.width = 200;
		GUI.Label(ui.temprect2, ui.playerTable[playertableIndex].numPlayers.ToString() + " " + getLocalisedString("Contracted players"), "customStyle3");
		
		
		// position row and ++
		ui.temprect.y = ui.temprect.y + ui.temprect.height;		
		
		// `temprect3` is the 30 px row cursor. Its y is advanced after each row by the row height,
		// plus the card height when a card is drawn under that row.
		Rect temprect3 = ui.temprect;
		temprect3.width = ui.uiRect.width;
		temprect3.height = 30;
		temprect3.x = ui.uiRect.x;
		Rect temprect4;
		
		
		// At least `_MIN_TOT_FREE_AGENTS` rows are drawn. Rows past the player count get only the
		// striped background and the bottom line, which pads short squads to a fixed height.
		int maxNumRowsToDisplay = ui.playerTable[playertableIndex].numPlayers;
		if(maxNumRowsToDisplay < _MIN_TOT_FREE_AGENTS){maxNumRowsToDisplay = _MIN_TOT_FREE_AGENTS;}
		
		for(int i = 0; i < maxNumRowsToDisplay; i++){
			
			// player player card is above 1st row
			bool isdrawplayercard = false;
			float playerCardSectionHeight = 225;
			
			
			// Rows alternate between two background textures by index parity. The selected row
			// gets an extra highlight texture on top.
			if(IsOdd(i)){
				GUI.DrawTexture(temprect3, genTex06);
			}else{
				GUI.DrawTexture(temprect3, genTex05);
			}

			if(i == ui.playerTable[playertableIndex].selectedRow){
				GUI.DrawTexture(temprect3, genTex22);
			}

			if(i < ui.playerTable[playertableIndex].numPlayers){
				
				if(i == ui.playerTable[playertableIndex].selectedRow){
					// The selection marker is a square at 95% of the row height, 4 px in from the
					// left and centred vertically. For a 30 px row that is 28.5 px square, offset
					// by 15 − 14.25 = 0.75 px.
					temprect4 = temprect3;
					temprect4.height = 0.95f * temprect4.height;
					temprect4.width = temprect4.height;
					temprect4.x = temprect4.x + 4;
					temprect4.y = temprect4.y + 0.5f * temprect3.height - 0.5f * temprect4.height;
					GUI.DrawTexture(temprect4, genTex16);					
				}
				
				
				// Fixed column layout with 3 px gaps. The name starts at +37 and is 123 wide. Age
				// follows at +163, height at +216 and weight at +262; then OVR at +327.5, the
				// injury icon at +385 after a 7.5 px gap, and then the flag.
				temprect4 = temprect3;
				temprect4.x = temprect4.x + 37;
				temprect4.width = 123;
				GUI.Label(temprect4, ui.playerTable[playertableIndex].players[i].firstname + " " + ui.playerTable[playertableIndex].players[i].lastname, "customStyle6");
				
				
				temprect4.x = temprect4.x + temprect4.width + 3;
				temprect4.width = 50;
				GUI.Label(temprect4, ui.playerTable[playertableIndex].players[i].attributes.age.ToString() + " " + getLocalisedString("years"), "customStyle6");


				temprect4.x = temprect4.x + temprect4.width + 3;
				temprect4.width = 43;
				GUI.Label(temprect4, ui.playerTable[playertableIndex].players[i].attributes.height.ToString("F0") + " cm", "customStyle6");					

				
				temprect4.x = temprect4.x + temprect4.width + 3;
				temprect4.width = 62.5f;
				// Weight change since the initial value, rounded to the nearest whole number and
				// given a plus sign when zero or positive. Example: weight 102.6 and initial 100
				// give 2.6, which rounds to 3, so the label reads "103 kg (+3)". A drop of 1.2 kg
				// reads "(-1)".
				int diff = Convert.ToInt32(ui.playerTable[playertableIndex].players[i].attributes.weight - ui.playerTable[playertableIndex].players[i].attributesInit.weight);
				string diffString = string.Empty;
				if(diff >= 0){
					diffString = "+" + diff.ToString();
				}else{
					diffString = diff.ToString();
				}
				GUI.Label(temprect4, ui.playerTable[playertableIndex].players[i].attributes.weight.ToString("F0") + " kg (" + diffString + ")", "customStyle6");					
								
				temprect4.x = temprect4.x + temprect4.width + 3;
				temprect4.width = 50;
				GUI.Label(temprect4, getLocalisedString("OVR") + ": " + ui.playerTable[playertableIndex].players[i].ovr.ToString("F0"), "customStyle6");

				// draw teams medic if on medic
				temprect4.x = temprect4.x + temprect4.width + 7.5f;
				temprect4.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				// Both icons are squares of `_INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT` centred
				// vertically in the row. The medic icon appears only for a positive `injurytype`,
				// but its column is reserved either way, so the flags stay aligned.
				Rect rect9;
				rect9 = temprect4;
				rect9.height = rect9.width;				
				rect9.y = rect9.y + 0.5f * temprect4.height - 0.5f * rect9.height;
				if(ui.playerTable[playertableIndex].players[i].injurytype > 0){ // in injury
					GUI.DrawTexture(rect9, medicIcon);
				}
				
				// player country
				temprect4.x = temprect4.x + temprect4.width + 3;
				temprect4.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				rect9 = temprect4;
				rect9.height = rect9.width;				
				rect9.y = rect9.y + 0.5f * temprect4.height - 0.5f * rect9.height;
				GUI.DrawTexture(rect9, ui.countryFlagDictionary[ui.playerTable[playertableIndex].players[i].country]);			
				
				
				// Builds one label of the form " physical/skill" from the option tables, matching
				// on code. Example: physical code 5 and skill code 12 give " " + Fitness + "/" +
				// Handling, using the localised names. A code missing from its table leaves that
				// side blank.
				string dataToDisplay = " ";
				bool foundData = false;
				for(int j = 0; j < ui.dataTable[physoptions].numrows; j++){
					if(ui.dataTable[physoptions].dataRow[j].intdata[0] == ui.playerTable[playertableIndex].players[i].physicaltrainingsetting){
						foundData = true;
						dataToDisplay = dataToDisplay + ui.dataTable[physoptions].dataRow[j].stringdata[0];
						break;
					}
				}
				dataToDisplay = dataToDisplay + "/";
				// An unknown physical code is replaced in memory with the last row's code, 23, so
				// the label resolves on the next pass. The save step writes only the focus
				// setting, so this replacement is not stored.
				if(foundData == false){
					ui.playerTable[playertableIndex].players[i].physicaltrainingsetting = ui.dataTable[physoptions].dataRow[ui.dataTable[physoptions].numrows - 1].intdata[0];
				}
				
				foundData = false;
				for(int j = 0; j < ui.dataTable[skilloptions].numrows; j++){
					if(ui.dataTable[skilloptions].dataRow[j].intdata[0] == ui.playerTable[playertableIndex].players[i].skilltrainingsetting){
						foundData = true;
						dataToDisplay = dataToDisplay + ui.dataTable[skilloptions].dataRow[j].stringdata[0];
						break;
					}
				}
				
				temprect4.x = temprect4.x + temprect4.width + 3;
				temprect4.width = 128;				
				GUI.Label(temprect4, dataToDisplay, "customStyle27");
				
				// An unknown skill code is likewise replaced with the last skill row's code, 26.
				// This is checked after the label is drawn, so the corrected name appears from the
				// next pass.
				if(foundData == false){
					ui.playerTable[playertableIndex].players[i].skilltrainingsetting = ui.dataTable[skilloptions].dataRow[ui.dataTable[skilloptions].numrows - 1].intdata[0];
				}
				
				
				foundData = false;
				// The focus label is drawn and the x cursor advanced only when the code is found.
				// An unknown focus code therefore lets the weight label shift left into its place
				// for that pass, and the code is then reset to row 0's code, 0.
				for(int j = 0; j < ui.dataTable[focusoptions].numrows; j++){
					if(ui.dataTable[focusoptions].dataRow[j].intdata[0] == ui.playerTable[playertableIndex].players[i].focustrainingsetting){
						foundData = true;
						
						temprect4.x = temprect4.x + temprect4.width + 3;
						temprect4.width = 90;				
						GUI.Label(temprect4, getLocalisedString("Focus") + ": " + ui.dataTable[focusoptions].dataRow[j].stringdata[0], "customStyle27");
						break;
					}
				}
				if(foundData == false){
					ui.playerTable[playertableIndex].players[i].focustrainingsetting = ui.dataTable[focusoptions].dataRow[0].intdata[0];
				}
				
				
				foundData = false;
				// The weight label follows the same pattern: drawn only on a match, and otherwise
				// reset to row 0's code, 0 ("Maintain").
				for(int j = 0; j < ui.dataTable[weightoptions].numrows; j++){
					if(ui.dataTable[weightoptions].dataRow[j].intdata[0] == ui.playerTable[playertableIndex].players[i].weighttrainingsetting){
						foundData = true;
						
						temprect4.x = temprect4.x + temprect4.width + 3;
						temprect4.width = 100;				
						GUI.Label(temprect4, getLocalisedString("Weight") + ": " + ui.dataTable[weightoptions].dataRow[j].stringdata[0], "customStyle27"); // texts
						break;
					}
				}
				if(foundData == false){
					ui.playerTable[playertableIndex].players[i].weighttrainingsetting = ui.dataTable[weightoptions].dataRow[0].intdata[0];
				}
				
				// Players in the chosen squad get a position label from `intToFieldPosString`. The
				// -1 tag set during loading means not in slots 1–22.
				if (ui.playerTable[playertableIndex].players[i].tempSquadPosInt != -1){

					temprect4.x = temprect4.x + temprect4.width + 8;
					temprect4.width = 150;
					GUI.Label(temprect4, intToFieldPosString(ui.playerTable[playertableIndex].players[i].tempSquadPosInt), "customStyle27");
				}
				
				
				// An invisible button covers the whole row. Clicking selects the player and
				// reloads the avatar with the same resource-then-generated order used at load. The
				// card then opens under this row from the next pass.
				if(GUI.Button(temprect3,GUIContent.none, "customStyle4")){
					ui.playerTable[playertableIndex].selectedRow = i;				

					curravatar = null;
					Resources.UnloadUnusedAssets();
					if(Resources.Load("playerimages/150x150/" + ui.playerTable[playertableIndex].players[ui.playerTable[playertableIndex].selectedRow].player_image_file) != null){
						curravatar = Resources.Load("playerimages/150x150/" + ui.playerTable[playertableIndex].players[ui.playerTable[playertableIndex].selectedRow].player_image_file) as Texture2D; 
					}else{
						curravatar = GenerateAvatarTexNew(ui.playerTable[playertableIndex].players[ui.playerTable[playertableIndex].selectedRow]);
					}							

				}
				
				if(i == ui.playerTable[playertableIndex].selectedRow){
					
					isdrawplayercard = true;
					// The card is drawn directly below the selected row. Its returned rect sets
					// how far the row cursor moves down and where the focus panel sits.
					ui.playerCardDrawnAtRect = DrawPlayerCard(temprect3.y + temprect3.height, ui.uiRect.x, ref ui.playerTable[playertableIndex].players[ui.playerTable[playertableIndex].selectedRow],  ui.flipPlayerCard, ui.canflipPlayerCard, true, false);
					playerCardSectionHeight = ui.playerCardDrawnAtRect.height;
					
					Rect temprect5;
					temprect5 = new Rect();
					// Focus panel 265 px wide, right-aligned 3 px inside the card and 3 px below
					// its top. Its height is the card height minus one row height (30 px), and it
					// is outlined by four 1 px white lines.
					temprect5.width = 265;
					temprect5.height = ui.playerCardDrawnAtRect.height - temprect3.height;
					temprect5.x = ui.playerCardDrawnAtRect.x + ui.playerCardDrawnAtRect.width - temprect5.width - 3;
					temprect5.y = ui.playerCardDrawnAtRect.y + 3;
					GUI.DrawTexture(temprect5, blackTex);
					
					Rect lineRect;
					lineRect = temprect5;
					lineRect.height = 1;					
					GUI.DrawTexture(lineRect, whiteTex);	
					lineRect.y = temprect5.y + temprect5.height - lineRect.height;
					GUI.DrawTexture(lineRect, whiteTex);	
					lineRect = temprect5;
					lineRect.width = 1;					
					GUI.DrawTexture(lineRect, whiteTex);
					lineRect.x = temprect5.x + temprect5.width - lineRect.width;
					GUI.DrawTexture(lineRect, whiteTex);

					
					// A 22 px header strip across the top of the panel, with its own white
					// outline, holds the "Focus training" caption.
					lineRect = temprect5;
					lineRect.height = 22;
					GUI.DrawTexture(lineRect, genTex02);
					
					Rect lineRect2;
					lineRect2 = lineRect;
					lineRect2.height = 1;					
					GUI.DrawTexture(lineRect2, whiteTex);	
					lineRect2.y = lineRect.y + lineRect.height - lineRect2.height;
					GUI.DrawTexture(lineRect2, whiteTex);	
					lineRect2 = lineRect;
					lineRect2.width = 1;					
					GUI.DrawTexture(lineRect2, whiteTex);
					lineRect2.x = lineRect.x + lineRect.width - lineRect2.width;
					GUI.DrawTexture(lineRect2, whiteTex);

					
					if(focusoptions >= 0){
						// Keeps the list's highlight in step with the player's stored focus code
						// on each pass. If the code is not in the list, the highlight stays where
						// it was.
						for(int j = 0; j < ui.dataTable[focusoptions].numrows; j++){
							if(ui.dataTable[focusoptions].dataRow[j].intdata[0] == ui.playerTable[playertableIndex].players[i].focustrainingsetting){
								ui.dataTable[focusoptions].selectedRow = j;
								break;
							}
						}
						
						lineRect2 = lineRect;
						lineRect2.x = lineRect2.x + 3;
						GUI.Label(lineRect2, getLocalisedString("Focus training") + " - " + ui.dataTable[focusoptions].dataRow[ui.dataTable[focusoptions].selectedRow].stringdata[0], "customStyle6"); // texts

						// The list area fills 85% of the space below the header strip and is
						// centred in it. Example: a 195 px panel leaves 173 px. The list is then
						// 147.05 px tall and offset 12.975 px, and it is 225.25 px wide (85% of
						// 265), centred 19.875 px from the panel edge.
						lineRect.y = temprect5.y + lineRect.height;					
						float tempheight3 = temprect5.y + temprect5.height - lineRect.y;					
						lineRect.height = 0.85f * tempheight3;
						lineRect.y = lineRect.y + 0.5f * (tempheight3 - lineRect.height);
						lineRect.width = 0.85f * lineRect.width;
						lineRect.x = temprect5.x + 0.5f * temprect5.width - 0.5f * lineRect.width;
						
						// Option buttons are 21 px tall, inset 5 px, and narrowed by the scrollbar
						// width so the scrollbar does not cover them.
						lineRect2 = lineRect;
						lineRect2.height = 21;
						lineRect2.width = lineRect.width - ui.scrollBarwidth;
						lineRect2.x = lineRect.x + 5;				
						// The inner scroll view uses the content rect measured on the previous
						// pass. On the first pass after a reload it uses whatever rect the table
						// already held.
						ui.dataTable[focusoptions].scrollViewVector = GUI.BeginScrollView(lineRect, ui.dataTable[focusoptions].scrollViewVector,  ui.dataTable[focusoptions].totConentRect);				
						
						
						for(int j = 0; j < ui.dataTable[focusoptions].dataRow.Length; j++){
							
							if(j == ui.dataTable[focusoptions].selectedRow){
								ui.tempStyleString = "customStyle28";
							}else{
								ui.tempStyleString = "customStyle7";
							}			
							
							// Choosing an option updates the highlight and the player's in-memory
							// focus code, and raises `livegameunsavedchanges`. The database is
							// updated only when the screen is left.
							if(GUI.Button(lineRect2, ui.dataTable[focusoptions].dataRow[j].stringdata[0], ui.tempStyleString)){ // texts
								ui.livegameunsavedchanges = 1;
								ui.dataTable[focusoptions].selectedRow = j;
								ui.playerTable[playertableIndex].players[i].focustrainingsetting = ui.dataTable[focusoptions].dataRow[j].intdata[0];
							}
							lineRect2.y = lineRect2.y + lineRect2.height;
						}
						
						
						// Content height is the stacked button height plus 5. With 19 options that
						// is 19 × 21 + 5 = 404 px. The width is reduced by the scrollbar width
						// plus 5.
						ui.dataTable[focusoptions].totConentRect = lineRect;
						ui.dataTable[focusoptions].totConentRect.height = lineRect2.y - lineRect.y + 5;
						ui.dataTable[focusoptions].totConentRect.width = ui.dataTable[focusoptions].totConentRect.width - ui.scrollBarwidth - 5;
						
						GUI.EndScrollView();
						
						
						// A 39 px note anchored 2 px above the panel bottom shows the focus
						// session cost, a fixed 5000 formatted as currency, per week.
						lineRect = temprect5;
						lineRect.height = 39;
						lineRect.x = temprect5.x + 3;
						lineRect.y = temprect5.y + temprect5.height - lineRect.height - 2;
						GUI.Label(lineRect, "*" + getLocalisedString("Focus training sessions cost") + "\n" + floatToCurrencyString(5000, 0)+"/" + getLocalisedString("week"), "customStyle6a");

					}

					// A red line across the full UI width marks the bottom edge of the card.
					temprect4 = ui.playerCardDrawnAtRect;
					temprect4.height = 1;
					temprect4.y = temprect4.y + ui.playerCardDrawnAtRect.height - temprect4.height;
					temprect4.width = ui.uiRect.width;
					GUI.DrawTexture(temprect4, redTex);	
					
				}
				
			}

			// bottom row
			temprect4 = temprect3;
			temprect4.height = 1;
			temprect4.y = temprect3.y + temprect3.height - temprect4.height;
			GUI.DrawTexture(temprect4, redTex);	
			
			
			// move down to next row is present for none player rows
			if(isdrawplayercard == false){
				
				temprect3.y = temprect3.y + temprect3.height;
				
			}else{
				
				temprect3.y = temprect3.y + temprect3.height + playerCardSectionHeight;
				
			}
			
			
		}

		
		// Content height is taken from where the last row ended. The footer then extends it, and
		// the footer shine sits 72.75 px above the new end. That value sizes the scroll view on
		// the next pass.
		ui.temprect.y = temprect3.y;
		ui.uiTotContentRect.height = ui.temprect.y;

		/////////////////////////
		
		ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
		DrawFooterShine(ui.uiTotContentRect.height - 72.75f);
		
		GUI.EndScrollView();
		
		
		// Saving happens only on a state change or popup request, and it waits while a popup
		// dialogue is open. Setting `initialiseState` makes the next entry to this screen reload
		// everything from the database.
		if(ui.currState != ui.requestedState || ui.inGameCustPopUpRequested == true){
			if(ui.popupDialogueEnabled == false){
				
				ui.currState = ui.requestedState;
				ui.initialiseState = true;
				
				string tq = string.Empty;
				ArrayList tr = new ArrayList();
				
				int playertableIndex2 = -1;
				for(int i = 0; i < ui.playerTable.Length; i++){
					if(ui.playerTable[i].name == "playertable"){playertableIndex2 = i;break;}
				}

				// Remembers the selected player's ID for the next visit. It stays 0 when no player
				// table exists or nothing is selected.
				ui.lastTrainingPlayerIDselected = 0;
				if(playertableIndex2 > -1 && ui.playerTable[playertableIndex2].selectedRow >= 0){
					ui.lastTrainingPlayerIDselected = ui.playerTable[playertableIndex2].players[ui.playerTable[playertableIndex2].selectedRow].ID;
				}
				
				if(playertableIndex2 > -1){
					// All focus settings are written inside one transaction, one UPDATE per
					// player, whether or not they changed. Only `focustrainingsetting` is written,
					// so the in-memory physical, skill and weight values are not saved here.
					ui.db.BeginTransaction();
					for(int i = 0; i < ui.playerTable[playertableIndex2].numPlayers; i++){
						
						tq = "UPDATE players SET focustrainingsetting = " + ui.playerTable[playertableIndex2].players[i].focustrainingsetting.ToString() + " WHERE playerid = " + ui.playerTable[playertableIndex2].players[i].ID.ToString();
						tr = new ArrayList();
						tr = ui.db.BasicQueryReturnArrayList(tq);

						// In a live game, each player not flagged as tampered gets
						// `calcPlayerHash` recomputed after their focus setting has been written,
						// and the result is stored in `hf`. Flagged players keep their stored
						// `hf`.
						if(ui.isLiveGame == true && ui.playerTable[playertableIndex2].players[i].tampered == false){
							string playerhash = calcPlayerHash(ui.playerTable[playertableIndex2].players[i].ID);
							tq = "UPDATE players SET hf = '" + playerhash + "' WHERE playerid = " + ui.playerTable[playertableIndex2].players[i].ID.ToString() + ";";
							tr = ui.db.BasicQueryReturnArrayList(tq);
						}							
					}
					ui.db.CommitTransaction();
				
				}
				
				// A popup request cancels the reload set above, so the screen keeps its loaded
				// tables underneath. It then opens popup 37 with its timer reset.
				if(ui.inGameCustPopUpRequested == true){
					ui.inGameCustPopUpRequested = false;
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 37;
					ui.uiCountUpTimer = 0;
					ui.initialiseState = false;
				}
			}

		}
		
	}
	
}

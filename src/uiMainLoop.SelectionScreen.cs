/*
 * Drives the squad-selection screen of uiMainLoop, keeping all of its state on the shared ui
 * object. When ui.initialiseState is set, it runs a one-time load from ui.db into named slots of
 * ui.dataTable and into ui.playerTable: league, conference and division names, the user's team
 * row, that team's players and its squads. The same load builds two fixed pick lists, resolves
 * flag, logo and avatar textures, shows the squad panel with localised menu labels and calls the
 * populate methods to draw it. Later steps find tables by their name, so each step must run after
 * the steps that fill and name the tables it reads. When a different state or an in-game popup is
 * requested and no popup dialogue is open, it writes every squad's line-up and the selected squad
 * number back inside one transaction, refreshes the stored hf values in a live game, recomputes
 * the team's ratings and hands control to the requested state.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.IO;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Runs on every call. The first block does its work only once per entry into the screen,
	/// guarded by ui.initialiseState. The second block runs whenever ui.requestedState differs from
	/// ui.currState or an in-game popup is pending, and it only acts while no popup dialogue is
	/// enabled. Between those events a call does nothing beyond the two checks, so the loaded
	/// tables stay unchanged across frames.
	/// </summary>
	private void SelectionScreen() {
		
		// The flag is cleared before any loading starts, so the heavy load runs exactly once per
		// entry. The switch block at the end sets it back to true when the screen hands over to
		// another state, which makes the next entry reload from the database.
		if(ui.initialiseState) {
			ui.initialiseState = false;
			
			// The unread email total is cached on ui at the start of each visit, so it reflects
			// the database as it stands when the screen opens.
			ui.emailsTotUnread = getUnreadEmailCount();
			
			if(ui.isLiveGame) {
				ui.currLeagueID = ui.GRMuserLeagueID;
			}
			
			ui.recentMessageID = 0;
			
			// set the league to display to the user teams league
			ui.currLeagueID = ui.userLeagueID;
			
			// get the current round and season of the league and set them globally
			ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
			ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
			
			// The two menu selections are forced to 2 and 0 on every entry, whatever was selected
			// when the screen was last left.
			ui.menu1SelectedItemIndex = 2;
			ui.menu2SelectedItemIndex = 0;
			
			ui.scrollViewVector = Vector2.zero;
			
			// The total content height starts equal to the visible area's height, so the scroll
			// region begins with no overflow until content is measured again.
			ui.uiTotContentRect.height = ui.uiRect.height;
			
			// Every data table's own scroll position is reset, including slots that this load does
			// not refill, so no list opens scrolled part way down.
			for(int idx = 0; idx < ui.dataTable.Length; idx++) {
				ui.dataTable[idx].scrollViewVector = Vector2.zero;
			}
			
			// Per-visit view toggles are reset: the player card shows its unflipped side and may
			// be flipped, and stats are not shown per 80 minutes.
			ui.flipPlayerCard = false;
			ui.canflipPlayerCard = true;
			
			ui.showStatsPer80min = false;
			
			// -1 cannot be a row index, so no squad row counts as copied when the screen opens.
			ui.squadCopiedRowIndex = -1;
			
			/////////////////////
			
			int a = 0;
			string DBquery;
			// Each query returns an ArrayList of rows, and each row is an ArrayList of column
			// values in SELECT order. Every value is turned into text with ToString and then
			// parsed with Convert, so a value that does not parse as the target type makes Convert
			// throw, and the rest of this load does not run.
			ArrayList dbResults = new ArrayList();
			ArrayList rowResults = new ArrayList();
			
			
			// get all the leagues
			a = 0;
			// Leagues fill slot 0, named "allcomps". intdata[0] holds leagueID, intdata[1] is
			// fixed to 1 for every row, and stringdata[0] holds the league name. The team load
			// further down looks this table up by name to turn a team's leagueID into a league
			// name.
			DBquery = "SELECT leagueID, name FROM leaguedetials;";
			dbResults = new ArrayList();
			dbResults = ui.db.BasicQueryReturnArrayList(DBquery);
			// With no rows returned, slot 0 is left exactly as it was, including its name and old
			// rows, because the name and row count are only written inside this branch.
			if(dbResults.Count > 0) {
				a = 0;
				
				ui.dataTable[a].name = "allcomps";  
				ui.dataTable[a].numrows = dbResults.Count;
				ui.dataTable[a].selectedRow = 0;	
				ui.dataTable[a].dataRow = new tableRow[ui.dataTable[a].numrows];
				
				for(int b = 0; b < dbResults.Count; b++) {
					rowResults = new ArrayList();
					rowResults = (ArrayList)dbResults[b];
					
					ui.dataTable[a].dataRow[b].intdata = new int[2];
					ui.dataTable[a].dataRow[b].stringdata = new string[1];  
					
					ui.dataTable[a].dataRow[b].intdata[0] =  Convert.ToInt32(rowResults[0].ToString());
					
					ui.dataTable[a].dataRow[b].intdata[1] =  1;
					
					ui.dataTable[a].dataRow[b].stringdata[0] = rowResults[1].ToString();
				}
				
				// The selection moves to the first row whose leagueID is 1, and it stays at 0 when
				// no such row exists. Example: league IDs 3, 1, 2 in query order give selectedRow
				// 1.
				for(int b = 0; b < ui.dataTable[a].numrows; b++) {
					if(ui.dataTable[a].dataRow[b].intdata[0] == 1) { 
						ui.dataTable[a].selectedRow = b; 
						break; 
					}
				}
			}
			
			//////////////
			
			
			// get all the conf
			DBquery = "SELECT leagueID, conferenceID, name FROM conferencenames;";
			dbResults = new ArrayList();
			dbResults = ui.db.BasicQueryReturnArrayList(DBquery);
			
			if(dbResults.Count > 0) {
				a = 1;
				ui.dataTable[a].name = "allconferences";   
				ui.dataTable[a].numrows = dbResults.Count;
				ui.dataTable[a].selectedRow = 0;	
				ui.dataTable[a].dataRow = new tableRow[ui.dataTable[a].numrows];
	
				for(int b = 0; b < dbResults.Count; b++) {
					rowResults = new ArrayList();
					rowResults = (ArrayList)dbResults[b];
						
		
					ui.dataTable[a].dataRow[b].intdata = new int[2];
					ui.dataTable[a].dataRow[b].stringdata = new string[1];  
					
			
					ui.dataTable[a].dataRow[b].intdata[0] =  Convert.ToInt32(rowResults[0].ToString());
					ui.dataTable[a].dataRow[b].intdata[1] =  Convert.ToInt32(rowResults[1].ToString());
			
					ui.dataTable[a].dataRow[b].stringdata[0] = rowResults[2].ToString();
						
				}
			}
			
			
			//////////////
			
			
			
			
			// get all the div
			DBquery = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			dbResults = new ArrayList();
			dbResults = ui.db.BasicQueryReturnArrayList(DBquery);
			
			if(dbResults.Count > 0) {
				a = 2;
				ui.dataTable[a].name = "alldivisions";    
				ui.dataTable[a].numrows = dbResults.Count;
				ui.dataTable[a].selectedRow = 0;	
				ui.dataTable[a].dataRow = new tableRow[ui.dataTable[a].numrows];
			
				for(int b = 0; b < dbResults.Count; b++) {
					rowResults = new ArrayList();
					rowResults = (ArrayList)dbResults[b];
							
	
					ui.dataTable[a].dataRow[b].intdata = new int[3];
					ui.dataTable[a].dataRow[b].stringdata = new string[1];  
					
	
					ui.dataTable[a].dataRow[b].intdata[0] =  Convert.ToInt32(rowResults[0].ToString());
					ui.dataTable[a].dataRow[b].intdata[1] =  Convert.ToInt32(rowResults[1].ToString());
					ui.dataTable[a].dataRow[b].intdata[2] =  Convert.ToInt32(rowResults[2].ToString());
					
					ui.dataTable[a].dataRow[b].stringdata[0] = rowResults[3].ToString();
	
				}
			}
			
			//////////////
			
			
			
			
			
// get all the teams and use it as my tbl
	

			DBquery = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, selected_squad_num, team_logo_file FROM teams WHERE teamid = "+(ui.userTeamID).ToString()+";";
			// Both queries select only the row whose teamid is ui.userTeamID, so "displayteams"
			// holds the user's team and nothing else. The live-game query adds the hi and hf
			// columns at indexes 52 and 53. The base query ends at index 51, so every earlier
			// index stays the same in both cases.
			if(ui.isLiveGame) {
				DBquery = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, selected_squad_num, team_logo_file, hi, hf FROM teams WHERE teamid = "+(ui.userTeamID).ToString()+";";
			}
			dbResults = new ArrayList();
			dbResults = ui.db.BasicQueryReturnArrayList(DBquery);

			if(dbResults.Count > 0) {
				// Slot 3 is named "displayteams". Each row gets 34 ints, 15 floats, 13 strings and
				// 2 textures. textures[0] is the flag and textures[1] is the logo. intdata[12] and
				// intdata[33] are flags that are set further down.
				a = 3;
				ui.dataTable[a].name = "displayteams";	
				ui.dataTable[a].numrows = dbResults.Count;
				ui.dataTable[a].selectedRow = 0;	
				ui.dataTable[a].dataRow = new tableRow[ui.dataTable[a].numrows];
	
	
				
				for(int b = 0; b < dbResults.Count; b++) {
					rowResults = new ArrayList();
					rowResults = (ArrayList)dbResults[b];
						
					
					ui.dataTable[a].dataRow[b].intdata = new int[34];
					ui.dataTable[a].dataRow[b].floatdata = new float[15];
					ui.dataTable[a].dataRow[b].stringdata = new string[13];
					ui.dataTable[a].dataRow[b].textures = new Texture2D[2];
						
					// Both texture slots are cleared before anything is loaded, so a row never
					// shows a texture left over from an earlier load. UnloadUnusedAssets then lets
					// Unity release textures that nothing references any more. It is called once
					// per slot, so twice per row.
					for(int d = 0; d < ui.dataTable[a].dataRow[b].textures.Length; d++) {
						ui.dataTable[a].dataRow[b].textures[d] = null;	
						Resources.UnloadUnusedAssets();
					}
						
					
					// intdata[0..3] hold teamid, leagueID, conferenceID and divisionID. These four
					// IDs drive every name lookup below, and intdata[0] also drives the player and
					// squad queries.
					ui.dataTable[a].dataRow[b].intdata[0] =  Convert.ToInt32(rowResults[0].ToString());
					ui.dataTable[a].dataRow[b].intdata[1] =  Convert.ToInt32(rowResults[1].ToString());
					ui.dataTable[a].dataRow[b].intdata[2] =  Convert.ToInt32(rowResults[2].ToString());
					ui.dataTable[a].dataRow[b].intdata[3] =  Convert.ToInt32(rowResults[3].ToString());
					// Query columns 7 to 14, the eight *_level values, go to intdata[4..11].
					// Columns 4 to 6 are skipped here because city and name are stored as strings
					// and init_funds as a float below.
					ui.dataTable[a].dataRow[b].intdata[4] =  Convert.ToInt32(rowResults[7].ToString());
					ui.dataTable[a].dataRow[b].intdata[5] =  Convert.ToInt32(rowResults[8].ToString());
					ui.dataTable[a].dataRow[b].intdata[6] =  Convert.ToInt32(rowResults[9].ToString());
					ui.dataTable[a].dataRow[b].intdata[7] =  Convert.ToInt32(rowResults[10].ToString());
					ui.dataTable[a].dataRow[b].intdata[8] =  Convert.ToInt32(rowResults[11].ToString());
					ui.dataTable[a].dataRow[b].intdata[9] =  Convert.ToInt32(rowResults[12].ToString());
					ui.dataTable[a].dataRow[b].intdata[10] =  Convert.ToInt32(rowResults[13].ToString());
					ui.dataTable[a].dataRow[b].intdata[11] =  Convert.ToInt32(rowResults[14].ToString());
					// Columns 21 to 23 (coachid, flagstyle, flagfromfile) go to intdata[13..15],
					// leaving intdata[12] for the flag set afterwards. intdata[14] picks the
					// generated flag's style, and intdata[15] equal to 1 asks for a flag image
					// file.
					ui.dataTable[a].dataRow[b].intdata[13] =  Convert.ToInt32(rowResults[21].ToString());
					ui.dataTable[a].dataRow[b].intdata[14] =  Convert.ToInt32(rowResults[22].ToString());
					ui.dataTable[a].dataRow[b].intdata[15] =  Convert.ToInt32(rowResults[23].ToString());
					// Columns 34 to 41 (the alter_time_rem values) go to intdata[16..23]. Columns
					// 42 to 49 (the alter_direction values) go to intdata[24..31]. Column 50,
					// selected_squad_num, goes to intdata[32]; the squad load reads it to pick the
					// starting squad, and the live-game save writes it back.
					ui.dataTable[a].dataRow[b].intdata[16] =  Convert.ToInt32(rowResults[34].ToString());
					ui.dataTable[a].dataRow[b].intdata[17] =  Convert.ToInt32(rowResults[35].ToString());
					ui.dataTable[a].dataRow[b].intdata[18] =  Convert.ToInt32(rowResults[36].ToString());
					ui.dataTable[a].dataRow[b].intdata[19] =  Convert.ToInt32(rowResults[37].ToString());
					ui.dataTable[a].dataRow[b].intdata[20] =  Convert.ToInt32(rowResults[38].ToString());
					ui.dataTable[a].dataRow[b].intdata[21] =  Convert.ToInt32(rowResults[39].ToString());
					ui.dataTable[a].dataRow[b].intdata[22] =  Convert.ToInt32(rowResults[40].ToString());
					ui.dataTable[a].dataRow[b].intdata[23] =  Convert.ToInt32(rowResults[41].ToString());
					ui.dataTable[a].dataRow[b].intdata[24] =  Convert.ToInt32(rowResults[42].ToString());
					ui.dataTable[a].dataRow[b].intdata[25] =  Convert.ToInt32(rowResults[43].ToString());
					ui.dataTable[a].dataRow[b].intdata[26] =  Convert.ToInt32(rowResults[44].ToString());
					ui.dataTable[a].dataRow[b].intdata[27] =  Convert.ToInt32(rowResults[45].ToString());
					ui.dataTable[a].dataRow[b].intdata[28] =  Convert.ToInt32(rowResults[46].ToString());
					ui.dataTable[a].dataRow[b].intdata[29] =  Convert.ToInt32(rowResults[47].ToString());
					ui.dataTable[a].dataRow[b].intdata[30] =  Convert.ToInt32(rowResults[48].ToString());
					ui.dataTable[a].dataRow[b].intdata[31] =  Convert.ToInt32(rowResults[49].ToString());
					ui.dataTable[a].dataRow[b].intdata[32] =  Convert.ToInt32(rowResults[50].ToString());
					
					// Column 51, team_logo_file, goes to stringdata[10]. The logo is looked up
					// under the "teamlogos/" resource folder. If no asset has that name,
					// textures[1] stays null, because Resources.Load returns null for a missing
					// asset.
					ui.dataTable[a].dataRow[b].stringdata[10] =  rowResults[51].ToString();
					
					
					if(Resources.Load("teamlogos/"+ ui.dataTable[a].dataRow[b].stringdata[10] ) != null) {
						ui.dataTable[a].dataRow[b].textures[1] = Resources.Load("teamlogos/"+ ui.dataTable[a].dataRow[b].stringdata[10] ) as Texture2D;
					}
						
					ui.dataTable[a].dataRow[b].intdata[12] =  1;
					
					// Columns 15 to 19 (team_ovr, forwards_ovr, backs_ovr, scrum_ovr and
					// lineout_ovr) are kept as floats in floatdata[0..4].
					ui.dataTable[a].dataRow[b].floatdata[0] =  Convert.ToSingle(rowResults[15].ToString());
					ui.dataTable[a].dataRow[b].floatdata[1] =  Convert.ToSingle(rowResults[16].ToString());
					ui.dataTable[a].dataRow[b].floatdata[2] =  Convert.ToSingle(rowResults[17].ToString());
					ui.dataTable[a].dataRow[b].floatdata[3] =  Convert.ToSingle(rowResults[18].ToString());
					ui.dataTable[a].dataRow[b].floatdata[4] =  Convert.ToSingle(rowResults[19].ToString());
					
					
					// init_funds is stored twice: as a number in floatdata[5] and, a few steps
					// below, as display text in stringdata[2] via floatToCurrencyString with 2 as
					// its second argument. Columns 25 to 33 fill floatdata[6..14] as three RGB
					// triples (primary, secondary, tertiary). These triples become Color channels
					// when a flag is generated.
					ui.dataTable[a].dataRow[b].floatdata[5] =  Convert.ToSingle(rowResults[6].ToString());
					ui.dataTable[a].dataRow[b].floatdata[6] =  Convert.ToSingle(rowResults[25].ToString());
					ui.dataTable[a].dataRow[b].floatdata[7] =  Convert.ToSingle(rowResults[26].ToString());
					ui.dataTable[a].dataRow[b].floatdata[8] =  Convert.ToSingle(rowResults[27].ToString());
					ui.dataTable[a].dataRow[b].floatdata[9] =  Convert.ToSingle(rowResults[28].ToString());
					ui.dataTable[a].dataRow[b].floatdata[10] =  Convert.ToSingle(rowResults[29].ToString());
					ui.dataTable[a].dataRow[b].floatdata[11] =  Convert.ToSingle(rowResults[30].ToString());
					ui.dataTable[a].dataRow[b].floatdata[12] =  Convert.ToSingle(rowResults[31].ToString());
					ui.dataTable[a].dataRow[b].floatdata[13] =  Convert.ToSingle(rowResults[32].ToString());
					ui.dataTable[a].dataRow[b].floatdata[14] =  Convert.ToSingle(rowResults[33].ToString());
					

					// stringdata[0] and stringdata[1] hold the team city and team name from
					// columns 4 and 5.
					ui.dataTable[a].dataRow[b].stringdata[0] = rowResults[4].ToString();
					ui.dataTable[a].dataRow[b].stringdata[1] = rowResults[5].ToString();
					float tf = Convert.ToSingle(rowResults[6].ToString());
					ui.dataTable[a].dataRow[b].stringdata[2] = floatToCurrencyString(tf, 2);
					
					
					// stringdata[3..5] start empty and are filled by the league, conference and
					// division name lookups below. Each one stays empty when its lookup finds no
					// matching row.
					ui.dataTable[a].dataRow[b].stringdata[3] = string.Empty;
					ui.dataTable[a].dataRow[b].stringdata[4] = string.Empty;
					ui.dataTable[a].dataRow[b].stringdata[5] = string.Empty;
					
					
					// stringdata[6] holds country (column 20), and stringdata[9] holds the flag
					// file name (column 24) used to build the flag image path. stringdata[7] and
					// stringdata[8] are left empty.
					ui.dataTable[a].dataRow[b].stringdata[6] = rowResults[20].ToString();
					ui.dataTable[a].dataRow[b].stringdata[7] = string.Empty;
					ui.dataTable[a].dataRow[b].stringdata[8] = string.Empty;
					ui.dataTable[a].dataRow[b].stringdata[9] = rowResults[24].ToString();
					
					ui.dataTable[a].dataRow[b].stringdata[11] = string.Empty;
					ui.dataTable[a].dataRow[b].stringdata[12] = string.Empty;
					
					
					
					// intdata[33] marks a hash mismatch and starts at 0. Only the live-game branch
					// can set it to 1, so outside a live game it is always 0.
					ui.dataTable[a].dataRow[b].intdata[33] = 0;
					
					// In a live game, the stored hi and hf strings are kept in stringdata[11] and
					// stringdata[12]. calcTeamHash is recomputed from the team ID. The row is
					// marked with intdata[33] = 1 only when the recomputed value equals neither
					// stored string, so a match with either one is enough. A marked team is later
					// left out when hf is rewritten on leaving the screen.
					if(ui.isLiveGame) {
						ui.dataTable[a].dataRow[b].stringdata[11] = rowResults[52].ToString();
						ui.dataTable[a].dataRow[b].stringdata[12] = rowResults[53].ToString();
						
						string hh = calcTeamHash(ui.dataTable[a].dataRow[b].intdata[0]);

						if(hh != ui.dataTable[a].dataRow[b].stringdata[11] && hh != ui.dataTable[a].dataRow[b].stringdata[12]) {
							
							ui.dataTable[a].dataRow[b].intdata[33] = 1;
							
							Debug.Log("tamper teams");
							Debug.Log(hh);
							Debug.Log(ui.dataTable[a].dataRow[b].stringdata[11]);
							Debug.Log(ui.dataTable[a].dataRow[b].stringdata[12]);
						}
						
					}
					
					
					
					
					
					// If no table is named "allcomps", allCompsIndex stays 0 and index 0 is searched
					// anyway.
					int allCompsIndex = 0;
					// The name lookups run inside the per-team loop, so the three reference tables
					// above must already be loaded and named. Here the team's leagueID in
					// intdata[1] is matched against league IDs, and the first match supplies
					// stringdata[3].
					for(int t = 0; t < ui.dataTable.Length; t++) {
						if(ui.dataTable[t].name == "allcomps") {
							allCompsIndex = t;
							break;
						}
					}
				
					
					for(int c = 0; c < ui.dataTable[allCompsIndex].numrows; c++) {
						if(ui.dataTable[allCompsIndex].dataRow[c].intdata[0] == ui.dataTable[a].dataRow[b].intdata[1]) {
							ui.dataTable[a].dataRow[b].stringdata[3] =  ui.dataTable[allCompsIndex].dataRow[c].stringdata[0];
							break;		
						}
					}
					
					
					// A conference row matches only when both its leagueID and its conferenceID
					// equal the team's, so a conference ID on its own never selects a row. The
					// first match supplies stringdata[4].
					int allConferencesIndex = 0;
					for(int t = 0; t < ui.dataTable.Length; t++) {
						if(ui.dataTable[t].name == "allconferences") {
							allConferencesIndex = t;
							break;
						}
					}
					
					
					for(int d = 0; d < ui.dataTable[allConferencesIndex].numrows; d++) {
						if( ui.dataTable[allConferencesIndex].dataRow[d].intdata[0] == ui.dataTable[a].dataRow[b].intdata[1] && ui.dataTable[allConferencesIndex].dataRow[d].intdata[1] == ui.dataTable[a].dataRow[b].intdata[2]) {
							ui.dataTable[a].dataRow[b].stringdata[4] =  ui.dataTable[allConferencesIndex].dataRow[d].stringdata[0];
							break;		
						}
					}
		
					// get the divison name
					int allDivisionsIndex = 0;
					for(int t = 0; t < ui.dataTable.Length; t++) {
						if(ui.dataTable[t].name == "alldivisions") {
							allDivisionsIndex = t;
							break;
						}
					}
					
					// A division row matches only when all three IDs equal the team's
					// intdata[1..3], and the first match supplies stringdata[5]. Example: a team
					// with IDs 2, 1, 3 takes the name from the division row holding 2, 1, 3, not
					// from a row holding 1, 1, 3.
					for(int e = 0; e < ui.dataTable[allDivisionsIndex].numrows; e++) {
						if( ui.dataTable[allDivisionsIndex].dataRow[e].intdata[0] == ui.dataTable[a].dataRow[b].intdata[1] && ui.dataTable[allDivisionsIndex].dataRow[e].intdata[1] == ui.dataTable[a].dataRow[b].intdata[2] &&  ui.dataTable[allDivisionsIndex].dataRow[e].intdata[2] == ui.dataTable[a].dataRow[b].intdata[3]) {
							ui.dataTable[a].dataRow[b].stringdata[5] =  ui.dataTable[allDivisionsIndex].dataRow[e].stringdata[0];
							break;		
						}
					}

	
			//////////////	
//validate data

		bool validData = false;
		validData = true;
	
		if( validData){
			ui.dataTable[a].dataRow[b].intdata[12] = 1;
		}
		else{
			ui.dataTable[a].dataRow[b].intdata[12] = 0;
		}

	
	//////////////
					
					
		bool validTex = false;
		validTex = true;
					
		if(validTex) {
			
			bool ttlord = false;
			
			// The flag image path is ui.currGamePath, then "images/", then the file name from
			// stringdata[9]. The file is read only when flagfromfile (intdata[15]) is 1 and the
			// file exists on disk; otherwise the flag is generated.
			string pth = ui.currGamePath + "images/"+ui.dataTable[a].dataRow[b].stringdata[9];
			if(ui.dataTable[a].dataRow[b].intdata[15] == 1 && File.Exists(pth)) {
				
				ttlord = true;
	
				Debug.Log(pth);
				
				
				string uriPrefix = "file:///";
				WWW www = new WWW(uriPrefix + pth);
				
				int maxRetries = 100; int count = 0;
				while ( ! www.isDone && count < maxRetries ) {
					int nap = 1;
					System.Threading.Thread.Sleep(nap);
					count += nap;
				}
				
				if (www.isDone) {  
					ui.dataTable[a].dataRow[b].textures[0] = www.texture;
				}
				else{
					ttlord = false;	
				}
				
			}
			
			
			// The fallback builds the flag with GenerateTeamFlag from style intdata[14] and the
			// three colour triples, each with alpha 1. Example: floatdata[6..8] of 1, 0, 0 give a
			// pure red primary colour. This branch also covers a file flag whose load timed out.
			if(!ttlord) {
				int tmpFlagStyle = ui.dataTable[a].dataRow[b].intdata[14];
				Color tempFlagPrimCol = new Color(ui.dataTable[a].dataRow[b].floatdata[6], ui.dataTable[a].dataRow[b].floatdata[7], ui.dataTable[a].dataRow[b].floatdata[8], 1.0f);
					
				Color tempFlagSecCol = new Color(ui.dataTable[a].dataRow[b].floatdata[9], ui.dataTable[a].dataRow[b].floatdata[10], ui.dataTable[a].dataRow[b].floatdata[11], 1.0f);
					
				Color tempFlagTertCol = new Color(ui.dataTable[a].dataRow[b].floatdata[12], ui.dataTable[a].dataRow[b].floatdata[13], ui.dataTable[a].dataRow[b].floatdata[14], 1.0f);
					
				ui.dataTable[a].dataRow[b].textures[0] = GenerateTeamFlag(tmpFlagStyle, tempFlagPrimCol, tempFlagSecCol, tempFlagTertCol, true);
			}
		}
					
				}			
				// Row 0 is selected after the loop, so the user's team is the row whose ID drives
				// the player and squad queries below.
				ui.dataTable[a].selectedRow = 0;	
			}
			
			////////////////
			
			
			
			// get players
			int bb = 0;
			
			// playerTable[0] is reset to zero players with selectedRow -1 before anything is
			// queried. If there is no team row or the query returns nothing, it stays in this
			// empty state.
			ui.playerTable[bb].name = "playertable";
			ui.playerTable[bb].numPlayers = 0;
			ui.playerTable[bb].selectedRow = -1;
			
			int displayTeamsIndex = 0;
			// If no table is named "displayteams", displayTeamsIndex stays 0.
			for(int t = 0; t < ui.dataTable.Length; t++) {
				if(ui.dataTable[t].name == "displayteams") {
					displayTeamsIndex = t;
					break;
				} 
			}
			
			// Players are loaded only when "displayteams" has a row. The where clause takes the
			// team ID from the table's selected row, which is row 0 here.
			if(ui.dataTable[displayTeamsIndex].numrows > 0) {
				
				string whereclause = string.Empty;
				
				whereclause = "teamid = "+ui.dataTable[displayTeamsIndex].dataRow[ui.dataTable[displayTeamsIndex].selectedRow].intdata[0].ToString()+" ";

				// The ORDER BY groups players by preferred position and, within each position,
				// puts the highest ovr first, so the list arrives already sorted that way. The
				// column index list below is what the conversion loop relies on. Inserting a
				// column anywhere but the end shifts every later index, and every later rowResults
				// index would then have to change to match.
				DBquery = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining FROM players WHERE "+whereclause+"ORDER BY prefposid, ovr DESC;";
	
				dbResults = new ArrayList();
				dbResults = ui.db.BasicQueryReturnArrayList(DBquery);
			
// table col index	
//[0]=playerid	
//[1]=teamid	

//[2]=firstname	
//[3]=surname	

//[4]=trycelebration	
	
// atts

//[5]=age	
//[6]=height	
//[7]=weight	
//[8]=speed	
//[9]=acceleration	
//[10]=awareness	
//[11]=discipline	
//[12]=fitness	

//[13]=tackling	
//[14]=agility	
//[15]=elusiveness	
//[16]=fend	
//[17]=breaktackle	
		
//[18]=strength	
//[19]=handling	
	
//[20]=highball	
//[21]=lineoutjumping	
//[22]=lineoutthrow	
//[23]=rucking	
//[24]=scrummaging	
//[25]=form	
	
//[26]=passing	
//[27]=kicking	
//[28]=goalkicking	
//[29]=finesse	
//[30]=injury
//[31]=offloads	
//[32]=bodyfat	
//[33]=leadership	
			
//[34]=ageINIT	
//[35]=heightINIT	
//[36]=weightINIT	
//[37]=speedINIT	
//[38]=accelerationINIT	
//[39]=awarenessINIT	
//[40]=disciplineINIT	
//[41]=fitnessINIT	

//[42]=tacklingINIT	
//[43]=agilityINIT	
//[44]=elusivenessINIT	
//[45]=fendINIT	
//[46]=breaktackleINIT		
//[47]=strengthINIT	
//[48]=handlingINIT	
	
//[49]=highballINIT	
//[50]=lineoutjumpingINIT	
//[51]=lineoutthrowINIT	
//[52]=ruckingINIT	
//[53]=scrummagingINIT	
//[54]=formINIT	
	
//[55]=passingINIT	
//[56]=kickingINIT	
//[57]=goalkickingINIT	
//[58]=finesseINIT	
//[59]=injuryINIT
//[60]=offloadsINIT	
//[61]=bodyfatINIT	
//[62]=leadershipINIT	

//[63]=ovr
//[64]=emv


//[65]=country
//[66]=retirementage
//[67]=prefposid
//[68]=contractrenewsetting
//[69]=contractweeksremaining
//[70]=physicaltrainingsetting
//[71]=skilltrainingsetting
//[72]=focustrainingsetting
//[73]=weighttrainingsetting
//[74]=weeklypay
//[75]=listedfortransfer
//[76]=spaceAttackOVR
//[77]=powerAttackOVR
//[78]=defenseOVR
//[79]=playmakerOVR
//[80]=superbootOVR
//[81]=ruckOVR
//[82]=scrumOVR
//[83]=lineoutOVR

// appearance
//[84]=skinColor
//[85]=baseNum
//[86]=face
//[87]=lips
//[88]=lipsPosVert
//[89]=ears
//[90]=eyeColor
//[91]=eyes
//[92]=eyesPosVert
//[93]=eyebrows
//[94]=nose
//[95]=nosePosVert
//[96]=hasHair
//[97]=hairColor
//[98]=hair
//[99]=wrinkles
//[100]=stubble
//[101]=beard

// CURRENT SEASON STATS
//[102]=curr_seas_P
//[103]=curr_seas_MIN
//[104]=curr_seas_CR
//[105]=curr_seas_RM
//[106]=curr_seas_DB
//[107]=curr_seas_T
//[108]=curr_seas_TM
//[109]=curr_seas_TA
//[110]=curr_seas_PO
//[111]=curr_seas_PT
//[112]=curr_seas_IT
//[113]=curr_seas_FP
//[114]=curr_seas_O
//[115]=curr_seas_RJ
//[116]=curr_seas_RJQ
//[117]=curr_seas_TF
//[118]=curr_seas_TC
//[119]=curr_seas_PF
//[120]=curr_seas_PC
//[121]=curr_seas_HE
//[122]=curr_seas_CS
//[123]=curr_seas_CA
//[124]=curr_seas_PS
//[125]=curr_seas_PA
//[126]=curr_seas_DG
//[127]=curr_seas_TR
//[128]=curr_seas_A
//[129]=curr_seas_PTS
//[130]=curr_seas_LJA
//[131]=curr_seas_LJD
//[132]=curr_seas_LTA
//[133]=curr_seas_LTD
//[134]=curr_seas_LCA
//[135]=curr_seas_LCD
//[136]=curr_seas_LHA
//[137]=curr_seas_LHD
//[138]=curr_seas_LTO
//[139]=curr_seas_LT
//[140]=curr_seas_NS
//[141]=curr_seas_SPA
//[142]=curr_seas_SPD
//[143]=curr_seas_PR

// ALL TIME STATS
//[144]=all_seas_P
//[145]=all_seas_MIN
//[146]=all_seas_CR
//[147]=all_seas_RM
//[148]=all_seas_DB
//[149]=all_seas_T
//[150]=all_seas_TM
//[151]=all_seas_TA
//[152]=all_seas_PO
//[153]=all_seas_PT
//[154]=all_seas_IT
//[155]=all_seas_FP
//[156]=all_seas_O
//[157]=all_seas_RJ
//[158]=all_seas_RJQ
//[159]=all_seas_TF
//[160]=all_seas_TC
//[161]=all_seas_PF
//[162]=all_seas_PC
//[163]=all_seas_HE
//[164]=all_seas_CS
//[165]=all_seas_CA
//[166]=all_seas_PS
//[167]=all_seas_PA
//[168]=all_seas_DG
//[169]=all_seas_TR
//[170]=all_seas_A
//[171]=all_seas_PTS
//[172]=all_seas_LJA
//[173]=all_seas_LJD
//[174]=all_seas_LTA
//[175]=all_seas_LTD
//[176]=all_seas_LCA
//[177]=all_seas_LCD
//[178]=all_seas_LHA
//[179]=all_seas_LHD
//[180]=all_seas_LTO
//[181]=all_seas_LT
//[182]=all_seas_NS
//[183]=all_seas_SPA
//[184]=all_seas_SPD
//[185]=all_seas_PR

// INTERNATIONAL STATS
//[186]=international_P
//[187]=international_MIN
//[188]=international_CR
//[189]=international_RM
//[190]=international_DB
//[191]=international_T
//[192]=international_TM
//[193]=international_TA
//[194]=international_PO
//[195]=international_PT
//[196]=international_IT
//[197]=international_FP
//[198]=international_O
//[199]=international_RJ
//[200]=international_RJQ
//[201]=international_TF
//[202]=international_TC
//[203]=international_PF
//[204]=international_PC
//[205]=international_HE
//[206]=international_CS
//[207]=international_CA
//[208]=international_PS
//[209]=international_PA
//[210]=international_DG
//[211]=international_TR
//[212]=international_A
//[213]=international_PTS
//[214]=international_LJA
//[215]=international_LJD
//[216]=international_LTA
//[217]=international_LTD
//[218]=international_LCA
//[219]=international_LCD
//[220]=international_LHA
//[221]=international_LHD
//[222]=international_LTO
//[223]=international_LT
//[224]=international_NS
//[225]=international_SPA
//[226]=international_SPD
//[227]=international_PR

// SINGLE GAME HIGH STATS
//[228]=singlegamehigh_P
//[229]=singlegamehigh_MIN
//[230]=singlegamehigh_CR
//[231]=singlegamehigh_RM
//[232]=singlegamehigh_DB
//[233]=singlegamehigh_T
//[234]=singlegamehigh_TM
//[235]=singlegamehigh_TA
//[236]=singlegamehigh_PO
//[237]=singlegamehigh_PT
//[238]=singlegamehigh_IT
//[239]=singlegamehigh_FP
//[240]=singlegamehigh_O
//[241]=singlegamehigh_RJ
//[242]=singlegamehigh_RJQ
//[243]=singlegamehigh_TF
//[244]=singlegamehigh_TC
//[245]=singlegamehigh_PF
//[246]=singlegamehigh_PC
//[247]=singlegamehigh_HE
//[248]=singlegamehigh_CS
//[249]=singlegamehigh_CA
//[250]=singlegamehigh_PS
//[251]=singlegamehigh_PA
//[252]=singlegamehigh_DG
//[253]=singlegamehigh_TR
//[254]=singlegamehigh_A
//[255]=singlegamehigh_PTS
//[256]=singlegamehigh_LJA
//[257]=singlegamehigh_LJD
//[258]=singlegamehigh_LTA
//[259]=singlegamehigh_LTD
//[260]=singlegamehigh_LCA
//[261]=singlegamehigh_LCD
//[262]=singlegamehigh_LHA
//[263]=singlegamehigh_LHD
//[264]=singlegamehigh_LTO
//[265]=singlegamehigh_LT
//[266]=singlegamehigh_NS
//[267]=singlegamehigh_SPA
//[268]=singlegamehigh_SPD
//[269]=singlegamehigh_PR

//[270]=uniqueTrainingFracPhysAtt
//[271]=uniqueTrainingFracSkills
//[272]=physicalpreviousgain
//[273]=physicalpreviousgainSetting
//[274]=skillpreviousgain
//[275]=skillpreviousgainSetting

//[276]=player_image_file
//[277]=injurytype
//[278]=injuryweeksremaining


				if(dbResults.Count > 0) {
					
					// The player array is sized to the exact row count, and the selection starts
					// at the first player instead of -1.
					ui.playerTable[bb].numPlayers = dbResults.Count;
					ui.playerTable[bb].players = new playerData[ui.playerTable[bb].numPlayers];
					ui.playerTable[bb].selectedRow = 0;
					
						
					for(int b = 0; b < ui.playerTable[bb].numPlayers; b++) {
						
						
						rowResults = new ArrayList();
						rowResults = (ArrayList)dbResults[b];
					
					
						// id, team, names
						ui.playerTable[bb].players[b].ID = Convert.ToInt32(rowResults[0].ToString());
						// The team ID arrives as column 1. trycelebration (column 4) is stored as
						// an int, and the first and last names are kept as raw text.
						ui.playerTable[bb].players[b].leagueTeamID =  Convert.ToInt32(rowResults[1].ToString());
						ui.playerTable[bb].players[b].firstname = rowResults[2].ToString();
						ui.playerTable[bb].players[b].lastname = rowResults[3].ToString();
						ui.playerTable[bb].players[b].trycelebration = Convert.ToInt32(rowResults[4].ToString());
						
						// Current attributes come from columns 5 to 33. Age is parsed as an int
						// and every other attribute as a float.
						ui.playerTable[bb].players[b].attributes.age = Convert.ToInt32(rowResults[5].ToString());
						ui.playerTable[bb].players[b].attributes.height = Convert.ToSingle(rowResults[6].ToString());
						ui.playerTable[bb].players[b].attributes.weight = Convert.ToSingle(rowResults[7].ToString());
						ui.playerTable[bb].players[b].attributes.speed = Convert.ToSingle(rowResults[8].ToString());
						ui.playerTable[bb].players[b].attributes.acceleration = Convert.ToSingle(rowResults[9].ToString());
						ui.playerTable[bb].players[b].attributes.awareness = Convert.ToSingle(rowResults[10].ToString());
						ui.playerTable[bb].players[b].attributes.discipline = Convert.ToSingle(rowResults[11].ToString());
						ui.playerTable[bb].players[b].attributes.fitness = Convert.ToSingle(rowResults[12].ToString());
						
						ui.playerTable[bb].players[b].attributes.tackling = Convert.ToSingle(rowResults[13].ToString());
						ui.playerTable[bb].players[b].attributes.agility = Convert.ToSingle(rowResults[14].ToString());
						ui.playerTable[bb].players[b].attributes.elusiveness = Convert.ToSingle(rowResults[15].ToString());
						ui.playerTable[bb].players[b].attributes.fend = Convert.ToSingle(rowResults[16].ToString());
						ui.playerTable[bb].players[b].attributes.breaktackle = Convert.ToSingle(rowResults[17].ToString());
						
						ui.playerTable[bb].players[b].attributes.strength = Convert.ToSingle(rowResults[18].ToString());
						ui.playerTable[bb].players[b].attributes.handling = Convert.ToSingle(rowResults[19].ToString());
						
						ui.playerTable[bb].players[b].attributes.highball = Convert.ToSingle(rowResults[20].ToString());
						ui.playerTable[bb].players[b].attributes.lineoutjumping = Convert.ToSingle(rowResults[21].ToString());
						ui.playerTable[bb].players[b].attributes.lineoutthrow = Convert.ToSingle(rowResults[22].ToString());
						ui.playerTable[bb].players[b].attributes.rucking = Convert.ToSingle(rowResults[23].ToString());
						ui.playerTable[bb].players[b].attributes.scrummaging = Convert.ToSingle(rowResults[24].ToString());
						ui.playerTable[bb].players[b].attributes.form = Convert.ToSingle(rowResults[25].ToString());
						
						ui.playerTable[bb].players[b].attributes.passing = Convert.ToSingle(rowResults[26].ToString());
						ui.playerTable[bb].players[b].attributes.kicking = Convert.ToSingle(rowResults[27].ToString());
						ui.playerTable[bb].players[b].attributes.goalkicking = Convert.ToSingle(rowResults[28].ToString());
						ui.playerTable[bb].players[b].attributes.finesse = Convert.ToSingle(rowResults[29].ToString());
						ui.playerTable[bb].players[b].attributes.injury = Convert.ToSingle(rowResults[30].ToString());
						ui.playerTable[bb].players[b].attributes.offloads = Convert.ToSingle(rowResults[31].ToString());
						ui.playerTable[bb].players[b].attributes.bodyfat = Convert.ToSingle(rowResults[32].ToString());
						ui.playerTable[bb].players[b].attributes.leadership = Convert.ToSingle(rowResults[33].ToString());
						
						
						// The same attribute set is read a second time from the INIT columns 34 to
						// 62 into attributesInit, so the current and INIT values sit side by side
						// on each player.
						ui.playerTable[bb].players[b].attributesInit.age = Convert.ToInt32(rowResults[34].ToString());
						ui.playerTable[bb].players[b].attributesInit.height = Convert.ToSingle(rowResults[35].ToString());
						ui.playerTable[bb].players[b].attributesInit.weight = Convert.ToSingle(rowResults[36].ToString());
						ui.playerTable[bb].players[b].attributesInit.speed = Convert.ToSingle(rowResults[37].ToString());
						ui.playerTable[bb].players[b].attributesInit.acceleration = Convert.ToSingle(rowResults[38].ToString());
						ui.playerTable[bb].players[b].attributesInit.awareness = Convert.ToSingle(rowResults[39].ToString());
						ui.playerTable[bb].players[b].attributesInit.discipline = Convert.ToSingle(rowResults[40].ToString());
						ui.playerTable[bb].players[b].attributesInit.fitness = Convert.ToSingle(rowResults[41].ToString());
						
						ui.playerTable[bb].players[b].attributesInit.tackling = Convert.ToSingle(rowResults[42].ToString());
						ui.playerTable[bb].players[b].attributesInit.agility = Convert.ToSingle(rowResults[43].ToString());
						ui.playerTable[bb].players[b].attributesInit.elusiveness = Convert.ToSingle(rowResults[44].ToString());
						ui.playerTable[bb].players[b].attributesInit.fend = Convert.ToSingle(rowResults[45].ToString());
						ui.playerTable[bb].players[b].attributesInit.breaktackle = Convert.ToSingle(rowResults[46].ToString());
						
						ui.playerTable[bb].players[b].attributesInit.strength = Convert.ToSingle(rowResults[47].ToString());
						ui.playerTable[bb].players[b].attributesInit.handling = Convert.ToSingle(rowResults[48].ToString());
						
						ui.playerTable[bb].players[b].attributesInit.highball = Convert.ToSingle(rowResults[49].ToString());
						ui.playerTable[bb].players[b].attributesInit.lineoutjumping = Convert.ToSingle(rowResults[50].ToString());
						ui.playerTable[bb].players[b].attributesInit.lineoutthrow = Convert.ToSingle(rowResults[51].ToString());
						ui.playerTable[bb].players[b].attributesInit.rucking = Convert.ToSingle(rowResults[52].ToString());
						ui.playerTable[bb].players[b].attributesInit.scrummaging = Convert.ToSingle(rowResults[53].ToString());
						ui.playerTable[bb].players[b].attributesInit.form = Convert.ToSingle(rowResults[54].ToString());
						
						ui.playerTable[bb].players[b].attributesInit.passing = Convert.ToSingle(rowResults[55].ToString());
						ui.playerTable[bb].players[b].attributesInit.kicking = Convert.ToSingle(rowResults[56].ToString());
						ui.playerTable[bb].players[b].attributesInit.goalkicking = Convert.ToSingle(rowResults[57].ToString());
						ui.playerTable[bb].players[b].attributesInit.finesse = Convert.ToSingle(rowResults[58].ToString());
						ui.playerTable[bb].players[b].attributesInit.injury = Convert.ToSingle(rowResults[59].ToString());
						ui.playerTable[bb].players[b].attributesInit.offloads = Convert.ToSingle(rowResults[60].ToString());
						ui.playerTable[bb].players[b].attributesInit.bodyfat = Convert.ToSingle(rowResults[61].ToString());
						ui.playerTable[bb].players[b].attributesInit.leadership = Convert.ToSingle(rowResults[62].ToString());
						
						
						// Columns 63 to 83 hold ovr, emv, country, retirement age, preferred
						// position, contract and training settings, weekly pay, the transfer-list
						// value and the eight role ratings. Only country is kept as text.
						ui.playerTable[bb].players[b].ovr = Convert.ToSingle(rowResults[63].ToString());
						ui.playerTable[bb].players[b].emv = Convert.ToSingle(rowResults[64].ToString());
						
						ui.playerTable[bb].players[b].country = rowResults[65].ToString();
						
						ui.playerTable[bb].players[b].reitrementAge = Convert.ToInt32(rowResults[66].ToString());
						ui.playerTable[bb].players[b].prefposID = Convert.ToInt32(rowResults[67].ToString());
						ui.playerTable[bb].players[b].contractrenewsetting = Convert.ToInt32(rowResults[68].ToString());
						ui.playerTable[bb].players[b].contractweeksremaining = Convert.ToInt32(rowResults[69].ToString());
						ui.playerTable[bb].players[b].physicaltrainingsetting = Convert.ToInt32(rowResults[70].ToString());
						ui.playerTable[bb].players[b].skilltrainingsetting = Convert.ToInt32(rowResults[71].ToString());
						ui.playerTable[bb].players[b].focustrainingsetting = Convert.ToInt32(rowResults[72].ToString());
						ui.playerTable[bb].players[b].weighttrainingsetting = Convert.ToInt32(rowResults[73].ToString());
						
						ui.playerTable[bb].players[b].weeklypay = Convert.ToSingle(rowResults[74].ToString());
						ui.playerTable[bb].players[b].listedfortransfer = Convert.ToInt32(rowResults[75].ToString());
						
						ui.playerTable[bb].players[b].spaceAttackOVR = Convert.ToSingle(rowResults[76].ToString());
						ui.playerTable[bb].players[b].powerAttackOVR = Convert.ToSingle(rowResults[77].ToString());
						ui.playerTable[bb].players[b].defenseOVR = Convert.ToSingle(rowResults[78].ToString());
						ui.playerTable[bb].players[b].playmakerOVR = Convert.ToSingle(rowResults[79].ToString());
						ui.playerTable[bb].players[b].superbootOVR = Convert.ToSingle(rowResults[80].ToString());
						ui.playerTable[bb].players[b].ruckOVR = Convert.ToSingle(rowResults[81].ToString());
						ui.playerTable[bb].players[b].scrumOVR = Convert.ToSingle(rowResults[82].ToString());
						ui.playerTable[bb].players[b].lineoutOVR = Convert.ToSingle(rowResults[83].ToString());
						
						// Appearance values come from columns 84 to 101. Most are ints;
						// lipsPosVert, eyesPosVert and nosePosVert are floats.
						// GenerateAvatarTexNew below receives the whole player, including these
						// values, when no avatar image is found.
						ui.playerTable[bb].players[b].appearance.skinColor = Convert.ToInt32(rowResults[84].ToString());
						ui.playerTable[bb].players[b].appearance.baseNum = Convert.ToInt32(rowResults[85].ToString());
						ui.playerTable[bb].players[b].appearance.face = Convert.ToInt32(rowResults[86].ToString());
						ui.playerTable[bb].players[b].appearance.lips = Convert.ToInt32(rowResults[87].ToString());
						ui.playerTable[bb].players[b].appearance.lipsPosVert = Convert.ToSingle(rowResults[88].ToString());
						ui.playerTable[bb].players[b].appearance.ears = Convert.ToInt32(rowResults[89].ToString());
						ui.playerTable[bb].players[b].appearance.eyeColor = Convert.ToInt32(rowResults[90].ToString());
						ui.playerTable[bb].players[b].appearance.eyes = Convert.ToInt32(rowResults[91].ToString());
						ui.playerTable[bb].players[b].appearance.eyesPosVert = Convert.ToSingle(rowResults[92].ToString());
						ui.playerTable[bb].players[b].appearance.eyebrows = Convert.ToInt32(rowResults[93].ToString());
						ui.playerTable[bb].players[b].appearance.nose = Convert.ToInt32(rowResults[94].ToString());
						ui.playerTable[bb].players[b].appearance.nosePosVert = Convert.ToSingle(rowResults[95].ToString());
						ui.playerTable[bb].players[b].appearance.hasHair = Convert.ToInt32(rowResults[96].ToString());
						ui.playerTable[bb].players[b].appearance.hairColor = Convert.ToInt32(rowResults[97].ToString());
						ui.playerTable[bb].players[b].appearance.hair = Convert.ToInt32(rowResults[98].ToString());
						ui.playerTable[bb].players[b].appearance.wrinkles = Convert.ToInt32(rowResults[99].ToString());
						ui.playerTable[bb].players[b].appearance.stubble = Convert.ToInt32(rowResults[100].ToString());
						ui.playerTable[bb].players[b].appearance.beard = Convert.ToInt32(rowResults[101].ToString());

						// The four stats groups take 42 columns each, starting at 102, 144, 186
						// and 228, with the same field order (P through PR) in every group. Most
						// values are parsed with ToUInt16, which throws for a negative number or
						// one above 65535; a stored value of 70000 would stop the load. RM is
						// parsed as Int32 and PR as a float.
						ui.playerTable[bb].players[b].statsCurrSeason.P = Convert.ToUInt16(rowResults[102].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.MIN = Convert.ToUInt16(rowResults[103].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.CR = Convert.ToUInt16(rowResults[104].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.RM = Convert.ToInt32(rowResults[105].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.DB = Convert.ToUInt16(rowResults[106].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.T = Convert.ToUInt16(rowResults[107].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.TM = Convert.ToUInt16(rowResults[108].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.TA = Convert.ToUInt16(rowResults[109].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.PO = Convert.ToUInt16(rowResults[110].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.PT = Convert.ToUInt16(rowResults[111].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.IT = Convert.ToUInt16(rowResults[112].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.FP = Convert.ToUInt16(rowResults[113].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.O = Convert.ToUInt16(rowResults[114].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.RJ = Convert.ToUInt16(rowResults[115].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.RJQ = Convert.ToUInt16(rowResults[116].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.TF = Convert.ToUInt16(rowResults[117].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.TC = Convert.ToUInt16(rowResults[118].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.PF = Convert.ToUInt16(rowResults[119].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.PC = Convert.ToUInt16(rowResults[120].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.HE = Convert.ToUInt16(rowResults[121].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.CS = Convert.ToUInt16(rowResults[122].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.CA = Convert.ToUInt16(rowResults[123].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.PS = Convert.ToUInt16(rowResults[124].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.PA = Convert.ToUInt16(rowResults[125].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.DG = Convert.ToUInt16(rowResults[126].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.TR = Convert.ToUInt16(rowResults[127].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.A = Convert.ToUInt16(rowResults[128].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.PTS = Convert.ToUInt16(rowResults[129].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.LJA = Convert.ToUInt16(rowResults[130].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.LJD = Convert.ToUInt16(rowResults[131].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.LTA = Convert.ToUInt16(rowResults[132].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.LTD = Convert.ToUInt16(rowResults[133].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.LCA = Convert.ToUInt16(rowResults[134].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.LCD = Convert.ToUInt16(rowResults[135].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.LHA = Convert.ToUInt16(rowResults[136].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.LHD = Convert.ToUInt16(rowResults[137].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.LTO = Convert.ToUInt16(rowResults[138].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.LT = Convert.ToUInt16(rowResults[139].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.NS = Convert.ToUInt16(rowResults[140].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.SPA = Convert.ToUInt16(rowResults[141].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.SPD = Convert.ToUInt16(rowResults[142].ToString());
						ui.playerTable[bb].players[b].statsCurrSeason.PR = Convert.ToSingle(rowResults[143].ToString());
						
						// This all-seasons block repeats the current-season mapping shifted by 42
						// columns. Example: P moves from column 102 to column 144.
						ui.playerTable[bb].players[b].statsAllSeasons.P = Convert.ToUInt16(rowResults[144].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.MIN = Convert.ToUInt16(rowResults[145].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.CR = Convert.ToUInt16(rowResults[146].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.RM = Convert.ToInt32(rowResults[147].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.DB = Convert.ToUInt16(rowResults[148].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.T = Convert.ToUInt16(rowResults[149].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.TM = Convert.ToUInt16(rowResults[150].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.TA = Convert.ToUInt16(rowResults[151].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.PO = Convert.ToUInt16(rowResults[152].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.PT = Convert.ToUInt16(rowResults[153].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.IT = Convert.ToUInt16(rowResults[154].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.FP = Convert.ToUInt16(rowResults[155].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.O = Convert.ToUInt16(rowResults[156].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.RJ = Convert.ToUInt16(rowResults[157].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.RJQ = Convert.ToUInt16(rowResults[158].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.TF = Convert.ToUInt16(rowResults[159].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.TC = Convert.ToUInt16(rowResults[160].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.PF = Convert.ToUInt16(rowResults[161].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.PC = Convert.ToUInt16(rowResults[162].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.HE = Convert.ToUInt16(rowResults[163].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.CS = Convert.ToUInt16(rowResults[164].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.CA = Convert.ToUInt16(rowResults[165].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.PS = Convert.ToUInt16(rowResults[166].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.PA = Convert.ToUInt16(rowResults[167].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.DG = Convert.ToUInt16(rowResults[168].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.TR = Convert.ToUInt16(rowResults[169].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.A = Convert.ToUInt16(rowResults[170].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.PTS = Convert.ToUInt16(rowResults[171].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.LJA = Convert.ToUInt16(rowResults[172].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.LJD = Convert.ToUInt16(rowResults[173].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.LTA = Convert.ToUInt16(rowResults[174].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.LTD = Convert.ToUInt16(rowResults[175].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.LCA = Convert.ToUInt16(rowResults[176].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.LCD = Convert.ToUInt16(rowResults[177].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.LHA = Convert.ToUInt16(rowResults[178].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.LHD = Convert.ToUInt16(rowResults[179].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.LTO = Convert.ToUInt16(rowResults[180].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.LT = Convert.ToUInt16(rowResults[181].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.NS = Convert.ToUInt16(rowResults[182].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.SPA = Convert.ToUInt16(rowResults[183].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.SPD = Convert.ToUInt16(rowResults[184].ToString());
						ui.playerTable[bb].players[b].statsAllSeasons.PR = Convert.ToSingle(rowResults[185].ToString());
						
						// This international block is shifted by a further 42 columns, starting at
						// 186.
						ui.playerTable[bb].players[b].statsInternational.P = Convert.ToUInt16(rowResults[186].ToString());
						ui.playerTable[bb].players[b].statsInternational.MIN = Convert.ToUInt16(rowResults[187].ToString());
						ui.playerTable[bb].players[b].statsInternational.CR = Convert.ToUInt16(rowResults[188].ToString());
						ui.playerTable[bb].players[b].statsInternational.RM = Convert.ToInt32(rowResults[189].ToString());
						ui.playerTable[bb].players[b].statsInternational.DB = Convert.ToUInt16(rowResults[190].ToString());
						ui.playerTable[bb].players[b].statsInternational.T = Convert.ToUInt16(rowResults[191].ToString());
						ui.playerTable[bb].players[b].statsInternational.TM = Convert.ToUInt16(rowResults[192].ToString());
						ui.playerTable[bb].players[b].statsInternational.TA = Convert.ToUInt16(rowResults[193].ToString());
						ui.playerTable[bb].players[b].statsInternational.PO = Convert.ToUInt16(rowResults[194].ToString());
						ui.playerTable[bb].players[b].statsInternational.PT = Convert.ToUInt16(rowResults[195].ToString());
						ui.playerTable[bb].players[b].statsInternational.IT = Convert.ToUInt16(rowResults[196].ToString());
						ui.playerTable[bb].players[b].statsInternational.FP = Convert.ToUInt16(rowResults[197].ToString());
						ui.playerTable[bb].players[b].statsInternational.O = Convert.ToUInt16(rowResults[198].ToString());
						ui.playerTable[bb].players[b].statsInternational.RJ = Convert.ToUInt16(rowResults[199].ToString());
						ui.playerTable[bb].players[b].statsInternational.RJQ = Convert.ToUInt16(rowResults[200].ToString());
						ui.playerTable[bb].players[b].statsInternational.TF = Convert.ToUInt16(rowResults[201].ToString());
						ui.playerTable[bb].players[b].statsInternational.TC = Convert.ToUInt16(rowResults[202].ToString());
						ui.playerTable[bb].players[b].statsInternational.PF = Convert.ToUInt16(rowResults[203].ToString());
						ui.playerTable[bb].players[b].statsInternational.PC = Convert.ToUInt16(rowResults[204].ToString());
						ui.playerTable[bb].players[b].statsInternational.HE = Convert.ToUInt16(rowResults[205].ToString());
						ui.playerTable[bb].players[b].statsInternational.CS = Convert.ToUInt16(rowResults[206].ToString());
						ui.playerTable[bb].players[b].statsInternational.CA = Convert.ToUInt16(rowResults[207].ToString());
						ui.playerTable[bb].players[b].statsInternational.PS = Convert.ToUInt16(rowResults[208].ToString());
						ui.playerTable[bb].players[b].statsInternational.PA = Convert.ToUInt16(rowResults[209].ToString());
						ui.playerTable[bb].players[b].statsInternational.DG = Convert.ToUInt16(rowResults[210].ToString());
						ui.playerTable[bb].players[b].statsInternational.TR = Convert.ToUInt16(rowResults[211].ToString());
						ui.playerTable[bb].players[b].statsInternational.A = Convert.ToUInt16(rowResults[212].ToString());
						ui.playerTable[bb].players[b].statsInternational.PTS = Convert.ToUInt16(rowResults[213].ToString());
						ui.playerTable[bb].players[b].statsInternational.LJA = Convert.ToUInt16(rowResults[214].ToString());
						ui.playerTable[bb].players[b].statsInternational.LJD = Convert.ToUInt16(rowResults[215].ToString());
						ui.playerTable[bb].players[b].statsInternational.LTA = Convert.ToUInt16(rowResults[216].ToString());
						ui.playerTable[bb].players[b].statsInternational.LTD = Convert.ToUInt16(rowResults[217].ToString());
						ui.playerTable[bb].players[b].statsInternational.LCA = Convert.ToUInt16(rowResults[218].ToString());
						ui.playerTable[bb].players[b].statsInternational.LCD = Convert.ToUInt16(rowResults[219].ToString());
						ui.playerTable[bb].players[b].statsInternational.LHA = Convert.ToUInt16(rowResults[220].ToString());
						ui.playerTable[bb].players[b].statsInternational.LHD = Convert.ToUInt16(rowResults[221].ToString());
						ui.playerTable[bb].players[b].statsInternational.LTO = Convert.ToUInt16(rowResults[222].ToString());
						ui.playerTable[bb].players[b].statsInternational.LT = Convert.ToUInt16(rowResults[223].ToString());
						ui.playerTable[bb].players[b].statsInternational.NS = Convert.ToUInt16(rowResults[224].ToString());
						ui.playerTable[bb].players[b].statsInternational.SPA = Convert.ToUInt16(rowResults[225].ToString());
						ui.playerTable[bb].players[b].statsInternational.SPD = Convert.ToUInt16(rowResults[226].ToString());
						ui.playerTable[bb].players[b].statsInternational.PR = Convert.ToSingle(rowResults[227].ToString());
						
						
						// The single-game-high block starts at 228 and ends with PR at 269, which
						// is the last stats column.
						ui.playerTable[bb].players[b].statsSingleGameHigh.P = Convert.ToUInt16(rowResults[228].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.MIN = Convert.ToUInt16(rowResults[229].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.CR = Convert.ToUInt16(rowResults[230].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.RM = Convert.ToInt32(rowResults[231].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.DB = Convert.ToUInt16(rowResults[232].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.T = Convert.ToUInt16(rowResults[233].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.TM = Convert.ToUInt16(rowResults[234].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.TA = Convert.ToUInt16(rowResults[235].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.PO = Convert.ToUInt16(rowResults[236].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.PT = Convert.ToUInt16(rowResults[237].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.IT = Convert.ToUInt16(rowResults[238].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.FP = Convert.ToUInt16(rowResults[239].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.O = Convert.ToUInt16(rowResults[240].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.RJ = Convert.ToUInt16(rowResults[241].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.RJQ = Convert.ToUInt16(rowResults[242].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.TF = Convert.ToUInt16(rowResults[243].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.TC = Convert.ToUInt16(rowResults[244].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.PF = Convert.ToUInt16(rowResults[245].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.PC = Convert.ToUInt16(rowResults[246].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.HE = Convert.ToUInt16(rowResults[247].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.CS = Convert.ToUInt16(rowResults[248].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.CA = Convert.ToUInt16(rowResults[249].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.PS = Convert.ToUInt16(rowResults[250].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.PA = Convert.ToUInt16(rowResults[251].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.DG = Convert.ToUInt16(rowResults[252].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.TR = Convert.ToUInt16(rowResults[253].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.A = Convert.ToUInt16(rowResults[254].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.PTS = Convert.ToUInt16(rowResults[255].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.LJA = Convert.ToUInt16(rowResults[256].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.LJD = Convert.ToUInt16(rowResults[257].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.LTA = Convert.ToUInt16(rowResults[258].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.LTD = Convert.ToUInt16(rowResults[259].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.LCA = Convert.ToUInt16(rowResults[260].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.LCD = Convert.ToUInt16(rowResults[261].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.LHA = Convert.ToUInt16(rowResults[262].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.LHD = Convert.ToUInt16(rowResults[263].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.LTO = Convert.ToUInt16(rowResults[264].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.LT = Convert.ToUInt16(rowResults[265].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.NS = Convert.ToUInt16(rowResults[266].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.SPA = Convert.ToUInt16(rowResults[267].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.SPD = Convert.ToUInt16(rowResults[268].ToString());
						ui.playerTable[bb].players[b].statsSingleGameHigh.PR = Convert.ToSingle(rowResults[269].ToString());
						
						
						// Columns 270 to 275 hold the two training fractions and the previous
						// physical and skill gains with their settings. The gains are floats and
						// the settings are ints.
						ui.playerTable[bb].players[b].uniqueTrainingFracPhysAtt = Convert.ToSingle(rowResults[270].ToString());
						ui.playerTable[bb].players[b].uniqueTrainingFracSkills = Convert.ToSingle(rowResults[271].ToString());
						ui.playerTable[bb].players[b].physicalpreviousgain = Convert.ToSingle(rowResults[272].ToString());
						ui.playerTable[bb].players[b].physicalpreviousgainSetting = Convert.ToInt32(rowResults[273].ToString());
						ui.playerTable[bb].players[b].skillpreviousgain = Convert.ToSingle(rowResults[274].ToString());
						ui.playerTable[bb].players[b].skillpreviousgainSetting = Convert.ToInt32(rowResults[275].ToString());
						
						// Columns 276 to 278 hold the image file name, which feeds the avatar
						// lookup below, and the injury type and weeks remaining.
						ui.playerTable[bb].players[b].player_image_file = rowResults[276].ToString();
						
						ui.playerTable[bb].players[b].injurytype = Convert.ToInt32(rowResults[277].ToString());
						ui.playerTable[bb].players[b].injuryweeksremaining = Convert.ToSingle(rowResults[278].ToString());
	
						
						
						// Two five-element int arrays are created fresh for each player and set to
						// zero.
						ui.playerTable[bb].players[b].tempintarray1 = new int[5];
						for(int d = 0; d < ui.playerTable[bb].players[b].tempintarray1.Length; d++) { ui.playerTable[bb].players[b].tempintarray1[d] = 0; }
						ui.playerTable[bb].players[b].tempintarray2 = new int[5];
						for(int e = 0; e < ui.playerTable[bb].players[b].tempintarray2.Length; e++) { ui.playerTable[bb].players[b].tempintarray2[e] = 0; }
						

						
						// City and team name start empty and are filled from a separate teams
						// query only when leagueTeamID is above 0. Every player here was selected
						// by one teamid, so each of these queries fetches that same team row once
						// per player.
						ui.playerTable[bb].players[b].leagueteamcity = string.Empty;
						ui.playerTable[bb].players[b].leagueteamname = string.Empty;
						if(ui.playerTable[bb].players[b].leagueTeamID > 0) {
							string teamQuery = "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.playerTable[bb].players[b].leagueTeamID.ToString() + ";";
							ArrayList teamRows = new ArrayList();
							teamRows = ui.db.BasicQueryReturnArrayList(teamQuery);
							if(teamRows.Count > 0) {
								ArrayList teamRow = new ArrayList();
								teamRow = (ArrayList)teamRows[0];
								ui.playerTable[bb].players[b].leagueteamcity = teamRow[0].ToString();
								ui.playerTable[bb].players[b].leagueteamname = teamRow[1].ToString();
							}
						}
							
						// The avatar slot is cleared and unused assets released before a new
						// texture is assigned. A 150x150 image named by player_image_file is used
						// when it exists under "playerimages/150x150/". Otherwise an avatar is
						// generated from the player's own data.
						ui.playerTable[bb].players[b].player_avatar = null;
						Resources.UnloadUnusedAssets();
						
						{
							
							if(Resources.Load("playerimages/150x150/"+ui.playerTable[bb].players[b].player_image_file) != null) {
								ui.playerTable[bb].players[b].player_avatar = Resources.Load("playerimages/150x150/"+ui.playerTable[bb].players[b].player_image_file) as Texture2D;
							}
							else {
								ui.playerTable[bb].players[b].player_avatar = GenerateAvatarTexNew(ui.playerTable[bb].players[b]);
							}
							
							
						}
					}
					
				}
				
				
				// keep an untouched copy of the loaded players
				int orig = 1;
				// playerTable[1] receives the same players in a separate array, so reordering the
				// entries of playerTable[0] leaves the order in "playertableOrig" as loaded. When
				// no players were returned, it gets zero players and an empty array.
				ui.playerTable[orig].name = "playertableOrig";
				ui.playerTable[orig].numPlayers = ui.playerTable[bb].numPlayers;
				ui.playerTable[orig].players = new playerData[ui.playerTable[bb].numPlayers];
				for(int b = 0; b < ui.playerTable[bb].numPlayers; b++) {
					ui.playerTable[orig].players[b] = ui.playerTable[bb].players[b];
				}
				
			}
			
			
			
			// get squads
			if(ui.dataTable[displayTeamsIndex].numrows > 0) {
			
				// Squads for the selected team arrive ordered by squadnum. The live-game query
				// adds hi and hf at indexes 27 and 28; every other index is the same in both
				// queries.
				DBquery = "SELECT squadid, teamid, squadnum, captainID, squadname, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID FROM squadselection WHERE teamid = "+ui.dataTable[displayTeamsIndex].dataRow[ui.dataTable[displayTeamsIndex].selectedRow].intdata[0].ToString()+" ORDER BY squadnum";
				
				if(ui.isLiveGame) {
					DBquery = "SELECT squadid, teamid, squadnum, captainID, squadname, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID, hi, hf FROM squadselection WHERE teamid = "+ui.dataTable[displayTeamsIndex].dataRow[ui.dataTable[displayTeamsIndex].selectedRow].intdata[0].ToString()+" ORDER BY squadnum";
				}
				dbResults = new ArrayList();
				dbResults = ui.db.BasicQueryReturnArrayList(DBquery);
			
// table col index	
//[0]=squadid
//[1]=teamid
//[2]=squadnum	
//[3]=captainID	
//[4]=squadname
//[5]=prop1ID	
//[6]=hookerID	
//[7]=prop3ID	
//[8]=lock4ID	
//[9]=lock5ID	
//[10]=loose6ID	
//[11]=loose7ID	
//[12]=loose8ID	
//[13]=halfbackID	
//[14]=flayhalfID	
//[15]=wing11ID	
//[16]=insidecenterID	
//[17]=outsidecenterID	
//[18]=wing14ID	
//[19]=fullbackID	
//[20]=res1ID	
//[21]=res2ID	
//[22]=res3ID	
//[23]=res4ID	
//[24]=res5ID	
//[25]=res6ID	
//[26]=res7ID		

//[27]=hi
//[28]=hf

				a = 4;
				// Slot 4 is named and set to zero rows before the result is checked, so a team
				// with no squads shows an empty list.
				ui.dataTable[a].name = "squads";    
				ui.dataTable[a].numrows = 0;
				ui.dataTable[a].selectedRow = 0;	

				if(dbResults.Count > 0) {

					ui.dataTable[a].numrows = dbResults.Count;
					ui.dataTable[a].dataRow = new tableRow[ui.dataTable[a].numrows];
					
					for(int b = 0; b < dbResults.Count; b++) {
						rowResults = new ArrayList();
						rowResults = (ArrayList)dbResults[b];
							
						// Each squad row has 27 ints and 3 strings. Because squadname (column 4)
						// goes to stringdata[0], every position column from 5 onward lands at
						// intdata[column - 1]. Example: halfbackID at column 13 lands in
						// intdata[12], and res7ID at column 26 lands in intdata[25]. intdata[26]
						// is the mismatch flag.
						ui.dataTable[a].dataRow[b].intdata = new int[27];
						ui.dataTable[a].dataRow[b].stringdata = new string[3];
							
		
						ui.dataTable[a].dataRow[b].intdata[0] =  Convert.ToInt32(rowResults[0].ToString());
						ui.dataTable[a].dataRow[b].intdata[1] =  Convert.ToInt32(rowResults[1].ToString());
						ui.dataTable[a].dataRow[b].intdata[2] =  Convert.ToInt32(rowResults[2].ToString());
						ui.dataTable[a].dataRow[b].intdata[3] =  Convert.ToInt32(rowResults[3].ToString());
						
						ui.dataTable[a].dataRow[b].stringdata[0] = rowResults[4].ToString();
						
						ui.dataTable[a].dataRow[b].intdata[4] =  Convert.ToInt32(rowResults[5].ToString());
						ui.dataTable[a].dataRow[b].intdata[5] =  Convert.ToInt32(rowResults[6].ToString());
						ui.dataTable[a].dataRow[b].intdata[6] =  Convert.ToInt32(rowResults[7].ToString());
						ui.dataTable[a].dataRow[b].intdata[7] =  Convert.ToInt32(rowResults[8].ToString());
						ui.dataTable[a].dataRow[b].intdata[8] =  Convert.ToInt32(rowResults[9].ToString());
						ui.dataTable[a].dataRow[b].intdata[9] =  Convert.ToInt32(rowResults[10].ToString());
						ui.dataTable[a].dataRow[b].intdata[10] =  Convert.ToInt32(rowResults[11].ToString());
						ui.dataTable[a].dataRow[b].intdata[11] =  Convert.ToInt32(rowResults[12].ToString());
						ui.dataTable[a].dataRow[b].intdata[12] =  Convert.ToInt32(rowResults[13].ToString());
						ui.dataTable[a].dataRow[b].intdata[13] =  Convert.ToInt32(rowResults[14].ToString());
						ui.dataTable[a].dataRow[b].intdata[14] =  Convert.ToInt32(rowResults[15].ToString());
						ui.dataTable[a].dataRow[b].intdata[15] =  Convert.ToInt32(rowResults[16].ToString());
						ui.dataTable[a].dataRow[b].intdata[16] =  Convert.ToInt32(rowResults[17].ToString());
						ui.dataTable[a].dataRow[b].intdata[17] =  Convert.ToInt32(rowResults[18].ToString());
						ui.dataTable[a].dataRow[b].intdata[18] =  Convert.ToInt32(rowResults[19].ToString());
						ui.dataTable[a].dataRow[b].intdata[19] =  Convert.ToInt32(rowResults[20].ToString());
						ui.dataTable[a].dataRow[b].intdata[20] =  Convert.ToInt32(rowResults[21].ToString());
						ui.dataTable[a].dataRow[b].intdata[21] =  Convert.ToInt32(rowResults[22].ToString());
						ui.dataTable[a].dataRow[b].intdata[22] =  Convert.ToInt32(rowResults[23].ToString());
						ui.dataTable[a].dataRow[b].intdata[23] =  Convert.ToInt32(rowResults[24].ToString());
						ui.dataTable[a].dataRow[b].intdata[24] =  Convert.ToInt32(rowResults[25].ToString());
						ui.dataTable[a].dataRow[b].intdata[25] =  Convert.ToInt32(rowResults[26].ToString());

						// Outside a live game, both hash strings stay empty and intdata[26] stays
						// 0.
						ui.dataTable[a].dataRow[b].stringdata[1] = string.Empty;
						ui.dataTable[a].dataRow[b].stringdata[2] = string.Empty;
						ui.dataTable[a].dataRow[b].intdata[26] = 0;
							
						if(ui.isLiveGame) {
							ui.dataTable[a].dataRow[b].stringdata[1] = rowResults[27].ToString();
							ui.dataTable[a].dataRow[b].stringdata[2] = rowResults[28].ToString();
							
							// calcSquadSelectionHash is recomputed from the squad ID and compared
							// with both stored strings. A squad whose value matches neither is
							// marked with intdata[26] = 1. When the screen is left, its hf column
							// is not rewritten.
							string rvr = calcSquadSelectionHash(ui.dataTable[a].dataRow[b].intdata[0]);
							
							if(rvr != ui.dataTable[a].dataRow[b].stringdata[1] && rvr != ui.dataTable[a].dataRow[b].stringdata[2]) {
								
								ui.dataTable[a].dataRow[b].intdata[26] = 1;
								
								Debug.Log("tamper squad");
							}
							
						}
						
					}
					
					
					
					
					// The selection defaults to the first squad and is then moved to the team's
					// saved squad when one matches.
					ui.dataTable[a].selectedRow = 0;		
				
				    // select the squad for the team selected
				
				
					int teamsTableIndex = 0;
					for(int t = 0; t < ui.dataTable.Length; t++) {
						if(ui.dataTable[t].name == "displayteams") {
							teamsTableIndex = t;
							break;
						}
					}
					
				
					// The squad selected is the one whose squadnum equals selected_squad_num, read
					// from row 0 of "displayteams" (intdata[32]). Example: squads numbered 1, 2, 3
					// with selected_squad_num 2 give selectedRow 1. With no match, the selection
					// stays at 0.
					for(int x = 0; x < ui.dataTable[a].numrows; x++) {
				
						if(ui.dataTable[a].dataRow[x].intdata[2] == ui.dataTable[teamsTableIndex].dataRow[0].intdata[32]) {
							ui.dataTable[a].selectedRow = x;
							break;
						}
					}
					
				}
			}
			
								

			// get sel player pos to str
			a = 5;
			// Slot 5, "selplayerpos", is a fixed list of 23 position choices. Row 0 is "none" with
			// code -1. Rows 1 to 22 carry codes 4 to 25, so code = row + 3. Each label starts with
			// the row number. Example: row 9 has code 12 and label "9. " plus the localised
			// "Halfback". Rows 16 to 22 are reserves, each with the localised position in
			// brackets.
			ui.dataTable[a].name = "selplayerpos";   
			ui.dataTable[a].numrows = 23;
			ui.dataTable[a].selectedRow = 0;	
			ui.dataTable[a].dataRow = new tableRow[ui.dataTable[a].numrows];			

 
			for (int b = 0; b < ui.dataTable[a].numrows; b++) 
			{
				
				ui.dataTable[a].dataRow[b].intdata = new int[1];
				ui.dataTable[a].dataRow[b].stringdata = new string[1];
			
				if(b == 0) { ui.dataTable[a].dataRow[b].intdata[0] = -1; ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("none"); }
				if(b == 1) { ui.dataTable[a].dataRow[b].intdata[0] = 4;  ui.dataTable[a].dataRow[b].stringdata[0] = "1. "+getLocalisedString("Prop"); }
				if(b == 2) { ui.dataTable[a].dataRow[b].intdata[0] = 5;  ui.dataTable[a].dataRow[b].stringdata[0] = "2. "+getLocalisedString("Hooker"); }
				if(b == 3) { ui.dataTable[a].dataRow[b].intdata[0] = 6;  ui.dataTable[a].dataRow[b].stringdata[0] = "3. "+getLocalisedString("Prop"); }
				if(b == 4) { ui.dataTable[a].dataRow[b].intdata[0] = 7;  ui.dataTable[a].dataRow[b].stringdata[0] = "4. "+getLocalisedString("Lock"); }
				if(b == 5) { ui.dataTable[a].dataRow[b].intdata[0] = 8;  ui.dataTable[a].dataRow[b].stringdata[0] = "5. "+getLocalisedString("Lock"); }
				if(b == 6) { ui.dataTable[a].dataRow[b].intdata[0] = 9;  ui.dataTable[a].dataRow[b].stringdata[0] = "6. "+getLocalisedString("Flanker"); }
				if(b == 7) { ui.dataTable[a].dataRow[b].intdata[0] = 10;  ui.dataTable[a].dataRow[b].stringdata[0] = "7. "+getLocalisedString("Flanker"); }
				if(b == 8) { ui.dataTable[a].dataRow[b].intdata[0] = 11;  ui.dataTable[a].dataRow[b].stringdata[0] = "8. "+getLocalisedString("Number 8"); }
				if(b == 9) { ui.dataTable[a].dataRow[b].intdata[0] = 12;  ui.dataTable[a].dataRow[b].stringdata[0] = "9. "+getLocalisedString("Halfback"); }
				if(b == 10) { ui.dataTable[a].dataRow[b].intdata[0] = 13;  ui.dataTable[a].dataRow[b].stringdata[0] = "10. "+getLocalisedString("Flyhalf"); }
				if(b == 11) { ui.dataTable[a].dataRow[b].intdata[0] = 14;  ui.dataTable[a].dataRow[b].stringdata[0] = "11. "+getLocalisedString("Wing"); }
				if(b == 12) { ui.dataTable[a].dataRow[b].intdata[0] = 15;  ui.dataTable[a].dataRow[b].stringdata[0] = "12. "+getLocalisedString("Inside Centre");  }
				if(b == 13) { ui.dataTable[a].dataRow[b].intdata[0] = 16;  ui.dataTable[a].dataRow[b].stringdata[0] = "13. "+getLocalisedString("Outside Centre"); }
				if(b == 14) { ui.dataTable[a].dataRow[b].intdata[0] = 17;  ui.dataTable[a].dataRow[b].stringdata[0] = "14. "+getLocalisedString("Wing"); }
				if(b == 15) { ui.dataTable[a].dataRow[b].intdata[0] = 18;  ui.dataTable[a].dataRow[b].stringdata[0] = "15. "+getLocalisedString("Fullback"); }
				if(b == 16) { ui.dataTable[a].dataRow[b].intdata[0] = 19;  ui.dataTable[a].dataRow[b].stringdata[0] = "16. "+getLocalisedString("Reserve")+" ("+getLocalisedString("Prop")+")"; }
				if(b == 17) { ui.dataTable[a].dataRow[b].intdata[0] = 20;  ui.dataTable[a].dataRow[b].stringdata[0] = "17. "+getLocalisedString("Reserve")+" ("+getLocalisedString("Hooker")+")"; }
				if(b == 18) { ui.dataTable[a].dataRow[b].intdata[0] = 21;  ui.dataTable[a].dataRow[b].stringdata[0] = "18. "+getLocalisedString("Reserve")+" ("+getLocalisedString("Lock")+")"; }
				if(b == 19) { ui.dataTable[a].dataRow[b].intdata[0] = 22;  ui.dataTable[a].dataRow[b].stringdata[0] = "19. "+getLocalisedString("Reserve")+" ("+getLocalisedString("Loose Fwd")+")"; }
				if(b == 20) { ui.dataTable[a].dataRow[b].intdata[0] = 23;  ui.dataTable[a].dataRow[b].stringdata[0] = "20. "+getLocalisedString("Reserve")+" ("+getLocalisedString("Half")+")"; }
				if(b == 21) { ui.dataTable[a].dataRow[b].intdata[0] = 24;  ui.dataTable[a].dataRow[b].stringdata[0] = "21. "+getLocalisedString("Reserve")+" ("+getLocalisedString("Centre")+")"; }
				if(b == 22) { ui.dataTable[a].dataRow[b].intdata[0] = 25;  ui.dataTable[a].dataRow[b].stringdata[0] = "22. "+getLocalisedString("Reserve")+" ("+getLocalisedString("Outside back")+")"; }
			}

			// get sort by options
			a = 6;
			// Slot 6, "sortbyoptions", holds 41 sort choices, and each code is the row index plus
			// 1. Example: row 0 is code 1 "Alphabetical", row 6 is code 7 "OVR", and row 40 is
			// code 41 "Skill train rate". All labels pass through getLocalisedString.
			ui.dataTable[a].name = "sortbyoptions";   
			ui.dataTable[a].numrows = 41;
			ui.dataTable[a].selectedRow = 0;	
			ui.dataTable[a].dataRow = new tableRow[ui.dataTable[a].numrows];
			
			for(int b = 0; b < ui.dataTable[a].numrows; b++) {
				
				ui.dataTable[a].dataRow[b].intdata = new int[1];
				ui.dataTable[a].dataRow[b].stringdata = new string[1];
				if(b == 0) {
					ui.dataTable[a].dataRow[b].intdata[0] = 1;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Alphabetical");
				}
				if(b == 1) {
					ui.dataTable[a].dataRow[b].intdata[0] = 2;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Selected Position");
				}
				if(b == 2) {
					ui.dataTable[a].dataRow[b].intdata[0] = 3;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Preferred position");
				}
				if(b == 3) {
					ui.dataTable[a].dataRow[b].intdata[0] = 4;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Age");
				}
				if(b == 4) {
					ui.dataTable[a].dataRow[b].intdata[0] = 5;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Height");
				}
				if(b == 5) {
					ui.dataTable[a].dataRow[b].intdata[0] = 6;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Weight");
				}
				if(b == 6) {
					ui.dataTable[a].dataRow[b].intdata[0] = 7;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("OVR");
				}
				if(b == 7) {
					ui.dataTable[a].dataRow[b].intdata[0] = 8;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Speed");
				}
				if(b == 8) {
					ui.dataTable[a].dataRow[b].intdata[0] = 9;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Acceleration");
				}
				if(b == 9) {
					ui.dataTable[a].dataRow[b].intdata[0] = 10;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Fitness");
				}
				if(b == 10) {
					ui.dataTable[a].dataRow[b].intdata[0] = 11;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Agility");
				}
				if(b == 11) {
					ui.dataTable[a].dataRow[b].intdata[0] = 12;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Strength");
				}
				if(b == 12) {
					ui.dataTable[a].dataRow[b].intdata[0] = 13;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Injury");
				}
				if(b == 13) {
					ui.dataTable[a].dataRow[b].intdata[0] = 14;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Awareness");
				}
				if(b == 14) {
					ui.dataTable[a].dataRow[b].intdata[0] = 15;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Discipline");
				}
				if(b == 15) {
					ui.dataTable[a].dataRow[b].intdata[0] = 16;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Tackling");
				}
				if(b == 16) {
					ui.dataTable[a].dataRow[b].intdata[0] = 17;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Elusiveness");
				}
				if(b == 17) {
					ui.dataTable[a].dataRow[b].intdata[0] = 18;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Fending");
				}
				if(b == 18) {
					ui.dataTable[a].dataRow[b].intdata[0] = 19;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Break tackle");
				}
				if(b == 19) {
					ui.dataTable[a].dataRow[b].intdata[0] = 20;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Handling");
				}
				if(b == 20) {
					ui.dataTable[a].dataRow[b].intdata[0] = 21;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Highball");
				}
				if(b == 21) {
					ui.dataTable[a].dataRow[b].intdata[0] = 22;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Lineout jump");
				}
				if(b == 22) {
					ui.dataTable[a].dataRow[b].intdata[0] = 23;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Lineout throw");
				}
				if(b == 23) {
					ui.dataTable[a].dataRow[b].intdata[0] = 24;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Ruck");
				}
				if(b == 24) {
					ui.dataTable[a].dataRow[b].intdata[0] = 25;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Scrum");
				}
				if(b == 25) {
					ui.dataTable[a].dataRow[b].intdata[0] = 26;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Passing");
				}
				if(b == 26) {
					ui.dataTable[a].dataRow[b].intdata[0] = 27;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Kicking");
				}
				if(b == 27) {
					ui.dataTable[a].dataRow[b].intdata[0] = 28;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Goal kick");
				}
				if(b == 28) {
					ui.dataTable[a].dataRow[b].intdata[0] = 29;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Finesse");
				}
				if(b == 29) {
					ui.dataTable[a].dataRow[b].intdata[0] = 30;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Offloads");
				}
				if(b == 30) {
					ui.dataTable[a].dataRow[b].intdata[0] = 31;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Leadership");
				}
				if(b == 31) {
					ui.dataTable[a].dataRow[b].intdata[0] = 32;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Space Attack Stars");
				}
				if(b == 32) {
					ui.dataTable[a].dataRow[b].intdata[0] = 33;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Power Attack Stars");
				}
				if(b == 33) {
					ui.dataTable[a].dataRow[b].intdata[0] = 34;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Defence Stars");
				}
				if(b == 34) {
					ui.dataTable[a].dataRow[b].intdata[0] = 35;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Playmaker Stars");
				}
				if(b == 35) {
					ui.dataTable[a].dataRow[b].intdata[0] = 36;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Superboot Stars");
				}
				if(b == 36) {
					ui.dataTable[a].dataRow[b].intdata[0] = 37;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Ruck Stars");
				}
				if(b == 37) {
					ui.dataTable[a].dataRow[b].intdata[0] = 38;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Scrum Stars");
				}
				if(b == 38) {
					ui.dataTable[a].dataRow[b].intdata[0] = 39;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Lineout Stars");
				}
				if(b == 39) {
					ui.dataTable[a].dataRow[b].intdata[0] = 40;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Physical train rate");
				}
				if(b == 40) {
					ui.dataTable[a].dataRow[b].intdata[0] = 41;
					ui.dataTable[a].dataRow[b].stringdata[0] = getLocalisedString("Skill train rate");
				}
			}

			
			// The forced sort flag is raised only after the sort list exists. Nothing in this
			// method clears it.
			ui.forceSquadSelSortUpdate = true;
			
			int sortOptionsIndex = -1;
			for(int t = 0; t < ui.dataTable.Length; t++) {
				if(ui.dataTable[t].name == "sortbyoptions") {
					sortOptionsIndex = t;
					break;
				}
			}
			
			// The name lookup runs after slot 6 was named just above, so it resolves to that slot.
			// Row 1 (code 2, "Selected Position") becomes the default sort.
			ui.dataTable[sortOptionsIndex].selectedRow = 1;
			
			
			// This flag is raised here and is not cleared anywhere in this method.
			ui.forcePlayerTableSelRowToZero = true;

	
			// Image.color returns a Color struct, so the alpha is set on a local copy and the
			// whole colour is assigned back. Changing bgColor alone would leave the image
			// unchanged.
			GameObject.Find("UI/Canvas1/MainBGImage").SetActive(true);
			Color bgColor = GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color;
			bgColor.a = 1.0f;
			GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color = bgColor;
			
			GameObject.Find("UI/Canvas1/MainBGImage2").SetActive(true);
			
			// Of the panels listed here, only SquadSelectionPanel is left active; the menu, home,
			// inbox, stats, match, BSM and options panels are all hidden.
			GameObject.Find("UI/Canvas1/MainMenuPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/HomePanelRWC95").SetActive(false);
			GameObject.Find("UI/Canvas1/InboxPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/SquadSelectionPanel").SetActive(true);
			GameObject.Find("UI/Canvas1/PlayerStatsPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/TeamStatsPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/TopPlayersStatsPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/PlayMatchPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/BSMPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/OptionsPanel").SetActive(false);
			
			string squadPanelPath = "UI/Canvas1/SquadSelectionPanel";
			
			// The eight menu button labels are localised on every entry, so a language change
			// shows up the next time the screen opens.
			GameObject.Find(squadPanelPath+"/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().text = getLocalisedString("Home");	
			GameObject.Find(squadPanelPath+"/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().text = getLocalisedString("Inbox");	
			GameObject.Find(squadPanelPath+"/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().text = getLocalisedString("Squad");	
			GameObject.Find(squadPanelPath+"/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Team Statistics");	
			GameObject.Find(squadPanelPath+"/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Player Statistics"); 
			GameObject.Find(squadPanelPath+"/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Top Players");
			GameObject.Find(squadPanelPath+"/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().text = getLocalisedString("Play Match");	
			GameObject.Find(squadPanelPath+"/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().text = getLocalisedString("Options");	

			// Button fonts are set to 26 for English and 18 for French. Any other language keeps
			// whatever size the labels already had.
			if(ui.lastSetLanguage == "english") {
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().fontSize = 26;	
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().fontSize = 26;
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().fontSize = 26;	
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().fontSize = 26;	
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().fontSize = 26; 
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().fontSize = 26; 
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().fontSize = 26;	
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().fontSize = 26;
			}
				
			if(ui.lastSetLanguage == "french") {
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().fontSize = 18;	
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().fontSize = 18;
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().fontSize = 18;	
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().fontSize = 18;	
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().fontSize = 18; 
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().fontSize = 18; 
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().fontSize = 18;	
				GameObject.Find(squadPanelPath+"/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().fontSize = 18;
			}
			
			// The populate calls come last, after every table and panel above has been set up.
			// GC.Collect then forces a collection after the many temporary row lists and textures
			// this load created.
			populateLeftTeamOverlayImage();
			populateRightTeamOverlayImage();
			populateSquadPlayerList();
			populatePitchImage();
			populatePosSelectImage();
			populatePlayerSelectImage();
			GC.Collect();
		}
	
		
		 // switch
		  if(ui.currState != ui.requestedState || ui.inGameCustPopUpRequested) {
		  
		    // A pending request is held back while a popup dialogue is open and is checked again
		    // on the next call, because nothing here clears it.
		    if(!ui.popupDialogueEnabled) {
		      // The requested state is adopted, and initialiseState is raised so the next state
		      // handler runs its own load on its first call.
		      ui.currState = ui.requestedState;
		      ui.initialiseState = true;
		      
		      GameObject.Find("UI/Canvas1/SquadSelectionPanel").SetActive(false);
		    	
		    	string dbquery = string.Empty;
		    	ArrayList tempResults = new ArrayList();

				// The squads table is located by name. xch stays -1 when none exists, and then the
				// line-up write-back is skipped.
				int xch = -1;
				for(int a = 0; a < ui.dataTable.Length; a++) {
					if(ui.dataTable[a].name == "squads") {
						xch = a;
						break;
					}
				} 

				
				// The squad UPDATEs, the selected squad number and the hf refreshes all run
				// between BeginTransaction and CommitTransaction. The rating update comes only
				// after the commit.
				ui.db.BeginTransaction();
				
				string buf = string.Empty;
		    	if(xch > -1) {
		    		for(int a = 0; a < ui.dataTable[xch].numrows; a++) {

						// Each squad row is written back by squadid: captain from intdata[3], name
						// from stringdata[0], and the 22 position IDs from intdata[4..25] in
						// column order. Single quotes in the name are doubled to fit the SQL
						// literal; a name O'Neil is written as 'O''Neil'.
						dbquery = "UPDATE squadselection SET captainID = "+ui.dataTable[xch].dataRow[a].intdata[3].ToString()+", squadname = '"+ui.dataTable[xch].dataRow[a].stringdata[0].Replace("'", "''")+"', prop1ID = "+ui.dataTable[xch].dataRow[a].intdata[4].ToString()+", hookerID = "+ui.dataTable[xch].dataRow[a].intdata[5].ToString()+", prop3ID = "+ui.dataTable[xch].dataRow[a].intdata[6].ToString()+", lock4ID = "+ui.dataTable[xch].dataRow[a].intdata[7].ToString()+", lock5ID = "+ui.dataTable[xch].dataRow[a].intdata[8].ToString()+", loose6ID = "+ui.dataTable[xch].dataRow[a].intdata[9].ToString()+", loose7ID = "+ui.dataTable[xch].dataRow[a].intdata[10].ToString()+", loose8ID = "+ui.dataTable[xch].dataRow[a].intdata[11].ToString()+", halfbackID = "+ui.dataTable[xch].dataRow[a].intdata[12].ToString()+", flayhalfID = "+ui.dataTable[xch].dataRow[a].intdata[13].ToString()+", wing11ID = "+ui.dataTable[xch].dataRow[a].intdata[14].ToString()+", insidecenterID = "+ui.dataTable[xch].dataRow[a].intdata[15].ToString()+", outsidecenterID = "+ui.dataTable[xch].dataRow[a].intdata[16].ToString()+", wing14ID = "+ui.dataTable[xch].dataRow[a].intdata[17].ToString()+", fullbackID = "+ui.dataTable[xch].dataRow[a].intdata[18].ToString()+", res1ID = "+ui.dataTable[xch].dataRow[a].intdata[19].ToString()+", res2ID = "+ui.dataTable[xch].dataRow[a].intdata[20].ToString()+", res3ID = "+ui.dataTable[xch].dataRow[a].intdata[21].ToString()+", res4ID = "+ui.dataTable[xch].dataRow[a].intdata[22].ToString()+", res5ID = "+ui.dataTable[xch].dataRow[a].intdata[23].ToString()+", res6ID = "+ui.dataTable[xch].dataRow[a].intdata[24].ToString()+", res7ID = "+ui.dataTable[xch].dataRow[a].intdata[25].ToString()+" WHERE squadid = "+ui.dataTable[xch].dataRow[a].intdata[0].ToString()+";";
						tempResults = new ArrayList();
						tempResults = ui.db.BasicQueryReturnArrayList(dbquery);		
						// In a live game, hf is refreshed only for squads whose load check matched
						// (intdata[26] == 0). The new value is computed after the UPDATE above has
						// run. A squad marked on load keeps its old hf.
						if(ui.isLiveGame && ui.dataTable[xch].dataRow[a].intdata[26] == 0) {
							buf = calcSquadSelectionHash(ui.dataTable[xch].dataRow[a].intdata[0]);
							dbquery = "UPDATE squadselection SET hf = '"+buf+"' WHERE squadid = "+ui.dataTable[xch].dataRow[a].intdata[0].ToString()+";";
							tempResults = ui.db.BasicQueryReturnArrayList(dbquery);								
						}
					}
				
		    	}
			    
			    
			    // Only the first table named "squads" is handled, and the loop breaks right after
			    // it.
			    for(int a = 0; a < ui.dataTable.Length; a++) {
					if(ui.dataTable[a].name == "squads") {
		      
						// Outside a live game, the stored selected squad number comes from the
						// selected squad row itself: squadnum intdata[2], written to team
						// intdata[1].
						if(!ui.isLiveGame) {
							dbquery = "UPDATE teams SET selected_squad_num = "+ui.dataTable[a].dataRow[ui.dataTable[a].selectedRow].intdata[2]+" WHERE teamid = "+ui.dataTable[a].dataRow[ui.dataTable[a].selectedRow].intdata[1];
							tempResults = new ArrayList();
							tempResults = ui.db.BasicQueryReturnArrayList(dbquery);
						}
						else {
						
							// In a live game, the value written is the team row's own intdata[32]
							// instead, for each "displayteams" row whose ID equals the selected
							// squad's teamid. When no team table exists, nothing is written.
							int displayTeamsIndex = -1;
							for(int a1 = 0; a1 < ui.dataTable.Length; a1++) {
								if(ui.dataTable[a1].name == "displayteams") {
									displayTeamsIndex = a1;
									break;
								}
							}
							
							if(displayTeamsIndex > -1) {
								for(int a1 = 0; a1 < ui.dataTable[displayTeamsIndex].numrows; a1++) {
									if(ui.dataTable[a].dataRow[ui.dataTable[a].selectedRow].intdata[1] == ui.dataTable[displayTeamsIndex].dataRow[a1].intdata[0]) {
										dbquery = "UPDATE teams SET selected_squad_num = "+ui.dataTable[displayTeamsIndex].dataRow[a1].intdata[32]+" WHERE teamid = "+ui.dataTable[displayTeamsIndex].dataRow[a1].intdata[0];
										tempResults = new ArrayList();
										tempResults = ui.db.BasicQueryReturnArrayList(dbquery);
									}
								}
							}

						}
						
						if(ui.isLiveGame) {
							
							// The team's hf is refreshed only when no "displayteams" row for the
							// selected squad's team carries the mismatch mark intdata[33] set on
							// load.
							bool teamTampered = false;
							int ckt = -1;
							for(int a1 = 0; a1 < ui.dataTable.Length; a1++) {
								if(ui.dataTable[a1].name == "displayteams") {
									ckt = a1;
									break;
								}
							}
							
							if(ckt > -1) {
								for(int a1 = 0; a1 < ui.dataTable[ckt].numrows; a1++) {
									if(ui.dataTable[ckt].dataRow[a1].intdata[0] == ui.dataTable[a].dataRow[ui.dataTable[a].selectedRow].intdata[1] && ui.dataTable[ckt].dataRow[a1].intdata[33] == 1) {
										teamTampered = true;
									}
								}
							}
							
							if(!teamTampered) {
								buf = calcTeamHash(ui.dataTable[a].dataRow[ui.dataTable[a].selectedRow].intdata[1]);
								dbquery = "UPDATE teams SET hf = '"+buf+"' WHERE teamid = "+ui.dataTable[a].dataRow[ui.dataTable[a].selectedRow].intdata[1].ToString()+";";
								tempResults = ui.db.BasicQueryReturnArrayList(dbquery);
							}
						}
						
						break;
					}
				}
			
				// The rating update runs after the commit and only when at least one squad row
				// exists. It receives the selected squad's teamid and squadnum.
				ui.db.CommitTransaction();		    
				// The team's ratings follow its selected line-up.
				if(xch > -1 && ui.dataTable[xch].numrows > 0) {
					updateThisTeamsTeamOVRs(ui.dataTable[xch].dataRow[ui.dataTable[xch].selectedRow].intdata[1], ui.dataTable[xch].dataRow[ui.dataTable[xch].selectedRow].intdata[2]);
				}
			    
			    
				// A pending in-game popup is turned into an open dialogue with popupID 37 and the
				// count-up timer at zero. initialiseState is cleared again, so the next call does
				// not reload the screen. Because popupDialogueEnabled is now true, later calls
				// skip the switch block until it is cleared.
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
		  
		  
		// END PANEL
	}
}

/*
 * Loads the editable state for one opening of a team-customisation popup and then redraws and
 * edits that state on every IMGUI pass. The loading branch runs several SQL queries, converts each
 * result row into fixed-position int, float and string slots of popupDataTable entries, and joins
 * names, coaches and jerseys onto team rows in memory by id. The drawing code finds each table by
 * its name and expands the selected team into name, country, coach, kit, flag, 3D preview and
 * player panels, writing every edit straight into the loaded rows. Edits that change textures only
 * raise popupUpdate3DTextures or forceCustAvatarUpdate. The throttled kit-and-flag rebuild at the
 * end of the method and the portrait rebuild inside the player details act on those flags. The
 * footer buttons either close the popup or pass control on to another popup id.
 */
using System.Collections;
using UnityEngine;
using System;

public partial class uiMainLoop : MonoBehaviour {
	/// <summary>
	/// Draws the customisation popup on every IMGUI pass. On the first pass after
	/// ui.initialisePopUp is set, it loads leagues, conferences, divisions, teams, coaches, jerseys
	/// and players into ui.popupDataTable and ui.popupPlayerTable. Every pass then draws from those
	/// in-memory tables and edits them. Nothing in this method writes back to the database.
	/// </summary>
	private void DrawInGameCustomisationPopup(){
		// tempInt1 is a scratch table index reused across the whole method. It holds whichever
		// slot the most recent lookup found. Later steps, such as the jersey WHERE clause, read
		// the value left by an earlier lookup, so adding a new lookup between them changes what
		// they read.
		int tempInt1 = 0;
		// The flag is cleared near the top of this branch, so the loading runs on exactly one pass
		// per opening. To reload, the flag must be set again, as the Done button does for the next
		// popup.
		if (ui.initialisePopUp) {
			// Forces a portrait for whichever player is shown first.
			ui.forceCustAvatarUpdate = true;
			// The flag is cleared before any query runs. If a conversion or query throws part-way
			// through, later passes do not retry the load; they draw from whatever the tables hold
			// at that point.
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			// Scroll positions are reset so every list opens at its top.
			for(int i=0;i<ui.popupDataTable.Length;i++){
				ui.popupDataTable[i].scrollViewVector = Vector2.zero;
			}
			// The city and nickname lists keep their scroll positions outside popupDataTable, so
			// the loop above does not reset them and they are reset separately here.
			ui.teamcitysScrollViewVector = Vector2.zero;
			ui.teamnamesScrollViewVector = Vector2.zero;
			
			// The popup takes the full uiRect width but the fixed design height, so its height
			// never follows uiRect.
			ui.popupRect.width = ui.uiRect.width;
			ui.popupRect.height = ui_design_height;
			// The popup is centred on the design canvas. For example, a 1200-wide uiRect on a
			// 1280-wide design gives x = 640-600 = 40.
			ui.popupRect.x = (ui_design_width*0.5f)-(ui.popupRect.width*0.5f);
			// The height was just set to ui_design_height, so this always gives y = 0; only x can
			// be non-zero.
			ui.popupRect.y = (ui_design_height*0.5f)-(ui.popupRect.height*0.5f);
			ui.popupHeaderHeight = 40.0f;
			ui.popupFooterHeight = 57.5f;
			
			// The viewport starts as a copy of the popup rect, so it keeps the popup's x and
			// width; only its y and height are changed below.
			ui.popupViewPortRect = ui.popupRect;
			ui.popupViewPortRect.y = ui.popupViewPortRect.y+ui.popupHeaderHeight;
			// The scrolling viewport is the popup minus the 40-px header and the 57.5-px footer;
			// on a 720-high design that is 622.5 px.
			ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;
			// The content rect starts as a copy of the viewport. Its height is replaced at the end
			// of every drawing pass by the measured height of what was drawn, so only the width
			// set here lasts.
			ui.popupTotContentRect = ui.popupViewPortRect;
			// The content is kept narrower than the viewport, so IMGUI shows only a vertical
			// scrollbar.
			ui.popupTotContentRect.width = ui.popupViewPortRect.width - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			// Resetting the outer scroll position makes a new opening start at the top of the team
			// list, whatever was scrolled before.
			ui.popupScrollViewVector = Vector2.zero;
			
			//normal comps
			int tempPopupTableIndex = 0;
			// If the user's team row is not found, the load falls back to league 1, and every
			// league-filtered query below uses that id.
			int leagueid = 1;//was the default, but lets check which league the user is actually in first
			// userTeamID is formatted straight into the SQL text. Only the first column of the
			// first returned row is read.
			string tempQString = "SELECT leagueID FROM teams WHERE teamid = "+ui.userTeamID+";";
			ArrayList templookup = new ArrayList();
			// Each result row comes back as an ArrayList of column values. That is why rows are
			// cast to ArrayList below and columns are read by position, through ToString, before
			// conversion.
			templookup = ui.db.BasicQueryReturnArrayList(tempQString);
			if(templookup.Count > 0){
				ArrayList tempAl = new ArrayList();
				tempAl = (ArrayList) templookup[0];
				// Convert.ToInt32 on the column text throws if the text is not an integer. That
				// would stop the rest of this loading branch, because the initialise flag has
				// already been cleared.
				leagueid = System.Convert.ToInt32(tempAl[0].ToString());
			}
			
			// Every league is loaded, not only the user's, so allcomps has one row per league. The
			// conference, division and team queries below are filtered to leagueid only.
			tempQString = "SELECT leagueID, name FROM leaguedetials;";
			ArrayList allcomps = new ArrayList();
			allcomps = ui.db.BasicQueryReturnArrayList(tempQString);
			if(allcomps.Count > 0){
				ArrayList tempAl = new ArrayList();
				
				// popupDataTable slots are fixed here: 0 allcomps, 1 allconferences, 2
				// alldivisions, 3 displayteams, 4 teamcountry, 5 allcoaches, 6 alljerseys, 7
				// homeawayjerseyselect, 8 jerseyitemselect, 9 preferredpositions, 10
				// playercountry, 11 coachcountry, 12 trycelebrations. The drawing code finds most
				// slots by name, so a rename must be made in both places. A query that returns no
				// rows leaves its slot as it was from any earlier opening.
				tempPopupTableIndex = 0;
				ui.popupDataTable[tempPopupTableIndex].name = "allcomps";
				ui.popupDataTable[tempPopupTableIndex].numrows = allcomps.Count;
				ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
				// dataRow is reallocated on every opening, so rows and selections from a previous
				// opening are dropped once this query returns rows.
				ui.popupDataTable[tempPopupTableIndex].dataRow = new tableRow[ui.popupDataTable[tempPopupTableIndex].numrows];
				for(int i=0;i<allcomps.Count;i++){
					tempAl = (ArrayList) allcomps[i];
					// Each league row holds intdata[0] league id, intdata[1] the user-league flag,
					// and stringdata[0] the league name.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata = new int[2];
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata = new string[1];
					
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = System.Convert.ToInt32(tempAl[0].ToString());
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1] = 1;
					// intdata[1] marks the user's league with 1 and every other league with 0.
					// Which teams get listed depends on this flag.
					if(ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] == leagueid){
						ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1] = 1;
					}
					else{
						ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1] = 0;
					}
					
					// Column 1 of the query is the league name, shown later wherever a team's
					// league name is needed.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = tempAl[1].ToString();
				}
				
				// The comp selection points at the user's league and stays on row 0 if that league
				// is missing. The team list only shows teams whose league matches this selection.
				for(int i=0;i<ui.popupDataTable[tempPopupTableIndex].numrows;i++){
					if(ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] == leagueid){
						ui.popupDataTable[tempPopupTableIndex].selectedRow = i;
						// break keeps the first match, so if league ids repeated, the earliest row
						// would be selected.
						break;
					}
				}
			}
			
			//all conferences
			tempQString = "SELECT leagueID, conferenceID, name FROM conferencenames WHERE leagueID = "+leagueid.ToString()+";";
			// Conferences, divisions and teams are all filtered to the same leagueid. Every team
			// loaded below can therefore find its conference and division names in these slots.
			ArrayList allconferences = new ArrayList();
			allconferences = ui.db.BasicQueryReturnArrayList(tempQString);
			if(allconferences.Count > 0){
				ArrayList tempAl = new ArrayList();
				
				tempPopupTableIndex = 1;
				ui.popupDataTable[tempPopupTableIndex].name = "allconferences";
				ui.popupDataTable[tempPopupTableIndex].numrows = allconferences.Count;
				ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
				ui.popupDataTable[tempPopupTableIndex].dataRow = new tableRow[ui.popupDataTable[tempPopupTableIndex].numrows];
				for(int i=0;i<allconferences.Count;i++){
					tempAl = (ArrayList) allconferences[i];
					// A conference row holds intdata[0] league id and intdata[1] conference id;
					// stringdata[0] is the conference name.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata = new int[2];
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata = new string[1];
					
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = System.Convert.ToInt32(tempAl[0].ToString());
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1] = System.Convert.ToInt32(tempAl[1].ToString());
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = tempAl[2].ToString();
				}
			}
			
			//all divisions
			tempQString = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames WHERE leagueID = "+leagueid.ToString()+";";
			ArrayList alldivisions = new ArrayList();
			alldivisions = ui.db.BasicQueryReturnArrayList(tempQString);
			if(alldivisions.Count > 0){
				ArrayList tempAl = new ArrayList();
				
				tempPopupTableIndex = 2;
				ui.popupDataTable[tempPopupTableIndex].name = "alldivisions";
				ui.popupDataTable[tempPopupTableIndex].numrows = alldivisions.Count;
				ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
				ui.popupDataTable[tempPopupTableIndex].dataRow = new tableRow[ui.popupDataTable[tempPopupTableIndex].numrows];
				for(int i=0;i<alldivisions.Count;i++){
					tempAl = (ArrayList) alldivisions[i];
					// A division row holds league, conference and division ids in intdata[0..2]
					// and the name in stringdata[0]; the team lookup compares all three.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata = new int[3];
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata = new string[1];
					
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = System.Convert.ToInt32(tempAl[0].ToString());
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1] = System.Convert.ToInt32(tempAl[1].ToString());
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[2] = System.Convert.ToInt32(tempAl[2].ToString());
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = tempAl[3].ToString();
				}
			}
			
			//display teams
			tempQString = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, "+
				"training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, "+
				"team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, "+
				"flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, nutrition_level "+
				"FROM teams WHERE leagueID = "+leagueid.ToString()+" ORDER BY leagueID, conferenceID, divisionID;";
			
			// The live-game query additionally selects the hash columns hi and hf and
			// team_logo_file.
			if(ui.isLiveGame){
				// Both team queries select the same first 35 columns in the same order. Indices
				// 0..34 read below are valid in either mode; only live mode adds columns 35, 36
				// and 37.
				tempQString = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, "+
					"training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, "+
					"team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, "+
					"flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, nutrition_level, "+
					"hi, hf, team_logo_file "+
					"FROM teams WHERE leagueID = "+leagueid.ToString()+" ORDER BY leagueID, conferenceID, divisionID;";
			}
			
			ArrayList displayteams = new ArrayList();
			// Rows come back ordered by league, conference and division. The initial team
			// selection below relies on that order to land on the first team of a comp.
			displayteams = ui.db.BasicQueryReturnArrayList(tempQString);
			if(displayteams.Count > 0){
				ArrayList tempAl = new ArrayList();
				
				// tempPopupTableIndex stays 3 for the whole team block. The name lookups inside
				// use tempInt1, so this index is not disturbed while rows are filled.
				tempPopupTableIndex = 3;
				ui.popupDataTable[tempPopupTableIndex].name = "displayteams";
				ui.popupDataTable[tempPopupTableIndex].numrows = displayteams.Count;
				ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
				ui.popupDataTable[tempPopupTableIndex].dataRow = new tableRow[ui.popupDataTable[tempPopupTableIndex].numrows];
				for(int i=0;i<displayteams.Count;i++){
					//get basic team data
					tempAl = (ArrayList) displayteams[i];
					// displayteams row layout. intdata: 0 teamid, 1..3 league/conference/division,
					// 4..11 and 16 facility levels, 12 listed flag, 13 coachid, 14 flagstyle, 15
					// flagfromfile, 17 hash mismatch. floatdata: 0..4 ratings, 5 funds, 6..14 flag
					// RGB triplets. stringdata: 0 city, 1 name, 2 funds text, 3..5
					// league/conference/division names, 6 country, 7..8 coach names, 9 flag file,
					// 10 coach country, 11..12 hi/hf, 13 logo file. textures: 0 flag, 1 logo.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata = new int[18];
					// floatdata holds the five ratings, the funds and three flag colours as RGB
					// triplets, 15 floats in all.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata = new float[15];
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata = new string[14];
					// Two texture slots: index 0 for the flag and index 1 for the logo. Both start
					// null, so a team without either draws nothing in that slot.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].textures = new Texture2D[2];
					for(int j=0;j<ui.popupDataTable[tempPopupTableIndex].dataRow[i].textures.Length;j++){
						ui.popupDataTable[tempPopupTableIndex].dataRow[i].textures[j] = null;
						// Resources.UnloadUnusedAssets lets Unity release assets no longer
						// referenced, such as textures from an earlier opening's rows once their
						// references are dropped.
						Resources.UnloadUnusedAssets();
					}
					//intdata
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = System.Convert.ToInt32(tempAl[0].ToString());	//teamid
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1] = System.Convert.ToInt32(tempAl[1].ToString());	//leagueID
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[2] = System.Convert.ToInt32(tempAl[2].ToString());	//conferenceID
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[3] = System.Convert.ToInt32(tempAl[3].ToString());	//divisionID
					// Facility columns 7 to 14 go in order into intdata[4] to intdata[11]. For
					// example, column 9 (training_level) lands in intdata[6].
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[4] = System.Convert.ToInt32(tempAl[7].ToString());	//stad_level
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[5] = System.Convert.ToInt32(tempAl[8].ToString());	//members_level
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[6] = System.Convert.ToInt32(tempAl[9].ToString());	//training_level
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[7] = System.Convert.ToInt32(tempAl[10].ToString());	//gym_level
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[8] = System.Convert.ToInt32(tempAl[11].ToString());	//scouting_level
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[9] = System.Convert.ToInt32(tempAl[12].ToString());	//academy_level
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[10] = System.Convert.ToInt32(tempAl[13].ToString());	//medical_level
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[11] = System.Convert.ToInt32(tempAl[14].ToString());	//marketing_level
					// nutrition_level is the last base column (34) and is stored out of order at
					// intdata[16], after the slots used for the listed flag, coach and flag
					// settings.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[16] = System.Convert.ToInt32(tempAl[34].ToString());	//nutrition_level
					// coachid from column 21 is the key that the coach join below matches against
					// allcoaches intdata[0].
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[13] = System.Convert.ToInt32(tempAl[21].ToString());	//coachid
					
					// flagstyle is stored as loaded. The 1..2 clamp applies only when the flag
					// style buttons are pressed, so an out-of-range value shows until then.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[14] = System.Convert.ToInt32(tempAl[22].ToString());	//flagstyle
					// flagfromfile is compared with 1: only the value 1 makes the flag load from
					// an image file; any other value uses a generated flag.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[15] = System.Convert.ToInt32(tempAl[23].ToString());	//flagfromfile
					// This value is provisional; it is replaced once league membership is known
					// below.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[12] = 1;//arrange
					//floatdata
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[0] = System.Convert.ToSingle(tempAl[15].ToString());	//team_ovr
					// The ratings use columns 15 to 19 and are stored as floats in
					// floatdata[0..4]; they are loaded but not edited anywhere in this popup.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[1] = System.Convert.ToSingle(tempAl[16].ToString());	//forwards_ovr
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[2] = System.Convert.ToSingle(tempAl[17].ToString());	//backs_ovr
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[3] = System.Convert.ToSingle(tempAl[18].ToString());	//scrum_ovr
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[4] = System.Convert.ToSingle(tempAl[19].ToString());	//lineout_ovr
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[5] = System.Convert.ToSingle(tempAl[6].ToString());	//init_funds
					// Flag colours are read as floats in the 0..1 range used by Unity's Color. The
					// pickers later write 0..1 values back, and the readouts multiply by 255.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[6] = System.Convert.ToSingle(tempAl[25].ToString());	//primary colours R
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[7] = System.Convert.ToSingle(tempAl[26].ToString());	//primary colours G
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[8] = System.Convert.ToSingle(tempAl[27].ToString());	//primary colours B
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[9] = System.Convert.ToSingle(tempAl[28].ToString());	//secondary colours R
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[10] = System.Convert.ToSingle(tempAl[29].ToString());	//secondary colours G
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[11] = System.Convert.ToSingle(tempAl[30].ToString());	//secondary colours B
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[12] = System.Convert.ToSingle(tempAl[31].ToString());	//tertiary colours R
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[13] = System.Convert.ToSingle(tempAl[32].ToString());	//tertiary colours G
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[14] = System.Convert.ToSingle(tempAl[33].ToString());	//tertiary colours B
					//stringdata
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = tempAl[4].ToString();	//teamcity
					// City and nickname are kept separately in stringdata[0] and [1]. In live mode
					// they are later snapped to the ui.teamcitys and ui.teamnames lists.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[1] = tempAl[5].ToString();	//teamname
					// floatdata[5] keeps the raw funds, and stringdata[2] keeps the display text
					// from floatToCurrencyString.
					float fundsFloatTemp = System.Convert.ToSingle(tempAl[6].ToString());
					// The formatted funds text is produced once at load time and is not refreshed,
					// because nothing in this popup edits funds.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[2] = floatToCurrencyString(fundsFloatTemp, 2);
					// The league, conference and division names start empty so each slot holds a
					// string before the lookups below fill what they can.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[3] = string.Empty;//leaguename
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[4] = string.Empty;//conference
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[5] = string.Empty;//divisionname
					// Column 20 is the team's country name. It must match a ui.countries name
					// exactly for the team country list to select it.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[6] = tempAl[20].ToString();//country
					// Coach names and coach country stay empty until the coach join further down
					// copies them from allcoaches.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[7] = string.Empty;//coach firstname
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[8] = string.Empty;//coach surname
					// Column 24 is the flag file name, joined onto custRosterPath/images when
					// flagfromfile is 1.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[9] = tempAl[24].ToString();//flagfile
					// hi and hf slots are emptied first, so outside live mode they hold empty
					// strings rather than values from an earlier opening.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[11] = string.Empty;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[12] = string.Empty;
					// Defaults to 0, so rows loaded outside a live game are never marked as
					// mismatched.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[17] = 0;
					// Only in live mode does the row have columns 35 and 36, so these reads are
					// guarded by the same flag that chose the longer query.
					if(ui.isLiveGame){
						ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[11] = tempAl[35].ToString();
						ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[12] = tempAl[36].ToString();
						// calcTeamHash is called with the team id and its result is compared as a
						// string against both stored values.
						string finalHash = calcTeamHash(ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0]);
						// A row counts as mismatched only when the computed hash equals neither
						// stored value. Matching either hi or hf is accepted. The mismatch is kept
						// in intdata[17], and a log entry is written only for the user's own team.
						if (finalHash != ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[11] && finalHash != ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[12]) {
							ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[17] = 1;
							if(ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] == ui.userTeamID) {
								// Five log lines are written: a marker, the team id, the computed
								// value and both stored values, in that order.
								Debug.Log("tamper teams");
								Debug.Log(ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0]);
								Debug.Log(finalHash);
								Debug.Log(ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[11]);
								Debug.Log(ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[12]);
							}
						}
					}

					// Outside a live game each row has only 35 columns, so the Count check yields
					// an empty logo name. In live mode column 37 is team_logo_file.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[13] = tempAl.Count > 37 ? tempAl[37].ToString() : string.Empty;//teamlogofile
					// A logo is used only when it exists under Resources/teamlogos; otherwise
					// textures[1] stays null.
					if(Resources.Load("teamlogos/"+ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[13]) != null){
						// The asset is loaded a second time to keep it. The 'as' cast gives null
						// when the asset is not a Texture2D, so textures[1] can still end up null
						// here.
						ui.popupDataTable[tempPopupTableIndex].dataRow[i].textures[1] = Resources.Load("teamlogos/"+ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[13]) as Texture2D;
					}
					
					// The coach country is filled later by the coach join. It stays empty if no
					// coach id matches.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[10] = string.Empty;//coach country
					
					//lookup league name
					tempInt1 = 0;
					// The league name is found by linear search in slot 0 and stays empty when no
					// league matches.
					for(int j=0;j<ui.popupDataTable[tempInt1].numrows;j++){
						// Slot 0's intdata[0] is the league id, compared with this team's league
						// in intdata[1].
						if(ui.popupDataTable[tempInt1].dataRow[j].intdata[0] == ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1]){
							ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[3] = ui.popupDataTable[tempInt1].dataRow[j].stringdata[0];
							break;
						}
					}
					//lookup comference name
					tempInt1 = 1;
					// A conference must match on both league and conference id, because conference
					// ids repeat across leagues.
					for(int j=0;j<ui.popupDataTable[tempInt1].numrows;j++){
						// Conference rows have intdata[0] league and intdata[1] conference; the
						// team keeps those in intdata[1] and intdata[2].
						if(ui.popupDataTable[tempInt1].dataRow[j].intdata[0] == ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1] && ui.popupDataTable[tempInt1].dataRow[j].intdata[1] == ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[2]){
							ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[4] = ui.popupDataTable[tempInt1].dataRow[j].stringdata[0];
							break;
						}
					}
					//lookup division name
					tempInt1 = 2;
					// A division needs all three ids to match.
					for(int j=0;j<ui.popupDataTable[tempInt1].numrows;j++){
						// Division rows hold league, conference and division in intdata[0..2]; the
						// team keeps them in intdata[1..3], hence the shifted indices.
						if(ui.popupDataTable[tempInt1].dataRow[j].intdata[0] == ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1] &&
							ui.popupDataTable[tempInt1].dataRow[j].intdata[1] == ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[2] &&
							ui.popupDataTable[tempInt1].dataRow[j].intdata[2] == ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[3]){
							ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[5] = ui.popupDataTable[tempInt1].dataRow[j].stringdata[0];
							break;
						}
					}
					
					// A team is listed (intdata[12] = 1) only when its league is the one flagged
					// as the user's in allcomps.
					bool userteamisinleague = false;
					// Slot 0 is used directly here rather than found by name, so this test relies
					// on allcomps having been written to index 0 above.
					tempInt1 = 0;
					for(int j=0;j<ui.popupDataTable[tempInt1].numrows;j++){
						// Despite the variable's name, this test is about the team's league, not
						// about the user's team: any team whose league carries the flag 1 in
						// allcomps passes.
						if(ui.popupDataTable[tempInt1].dataRow[j].intdata[0] == ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1] &&
							ui.popupDataTable[tempInt1].dataRow[j].intdata[1] == 1){
							userteamisinleague = true;
							break;
						}
					}

					// In a live game only the user's own team is listed, so no other club can be
					// selected or edited.
					if(ui.isLiveGame && ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] != ui.userTeamID){
						// This overrides the league result, so in live mode intdata[12] can be 1
						// only for rows whose teamid equals userTeamID.
						userteamisinleague = false;
					}

					// intdata[12] is the listing flag that the team list checks on every pass,
					// together with the selected comp.
					if(userteamisinleague){
						ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[12] = 1;
					}
					else{
						ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[12] = 0;
					}
					
					bool IsCustFlag = false;
					IsCustFlag = true;//custom flag set to true temp
					if(IsCustFlag){
						bool flagloaded = false;
						// The path joins custRosterPath, images/ and the stored file name with no
						// separator added between custRosterPath and images/.
						string tempPath = ui.custRosterPath+"images/"+ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[9];
						// The flag file is used only when flagfromfile is 1 and the file exists
						// under custRosterPath/images. In every other case, including a load that
						// has not finished in time, the flag is generated from the three stored
						// colours.
						if(ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[15] == 1 && System.IO.File.Exists(tempPath)){
							// flagloaded is set as soon as the file is found, and it is cleared
							// again below if the load has not finished in time.
							flagloaded = true;
							// The chosen flag path is written to the log each time a file flag is
							// attempted during loading.
							Debug.Log(tempPath);
							//no need unloadUnusedResources as this is filepath not asset
							string prefixWinWeb = "file:///";
							WWW www = new WWW(prefixWinWeb+tempPath);
							int timeoutseconds = 5;
							int t = 0;
							// The load is polled with sleeps of sleeptime milliseconds, for at
							// most timeoutseconds steps, before falling back.
							while(!www.isDone && t<timeoutseconds) {
								// With sleeptime 1 and timeoutseconds 5, the loop runs at most
								// five 1-ms sleeps, so it waits about 5 ms before giving up.
								int sleeptime = 1;
								// Thread.Sleep blocks the thread running this IMGUI code, so the
								// whole frame waits while the flag file is being read.
								System.Threading.Thread.Sleep(sleeptime);
								t = t + sleeptime;
							}
							if(www.isDone){
								ui.popupDataTable[tempPopupTableIndex].dataRow[i].textures[0] = www.texture;
							}
							else{
								flagloaded = false;
							}
						}
						
						// This branch also covers flagfromfile 1 with a missing file, because
						// flagloaded is only set when File.Exists succeeded.
						if(!flagloaded){
							int flagstyleTemp = ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[14];
							// Alpha is forced to 1 for all three flag colours, whatever the stored
							// values.
							Color primaryTemp = new Color(ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[6],ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[7],ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[8],1.0f);
							Color secondaryTemp = new Color(ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[9],ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[10],ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[11],1.0f);
							Color tertiaryTemp = new Color(ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[12],ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[13],ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[14],1.0f);
							// The result replaces textures[0], so a row holds either a file flag
							// or a generated flag, never both.
							ui.popupDataTable[tempPopupTableIndex].dataRow[i].textures[0] = GenerateTeamFlag(flagstyleTemp, primaryTemp, secondaryTemp, tertiaryTemp, true);
						}
					}
				}
				
				//set selected row to user's league if valid
				tempInt1 = -1;
				// The team selection starts on the first listed team of the selected comp. Rows
				// are ordered by league, conference and division.
				for(int i=0;i<ui.popupDataTable.Length;i++){
					// Slot 0 is looked up by name here although it was just written at index 0. If
					// no slot is named allcomps, tempInt1 stays -1 and the team selection stays on
					// row 0.
					if(ui.popupDataTable[i].name == "allcomps"){
						tempInt1 = i;
						break;
					}
				}
				
				if(tempInt1>=0){
					for(int i=0;i<ui.popupDataTable[tempPopupTableIndex].dataRow.Length;i++){
						// Teams are already filtered to leagueid, and allcomps selects that same
						// league when it exists, so this normally picks the first loaded team row.
						if(ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1] == ui.popupDataTable[tempInt1].dataRow[ui.popupDataTable[tempInt1].selectedRow].intdata[0]){
							ui.popupDataTable[tempPopupTableIndex].selectedRow = i;
							break;
						}
					}
				}
				
				// In a live game the selection is moved to the user's own team, which is the only
				// row listed there.
				if(ui.isLiveGame){
					for(int i=0;i<ui.popupDataTable[tempPopupTableIndex].dataRow.Length;i++){
						// If userTeamID is not among the loaded rows, the selection chosen above
						// is kept.
						if(ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] == ui.userTeamID){
							ui.popupDataTable[tempPopupTableIndex].selectedRow = i;
							break;
						}
					}
					// The team's city is snapped to the ui.teamcitys list. With duplicates the
					// last exact match wins. With no match, index 0 is used and written back, so
					// the stored city always becomes a list entry.
					ui.teamcitysSelectedRow = 0;
					for(int i = 0; i < ui.teamcitys.Length; i++){
						// The match is exact, case-sensitive string equality between the list
						// entry and the stored city.
						if(ui.teamcitys[i] == ui.popupDataTable[tempPopupTableIndex].dataRow[ui.popupDataTable[tempPopupTableIndex].selectedRow].stringdata[0]){
							ui.teamcitysSelectedRow = i;
						}
					}
					// Indexing ui.teamcitys with the selected row needs at least one entry in
					// ui.teamcitys. When a match was found, this write leaves the city unchanged.
					ui.popupDataTable[tempPopupTableIndex].dataRow[ui.popupDataTable[tempPopupTableIndex].selectedRow].stringdata[0] = ui.teamcitys[ui.teamcitysSelectedRow];
					// Same snapping rule for the nickname against ui.teamnames.
					ui.teamnamesSelectedRow = 0;
					// The nickname is matched with the same exact comparison against every entry,
					// and the last exact match wins.
					for(int i = 0; i < ui.teamnames.Length; i++){
						if(ui.teamnames[i] == ui.popupDataTable[tempPopupTableIndex].dataRow[ui.popupDataTable[tempPopupTableIndex].selectedRow].stringdata[1]){
							ui.teamnamesSelectedRow = i;
						}
					}
					// Like the city, this needs at least one entry in ui.teamnames. It turns a
					// nickname not in the list into the first list entry.
					ui.popupDataTable[tempPopupTableIndex].dataRow[ui.popupDataTable[tempPopupTableIndex].selectedRow].stringdata[1] = ui.teamnames[ui.teamnamesSelectedRow];
				}
			}
			
			//team countries
			tempPopupTableIndex = 4;
			// The team, player and coach country lists each get their own table with the same
			// ui.countries names, so each keeps its own selection and scroll position.
			ui.popupDataTable[tempPopupTableIndex].name = "teamcountry";
			// Unlike the queried tables, the country tables are rebuilt on every opening even when
			// ui.countries is empty, which gives them zero rows.
			ui.popupDataTable[tempPopupTableIndex].numrows = ui.countries.Length;
			ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
			ui.popupDataTable[tempPopupTableIndex].dataRow = new tableRow[ui.popupDataTable[tempPopupTableIndex].numrows];
			for(int i=0;i<ui.popupDataTable[tempPopupTableIndex].numrows;i++){
				ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata = new string[1];
				// Only the country name is kept, so every later country match is a string
				// comparison of names.
				ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = ui.countries[i].name;
			}
			// tempInt1 is set to the displayteams slot here and is then read again by the jersey
			// WHERE clause below.
			tempInt1 = -1;
			for(int i=0;i<ui.popupDataTable.Length;i++){
				if(ui.popupDataTable[i].name == "displayteams"){
					tempInt1 = i;
					break;
				}
			}
			if(tempInt1>=0){
				// Matching is exact string equality with the team's country. With no match the
				// selection stays on row 0.
				for(int i=0;i<ui.popupDataTable[tempPopupTableIndex].dataRow.Length;i++){
					// This reads the team selected during loading, which is the user's team in
					// live mode.
					if(ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] == ui.popupDataTable[tempInt1].dataRow[ui.popupDataTable[tempInt1].selectedRow].stringdata[6]){
						ui.popupDataTable[tempPopupTableIndex].selectedRow = i;
						break;
					}
				}
			}
			
			//all jerseys
			string tempString2 = "teamid = -1";
			// Builds the jersey WHERE clause from the loaded team ids; for example, teams 3 and 7
			// give "teamid = 3 OR teamid = 7". The default "teamid = -1" keeps the query
			// well-formed when no team rows exist. At this point tempInt1 still holds the
			// displayteams slot found above.
			if(tempInt1 >= 0 && ui.popupDataTable[tempInt1].numrows > 0){
				for(int i=0;i<ui.popupDataTable[tempInt1].numrows;i++){
					if(i==0){
						// The default clause is cleared only when at least one team row exists, so
						// zero teams keeps teamid = -1.
						tempString2 = string.Empty;
					}
					
					// Every row but the last appends " OR ". For example, a single team gives just
					// "teamid = 3", and two teams give "teamid = 3 OR teamid = 7", with no
					// dangling operator.
					if(i != ui.popupDataTable[tempInt1].numrows-1){
						tempString2 = tempString2 + "teamid = "+ui.popupDataTable[tempInt1].dataRow[i].intdata[0].ToString()+" OR ";
					}
					else{
						tempString2 = tempString2 + "teamid = "+ui.popupDataTable[tempInt1].dataRow[i].intdata[0].ToString();
					}
				}
			}
			
			//coaches
			tempQString = "SELECT coachid, firstname, surname, country FROM coaches;";
			// All coaches are loaded regardless of league, then joined onto teams by coachid.
			ArrayList allcoaches = new ArrayList();
			// The coach query has no WHERE clause, so its row count is the whole coaches table
			// regardless of league.
			allcoaches = ui.db.BasicQueryReturnArrayList(tempQString);
			if(allcoaches.Count > 0){
				ArrayList tempAl = new ArrayList();
				
				tempPopupTableIndex = 5;
				ui.popupDataTable[tempPopupTableIndex].name = "allcoaches";
				ui.popupDataTable[tempPopupTableIndex].numrows = allcoaches.Count;
				ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
				ui.popupDataTable[tempPopupTableIndex].dataRow = new tableRow[ui.popupDataTable[tempPopupTableIndex].numrows];
				for(int i=0;i<allcoaches.Count;i++){
					tempAl = (ArrayList) allcoaches[i];
					// A coach row holds intdata[0] coachid and stringdata[0..2] as first name,
					// surname and country.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata = new int[1];
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata = new string[3];
					
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = System.Convert.ToInt32(tempAl[0].ToString());
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = tempAl[1].ToString();
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[1] = tempAl[2].ToString();
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[2] = tempAl[3].ToString();
				}
				
				tempInt1 = -1;
				for(int i=0;i<ui.popupDataTable.Length;i++){
					if(ui.popupDataTable[i].name == "displayteams"){
						tempInt1 = i;
						break;
					}
				}
				
				if(tempInt1>=0){
					// Each team scans the coaches until the first coachid match, so the worst case
					// is teams × coaches comparisons.
					for(int j=0;j<ui.popupDataTable[tempInt1].dataRow.Length;j++){
						for(int i=0;i<ui.popupDataTable[tempPopupTableIndex].dataRow.Length;i++){
							// A team whose coachid matches no coach keeps empty coach names and
							// country.
							if(ui.popupDataTable[tempInt1].dataRow[j].intdata[13] == ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0]){
								// The names are copied into the team row. From then on the team
								// row, not allcoaches, is what the coach fields display and edit.
								ui.popupDataTable[tempInt1].dataRow[j].stringdata[7] = ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0];
								ui.popupDataTable[tempInt1].dataRow[j].stringdata[8] = ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[1];
								ui.popupDataTable[tempInt1].dataRow[j].stringdata[10] = ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[2];
								// break makes the first matching coach win if coach ids repeat.
								break;
							}
						}
					}
				}
			}
			
			//alljerseys
			tempQString = "SELECT jerseyid, teamid, jerseynum, jerseyStyle, jerseyPrimR, jerseyPrimG, jerseyPrimB, jerseySecR, jerseySecG, jerseySecB, jerseyTertR, jerseyTertG, jerseyTertB,  "+
				"shortsStyle, shortsPrimR, shortsPrimG, shortsPrimB, shortsSecR, shortsSecG, shortsSecB, shortsTertR, shortsTertG, shortsTertB, "+
				"socksStyle, socksPrimR, socksPrimG, socksPrimB, socksSecR, socksSecG, socksSecB, socksTertR, socksTertG, socksTertB, "+
				"colarStyle, colarPrimR, colarPrimG, colarPrimB, colarSecR, colarSecG, colarSecB, colarTertR, colarTertG, colarTertB, "+
				"sleveStyle, slevePrimR, slevePrimG, slevePrimB, sleveSecR, sleveSecG, sleveSecB, sleveTertR, sleveTertG, sleveTertB, "+
				"numberStyle, numberPrimR, numberPrimG, numberPrimB, numberSecR, numberSecG, numberSecB, numberTertR, numberTertG, numberTertB, "+
				"waisttrimStyle, waisttrimPrimR, waisttrimPrimG, waisttrimPrimB,  "+
				"sponsor_frontStyle, sponsor_frontPrimR, sponsor_frontPrimG, sponsor_frontPrimB,  "+
				"sponsor_lower_backStyle, sponsor_lower_backPrimR, sponsor_lower_backPrimG, sponsor_lower_backPrimB,  "+
				"sponsor_upper_backStyle, sponsor_upper_backPrimR, sponsor_upper_backPrimG, sponsor_upper_backPrimB,  "+
				"sponsor_shortsStyle, sponsor_shortsPrimR, sponsor_shortsPrimG, sponsor_shortsPrimB, otherStyle, otherPrimR, otherPrimG, otherPrimB, otherSecR, otherSecG, otherSecB, otherTertR, otherTertG, otherTertB,  "+
				"sleveSponsorStyle, sleveSponsorPrimR, sleveSponsorPrimG, sleveSponsorPrimB, sleveSponsorSecR, sleveSponsorSecG, sleveSponsorSecB, sleveSponsorTertR, sleveSponsorTertG, sleveSponsorTertB,  "+
				"logoStyle,  "+
				"sponsor_frontSecR, sponsor_frontSecG, sponsor_frontSecB, sponsor_frontTertR, sponsor_frontTertG, sponsor_frontTertB,  "+
				"sponsor_lower_backSecR, sponsor_lower_backSecG, sponsor_lower_backSecB, sponsor_lower_backTertR, sponsor_lower_backTertG, sponsor_lower_backTertB,  "+
				"sponsor_upper_backSecR, sponsor_upper_backSecG, sponsor_upper_backSecB, sponsor_upper_backTertR, sponsor_upper_backTertG, sponsor_upper_backTertB,  "+
				"sponsor_shortsSecR, sponsor_shortsSecG, sponsor_shortsSecB, sponsor_shortsTertR, sponsor_shortsTertG, sponsor_shortsTertB "+
				"FROM jerseys WHERE "+tempString2+";";

			// The live-game query also selects the jersey hash columns hi and hf.
			if(ui.isLiveGame){
				// The live query keeps the same 128 columns in the same order and appends hi and
				// hf, so they arrive at indices 128 and 129.
				tempQString = "SELECT jerseyid, teamid, jerseynum, jerseyStyle, jerseyPrimR, jerseyPrimG, jerseyPrimB, jerseySecR, jerseySecG, jerseySecB, jerseyTertR, jerseyTertG, jerseyTertB,  "+
					"shortsStyle, shortsPrimR, shortsPrimG, shortsPrimB, shortsSecR, shortsSecG, shortsSecB, shortsTertR, shortsTertG, shortsTertB, "+
					"socksStyle, socksPrimR, socksPrimG, socksPrimB, socksSecR, socksSecG, socksSecB, socksTertR, socksTertG, socksTertB, "+
					"colarStyle, colarPrimR, colarPrimG, colarPrimB, colarSecR, colarSecG, colarSecB, colarTertR, colarTertG, colarTertB, "+
					"sleveStyle, slevePrimR, slevePrimG, slevePrimB, sleveSecR, sleveSecG, sleveSecB, sleveTertR, sleveTertG, sleveTertB, "+
					"numberStyle, numberPrimR, numberPrimG, numberPrimB, numberSecR, numberSecG, numberSecB, numberTertR, numberTertG, numberTertB, "+
					"waisttrimStyle, waisttrimPrimR, waisttrimPrimG, waisttrimPrimB,  "+
					"sponsor_frontStyle, sponsor_frontPrimR, sponsor_frontPrimG, sponsor_frontPrimB,  "+
					"sponsor_lower_backStyle, sponsor_lower_backPrimR, sponsor_lower_backPrimG, sponsor_lower_backPrimB,  "+
					"sponsor_upper_backStyle, sponsor_upper_backPrimR, sponsor_upper_backPrimG, sponsor_upper_backPrimB,  "+
					"sponsor_shortsStyle, sponsor_shortsPrimR, sponsor_shortsPrimG, sponsor_shortsPrimB, "+
					"otherStyle, otherPrimR, otherPrimG, otherPrimB, otherSecR, otherSecG, otherSecB, otherTertR, otherTertG, otherTertB,  "+
					"sleveSponsorStyle, sleveSponsorPrimR, sleveSponsorPrimG, sleveSponsorPrimB, sleveSponsorSecR, sleveSponsorSecG, sleveSponsorSecB, sleveSponsorTertR, sleveSponsorTertG, sleveSponsorTertB,  "+
					"logoStyle,  "+
					"sponsor_frontSecR, sponsor_frontSecG, sponsor_frontSecB, sponsor_frontTertR, sponsor_frontTertG, sponsor_frontTertB,  "+
					"sponsor_lower_backSecR, sponsor_lower_backSecG, sponsor_lower_backSecB, sponsor_lower_backTertR, sponsor_lower_backTertG, sponsor_lower_backTertB,  "+
					"sponsor_upper_backSecR, sponsor_upper_backSecG, sponsor_upper_backSecB, sponsor_upper_backTertR, sponsor_upper_backTertG, sponsor_upper_backTertB,  "+
					"sponsor_shortsSecR, sponsor_shortsSecG, sponsor_shortsSecB, sponsor_shortsTertR, sponsor_shortsTertG, sponsor_shortsTertB, hi, hf "+
					"FROM jerseys WHERE "+tempString2+";";
			}

			ArrayList alljerseys2 = new ArrayList();
			// The WHERE clause limits jerseys to the loaded teams. With no teams it matches only
			// teamid -1.
			alljerseys2 = ui.db.BasicQueryReturnArrayList(tempQString);
			if(alljerseys2.Count > 0){
				ArrayList tempAl = new ArrayList();
				
				tempPopupTableIndex = 6;
				ui.popupDataTable[tempPopupTableIndex].name = "alljerseys";
				ui.popupDataTable[tempPopupTableIndex].numrows = alljerseys2.Count;
				ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
				ui.popupDataTable[tempPopupTableIndex].dataRow = new tableRow[ui.popupDataTable[tempPopupTableIndex].numrows];
				for(int i=0;i<alljerseys2.Count;i++){
					tempAl = (ArrayList) alljerseys2[i];
					// alljerseys row layout. intdata: 0 jerseyid, 1 teamid, 2 jerseynum (1 home, 2
					// alternate as used below), 3..13 part styles, 14 hash mismatch, 15 other
					// style, 16 sleeve sponsor style, 17 logo style. floatdata: nine floats per
					// part for jersey, shorts, socks, collar, sleeve and number (0..53); 54..56
					// waist trim; 57..68 sponsor primaries; 69..77 other; 78..86 sleeve sponsor;
					// 87..110 sponsor secondary and tertiary.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata = new int[18];
					// floatdata follows the column order with the style columns left out. For
					// example, columns 4..12 become floatdata 0..8, and columns 14..22 become
					// floatdata 9..17.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata = new float[111];
					// stringdata holds hi and hf in live mode and empty strings otherwise,
					// whatever the inline labels below say.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata = new string[2];
					
					//intdata
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = System.Convert.ToInt32(tempAl[0].ToString());	//jerseyid
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1] = System.Convert.ToInt32(tempAl[1].ToString());	//teamid
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[2] = System.Convert.ToInt32(tempAl[2].ToString());	//jerseynum
					// Each part's style goes to its own intdata slot: 3 jersey, 4 shorts, 5 socks,
					// 6 collar, 7 sleeves, 8 number. Its colour floats continue the float run.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[3] = System.Convert.ToInt32(tempAl[3].ToString());	//jerseyStyle
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[0] = System.Convert.ToSingle(tempAl[4].ToString());	//jerseyPrimR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[1] = System.Convert.ToSingle(tempAl[5].ToString());	//jerseyPrimG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[2] = System.Convert.ToSingle(tempAl[6].ToString());	//jerseyPrimB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[3] = System.Convert.ToSingle(tempAl[7].ToString());	//jerseySecR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[4] = System.Convert.ToSingle(tempAl[8].ToString());	//jerseySecG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[5] = System.Convert.ToSingle(tempAl[9].ToString());	//jerseySecB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[6] = System.Convert.ToSingle(tempAl[10].ToString());	//jerseyTertR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[7] = System.Convert.ToSingle(tempAl[11].ToString());	//jerseyTertG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[8] = System.Convert.ToSingle(tempAl[12].ToString());	//jerseyTertB
					// Column 13 is the shorts style. Its nine colours follow in columns 14..22 and
					// are stored at floatdata 9..17.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[4] = System.Convert.ToInt32(tempAl[13].ToString());	//shortsStyle
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[9] = System.Convert.ToSingle(tempAl[14].ToString());	//shortsPrimR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[10] = System.Convert.ToSingle(tempAl[15].ToString());	//shortsPrimG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[11] = System.Convert.ToSingle(tempAl[16].ToString());	//shortsPrimB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[12] = System.Convert.ToSingle(tempAl[17].ToString());	//shortsSecR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[13] = System.Convert.ToSingle(tempAl[18].ToString());	//shortsSecG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[14] = System.Convert.ToSingle(tempAl[19].ToString());	//shortsSecB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[15] = System.Convert.ToSingle(tempAl[20].ToString());	//shortsTertR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[16] = System.Convert.ToSingle(tempAl[21].ToString());	//shortsTertG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[17] = System.Convert.ToSingle(tempAl[22].ToString());	//shortsTertB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[5] = System.Convert.ToInt32(tempAl[23].ToString());	//socksStyle
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[18] = System.Convert.ToSingle(tempAl[24].ToString());	//socksPrimR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[19] = System.Convert.ToSingle(tempAl[25].ToString());	//socksPrimG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[20] = System.Convert.ToSingle(tempAl[26].ToString());	//socksPrimB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[21] = System.Convert.ToSingle(tempAl[27].ToString());	//socksSecR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[22] = System.Convert.ToSingle(tempAl[28].ToString());	//socksSecG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[23] = System.Convert.ToSingle(tempAl[29].ToString());	//socksSecB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[24] = System.Convert.ToSingle(tempAl[30].ToString());	//socksTertR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[25] = System.Convert.ToSingle(tempAl[31].ToString());	//socksTertG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[26] = System.Convert.ToSingle(tempAl[32].ToString());	//socksTertB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[6] = System.Convert.ToInt32(tempAl[33].ToString());	//colarStyle
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[27] = System.Convert.ToSingle(tempAl[34].ToString());	//colarPrimR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[28] = System.Convert.ToSingle(tempAl[35].ToString());	//colarPrimG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[29] = System.Convert.ToSingle(tempAl[36].ToString());	//colarPrimB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[30] = System.Convert.ToSingle(tempAl[37].ToString());	//colarSecR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[31] = System.Convert.ToSingle(tempAl[38].ToString());	//colarSecG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[32] = System.Convert.ToSingle(tempAl[39].ToString());	//colarSecB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[33] = System.Convert.ToSingle(tempAl[40].ToString());	//colarTertR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[34] = System.Convert.ToSingle(tempAl[41].ToString());	//colarTertG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[35] = System.Convert.ToSingle(tempAl[42].ToString());	//colarTertB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[7] = System.Convert.ToInt32(tempAl[43].ToString());	//sleveStyle
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[36] = System.Convert.ToSingle(tempAl[44].ToString());	//slevePrimR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[37] = System.Convert.ToSingle(tempAl[45].ToString());	//slevePrimG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[38] = System.Convert.ToSingle(tempAl[46].ToString());	//slevePrimB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[39] = System.Convert.ToSingle(tempAl[47].ToString());	//sleveSecR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[40] = System.Convert.ToSingle(tempAl[48].ToString());	//sleveSecG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[41] = System.Convert.ToSingle(tempAl[49].ToString());	//sleveSecB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[42] = System.Convert.ToSingle(tempAl[50].ToString());	//sleveTertR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[43] = System.Convert.ToSingle(tempAl[51].ToString());	//sleveTertG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[44] = System.Convert.ToSingle(tempAl[52].ToString());	//sleveTertB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[8] = System.Convert.ToInt32(tempAl[53].ToString());	//numberStyle
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[45] = System.Convert.ToSingle(tempAl[54].ToString());	//numberPrimR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[46] = System.Convert.ToSingle(tempAl[55].ToString());	//numberPrimG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[47] = System.Convert.ToSingle(tempAl[56].ToString());	//numberPrimB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[48] = System.Convert.ToSingle(tempAl[57].ToString());	//numberSecR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[49] = System.Convert.ToSingle(tempAl[58].ToString());	//numberSecG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[50] = System.Convert.ToSingle(tempAl[59].ToString());	//numberSecB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[51] = System.Convert.ToSingle(tempAl[60].ToString());	//numberTertR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[52] = System.Convert.ToSingle(tempAl[61].ToString());	//numberTertG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[53] = System.Convert.ToSingle(tempAl[62].ToString());	//numberTertB
					// Waist trim has only a primary colour, three floats at 54..56. That is why
					// its picker count is 1 in the editor.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[9] = System.Convert.ToInt32(tempAl[63].ToString());	//waisttrimStyle
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[54] = System.Convert.ToSingle(tempAl[64].ToString());	//waisttrimPrimR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[55] = System.Convert.ToSingle(tempAl[65].ToString());	//waisttrimPrimG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[56] = System.Convert.ToSingle(tempAl[66].ToString());	//waisttrimPrimB
					// The sponsor parts read only a style and a primary colour here. Their
					// secondary and tertiary colours come from the tail of the SELECT list and are
					// stored at 87..110.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[10] = System.Convert.ToInt32(tempAl[67].ToString());	//sponsor_frontStyle
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[57] = System.Convert.ToSingle(tempAl[68].ToString());	//sponsor_frontPrimR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[58] = System.Convert.ToSingle(tempAl[69].ToString());	//sponsor_frontPrimG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[59] = System.Convert.ToSingle(tempAl[70].ToString());	//sponsor_frontPrimB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[11] = System.Convert.ToInt32(tempAl[71].ToString());	//sponsor_lower_backStyle
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[60] = System.Convert.ToSingle(tempAl[72].ToString());	//sponsor_lower_backPrimR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[61] = System.Convert.ToSingle(tempAl[73].ToString());	//sponsor_lower_backPrimG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[62] = System.Convert.ToSingle(tempAl[74].ToString());	//sponsor_lower_backPrimB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[12] = System.Convert.ToInt32(tempAl[75].ToString());	//sponsor_upper_backStyle
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[63] = System.Convert.ToSingle(tempAl[76].ToString());	//sponsor_upper_backPrimR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[64] = System.Convert.ToSingle(tempAl[77].ToString());	//sponsor_upper_backPrimG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[65] = System.Convert.ToSingle(tempAl[78].ToString());	//sponsor_upper_backPrimB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[13] = System.Convert.ToInt32(tempAl[79].ToString());	//sponsor_shortsStyle
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[66] = System.Convert.ToSingle(tempAl[80].ToString());	//sponsor_shortsPrimR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[67] = System.Convert.ToSingle(tempAl[81].ToString());	//sponsor_shortsPrimG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[68] = System.Convert.ToSingle(tempAl[82].ToString());	//sponsor_shortsPrimB
					// Both strings start empty; in live mode they are replaced below by hi and hf.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = string.Empty;	//file name
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[1] = string.Empty;	//slug
					// intdata[14] starts at 0 and becomes 1 only when a live-mode comparison below
					// fails.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[14] = 0;
					// Column 83 (otherStyle) goes to intdata[15], so intdata order does not follow
					// column order after the sponsor styles.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[15] = System.Convert.ToInt32(tempAl[83].ToString());	//other style
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[69] = System.Convert.ToSingle(tempAl[84].ToString());	//primR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[70] = System.Convert.ToSingle(tempAl[85].ToString());	//primG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[71] = System.Convert.ToSingle(tempAl[86].ToString());	//primB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[72] = System.Convert.ToSingle(tempAl[87].ToString());	//secR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[73] = System.Convert.ToSingle(tempAl[88].ToString());	//secG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[74] = System.Convert.ToSingle(tempAl[89].ToString());	//secB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[75] = System.Convert.ToSingle(tempAl[90].ToString());	//tertR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[76] = System.Convert.ToSingle(tempAl[91].ToString());	//tertG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[77] = System.Convert.ToSingle(tempAl[92].ToString());	//tertB
					// The sleeve sponsor style is stored at intdata[16], which is the slot that
					// the Sleeves sponsor item edits.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[16] = System.Convert.ToInt32(tempAl[93].ToString());	//sleveSponsorStyle
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[78] = System.Convert.ToSingle(tempAl[94].ToString());	//sleveSponsorPrimR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[79] = System.Convert.ToSingle(tempAl[95].ToString());	//sleveSponsorPrimG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[80] = System.Convert.ToSingle(tempAl[96].ToString());	//sleveSponsorPrimB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[81] = System.Convert.ToSingle(tempAl[97].ToString());	//sleveSponsorSecR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[82] = System.Convert.ToSingle(tempAl[98].ToString());	//sleveSponsorSecG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[83] = System.Convert.ToSingle(tempAl[99].ToString());	//sleveSponsorSecB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[84] = System.Convert.ToSingle(tempAl[100].ToString());	//sleveSponsorTertR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[85] = System.Convert.ToSingle(tempAl[101].ToString());	//sleveSponsorTertG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[86] = System.Convert.ToSingle(tempAl[102].ToString());	//sleveSponsorTertB
					// logoStyle goes to intdata[17], the slot that the Team logo item edits with
					// its 0-based range.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[17] = System.Convert.ToInt32(tempAl[103].ToString());	//logoStyle
					// Columns 104..127 are the sponsor secondary and tertiary blocks, copied in
					// order into floatdata 87..110, six floats per sponsor part.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[87] = System.Convert.ToSingle(tempAl[104].ToString());	//sponsor_frontSecR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[88] = System.Convert.ToSingle(tempAl[105].ToString());	//sponsor_frontSecG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[89] = System.Convert.ToSingle(tempAl[106].ToString());	//sponsor_frontSecB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[90] = System.Convert.ToSingle(tempAl[107].ToString());	//sponsor_frontTertR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[91] = System.Convert.ToSingle(tempAl[108].ToString());	//sponsor_frontTertG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[92] = System.Convert.ToSingle(tempAl[109].ToString());	//sponsor_frontTertB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[93] = System.Convert.ToSingle(tempAl[110].ToString());	//sponsor_lower_backSecR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[94] = System.Convert.ToSingle(tempAl[111].ToString());	//sponsor_lower_backSecG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[95] = System.Convert.ToSingle(tempAl[112].ToString());	//sponsor_lower_backSecB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[96] = System.Convert.ToSingle(tempAl[113].ToString());	//sponsor_lower_backTertR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[97] = System.Convert.ToSingle(tempAl[114].ToString());	//sponsor_lower_backTertG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[98] = System.Convert.ToSingle(tempAl[115].ToString());	//sponsor_lower_backTertB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[99] = System.Convert.ToSingle(tempAl[116].ToString());	//sponsor_upper_backSecR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[100] = System.Convert.ToSingle(tempAl[117].ToString());	//sponsor_upper_backSecG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[101] = System.Convert.ToSingle(tempAl[118].ToString());	//sponsor_upper_backSecB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[102] = System.Convert.ToSingle(tempAl[119].ToString());	//sponsor_upper_backTertR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[103] = System.Convert.ToSingle(tempAl[120].ToString());	//sponsor_upper_backTertG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[104] = System.Convert.ToSingle(tempAl[121].ToString());	//sponsor_upper_backTertB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[105] = System.Convert.ToSingle(tempAl[122].ToString());	//sponsor_shortsSecR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[106] = System.Convert.ToSingle(tempAl[123].ToString());	//sponsor_shortsSecG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[107] = System.Convert.ToSingle(tempAl[124].ToString());	//sponsor_shortsSecB
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[108] = System.Convert.ToSingle(tempAl[125].ToString());	//sponsor_shortsTertR
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[109] = System.Convert.ToSingle(tempAl[126].ToString());	//sponsor_shortsTertG
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].floatdata[110] = System.Convert.ToSingle(tempAl[127].ToString());	//sponsor_shortsTertB

					if(ui.isLiveGame){
						ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = tempAl[128].ToString();//hi
						ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[1] = tempAl[129].ToString();//hf
						// calcJerseyHash is called with the jersey id, and its result is compared
						// with both stored strings.
						string finalHash = calcJerseyHash(ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0]);
						if (finalHash != ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] && finalHash != ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[1]) {
							// Jersey rows use intdata[14] for the same hash-mismatch result. They
							// log only when the jersey belongs to the user's team.
							ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[14] = 1;
							// The log condition compares the jersey's teamid (intdata[1]) with
							// userTeamID, not the jersey id.
							if(ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1] == ui.userTeamID) {
								Debug.Log("tamper jerseys");
							}
						}
					}
				}
				
				// The displayteams slot is searched again here instead of reusing tempInt1, which
				// the coach block may have left pointing at displayteams or elsewhere.
				tempInt1 = -1;
				for(int i=0;i<ui.popupDataTable.Length;i++){
					if(ui.popupDataTable[i].name == "displayteams"){
						tempInt1 = i;
						break;
					}
				}
				// The initial kit is the selected team's jerseynum 1 row, and a 3D rebuild is
				// requested for it. If the team has none, the selection stays on row 0 and no
				// rebuild is requested.
				if(tempInt1>=0){
					for(int i=0;i<ui.popupDataTable[tempPopupTableIndex].dataRow.Length;i++){
						if(ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[1] == ui.popupDataTable[tempInt1].dataRow[ui.popupDataTable[tempInt1].selectedRow].intdata[0]
							&& ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[2] == 1){
							ui.popupDataTable[tempPopupTableIndex].selectedRow = i;
							// The rebuild block sits at the end of this same method, so the kit
							// may be built on this very pass if the throttle timer allows it.
							ui.popupUpdate3DTextures = true;
							break;
						}
					}
				}
			}
			
			//home/away jersey select
			tempPopupTableIndex = 7;
			// Row 0 is Home and row 1 is Alternate. The rebuild maps row 0 to jerseynum 1 and any
			// other row to 2.
			ui.popupDataTable[tempPopupTableIndex].name = "homeawayjerseyselect";
			// The two rows are fixed; the toggle buttons only ever switch between them.
			ui.popupDataTable[tempPopupTableIndex].numrows = 2;
			ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
			ui.popupDataTable[tempPopupTableIndex].dataRow = new tableRow[ui.popupDataTable[tempPopupTableIndex].numrows];
			for(int i=0;i<ui.popupDataTable[tempPopupTableIndex].numrows;i++){
				ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata = new string[1];
			}
			
			// Only "Home" is localised here. "Alternate" stays as written, and the kit title later
			// appends a localised "Jersey" to whichever label is selected.
			ui.popupDataTable[tempPopupTableIndex].dataRow[0].stringdata[0] = getLocalisedString("Home");
			ui.popupDataTable[tempPopupTableIndex].dataRow[1].stringdata[0] = "Alternate";
			
			// The Home/Alternate selection starts from the initially selected jersey: jerseynum 1
			// means Home, anything else means Alternate.
			for(int i=0;i<ui.popupDataTable.Length;i++){
				// This uses the first slot named alljerseys, which on this opening is slot 6 if
				// jerseys were found.
				if(ui.popupDataTable[i].name == "alljerseys"){
					// It reads jerseynum (intdata[2]) of the jersey chosen during loading.
					// jerseynum 1 selects Home and any other value selects Alternate.
					if(ui.popupDataTable[i].dataRow[ui.popupDataTable[i].selectedRow].intdata[2] == 1){
						ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
					}
					else{
						ui.popupDataTable[tempPopupTableIndex].selectedRow = 1;
					}
					break;
				}
			}
			
			//jersey item select
			tempPopupTableIndex = 8;
			// The row order here is tied to the index switches used when drawing the style and
			// colour controls. Reordering rows means updating both switches. Labels are localised
			// when drawn.
			ui.popupDataTable[tempPopupTableIndex].name = "jerseyitemselect";
			// There are 14 items, drawn as two columns of seven in the editor.
			ui.popupDataTable[tempPopupTableIndex].numrows = 14;
			ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
			ui.popupDataTable[tempPopupTableIndex].dataRow = new tableRow[ui.popupDataTable[tempPopupTableIndex].numrows];
			for(int i=0;i<ui.popupDataTable[tempPopupTableIndex].numrows;i++){
				ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata = new string[1];
			}
			
			// These English labels also serve as localisation keys: the item list and the
			// colour-picker titles pass them to getLocalisedString when drawing.
			ui.popupDataTable[tempPopupTableIndex].dataRow[0].stringdata[0] = "Jersey";
			ui.popupDataTable[tempPopupTableIndex].dataRow[1].stringdata[0] = "Shorts";
			ui.popupDataTable[tempPopupTableIndex].dataRow[2].stringdata[0] = "Socks";
			ui.popupDataTable[tempPopupTableIndex].dataRow[3].stringdata[0] = "Collar";
			ui.popupDataTable[tempPopupTableIndex].dataRow[4].stringdata[0] = "Sleeves";
			ui.popupDataTable[tempPopupTableIndex].dataRow[5].stringdata[0] = "Number";
			ui.popupDataTable[tempPopupTableIndex].dataRow[6].stringdata[0] = "Waist trim";
			ui.popupDataTable[tempPopupTableIndex].dataRow[7].stringdata[0] = "Front sponsor";
			ui.popupDataTable[tempPopupTableIndex].dataRow[8].stringdata[0] = "Low sponsor";
			ui.popupDataTable[tempPopupTableIndex].dataRow[9].stringdata[0] = "High sponsor";
			ui.popupDataTable[tempPopupTableIndex].dataRow[10].stringdata[0] = "Shorts sponsor";
			ui.popupDataTable[tempPopupTableIndex].dataRow[11].stringdata[0] = "Sleeves sponsor";
			ui.popupDataTable[tempPopupTableIndex].dataRow[12].stringdata[0] = "Team logo";
			ui.popupDataTable[tempPopupTableIndex].dataRow[13].stringdata[0] = "Other";
			
			//preferredpositions
			tempQString = "SELECT prefposid, prefposname FROM preferredpositions ORDER BY prefposid;";
			// Positions are loaded ordered by prefposid, so row order matches id order.
			ArrayList preferredpositions = new ArrayList();
			preferredpositions = ui.db.BasicQueryReturnArrayList(tempQString);
			if(preferredpositions.Count > 0){
				ArrayList tempAl = new ArrayList();
				tempPopupTableIndex = 9;
				ui.popupDataTable[tempPopupTableIndex].name = "preferredpositions";
				ui.popupDataTable[tempPopupTableIndex].numrows = preferredpositions.Count;
				ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
				ui.popupDataTable[tempPopupTableIndex].dataRow = new tableRow[ui.popupDataTable[tempPopupTableIndex].numrows];
				for(int i=0;i<preferredpositions.Count;i++){
					tempAl = (ArrayList) preferredpositions[i];
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata = new int[1];
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata = new string[1];
					// A position row holds intdata[0] prefposid and stringdata[0] the position
					// name.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = System.Convert.ToInt32(tempAl[0].ToString());
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = tempAl[1].ToString();
				}
			}
			
			//players
			tempInt1 = -1;
			// The displayteams slot is looked up by name. Its team ids build the player filter, so
			// only players of loaded teams are read.
			for(int i=0;i<ui.popupDataTable.Length;i++){
				if(ui.popupDataTable[i].name == "displayteams"){
					tempInt1 = i;
					break;
				}
			}
			if(tempInt1 >= 0){
				// Produces, for example, "teamid = 3 OR teamid = 7 ". The trailing space is needed
				// because "ORDER BY" is appended directly after.
				string teamidsString = string.Empty;
				for(int i=0;i<ui.popupDataTable[tempInt1].dataRow.Length;i++){
					teamidsString = teamidsString+"teamid = "+ui.popupDataTable[tempInt1].dataRow[i].intdata[0].ToString();
					// The last id gets a trailing space and every other id gets " OR ". For
					// example, teams 3 and 7 give "teamid = 3 OR teamid = 7 ".
					if(i == ui.popupDataTable[tempInt1].dataRow.Length-1){
						teamidsString = teamidsString+" ";
					}
					else{
						teamidsString = teamidsString+" OR ";
					}
				}
				
				// Ordering by teamid then playerid decides which player the selection snaps to
				// when the team changes.
				tempQString = "SELECT playerid, teamid, firstname, surname, trycelebration,"+
					"age, height, weight, speed, acceleration, awareness, discipline, fitness,"+
					"tackling, agility, elusiveness, fend, breaktackle, strength, handling,"+
					"highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,"+
					"passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,"+
					"country, retirementage, prefposid, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, "+
					"skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert,"+
					"eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard,"+
					"headgear, headgearPrimR, headgearPrimG, headgearPrimB, headgearSecR, headgearSecG, headgearSecB, wristtape, legtape "+
					"FROM players WHERE "+teamidsString+"ORDER BY teamid, playerid;";

				// The live query appends hi and hf after the same 66 columns, so they are read at
				// indices 66 and 67.
				if(ui.isLiveGame){
					tempQString = "SELECT playerid, teamid, firstname, surname, trycelebration,"+
						"age, height, weight, speed, acceleration, awareness, discipline, fitness,"+
						"tackling, agility, elusiveness, fend, breaktackle, strength, handling,"+
						"highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,"+
						"passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,"+
						"country, retirementage, prefposid, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, "+
						"skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert,"+
						"eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard,"+
						"headgear, headgearPrimR, headgearPrimG, headgearPrimB, headgearSecR, headgearSecG, headgearSecB, wristtape, legtape, hi, hf "+
					"FROM players WHERE "+teamidsString+"ORDER BY teamid, playerid;";
				}

				ArrayList displayPlayers = new ArrayList();
				displayPlayers = ui.db.BasicQueryReturnArrayList(tempQString);
				if(displayPlayers.Count >= 0){
					ArrayList tempAl = new ArrayList();
					
					// tempInt1 is reused here as the popupPlayerTable slot, always 0 for this
					// popup.
					tempInt1 = 0;
					// Players go into popupPlayerTable slot 0, which is found by the name
					// "displayplayers" when drawing.
					ui.popupPlayerTable[tempInt1].name = "displayplayers";
					// The players array is reallocated on each opening, so player edits from an
					// earlier opening are discarded.
					ui.popupPlayerTable[tempInt1].numPlayers = displayPlayers.Count;
					ui.popupPlayerTable[tempInt1].players = new playerData[ui.popupPlayerTable[tempInt1].numPlayers];
					// The player selection starts at 0 and is snapped during drawing to the first
					// player of the selected team.
					ui.popupPlayerTable[tempInt1].selectedRow = 0;
					for(int i=0;i<ui.popupPlayerTable[tempInt1].numPlayers;i++){
						//get player table data
						tempAl = (ArrayList) displayPlayers[i];
						ui.popupPlayerTable[tempInt1].players[i].tempintarray1 = new int[1];
						ui.popupPlayerTable[tempInt1].players[i].tempintarray1[0] = 0;
						
						// Column 0 is the player id. It is used to look up the portrait file name
						// and, in live mode, the comparison value.
						ui.popupPlayerTable[tempInt1].players[i].ID = System.Convert.ToInt32(tempAl[0].ToString());
						// The team id goes into leagueTeamID, which the player list compares with
						// the selected team's intdata[0] to decide which players are shown.
						ui.popupPlayerTable[tempInt1].players[i].leagueTeamID = System.Convert.ToInt32(tempAl[1].ToString());
						ui.popupPlayerTable[tempInt1].players[i].firstname = tempAl[2].ToString();
						ui.popupPlayerTable[tempInt1].players[i].lastname = tempAl[3].ToString();
						// trycelebration holds a celebration id. The editor expects ids 1..16 to
						// match the trycelebrations table built below.
						ui.popupPlayerTable[tempInt1].players[i].trycelebration = System.Convert.ToInt32(tempAl[4].ToString());
						// age is an int; height, weight and the skill attributes that follow are
						// floats.
						ui.popupPlayerTable[tempInt1].players[i].attributes.age = System.Convert.ToInt32(tempAl[5].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.height = System.Convert.ToSingle(tempAl[6].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.weight = System.Convert.ToSingle(tempAl[7].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.speed = System.Convert.ToSingle(tempAl[8].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.acceleration = System.Convert.ToSingle(tempAl[9].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.awareness = System.Convert.ToSingle(tempAl[10].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.discipline = System.Convert.ToSingle(tempAl[11].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.fitness = System.Convert.ToSingle(tempAl[12].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.tackling = System.Convert.ToSingle(tempAl[13].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.agility = System.Convert.ToSingle(tempAl[14].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.elusiveness = System.Convert.ToSingle(tempAl[15].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.fend = System.Convert.ToSingle(tempAl[16].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.breaktackle = System.Convert.ToSingle(tempAl[17].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.strength = System.Convert.ToSingle(tempAl[18].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.handling = System.Convert.ToSingle(tempAl[19].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.highball = System.Convert.ToSingle(tempAl[20].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.lineoutjumping = System.Convert.ToSingle(tempAl[21].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.lineoutthrow = System.Convert.ToSingle(tempAl[22].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.rucking = System.Convert.ToSingle(tempAl[23].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.scrummaging = System.Convert.ToSingle(tempAl[24].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.form = System.Convert.ToSingle(tempAl[25].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.passing = System.Convert.ToSingle(tempAl[26].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.kicking = System.Convert.ToSingle(tempAl[27].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.goalkicking = System.Convert.ToSingle(tempAl[28].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.finesse = System.Convert.ToSingle(tempAl[29].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.injury = System.Convert.ToSingle(tempAl[30].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.offloads = System.Convert.ToSingle(tempAl[31].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.bodyfat = System.Convert.ToSingle(tempAl[32].ToString());
						ui.popupPlayerTable[tempInt1].players[i].attributes.leadership = System.Convert.ToSingle(tempAl[33].ToString());
						// Column 34 is the player's country name, shown in the player row but not
						// edited here.
						ui.popupPlayerTable[tempInt1].players[i].country = tempAl[34].ToString();
						// retirementage is stored into reitrementAge as an int, and the preferred
						// position id follows.
						ui.popupPlayerTable[tempInt1].players[i].reitrementAge = System.Convert.ToInt32(tempAl[35].ToString());
						ui.popupPlayerTable[tempInt1].players[i].prefposID = System.Convert.ToInt32(tempAl[36].ToString());
						ui.popupPlayerTable[tempInt1].players[i].uniqueTrainingFracPhysAtt = System.Convert.ToSingle(tempAl[37].ToString());
						ui.popupPlayerTable[tempInt1].players[i].uniqueTrainingFracSkills = System.Convert.ToSingle(tempAl[38].ToString());
						// The appearance fields are ints, except the PosVert positions and
						// headgear colours, which are floats.
						ui.popupPlayerTable[tempInt1].players[i].appearance.skinColor = System.Convert.ToInt32(tempAl[39].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.baseNum = System.Convert.ToInt32(tempAl[40].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.face = System.Convert.ToInt32(tempAl[41].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.lips = System.Convert.ToInt32(tempAl[42].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.lipsPosVert = System.Convert.ToSingle(tempAl[43].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.ears = System.Convert.ToInt32(tempAl[44].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.eyeColor = System.Convert.ToInt32(tempAl[45].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.eyes = System.Convert.ToInt32(tempAl[46].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.eyesPosVert = System.Convert.ToSingle(tempAl[47].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.eyebrows = System.Convert.ToInt32(tempAl[48].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.nose = System.Convert.ToInt32(tempAl[49].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.nosePosVert = System.Convert.ToSingle(tempAl[50].ToString());
						// hasHair and hair are edited together through one combined hair-style
						// index in the player details.
						ui.popupPlayerTable[tempInt1].players[i].appearance.hasHair = System.Convert.ToInt32(tempAl[51].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.hairColor = System.Convert.ToInt32(tempAl[52].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.hair = System.Convert.ToInt32(tempAl[53].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.wrinkles = System.Convert.ToInt32(tempAl[54].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.stubble = System.Convert.ToInt32(tempAl[55].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.beard = System.Convert.ToInt32(tempAl[56].ToString());
						// headgear is treated as 0 or 1 by the editor; its two colours are loaded
						// but not edited here.
						ui.popupPlayerTable[tempInt1].players[i].appearance.headgear = System.Convert.ToInt32(tempAl[57].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.headgearPrimR = System.Convert.ToSingle(tempAl[58].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.headgearPrimG = System.Convert.ToSingle(tempAl[59].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.headgearPrimB = System.Convert.ToSingle(tempAl[60].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.headgearSecR = System.Convert.ToSingle(tempAl[61].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.headgearSecG = System.Convert.ToSingle(tempAl[62].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.headgearSecB = System.Convert.ToSingle(tempAl[63].ToString());

						ui.popupPlayerTable[tempInt1].players[i].appearance.wristtape = System.Convert.ToInt32(tempAl[64].ToString());
						ui.popupPlayerTable[tempInt1].players[i].appearance.legtape = System.Convert.ToInt32(tempAl[65].ToString());
						// The portrait file name comes from get_player_image_file_name for this
						// player's id. It names a bundled 150x150 image looked up when the
						// portrait is rebuilt.
						ui.popupPlayerTable[tempInt1].players[i].player_image_file = get_player_image_file_name(ui.popupPlayerTable[tempInt1].players[i].ID);
						ui.popupPlayerTable[tempInt1].players[i].hi = string.Empty;
						ui.popupPlayerTable[tempInt1].players[i].hf = string.Empty;

						// tampered defaults to false and is changed only by the live-mode
						// comparison below.
						ui.popupPlayerTable[tempInt1].players[i].tampered = false;

						if(ui.isLiveGame) {
							// In live mode columns 66 and 67 hold hi and hf; outside live mode
							// both stay empty.
							ui.popupPlayerTable[tempInt1].players[i].hi = tempAl[66].ToString();
							ui.popupPlayerTable[tempInt1].players[i].hf = tempAl[67].ToString();
							string finalHash = calcPlayerHash(ui.popupPlayerTable[tempInt1].players[i].ID);
							// Same two-value hash rule for players: tampered is set only when
							// calcPlayerHash matches neither hi nor hf. Outside a live game it
							// always stays false.
							if (finalHash != ui.popupPlayerTable[tempInt1].players[i].hi && finalHash != ui.popupPlayerTable[tempInt1].players[i].hf) {
								ui.popupPlayerTable[tempInt1].players[i].tampered = true;
								// Unlike teams and jerseys, every mismatched player is logged, not
								// only those of the user's team.
								Debug.Log("tamper players");
							}
						}
					}
				}
			}
			
			//player countries
			tempPopupTableIndex = 10;
			// Player countries get their own list; its selection is not matched to any stored
			// value here.
			ui.popupDataTable[tempPopupTableIndex].name = "playercountry";
			// The row count follows ui.countries.Length, so all three country tables have the same
			// rows in the same order.
			ui.popupDataTable[tempPopupTableIndex].numrows = ui.countries.Length;
			ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
			ui.popupDataTable[tempPopupTableIndex].dataRow = new tableRow[ui.popupDataTable[tempPopupTableIndex].numrows];
			for(int i=0;i<ui.popupDataTable[tempPopupTableIndex].numrows;i++){
				ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata = new string[1];
				ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = ui.countries[i].name;
			}
			
			//coach countries
			tempPopupTableIndex = 11;
			// The coach country table is rebuilt like the team one and then matched to the
			// selected team's coach country.
			ui.popupDataTable[tempPopupTableIndex].name = "coachcountry";
			ui.popupDataTable[tempPopupTableIndex].numrows = ui.countries.Length;
			ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
			ui.popupDataTable[tempPopupTableIndex].dataRow = new tableRow[ui.popupDataTable[tempPopupTableIndex].numrows];
			for(int i=0;i<ui.popupDataTable[tempPopupTableIndex].numrows;i++){
				ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata = new string[1];
				ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = ui.countries[i].name;
			}
			tempInt1 = -1;
			for(int i=0;i<ui.popupDataTable.Length;i++){
				if(ui.popupDataTable[i].name == "displayteams"){
					tempInt1 = i;
					break;
				}
			}
			if(tempInt1>=0){
				for(int i=0;i<ui.popupDataTable[tempPopupTableIndex].dataRow.Length;i++){
					// stringdata[10] of the selected team was filled by the coach join. With no
					// coach match it is empty and the selection stays on row 0.
					if(ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] == ui.popupDataTable[tempInt1].dataRow[ui.popupDataTable[tempInt1].selectedRow].stringdata[10]){
						ui.popupDataTable[tempPopupTableIndex].selectedRow = i;
						break;
					}
				}
			}
			
			//player try celebrations
			tempPopupTableIndex = 12;
			// Row k holds celebration id k+1, and that id is what players.trycelebration stores.
			// numrows must equal the number of branches below. Row 0 (id 1, "None") is the
			// fallback for unknown ids.
			ui.popupDataTable[tempPopupTableIndex].name = "trycelebrations";
			// There are 16 celebration rows, built by index below; each row's id is its index plus
			// one.
			ui.popupDataTable[tempPopupTableIndex].numrows = 16;
			ui.popupDataTable[tempPopupTableIndex].selectedRow = 0;
			ui.popupDataTable[tempPopupTableIndex].dataRow = new tableRow[ui.popupDataTable[tempPopupTableIndex].numrows];
			for(int i=0;i<ui.popupDataTable[tempPopupTableIndex].numrows;i++){
				ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata = new int[1];
				ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata = new string[1];
				if(i==0){
					// Row 0 holds id 1 with the label "None".
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 1;
					// Labels here are localised once, at load time, unlike the jersey items, which
					// are localised on every draw. A language change therefore shows here only on
					// the next opening.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("None");
				}
				if(i==1){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 2;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Point to the sky");
				}
				if(i==2){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 3;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Hogan flex");
				}
				if(i==3){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 4;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Point to the crowd");
				}
				if(i==4){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 5;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Bicep flex");
				}
				if(i==5){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 6;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Shadow boxing");
				}
				if(i==6){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 7;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Chest tap");
				}
				if(i==7){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 8;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Excited");
				}
				if(i==8){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 9;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Fold arms");
				}
				if(i==9){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 10;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Greatest");
				}
				if(i==10){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 11;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Crane kick");
				}
				if(i==11){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 12;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Pump up the crowd");
				}
				if(i==12){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 13;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Salute");
				}
				if(i==13){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 14;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Throwdown");
				}
				if(i==14){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 15;
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("X with arms");
				}
				if(i==15){
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].intdata[0] = 16;
					// Row 15 holds id 16, the highest id. A stored id above 16 finds no row and
					// falls back to id 1 when the player is shown.
					ui.popupDataTable[tempPopupTableIndex].dataRow[i].stringdata[0] = getLocalisedString("Chest beating");
				}
			}
		}
		
		// Everything below runs on every pass, drawing from the tables loaded above.
		Rect tempRect1 = new Rect(ui.popupRect);
		// tempRect1 keeps the whole popup bounds for the header and footer, which are drawn
		// outside the scroll view.
		Rect tempRect2;
		tempRect2 = new Rect();
		Rect tempRect3;
		tempRect3 = new Rect();
		Rect tempRect4;
		tempRect4 = new Rect();
		Rect tempRect5;
		tempRect5 = new Rect();
		string tempString1 = string.Empty;
		
		//main panel
		GUI.DrawTexture(tempRect1, blackTex);
		
		//draw header
		tempRect2 = tempRect1;
		// The header is 40 px high, taken from popupHeaderHeight set at load time.
		tempRect2.height = ui.popupHeaderHeight;
		GUI.DrawTexture(tempRect2, genTex10);
		tempRect3 = tempRect2;
		tempRect3.y = tempRect3.y+tempRect3.height;
		tempRect3.height = 1.0f;
		// A 1-px red line along the header's bottom edge (y + height - 1).
		tempRect3.y = tempRect3.y-tempRect3.height;
		GUI.DrawTexture(tempRect3, redTex);
		
		// The popup title is localised on every pass.
		tempString1 = getLocalisedString("Customisation");
		tempRect3 = tempRect2;
		tempRect3.y = tempRect3.y+10.0f;
		tempRect3.x = tempRect3.x+10.0f;
		// The title is inset 10 px from the header's top-left corner.
		GUI.Label(tempRect3, tempString1, "customStyle14");
		
		//sort out scrolling popup content
		ui.popupScrollViewVector = GUI.BeginScrollView (ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);
		// Until EndScrollView, rects are in scroll-content coordinates. That is why the colour
		// picker and camera code later subtract ui.popupScrollViewVector.y.
		tempRect2 = ui.popupViewPortRect;
		
		// Defaults to slot 0 if no table is named allcomps.
		tempInt1 = 0;
		for(int i=0;i<ui.popupDataTable.Length;i++){
			// This is the first table named allcomps. Its selected league decides which teams the
			// list shows.
			if(ui.popupDataTable[i].name == "allcomps"){
				tempInt1 = i;
				break;
			}
		}		
		
		//headers
		tempRect2.x = ui.popupViewPortRect.x;
		// A 35-px band is drawn at the top of the scrolling content, with a red line along its
		// bottom edge.
		tempRect2.width = ui.popupViewPortRect.width;
		tempRect2.height = 35.0f;
		GUI.DrawTexture(tempRect2, genTex15);
		tempRect3 = tempRect2;
		tempRect3.x = tempRect3.x+10.0f;
		tempRect3.width = 400.0f;
		GUI.Label(tempRect3, string.Empty, "customStyle6");
		tempRect3 = tempRect2;
		tempRect3.y = tempRect3.y+tempRect3.height;
		tempRect3.height = 1.0f;
		tempRect3.y = tempRect3.y-tempRect3.height;
		GUI.DrawTexture(tempRect3, redTex);

		// The team rows start directly below the 35-px band.
		tempRect2.y = tempRect2.y+tempRect2.height;
		
		// tempInt2 holds the displayteams slot for the rest of the drawing. Most of the edits
		// below write into its rows.
		int tempInt2 = 0;
		for(int i=0;i<ui.popupDataTable.Length;i++){
			if(ui.popupDataTable[i].name == "displayteams"){
				tempInt2 = i;
				break;
			}
		}
		
		// Only teams flagged as listed and belonging to the selected comp get a row.
		for(int i=0;i<ui.popupDataTable[tempInt2].numrows;i++){
			// The comp id comes from allcomps' selected row. This method never changes that
			// selection after loading, so the shown comp is the one chosen at load.
			if(ui.popupDataTable[tempInt2].dataRow[i].intdata[12] == 1 && ui.popupDataTable[tempInt2].dataRow[i].intdata[1] == ui.popupDataTable[tempInt1].dataRow[ui.popupDataTable[tempInt1].selectedRow].intdata[0]){
				// Each team row is 40 px high and spans the full viewport width.
				tempRect2.height = 40.0f;
				tempRect2.x = ui.popupViewPortRect.x;
				tempRect2.width = ui.popupViewPortRect.width;
				GUI.DrawTexture(tempRect2, genTex11);
				// Selecting a team resyncs the team and coach country lists to that team's stored
				// strings. A list with no matching entry keeps its previous selection.
				if(GUI.Button(tempRect2, GUIContent.none, "customStyle4")){
					// The button covers the whole row and is drawn before the label, so a click
					// anywhere on the row selects the team. A label does not take clicks.
					ui.popupDataTable[tempInt2].selectedRow = i;

					//update team country
					int tempInt3 = -1;
					for(int j=0;j<ui.popupDataTable.Length;j++){
						if(ui.popupDataTable[j].name == "teamcountry"){
							tempInt3 = j;
							break;
						}
					}		
					if(tempInt3>=0){
						for(int j=0;j<ui.popupDataTable[tempInt3].dataRow.Length;j++){
							// The clicked team's stored country string, stringdata[6], is compared
							// by exact name.
							if(ui.popupDataTable[tempInt3].dataRow[j].stringdata[0] == ui.popupDataTable[tempInt2].dataRow[i].stringdata[6]){
								ui.popupDataTable[tempInt3].selectedRow = j;
								break;
							}
						}
					}

					//update coach country
					tempInt3 = -1;
					for(int j=0;j<ui.popupDataTable.Length;j++){
						if(ui.popupDataTable[j].name == "coachcountry"){
							tempInt3 = j;
							break;
						}
					}		
					if(tempInt3>=0){
						for(int j=0;j<ui.popupDataTable[tempInt3].dataRow.Length;j++){
							// The coach country is resynced from stringdata[10], which the coach
							// join filled at load time.
							if(ui.popupDataTable[tempInt3].dataRow[j].stringdata[0] == ui.popupDataTable[tempInt2].dataRow[i].stringdata[10]){
								ui.popupDataTable[tempInt3].selectedRow = j;
								break;
							}
						}
					}
					
					// The new team needs its kit, flag and portrait rebuilt.
					ui.popupUpdate3DTextures = true;
					// The portrait rebuild waits until the selected player's details are drawn.
					// That happens once the player selection snaps to the new team's first player.
					ui.forceCustAvatarUpdate = true;
				}

				tempRect3 = tempRect2;
				tempRect3.y = tempRect3.y+tempRect3.height;
				tempRect3.height = 1.0f;
				tempRect3.y = tempRect3.y-tempRect3.height;
				// A 1-px white separator runs along the bottom of each team row.
				GUI.DrawTexture(tempRect3, whiteTex);
				
				tempRect3 = tempRect2;
				tempRect3.width = 175.0f;
				tempRect3.x = tempRect3.x+10.0f;
				// The row label joins city and nickname with a space and is 175 px wide, inset 10
				// px.
				GUI.Label(tempRect3, ui.popupDataTable[tempInt2].dataRow[i].stringdata[0]+" "+ui.popupDataTable[tempInt2].dataRow[i].stringdata[1], "customStyle6");
				
				//draw custom team elements under selected row
				tempRect2.y = tempRect2.y+tempRect2.height;
				//selected row highlight
				if(ui.popupDataTable[tempInt2].selectedRow == i){
					// The expanded area under the selected team holds the name/country box and
					// coach box in a 245-px left column, and the kit, flag and preview to the
					// right.
					tempRect2.height = 565.0f;

					// tempRect2 now spans the 565-px expanded area. The left column, kit panel and
					// camera rect are all placed relative to its top.
					GUI.DrawTexture(tempRect2, blackTex);

					// The name-and-country box starts 5 px in and 10 px down, and is 245 px wide
					// and 352.5 px high.
					Rect tempOutlineBox = tempRect2;
					tempOutlineBox = tempRect2;
					tempOutlineBox.x = tempRect2.x+5.0f;
					tempOutlineBox.y = tempRect2.y+10.0f;
					tempOutlineBox.width = 245.0f;
					tempOutlineBox.height = 352.5f;
					GUI.DrawTexture(tempOutlineBox, blackTex);

					//teamname/team city selection
					//boxes
					//outline
					Rect tempOutlineBox2 = tempOutlineBox;
					// Each box is outlined with four 1-px white strips, then given a 22-px title
					// bar outlined the same way.
					tempOutlineBox2.height = 1.0f;
					// This is the top strip; the next lines move the same 1-px rect to the bottom
					// edge, then a 1-px-wide rect to the left and right edges.
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2.y = tempOutlineBox.y+tempOutlineBox.height-tempOutlineBox2.height;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2 = tempOutlineBox;
					tempOutlineBox2.width = 1.0f;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2.x = tempOutlineBox.x+tempOutlineBox.width-tempOutlineBox2.width;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2 = tempOutlineBox;
					tempOutlineBox2.height = 22.0f;
					// The 22-px title bar is drawn over the top of the box with its own outline.
					GUI.DrawTexture(tempOutlineBox2, genTex02);
					Rect tempOutlineBox3 = tempOutlineBox2;
					Rect tempOutlineBox4;
					tempOutlineBox3.height = 1.0f;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3.y = tempOutlineBox2.y+tempOutlineBox2.height-tempOutlineBox3.height;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.width = 1.0f;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3.x = tempOutlineBox2.x+tempOutlineBox2.width-tempOutlineBox3.width;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.x = tempOutlineBox3.x+10.0f;
					// The title reads city, nickname and country from the team row, so clicks in
					// the lists below show in it on the next pass.
					GUI.Label(tempOutlineBox3, ui.popupDataTable[tempInt2].dataRow[i].stringdata[0]+" "+ui.popupDataTable[tempInt2].dataRow[i].stringdata[1]+" - "+ui.popupDataTable[tempInt2].dataRow[i].stringdata[6], "customStyle6");
					//team nick name and city
					tempOutlineBox2.y = tempOutlineBox2.y+tempOutlineBox2.height+5.0f;
					// The city list fills down to 350 px below the box top. With the 22-px title
					// and 5-px gap it starts at 27 px, so its height is 350 - 27 = 323 px.
					tempOutlineBox2.height = 350.0f-(tempOutlineBox2.y-tempOutlineBox.y);
					tempOutlineBox2.width = tempOutlineBox.width*0.85f;
					// Lists are 85% of the box width and centred. For a 245-px box that is 208.25
					// px with an 18.375-px inset on each side.
					tempOutlineBox2.x = tempOutlineBox.x+(tempOutlineBox.width*0.5f)-(tempOutlineBox2.width*0.5f);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.height = 21.0f;
					// Each button is 21 px high, narrower than the list by the scrollbar width,
					// and shifted 5 px right.
					tempOutlineBox3.width = tempOutlineBox2.width - ui.scrollBarwidth;
					tempOutlineBox3.x = tempOutlineBox2.x+5.0f;
					// The content rect passed in is the one measured on the previous pass; it is
					// recalculated after the loop. On the first pass after opening it still holds
					// whatever was stored before.
					ui.teamcitysScrollViewVector = GUI.BeginScrollView(tempOutlineBox2, ui.teamcitysScrollViewVector, ui.teamcitysTotConentRect);
					// All cities are drawn on every pass; BeginScrollView clips the ones outside
					// the visible part of the list.
					for(int k = 0; k < ui.teamcitys.Length; k++){
						if(k == ui.teamcitysSelectedRow){
							ui.tempStyleString = "customStyle28";
						}
						else{
							ui.tempStyleString = "customStyle7";
						}
						// A click writes the city straight into the team row, and the box title
						// shows it on the next pass.
						if(GUI.Button(tempOutlineBox3, ui.teamcitys[k], ui.tempStyleString)){
							// The highlight comes from teamcitysSelectedRow, which is set on click
							// and, in live mode, at load. Selecting another team does not reset
							// it.
							ui.teamcitysSelectedRow = k;
							ui.popupDataTable[tempInt2].dataRow[i].stringdata[0] = ui.teamcitys[k];
						}
						tempOutlineBox3.y = tempOutlineBox3.y + tempOutlineBox3.height;
					}
					// Content height is rows × 21 + 5. For example, 30 cities give 635 px. The
					// width is reduced by the scrollbar plus 5 px so the content never exceeds the
					// view and no horizontal scrollbar appears.
					ui.teamcitysTotConentRect = tempOutlineBox2;
					ui.teamcitysTotConentRect.height = (tempOutlineBox3.y-tempOutlineBox2.y)+5.0f;
					ui.teamcitysTotConentRect.width = ui.teamcitysTotConentRect.width-ui.scrollBarwidth-5.0f;
					GUI.EndScrollView();
					// A 1-px white line is drawn 4 px below the list, inset 2 px from each side of
					// the box.
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.y = tempOutlineBox3.y+tempOutlineBox3.height+4.0f;
					tempOutlineBox3.x = tempOutlineBox.x+2.0f;
					tempOutlineBox3.width = tempOutlineBox.width - 4.0f;
					tempOutlineBox3.height = 1.0f;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					
					// The nickname list sits 5 px below the city list and is fixed at 75 px, room
					// for about three and a half 21-px rows.
					tempOutlineBox2.y = tempOutlineBox2.y+tempOutlineBox2.height+5.0f;
					tempOutlineBox2.height = 75.0f;
					tempOutlineBox2.width = tempOutlineBox.width*0.85f;
					tempOutlineBox2.x = tempOutlineBox.x+(tempOutlineBox.width*0.5f)-(tempOutlineBox2.width*0.5f);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.height = 21.0f;
					tempOutlineBox3.width = tempOutlineBox2.width - ui.scrollBarwidth;
					tempOutlineBox3.x = tempOutlineBox2.x+5.0f;
					// The nickname list keeps its own scroll vector and its own content rect from
					// the previous pass.
					ui.teamnamesScrollViewVector = GUI.BeginScrollView(tempOutlineBox2, ui.teamnamesScrollViewVector, ui.teamnamesTotConentRect);
					for(int k = 0; k < ui.teamnames.Length; k++){
						if(k == ui.teamnamesSelectedRow){
							ui.tempStyleString = "customStyle28";
						}
						else{
							ui.tempStyleString = "customStyle7";
						}
						if(GUI.Button(tempOutlineBox3, ui.teamnames[k], ui.tempStyleString)){
							ui.teamnamesSelectedRow = k;
							// Same for the nickname, stored in stringdata[1].
							ui.popupDataTable[tempInt2].dataRow[i].stringdata[1] = ui.teamnames[k];
						}
						tempOutlineBox3.y = tempOutlineBox3.y + tempOutlineBox3.height;
					}
					ui.teamnamesTotConentRect = tempOutlineBox2;
					ui.teamnamesTotConentRect.height = (tempOutlineBox3.y-tempOutlineBox2.y)+5.0f;
					ui.teamnamesTotConentRect.width = ui.teamnamesTotConentRect.width-ui.scrollBarwidth-5.0f;
					GUI.EndScrollView();
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.y = tempOutlineBox3.y+tempOutlineBox3.height+4.0f;
					tempOutlineBox3.x = tempOutlineBox.x+2.0f;
					tempOutlineBox3.width = tempOutlineBox.width - 4.0f;
					tempOutlineBox3.height = 1.0f;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);

					// The team country table is found by name on every pass; if it is missing, the
					// country list is not drawn.
					int tempInt3 = -1;
					for(int j=0;j<ui.popupDataTable.Length;j++){
						if(ui.popupDataTable[j].name == "teamcountry"){
							tempInt3 = j;
							break;
						}
					}		
					if(tempInt3>=0){
						//team country
						//countries list
						tempOutlineBox2.y = tempOutlineBox2.y+tempOutlineBox2.height+5.0f;
						// The country list takes 85% of whatever height is left in the box and is
						// centred in it. For example, 52.5 px left gives a 44.625-px list offset
						// by 3.9375 px.
						float extraHeight = (tempOutlineBox.y+tempOutlineBox.height)-tempOutlineBox2.y;
						tempOutlineBox2.height = extraHeight*0.85f;
						tempOutlineBox2.y = tempOutlineBox2.y+(extraHeight*0.5f)-(tempOutlineBox2.height*0.5f);
						tempOutlineBox2.width = tempOutlineBox.width*0.85f;
						tempOutlineBox2.x = tempOutlineBox.x+(tempOutlineBox.width*0.5f)-(tempOutlineBox2.width*0.5f);
						tempOutlineBox3 = tempOutlineBox2;
						tempOutlineBox3.height = 21.0f;
						tempOutlineBox3.width = tempOutlineBox2.width - ui.scrollBarwidth;
						tempOutlineBox3.x = tempOutlineBox2.x+5.0f;
						// Each country table keeps its own scrollViewVector and content rect,
						// measured on the previous pass.
						ui.popupDataTable[tempInt3].scrollViewVector = GUI.BeginScrollView(tempOutlineBox2, ui.popupDataTable[tempInt3].scrollViewVector, ui.popupDataTable[tempInt3].totConentRect);
						// Every country name is drawn as a 21-px button, so the content height
						// grows with ui.countries.Length.
						for(int j = 0; j < ui.popupDataTable[tempInt3].dataRow.Length; j++){
							if(j == ui.popupDataTable[tempInt3].selectedRow){
								ui.tempStyleString = "customStyle28";
							}
							else{
								ui.tempStyleString = "customStyle7";
							}
							if(GUI.Button(tempOutlineBox3, ui.popupDataTable[tempInt3].dataRow[j].stringdata[0], ui.tempStyleString)){
								// The row index is kept apart from the stored string. Switching
								// teams resyncs it by name in the team-row click handler.
								ui.popupDataTable[tempInt3].selectedRow = j;
								// Stores the chosen name as the team's country string.
								ui.popupDataTable[tempInt2].dataRow[i].stringdata[6] = ui.popupDataTable[tempInt3].dataRow[j].stringdata[0];
							}
							tempOutlineBox3.y = tempOutlineBox3.y + tempOutlineBox3.height;
						}
						ui.popupDataTable[tempInt3].totConentRect = tempOutlineBox2;
						ui.popupDataTable[tempInt3].totConentRect.height = (tempOutlineBox3.y-tempOutlineBox2.y)+5.0f;
						ui.popupDataTable[tempInt3].totConentRect.width = ui.popupDataTable[tempInt3].totConentRect.width-ui.scrollBarwidth-5.0f;
						GUI.EndScrollView();
					}
					
					//coach info
					tempOutlineBox.x = tempRect2.x+5.0f;
					// The coach box sits 10 px below the name box, 352.5 + 10 = 362.5 px below the
					// name box's top, and uses the same 245-px width.
					tempOutlineBox.y = tempOutlineBox.y+tempOutlineBox.height+10.0f;
					tempOutlineBox.width = 245.0f;
					tempOutlineBox.height = 232.5f;
					GUI.DrawTexture(tempOutlineBox, blackTex);
					tempOutlineBox2 = tempOutlineBox;
					tempOutlineBox2.height = 1.0f;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2.y = tempOutlineBox.y+tempOutlineBox.height-tempOutlineBox2.height;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2 = tempOutlineBox;
					tempOutlineBox2.width = 1.0f;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2.x = tempOutlineBox.x+tempOutlineBox.width-tempOutlineBox2.width;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2 = tempOutlineBox;
					tempOutlineBox2.height = 22.0f;
					GUI.DrawTexture(tempOutlineBox2, genTex02);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.height = 1.0f;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3.y = tempOutlineBox2.y+tempOutlineBox2.height-tempOutlineBox3.height;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.width = 1.0f;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3.x = tempOutlineBox2.x+tempOutlineBox2.width-tempOutlineBox3.width;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.x = tempOutlineBox3.x+10.0f;
					tempOutlineBox3.width = tempOutlineBox3.width-10.0f;
					// The coach title shows first name, surname and country from the team row, so
					// typing in the fields below updates it on the next pass.
					GUI.Label(tempOutlineBox3, getLocalisedString("Coach")+" - "+ui.popupDataTable[tempInt2].dataRow[i].stringdata[7]+" "+ui.popupDataTable[tempInt2].dataRow[i].stringdata[8]+" - "+ui.popupDataTable[tempInt2].dataRow[i].stringdata[10], "customStyle6");
					//coach firstname
					tempOutlineBox2.x = tempOutlineBox.x+10.0f;
					// The first-name row sits 10 px under the 22-px title, 32 px below the coach
					// box top.
					tempOutlineBox2.y = tempOutlineBox2.y+tempOutlineBox2.height+10.0f;
					tempOutlineBox2.width = 75.0f;
					tempOutlineBox2.height = 21.0f;
					// The label takes 75 px and the text field 145 px, 5 px to its right.
					GUI.Label(tempOutlineBox2, getLocalisedString("Firstname")+" ", "customStyle6");
					tempOutlineBox2.x = tempOutlineBox2.x+tempOutlineBox2.width+5.0f;
					tempOutlineBox2.width = 145.0f;
					// GUI.TextField returns the edited text every pass, and writing it straight
					// back makes the team row the only store of the coach name. The allcoaches
					// rows keep the loaded values.
					ui.popupDataTable[tempInt2].dataRow[i].stringdata[7] = GUI.TextField(tempOutlineBox2, ui.popupDataTable[tempInt2].dataRow[i].stringdata[7], "customStyle18");
					// Runs on every pass, so stored coach names never contain an apostrophe
					// (replaced by a backtick) or a comma (removed). For example, "O'Neil, Jr"
					// becomes "O`Neil Jr".
					ui.popupDataTable[tempInt2].dataRow[i].stringdata[7] = System.Text.RegularExpressions.Regex.Replace(ui.popupDataTable[tempInt2].dataRow[i].stringdata[7], "[']", "`");
					ui.popupDataTable[tempInt2].dataRow[i].stringdata[7] = System.Text.RegularExpressions.Regex.Replace(ui.popupDataTable[tempInt2].dataRow[i].stringdata[7], "[,]", string.Empty);
					//coach lastname
					tempOutlineBox2.x = tempOutlineBox.x+10.0f;
					// The last-name row sits 5 px under the first-name row, 58 px below the coach
					// box top.
					tempOutlineBox2.y = tempOutlineBox2.y+tempOutlineBox2.height+5.0f;
					tempOutlineBox2.width = 75.0f;
					tempOutlineBox2.height = 21.0f;
					GUI.Label(tempOutlineBox2, getLocalisedString("Lastname")+" ", "customStyle6");
					tempOutlineBox2.x = tempOutlineBox2.x+tempOutlineBox2.width+5.0f;
					tempOutlineBox2.width = 145.0f;
					// The surname is edited and cleaned with the same two replacements as the
					// first name.
					ui.popupDataTable[tempInt2].dataRow[i].stringdata[8] = GUI.TextField(tempOutlineBox2, ui.popupDataTable[tempInt2].dataRow[i].stringdata[8], "customStyle18");
					ui.popupDataTable[tempInt2].dataRow[i].stringdata[8] = System.Text.RegularExpressions.Regex.Replace(ui.popupDataTable[tempInt2].dataRow[i].stringdata[8], "[']", "`");
					ui.popupDataTable[tempInt2].dataRow[i].stringdata[8] = System.Text.RegularExpressions.Regex.Replace(ui.popupDataTable[tempInt2].dataRow[i].stringdata[8], "[,]", string.Empty);
					//coaches countrues from database
					tempInt3 = -1;
					for(int j=0;j<ui.popupDataTable.Length;j++){
						if(ui.popupDataTable[j].name == "coachcountry"){
							tempInt3 = j;
							break;
						}
					}		
					if(tempInt3>=0){
						//countries list
						tempOutlineBox2.y = tempOutlineBox2.y+tempOutlineBox2.height+5.0f;
						// With this layout the last-name row ends 79 px below the coach box top,
						// so the list starts at 84 px. extraHeight is 232.5 - 84 = 148.5, giving a
						// 126.225-px list centred 11.1375 px down.
						float extraHeight = (tempOutlineBox.y+tempOutlineBox.height)-tempOutlineBox2.y;
						tempOutlineBox2.height = extraHeight*0.85f;
						tempOutlineBox2.y = tempOutlineBox2.y+(extraHeight*0.5f)-(tempOutlineBox2.height*0.5f);
						tempOutlineBox2.width = tempOutlineBox.width*0.85f;
						tempOutlineBox2.x = tempOutlineBox.x+(tempOutlineBox.width*0.5f)-(tempOutlineBox2.width*0.5f);
						tempOutlineBox3 = tempOutlineBox2;
						tempOutlineBox3.height = 21.0f;
						tempOutlineBox3.width = tempOutlineBox2.width - ui.scrollBarwidth;
						tempOutlineBox3.x = tempOutlineBox2.x+5.0f;
						// The coach country table scrolls on its own and keeps its own content
						// rect, separate from the team country table.
						ui.popupDataTable[tempInt3].scrollViewVector = GUI.BeginScrollView(tempOutlineBox2, ui.popupDataTable[tempInt3].scrollViewVector, ui.popupDataTable[tempInt3].totConentRect);
						for(int j = 0; j < ui.popupDataTable[tempInt3].dataRow.Length; j++){
							if(j == ui.popupDataTable[tempInt3].selectedRow){
								ui.tempStyleString = "customStyle28";
							}
							else{
								ui.tempStyleString = "customStyle7";
							}
							if(GUI.Button(tempOutlineBox3, ui.popupDataTable[tempInt3].dataRow[j].stringdata[0], ui.tempStyleString)){
								ui.popupDataTable[tempInt3].selectedRow = j;
								// Stores the chosen name as the coach's country string.
								ui.popupDataTable[tempInt2].dataRow[i].stringdata[10] = ui.popupDataTable[tempInt3].dataRow[j].stringdata[0];
							}
							tempOutlineBox3.y = tempOutlineBox3.y + tempOutlineBox3.height;
						}
						ui.popupDataTable[tempInt3].totConentRect = tempOutlineBox2;
						ui.popupDataTable[tempInt3].totConentRect.height = (tempOutlineBox3.y-tempOutlineBox2.y)+5.0f;
						ui.popupDataTable[tempInt3].totConentRect.width = ui.popupDataTable[tempInt3].totConentRect.width-ui.scrollBarwidth-5.0f;
						GUI.EndScrollView();
					}
					
					//for next box below
					tempOutlineBox2.y = tempOutlineBox2.y+tempOutlineBox2.height;
					
					//jersey customisation
					int tempInt4 = 0;
					// tempInt4 defaults to slot 0 when no alljerseys slot exists; later in the
					// method it is reused for the player table slot.
					for(int j=0;j<ui.popupDataTable.Length;j++){
						if(ui.popupDataTable[j].name == "alljerseys"){
							tempInt4 = j;
							break;
						}
					}
					
					// The kit panel starts 5 px right of the 245-px left column.
					tempOutlineBox.x = tempOutlineBox.x+tempOutlineBox.width+5.0f;
					// It is aligned 10 px below the top of the expanded area, level with the name
					// box.
					tempOutlineBox.y = tempRect2.y+10.0f;
					// The kit panel stretches from just right of the left column to the popup's
					// right edge, less the scrollbar and a 10-px margin.
					tempOutlineBox.width = ui.popupRect.x+ui.popupRect.width-ui.scrollBarwidth-10.0f-tempOutlineBox.x;
					// The kit panel is 380 px high; the flag panel is placed 10 px below it.
					tempOutlineBox.height = 380.0f;
					GUI.DrawTexture(tempOutlineBox, blackTex);
					//outline
					tempOutlineBox2 = tempOutlineBox;
					tempOutlineBox2.height = 1.0f;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2.y = tempOutlineBox.y+tempOutlineBox.height-tempOutlineBox2.height;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2 = tempOutlineBox;
					tempOutlineBox2.width = 1.0f;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2.x = tempOutlineBox.x+tempOutlineBox.width-tempOutlineBox2.width;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2 = tempOutlineBox;
					//draw title instead of header					
					tempOutlineBox2.height = 22.0f;
					GUI.DrawTexture(tempOutlineBox2, genTex02);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.height = 1.0f;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3.y = tempOutlineBox2.y+tempOutlineBox2.height-tempOutlineBox3.height;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.width = 1.0f;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3.x = tempOutlineBox2.x+tempOutlineBox2.width-tempOutlineBox3.width;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.x = tempOutlineBox3.x+10.0f;
					// The kit title area is 157 px wide; the toggle buttons sit 10 px to its
					// right.
					tempOutlineBox3.width = 157.0f;
					
					// tempInt5 defaults to slot 0 if no homeawayjerseyselect table exists; it is
					// reused below for the item-select table.
					int tempInt5 = 0;
					for(int j=0;j<ui.popupDataTable.Length;j++){
						if(ui.popupDataTable[j].name == "homeawayjerseyselect"){
							tempInt5 = j;
							break;
						}
					}
					// The kit title reads "Home Jersey" or "Alternate Jersey" from the selection.
					GUI.Label(tempOutlineBox3, ui.popupDataTable[tempInt5].dataRow[ui.popupDataTable[tempInt5].selectedRow].stringdata[0]+" "+getLocalisedString("Jersey"), "customStyle6");
					// The buttons are 21-px squares aligned with the top of the title bar.
					tempOutlineBox3.y = tempOutlineBox2.y;
					tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+10.0f;
					tempOutlineBox3.width = 21.0f;
					tempOutlineBox3.height = 21.0f;
					// With only two rows, both "-" and "+" simply toggle between Home (row 0) and
					// Alternate (row 1).
					if(GUI.Button(tempOutlineBox3, "-", "customStyle16")){
						// With two rows, each press flips between 0 and 1, so either button
						// toggles.
						if(ui.popupDataTable[tempInt5].selectedRow == 0){
							ui.popupDataTable[tempInt5].selectedRow = 1;
						}
						else{
							ui.popupDataTable[tempInt5].selectedRow = 0;
						}
						// alljerseys.selectedRow, which the style and colour controls edit, is
						// re-chosen only inside the deferred 3D rebuild at the end of this method.
						// Setting this flag is therefore what actually moves editing between the
						// home and alternate kits.
						ui.popupUpdate3DTextures = true;
					}
					// The + button sits 10 px right of the - button and behaves the same way.
					tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+10.0f;
					if(GUI.Button(tempOutlineBox3, "+", "customStyle16")){
						if(ui.popupDataTable[tempInt5].selectedRow == 0){
							ui.popupDataTable[tempInt5].selectedRow = 1;
						}
						else{
							ui.popupDataTable[tempInt5].selectedRow = 0;
						}
						ui.popupUpdate3DTextures = true;
					}
					
					// Layout below the title bar continues from its bottom edge.
					tempOutlineBox2.y = tempOutlineBox2.y+tempOutlineBox2.height;
					
					//select jersey item
					tempInt5 = -1;
					// The item-select table is found by name; if it is missing, neither the item
					// list nor the colour pickers are drawn.
					for(int j=0;j<ui.popupDataTable.Length;j++){
						if(ui.popupDataTable[j].name == "jerseyitemselect"){
							tempInt5 = j;
							break;
						}
					}
					if(tempInt5>=0){
						// The item list starts 10 px below the title bar and 9 px in, in a 200 ×
						// 300 column.
						tempOutlineBox2.y = tempOutlineBox2.y+10.0f;
						tempOutlineBox2.x = tempOutlineBox2.x+9.0f;
						tempOutlineBox2.width = 200.0f;
						tempOutlineBox2.height = 300.0f;
						
						//contents
						tempOutlineBox3 = tempOutlineBox2;
						tempOutlineBox3.height = 21.0f;
						// First-column buttons are 83.5% of 200 = 167 px wide; the second column
						// uses 85%, which is 170 px.
						tempOutlineBox3.width = tempOutlineBox2.width*0.835f;
						tempOutlineBox3.x = tempOutlineBox2.x;
						// The 14 items are laid out in two columns; item 7 starts the second
						// column, 27.5 px to the right.
						for(int j=0;j<ui.popupDataTable[tempInt5].dataRow.Length;j++){
							if(j==7){
								// The second column moves 227.5 px right, 200 + 27.5, and restarts
								// at the list top, because tempOutlineBox2.y is never advanced by
								// the rows.
								tempOutlineBox2.x = tempOutlineBox2.x+tempOutlineBox2.width+27.5f;
								tempOutlineBox3 = tempOutlineBox2;
								tempOutlineBox3.height = 21.0f;
								tempOutlineBox3.width = tempOutlineBox2.width*0.85f;
								tempOutlineBox3.x = tempOutlineBox2.x;
							}
							// tempcount's start value is always replaced, because every item index
							// from 0 to 13 has a branch below.
							int tempcount = 1;
							int tempcount2 = 1;
							// tempdataindex stays -1 only for an item with no branch, and the +/-
							// handlers check it before writing.
							int tempdataindex = -1;
							bool tempstyleis1base = false;
							// For each jersey item: tempdataindex is the intdata slot of that
							// item's style in the jersey row, and tempcount2 is the number of
							// styles. When tempstyleis1base is false, the stored value runs
							// 1..tempcount2 and is shown as is; for example, Jersey style 5 shows
							// "5/79" and is clamped to 1..79. When it is true, the stored value
							// runs 0..tempcount2-1 and is shown plus one; for example, Front
							// sponsor stored 0 shows "1/11" and is clamped to 0..10.
							if(j==0){
								// intdata[3] is jerseyStyle in the selected jersey row of
								// alljerseys.
								tempdataindex = 3;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								tempcount2 = 79;
							}
							if(j==1){
								tempdataindex = 4;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								// Shorts style runs 1..33.
								tempcount2 = 33;
							}
							if(j==2){
								tempdataindex = 5;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								tempcount2 = 33;
							}
							if(j==3){
								tempdataindex = 6;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								// Collar style runs 1..6.
								tempcount2 = 6;
							}
							if(j==4){
								tempdataindex = 7;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								// Sleeve style runs 1..7.
								tempcount2 = 7;
							}
							if(j==5){
								tempdataindex = 8;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								// Number style runs 1..2.
								tempcount2 = 2;
							}
							if(j==6){
								tempdataindex = 9;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								tempcount2 = 2;
								// Waist trim is 0-based with 2 styles, so it is stored as 0..1 and
								// shown as 1..2.
								tempstyleis1base = true;
							}
							if(j==7){
								tempdataindex = 10;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								// Front sponsor is stored 0..10 and shown 1..11.
								tempcount2 = 11;
								tempstyleis1base = true;
							}
							if(j==8){
								tempdataindex = 11;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								tempcount2 = 4;
								tempstyleis1base = true;
							}
							if(j==9){
								tempdataindex = 12;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								tempcount2 = 5;
								tempstyleis1base = true;
							}
							if(j==10){
								tempdataindex = 13;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								tempcount2 = 3;
								tempstyleis1base = true;
							}
							if(j==11){
								// Sleeves sponsor edits intdata[16] and is stored 0..4.
								tempdataindex = 16;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								tempcount2 = 5;
								tempstyleis1base = true;
							}
							if(j==12){
								// Team logo edits intdata[17], stored 0..53 and shown 1..54.
								tempdataindex = 17;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								tempcount2 = 54;
								tempstyleis1base = true;
							}
							if(j==13){
								// Other edits intdata[15], stored 0..24 and shown 1..25.
								tempdataindex = 15;
								tempcount = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex];
								tempcount2 = 25;
								tempstyleis1base = true;
							}
							// The selected item is drawn with the highlight styles, and its style
							// label uses the matching highlight text style.
							if(j==ui.popupDataTable[tempInt5].selectedRow){
								ui.tempStyleString = "customStyle28";
								ui.tempStyleString2 = "customStyle29";
							}
							else{
								ui.tempStyleString = "customStyle7";
								ui.tempStyleString2 = "customStyle17";
							}
							// The label key is localised on every pass.
							if(GUI.Button(tempOutlineBox3, getLocalisedString(ui.popupDataTable[tempInt5].dataRow[j].stringdata[0]), ui.tempStyleString)){
								// Selecting an item only changes which colour block the pickers
								// below edit; it does not request a rebuild.
								ui.popupDataTable[tempInt5].selectedRow = j;
							}
							tempOutlineBox4 = tempOutlineBox3;
							// The style text starts 80 px into the item button, drawn over its
							// right part.
							tempOutlineBox4.x = tempOutlineBox4.x+70.0f+10.0f;
							if(!tempstyleis1base){
								// The raw stored value is shown, so a loaded value outside
								// 1..tempcount2 is displayed as stored until a button clamps it.
								GUI.Label(tempOutlineBox4, getLocalisedString("Style")+"  "+tempcount.ToString()+"/"+tempcount2.ToString(), ui.tempStyleString2);
							}
							else{
								GUI.Label(tempOutlineBox4, getLocalisedString("Style")+"  "+(tempcount+1).ToString()+"/"+tempcount2.ToString(), ui.tempStyleString2);
							}
							tempOutlineBox4.y = tempOutlineBox3.y;
							// The - and + buttons sit 4 px right of the item button.
							tempOutlineBox4.x = tempOutlineBox3.x+tempOutlineBox3.width+4.0f;
							tempOutlineBox4.width = 21.0f;
							tempOutlineBox4.height = 21.0f;
							// Decrement clamps at the lower bound rather than wrapping.
							if(GUI.Button(tempOutlineBox4, "-", "customStyle16")){
								if(tempdataindex >= 0){
									// For example, Jersey style 1 minus 1 gives 0, which is then
									// clamped back to 1.
									ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex] = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex]-1;
									if(!tempstyleis1base){
										if(ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex] < 1){
											ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex] = 1;
										}
									}
									else{
										if(ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex] < 0){
											ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex] = 0;
										}
									}
								}
								// The rebuild is requested even when the clamp left the value
								// unchanged.
								ui.popupUpdate3DTextures = true;
							}
							tempOutlineBox4.x = tempOutlineBox4.x+tempOutlineBox4.width+5.5f;
							// Increment clamps at the upper bound rather than wrapping. A rebuild
							// is requested even when the value did not change.
							if(GUI.Button(tempOutlineBox4, "+", "customStyle16")){
								if(tempdataindex >= 0){
									// For example, Front sponsor at 10 plus 1 gives 11, which is
									// clamped to tempcount2 - 1 = 10.
									ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex] = ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex]+1;
									if(!tempstyleis1base){
										if(ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex] > tempcount2){
											ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex] = tempcount2;
										}
									}
									else{
										if(ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex] > tempcount2-1){
											ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].intdata[tempdataindex] = tempcount2-1;
										}
									}
								}
								ui.popupUpdate3DTextures = true;
							}
							
							// Each item row advances 21 px, so each column of seven rows is 147 px
							// tall.
							tempOutlineBox3.y = tempOutlineBox3.y+tempOutlineBox3.height;
						}
						
						// tempOutlineBox3 ends at the bottom of the second column, which also has
						// seven rows, so both columns end at the same y.
						tempOutlineBox2.y = tempOutlineBox3.y+15.0f;
						
						// Maps the selected jersey item to its colour floats in the alljerseys
						// row. primaryindex, secondaryindex and tertiaryindex each start an RGB
						// triplet. tempcountnum is how many of the three pickers may write: 3 for
						// most items, 1 for waist trim (only a primary colour is stored), 0 for
						// team logo (no pickers are drawn).
						int tempcountnum = -1;
						// All three indices stay -1 for an item with no branch, and the picker
						// block checks primaryindex before drawing.
						int primaryindex = -1;
						int secondaryindex = -1;
						int tertiaryindex = -1;
						
						if(ui.popupDataTable[tempInt5].selectedRow == 0){
							tempcountnum = 3;
							// Jersey: primary at 0..2, secondary at 3..5, tertiary at 6..8.
							primaryindex = 0;
							secondaryindex = primaryindex+3;
							tertiaryindex = primaryindex+6;
						}
						if(ui.popupDataTable[tempInt5].selectedRow == 1){
							tempcountnum = 3;
							// Shorts: primary at 9..11, secondary at 12..14, tertiary at 15..17.
							primaryindex = 0+9;
							secondaryindex = primaryindex+3;
							tertiaryindex = primaryindex+6;
						}
						if(ui.popupDataTable[tempInt5].selectedRow == 2){
							tempcountnum = 3;
							// Socks use 18..26.
							primaryindex = 0+18;
							secondaryindex = primaryindex+3;
							tertiaryindex = primaryindex+6;
						}
						if(ui.popupDataTable[tempInt5].selectedRow == 3){
							tempcountnum = 3;
							// Collar uses 27..35.
							primaryindex = 0+27;
							secondaryindex = primaryindex+3;
							tertiaryindex = primaryindex+6;
						}
						if(ui.popupDataTable[tempInt5].selectedRow == 4){
							tempcountnum = 3;
							// Sleeves use 36..44.
							primaryindex = 0+36;
							secondaryindex = primaryindex+3;
							tertiaryindex = primaryindex+6;
						}
						if(ui.popupDataTable[tempInt5].selectedRow == 5){
							tempcountnum = 3;
							// Number uses 45..53, the same floats the rebuild passes to
							// OverlayJerseyNum as the three number colours.
							primaryindex = 0+45;
							secondaryindex = primaryindex+3;
							tertiaryindex = primaryindex+6;
						}
						// For waist trim, secondaryindex works out to 57 and tertiaryindex to 60,
						// which are the front and low sponsor primaries. The j <= tempcountnum
						// check below is what stops picks on the second and third pickers from
						// overwriting them.
						if(ui.popupDataTable[tempInt5].selectedRow == 6){
							// Only the first picker, primary 54..56, accepts clicks for waist
							// trim.
							tempcountnum = 1;
							primaryindex = 0+54;
							secondaryindex = primaryindex+3;
							tertiaryindex = primaryindex+6;
						}
						// Sponsor items keep their primaries in the 57..68 block but their
						// secondary and tertiary colours in the later 87..110 block, six floats
						// apart. For example, Low sponsor uses primary 60..62, secondary 93..95
						// and tertiary 96..98.
						if(ui.popupDataTable[tempInt5].selectedRow == 7){
							// Front sponsor: primary 57..59, secondary 87..89, tertiary 90..92.
							tempcountnum = 3;
							primaryindex = 0+57;
							secondaryindex = 0+87;
							tertiaryindex = 0+90;
						}
						if(ui.popupDataTable[tempInt5].selectedRow == 8){
							tempcountnum = 3;
							primaryindex = 0+60;
							secondaryindex = 0+93;
							tertiaryindex = 0+96;
						}
						if(ui.popupDataTable[tempInt5].selectedRow == 9){
							tempcountnum = 3;
							// High sponsor: primary 63..65, secondary 99..101, tertiary 102..104.
							primaryindex = 0+63;
							secondaryindex = 0+99;
							tertiaryindex = 0+102;
						}
						if(ui.popupDataTable[tempInt5].selectedRow == 10){
							tempcountnum = 3;
							// Shorts sponsor: primary 66..68, secondary 105..107, tertiary
							// 108..110, the last floats in the row.
							primaryindex = 0+66;
							secondaryindex = 0+105;
							tertiaryindex = 0+108;
						}
						if(ui.popupDataTable[tempInt5].selectedRow == 11){
							tempcountnum = 3;
							// Sleeves sponsor keeps all three colours together at 78..86.
							primaryindex = 0+78;
							secondaryindex = primaryindex+3;
							tertiaryindex = primaryindex+6;
						}
						// Team logo shares slot 69 with Other, but its count of 0 skips the picker
						// block entirely, so logo selection never changes the Other colours.
						if(ui.popupDataTable[tempInt5].selectedRow == 12){
							// A count of 0 fails the tempcountnum >= 1 test below, so no pickers
							// are drawn for the logo.
							tempcountnum = 0;
							primaryindex = 0+69;
							secondaryindex = primaryindex+3;
							tertiaryindex = primaryindex+6;
						}
						if(ui.popupDataTable[tempInt5].selectedRow == 13){
							tempcountnum = 3;
							// Other uses 69..77, its three colours stored together.
							primaryindex = 0+69;
							secondaryindex = primaryindex+3;
							tertiaryindex = primaryindex+6;
						}

						// When an item has colours, three pickers are always drawn side by side.
						// Only the first tempcountnum accept picks and show RGB values.
						if(tempcountnum >= 1 && primaryindex>=0){
							// The pickers start 15 px inside the kit panel's left edge.
							tempOutlineBox3.x = tempOutlineBox.x+15.0f;
							for(int j=1;j<=3;j++){
								// All three pickers share the same y; only x moves between them.
								tempOutlineBox3.y = tempOutlineBox2.y+7.0f;
								tempOutlineBox3.width = 200.0f;
								tempOutlineBox3.height = 22.0f;

								string tempString = "Primary Color";
								if(j==2){
									tempString = "Secondary Color";
								}
								if(j==3){
									tempString = "Tertiary Color";
								}
								// The title normally starts with the item's English label, which
								// is localised below.
								string tempString2 = ui.popupDataTable[tempInt5].dataRow[ui.popupDataTable[tempInt5].selectedRow].stringdata[0];
								// Items 7 to 13 title their pickers "Sponsor", including Team logo
								// and Other.
								if(ui.popupDataTable[tempInt5].selectedRow >= 7 && ui.popupDataTable[tempInt5].selectedRow <= 13){
									tempString2 = "Sponsor";
								}
								// Both halves of the title are localised separately and joined
								// with " - ".
								GUI.Label(tempOutlineBox3, getLocalisedString(tempString2)+" - "+getLocalisedString(tempString), "customStyle17");

								// Each picker is a 128-px square, 3 px below its title and 2 px to
								// the right.
								tempOutlineBox3.y = tempOutlineBox3.y+tempOutlineBox3.height+3.0f;
								tempOutlineBox3.width = 128.0f;
								tempOutlineBox3.height = 128.0f;
								tempOutlineBox3.x = tempOutlineBox3.x+2.0f;
								GUI.DrawTexture(tempOutlineBox3, colorpickerTex);
								// A transparent button over the picker texture detects the click;
								// the colour is then read from the mouse position, not from the
								// button.
								if(GUI.Button(tempOutlineBox3, GUIContent.none, "customStyle13")){
									// Converts the click into a texel of colorpickerTex.
									// Input.mousePosition is in screen pixels with its origin at
									// the bottom left, so it is first divided by uiScaleX/uiScaleY
									// to get design units. The picker's bottom edge is then found
									// in the same bottom-up space. For example, with scale 1,
									// design height 720, no scroll and a 128-px picker at (400,
									// 300), that edge is at 720-(300+128)=292. A click at screen
									// (464, 356) gives (64, 64), then (0.5, 0.5), then texel (128,
									// 128). No vertical flip is needed because GetPixel also
									// counts rows from the bottom.
									Vector3 tempMousePosVector = Input.mousePosition;
									// Input.mousePosition is in screen pixels, so it is divided by
									// the UI scale to match the design-unit rects.
									tempMousePosVector.x = tempMousePosVector.x/uiScaleX;
									tempMousePosVector.y = tempMousePosVector.y/uiScaleY;
									tempMousePosVector.x = tempMousePosVector.x-tempOutlineBox3.x;
									// The picker rect is in scroll-content coordinates, so the
									// vertical scroll offset is subtracted to get its position on
									// screen. Only vertical scrolling is accounted for. Without
									// this, picks drift by the scroll amount as the popup is
									// scrolled down.
									tempMousePosVector.y = tempMousePosVector.y-(ui_design_height-(tempOutlineBox3.y+tempOutlineBox3.height-ui.popupScrollViewVector.y));
									// This gives the fraction across the picker, 0..1 for clicks
									// inside it.
									tempMousePosVector.x = tempMousePosVector.x/tempOutlineBox3.width;
									tempMousePosVector.y = tempMousePosVector.y/tempOutlineBox3.height;
									// The fractions are scaled to texel coordinates, 0..256.
									tempMousePosVector.x = tempMousePosVector.x*256.0f;
									tempMousePosVector.y = tempMousePosVector.y*256.0f;
									
									// The fractions are scaled by 256 before flooring, so this
									// mapping assumes a picker texture 256 texels across. GetPixel
									// also needs colorpickerTex to be a readable texture.
									Color tempColourOut = colorpickerTex.GetPixel(Mathf.FloorToInt(tempMousePosVector.x), Mathf.FloorToInt(tempMousePosVector.y));
									
									// The rebuild is requested before checking whether this picker
									// may write, so clicks on the disabled pickers still trigger
									// one.
									ui.popupUpdate3DTextures = true;
									// Any click requests a rebuild, but only permitted pickers
									// write colours.
									if(j <= tempcountnum){
										if(j==1){
											// Only r, g and b are stored; the picker's alpha is
											// dropped, and the rebuild forces alpha to 1.
											ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[primaryindex] = tempColourOut.r;
											ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[primaryindex+1] = tempColourOut.g;
											ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[primaryindex+2] = tempColourOut.b;
										}
										if(j==2){
											ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[secondaryindex] = tempColourOut.r;
											ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[secondaryindex+1] = tempColourOut.g;
											ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[secondaryindex+2] = tempColourOut.b;
										}
										if(j==3){
											ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[tertiaryindex] = tempColourOut.r;
											ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[tertiaryindex+1] = tempColourOut.g;
											ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[tertiaryindex+2] = tempColourOut.b;
										}
									}
								}
								// The RGB readout is a 15-px line directly under the picker.
								tempOutlineBox3.y = tempOutlineBox3.y+tempOutlineBox3.height;
								tempOutlineBox3.height = 15.0f;
								// Waist trim therefore shows one readout, under the primary picker
								// only.
								if(j <= tempcountnum){
									string tempString3 = string.Empty;
									if(j==1){
										// Colours are stored as 0..1 and shown as 0..255 rounded;
										// for example, 0.2 shows as 51.
										tempString3 = "R: "+(ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[primaryindex]*255.0f).ToString("F0")+"  G: "+(ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[primaryindex+1]*255.0f).ToString("F0")+"  B: "+(ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[primaryindex+2]*255.0f).ToString("F0");
										// The primary readout uses primaryindex and the two floats
										// after it.
										GUI.Label(tempOutlineBox3, tempString3, "customStyle6");
									}
									if(j==2){
										tempString3 = "R: "+(ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[secondaryindex]*255.0f).ToString("F0")+"  G: "+(ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[secondaryindex+1]*255.0f).ToString("F0")+"  B: "+(ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[secondaryindex+2]*255.0f).ToString("F0");
										GUI.Label(tempOutlineBox3, tempString3, "customStyle6");
									}
									if(j==3){
										tempString3 = "R: "+(ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[tertiaryindex]*255.0f).ToString("F0")+"  G: "+(ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[tertiaryindex+1]*255.0f).ToString("F0")+"  B: "+(ui.popupDataTable[tempInt4].dataRow[ui.popupDataTable[tempInt4].selectedRow].floatdata[tertiaryindex+2]*255.0f).ToString("F0");
										GUI.Label(tempOutlineBox3, tempString3, "customStyle6");
									}
								}
								// With the 2-px shift made earlier in this loop, each picker
								// starts 142.5 px right of the previous one: 2 + 128 + 12.5.
								tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+12.5f;
							}
						}
					}
					
					//team logo
					tempOutlineBox.y = tempOutlineBox.y+tempOutlineBox.height+10.0f;
					// The flag panel sits 10 px below the 380-px kit panel, is 205 px high, and
					// keeps the kit panel's x and width.
					tempOutlineBox.height = 205.0f;
					GUI.DrawTexture(tempOutlineBox, blackTex);
					tempOutlineBox2 = tempOutlineBox;
					tempOutlineBox2.height = 1.0f;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2.y = tempOutlineBox.y+tempOutlineBox.height-tempOutlineBox2.height;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2 = tempOutlineBox;
					tempOutlineBox2.width = 1.0f;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2.x = tempOutlineBox.x+tempOutlineBox.width-tempOutlineBox2.width;
					GUI.DrawTexture(tempOutlineBox2, whiteTex);
					tempOutlineBox2 = tempOutlineBox;
					tempOutlineBox2.height = 22.0f;
					GUI.DrawTexture(tempOutlineBox2, genTex02);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.height = 1.0f;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3.y = tempOutlineBox2.y+tempOutlineBox2.height-tempOutlineBox3.height;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.width = 1.0f;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3.x = tempOutlineBox2.x+tempOutlineBox2.width-tempOutlineBox3.width;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.x = tempOutlineBox3.x+10.0f;
					// The panel title is localised on every pass.
					GUI.Label(tempOutlineBox3, getLocalisedString("Team Flag"), "customStyle6");
					tempOutlineBox2.y = tempOutlineBox2.y+tempOutlineBox2.height+10.0f;
					tempOutlineBox2.x = tempOutlineBox2.x+10.0f;
					// The style row is 130 × 21 px, 10 px in and 10 px below the title bar.
					tempOutlineBox2.width = 130.0f;
					tempOutlineBox2.height = 21.0f;
					// Flag style runs 1..2 and is clamped at both ends.
					int flagstylecount = 2;
					// The stored flagstyle is shown as is, so a loaded value outside 1..2 shows
					// until a button clamps it.
					GUI.Label(tempOutlineBox2, getLocalisedString("Style")+"  "+ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].intdata[14].ToString()+"/"+flagstylecount.ToString(), "customStyle19");
					tempOutlineBox3 = tempOutlineBox2;
					// The buttons start 50 px before the end of the 130-px label.
					tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width-50.0f;
					tempOutlineBox3.width = 21.0f;
					tempOutlineBox3.height = 21.0f;
					if(GUI.Button(tempOutlineBox3, "-", "customStyle16")){
						ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].intdata[14] = ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].intdata[14]-1;
						if(ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].intdata[14] < 1){ 
							ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].intdata[14] = 1;
						}
						// The preview changes only after the deferred rebuild regenerates
						// textures[0].
						ui.popupUpdate3DTextures = true;
					}
					tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+10.0f;
					if(GUI.Button(tempOutlineBox3, "+", "customStyle16")){
						ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].intdata[14] = ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].intdata[14]+1;
						// For example, style 2 plus 1 gives 3, which is clamped back to 2.
						if(ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].intdata[14] > flagstylecount){ 
							ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].intdata[14] = flagstylecount;
						}
						ui.popupUpdate3DTextures = true;
					}
					
					tempOutlineBox2.y = tempOutlineBox2.y+tempOutlineBox2.height+15.0f;
					tempOutlineBox2.x = tempOutlineBox2.x+35.0f;
					tempOutlineBox2.width = 64.0f;
					// The flag preview is 64 × 64 px, 35 px right and 15 px below the style row.
					tempOutlineBox2.height = 64.0f;
					// The flag preview is drawn only when a texture exists, with the border drawn
					// over it.
					if(ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].textures[0] != null){
						// The preview reads textures[0] of the selected team row, which is the
						// flag built at load or by the last rebuild.
						GUI.DrawTexture(tempOutlineBox2, ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].textures[0]);
						GUI.DrawTexture(tempOutlineBox2, flagBorderTex);
					}
					
					// All three flag colour pickers are always active, unlike the kit pickers.
					int flagcount = 3;
					//team flag colours customisation
					tempOutlineBox3.x = tempOutlineBox.x+160.0f;
					// The flag pickers start 160 px inside the flag panel, right of the style
					// controls and the preview.
					for(int j=1;j<=flagcount;j++){
						string tempString = "Primary Color";
						if(j==2){
							tempString = "Secondary Color";
						}
						if(j==3){
							tempString = "Tertiary Color";
						}
						// Each picker title sits 27 px below the panel top, under the 22-px title
						// bar.
						tempOutlineBox3.y = tempOutlineBox.y+10.0f+17.0f;
						tempOutlineBox3.width = 200.0f;
						tempOutlineBox3.height = 22.0f;
						GUI.Label(tempOutlineBox3, getLocalisedString("Flag")+" - "+getLocalisedString(tempString), "customStyle17");

						tempOutlineBox3.y = tempOutlineBox3.y+tempOutlineBox3.height+3.0f;
						tempOutlineBox3.width = 128.0f;
						tempOutlineBox3.height = 128.0f;
						GUI.DrawTexture(tempOutlineBox3, colorpickerTex);
						// The click mapping is the same as for the kit pickers, including the
						// vertical scroll correction.
						if(GUI.Button(tempOutlineBox3, GUIContent.none, "customStyle13")){
							Vector3 tempMousePosVector = Input.mousePosition;
							tempMousePosVector.x = tempMousePosVector.x/uiScaleX;
							tempMousePosVector.y = tempMousePosVector.y/uiScaleY;
							tempMousePosVector.x = tempMousePosVector.x-tempOutlineBox3.x;
							tempMousePosVector.y = tempMousePosVector.y-(ui_design_height-(tempOutlineBox3.y+tempOutlineBox3.height-ui.popupScrollViewVector.y));
							tempMousePosVector.x = tempMousePosVector.x/tempOutlineBox3.width;
							tempMousePosVector.y = tempMousePosVector.y/tempOutlineBox3.height;
							tempMousePosVector.x = tempMousePosVector.x*256.0f;
							tempMousePosVector.y = tempMousePosVector.y*256.0f;
							
							Color tempColourOut = colorpickerTex.GetPixel(Mathf.FloorToInt(tempMousePosVector.x), Mathf.FloorToInt(tempMousePosVector.y));
							
							ui.popupUpdate3DTextures = true;
							// Flag colours sit in displayteams floatdata as consecutive RGB
							// triplets starting at 6: j=1 uses 6..8, j=2 uses 9..11, j=3 uses
							// 12..14. These are the floats the deferred rebuild passes to
							// GenerateTeamFlag. Picking a colour does not clear flagfromfile
							// (intdata[15]), so a team whose flag file exists keeps showing the
							// file image.
							ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].floatdata[6+((j-1)*3)] = tempColourOut.r;
							// The green and blue components go into the next two floats of the
							// same triplet.
							ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].floatdata[6+((j-1)*3)+1] = tempColourOut.g;
							ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].floatdata[6+((j-1)*3)+2] = tempColourOut.b;
						}
						
						tempOutlineBox3.y = tempOutlineBox3.y+tempOutlineBox3.height;
						tempOutlineBox3.height = 15.0f;
						// The readout shows the row's current values scaled to 0..255 and rounded.
						string tempString3 = "R: "+(ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].floatdata[6+((j-1)*3)]*255.0f).ToString("F0")+"  G: "+(ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].floatdata[6+((j-1)*3)+1]*255.0f).ToString("F0")+"  B: "+(ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].floatdata[6+((j-1)*3)+2]*255.0f).ToString("F0");
						GUI.Label(tempOutlineBox3, tempString3, "customStyle6");
						// These pickers step 140.5 px, 128 + 12.5, because this loop has no 2-px
						// shift.
						tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+12.5f;
					}
					
					
					//renderer of 3D portrait things
					Camera cam2 = GameObject.Find( "Camera2" ).GetComponent<Camera>();
					
					//Rect of the render area
					Rect r = cam2.pixelRect;
					// The preview is 165 × 290 design pixels. A GameObject named Camera2 with a
					// Camera component must exist, since it is looked up by name on every pass the
					// team is expanded.
					r.width = 165.0f;
					r.height = 290.0f;
					// The preview rect is built in screen space rather than content space: the
					// scroll offset is subtracted because the camera is not clipped or moved by
					// the IMGUI scroll view. It sits 35 px below the top of the expanded team
					// area.
					r.x = tempRect2.x+tempRect2.width-r.width-ui.scrollBarwidth-12.5f-75.0f+19.0f;
					r.y = tempRect2.y-ui.popupScrollViewVector.y+35.0f;
					Rect scrollbuttomrect = new Rect(r);
					scrollbuttomrect.y = scrollbuttomrect.y+ui.popupScrollViewVector.y;
					// The preview renders unless one of the two bounds checks below rules it out.
					bool renderedRenderTexture = true;
					// IMGUI clipping does not apply to a camera render. The preview is therefore
					// skipped whenever it would poke above the header's bottom edge or below the
					// popup's bottom edge.
					if(r.y < ui.popupRect.y+ui.popupHeaderHeight){ renderedRenderTexture = false; }
					// The top check uses the header's bottom edge, so a preview partly scrolled
					// under the header is skipped as a whole.
					if(r.y+r.height > ui.popupRect.y+ui.popupRect.height){ renderedRenderTexture = false; }
					// scale coordinates based on resolution which may be different from saved values
					r.y = -r.y+ui_design_height-r.height;
					// r.y has just been flipped because Camera.pixelRect measures from the bottom
					// of the screen. For example, r.y 100 with height 290 on a 720-high design
					// becomes 720-100-290=330. Everything is then scaled to real pixels; at
					// uiScaleX 1.5 the 165 width becomes 247.5.
					r.width = r.width * uiScaleX;
					// The flipped y and all sizes are converted from design units to real pixels
					// before being assigned.
					r.height = r.height *uiScaleY;
					r.x = r.x *uiScaleX;
					r.y = r.y * uiScaleY;
					//adjust the size of the pixel rectangle
					cam2.pixelRect = r;
					
					// Camera.Render draws Camera2 once, immediately. When it is skipped, pixelRect
					// is still updated but nothing is rendered on this pass.
					if(renderedRenderTexture){
						//render, but dont call the normal draw to screen
						cam2.Render();
					}
					
					
					//player selection
					tempRect2.y = tempRect2.y+tempRect2.height;
					// tempRect2.y now points just below the 565-px expanded team area, where the
					// player list starts.
					tempOutlineBox = ui.popupRect;
					tempOutlineBox.y = tempRect2.y;
					// A black backdrop sits behind the player list, starting below the expanded
					// team area.
					tempOutlineBox.height = 4900.0f;
					// The fixed 4900-px backdrop is drawn inside the scroll view, so it is clipped
					// to the viewport.
					GUI.DrawTexture(tempOutlineBox, blackTex);
					
					tempOutlineBox = tempOutlineBox2;
					tempOutlineBox.x = ui.popupRect.x+5.0f;
					tempOutlineBox.y = tempRect2.y;
					// The player panel width uses the same right-edge formula as the kit panel:
					// the popup's right edge minus the scrollbar and 10 px.
					tempOutlineBox.width = ui.popupRect.x+ui.popupRect.width-ui.scrollBarwidth-10.0f-tempOutlineBox.x;
					tempOutlineBox.height = 22.0f;
					// playerListRect keeps the title's top so the outline can be closed after the
					// rows are drawn.
					Rect playerListRect = tempOutlineBox;
					tempOutlineBox2 = tempOutlineBox;
					//draw title instead of header
					GUI.DrawTexture(tempOutlineBox2, genTex02);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.height = 1.0f;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3.y = tempOutlineBox2.y+tempOutlineBox2.height-tempOutlineBox3.height;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.width = 1.0f;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3.x = tempOutlineBox2.x+tempOutlineBox2.width-tempOutlineBox3.width;
					GUI.DrawTexture(tempOutlineBox3, whiteTex);
					tempOutlineBox3 = tempOutlineBox2;
					tempOutlineBox3.x = tempOutlineBox3.x+10.0f;
					GUI.Label(tempOutlineBox3, getLocalisedString("Players"), "customStyle6");
					
					// tempInt4 is reused here for the player table slot, and -1 means no player
					// list is drawn.
					tempInt4 = -1;
					for(int j=0;j<ui.popupPlayerTable.Length;j++){
						if(ui.popupPlayerTable[j].name == "displayplayers"){
							tempInt4 = j;
							break;
						}
					}
					if(tempInt4>=0){
						tempOutlineBox2.x = tempOutlineBox2.x+15.0f;
						// Player rows are 15 px in from the panel edge and stop a further 60 px
						// short of the panel's right edge.
						tempOutlineBox2.width = ui.popupRect.x+ui.popupRect.width-ui.scrollBarwidth-10.0f-55.0f-5.0f-tempOutlineBox2.x;
						//selection				
						tempOutlineBox2.y = tempOutlineBox2.y+tempOutlineBox2.height+10.0f;
						// Each player row is 21 px high.
						tempOutlineBox2.height = 21.0f;
						
						int preferedpositionsindex = -1;
						for(int k=0;k<ui.popupDataTable.Length;k++){
							if(ui.popupDataTable[k].name == "preferredpositions"){
								preferedpositionsindex = k;
								break;
							}
						}
						// The celebration table is found once per pass, and the details panel
						// checks the result before using it.
						int trycelebrationsindex = -1;
						for(int k=0;k<ui.popupDataTable.Length;k++){
							if(ui.popupDataTable[k].name == "trycelebrations"){
								trycelebrationsindex = k;
								break;
							}
						}
						
						for(int j=0;j<ui.popupPlayerTable[tempInt4].players.Length;j++){
							// Only players of the selected team are listed.
							if(ui.popupPlayerTable[tempInt4].players[j].leagueTeamID == ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].intdata[0]){							
								// The selected player uses the highlight styles for its row button
								// and its labels.
								if(j==ui.popupPlayerTable[tempInt4].selectedRow){
									ui.tempStyleString = "customStyle28";
									ui.tempStyleString2 = "customStyle29";
								}
								else{
									ui.tempStyleString = "customStyle7";
									ui.tempStyleString2 = "customStyle17";
								}
								// An invisible full-row button is drawn first, so a click anywhere
								// on the row selects the player.
								if(GUI.Button(tempOutlineBox2, GUIContent.none, ui.tempStyleString)){
									ui.popupPlayerTable[tempInt4].selectedRow = j;
									ui.forceCustAvatarUpdate = true;
								}
								// When the player selection belongs to another team, for example
								// right after switching team, it snaps to the first player of this
								// team that is drawn. Players are ordered by teamid then playerid,
								// so that is the team's lowest playerid.
								if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].leagueTeamID != ui.popupDataTable[tempInt2].dataRow[ui.popupDataTable[tempInt2].selectedRow].intdata[0]){
									ui.popupPlayerTable[tempInt4].selectedRow = j;
								}
								// The columns are first name, surname and age at 80 px each,
								// height and weight at 85 px, then country at 115 px.
								tempOutlineBox3 = tempOutlineBox2;
								tempOutlineBox3.x = tempOutlineBox3.x+10.0f;
								tempOutlineBox3.width = 80.0f;
								GUI.Label(tempOutlineBox3, ui.popupPlayerTable[tempInt4].players[j].firstname, ui.tempStyleString2);
								tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+5.0f;
								tempOutlineBox3.width = 80.0f;
								GUI.Label(tempOutlineBox3, ui.popupPlayerTable[tempInt4].players[j].lastname, ui.tempStyleString2);
								tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+5.0f;
								tempOutlineBox3.width = 80.0f;
								GUI.Label(tempOutlineBox3, getLocalisedString("Age")+": "+ui.popupPlayerTable[tempInt4].players[j].attributes.age, ui.tempStyleString2);
								tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+5.0f;
								tempOutlineBox3.width = 85.0f;
								// Height and weight are rounded to whole numbers with F0 and
								// labelled cm and kg.
								GUI.Label(tempOutlineBox3, getLocalisedString("Height")+": "+ui.popupPlayerTable[tempInt4].players[j].attributes.height.ToString("F0")+" cm", ui.tempStyleString2);
								tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+10.0f;
								tempOutlineBox3.width = 85.0f;
								GUI.Label(tempOutlineBox3, getLocalisedString("Weight")+": "+ui.popupPlayerTable[tempInt4].players[j].attributes.weight.ToString("F0")+" kg", ui.tempStyleString2);
								tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+15.0f;
								tempOutlineBox3.width = 115.0f;
								GUI.Label(tempOutlineBox3, getLocalisedString("Country")+": "+ui.popupPlayerTable[tempInt4].players[j].country, ui.tempStyleString2);

								// The next row, or the details of this one, starts 21 px lower.
								tempOutlineBox2.y = tempOutlineBox2.y+tempOutlineBox2.height;
								
								//details popup
								if(j==ui.popupPlayerTable[tempInt4].selectedRow){
									// The details rect copies the row width and starts just below
									// the selected player's row.
									Rect tempDetailsPlayers = tempOutlineBox2;
					
									// The selected player's details take 175 px under that
									// player's row.
									tempDetailsPlayers.height = 175.0f;
									// Only the left, right and bottom edges are outlined; the
									// player's row above closes the top.
									GUI.DrawTexture(tempDetailsPlayers, blackTex);
									tempOutlineBox3 = tempDetailsPlayers;
									tempOutlineBox3.width = 1.0f;
									GUI.DrawTexture(tempOutlineBox3, whiteTex);
									tempOutlineBox3.x = tempDetailsPlayers.x+tempDetailsPlayers.width-tempOutlineBox3.width;
									GUI.DrawTexture(tempOutlineBox3, whiteTex);
									tempOutlineBox3 = tempDetailsPlayers;
									tempOutlineBox3.height = 1.0f;
									tempOutlineBox3.y = tempDetailsPlayers.y+tempDetailsPlayers.height-tempOutlineBox3.height;
									GUI.DrawTexture(tempOutlineBox3, whiteTex);
									
									//try celebrations and appearance
									//try celebrations
									if(trycelebrationsindex >= 0){
										// The shared celebration list is resynced whenever its
										// selected id differs from the selected player's. An id
										// not in the list falls back to row 0 (id 1, "None"), and
										// that fallback is written back to the player.
										if(ui.popupDataTable[trycelebrationsindex].dataRow[ui.popupDataTable[trycelebrationsindex].selectedRow].intdata[0] != ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].trycelebration){
											// The search runs only on a mismatch, so passes where
											// the list already shows the player's id skip it.
											bool foundtrycelebration = false;
											for(int k=0;k<ui.popupDataTable[trycelebrationsindex].dataRow.Length;k++){
												if(ui.popupDataTable[trycelebrationsindex].dataRow[k].intdata[0] == ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].trycelebration){
													ui.popupDataTable[trycelebrationsindex].selectedRow = k;
													foundtrycelebration = true;
													break;
												}
											}
											// When no row matches, the fallback is row 0, and its
											// id is written back to the player below.
											if(!foundtrycelebration){
												ui.popupDataTable[trycelebrationsindex].selectedRow = 0;
												ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].trycelebration = ui.popupDataTable[trycelebrationsindex].dataRow[ui.popupDataTable[trycelebrationsindex].selectedRow].intdata[0];
											}
										}
										tempOutlineBox4 = tempDetailsPlayers;
										// The celebration column sits 460 px into the details, 10
										// px below the top.
										tempOutlineBox4.x = tempOutlineBox4.x + 460.0f;
										tempOutlineBox4.y = tempOutlineBox4.y+10.0f;
										tempOutlineBox4.width = 200.0f;
										tempOutlineBox4.height = 21.0f;
										// The label shows the selected row's text, already
										// localised at load time.
										GUI.Label(tempOutlineBox4, getLocalisedString("Try celebration")+": "+ui.popupDataTable[trycelebrationsindex].dataRow[ui.popupDataTable[trycelebrationsindex].selectedRow].stringdata[0], "customStyle19");
										tempOutlineBox4.y = tempOutlineBox4.y+tempOutlineBox4.height+10.0f;
										tempOutlineBox4.width = 175.0f;
										tempOutlineBox4.height = 105.0f;//5 lines at 21 each
										
										tempOutlineBox3 = tempOutlineBox4;
										tempOutlineBox3.height = 21.0f;
										// Celebration buttons are 5 px in and narrower than the
										// list by the scrollbar width.
										tempOutlineBox3.width = tempOutlineBox4.width - ui.scrollBarwidth;
										tempOutlineBox3.x = tempOutlineBox4.x+5.0f;
										// The content rect is from the previous pass; ids and
										// labels come from the trycelebrations table.
										ui.popupDataTable[trycelebrationsindex].scrollViewVector = GUI.BeginScrollView(tempOutlineBox4, ui.popupDataTable[trycelebrationsindex].scrollViewVector, ui.popupDataTable[trycelebrationsindex].totConentRect);
										for(int k = 0; k < ui.popupDataTable[trycelebrationsindex].dataRow.Length; k++){
											if(k == ui.popupDataTable[trycelebrationsindex].selectedRow){
												ui.tempStyleString = "customStyle28";
											}
											else{
												ui.tempStyleString = "customStyle7";
											}
											// A click stores the new selection and writes its id
											// to the selected player at once.
											if(GUI.Button(tempOutlineBox3, ui.popupDataTable[trycelebrationsindex].dataRow[k].stringdata[0], ui.tempStyleString)){
												ui.popupDataTable[trycelebrationsindex].selectedRow = k;
												// The player stores the celebration id, not the row
												// index.
												ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].trycelebration = ui.popupDataTable[trycelebrationsindex].dataRow[ui.popupDataTable[trycelebrationsindex].selectedRow].intdata[0];
											}
											tempOutlineBox3.y = tempOutlineBox3.y + tempOutlineBox3.height;
										}
										// The content height is 16 rows × 21 + 5 = 341 px, more
										// than the 105-px view, so the list scrolls.
										ui.popupDataTable[trycelebrationsindex].totConentRect = tempOutlineBox4;
										ui.popupDataTable[trycelebrationsindex].totConentRect.height = (tempOutlineBox3.y-tempOutlineBox4.y)+5.0f;
										ui.popupDataTable[trycelebrationsindex].totConentRect.width = ui.popupDataTable[trycelebrationsindex].totConentRect.width-ui.scrollBarwidth-5.0f;
										GUI.EndScrollView();
									}
									
									//hair color
									tempOutlineBox4 = tempDetailsPlayers;
									// The appearance controls start 150 px into the details, right
									// of the 130-px avatar and its margins.
									tempOutlineBox4.y = tempOutlineBox4.y+10.0f;
									tempOutlineBox4.width = 140.0f;
									tempOutlineBox4.height = 22.0f;
									tempOutlineBox4.x = tempDetailsPlayers.x+130.0f+10.0f+10.0f;
									// Hair colour runs 1..4 and is shown as is.
									int temphaircoloms = 4;
									temphaircoloms = 4;
									// The hair colour is shown as stored, out of 4.
									GUI.Label(tempOutlineBox4, getLocalisedString("Hair color")+": "+ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hairColor+"/"+temphaircoloms, "customStyle19");
									tempOutlineBox3 = tempOutlineBox4;
									// The - and + buttons start 85 px into the 140-px label.
									tempOutlineBox3.x = tempOutlineBox3.x+85.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									if(GUI.Button(tempOutlineBox3, "-", "customStyle16")){ 
										// A decrement below 1 is undone by the check that follows
										// on the same pass.
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hairColor = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hairColor-1;
										ui.forceCustAvatarUpdate = true;
									}
									// The range checks sit outside the buttons, so out-of-range
									// stored values are pulled into range on the first pass the
									// player is shown, and each correction requests an avatar
									// rebuild.
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hairColor < 1){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hairColor = 1;
										ui.forceCustAvatarUpdate = true;
									}
									tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+10.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									// The + button sits 10 px right of the - button.
									if(GUI.Button(tempOutlineBox3, "+", "customStyle16")){
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hairColor = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hairColor+1;
										ui.forceCustAvatarUpdate = true;
									}
									// For example, a stored 6 is pulled to 4 on the first pass the
									// player is shown.
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hairColor > temphaircoloms){
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hairColor = temphaircoloms;
										ui.forceCustAvatarUpdate = true;
									}
									//hair style
									temphaircoloms = 12; //one more than actual for special none style
									// temphairlocation is a local value recomputed from hasHair
									// and hair on every pass; it is not stored itself.
									int temphairlocation = 1;
									// Hair style is shown as one index 1..12 that combines two
									// stored fields. If hasHair is 0, the index is hair (1..4);
									// otherwise it is hair+4. For example, hasHair 1 with hair 3
									// shows as 7.
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hasHair == 0){
										// With hasHair 0, hair is used directly as the combined
										// index.
										temphairlocation = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hair;
									}
									else{
										// For example, hasHair 1 with hair 8 gives index 12, the
										// top of the range.
										temphairlocation = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hair+4;
									}
									tempOutlineBox4.y = tempOutlineBox4.y+tempOutlineBox4.height+5.0f;
									// The label shows the combined index out of 12.
									GUI.Label(tempOutlineBox4, getLocalisedString("Hair style")+": "+temphairlocation+"/"+temphaircoloms, "customStyle19");
									tempOutlineBox3 = tempOutlineBox4;
									tempOutlineBox3.x = tempOutlineBox3.x+85.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									if(GUI.Button(tempOutlineBox3, "-", "customStyle16")){
										// The buttons change only the local index; the write-back
										// below stores it.
										temphairlocation--;
										ui.forceCustAvatarUpdate = true;
									}
									// For example, index 1 minus 1 gives 0, which is clamped back
									// to 1.
									if(temphairlocation < 1){ 
										temphairlocation = 1;
										ui.forceCustAvatarUpdate = true;
									}
									tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+10.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									if(GUI.Button(tempOutlineBox3, "+", "customStyle16")){
										temphairlocation++;
										ui.forceCustAvatarUpdate = true;
									}
									// For example, 12 plus 1 gives 13, clamped to 12, which writes
									// back hasHair 1 and hair 8.
									if(temphairlocation > temphaircoloms){ 
										temphairlocation = temphaircoloms;
										ui.forceCustAvatarUpdate = true;
									}
									//assign back
									if(temphairlocation <= 4){ 
										// This write-back runs every pass, not only on a click. An
										// index of 4 or less stores hasHair 0 with hair equal to
										// the index; above 4 it stores hasHair 1 with hair =
										// index-4. A stored pair outside that range is normalised
										// as soon as the player is shown; for example, hasHair 0
										// with hair 0 becomes hair 1.
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hasHair = 0; 
										// hair takes the index itself, for example index 3 gives
										// hair 3.
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hair = temphairlocation; 
									}
									else{
										// For example, index 7 stores hasHair 1 and hair 3.
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hasHair = 1; 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.hair = temphairlocation-4; 
									}
									//stubble
									temphaircoloms = 3;
									// Stubble uses the next 27-px line, 22 px of label plus a 5-px
									// gap.
									tempOutlineBox4.y = tempOutlineBox4.y+tempOutlineBox4.height+5.0f;
									// Stubble is stored 0..3 and shown 1..4.
									GUI.Label(tempOutlineBox4, getLocalisedString("Stubble")+": "+(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.stubble+1)+"/"+(temphaircoloms+1), "customStyle19");
									tempOutlineBox3 = tempOutlineBox4;
									tempOutlineBox3.x = tempOutlineBox3.x+85.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									if(GUI.Button(tempOutlineBox3, "-", "customStyle16")){ 
										// A decrement below 0 is undone by the check that follows.
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.stubble = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.stubble-1;
										ui.forceCustAvatarUpdate = true;
									}
									// For example, a stored -1 becomes 0 as soon as the player is
									// shown.
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.stubble < 0){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.stubble = 0;
										ui.forceCustAvatarUpdate = true;
									}
									tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+10.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									if(GUI.Button(tempOutlineBox3, "+", "customStyle16")){
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.stubble = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.stubble+1;
										ui.forceCustAvatarUpdate = true;
									}
									// For example, 3 plus 1 gives 4, clamped back to 3.
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.stubble > temphaircoloms){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.stubble = temphaircoloms;
										ui.forceCustAvatarUpdate = true;
									}
									//beard
									temphaircoloms = 6;
									// Beard uses the next line in the same column.
									tempOutlineBox4.y = tempOutlineBox4.y+tempOutlineBox4.height+5.0f;
									// Beard is stored 0..6 and shown 1..7.
									GUI.Label(tempOutlineBox4, getLocalisedString("Beard")+": "+(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.beard+1)+"/"+(temphaircoloms+1), "customStyle19");
									tempOutlineBox3 = tempOutlineBox4;
									tempOutlineBox3.x = tempOutlineBox3.x+85.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									if(GUI.Button(tempOutlineBox3, "-", "customStyle16")){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.beard = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.beard-1;
										ui.forceCustAvatarUpdate = true;
									}
									// The lower bound is 0 because beard is stored 0-based.
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.beard < 0){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.beard = 0;
										ui.forceCustAvatarUpdate = true;
									}
									tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+10.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									if(GUI.Button(tempOutlineBox3, "+", "customStyle16")){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.beard = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.beard+1;
										ui.forceCustAvatarUpdate = true;
									}
									// For example, a stored 9 is pulled to 6.
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.beard > temphaircoloms){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.beard = temphaircoloms;
										ui.forceCustAvatarUpdate = true;
									}
									//head gear
									temphaircoloms = 1;
									// Headgear, leg tape and wrist tape form a third column 300 px
									// into the details: 150 + 140 + 10.
									tempOutlineBox4 = tempDetailsPlayers;
									tempOutlineBox4.y = tempOutlineBox4.y+10.0f;
									tempOutlineBox4.width = 140.0f;
									tempOutlineBox4.height = 22.0f;
									tempOutlineBox4.x = tempDetailsPlayers.x+130.0f+10.0f+10.0f+140.0f+10.0f;
									// "No" is the default label, replaced only when the stored
									// value is exactly 1.
									string tempString4 = getLocalisedString("No");
									// Head gear, leg tape and wrist tape are 0 or 1. Any value
									// other than 1 shows "No", and the checks clamp it into 0..1.
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.headgear == 1){
										tempString4 = getLocalisedString("Yes");
									}
									GUI.Label(tempOutlineBox4, getLocalisedString("Head gear")+": "+tempString4, "customStyle19");
									tempOutlineBox3 = tempOutlineBox4;
									tempOutlineBox3.x = tempOutlineBox3.x+85.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									if(GUI.Button(tempOutlineBox3, "-", "customStyle16")){ 
										// The same - then clamp pattern as above keeps headgear in
										// 0..1.
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.headgear = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.headgear-1;
										ui.forceCustAvatarUpdate = true;
									}
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.headgear < 0){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.headgear = 0;
										ui.forceCustAvatarUpdate = true;
									}
									tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+10.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									if(GUI.Button(tempOutlineBox3, "+", "customStyle16")){
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.headgear = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.headgear+1;
										ui.forceCustAvatarUpdate = true;
									}
									// For example, a stored 2 shows "No" and is pulled to 1 on the
									// same pass.
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.headgear > temphaircoloms){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.headgear = temphaircoloms;
										ui.forceCustAvatarUpdate = true;
									}
									//leg tape
									temphaircoloms = 1;
									// Leg tape uses the next 27-px line in the third column.
									tempOutlineBox4.y = tempOutlineBox4.y+tempOutlineBox4.height+5.0f;
									tempString4 = getLocalisedString("No");
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.legtape == 1){
										tempString4 = getLocalisedString("Yes");
									}
									GUI.Label(tempOutlineBox4, getLocalisedString("Leg tape")+": "+tempString4, "customStyle19");
									tempOutlineBox3 = tempOutlineBox4;
									tempOutlineBox3.x = tempOutlineBox3.x+85.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									if(GUI.Button(tempOutlineBox3, "-", "customStyle16")){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.legtape = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.legtape-1;
										ui.forceCustAvatarUpdate = true;
									}
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.legtape < 0){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.legtape = 0;
										ui.forceCustAvatarUpdate = true;
									}
									tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+10.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									if(GUI.Button(tempOutlineBox3, "+", "customStyle16")){
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.legtape = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.legtape+1;
										ui.forceCustAvatarUpdate = true;
									}
									// Leg tape is clamped to 1 like headgear.
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.legtape > temphaircoloms){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.legtape = temphaircoloms;
										ui.forceCustAvatarUpdate = true;
									}
									//wrist tape
									temphaircoloms = 1;
									// Wrist tape uses the third line of the column.
									tempOutlineBox4.y = tempOutlineBox4.y+tempOutlineBox4.height+5.0f;
									tempString4 = getLocalisedString("No");
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.wristtape == 1){
										tempString4 = getLocalisedString("Yes");
									}
									GUI.Label(tempOutlineBox4, getLocalisedString("Wrist tape")+": "+tempString4, "customStyle19");
									tempOutlineBox3 = tempOutlineBox4;
									tempOutlineBox3.x = tempOutlineBox3.x+85.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									if(GUI.Button(tempOutlineBox3, "-", "customStyle16")){
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.wristtape = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.wristtape-1;
										ui.forceCustAvatarUpdate = true;
									}
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.wristtape < 0){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.wristtape = 0;
										ui.forceCustAvatarUpdate = true;
									}
									tempOutlineBox3.x = tempOutlineBox3.x+tempOutlineBox3.width+10.0f;
									tempOutlineBox3.width = 21.0f;
									tempOutlineBox3.height = 21.0f;
									if(GUI.Button(tempOutlineBox3, "+", "customStyle16")){
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.wristtape = ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.wristtape+1;
										ui.forceCustAvatarUpdate = true;
									}
									// Wrist tape is clamped to 1 like the other two toggles.
									if(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.wristtape > temphaircoloms){ 
										ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].appearance.wristtape = temphaircoloms;
										ui.forceCustAvatarUpdate = true;
									}
									
									//avatar
									tempOutlineBox3 = tempDetailsPlayers;
									// The avatar frame is 130 × 130 px, 15 px down and 10 px in.
									tempOutlineBox3.y = tempOutlineBox3.y+15.0f;
									tempOutlineBox3.width = 130.0f;
									tempOutlineBox3.height = 130.0f;
									tempOutlineBox3.x = tempDetailsPlayers.x+10.0f;
									// A white square is drawn first; the 1-px inset below leaves
									// it showing as a border.
									GUI.DrawTexture(tempOutlineBox3, whiteTex);
									
									tempOutlineBox3.x = tempOutlineBox3.x+1.0f;
									tempOutlineBox3.y = tempOutlineBox3.y+1.0f;
									tempOutlineBox3.width = tempOutlineBox3.width-2.0f;
									tempOutlineBox3.height = tempOutlineBox3.height-2.0f;
									// bgavatar fills the 128-px inner square behind the portrait.
									GUI.DrawTexture(tempOutlineBox3, bgavatar);
									// The portrait is drawn over the bgavatar background; while
									// curravatar is null only the background shows.
									if(curravatar != null){
										// curravatar is drawn at the same inner rect, over the
										// background.
										GUI.DrawTexture(tempOutlineBox3, curravatar);
									}
									// The avatar is rebuilt only here, inside the selected
									// player's details. A forceCustAvatarUpdate raised while no
									// details are drawn waits until they are.
									if(ui.forceCustAvatarUpdate){
										// The flag is cleared before building, so an error during
										// the build does not make the build repeat on every pass.
										ui.forceCustAvatarUpdate = false;
									
										//create new avatar/portrait view from more extended player details
										curravatar = null;
										// curravatar is set to null before UnloadUnusedAssets so
										// the previous portrait is no longer referenced from this
										// field when unused assets are released.
										Resources.UnloadUnusedAssets();
										// custAvatarIsImageFromFile records which path produced
										// the current portrait: true only for a bundled image.
										ui.custAvatarIsImageFromFile = false;
										// A bundled 150x150 image named by player_image_file takes
										// priority. Only players without one get a generated
										// portrait from their appearance fields.
										if(Resources.Load("playerimages/150x150/"+ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].player_image_file) != null){
											ui.custAvatarIsImageFromFile = true;
											// The image is loaded a second time to keep it. The
											// 'as' cast gives null for a non-texture asset, which
											// leaves only the background showing.
											curravatar = Resources.Load("playerimages/150x150/"+ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow].player_image_file) as Texture2D;
										}
										else{
											// GenerateAvatarTexNew receives the whole selected
											// player record, including appearance edits made in
											// this popup.
											curravatar = GenerateAvatarTexNew(ui.popupPlayerTable[tempInt4].players[ui.popupPlayerTable[tempInt4].selectedRow]);
										}
									}
									
									// The next player row starts below the details area.
									tempOutlineBox2.y = tempDetailsPlayers.y+tempDetailsPlayers.height;
								}
							}
						}
						
						//close box of list
						tempOutlineBox2.y = tempOutlineBox2.y+15.0f;
						// The list outline is closed around everything drawn since its title.
						playerListRect.height = tempOutlineBox2.y-playerListRect.y;
						// Only the left, right and bottom edges are drawn; the title bar's own
						// outline forms the top.
						tempOutlineBox3 = playerListRect;
						tempOutlineBox3.width = 1.0f;
						GUI.DrawTexture(tempOutlineBox3, whiteTex);
						tempOutlineBox3.x = playerListRect.x+playerListRect.width-tempOutlineBox3.width;
						GUI.DrawTexture(tempOutlineBox3, whiteTex);
						tempOutlineBox3 = playerListRect;
						tempOutlineBox3.y = tempOutlineBox3.y+tempOutlineBox3.height;
						tempOutlineBox3.height = 1.0f;
						tempOutlineBox3.y = tempOutlineBox3.y-tempOutlineBox3.height;
						GUI.DrawTexture(tempOutlineBox3, whiteTex);
						
						// Another 15 px of space is left below the closed player list.
						tempOutlineBox2.y = tempOutlineBox2.y+15.0f;
					}
					
					// Layout below the expanded team continues from the end of the player list.
					tempRect2.y = tempOutlineBox2.y;
				}
			}
		}
		// The scroll content height is measured from where drawing ended. It takes effect on the
		// next pass's BeginScrollView, so a newly expanded team or player row scrolls correctly
		// one pass later.
		ui.popupTotContentRect.height = (tempRect2.y-ui.popupViewPortRect.y)+5.0f;
		// This must pair with the BeginScrollView above; all scrolling content has to be drawn
		// before it.
		GUI.EndScrollView();
		
		//footer
		tempRect2 = tempRect1;
		// The footer is popupFooterHeight (57.5 px) high and sits at the bottom of the popup,
		// outside the scroll view.
		tempRect2.height = ui.popupFooterHeight;
		tempRect2.y = tempRect1.y+tempRect1.height-tempRect2.height;
		GUI.DrawTexture(tempRect2, genTex10);
		tempRect3 = tempRect2;
		tempRect3.height = 1.0f;
		// A 1-px red line marks the footer's top edge.
		GUI.DrawTexture(tempRect3, redTex);
		
		tempRect3 = tempRect2;
		tempRect3.height = 25.0f;
		tempRect3.width = 150.0f;
		// The Discard button is 150 × 25 px, 10 px in and 5 px down.
		tempRect3.x = tempRect2.x+10.0f;
		tempRect3.y = tempRect2.y+5.0f;
		// Closes without touching any table; the next opening reloads everything from the
		// database.
		if(GUI.Button(tempRect3, getLocalisedString("Discard Changes"), "customStyle1")){
			// Only the dialogue flag changes. popupUpdate3DTextures, the timers and the in-memory
			// edits are left as they are.
			ui.popupDialogueEnabled = false;
		}		
		tempRect4 = tempRect3;
		// A 1-px white underline is drawn directly under the button.
		tempRect4.y = tempRect3.y+tempRect3.height;
		tempRect4.height = 1.0f;
		GUI.DrawTexture(tempRect4, whiteTex);
		
		tempRect3.height = 25.0f;
		tempRect3.width = 80.0f;
		// The Done button is 80 px wide, right-aligned with a 10-px margin.
		tempRect3.x = tempRect2.x+tempRect2.width-tempRect3.width-10.0f;
		// Marks unsaved changes and hands over to popup 38 with a fresh initialisation. This
		// button stores nothing itself.
		if(GUI.Button(tempRect3, getLocalisedString("Done"), "customStyle1")){
			// livegameunsavedchanges is set to 1 whether or not anything was edited.
			ui.livegameunsavedchanges = 1;
			ui.popupDialogueEnabled = true;
			// This is the same flag that drives this method's loading branch, now set for
			// whichever popup has id 38.
			ui.initialisePopUp = true;
			ui.popupID = 38;
			// uiCountUpTimer is reset to 0 as part of the handover.
			ui.uiCountUpTimer = 0.0f;
		}	
		tempRect4 = tempRect3;
		tempRect4.y = tempRect3.y+tempRect3.height;
		tempRect4.height = 1.0f;
		GUI.DrawTexture(tempRect4, whiteTex);
		
		// The kit and flag rebuild is throttled. It runs only when the timer is at or below zero,
		// then sets the timer to 0.35. Requests made while the timer is above zero stay pending in
		// popupUpdate3DTextures, so rapid clicks produce one rebuild rather than one per click.
		if(ui.popupUpdate3DTextures && ui.popupUpdate3DTexturesTimer <= 0.0f){
			// This method only sets the timer and never counts it down. A pending request waits
			// here until the timer has dropped to zero or below.
			ui.popupUpdate3DTextures = false;
			// For example, three clicks within 0.35 s give one rebuild now; the later requests
			// wait while the timer stays above zero.
			ui.popupUpdate3DTexturesTimer = 0.35f;
			
			//get jersey table index
			int tempJerseyTableIndex = -1;
			// The jersey and team slots are both found by name, because this block runs after
			// drawing and does not reuse the drawing indices.
			for(int i=0;i<ui.popupDataTable.Length;i++){
				if(ui.popupDataTable[i].name == "alljerseys"){
					tempJerseyTableIndex = i;
					break;
				}
			}
			
			//get teams table index
			int tempTeamTableIndex = -1;
			for(int i=0;i<ui.popupDataTable.Length;i++){
				if(ui.popupDataTable[i].name == "displayteams"){
					tempTeamTableIndex = i;
					break;
				}
			}
			
			// The jersey search also reads the displayteams slot, so both tables are expected to
			// be loaded when this runs.
			if(tempJerseyTableIndex>=0){
				//get table index for jersey selection
				int tempJerseySelectionIndex = 0;
				// This defaults to slot 0 if no homeawayjerseyselect table exists.
				for(int i=0;i<ui.popupDataTable.Length;i++){
					if(ui.popupDataTable[i].name == "homeawayjerseyselect"){
						tempJerseySelectionIndex = i;
						break;
					}
				}
				
				bool foundjersey = false;
				// Home looks for the selected team's jersey with jerseynum 1, Alternate for
				// jerseynum 2. If the team has no such jersey, neither the selection nor the
				// preview texture changes.
				if(ui.popupDataTable[tempJerseySelectionIndex].selectedRow == 0){
					for(int i=0;i<ui.popupDataTable[tempJerseyTableIndex].dataRow.Length;i++){
						// It matches the selected team's id against the jersey's teamid and
						// requires jerseynum 1.
						if(ui.popupDataTable[tempJerseyTableIndex].dataRow[i].intdata[1] == ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].intdata[0]
							&& ui.popupDataTable[tempJerseyTableIndex].dataRow[i].intdata[2] == 1){
							ui.popupDataTable[tempJerseyTableIndex].selectedRow = i;
							// foundjersey gates the whole texture build, so a team without the
							// wanted jersey keeps the previous kit texture.
							foundjersey = true;
							break;
						}
					}
				}
				else{
					// The Alternate branch requires jerseynum 2 exactly; other numbers are never
					// selected here.
					for(int i=0;i<ui.popupDataTable[tempJerseyTableIndex].dataRow.Length;i++){
						if(ui.popupDataTable[tempJerseyTableIndex].dataRow[i].intdata[1] == ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].intdata[0]
							&& ui.popupDataTable[tempJerseyTableIndex].dataRow[i].intdata[2] == 2){
							ui.popupDataTable[tempJerseyTableIndex].selectedRow = i;
							foundjersey = true;
							break;
						}
					}
				}
				
				// On a switch between teams or kits, alljerseys.selectedRow has just been moved,
				// so the colours read below come from the newly chosen jersey.
				if(foundjersey){
					//load jersey 3d texture
					uiJerseyTex1 = null;
					// The previous preview texture is no longer referenced from here when unused
					// assets are unloaded.
					Resources.UnloadUnusedAssets();
					
					// The jersey style is read from intdata[3]; the colours follow from floatdata
					// with alpha forced to 1.
					int tempJerseyStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[3];
					Color jerseyPrimColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[0], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[1], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[2], 1.0f);
					Color jerseySecColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[3], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[4], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[5], 1.0f);
					Color jerseyTertColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[6], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[7], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[8], 1.0f);
					// Shorts style and colours come from intdata[4] and floatdata 9..17.
					int tempShortsStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[4];
					Color shortsPrimColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[9], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[10], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[11], 1.0f);
					Color shortsSecColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[12], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[13], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[14], 1.0f);
					Color shortsTertColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[15], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[16], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[17], 1.0f);
					// Socks come from intdata[5] and floatdata 18..26.
					int tempSocksStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[5];
					Color socksPrimColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[18], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[19], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[20], 1.0f);
					Color socksSecColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[21], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[22], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[23], 1.0f);
					Color socksTertColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[24], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[25], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[26], 1.0f);
					// Collar comes from intdata[6] and floatdata 27..35.
					int tempColarStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[6];
					Color colarPrimColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[27], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[28], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[29], 1.0f);
					Color colarSecColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[30], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[31], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[32], 1.0f);
					Color colarTertColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[33], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[34], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[35], 1.0f);
					// Sleeves come from intdata[7] and floatdata 36..44.
					int tempSleveStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[7];
					Color sevePrimColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[36], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[37], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[38], 1.0f);
					Color seveSecColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[39], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[40], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[41], 1.0f);
					Color sevetertColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[42], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[43], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[44], 1.0f);
					// The number style is read here but passed to OverlayJerseyNum, not to
					// GenerateJersey.
					int tempNumberStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[8];
					// Waist trim passes its style and a single primary colour.
					int tempWaisttrimStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[9];
					Color waist_trimPrimColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[54], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[55], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[56], 1.0f);
					// Each sponsor's style and primary colour are read here; their secondary and
					// tertiary colours are read further down.
					int tempSponsorFrontStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[10];
					Color sponsorFrontPrimColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[57], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[58], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[59], 1.0f);
					int tempSponsorLowerBackStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[11];
					Color sponsorLowerBackPrimColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[60], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[61], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[62], 1.0f);
					int tempSponsorUpperBackStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[12];
					Color sponsorUpperBackPrimColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[63], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[64], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[65], 1.0f);
					int tempSponsorShortsStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[13];
					Color sponsorShortskPrimColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[66], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[67], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[68], 1.0f);
					// Other uses intdata[15] with its colours at 69..77.
					int tempOtherStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[15];
					Color otherPrimColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[69], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[70], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[71], 1.0f);
					Color otherSecColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[72], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[73], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[74], 1.0f);
					Color otherTertColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[75], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[76], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[77], 1.0f);
					// Sleeves sponsor uses intdata[16] with its colours at 78..86.
					int tempSleveSponsorStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[16];
					Color sleveSponsorPrimColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[78], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[79], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[80], 1.0f);
					Color sleveSponsorSecColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[81], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[82], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[83], 1.0f);
					Color sleveSponsorTertColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[84], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[85], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[86], 1.0f);
					// The logo style from intdata[17] is passed on its own, without colours.
					int tempLogoStyle = ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].intdata[17];
					// The sponsor secondary and tertiary colours come from floatdata 87..110, two
					// triplets per sponsor part.
					Color sponsorFrontSecColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[87], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[88], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[89], 1.0f);
					Color sponsorFrontTertColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[90], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[91], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[92], 1.0f);
					Color sponsorLowerBackSecColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[93], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[94], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[95], 1.0f);
					Color sponsorLowerBackTertColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[96], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[97], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[98], 1.0f);
					Color sponsorUpperBackSecColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[99], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[100], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[101], 1.0f);
					Color sponsorUpperBackTertColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[102], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[103], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[104], 1.0f);
					Color sponsorShortsSecColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[105], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[106], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[107], 1.0f);
					Color sponsorShortsTertColor = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[108], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[109], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[110], 1.0f);
					// Arguments follow GenerateJersey's parameter list, not the column order.
					// Collar and sleeve primaries come early, while their secondary and tertiary
					// colours and their styles come last. Keep this order when adding parts.
					uiJerseyTex1 = GenerateJersey(tempJerseyStyle, jerseyPrimColor, jerseySecColor, jerseyTertColor, tempShortsStyle, shortsPrimColor, shortsSecColor, shortsTertColor, tempSocksStyle, socksPrimColor, socksSecColor, socksTertColor, colarPrimColor, sevePrimColor, tempWaisttrimStyle, waist_trimPrimColor, tempSponsorFrontStyle, sponsorFrontPrimColor, tempSponsorLowerBackStyle, sponsorLowerBackPrimColor, tempSponsorUpperBackStyle, sponsorUpperBackPrimColor, tempSponsorShortsStyle, sponsorShortskPrimColor, tempOtherStyle, otherPrimColor, otherSecColor, otherTertColor, tempSleveSponsorStyle, sleveSponsorPrimColor, sleveSponsorSecColor, sleveSponsorTertColor, tempLogoStyle, sponsorFrontSecColor, sponsorFrontTertColor, sponsorLowerBackSecColor, sponsorLowerBackTertColor, sponsorUpperBackSecColor, sponsorUpperBackTertColor, sponsorShortsSecColor, sponsorShortsTertColor, colarSecColor, colarTertColor, tempColarStyle, seveSecColor, sevetertColor, tempSleveStyle);
					// The preview always uses number 10 with the stored number style and colours.
					int tempJerseyNumStyle = 10;
					// The number colours come from floatdata 45..53, the block the Number item's
					// pickers edit.
					Color jerseyNumColor1 = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[45], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[46], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[47], 1.0f);
					Color jerseyNumColor2 = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[48], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[49], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[50], 1.0f);
					Color jerseyNumColor3 = new Color(ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[51], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[52], ui.popupDataTable[tempJerseyTableIndex].dataRow[ui.popupDataTable[tempJerseyTableIndex].selectedRow].floatdata[53], 1.0f);
					// OverlayJerseyNum takes uiJerseyTex1 by ref, and its return value is also
					// assigned back to uiJerseyTex1.
					uiJerseyTex1 = OverlayJerseyNum(ref uiJerseyTex1, tempJerseyNumStyle, tempNumberStyle, jerseyNumColor1, jerseyNumColor2, jerseyNumColor3);
					// The kit goes on material slot 1 of uinormalplayer/Box01, which Camera2
					// renders.
					GameObject.Find("uinormalplayer/Box01").GetComponent<Renderer>().materials[1].mainTexture = uiJerseyTex1;
				}
			}

			// The flag rebuild runs whenever displayteams exists, even if no jersey was found for
			// the kit.
			if(tempTeamTableIndex >= 0){
				//get team flag	
				bool flagloaded = false;
				// The path is built from the selected team row, so only that team's flag is
				// rebuilt; other teams keep the flags built at load.
				string tempPath = ui.custRosterPath+"images/"+ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].stringdata[9];
				// Same flag rule as during loading: use the file only when flagfromfile is 1 and
				// it exists, otherwise generate the flag from the colours. This wait allows up to
				// 10 sleep steps.
				if(ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].intdata[15] == 1 && System.IO.File.Exists(tempPath)){
					// This repeats the load-time flag rule: a file flag needs flagfromfile 1 and
					// an existing file.
					flagloaded = true;
					Debug.Log(tempPath);
					//no need unloadUnusedResources as this is filepath not asset
					string prefixWinWeb = "file:///";
					WWW www = new WWW(prefixWinWeb+tempPath);
					int timeoutseconds = 10;
					int t = 0;
					while(!www.isDone && t<timeoutseconds) {
						// This line is logged on every 1-ms sleep step while the file load is
						// still pending.
						Debug.Log("I was carried out");
						int sleeptime = 1;
						System.Threading.Thread.Sleep(sleeptime);
						t = t + sleeptime;
					}
					// For a file flag, each rebuild reads the file into textures[0] again; the
					// row's style and colour values are not used on this path.
					if(www.isDone){
						ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].textures[0] = www.texture;
					}
					else{
						// If the load is still unfinished after the wait, the generated flag below
						// takes its place.
						flagloaded = false;
					}
				}
				
				// Regenerating here is what makes flag style and colour edits visible.
				if(!flagloaded){	
					int flagstyleTemp = ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].intdata[14];
					Color primaryTemp = new Color(ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].floatdata[6],ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].floatdata[7],ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].floatdata[8],1.0f);
					Color secondaryTemp = new Color(ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].floatdata[9],ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].floatdata[10],ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].floatdata[11],1.0f);
					Color tertiaryTemp = new Color(ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].floatdata[12],ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].floatdata[13],ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].floatdata[14],1.0f);
					// The new texture replaces textures[0], which the flag preview draws on the
					// next pass.
					ui.popupDataTable[tempTeamTableIndex].dataRow[ui.popupDataTable[tempTeamTableIndex].selectedRow].textures[0] = GenerateTeamFlag(flagstyleTemp, primaryTemp, secondaryTemp, tertiaryTemp, true);
				}
			}
		}
	}
}

/*
 * Draws the inbox screen in Unity's immediate-mode GUI. On the first pass after the screen is
 * entered, it loads leagues, conferences, divisions and the user's team from the database into the
 * shared ui.dataTable slots 0 to 3. It then builds that team's flag and logo textures and prepares
 * slots 4 and 5 for email ids and the current page of emails. Every pass finds those slots by
 * name, draws the header, an unread count with page buttons, and one row per email, and expands
 * the selected row to show its body. Email data comes from updateEmails in offline games, or from
 * COROUTINEupdateEmailsFromLiveDB behind popup 31 in live games.
 */
using UnityEngine;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	




	/// <summary>
	/// GUI calls only work inside Unity's GUI events, so this runs again on every GUI pass;
	/// ui.initialiseState confines the loading block to one pass per entry into the screen.
	/// </summary>
	private void InboxScreenOld() {
		// Clearing the flag first means every later pass skips straight to drawing, until
		// something sets initialiseState again, as the offline hand-over at the end does.
		if (ui.initialiseState) {
			ui.initialiseState = false;
			
			if (ui.isLiveGame) {
				ui.currLeagueID = ui.GRMuserLeagueID;
			}
			
			// currLeagueID ends up as userLeagueID in both offline and live games, so the round
			// and season read next always come from that league.
			ui.recentMessageID = 0;
			ui.currLeagueID = ui.userLeagueID;
			ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
			ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
			
			// The second menu's selection differs by mode: index 0 offline, index 4 in live games.
			ui.menu1SelectedItemIndex = 1;
			if (!ui.isLiveGame) {
				ui.menu2SelectedItemIndex = 0;
			} else {
				ui.menu2SelectedItemIndex = 4;
			}
			
			// Resets the outer and per-table scroll positions; the outer content height starts at
			// the visible height and is grown to the real content height at the end of the draw
			// pass.
			ui.scrollViewVector = Vector2.zero;
			ui.uiTotContentRect.height = ui.uiRect.height;
			
			for(int i = 0; i<ui.dataTable.Length; i++) {
				ui.dataTable[i].scrollViewVector = Vector2.zero;
			}
			
			int j = 0;
			
			// Slot 0 is named "allcomps": intdata[0] holds leagueID, intdata[1] is always 1, and
			// stringdata[0] holds the name. If the query returns no rows, slot 0 keeps whatever it
			// held before.
			string q = "SELECT leagueID, name FROM leaguedetials;";
			
			System.Collections.ArrayList arrayListTable = new System.Collections.ArrayList();
			arrayListTable = ui.db.BasicQueryReturnArrayList(q);
			
			System.Collections.ArrayList ar;
			
			if (arrayListTable.Count > 0) {
				j=0;
				ui.dataTable[j].name="allcomps";
			
				ui.dataTable[j].numrows = arrayListTable.Count;
				ui.dataTable[j].selectedRow=0;
				ui.dataTable[j].dataRow=new tableRow[ui.dataTable[j].numrows];
				for(int i = 0; i < arrayListTable.Count; i++){
					ar = new System.Collections.ArrayList();
					// Each result row is itself an ArrayList of column values in SELECT order;
					// values go through ToString, so a non-numeric id would make ToInt32 throw.
					ar = (System.Collections.ArrayList) arrayListTable[i];
					
					ui.dataTable[j].dataRow[i].intdata = new int[2];
					ui.dataTable[j].dataRow[i].stringdata = new string[1];
					
					ui.dataTable[j].dataRow[i].intdata[0] = System.Convert.ToInt32(ar[0].ToString());
					
					ui.dataTable[j].dataRow[i].intdata[1] = 1;
					
					ui.dataTable[j].dataRow[i].stringdata[0] = ar[1].ToString();
				}
				//and now check for the active one:
				for(int i = 0; i < ui.dataTable[j].numrows; i++){
					// The league whose id is 1 becomes the selected row; if there is none,
					// selectedRow stays 0.
					if (ui.dataTable[j].dataRow[i].intdata[0] == 1) {
						ui.dataTable[j].selectedRow = i;
						break;
					}
				}
			}
			
			
			// Slot 1, "allconferences", keeps the leagueID and conferenceID pair in intdata[0..1],
			// because a conference is only identified by both ids together (see the lookup further
			// down).
			q = "SELECT leagueID, conferenceID, name FROM conferencenames;";
			
			arrayListTable = new System.Collections.ArrayList();
			arrayListTable = ui.db.BasicQueryReturnArrayList(q);
			
			if (arrayListTable.Count > 0) {
				j=1;
				ui.dataTable[j].name="allconferences";
			
				ui.dataTable[j].numrows = arrayListTable.Count;
				ui.dataTable[j].selectedRow=0;
				ui.dataTable[j].dataRow=new tableRow[ui.dataTable[j].numrows];
				for(int i = 0; i < arrayListTable.Count; i++){
					ar = new System.Collections.ArrayList();
					ar = (System.Collections.ArrayList) arrayListTable[i];
					
					ui.dataTable[j].dataRow[i].intdata = new int[2];
					ui.dataTable[j].dataRow[i].stringdata = new string[1];
					
					ui.dataTable[j].dataRow[i].intdata[0] = System.Convert.ToInt32(ar[0].ToString());
					ui.dataTable[j].dataRow[i].intdata[1] = System.Convert.ToInt32(ar[1].ToString());
					
					ui.dataTable[j].dataRow[i].stringdata[0] = ar[2].ToString();
				}
			}
			
			// Slot 2, "alldivisions", keeps the league, conference and division ids as a triple in
			// intdata[0..2], with the name in stringdata[0].
			q = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			
			arrayListTable = new System.Collections.ArrayList();
			arrayListTable = ui.db.BasicQueryReturnArrayList(q);
			
			if (arrayListTable.Count > 0) {
				j=2;
				ui.dataTable[j].name="alldivisions";
			
				ui.dataTable[j].numrows = arrayListTable.Count;
				ui.dataTable[j].selectedRow=0;
				ui.dataTable[j].dataRow=new tableRow[ui.dataTable[j].numrows];
				for(int i = 0; i < arrayListTable.Count; i++){
					ar = new System.Collections.ArrayList();
					ar = (System.Collections.ArrayList) arrayListTable[i];
					
					ui.dataTable[j].dataRow[i].intdata = new int[3];
					ui.dataTable[j].dataRow[i].stringdata = new string[1];
					
					ui.dataTable[j].dataRow[i].intdata[0] = System.Convert.ToInt32(ar[0].ToString());
					ui.dataTable[j].dataRow[i].intdata[1] = System.Convert.ToInt32(ar[1].ToString());
					ui.dataTable[j].dataRow[i].intdata[2] = System.Convert.ToInt32(ar[2].ToString());
					
					ui.dataTable[j].dataRow[i].stringdata[0] = ar[3].ToString();
				}
			}
			
			// Slot 3, "displayteams", is filtered to the user's team id, so it normally holds a
			// single row; its column order sets every ar[...] index used below.
			q = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, team_logo_file FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";
			
			arrayListTable = new System.Collections.ArrayList();
			arrayListTable = ui.db.BasicQueryReturnArrayList(q);
			
			if (arrayListTable.Count > 0) {
				j=3;
				ui.dataTable[j].name="displayteams";
			
				ui.dataTable[j].numrows = arrayListTable.Count;
				ui.dataTable[j].selectedRow=0;
				ui.dataTable[j].dataRow=new tableRow[ui.dataTable[j].numrows];
				for(int i = 0; i < arrayListTable.Count; i++){
					ar = new System.Collections.ArrayList();
					ar = (System.Collections.ArrayList) arrayListTable[i];
					
					ui.dataTable[j].dataRow[i].intdata = new int[16];
					ui.dataTable[j].dataRow[i].floatdata = new float[15];
					ui.dataTable[j].dataRow[i].stringdata = new string[11];
					// textures[0] will hold the team flag, loaded from a file or generated, and
					// textures[1] the logo if one is found in Resources; both are nulled first.
					ui.dataTable[j].dataRow[i].textures = new Texture2D[2];
					for(int k = 0; k < ui.dataTable[j].dataRow[i].textures.Length; k++) {
						ui.dataTable[j].dataRow[i].textures[k] = null;
						Resources.UnloadUnusedAssets();
					}
					
					// intdata[0..3] are the team, league, conference and division ids;
					// intdata[4..11] take columns 7 to 14 (stad_level through marketing_level),
					// skipping city, name and funds.
					ui.dataTable[j].dataRow[i].intdata[0] = System.Convert.ToInt32(ar[0].ToString());
					ui.dataTable[j].dataRow[i].intdata[1] = System.Convert.ToInt32(ar[1].ToString());
					ui.dataTable[j].dataRow[i].intdata[2] = System.Convert.ToInt32(ar[2].ToString());
					ui.dataTable[j].dataRow[i].intdata[3] = System.Convert.ToInt32(ar[3].ToString());
					ui.dataTable[j].dataRow[i].intdata[4] = System.Convert.ToInt32(ar[7].ToString());
					ui.dataTable[j].dataRow[i].intdata[5] = System.Convert.ToInt32(ar[8].ToString());
					ui.dataTable[j].dataRow[i].intdata[6] = System.Convert.ToInt32(ar[9].ToString());
					ui.dataTable[j].dataRow[i].intdata[7] = System.Convert.ToInt32(ar[10].ToString());
					ui.dataTable[j].dataRow[i].intdata[8] = System.Convert.ToInt32(ar[11].ToString());
					ui.dataTable[j].dataRow[i].intdata[9] = System.Convert.ToInt32(ar[12].ToString());
					ui.dataTable[j].dataRow[i].intdata[10] = System.Convert.ToInt32(ar[13].ToString());
					ui.dataTable[j].dataRow[i].intdata[11] = System.Convert.ToInt32(ar[14].ToString());
					// intdata[13..15] hold coachid, flagstyle and flagfromfile; index 12 is set
					// separately below.
					ui.dataTable[j].dataRow[i].intdata[13] = System.Convert.ToInt32(ar[21].ToString());
					ui.dataTable[j].dataRow[i].intdata[14] = System.Convert.ToInt32(ar[22].ToString());
					ui.dataTable[j].dataRow[i].intdata[15] = System.Convert.ToInt32(ar[23].ToString());
					
					ui.dataTable[j].dataRow[i].intdata[12] = 1;
					
					// floatdata[0..4] are the five *_ovr columns (15 to 19), floatdata[5] is
					// init_funds, and floatdata[6..14] are the primary, secondary and tertiary RGB
					// values (columns 25 to 33) later turned into Colors.
					ui.dataTable[j].dataRow[i].floatdata[0] = System.Convert.ToSingle(ar[15].ToString());
					ui.dataTable[j].dataRow[i].floatdata[1] = System.Convert.ToSingle(ar[16].ToString());
					ui.dataTable[j].dataRow[i].floatdata[2] = System.Convert.ToSingle(ar[17].ToString());
					ui.dataTable[j].dataRow[i].floatdata[3] = System.Convert.ToSingle(ar[18].ToString());
					ui.dataTable[j].dataRow[i].floatdata[4] = System.Convert.ToSingle(ar[19].ToString());
					
					ui.dataTable[j].dataRow[i].floatdata[5] = System.Convert.ToSingle(ar[6].ToString());
					
					ui.dataTable[j].dataRow[i].floatdata[6] = System.Convert.ToSingle(ar[25].ToString());
					ui.dataTable[j].dataRow[i].floatdata[7] = System.Convert.ToSingle(ar[26].ToString());
					ui.dataTable[j].dataRow[i].floatdata[8] = System.Convert.ToSingle(ar[27].ToString());
					ui.dataTable[j].dataRow[i].floatdata[9] = System.Convert.ToSingle(ar[28].ToString());
					ui.dataTable[j].dataRow[i].floatdata[10] = System.Convert.ToSingle(ar[29].ToString());
					ui.dataTable[j].dataRow[i].floatdata[11] = System.Convert.ToSingle(ar[30].ToString());
					ui.dataTable[j].dataRow[i].floatdata[12] = System.Convert.ToSingle(ar[31].ToString());
					ui.dataTable[j].dataRow[i].floatdata[13] = System.Convert.ToSingle(ar[32].ToString());
					ui.dataTable[j].dataRow[i].floatdata[14] = System.Convert.ToSingle(ar[33].ToString());
					
					// stringdata[10] is the logo name, used as a Resources path under
					// "teamlogos/".
					ui.dataTable[j].dataRow[i].stringdata[10] = ar[34].ToString();
					
					// Resources.Load returns null when no asset exists at that path; textures[1]
					// then stays null and the header falls back to the flag.
					if (Resources.Load("teamlogos/"  + ui.dataTable[j].dataRow[i].stringdata[10]) != null) {
						ui.dataTable[j].dataRow[i].textures[1] = Resources.Load("teamlogos/"  + ui.dataTable[j].dataRow[i].stringdata[10]) as Texture2D;
					}
					
					// stringdata[0] and [1] are the city and team name, which the header joins;
					// stringdata[2] is init_funds formatted by floatToCurrencyString.
					ui.dataTable[j].dataRow[i].stringdata[0] = ar[4].ToString();
					ui.dataTable[j].dataRow[i].stringdata[1] = ar[5].ToString();
					float wealthieness = System.Convert.ToSingle( ar[6].ToString() );
					ui.dataTable[j].dataRow[i].stringdata[2] = floatToCurrencyString(wealthieness, 2);
					
					// Slots 3 to 5 start empty and are filled by the name lookups below; any of
					// them stays empty if no matching row exists. Slots 7 and 8 are left empty.
					ui.dataTable[j].dataRow[i].stringdata[3] = string.Empty;
					ui.dataTable[j].dataRow[i].stringdata[4] = string.Empty;
					ui.dataTable[j].dataRow[i].stringdata[5] = string.Empty;
					ui.dataTable[j].dataRow[i].stringdata[6] = ar[20].ToString();
					
					ui.dataTable[j].dataRow[i].stringdata[7] = string.Empty;
					ui.dataTable[j].dataRow[i].stringdata[8] = string.Empty;
					ui.dataTable[j].dataRow[i].stringdata[9] = ar[24].ToString();
					
					// Finds the "allcomps" slot by name; if no slot has that name, index 0 is
					// used.
					int compsTableIndex = 0;
					for(int k = 0; k < ui.dataTable.Length; k++) {
						if (ui.dataTable[k].name == "allcomps") {
							compsTableIndex = k;
							break;
						}
					}
					// Matches on the team's leagueID, intdata[1], and copies the first matching
					// league name.
					for(int k = 0; k < ui.dataTable[compsTableIndex].numrows; k++) {
						if (ui.dataTable[compsTableIndex].dataRow[k].intdata[0] == ui.dataTable[j].dataRow[i].intdata[1]) {
							ui.dataTable[j].dataRow[i].stringdata[3] = ui.dataTable[compsTableIndex].dataRow[k].stringdata[0];
							break;
						}
					}
					
					int conferencesTableIndex = 0;
					for(int k = 0; k < ui.dataTable.Length; k++) {
						if (ui.dataTable[k].name == "allconferences") {
							conferencesTableIndex = k;
							break;
						}
					}
					for(int k = 0; k < ui.dataTable[conferencesTableIndex].numrows; k++) {
						// A conference matches only when both ids agree, e.g. a team in league 2,
						// conference 1 matches the row (2, 1) and not (3, 1).
						if (ui.dataTable[conferencesTableIndex].dataRow[k].intdata[0] == ui.dataTable[j].dataRow[i].intdata[1] && ui.dataTable[conferencesTableIndex].dataRow[k].intdata[1] == ui.dataTable[j].dataRow[i].intdata[2]) {
							ui.dataTable[j].dataRow[i].stringdata[4] = ui.dataTable[conferencesTableIndex].dataRow[k].stringdata[0];
							break;
						}
					}
					
					int divisionsTableIndex = 0;
					for(int k = 0; k < ui.dataTable.Length; k++) {
						if (ui.dataTable[k].name == "alldivisions") {
							divisionsTableIndex = k;
							break;
						}
					}
					for(int k = 0; k < ui.dataTable[divisionsTableIndex].numrows; k++) {
						// A division matches on the full league, conference and division triple,
						// taken from the team's intdata[1..3].
						if (ui.dataTable[divisionsTableIndex].dataRow[k].intdata[0] == ui.dataTable[j].dataRow[i].intdata[1] && ui.dataTable[divisionsTableIndex].dataRow[k].intdata[1] == ui.dataTable[j].dataRow[i].intdata[2] && ui.dataTable[divisionsTableIndex].dataRow[k].intdata[2] == ui.dataTable[j].dataRow[i].intdata[3]) {
							ui.dataTable[j].dataRow[i].stringdata[5] = ui.dataTable[divisionsTableIndex].dataRow[k].stringdata[0];
							break;
						}
					}
					
					bool useGenericLogo = false;
					useGenericLogo = true;
					//this is a dodgy hack - there are (at the moment, 19 feb 2013) swaths of unusable (positioned) logos which cannot be unpositioned properly to be drawn in
					//the center of their own textures. give them all generic logos but keep the positioned logos in another texture array because they are of all different sizes. they are
					//great for janky looking messages.
					if (useGenericLogo) {
						ui.dataTable[j].dataRow[i].intdata[12] = 1;
					} else {
						ui.dataTable[j].dataRow[i].intdata[12] = 0;
					}
					
					// The flag comes from a file only when flagfromfile (intdata[15]) is 1 and the
					// file exists under currGamePath + "images/"; otherwise it is generated.
					bool ispositionedlogo = false;
					ispositionedlogo = true;
					if (ispositionedlogo) {
						bool flagLoadFromFile = false;
						string thepath = ui.currGamePath + "images/" + ui.dataTable[j].dataRow[i].stringdata[9];
						if (ui.dataTable[j].dataRow[i].intdata[15] == 1 && System.IO.File.Exists(thepath)) {
							flagLoadFromFile = true;


							Debug.Log(thepath);
							string wwwpath = "file:///";
							WWW www = new WWW(wwwpath + thepath);
							int max_centisecs = 100;
							int currTotalCentisecs = 0;
							while (!www.isDone && currTotalCentisecs < max_centisecs) {
								int sleeptime = 1;
								System.Threading.Thread.Sleep(sleeptime);
								currTotalCentisecs += sleeptime;
							}
							// If the load is still not done after the polling, flagLoadFromFile is
							// reset so that a generated flag is used instead.
							if (www.isDone) {
								ui.dataTable[j].dataRow[i].textures[0] = www.texture;
							} else {
								flagLoadFromFile = false;
							}
						}
						
						// Builds the flag from flagstyle (intdata[14]) and the three colours, each
						// with alpha fixed at 1.
						if (flagLoadFromFile == false) {
							int tempstyle = ui.dataTable[j].dataRow[i].intdata[14];
							Color primcolour_ = new Color(ui.dataTable[j].dataRow[i].floatdata[6], ui.dataTable[j].dataRow[i].floatdata[7], ui.dataTable[j].dataRow[i].floatdata[8], 1.0f);
							Color seccolour_ = new Color(ui.dataTable[j].dataRow[i].floatdata[9], ui.dataTable[j].dataRow[i].floatdata[10], ui.dataTable[j].dataRow[i].floatdata[11], 1.0f);
							Color tertcolour_ = new Color(ui.dataTable[j].dataRow[i].floatdata[12], ui.dataTable[j].dataRow[i].floatdata[13], ui.dataTable[j].dataRow[i].floatdata[14], 1.0f);
							ui.dataTable[j].dataRow[i].textures[0] = GenerateTeamFlag(tempstyle, primcolour_, seccolour_, tertcolour_, true);
						}
					}
				}
				
				//and now check for the active one:
				for(int i = 0; i < ui.dataTable[j].numrows; i++){
					// Selects the row whose id is the user's team; with the usual single row, this
					// is row 0.
					if (ui.dataTable[j].dataRow[i].intdata[0] == ui.userTeamID) {
						ui.dataTable[j].selectedRow = i;
						break;
					}
				}
			}
			
			// Slots 4 and 5 are fixed indices whatever the queries returned. y keeps the value 4,
			// so the live branch below can address them as y and y + 1.
			int x = 4;
			int y = x;
			ui.dataTable[x].name="allemailids";
			ui.dataTable[x].numrows = 0;
			
			x = 5;
			ui.dataTable[x].name="currentpageemails";
			ui.dataTable[x].numrows = 0;
			
			// Every entry into the screen starts at page 1.
			ui.emailCurrPage = 1;
			
			if (!ui.isLiveGame) {
				updateEmails(ui.emailCurrPage);
			} else {
				// For live games, the current page is filled with emailsPerPage placeholder rows
				// (id 0, unread flag 1, empty strings) so the draw loop has rows until the
				// coroutine fills them, while popup 31 shows with its progress reset.
				ui.emailsTotUnread = 0;
				x=y;
				ui.dataTable[x].numrows = 0;
				
				x=y+1;
				ui.dataTable[x].numrows = ui.emailsPerPage;
				ui.dataTable[x].selectedRow=0;
				ui.dataTable[x].dataRow=new tableRow[ui.dataTable[x].numrows];
				for(int i = 0; i < ui.dataTable[x].numrows; i++){
					ui.dataTable[x].dataRow[i].intdata = new int[2];
					ui.dataTable[x].dataRow[i].stringdata = new string[2];
						
					ui.dataTable[x].dataRow[i].intdata[0] = 0;
						
					ui.dataTable[x].dataRow[i].intdata[1] = 1;
						
					ui.dataTable[x].dataRow[i].stringdata[0] = string.Empty;
					ui.dataTable[x].dataRow[i].stringdata[1] = string.Empty;
				}
				
				ui.generalPopupProgressFrac = 0.0f;
				ui.generalPopupProgressString = string.Empty;
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 31;
				ui.uiCountUpTimer = 0.0f;
				StartCoroutine(COROUTINEupdateEmailsFromLiveDB(ui.emailCurrPage));
			}
			
			// Forces a garbage collection once, after all the loading and texture work.
			System.GC.Collect();
		}
		
		int titleTextureIndex = 0;
		Rect scrollViewRect;
		Rect bgRect;
		
		GUI.DrawTexture(ui.bgImageRect, bgImageInGame);
		
		bgRect = new Rect();
		bgRect.width = bgTex1.width;
		bgRect.height = bgTex1.height;
		// Centres bgTex1 horizontally within uiRect: with uiRect.x 100, width 800 and a texture
		// 600 wide, x = 100 + 400 − 300 = 200.
		bgRect.x = ui.uiRect.x + 0.5f*ui.uiRect.width - 0.5f*bgRect.width;
		bgRect.y = 0;
		GUI.DrawTexture(bgRect, bgTex1);
		
		//get the currently selected team, etc.
		int curr_team_index = -1;
		// The three slot indices are looked up by name on each pass and stay -1 if the name is
		// absent, so drawing relies on the loading block having named slots 3, 4 and 5.
		for(int i = 0; i < ui.dataTable.Length; i++) {
			if (ui.dataTable[i].name == "displayteams") {
				curr_team_index = i;
				break;
			}
		}
		
		int emailids_table_index = -1;
		for(int i = 0; i < ui.dataTable.Length; i++) {
			if (ui.dataTable[i].name == "allemailids") {
				emailids_table_index = i;
				break;
			}
		}
		
		int currentpageemail_table_index = -1;
		for(int i = 0; i < ui.dataTable.Length; i++) {
			if (ui.dataTable[i].name == "currentpageemails") {
				currentpageemail_table_index = i;
				break;
			}
		}
		
		
		
		
		scrollViewRect = ui.uiRect;
		// Widens the outer scroll view to ui_design_width, so its scrollbar sits at the right edge
		// of the design area rather than the edge of uiRect.
		scrollViewRect.width = ui_design_width - ui.uiRect.x;
		// uiTotContentRect is set at the end of the previous pass, so a change in content height
		// takes effect one pass later.
		ui.scrollViewVector = GUI.BeginScrollView(scrollViewRect, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");
		
		// ui.tempsingle carries the running y-coordinate; each Draw helper takes the current y and
		// returns the next one.
		ui.tempsingle = DrawGameMenus(0.0f);
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
		
		titleTextureIndex = 0;/*use this to pre-calculate whether or not to display the team logo or the team flag as the team's icon image.*/
		// The logo (index 1) is preferred for the header icon; when there is no logo, index 0 is
		// used and drawAsFlag tells DrawPageTitleHeader to draw it as a flag.
		if (ui.dataTable[curr_team_index].dataRow[ui.dataTable[curr_team_index].selectedRow].textures[1] != null) {
			titleTextureIndex = 1;
		}
		
		bool drawAsFlag = false;
		if (titleTextureIndex == 0) drawAsFlag = true;
		
		ui.tempsingle = DrawPageTitleHeader(ui.tempsingle, ref iconsTex[13], true, getLocalisedString("Inbox"), ref ui.dataTable[curr_team_index].dataRow[ui.dataTable[curr_team_index].selectedRow].textures[titleTextureIndex], true, ui.dataTable[curr_team_index].dataRow[ui.dataTable[curr_team_index].selectedRow].stringdata[0] + " " + ui.dataTable[curr_team_index].dataRow[ui.dataTable[curr_team_index].selectedRow].stringdata[1], getLocalisedString("Season") + " " + ui.currSeasonNum.ToString(), 2, false, drawAsFlag);
		
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
		
		DrawMenuShine();
		
		// A 35 px status bar with a 1 px red line along its bottom edge at y + 35 − 1.
		ui.temprect.y = ui.tempsingle;
		ui.temprect.height = 35.0f;
		ui.temprect.width = ui.uiRect.width;
		ui.temprect.x = ui.uiRect.x;
		GUI.DrawTexture(ui.temprect, genTex15);
		ui.temprect2 = ui.temprect;
		ui.temprect2.height = 1.0f;
		ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
		GUI.DrawTexture(ui.temprect2, redTex);
		
		ui.temprect.x += 5;
		ui.temprect.width = 200.0f;
		GUI.Label(ui.temprect, ui.emailsTotUnread.ToString() + " " + getLocalisedString("unread messages"), "customStyle3");
		
		ui.temprect2 = ui.temprect;
		// The page label is placed 400 px to the right of the unread count, at the same height.
		ui.temprect2.x += 400;
		ui.temprect2.width = 85.0f;
		ui.temprect2.y = ui.temprect2.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
		GUI.Label(ui.temprect2, getLocalisedString("Page") + " " + ui.emailCurrPage.ToString(), "customStyle3");
		
		// The buttons are squares 80% of the label height, centred vertically: with a 35 px label
		// they are 28 × 28 and shifted down by (35 − 28) / 2 = 3.5 px.
		ui.temprect2.x += ui.temprect2.width + 5;
		ui.temprect2.height *= 0.8f;
		ui.temprect2.width = ui.temprect2.height;
		ui.temprect2.y = ui.temprect2.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
		// Passes emailCurrPage − 1 as is; offline it goes to updateEmails, and live it shows popup
		// 31 and starts the coroutine, as in the loading block.
		if (GUI.Button(ui.temprect2, "-", "customStyle16")) {
			if (!ui.isLiveGame) {
				updateEmails(ui.emailCurrPage - 1);
			} else {
				ui.generalPopupProgressFrac = 0.0f;
				ui.generalPopupProgressString = string.Empty;
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 31;
				ui.uiCountUpTimer = 0.0f;
				StartCoroutine(COROUTINEupdateEmailsFromLiveDB(ui.emailCurrPage - 1));
			}
		}
		ui.temprect2.x += ui.temprect2.width + 5;
		if (GUI.Button(ui.temprect2, "+", "customStyle16")) {
			if (!ui.isLiveGame) {
				updateEmails(ui.emailCurrPage + 1);
			} else {
				ui.generalPopupProgressFrac = 0.0f;
				ui.generalPopupProgressString = string.Empty;
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 31;
				ui.uiCountUpTimer = 0.0f;
				StartCoroutine(COROUTINEupdateEmailsFromLiveDB(ui.emailCurrPage + 1));
			}
		}
		
		
		// Email rows start just below the status bar, each 30 px high and as wide as uiRect.
		ui.temprect.y += ui.temprect.height;
		ui.temprect.width = ui.uiRect.width;
		ui.temprect.height = 30.0f;
		ui.temprect.x = ui.uiRect.x;
		for(int i = 0; i < ui.dataTable[currentpageemail_table_index].numrows; i++){
			bool isExpanded = false;
			float expandedHeight = 500.0f;
			
			// Rows alternate between two backgrounds, and the selected row gets an extra overlay.
			if ( IsOdd(i) ) {
				GUI.DrawTexture(ui.temprect, genTex06);
			} else {
				GUI.DrawTexture(ui.temprect, genTex05);
			}
			
			if (i == ui.dataTable[currentpageemail_table_index].selectedRow) {
				GUI.DrawTexture(ui.temprect, genTex22);
			}
			
			// An id of 0 marks a placeholder row, which only gets its background and divider;
			// clicks on it are ignored further down.
			if (ui.dataTable[currentpageemail_table_index].dataRow[i].intdata[0] != 0) {
				
				if (i == ui.dataTable[currentpageemail_table_index].selectedRow) {
					ui.temprect2 = ui.temprect;
					ui.temprect2.height *= 0.95f;
					ui.temprect2.width = ui.temprect2.height;
					ui.temprect2.x += 70;
					ui.temprect2.y = ui.temprect2.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
					GUI.DrawTexture(ui.temprect2, genTex16);
				}
				
				ui.temprect2 = ui.temprect;
				// The unread icon is a square whose side is the row height scaled by
				// _HOUSE_FRACTIONAL_GAIN, centred vertically at x + 150.
				ui.temprect2.height *= _HOUSE_FRACTIONAL_GAIN;
				ui.temprect2.width = ui.temprect2.height;
				ui.temprect2.x += 150;
				ui.temprect2.y = ui.temprect2.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
				// intdata[1] == 1 marks an email unread. When that row is the selected one, the
				// flag is cleared and emailsTotUnread is decremented, clamped at 0. Since the flag
				// is cleared, this happens only once per row.
				if (ui.dataTable[currentpageemail_table_index].dataRow[i].intdata[1] == 1) {
					//it's unread
					GUI.DrawTexture(ui.temprect2, iconsTex[13]);
					if (i == ui.dataTable[currentpageemail_table_index].selectedRow && ui.dataTable[currentpageemail_table_index].dataRow[i].intdata[1] == 1) {
						ui.dataTable[currentpageemail_table_index].dataRow[i].intdata[1] = 0;
						ui.emailsTotUnread -= 1;
						if (ui.emailsTotUnread < 0) {
							ui.emailsTotUnread = 0;
						}
					}
				}
				
				ui.temprect2 = ui.temprect;
				ui.temprect2.x += 225;
				ui.temprect2.width = 300;
				GUI.Label(ui.temprect2, ui.dataTable[currentpageemail_table_index].dataRow[i].stringdata[0], "customStyle6");
				
				ui.temprect2 = ui.temprect;
				ui.temprect2.height *= 0.65f;
				ui.temprect2.width = ui.temprect2.height;
				// The button is anchored from the right: row right edge − its own width −
				// scrollBarwidth − 200 px.
				ui.temprect2.x = ui.temprect.x + ui.temprect.width - ui.temprect2.width - ui.scrollBarwidth - 200.0f;
				ui.temprect2.y = ui.temprect2.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
				// Finds the email's id in slot 4 ("allemailids"), sets that row's intdata[1] to 1,
				// and reloads the current page, once for each matching id.
				if (GUI.Button(ui.temprect2, iconsTex[21], "customStyle22")) {
					for(int j = 0; j < ui.dataTable[emailids_table_index].numrows; j++){
						if (ui.dataTable[emailids_table_index].dataRow[j].intdata[0] == ui.dataTable[currentpageemail_table_index].dataRow[i].intdata[0]) {
							ui.dataTable[emailids_table_index].dataRow[j].intdata[1] = 1;
							if (!ui.isLiveGame) {
								updateEmails(ui.emailCurrPage);
							} else {
								ui.generalPopupProgressFrac = 0.0f;
								ui.generalPopupProgressString = string.Empty;
								ui.popupDialogueEnabled = true;
								ui.initialisePopUp = true;
								ui.popupID = 31;
								ui.uiCountUpTimer = 0.0f;
								StartCoroutine(COROUTINEupdateEmailsFromLiveDB(ui.emailCurrPage));
							}
						}
					}
				}
				
				// The selected row opens a 500 px region below it: a 1024 px background, and a
				// text area scaled in width by _MIN_MARKET_VIEW_FACTOR and to 85% in height,
				// centred; 500 px high gives a 425 px area offset by 37.5 px.
				if (i == ui.dataTable[currentpageemail_table_index].selectedRow) {
					isExpanded = true;
					ui.temprect2 = ui.temprect;
					ui.temprect2.y += ui.temprect.height;
					ui.temprect2.height = expandedHeight;
					
					ui.temprect3 = ui.temprect2;
					ui.temprect3.height = 1024.0f;
					GUI.DrawTexture(ui.temprect3, workingAreaImage);
					
					ui.temprect3 = ui.temprect2;
					ui.temprect3.width *= _MIN_MARKET_VIEW_FACTOR;
					ui.temprect3.x += 0.5f*(ui.temprect2.width - ui.temprect3.width);
					ui.temprect3.height *= 0.85f;
					ui.temprect3.y += 0.5f*(ui.temprect2.height - ui.temprect3.height);
					
					Rect scrollRect = ui.temprect3;
					// The scroll view is widened by 5 + scrollBarwidth so its bar sits beside the
					// text, and the box is widened further to the left by the margin constant.
					scrollRect.width = scrollRect.width + 5 + ui.scrollBarwidth;
					
					Rect boxRect = scrollRect;
					float boxMargin = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
					boxRect.width = boxRect.width + boxMargin;
					boxRect.x = boxRect.x - boxMargin;
					
					GUI.Box(boxRect, GUIContent.none, "customStyle23");
					// The inner view uses the totConentRect from the previous pass; that rect is
					// reset just after the label to the view height plus a fixed 400 px, rather
					// than a height measured from the text.
					ui.dataTable[currentpageemail_table_index].scrollViewVector = GUI.BeginScrollView(scrollRect, ui.dataTable[currentpageemail_table_index].scrollViewVector, ui.dataTable[currentpageemail_table_index].totConentRect);
					ui.temprect3.height = scrollRect.height + 400.0f;
					GUI.Label(ui.temprect3, ui.dataTable[currentpageemail_table_index].dataRow[i].stringdata[1], "customStyle48");
					
					ui.dataTable[currentpageemail_table_index].totConentRect = scrollRect;
					ui.dataTable[currentpageemail_table_index].totConentRect.height = scrollRect.height + 400.0f;
					ui.dataTable[currentpageemail_table_index].totConentRect.width = ui.dataTable[currentpageemail_table_index].totConentRect.width - ui.scrollBarwidth - 2.0f;
					GUI.EndScrollView();
				}
			}
			
			ui.temprect2 = ui.temprect;
			ui.temprect2.height = 1.0f;
			ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
			GUI.DrawTexture(ui.temprect2, redTex);
			
			// An invisible button covering the whole row selects it and resets its inner scroll;
			// placeholder rows with id 0 cannot be selected.
			if ( GUI.Button(ui.temprect, GUIContent.none, "customStyle4") ) {
				if (ui.dataTable[currentpageemail_table_index].dataRow[i].intdata[0] != 0){
					ui.dataTable[currentpageemail_table_index].selectedRow = i;
					ui.dataTable[currentpageemail_table_index].scrollViewVector = Vector2.zero;
				}
			}
			
			// Advances by 30 px for a closed row, or 30 + 500 = 530 px for the expanded one.
			if (!isExpanded) ui.temprect.y = ui.temprect.y + ui.temprect.height;
			else ui.temprect.y = ui.temprect.y + ui.temprect.height + expandedHeight;
		}
		// The content height becomes the bottom of the last row, and DrawFooter then extends it;
		// the footer shine is drawn 72.75 px above the new end.
		ui.uiTotContentRect.height = ui.temprect.y;

		ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
		DrawFooterShine(ui.uiTotContentRect.height - 72.75f);
		
		GUI.EndScrollView();
		// A state change or a custom popup is acted on only while no popup is open. Offline, the
		// requested state takes over with initialiseState set and the emails are refreshed.
		if (!ui.isLiveGame) {
			if ( (ui.currState != ui.requestedState) || (ui.inGameCustPopUpRequested == true) ) {
				if (ui.popupDialogueEnabled == false) {
					ui.currState = ui.requestedState;
					ui.initialiseState = true;
					updateEmails(ui.emailCurrPage);
					// For a custom popup request, popup 37 opens and initialiseState is cleared
					// again, so the next pass does not rerun the loading block.
					if (ui.inGameCustPopUpRequested == true) {
						ui.inGameCustPopUpRequested = false;
						ui.popupDialogueEnabled = true;
						ui.initialisePopUp = true;
						ui.popupID = 37;
						ui.uiCountUpTimer = 0.0f;
						ui.initialiseState = false;
					}
				}
			}
		} else {
			// Live games do not switch currState here. They open popup 31 and refresh the current
			// page through the coroutine; because popupDialogueEnabled becomes true, this does not
			// start again until the popup closes.
			if ( (ui.currState != ui.requestedState) || (ui.inGameCustPopUpRequested == true) ) {
				if (ui.popupDialogueEnabled == false) {
					ui.generalPopupProgressFrac = 0.0f;
					ui.generalPopupProgressString = string.Empty;
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 31;
					ui.uiCountUpTimer = 0.0f;
					StartCoroutine(COROUTINEupdateEmailsFromLiveDB(ui.emailCurrPage));
				}
			}
		}
	}
}

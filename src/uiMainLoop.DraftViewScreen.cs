/*
 * Runs the youth scouting screen as one immediate-mode GUI method that is called on every pass and
 * steers itself by flags held in ui. When ui.initialiseState is set, it fills fixed slots of
 * ui.dataTable (leagues, conferences, divisions, the user's team, the user's draft viewings, the
 * offer options and the balance) and slot 0 of ui.playerTable, then clears the flag. Every pass
 * then finds those slots again by name. When ui.draftViewForceDBUpdate is set, it reloads the
 * balance and the selected player's viewing. It then draws a scroll view with the funds bar, a
 * padded player list, and the card and offer controls under the selected row. Offer edits change
 * only the in-memory viewing rows, and they are written in one transaction when another state or a
 * custom popup is requested and no popup dialogue is open.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;

public partial class uiMainLoop : MonoBehaviour { // uiMainLoop

/// <summary>
/// This draws the youth scouting screen. On entry it loads the league, team, viewing and player
/// tables. Each pass it draws the list and the selected player's card with the offer controls. On
/// leaving it writes changed offers back to draftplayerviewings.
/// </summary>
private void DraftViewScreen ()
{
	// The load block runs once per entry to the screen. The rest of the method runs on every GUI
	// pass and draws from the tables filled here.
	if (ui.initialiseState) {					
		
		// Clearing the flag first limits the load block to one run per entry. It is set back to
		// true only on the exit path at the end of this method, when another state is entered.
		ui.initialiseState = false;
		// The unread email count is refreshed once per entry, not on every pass, so the stored
		// count does not change while the screen stays open.
		ui.emailsTotUnread = getUnreadEmailCount();
		
		if (ui.isLiveGame) {
			ui.currLeagueID = ui.GRMuserLeagueID;  
		}
		
		ui.recentMessageID = 0;
				
		// The round and season are read for the league held in userLeagueID, whatever the game
		// mode. currSeasonNum is the number the title header shows after the localised "Season".
		ui.currLeagueID = ui.userLeagueID;
		ui.currRoundNum = getCurrentRoundOfLeague (ui.currLeagueID);
		ui.currSeasonNum = getCurrentSeasonOfLeague (ui.currLeagueID);
		
		// Both menu selections are reset to index 3 on each entry, overwriting whatever the
		// previous screen left in them.
		ui.menu1SelectedItemIndex = 3;//3
		ui.menu2SelectedItemIndex = 3; //3
		
		ui.scrollViewVector = new Vector2 (0.0f, 0.0f);
		// The content height starts at one screen. The real height is set at the end of the first
		// drawing pass.
		ui.uiTotContentRect.height = ui.uiRect.height;
		
		// Every table's scroll position is reset so lists reopen at the top.
		for (int j = 0; j < ui.dataTable.Length; j++) {
			ui.dataTable [j].scrollViewVector = new Vector2 (0.0f, 0.0f);		
		}
		
		// tableIndex names the fixed slot each block fills. Slots 0 to 6 hold leagues,
		// conferences, divisions, the user's team, viewings, offer options and the balance. Later
		// code finds them by name rather than by these numbers, so each name string here must
		// match the one searched for below.
		int tableIndex = 0;
		string selectString;
		ArrayList results;
		ArrayList tableRowData;
		
	
		// Slots 0 to 3 are rewritten only when their query returns rows. With zero rows, the
		// slot's name, count and rows stay as they were before this entry.
		selectString = "SELECT leagueID, name FROM leaguedetials;";
		results = new ArrayList ();
		results = ui.db.BasicQueryReturnArrayList (selectString);
		
		if (results.Count > 0) {
			tableIndex = 0;			
			ui.dataTable [tableIndex].name = "allcomps";
			ui.dataTable [tableIndex].numrows = results.Count;
			ui.dataTable [tableIndex].selectedRow = 0;
			// dataRow is replaced with a fresh array of exactly numrows entries, so row i1 always
			// matches result row i1 in query order.
			ui.dataTable [tableIndex].dataRow = new tableRow[ui.dataTable [tableIndex].numrows];
						
			for (int i1 = 0; i1 < results.Count; i1++) {
				tableRowData = new ArrayList ();
				tableRowData = (ArrayList)results [i1];
				ui.dataTable [tableIndex].dataRow [i1].intdata = new int[2];
				ui.dataTable [tableIndex].dataRow [i1].stringdata = new string[1];
			
				// Each column arrives as an object and goes through ToString before Convert, so a
				// value that is not numeric text throws here. intdata[1] is set to 1 for every
				// league, whatever the row holds.
				ui.dataTable [tableIndex].dataRow [i1].intdata [0] = System.Convert.ToInt32 (tableRowData [0].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [1] = 1;

				ui.dataTable [tableIndex].dataRow [i1].stringdata [0] = tableRowData [1].ToString ();
			}
			
			// The league with id 1 is preselected when present. Otherwise selection stays on row
			// 0.
			for (int i1 = 0; i1 < ui.dataTable [tableIndex].numrows; i1++) {
				if (ui.dataTable [tableIndex].dataRow [i1].intdata [0] == 1) {
					ui.dataTable [tableIndex].selectedRow = i1;
					break;
				}
			}
		}
		
				
		// Conference rows keep both ids because a team's conference name is found by matching the
		// pair. For example, league 2 with conference 1 matches only a row holding 2 and 1, not
		// conference 1 of another league.
		selectString = "SELECT leagueID, conferenceID, name FROM conferencenames;";
		results = new ArrayList ();
		results = ui.db.BasicQueryReturnArrayList (selectString);
				
		if (results.Count > 0) {
			tableIndex = 1;			
			ui.dataTable [tableIndex].name = "allconferences";
			ui.dataTable [tableIndex].numrows = results.Count;
			ui.dataTable [tableIndex].selectedRow = 0;
			ui.dataTable [tableIndex].dataRow = new tableRow[ui.dataTable [tableIndex].numrows];
			
			
			for (int i1 = 0; i1 < results.Count; i1++) {
				tableRowData = new ArrayList ();
				tableRowData = (ArrayList)results [i1];
				ui.dataTable [tableIndex].dataRow [i1].intdata = new int[2];
				ui.dataTable [tableIndex].dataRow [i1].stringdata = new string[1];
			
				ui.dataTable [tableIndex].dataRow [i1].intdata [0] = System.Convert.ToInt32 (tableRowData [0].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [1] = System.Convert.ToInt32 (tableRowData [1].ToString ());
			
			
				ui.dataTable [tableIndex].dataRow [i1].stringdata [0] = tableRowData [2].ToString ();
			}
					
		}
		
				
		// Division rows carry three ids and a name. The name reaches the team's stringdata[5] only
		// when the league, conference and division ids all equal the team's.
		selectString = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
		results = new ArrayList ();
		results = ui.db.BasicQueryReturnArrayList (selectString);
				
		if (results.Count > 0) {
			tableIndex = 2;			
			ui.dataTable [tableIndex].name = "alldivisions";
			ui.dataTable [tableIndex].numrows = results.Count;
			ui.dataTable [tableIndex].selectedRow = 0;
			ui.dataTable [tableIndex].dataRow = new tableRow[ui.dataTable [tableIndex].numrows];
		
						
			for (int i1 = 0; i1 < results.Count; i1++) {
				tableRowData = new ArrayList ();
				tableRowData = (ArrayList)results [i1];
				ui.dataTable [tableIndex].dataRow [i1].intdata = new int[3];
				ui.dataTable [tableIndex].dataRow [i1].stringdata = new string[1];
			
				ui.dataTable [tableIndex].dataRow [i1].intdata [0] = System.Convert.ToInt32 (tableRowData [0].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [1] = System.Convert.ToInt32 (tableRowData [1].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [2] = System.Convert.ToInt32 (tableRowData [2].ToString ());
			
			
				ui.dataTable [tableIndex].dataRow [i1].stringdata [0] = tableRowData [3].ToString ();
			}
					
		}
		
		// Only the user's team is loaded, so displayteams has at most one row.
		selectString = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, team_logo_file FROM teams WHERE teamid = " + ui.userTeamID.ToString () + ";";
		results = new ArrayList ();
		results = ui.db.BasicQueryReturnArrayList (selectString);
			
		if (results.Count > 0) {
			tableIndex = 3;			
			ui.dataTable [tableIndex].name = "displayteams";
			ui.dataTable [tableIndex].numrows = results.Count;
			ui.dataTable [tableIndex].selectedRow = 0;
			ui.dataTable [tableIndex].dataRow = new tableRow[ui.dataTable [tableIndex].numrows];	
		
						
			// The teams query filters on userTeamID, so this loop runs at most once, and row 0 is
			// the user's team.
			for (int i1 = 0; i1 < results.Count; i1++) {
				tableRowData = new ArrayList ();
				tableRowData = (ArrayList)results [i1];
				// The array sizes must cover the highest index written below: intdata up to 31,
				// floatdata up to 14, stringdata up to 10. textures has two slots, 0 for the flag
				// and 1 for the logo.
				ui.dataTable [tableIndex].dataRow [i1].intdata = new int[32];
				ui.dataTable [tableIndex].dataRow [i1].floatdata = new float[15];
				ui.dataTable [tableIndex].dataRow [i1].stringdata = new string[11];
				ui.dataTable [tableIndex].dataRow [i1].textures = new Texture2D[2];
			
				// Textures from a previous visit are dropped and unused assets released before new
				// flags and logos are loaded.
				for (int i2 = 0; i2 < ui.dataTable [tableIndex].dataRow [i1].textures.Length; i2++) {
					ui.dataTable [tableIndex].dataRow [i1].textures [i2] = null;
					Resources.UnloadUnusedAssets ();
				}
			
				// The displayteams intdata layout is: 0..3 team, league, conference and division
				// ids; 4..11 the facility levels; 13..15 coachid, flagstyle and flagfromfile;
				// 16..23 the alter times remaining; 24..31 the alter directions.
				ui.dataTable [tableIndex].dataRow [i1].intdata [0] = System.Convert.ToInt32 (tableRowData [0].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [1] = System.Convert.ToInt32 (tableRowData [1].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [2] = System.Convert.ToInt32 (tableRowData [2].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [3] = System.Convert.ToInt32 (tableRowData [3].ToString ());
			
				// Columns 4 to 6 (city, name, init_funds) are read further down as strings and a
				// float, so intdata[4] starts at column 7. The eight level columns 7 to 14 map to
				// intdata[4..11] with an offset of 3.
				ui.dataTable [tableIndex].dataRow [i1].intdata [4] = System.Convert.ToInt32 (tableRowData [7].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [5] = System.Convert.ToInt32 (tableRowData [8].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [6] = System.Convert.ToInt32 (tableRowData [9].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [7] = System.Convert.ToInt32 (tableRowData [10].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [8] = System.Convert.ToInt32 (tableRowData [11].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [9] = System.Convert.ToInt32 (tableRowData [12].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [10] = System.Convert.ToInt32 (tableRowData [13].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [11] = System.Convert.ToInt32 (tableRowData [14].ToString ());
				// intdata[12] is skipped in this run and filled separately. coachid, flagstyle and
				// flagfromfile come from columns 21 to 23, which is why the flag code checks
				// flagfromfile as intdata[15] and reads the style from intdata[14].
				ui.dataTable [tableIndex].dataRow [i1].intdata [13] = System.Convert.ToInt32 (tableRowData [21].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [14] = System.Convert.ToInt32 (tableRowData [22].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [15] = System.Convert.ToInt32 (tableRowData [23].ToString ());
				// The sixteen alter columns map with an offset of 18. Column 34
				// (stad_alter_time_rem) goes to intdata[16], and column 49
				// (marketing_alter_direction) goes to intdata[31].
				ui.dataTable [tableIndex].dataRow [i1].intdata [16] = System.Convert.ToInt32 (tableRowData [34].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [17] = System.Convert.ToInt32 (tableRowData [35].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [18] = System.Convert.ToInt32 (tableRowData [36].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [19] = System.Convert.ToInt32 (tableRowData [37].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [20] = System.Convert.ToInt32 (tableRowData [38].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [21] = System.Convert.ToInt32 (tableRowData [39].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [22] = System.Convert.ToInt32 (tableRowData [40].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [23] = System.Convert.ToInt32 (tableRowData [41].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [24] = System.Convert.ToInt32 (tableRowData [42].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [25] = System.Convert.ToInt32 (tableRowData [43].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [26] = System.Convert.ToInt32 (tableRowData [44].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [27] = System.Convert.ToInt32 (tableRowData [45].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [28] = System.Convert.ToInt32 (tableRowData [46].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [29] = System.Convert.ToInt32 (tableRowData [47].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [30] = System.Convert.ToInt32 (tableRowData [48].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [31] = System.Convert.ToInt32 (tableRowData [49].ToString ());
				// stringdata[10] holds team_logo_file, used as the resource name under teamlogos
				// just below.
				ui.dataTable [tableIndex].dataRow [i1].stringdata [10] = tableRowData [50].ToString ();
			
				// textures[1] holds the team logo from Resources/teamlogos when it exists.
				// textures[0] always gets the file or generated flag below.
				if (Resources.Load ("teamlogos/" + ui.dataTable [tableIndex].dataRow [i1].stringdata [10]) != null) {
					// Resources.Load runs twice for the same path: once to test for a result, then
					// again to keep it as a Texture2D. With no such resource, textures[1] stays
					// null, and the title header later falls back to the flag.
					ui.dataTable [tableIndex].dataRow [i1].textures [1] = Resources.Load ("teamlogos/" + ui.dataTable [tableIndex].dataRow [i1].stringdata [10]) as Texture2D;
				}
			
				ui.dataTable [tableIndex].dataRow [i1].intdata [12] = 1;
			
				// The floatdata layout is: 0..4 the ovr ratings; 5 init_funds; 6..14 the primary,
				// secondary and tertiary flag RGB.
				ui.dataTable [tableIndex].dataRow [i1].floatdata [0] = System.Convert.ToSingle (tableRowData [15].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [1] = System.Convert.ToSingle (tableRowData [16].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [2] = System.Convert.ToSingle (tableRowData [17].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [3] = System.Convert.ToSingle (tableRowData [18].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [4] = System.Convert.ToSingle (tableRowData [19].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [5] = System.Convert.ToSingle (tableRowData [6].ToString ());
				// The nine colour columns 25 to 33 map to floatdata[6..14] with an offset of 19.
				// They become the three Color values given to GenerateTeamFlag when a flag has to
				// be generated.
				ui.dataTable [tableIndex].dataRow [i1].floatdata [6] = System.Convert.ToSingle (tableRowData [25].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [7] = System.Convert.ToSingle (tableRowData [26].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [8] = System.Convert.ToSingle (tableRowData [27].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [9] = System.Convert.ToSingle (tableRowData [28].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [10] = System.Convert.ToSingle (tableRowData [29].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [11] = System.Convert.ToSingle (tableRowData [30].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [12] = System.Convert.ToSingle (tableRowData [31].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [13] = System.Convert.ToSingle (tableRowData [32].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [14] = System.Convert.ToSingle (tableRowData [33].ToString ());
			
				// City and name in stringdata[0] and [1] are joined with a single space to form
				// the team label in the title header.
				ui.dataTable [tableIndex].dataRow [i1].stringdata [0] = tableRowData [4].ToString ();
				ui.dataTable [tableIndex].dataRow [i1].stringdata [1] = tableRowData [5].ToString ();
			
				// init_funds is read twice: as a number in floatdata[5] for the balance and as a
				// 2-decimal currency string for display.
				float fftemp = System.Convert.ToSingle (tableRowData [6].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].stringdata [2] = floatToCurrencyString (fftemp, 2);
			
				// League, conference and division names start empty. They stay empty when no
				// matching row exists in the lookup tables.
				ui.dataTable [tableIndex].dataRow [i1].stringdata [3] = string.Empty;
				ui.dataTable [tableIndex].dataRow [i1].stringdata [4] = string.Empty;
				ui.dataTable [tableIndex].dataRow [i1].stringdata [5] = string.Empty;
			
				// stringdata[6] takes the country column. stringdata[7] and [8] are set to empty
				// and are not filled from the query.
				ui.dataTable [tableIndex].dataRow [i1].stringdata [6] = tableRowData [20].ToString ();
			
				ui.dataTable [tableIndex].dataRow [i1].stringdata [7] = string.Empty;
				ui.dataTable [tableIndex].dataRow [i1].stringdata [8] = string.Empty;
				// stringdata[9] is the flag file name. It is appended to currGamePath plus
				// "images/" when a file flag is tried below.
				ui.dataTable [tableIndex].dataRow [i1].stringdata [9] = tableRowData [24].ToString ();
			
				// Each name lookup searches ui.dataTable instead of assuming a slot number. If the
				// name is not found, the index stays 0, so the scan that follows runs over slot 0.
				int tempTableIndex = 0;
				for (int i2 = 0; i2 < ui.dataTable.Length; i2++) {
					if (ui.dataTable [i2].name == "allcomps") {
						tempTableIndex = i2;
						break;
					}
				}
				// The first league row whose id equals the team's leagueID (intdata[1]) supplies
				// stringdata[3]. Any later duplicate ids are ignored because of the break.
				for (int i2 = 0; i2 < ui.dataTable [tempTableIndex].numrows; i2++) {
					if (ui.dataTable [tempTableIndex].dataRow [i2].intdata [0] == ui.dataTable [tableIndex].dataRow [i1].intdata [1]) {
						ui.dataTable [tableIndex].dataRow [i1].stringdata [3] = ui.dataTable [tempTableIndex].dataRow [i2].stringdata [0];
						break;
					}
				}
			
				int tempTableIndex2 = 0;
				for (int i2 = 0; i2 < ui.dataTable.Length; i2++) {
					if (ui.dataTable [i2].name == "allconferences") {
						tempTableIndex2 = i2;
						break;
					}
				}
			
				for (int i2 = 0; i2 < ui.dataTable [tempTableIndex2].numrows; i2++) {
					// Conference rows are matched on league and conference id together, since
					// conference ids are only unique within a league.
					if (ui.dataTable [tempTableIndex2].dataRow [i2].intdata [0] == ui.dataTable [tableIndex].dataRow [i1].intdata [1] && ui.dataTable [tempTableIndex2].dataRow [i2].intdata [1] == ui.dataTable [tableIndex].dataRow [i1].intdata [2]) {
						ui.dataTable [tableIndex].dataRow [i1].stringdata [4] = ui.dataTable [tempTableIndex2].dataRow [i2].stringdata [0];
						break;
					}
				}
			
				int tempTableIndex3 = 0;
				for (int i2 = 0; i2 < ui.dataTable.Length; i2++) {
					if (ui.dataTable [i2].name == "alldivisions") {
						tempTableIndex3 = i2;
						break;
					}
				}
			
				for (int i2 = 0; i2 < ui.dataTable [tempTableIndex3].numrows; i2++) {
					// Division rows need all three ids to match, for the same reason.
					if (ui.dataTable [tempTableIndex3].dataRow [i2].intdata [0] == ui.dataTable [tableIndex].dataRow [i1].intdata [1] && ui.dataTable [tempTableIndex3].dataRow [i2].intdata [1] == ui.dataTable [tableIndex].dataRow [i1].intdata [2] && ui.dataTable [tempTableIndex3].dataRow [i2].intdata [2] == ui.dataTable [tableIndex].dataRow [i1].intdata [3]) {
						ui.dataTable [tableIndex].dataRow [i1].stringdata [5] = ui.dataTable [tempTableIndex3].dataRow [i2].stringdata [0];
						break;
					}
				}
			
			
				bool toAlwaysShowThemes = false;
				toAlwaysShowThemes = true;
			
				if (toAlwaysShowThemes) {
					ui.dataTable [tableIndex].dataRow [i1].intdata [12] = 1;
				} else {
					ui.dataTable [tableIndex].dataRow [i1].intdata [12] = 0;
				}
			
				bool toCheckFile = false;
				toCheckFile = true;
				if (toCheckFile) {
					bool toGenerate = false;
					string flagFullFilename = ui.currGamePath + "images/" + ui.dataTable [tableIndex].dataRow [i1].stringdata [9];
				
					// A file flag is tried only when flagfromfile (intdata[15]) is 1 and the file
					// exists under currGamePath/images. Otherwise the flag is always generated
					// from style and colours.
					if (ui.dataTable [tableIndex].dataRow [i1].intdata [15] == 1 && File.Exists (flagFullFilename)) {
						// Here true means the file-flag path was taken, so the generation step
						// below is skipped. It is set back to false when the request does not
						// finish within the wait.
						toGenerate = true;
						Debug.Log (flagFullFilename);
						// WWW needs a URL, so the local path is prefixed with the file scheme.
						string extension = "file:///";
						WWW www = new WWW (extension + flagFullFilename);
						int tot_timer = 100;
						int curr_timer = 0;	
					
						// This loads the flag file synchronously on the GUI thread, sleeping 1 ms
						// between checks for about 100 checks. If the request is still not done
						// after that, the generated flag is used instead.
						while (!www.isDone && curr_timer < tot_timer) {					
							int waitMillisecs = 1;
							System.Threading.Thread.Sleep (waitMillisecs);
							curr_timer += waitMillisecs;
						}
					
						if (www.isDone) {
							ui.dataTable [tableIndex].dataRow [i1].textures [0] = www.texture;
						} else {
							toGenerate = false;
						}
					
					}
				
					// A flag is generated from flagstyle (intdata[14]) and three RGB triples
					// (floatdata[6..14]) with alpha fixed at 1. This happens whenever no file flag
					// was loaded.
					if (!toGenerate) {
						int style = ui.dataTable [tableIndex].dataRow [i1].intdata [14];
						Color col1 = new Color (ui.dataTable [tableIndex].dataRow [i1].floatdata [6], ui.dataTable [tableIndex].dataRow [i1].floatdata [7], ui.dataTable [tableIndex].dataRow [i1].floatdata [8], 1.0f);
						Color col2 = new Color (ui.dataTable [tableIndex].dataRow [i1].floatdata [9], ui.dataTable [tableIndex].dataRow [i1].floatdata [10], ui.dataTable [tableIndex].dataRow [i1].floatdata [11], 1.0f);
						Color col3 = new Color (ui.dataTable [tableIndex].dataRow [i1].floatdata [12], ui.dataTable [tableIndex].dataRow [i1].floatdata [13], ui.dataTable [tableIndex].dataRow [i1].floatdata [14], 1.0f);
						ui.dataTable [tableIndex].dataRow [i1].textures [0] = GenerateTeamFlag (style, col1, col2, col3, true);
					}
				}
			}
		
		
		
			// The selected row is the one whose team id is the user's. The query only returns that
			// team, so this ends on row 0.
			for (int i1 = 0; i1 < ui.dataTable [tableIndex].numrows; i1++) {
				if (ui.dataTable [tableIndex].dataRow [i1].intdata [0] == ui.userTeamID) {
					ui.dataTable [tableIndex].selectedRow = i1;
					break;
				}
			}
		}
		
				
		//table to hold current pages player viewings - 4
		selectString = "SELECT playerid, listingteamid, viewingteamid, viewingteamoffercontract, viewingteamoffervalue, test01, test01Unlocked, test02, test02Unlocked, test03, test03Unlocked, test04, test04Unlocked, test05, test05Unlocked, test06, test06Unlocked, test07, test07Unlocked, test08, test08Unlocked, test09, test09Unlocked, test10, test10Unlocked, test11, test11Unlocked, test12, test12Unlocked, test13, test13Unlocked, test14, test14Unlocked, test15, test15Unlocked, strengthName01, strengthValue01, strengthUnlocked01, strengthText01, strengthName02, strengthValue02, strengthUnlocked02, strengthText02, strengthName03, strengthValue03, strengthUnlocked03, strengthText03 FROM draftplayerviewings WHERE viewingteamid = " + ui.userTeamID.ToString () + ";";
		// The live-game query differs only by appending the hi and hf columns, so both share
		// column indices 0..46.
		if (ui.isLiveGame) {
			selectString = "SELECT playerid, listingteamid, viewingteamid, viewingteamoffercontract, viewingteamoffervalue, test01, test01Unlocked, test02, test02Unlocked, test03, test03Unlocked, test04, test04Unlocked, test05, test05Unlocked, test06, test06Unlocked, test07, test07Unlocked, test08, test08Unlocked, test09, test09Unlocked, test10, test10Unlocked, test11, test11Unlocked, test12, test12Unlocked, test13, test13Unlocked, test14, test14Unlocked, test15, test15Unlocked, strengthName01, strengthValue01, strengthUnlocked01, strengthText01, strengthName02, strengthValue02, strengthUnlocked02, strengthText02, strengthName03, strengthValue03, strengthUnlocked03, strengthText03, hi, hf FROM draftplayerviewings WHERE viewingteamid = " + ui.userTeamID.ToString () + ";";
		}
			
			
		// Only the user team's viewings are selected, so every loaded row has viewingteamid equal
		// to userTeamID.
		results = new ArrayList ();
		results = ui.db.BasicQueryReturnArrayList (selectString);
			
		// The viewings table is always named and its count reset, even when the query returns
		// nothing, so the lookups by name below still find it.
		tableIndex = 4;			
		ui.dataTable [tableIndex].name = "draftplayerviewings";
		ui.dataTable [tableIndex].numrows = 0;
		ui.dataTable [tableIndex].selectedRow = 0;
			
		if (results.Count > 0) {
			ui.dataTable [tableIndex].numrows = results.Count;
			ui.dataTable [tableIndex].selectedRow = 0;
			// With zero rows, numrows stays 0 and dataRow is not replaced. The later loops over
			// viewings use numrows as their bound.
			ui.dataTable [tableIndex].dataRow = new tableRow[ui.dataTable [tableIndex].numrows];				
			
			for (int i1 = 0; i1 < results.Count; i1++) {
					
				tableRowData = new ArrayList ();
				tableRowData = (ArrayList)results [i1];
				// The row layout is as follows. intdata: 0..2 keys, 3 the contract and 4 its
				// loaded copy, 5..40 the unlocked pairs, 41 highlight, 42 tamper flag. floatdata:
				// 0 the fee and 1 its copy, 2..16 test values, 17..19 strength values. stringdata:
				// 0..5 strength names and texts, 6..7 hi and hf.
				ui.dataTable [tableIndex].dataRow [i1].intdata = new int[43];
				ui.dataTable [tableIndex].dataRow [i1].floatdata = new float[20];
				ui.dataTable [tableIndex].dataRow [i1].stringdata = new string[8];
					
				//[0] - playerid
				//[1] - listingteamid
				//[2] - viewingteamid
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [0] = System.Convert.ToInt32 (tableRowData [0].ToString ());
				// The three ids in intdata[0..2] form the row key. Every UPDATE on leaving uses
				// them, and so does the hash.
				ui.dataTable [tableIndex].dataRow [i1].intdata [1] = System.Convert.ToInt32 (tableRowData [1].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [2] = System.Convert.ToInt32 (tableRowData [2].ToString ());
				
								
				// intdata[3] is the live contract choice. The offer buttons overwrite it, and the
				// save on leaving writes it back.
				ui.dataTable [tableIndex].dataRow [i1].intdata [3] = System.Convert.ToInt32 (tableRowData [3].ToString ());
				// intdata[4] and floatdata[1] hold the contract and fee as loaded. The save on
				// leaving compares intdata[3] and floatdata[0] against them.
				ui.dataTable [tableIndex].dataRow [i1].intdata [4] = ui.dataTable [tableIndex].dataRow [i1].intdata [3];
				// floatdata[0] is the live fee that the text field edits. Both fee and contract
				// are compared exactly with their copies on leaving, so a fee typed and then
				// returned to its loaded value causes no UPDATE.
				ui.dataTable [tableIndex].dataRow [i1].floatdata [0] = System.Convert.ToSingle (tableRowData [4].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [1] = ui.dataTable [tableIndex].dataRow [i1].floatdata [0];
				ui.dataTable [tableIndex].dataRow [i1].floatdata [2] = System.Convert.ToSingle (tableRowData [5].ToString ());
				
				// Each unlocked value is stored twice: the odd index is the one checked for
				// highlight, and the even index is a copy. Test values go to floatdata[2..16], so
				// testNN sits at floatdata[NN+1].
				ui.dataTable [tableIndex].dataRow [i1].intdata [5] = System.Convert.ToInt32 (tableRowData [6].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [6] = System.Convert.ToInt32 (tableRowData [6].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [3] = System.Convert.ToSingle (tableRowData [7].ToString ());
				
				// For testNN the unlocked column is 2·NN+4, and it fills intdata[2·NN+3] and
				// intdata[2·NN+4]. test02 therefore reads column 8 into intdata[7] and [8], and
				// test01 reads column 6 into intdata[5] and [6].
				ui.dataTable [tableIndex].dataRow [i1].intdata [7] = System.Convert.ToInt32 (tableRowData [8].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [8] = System.Convert.ToInt32 (tableRowData [8].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [4] = System.Convert.ToSingle (tableRowData [9].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [9] = System.Convert.ToInt32 (tableRowData [10].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [10] = System.Convert.ToInt32 (tableRowData [10].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [5] = System.Convert.ToSingle (tableRowData [11].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [11] = System.Convert.ToInt32 (tableRowData [12].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [12] = System.Convert.ToInt32 (tableRowData [12].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [6] = System.Convert.ToSingle (tableRowData [13].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [13] = System.Convert.ToInt32 (tableRowData [14].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [14] = System.Convert.ToInt32 (tableRowData [14].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [7] = System.Convert.ToSingle (tableRowData [15].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [15] = System.Convert.ToInt32 (tableRowData [16].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [16] = System.Convert.ToInt32 (tableRowData [16].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [8] = System.Convert.ToSingle (tableRowData [17].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [17] = System.Convert.ToInt32 (tableRowData [18].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [18] = System.Convert.ToInt32 (tableRowData [18].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [9] = System.Convert.ToSingle (tableRowData [19].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [19] = System.Convert.ToInt32 (tableRowData [20].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [20] = System.Convert.ToInt32 (tableRowData [20].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [10] = System.Convert.ToSingle (tableRowData [21].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [21] = System.Convert.ToInt32 (tableRowData [22].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [22] = System.Convert.ToInt32 (tableRowData [22].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [11] = System.Convert.ToSingle (tableRowData [23].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [23] = System.Convert.ToInt32 (tableRowData [24].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [24] = System.Convert.ToInt32 (tableRowData [24].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [12] = System.Convert.ToSingle (tableRowData [25].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [25] = System.Convert.ToInt32 (tableRowData [26].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [26] = System.Convert.ToInt32 (tableRowData [26].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [13] = System.Convert.ToSingle (tableRowData [27].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [27] = System.Convert.ToInt32 (tableRowData [28].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [28] = System.Convert.ToInt32 (tableRowData [28].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [14] = System.Convert.ToSingle (tableRowData [29].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [29] = System.Convert.ToInt32 (tableRowData [30].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [30] = System.Convert.ToInt32 (tableRowData [30].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [15] = System.Convert.ToSingle (tableRowData [31].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [31] = System.Convert.ToInt32 (tableRowData [32].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [32] = System.Convert.ToInt32 (tableRowData [32].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [16] = System.Convert.ToSingle (tableRowData [33].ToString ());
				
				// test15 is the last pair: column 33 goes to floatdata[16], and column 34 goes to
				// intdata[33] and [34].
				ui.dataTable [tableIndex].dataRow [i1].intdata [33] = System.Convert.ToInt32 (tableRowData [34].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [34] = System.Convert.ToInt32 (tableRowData [34].ToString ());
				// Each strength occupies four columns: name (localised), value
				// (floatdata[17..19]), unlocked pair (intdata[35..40]) and text (localised). Their
				// names and texts fill stringdata[0..5].
				ui.dataTable [tableIndex].dataRow [i1].stringdata [0] = getLocalisedString(tableRowData [35].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].floatdata [17] = System.Convert.ToSingle (tableRowData [36].ToString ());
				
				// Strength k reads its unlocked column 37+4·(k−1) into intdata[35+2·(k−1)] and the
				// next index. Strength 2 uses column 41 into intdata[37..38], and strength 3 uses
				// column 45 into intdata[39..40].
				ui.dataTable [tableIndex].dataRow [i1].intdata [35] = System.Convert.ToInt32 (tableRowData [37].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [36] = System.Convert.ToInt32 (tableRowData [37].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].stringdata [1] = getLocalisedString(tableRowData [38].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].stringdata [2] = getLocalisedString(tableRowData [39].ToString ());
				
				// Strength values sit four columns apart, at 36, 40 and 44, and land in
				// floatdata[17], [18] and [19].
				ui.dataTable [tableIndex].dataRow [i1].floatdata [18] = System.Convert.ToSingle (tableRowData [40].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [37] = System.Convert.ToInt32 (tableRowData [41].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [38] = System.Convert.ToInt32 (tableRowData [41].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].stringdata [3] = getLocalisedString(tableRowData [42].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].stringdata [4] = getLocalisedString(tableRowData [43].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].floatdata [19] = System.Convert.ToSingle (tableRowData [44].ToString ());
				
				ui.dataTable [tableIndex].dataRow [i1].intdata [39] = System.Convert.ToInt32 (tableRowData [45].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].intdata [40] = System.Convert.ToInt32 (tableRowData [45].ToString ());
				ui.dataTable [tableIndex].dataRow [i1].stringdata [5] = getLocalisedString(tableRowData [46].ToString ());
				
				//This stuff gets filled by itself - no need to initialise it.
				//-----------------------
				//41 - should highlight
				//42 - tamper flagged
							
				if (
					(ui.dataTable [tableIndex].dataRow [i1].intdata [5] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [7] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [9] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [11] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [13] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [15] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [17] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [19] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [21] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [23] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [25] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [27] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [29] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [31] == 1) ||                    
					(ui.dataTable [tableIndex].dataRow [i1].intdata [33] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [35] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [37] == 1) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [39] == 1)
				) { 
					// intdata[41] (highlight) is set when any of the eighteen unlocked flags (the
					// odd indices 5..39) is 1. The next check sets it for value 2 as well. Neither
					// check clears it; a freshly created row starts at 0.
					ui.dataTable [tableIndex].dataRow [i1].intdata [41] = 1;
				}
				if (
					(ui.dataTable [tableIndex].dataRow [i1].intdata [5] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [7] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [9] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [11] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [13] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [15] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [17] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [19] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [21] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [23] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [25] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [27] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [29] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [31] == 2) ||                    
					(ui.dataTable [tableIndex].dataRow [i1].intdata [33] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [35] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [37] == 2) ||
					(ui.dataTable [tableIndex].dataRow [i1].intdata [39] == 2)
				) { 
					ui.dataTable [tableIndex].dataRow [i1].intdata [41] = 1;
				}
									
				ui.dataTable [tableIndex].dataRow [i1].stringdata [6] = string.Empty;
				ui.dataTable [tableIndex].dataRow [i1].stringdata [7] = string.Empty;
				ui.dataTable [tableIndex].dataRow [i1].intdata [42] = 0;
					
				// Only the live-game query selects hi and hf (columns 47 and 48). Outside a live
				// game stringdata[6], [7] stay empty and intdata[42] stays 0.
				if (ui.isLiveGame) {
					ui.dataTable [tableIndex].dataRow [i1].stringdata [6] = tableRowData [47].ToString ();
					ui.dataTable [tableIndex].dataRow [i1].stringdata [7] = tableRowData [48].ToString ();
					
					// Only the three key ids go into the recomputed hash. A row therefore passes
					// when its stored hi or hf was computed for the same player, listing team and
					// viewing team.
					string currHashString = calcDraftViewingHash (ui.dataTable [tableIndex].dataRow [i1].intdata [0], ui.dataTable [tableIndex].dataRow [i1].intdata [1], ui.dataTable [tableIndex].dataRow [i1].intdata [2]);
					// The check passes when the recomputed hash equals either stored value, hi or
					// hf. Only when it matches neither is intdata[42] set to 1, and that row is
					// then skipped when hf is written on leaving.
					if (currHashString != ui.dataTable [tableIndex].dataRow [i1].stringdata [6] && currHashString != ui.dataTable [tableIndex].dataRow [i1].stringdata [7]) {
						// Nothing later on this screen clears intdata[42], so a row flagged here
						// keeps the flag until the next entry reloads it.
						ui.dataTable [tableIndex].dataRow [i1].intdata [42] = 1;
						//data has been tampered with
						Debug.Log ("/////");
						Debug.Log (currHashString);
						Debug.Log (ui.dataTable [tableIndex].dataRow [i1].stringdata [6]);
						Debug.Log (ui.dataTable [tableIndex].dataRow [i1].stringdata [7]);					
						Debug.Log ("tamper draftviewing " + ui.dataTable [tableIndex].dataRow [i1].intdata [0]);
						Debug.Log ("/////");
					}
				}
			}
		}
				
		//players scouted in youth draft
		int tableIndex3 = 0;
		// playerTable slot 0 is named and emptied before any query. With no viewings, the list
		// shows only padding rows and no card, since selectedRow −1 matches no row index.
		ui.playerTable [tableIndex3].name = "playertabledraftplayers";
		ui.playerTable [tableIndex3].numPlayers = 0;
		ui.playerTable [tableIndex3].selectedRow = -1;
			
		// The viewings slot was named unconditionally above, so this search finds slot 4.
		int tempTableIndexViewings = -1;
		for (int i1 = 0; i1 < ui.dataTable.Length; i1++) {
			if (ui.dataTable [i1].name == "draftplayerviewings") {
				tempTableIndexViewings = i1;
				break;
			}
		}
			
		// Player data is queried only when at least one viewing row exists. Otherwise the player
		// table keeps numPlayers 0 and selectedRow -1.
		if (ui.dataTable [tempTableIndexViewings].numrows > 0) {
			string sqlWhereString = string.Empty;
			// dataRow.Length equals numrows here, because the array was reallocated to numrows
			// when rows were found on this entry.
			for (int i2 = 0; i2 < ui.dataTable [tempTableIndexViewings].dataRow.Length; i2++) {
				// This builds "playerid = a OR playerid = b ...". The last term gets a trailing
				// space so that "ORDER BY" joins cleanly. For ids 7 and 9 the clause reads
				// "playerid = 7 OR playerid = 9 ORDER BY surname".
				sqlWhereString = sqlWhereString + "playerid = " + ui.dataTable [tempTableIndexViewings].dataRow [i2].intdata [0].ToString ();
				if (i2 == ui.dataTable [tempTableIndexViewings].dataRow.Length - 1) {
					sqlWhereString += " ";
				} else {
					sqlWhereString += " OR ";
				}
			}
				
			// The column order here fixes the tableRowData indices below (0 playerid up to 102
			// player_image_file). Adding or moving a column shifts every later index.
			selectString = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, player_image_file FROM players WHERE " + sqlWhereString + "ORDER BY surname;";
				
			// Each viewing contributes one player id. The player count is the number of those ids
			// found in players, which can be smaller than the viewing count.
			results = new ArrayList ();
			results = ui.db.BasicQueryReturnArrayList (selectString);
			
			// selectedRow becomes 0 only when players were found, so the first player's card opens
			// on entry.
			if (results.Count > 0) {
				ui.playerTable [tableIndex3].numPlayers = results.Count;
				ui.playerTable [tableIndex3].players = new playerData[ui.playerTable [tableIndex3].numPlayers];
				ui.playerTable [tableIndex3].selectedRow = 0;
				
				for (int i1 = 0; i1 < ui.playerTable [tableIndex3].numPlayers; i1++) {
					tableRowData = new ArrayList ();
					tableRowData = (ArrayList)results [i1];
				
					// players.teamid goes into leagueTeamID. A positive value triggers the
					// listing-team lookup further down.
					ui.playerTable [tableIndex3].players [i1].ID = System.Convert.ToInt32 (tableRowData [0].ToString ());
					ui.playerTable [tableIndex3].players [i1].leagueTeamID = System.Convert.ToInt32 (tableRowData [1].ToString ());
					ui.playerTable [tableIndex3].players [i1].firstname = tableRowData [2].ToString ();
					ui.playerTable [tableIndex3].players [i1].lastname = tableRowData [3].ToString ();
					ui.playerTable [tableIndex3].players [i1].trycelebration = System.Convert.ToInt32 (tableRowData [4].ToString ());
				
					// Current attributes come from columns 5 to 33. age is the only integer; the
					// other 28 are floats.
					ui.playerTable [tableIndex3].players [i1].attributes.age = System.Convert.ToInt32 (tableRowData [5].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.height = System.Convert.ToSingle (tableRowData [6].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.weight = System.Convert.ToSingle (tableRowData [7].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.speed = System.Convert.ToSingle (tableRowData [8].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.acceleration = System.Convert.ToSingle (tableRowData [9].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.awareness = System.Convert.ToSingle (tableRowData [10].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.discipline = System.Convert.ToSingle (tableRowData [11].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.fitness = System.Convert.ToSingle (tableRowData [12].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.tackling = System.Convert.ToSingle (tableRowData [13].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.agility = System.Convert.ToSingle (tableRowData [14].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.elusiveness = System.Convert.ToSingle (tableRowData [15].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.fend = System.Convert.ToSingle (tableRowData [16].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.breaktackle = System.Convert.ToSingle (tableRowData [17].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.strength = System.Convert.ToSingle (tableRowData [18].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.handling = System.Convert.ToSingle (tableRowData [19].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.highball = System.Convert.ToSingle (tableRowData [20].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.lineoutjumping = System.Convert.ToSingle (tableRowData [21].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.lineoutthrow = System.Convert.ToSingle (tableRowData [22].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.rucking = System.Convert.ToSingle (tableRowData [23].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.scrummaging = System.Convert.ToSingle (tableRowData [24].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.form = System.Convert.ToSingle (tableRowData [25].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.passing = System.Convert.ToSingle (tableRowData [26].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.kicking = System.Convert.ToSingle (tableRowData [27].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.goalkicking = System.Convert.ToSingle (tableRowData [28].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.finesse = System.Convert.ToSingle (tableRowData [29].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.injury = System.Convert.ToSingle (tableRowData [30].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.offloads = System.Convert.ToSingle (tableRowData [31].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.bodyfat = System.Convert.ToSingle (tableRowData [32].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributes.leadership = System.Convert.ToSingle (tableRowData [33].ToString ());
				
					// attributesInit holds the same 29 fields from the INIT columns 34 to 62. Each
					// sits exactly 29 columns after its current counterpart; for example, speed is
					// column 8 and speedINIT is column 37.
					ui.playerTable [tableIndex3].players [i1].attributesInit.age = System.Convert.ToInt32 (tableRowData [34].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.height = System.Convert.ToSingle (tableRowData [35].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.weight = System.Convert.ToSingle (tableRowData [36].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.speed = System.Convert.ToSingle (tableRowData [37].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.acceleration = System.Convert.ToSingle (tableRowData [38].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.awareness = System.Convert.ToSingle (tableRowData [39].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.discipline = System.Convert.ToSingle (tableRowData [40].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.fitness = System.Convert.ToSingle (tableRowData [41].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.tackling = System.Convert.ToSingle (tableRowData [42].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.agility = System.Convert.ToSingle (tableRowData [43].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.elusiveness = System.Convert.ToSingle (tableRowData [44].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.fend = System.Convert.ToSingle (tableRowData [45].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.breaktackle = System.Convert.ToSingle (tableRowData [46].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.strength = System.Convert.ToSingle (tableRowData [47].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.handling = System.Convert.ToSingle (tableRowData [48].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.highball = System.Convert.ToSingle (tableRowData [49].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.lineoutjumping = System.Convert.ToSingle (tableRowData [50].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.lineoutthrow = System.Convert.ToSingle (tableRowData [51].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.rucking = System.Convert.ToSingle (tableRowData [52].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.scrummaging = System.Convert.ToSingle (tableRowData [53].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.form = System.Convert.ToSingle (tableRowData [54].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.passing = System.Convert.ToSingle (tableRowData [55].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.kicking = System.Convert.ToSingle (tableRowData [56].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.goalkicking = System.Convert.ToSingle (tableRowData [57].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.finesse = System.Convert.ToSingle (tableRowData [58].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.injury = System.Convert.ToSingle (tableRowData [59].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.offloads = System.Convert.ToSingle (tableRowData [60].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.bodyfat = System.Convert.ToSingle (tableRowData [61].ToString ());
					ui.playerTable [tableIndex3].players [i1].attributesInit.leadership = System.Convert.ToSingle (tableRowData [62].ToString ());
				
					// Columns 63 to 83 fill the rating, value, country, contract, training and
					// role fields. The settings and counters are integers, while weeklypay and
					// every OVR value are floats.
					ui.playerTable [tableIndex3].players [i1].ovr = System.Convert.ToSingle (tableRowData [63].ToString ());
					ui.playerTable [tableIndex3].players [i1].emv = System.Convert.ToSingle (tableRowData [64].ToString ());
					ui.playerTable [tableIndex3].players [i1].country = tableRowData [65].ToString ();
					ui.playerTable [tableIndex3].players [i1].reitrementAge = System.Convert.ToInt32 (tableRowData [66].ToString ());
					ui.playerTable [tableIndex3].players [i1].prefposID = System.Convert.ToInt32 (tableRowData [67].ToString ());
					ui.playerTable [tableIndex3].players [i1].contractrenewsetting = System.Convert.ToInt32 (tableRowData [68].ToString ());
					ui.playerTable [tableIndex3].players [i1].contractweeksremaining = System.Convert.ToInt32 (tableRowData [69].ToString ());
					ui.playerTable [tableIndex3].players [i1].physicaltrainingsetting = System.Convert.ToInt32 (tableRowData [70].ToString ());
					ui.playerTable [tableIndex3].players [i1].skilltrainingsetting = System.Convert.ToInt32 (tableRowData [71].ToString ());
					ui.playerTable [tableIndex3].players [i1].focustrainingsetting = System.Convert.ToInt32 (tableRowData [72].ToString ());
					ui.playerTable [tableIndex3].players [i1].weighttrainingsetting = System.Convert.ToInt32 (tableRowData [73].ToString ());
					ui.playerTable [tableIndex3].players [i1].weeklypay = System.Convert.ToSingle (tableRowData [74].ToString ());
					ui.playerTable [tableIndex3].players [i1].listedfortransfer = System.Convert.ToInt32 (tableRowData [75].ToString ());
					ui.playerTable [tableIndex3].players [i1].spaceAttackOVR = System.Convert.ToSingle (tableRowData [76].ToString ());
					ui.playerTable [tableIndex3].players [i1].powerAttackOVR = System.Convert.ToSingle (tableRowData [77].ToString ());
					ui.playerTable [tableIndex3].players [i1].defenseOVR = System.Convert.ToSingle (tableRowData [78].ToString ());
					ui.playerTable [tableIndex3].players [i1].playmakerOVR = System.Convert.ToSingle (tableRowData [79].ToString ());
					ui.playerTable [tableIndex3].players [i1].superbootOVR = System.Convert.ToSingle (tableRowData [80].ToString ());
					ui.playerTable [tableIndex3].players [i1].ruckOVR = System.Convert.ToSingle (tableRowData [81].ToString ());
					ui.playerTable [tableIndex3].players [i1].scrumOVR = System.Convert.ToSingle (tableRowData [82].ToString ());
					ui.playerTable [tableIndex3].players [i1].lineoutOVR = System.Convert.ToSingle (tableRowData [83].ToString ());
				
					// Appearance columns 84 to 101 are what GenerateAvatarTexNew receives when no
					// pre-made image exists. The three vertical position fields are floats and the
					// rest are integers.
					ui.playerTable [tableIndex3].players [i1].appearance.skinColor = System.Convert.ToInt32 (tableRowData [84].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.baseNum = System.Convert.ToInt32 (tableRowData [85].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.face = System.Convert.ToInt32 (tableRowData [86].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.lips = System.Convert.ToInt32 (tableRowData [87].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.lipsPosVert = System.Convert.ToSingle (tableRowData [88].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.ears = System.Convert.ToInt32 (tableRowData [89].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.eyeColor = System.Convert.ToInt32 (tableRowData [90].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.eyes = System.Convert.ToInt32 (tableRowData [91].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.eyesPosVert = System.Convert.ToSingle (tableRowData [92].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.eyebrows = System.Convert.ToInt32 (tableRowData [93].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.nose = System.Convert.ToInt32 (tableRowData [94].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.nosePosVert = System.Convert.ToSingle (tableRowData [95].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.hasHair = System.Convert.ToInt32 (tableRowData [96].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.hairColor = System.Convert.ToInt32 (tableRowData [97].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.hair = System.Convert.ToInt32 (tableRowData [98].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.wrinkles = System.Convert.ToInt32 (tableRowData [99].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.stubble = System.Convert.ToInt32 (tableRowData [100].ToString ());
					ui.playerTable [tableIndex3].players [i1].appearance.beard = System.Convert.ToInt32 (tableRowData [101].ToString ());
				
					// player_image_file is the resource name tried under playerimages/150x150
					// before an avatar is generated.
					ui.playerTable [tableIndex3].players [i1].player_image_file = tableRowData [102].ToString ();
				
					ui.playerTable [tableIndex3].players [i1].tempintarray1 = new int[5];
					for (int i2 = 0; i2 < ui.playerTable [tableIndex3].players [i1].tempintarray1.Length; i2++) {
						ui.playerTable [tableIndex3].players [i1].tempintarray1 [i2] = 0;
					}
				
					ui.playerTable [tableIndex3].players [i1].tempintarray2 = new int[5];
					for (int i2 = 0; i2 < ui.playerTable [tableIndex3].players [i1].tempintarray2.Length; i2++) {
						ui.playerTable [tableIndex3].players [i1].tempintarray2 [i2] = 0;
					}
				
					// Both are set to empty rather than left null. The list draws the "Listed by"
					// label whenever either differs from string.Empty, and a null would count as
					// different.
					ui.playerTable [tableIndex3].players [i1].leagueteamcity = string.Empty;
					ui.playerTable [tableIndex3].players [i1].leagueteamname = string.Empty;
				
					// The listing team's city and name are fetched only for a positive team id.
					// Otherwise both stay empty, and the "Listed by" label is not drawn.
					if (ui.playerTable [tableIndex3].players [i1].leagueTeamID > 0) {
					
						// One extra query runs per player with a positive listing team id. Only
						// the first returned row is read.
						string selectString2 = "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.playerTable [tableIndex3].players [i1].leagueTeamID.ToString () + ";";		
						ArrayList results2 = new ArrayList ();
						results2 = ui.db.BasicQueryReturnArrayList (selectString2);
					
						if (results2.Count > 0) {
							ArrayList tableRowData2 = new ArrayList ();
							tableRowData2 = (ArrayList)results2 [0];
							ui.playerTable [tableIndex3].players [i1].leagueteamcity = tableRowData2 [0].ToString ();
							ui.playerTable [tableIndex3].players [i1].leagueteamname = tableRowData2 [1].ToString ();
						}
					}
				}
					
				// The first player (selectedRow 0 after load) gets an avatar straight away, using
				// the same Resources-or-generated rule as a click.
				curravatar = null;
				Resources.UnloadUnusedAssets ();
						
				if (Resources.Load ("playerimages/150x150/" + ui.playerTable [tableIndex3].players [ui.playerTable [tableIndex3].selectedRow].player_image_file) != null) {
					curravatar = Resources.Load ("playerimages/150x150/" + ui.playerTable [tableIndex3].players [ui.playerTable [tableIndex3].selectedRow].player_image_file) as Texture2D;
				} else {
					curravatar = GenerateAvatarTexNew (ui.playerTable [tableIndex3].players [ui.playerTable [tableIndex3].selectedRow]);
				}
				
			}
		}
					
		//offer contract dropbox - 5
		tableIndex = 5;			
		ui.dataTable [tableIndex].name = "viewingteamoffercontract";
		// These five options are fixed: their intdata[0] values 0..4 are the values stored in
		// viewingteamoffercontract, and row 0 means no offer.
		ui.dataTable [tableIndex].numrows = 5;
		ui.dataTable [tableIndex].selectedRow = 0;
		ui.dataTable [tableIndex].dataRow = new tableRow[ui.dataTable [tableIndex].numrows];
			
		// Each option row holds the stored value in intdata[0] and the localised label in
		// stringdata[0]. Rows 1 to 4 take their label keys from ui.contractOptionString1 to 4.
		for (int i1 = 0; i1 < ui.dataTable [tableIndex].numrows; i1++) {
			ui.dataTable [tableIndex].dataRow [i1].intdata = new int[1];
			ui.dataTable [tableIndex].dataRow [i1].stringdata = new string[1];
				
				
			if (i1 == 0) {
				ui.dataTable [tableIndex].dataRow [i1].intdata [0] = 0;
				// Row 0 carries value 0 and the "No offer" label. This is the value an unmatched
				// stored contract falls back to when the list is drawn.
				ui.dataTable [tableIndex].dataRow [i1].stringdata [0] = getLocalisedString("No offer");
			}
			if (i1 == 1) {
				ui.dataTable [tableIndex].dataRow [i1].intdata [0] = 1;
				ui.dataTable [tableIndex].dataRow [i1].stringdata [0] = getLocalisedString(ui.contractOptionString1);
			}
			if (i1 == 2) {
				ui.dataTable [tableIndex].dataRow [i1].intdata [0] = 2;
				ui.dataTable [tableIndex].dataRow [i1].stringdata [0] = getLocalisedString(ui.contractOptionString2);
			}
			if (i1 == 3) {
				ui.dataTable [tableIndex].dataRow [i1].intdata [0] = 3;
				ui.dataTable [tableIndex].dataRow [i1].stringdata [0] = getLocalisedString(ui.contractOptionString3);
			}
			if (i1 == 4) {
				ui.dataTable [tableIndex].dataRow [i1].intdata [0] = 4;
				ui.dataTable [tableIndex].dataRow [i1].stringdata [0] = getLocalisedString(ui.contractOptionString4);
			}
		}
		
		//Balance Available - 6
		selectString = "SELECT SUM(amount) FROM financialtransactions WHERE teamid = " + ui.userTeamID.ToString () + ";";
		// The sum covers every transaction of the user's team. SUM returns one row even when there
		// are no transactions, so the emptiness check is on its value, not on the row count.
		results = new ArrayList ();
		results = ui.db.BasicQueryReturnArrayList (selectString);
		
		// The balance slot holds no rows. Its only value is miscfloat, which is zeroed before the
		// query result is applied.
		tableIndex = 6;			
		ui.dataTable [tableIndex].name = "financialbalance";
		ui.dataTable [tableIndex].numrows = 0;
		ui.dataTable [tableIndex].miscfloat = 0.0f;
			
		if (results.Count > 0) {
			tableRowData = new ArrayList ();
			tableRowData = (ArrayList)results [0];
			// SUM over no transactions returns NULL, which is read here as an empty string. The
			// balance then stays 0 instead of failing to convert.
			if (tableRowData [0].ToString () != string.Empty) {
				ui.dataTable [tableIndex].miscfloat = System.Convert.ToSingle (tableRowData [0].ToString ());
			}
		}
			
		int tempTableIndex4 = -1;
		for (int i1 = 0; i1 < ui.dataTable.Length; i1++) {
			if (ui.dataTable [i1].name == "displayteams") {
				tempTableIndex4 = i1;
				break;
			}
		}
			
		// Available funds are the transaction sum plus the team's init_funds (floatdata[5] of
		// displayteams). For example, 1000000 initial and -250000 of transactions give 750000.
		if (tempTableIndex4 >= 0) {
			// This adds the selected displayteams row, which is row 0 after load. If no slot
			// carries the displayteams name, the index stays −1 and the funds are the transaction
			// sum alone.
			ui.dataTable [tableIndex].miscfloat = ui.dataTable [tableIndex].miscfloat + ui.dataTable [tempTableIndex4].dataRow [ui.dataTable [tempTableIndex4].selectedRow].floatdata [5];
		}
			
		// A full collection is forced once after loading, since the load allocates many temporary
		// lists and textures.
		System.GC.Collect ();
		
	}
	
	
	
	
	
	// Tables are located by name on every pass. An index of -1 means the table was never filled.
	int tableIndexDisplayTeams = -1;
	for (int i1 = 0; i1 < ui.dataTable.Length; i1++) {
		if (ui.dataTable [i1].name == "displayteams") {
			tableIndexDisplayTeams = i1;
			break;
		}
	}
	
	int tableIndexDraftViewings = -1;
	for (int i1 = 0; i1 < ui.dataTable.Length; i1++) {
		if (ui.dataTable [i1].name == "draftplayerviewings") {
			tableIndexDraftViewings = i1;
			break;
		}
	}
	
	// The draft player table lives in ui.playerTable, a separate array, so it is searched there
	// rather than in ui.dataTable.
	int tableIndexDraftPlayers = -1;
	for (int i1 = 0; i1 < ui.playerTable.Length; i1++) {
		if (ui.playerTable [i1].name == "playertabledraftplayers") {
			tableIndexDraftPlayers = i1;
			break;
		}
	}
	
	int tableIndexOfferOptions = -1;
	for (int i1 = 0; i1 < ui.dataTable.Length; i1++) {
		if (ui.dataTable [i1].name == "viewingteamoffercontract") {
			tableIndexOfferOptions = i1;
			break;
		}
	}
	
	int tableIndexFinBalance = -1;
	for (int i1 = 0; i1 < ui.dataTable.Length; i1++) {
		if (ui.dataTable [i1].name == "financialbalance") {
			tableIndexFinBalance = i1;
			break;
		}
	}
	
	// A forced update reloads only the funds and the selected player's viewing row, not the whole
	// screen.
	if (ui.draftViewForceDBUpdate) {
		// The flag is cleared before the reload, so one request causes exactly one refresh.
		ui.draftViewForceDBUpdate = false;
		string selectString;
		ArrayList results;
		ArrayList tableRowData;
		
		//Balance Available - 6
		selectString = "SELECT SUM(amount) FROM financialtransactions WHERE teamid = " + ui.userTeamID.ToString () + ";";
		results = new ArrayList ();
		results = ui.db.BasicQueryReturnArrayList (selectString);
		
		// Zeroing first means an empty SUM leaves the balance at init_funds alone once the next
		// step adds it.
		ui.dataTable [tableIndexFinBalance].miscfloat = 0.0f;
			
		if (results.Count > 0) {
			tableRowData = new ArrayList ();
			tableRowData = (ArrayList)results [0];
			if (tableRowData [0].ToString () != string.Empty) {
				ui.dataTable [tableIndexFinBalance].miscfloat = System.Convert.ToSingle (tableRowData [0].ToString ());
			}
		}
			
		// The balance is recomputed the same way as at load: the transaction sum plus init_funds
		// of the selected displayteams row.
		if (tableIndexDisplayTeams >= 0) {
			ui.dataTable [tableIndexFinBalance].miscfloat = ui.dataTable [tableIndexFinBalance].miscfloat + ui.dataTable [tableIndexDisplayTeams].dataRow [ui.dataTable [tableIndexDisplayTeams].selectedRow].floatdata [5];
		}
		
		// Player rows are sorted by surname and viewing rows are in query order, so the two are
		// matched by player id, not by position. If no viewing matches, selectedDraftViewing stays
		// -1.
		int selectedDraftViewing = -1;
		for (int i2 = 0; i2 < ui.dataTable [tableIndexDraftViewings].numrows; i2++) {
			if (ui.dataTable [tableIndexDraftViewings].dataRow [i2].intdata [0] == ui.playerTable [tableIndexDraftPlayers].players [ui.playerTable [tableIndexDraftPlayers].selectedRow].ID) {
				selectedDraftViewing = i2;
				break;
			}
		}
		
		// This reloads only the viewing row of the selected player, keyed on player, listing team
		// and viewing team. It also resets that row's comparison copies (intdata[4], floatdata[1])
		// to the database values. Any edit on this row not yet saved is replaced by what the
		// database holds.
		string selectString2 = "SELECT playerid, listingteamid, viewingteamid, viewingteamoffercontract, viewingteamoffervalue, test01, test01Unlocked, test02, test02Unlocked, test03, test03Unlocked, test04, test04Unlocked, test05, test05Unlocked, test06, test06Unlocked, test07, test07Unlocked, test08, test08Unlocked, test09, test09Unlocked, test10, test10Unlocked, test11, test11Unlocked, test12, test12Unlocked, test13, test13Unlocked, test14, test14Unlocked, test15, test15Unlocked, strengthName01, strengthValue01, strengthUnlocked01, strengthText01, strengthName02, strengthValue02, strengthUnlocked02, strengthText02, strengthName03, strengthValue03, strengthUnlocked03, strengthText03 FROM draftplayerviewings WHERE playerid = " + ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [0].ToString () + " AND listingteamid = " + ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [1].ToString () + " AND viewingteamid = " + ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [2].ToString () + ";";
		results = new ArrayList ();
		results = ui.db.BasicQueryReturnArrayList (selectString2);
			
		// With no matching database row, the cached row keeps its current values, including any
		// offer not yet saved.
		if (results.Count > 0) {
			tableRowData = new ArrayList ();
			tableRowData = (ArrayList)results [0];
				
			// The column order and index mapping match the load exactly, minus hi and hf.
			// stringdata[6..7] and intdata[42] keep the values set at load.
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [0] = System.Convert.ToInt32 (tableRowData [0].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [1] = System.Convert.ToInt32 (tableRowData [1].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [2] = System.Convert.ToInt32 (tableRowData [2].ToString ());
			
							
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [3] = System.Convert.ToInt32 (tableRowData [3].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [4] = ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [3];
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [0] = System.Convert.ToSingle (tableRowData [4].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [1] = ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [0];
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [2] = System.Convert.ToSingle (tableRowData [5].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [5] = System.Convert.ToInt32 (tableRowData [6].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [6] = System.Convert.ToInt32 (tableRowData [6].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [3] = System.Convert.ToSingle (tableRowData [7].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [7] = System.Convert.ToInt32 (tableRowData [8].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [8] = System.Convert.ToInt32 (tableRowData [8].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [4] = System.Convert.ToSingle (tableRowData [9].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [9] = System.Convert.ToInt32 (tableRowData [10].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [10] = System.Convert.ToInt32 (tableRowData [10].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [5] = System.Convert.ToSingle (tableRowData [11].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [11] = System.Convert.ToInt32 (tableRowData [12].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [12] = System.Convert.ToInt32 (tableRowData [12].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [6] = System.Convert.ToSingle (tableRowData [13].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [13] = System.Convert.ToInt32 (tableRowData [14].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [14] = System.Convert.ToInt32 (tableRowData [14].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [7] = System.Convert.ToSingle (tableRowData [15].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [15] = System.Convert.ToInt32 (tableRowData [16].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [16] = System.Convert.ToInt32 (tableRowData [16].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [8] = System.Convert.ToSingle (tableRowData [17].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [17] = System.Convert.ToInt32 (tableRowData [18].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [18] = System.Convert.ToInt32 (tableRowData [18].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [9] = System.Convert.ToSingle (tableRowData [19].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [19] = System.Convert.ToInt32 (tableRowData [20].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [20] = System.Convert.ToInt32 (tableRowData [20].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [10] = System.Convert.ToSingle (tableRowData [21].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [21] = System.Convert.ToInt32 (tableRowData [22].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [22] = System.Convert.ToInt32 (tableRowData [22].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [11] = System.Convert.ToSingle (tableRowData [23].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [23] = System.Convert.ToInt32 (tableRowData [24].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [24] = System.Convert.ToInt32 (tableRowData [24].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [12] = System.Convert.ToSingle (tableRowData [25].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [25] = System.Convert.ToInt32 (tableRowData [26].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [26] = System.Convert.ToInt32 (tableRowData [26].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [13] = System.Convert.ToSingle (tableRowData [27].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [27] = System.Convert.ToInt32 (tableRowData [28].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [28] = System.Convert.ToInt32 (tableRowData [28].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [14] = System.Convert.ToSingle (tableRowData [29].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [29] = System.Convert.ToInt32 (tableRowData [30].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [30] = System.Convert.ToInt32 (tableRowData [30].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [15] = System.Convert.ToSingle (tableRowData [31].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [31] = System.Convert.ToInt32 (tableRowData [32].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [32] = System.Convert.ToInt32 (tableRowData [32].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [16] = System.Convert.ToSingle (tableRowData [33].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [33] = System.Convert.ToInt32 (tableRowData [34].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [34] = System.Convert.ToInt32 (tableRowData [34].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].stringdata [0] = getLocalisedString(tableRowData [35].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [17] = System.Convert.ToSingle (tableRowData [36].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [35] = System.Convert.ToInt32 (tableRowData [37].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [36] = System.Convert.ToInt32 (tableRowData [37].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].stringdata [1] = getLocalisedString(tableRowData [38].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].stringdata [2] = getLocalisedString(tableRowData [39].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [18] = System.Convert.ToSingle (tableRowData [40].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [37] = System.Convert.ToInt32 (tableRowData [41].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [38] = System.Convert.ToInt32 (tableRowData [41].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].stringdata [3] = getLocalisedString(tableRowData [42].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].stringdata [4] = getLocalisedString(tableRowData [43].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [19] = System.Convert.ToSingle (tableRowData [44].ToString ());
			
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [39] = System.Convert.ToInt32 (tableRowData [45].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [40] = System.Convert.ToInt32 (tableRowData [45].ToString ());
			ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].stringdata [5] = getLocalisedString(tableRowData [46].ToString ());
			
			//This stuff gets filled by itself - no need to initialise it.
			//-----------------------
			//41 - should highlight
			//42 - tamper flagged
			
			if (
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[5] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[7] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[9] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[11] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[13] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[15] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[17] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[19] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[21] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[23] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[25] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[27] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[29] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[31] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[33] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[35] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[37] == 1) ||
                (ui.dataTable[tableIndexDraftViewings].dataRow[selectedDraftViewing].intdata[39] == 1)
			) { 
				// In the refresh path the highlight is only ever raised to 1. A row already
				// highlighted stays highlighted even if every flag now reads 0.
				ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [41] = 1;
			}
			if (
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [5] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [7] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [9] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [11] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [13] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [15] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [17] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [19] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [21] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [23] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [25] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [27] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [29] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [31] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [33] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [35] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [37] == 2) ||
				(ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [39] == 2)
			) { 
				ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [41] = 1;
			}
			
			
		}
		
		
	}
	
	
	// Draw order is layer order: the full background first, then the header texture, then the
	// scroll view content on top.
	UnityEngine.GUI.DrawTexture (ui.bgImageRect, bgImageInGame);						

	Rect tempRect;
	tempRect = new Rect ();
	// The header texture is drawn at its native pixel size; only its x is computed.
	tempRect.width = bgTex1.width;
	tempRect.height = bgTex1.height;
	// The header background is centred horizontally within uiRect at the top of the screen.
	tempRect.x = ui.uiRect.x + 0.5f * ui.uiRect.width - 0.5f * tempRect.width;
	tempRect.y = 0;
	UnityEngine.GUI.DrawTexture (tempRect, bgTex1);

	Rect scrollRect2 = ui.uiRect;
	// The scroll view extends to the design width so its scrollbar sits at the right screen edge
	// instead of inside uiRect.
	scrollRect2.width = ui_design_width - ui.uiRect.x;
	
	// The scrollable height comes from uiTotContentRect as set at the end of the previous pass,
	// which is one screen height on the first pass after entry. Both scrollbars use the
	// custscrollStyle style.
	ui.scrollViewVector = UnityEngine.GUI.BeginScrollView (scrollRect2, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");
	// ui.tempsingle is the running y inside the scroll content. Each draw helper receives it and
	// its return value is stored back, and the funds bar later starts from the final value.
	ui.tempsingle = DrawGameMenus (0.0f);
	ui.tempsingle = DrawHorizDividingLine (ui.tempsingle);
	
	
	/////TITLE
	
	int flagtouse = 0;
	// The logo (textures[1]) is preferred. Otherwise the flag in textures[0] is used and marked as
	// custom for the title header.
	if (ui.dataTable[tableIndexDisplayTeams].dataRow[ui.dataTable[tableIndexDisplayTeams].selectedRow].textures[1] != null) {
		flagtouse = 1;
	}

	// toUseCustomFlag is true exactly when no logo exists, so the flag in textures[0] is what gets
	// passed.
	bool toUseCustomFlag = false;
	if (flagtouse == 0) {
		toUseCustomFlag = true;
	}
	// The chosen texture is passed by ref from the displayteams row. The subtitle is the localised
	// "Season" followed by a space and currSeasonNum.
	ui.tempsingle = DrawPageTitleHeader(ui.tempsingle, ref iconsTex[0], true, getLocalisedString("Youth Scouting"), ref ui.dataTable[tableIndexDisplayTeams].dataRow[ui.dataTable[tableIndexDisplayTeams].selectedRow].textures[flagtouse], true, ui.dataTable[tableIndexDisplayTeams].dataRow[ui.dataTable[tableIndexDisplayTeams].selectedRow].stringdata[0] + " " + ui.dataTable[tableIndexDisplayTeams].dataRow[ui.dataTable[tableIndexDisplayTeams].selectedRow].stringdata[1], getLocalisedString("Season") + " " + ui.currSeasonNum.ToString(), 12, false, toUseCustomFlag);


	ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
	DrawMenuShine();
	
	//------


	//Page Specific ITEMS
	string moneyString = string.Empty;
	// Without a balance slot, moneyString stays empty, so the label ends straight after the
	// localised "Available funds".
	if (tableIndexFinBalance > -1) {
		// Funds are shown with no decimal places.
		moneyString = floatToCurrencyString (ui.dataTable [tableIndexFinBalance].miscfloat, 0);
	}
	
	// The funds bar is 35 px tall, spans uiRect, and starts at the y left by the title section.
	ui.temprect.y = ui.tempsingle;
	ui.temprect.height = 35;
	ui.temprect.width = ui.uiRect.width;
	ui.temprect.x = ui.uiRect.x;
	
	
	
	// The bar background is drawn first so the red edge and the label sit on top of it.
	UnityEngine.GUI.DrawTexture (ui.temprect, genTex15);
	ui.temprect2 = ui.temprect;
	ui.temprect2.height = 1.0f;
	// A 1 px red line is drawn along the bottom edge of the funds bar.
	ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
	UnityEngine.GUI.DrawTexture (ui.temprect2, redTex);
	
	ui.temprect2 = ui.temprect;
	// The label is inset 5 px from the bar's left and limited to 300 px wide in customStyle3.
	ui.temprect2.x = ui.temprect2.x + 5.0f;
	ui.temprect2.width = 300;	
	UnityEngine.GUI.Label (ui.temprect2, getLocalisedString ("Youth player viewings") + " - " + getLocalisedString ("Available funds") + " " + moneyString, "customStyle3");
	
	
	// temprect.y moves to the bottom of the funds bar, which becomes the top of the first list
	// row.
	ui.temprect.y = ui.temprect.y + ui.temprect.height;


	//////////////PLAYER LIST
	Rect tempPlayersHolder = ui.temprect;
	// Rows are 30 px tall across the uiRect width. Only tempPlayersHolder.y changes from row to
	// row.
	tempPlayersHolder.width = ui.uiRect.width;
	tempPlayersHolder.height = 30;
	tempPlayersHolder.x = ui.uiRect.x;
	
	Rect tempPlayers;

	
	// The list is padded to at least _MIN_TOT_FREE_AGENTS rows. Rows past numPlayers draw only the
	// background and the divider line.
	int numPlayerRowsToShow = ui.playerTable [tableIndexDraftPlayers].numPlayers;
	if(numPlayerRowsToShow < _MIN_TOT_FREE_AGENTS) {
		numPlayerRowsToShow = _MIN_TOT_FREE_AGENTS;
	}
	
	// If the minimum were 10 and there were 3 players, rows 0 to 2 would be filled and rows 3 to 9
	// drawn blank with their dividers.
	for (int i2 = 0; i2 < numPlayerRowsToShow; i2++) {
		bool toShowPlayerCard = false;
		// heightOfPlayerCard matters only for the selected row, where it is replaced by the height
		// of the card actually drawn. Other rows never use it.
		float heightOfPlayerCard = 225.0f;
		
		//background
		if (IsOdd (i2)) {
			UnityEngine.GUI.DrawTexture (tempPlayersHolder, genTex06);
		} else {
			UnityEngine.GUI.DrawTexture (tempPlayersHolder, genTex05);
		}
		
		// The selected row gets genTex22 drawn over its background; the background itself
		// alternates by IsOdd on the row index.
		if (i2 == ui.playerTable [tableIndexDraftPlayers].selectedRow) {
			UnityEngine.GUI.DrawTexture (tempPlayersHolder, genTex22);
		}
		
		// Padding rows stop here. Only indices below numPlayers draw labels, the click button and
		// the card.
		if (i2 < ui.playerTable [tableIndexDraftPlayers].numPlayers) {
			
			if (i2 == ui.playerTable [tableIndexDraftPlayers].selectedRow) {
				tempPlayers = tempPlayersHolder;
				// The selection marker is a square at 95% of the row height, centred vertically. A
				// 30 px row gives a 28.5 px square inset 0.75 px.
				tempPlayers.height = 0.95f * tempPlayers.height;
				tempPlayers.width = tempPlayers.height;
				tempPlayers.x = tempPlayers.x + 4;
				tempPlayers.y = tempPlayers.y + 0.5f * tempPlayersHolder.height - 0.5f * tempPlayers.height;
				UnityEngine.GUI.DrawTexture (tempPlayers, genTex16);
			}
			
			//first name
			tempPlayers = tempPlayersHolder;
			// Columns go left to right, each at the previous x plus its width plus a 10 px gap.
			// The name starts 37 px into the row, so age starts at 37+125+10 = 172 px and height
			// at 234 px.
			tempPlayers.x = tempPlayers.x + 37;
			tempPlayers.width = 125;			
			UnityEngine.GUI.Label (tempPlayers, ui.playerTable [tableIndexDraftPlayers].players [i2].firstname + " " + ui.playerTable [tableIndexDraftPlayers].players [i2].lastname, "customStyle6");
			
			
			//age	
			
			tempPlayers.x = tempPlayers.x + tempPlayers.width + 10;
			// Age is an int followed by the localised "years". Height and weight are floats
			// formatted with F0, so 182.6 shows as "183 cm".
			tempPlayers.width = 52;			
			UnityEngine.GUI.Label (tempPlayers, ui.playerTable [tableIndexDraftPlayers].players [i2].attributes.age.ToString () + " " + getLocalisedString("years"), "customStyle6");
			
			//height	
			
			tempPlayers.x = tempPlayers.x + tempPlayers.width + 10;
			tempPlayers.width = 45;			
			UnityEngine.GUI.Label (tempPlayers, ui.playerTable [tableIndexDraftPlayers].players [i2].attributes.height.ToString ("F0") + " cm", "customStyle6");
			
			//weight	
			
			tempPlayers.x = tempPlayers.x + tempPlayers.width + 10;
			tempPlayers.width = 37;			
			UnityEngine.GUI.Label (tempPlayers, ui.playerTable [tableIndexDraftPlayers].players [i2].attributes.weight.ToString ("F0") + " kg", "customStyle6");
			
			//flag			
			tempPlayers.x = tempPlayers.x + tempPlayers.width + 10.0f;
			// The flag column begins 336 px into the row (289 for weight plus 37 plus 10). It is a
			// square of _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT, centred vertically just below.
			tempPlayers.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			
			Rect drawFlagRect = tempPlayers;
			drawFlagRect.height = drawFlagRect.width;
			drawFlagRect.y = drawFlagRect.y + 0.5f * tempPlayers.height - 0.5f * drawFlagRect.height;
			// The texture is taken from countryFlagDictionary with the player's country string as
			// key.
			UnityEngine.GUI.DrawTexture (drawFlagRect, ui.countryFlagDictionary[ui.playerTable[tableIndexDraftPlayers].players[i2].country]);
			
			// The "Listed by" label is drawn only when a listing team city or name was found.
			if (ui.playerTable [tableIndexDraftPlayers].players [i2].leagueteamcity != string.Empty || ui.playerTable [tableIndexDraftPlayers].players [i2].leagueteamname != string.Empty) {
				tempPlayers.x = tempPlayers.x + tempPlayers.width + 10;
				tempPlayers.width = 175;
				UnityEngine.GUI.Label (tempPlayers, getLocalisedString("Listed by") + " " + ui.playerTable [tableIndexDraftPlayers].players [i2].leagueteamcity + " " + ui.playerTable [tableIndexDraftPlayers].players [i2].leagueteamname, "customStyle27");
			}
			
			// Same id match as the refresh path, but starting from row 0. A player with no
			// matching viewing is shown against the first viewing row.
			int selectedDraftViewing = 0;
			for (int i3 = 0; i3 < ui.dataTable [tableIndexDraftViewings].numrows; i3++) {
				if (ui.dataTable [tableIndexDraftViewings].dataRow [i3].intdata [0] == ui.playerTable [tableIndexDraftPlayers].players [i2].ID) {
					selectedDraftViewing = i3;
					break;
				}
			}
			
			
			// decidedYet records whether any option value matched the stored contract. At most one
			// match is drawn, because the loop breaks on the first.
			bool decidedYet = false;
			//listing teams status
			for (int i3 = 0; i3 < ui.dataTable [tableIndexOfferOptions].numrows; i3++) {
				if (ui.dataTable [tableIndexOfferOptions].dataRow [i3].intdata [0] == ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [3]) {
					decidedYet = true;
					tempPlayers.x = tempPlayers.x + tempPlayers.width + 10;
					tempPlayers.width = 200;
					// The label depends on the highlight flag (intdata[41]). In a live game the
					// wording also covers info that is pending.
					if (ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [41] != 0) {
						if (!ui.isLiveGame) {
							UnityEngine.GUI.Label (tempPlayers, getLocalisedString("Scout info available"), "customStyle27");
						} else {
							UnityEngine.GUI.Label (tempPlayers, getLocalisedString("Scout info available and/or pending"), "customStyle27");
						}
					} else {
						UnityEngine.GUI.Label (tempPlayers, string.Empty, "customStyle27");
					}
										
					// The negotiation column sits 10 px after the 200 px scout column. Both draw
					// an empty label in customStyle27 when they have nothing to show.
					tempPlayers.x = tempPlayers.x + tempPlayers.width + 10;
					tempPlayers.width = 150;
					// Any option value other than 0 ("No offer") shows the player as under
					// negotiation.
					if (ui.dataTable [tableIndexOfferOptions].dataRow [i3].intdata [0] != 0) {
						UnityEngine.GUI.Label (tempPlayers, getLocalisedString("Negotiating") + " ", "customStyle27");
					}
					else {
						UnityEngine.GUI.Label (tempPlayers, string.Empty, "customStyle27");
					}
					break;
				}
			}
			// When the stored contract value matches none of the five options, it is reset to
			// option 0 ("No offer"). The save on leaving then sees it differ from intdata[4] and
			// writes it.
			if (!decidedYet) {
				ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [3] = ui.dataTable [tableIndexOfferOptions].dataRow [0].intdata [0];
			}
			
			//pref position	
			
			tempPlayers.x = tempPlayers.x + tempPlayers.width + 10;
			// This column's x depends on which columns were drawn before it. x advances only past
			// drawn columns, so a player with no listing team or no matched option has the
			// position label further left.
			tempPlayers.width = 200;			
			UnityEngine.GUI.Label (tempPlayers, getLocalisedString("Preferred position") + ": " + getLocalisedString (getHardCodedPrefPosString(ui.playerTable[tableIndexDraftPlayers].players[i2].prefposID)), "customStyle27");
						
								
			//invisible button	
			if (UnityEngine.GUI.Button (tempPlayersHolder, "", "customStyle4")) {
				// The row becomes selected inside this same pass, so the card check just after the
				// button already uses the new selection and the card moves at once.
				ui.playerTable [tableIndexDraftPlayers].selectedRow = i2;
				
				// The old avatar reference is dropped before UnloadUnusedAssets, so that texture
				// is no longer referenced when the call runs.
				curravatar = null;
				Resources.UnloadUnusedAssets ();
						
				// A pre-made 150x150 image from Resources is preferred. Otherwise the avatar is
				// generated from the player's appearance fields.
				if (Resources.Load ("playerimages/150x150/" + ui.playerTable [tableIndexDraftPlayers].players [ui.playerTable [tableIndexDraftPlayers].selectedRow].player_image_file) != null) {
					curravatar = Resources.Load ("playerimages/150x150/" + ui.playerTable [tableIndexDraftPlayers].players [ui.playerTable [tableIndexDraftPlayers].selectedRow].player_image_file) as Texture2D;
				} else {
					curravatar = GenerateAvatarTexNew (ui.playerTable [tableIndexDraftPlayers].players [ui.playerTable [tableIndexDraftPlayers].selectedRow]);
				}
				
				
			}
			
			
			
			if (i2 == ui.playerTable [tableIndexDraftPlayers].selectedRow) {

				toShowPlayerCard = true;
				
				// The card is drawn directly under the selected row. Its returned rect sets both
				// the reserved row spacing and the options overlay position.
				ui.playerCardDrawnAtRect = DrawDraftPlayerCard(tempPlayersHolder.y + tempPlayersHolder.height, ref ui.playerTable [tableIndexDraftPlayers].players [ui.playerTable [tableIndexDraftPlayers].selectedRow], ref ui.dataTable[tableIndexDraftViewings].dataRow [selectedDraftViewing], ui.dataTable [tableIndexFinBalance].miscfloat);
				heightOfPlayerCard = ui.playerCardDrawnAtRect.height;
				
				
				Rect optionsOverlay;
				optionsOverlay = new Rect ();
				optionsOverlay.width = 265.0f;
				// The options overlay is 265 px wide, inset 10 px from the card's right, top and
				// bottom edges.
				optionsOverlay.height = ui.playerCardDrawnAtRect.height - 20.0f;
				optionsOverlay.x = ui.playerCardDrawnAtRect.x + ui.playerCardDrawnAtRect.width - optionsOverlay.width - 10.0f;
				optionsOverlay.y = ui.playerCardDrawnAtRect.y + 10;
			
				// A black panel gets 1 px white edges on top, bottom, left and right. Each edge is
				// drawn by narrowing a copy of the panel rect to one pixel.
				UnityEngine.GUI.DrawTexture (optionsOverlay, blackTex);
				Rect optionsOverlayEdge = optionsOverlay;
				optionsOverlayEdge.height = 1;
				UnityEngine.GUI.DrawTexture (optionsOverlayEdge, whiteTex);
				optionsOverlayEdge.y = optionsOverlay.y + optionsOverlay.height - optionsOverlayEdge.height;
				UnityEngine.GUI.DrawTexture (optionsOverlayEdge, whiteTex);
				optionsOverlayEdge = optionsOverlay;
				optionsOverlayEdge.width = 1;
				UnityEngine.GUI.DrawTexture (optionsOverlayEdge, whiteTex);
				optionsOverlayEdge.x = optionsOverlay.x + optionsOverlay.width - optionsOverlayEdge.width;
				UnityEngine.GUI.DrawTexture (optionsOverlayEdge, whiteTex);
				
				// A 22 px header strip at the panel top gets its own four 1 px white edges in the
				// same way.
				optionsOverlayEdge = optionsOverlay;
				optionsOverlayEdge.height = 22;
				UnityEngine.GUI.DrawTexture (optionsOverlayEdge, genTex02);
				
				Rect optionsOverlayEdge2 = optionsOverlayEdge;
				optionsOverlayEdge2.height = 1;
				UnityEngine.GUI.DrawTexture (optionsOverlayEdge2, whiteTex);
				optionsOverlayEdge2.y = optionsOverlayEdge.y + optionsOverlayEdge.height - optionsOverlayEdge2.height;
				UnityEngine.GUI.DrawTexture (optionsOverlayEdge2, whiteTex);
				optionsOverlayEdge2 = optionsOverlayEdge;
				optionsOverlayEdge2.width = 1;
				UnityEngine.GUI.DrawTexture (optionsOverlayEdge2, whiteTex);
				optionsOverlayEdge2.x = optionsOverlayEdge.x + optionsOverlayEdge.width - optionsOverlayEdge2.width;
				UnityEngine.GUI.DrawTexture (optionsOverlayEdge2, whiteTex);
				
				
				//dropbox etc..
				if (tableIndexOfferOptions >= 0) {
					// The dropdown selection follows the viewing's stored contract value rather
					// than keeping its own state between players.
					for (int i3 = 0; i3 < ui.dataTable [tableIndexOfferOptions].numrows; i3++) {
						if (ui.dataTable [tableIndexOfferOptions].dataRow [i3].intdata [0] == ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [3]) {
							ui.dataTable [tableIndexOfferOptions].selectedRow = i3;
							break;
						}
					}
					// The strip's label reads the localised "Offer", a dash, and the selected
					// option's label, inset 10 px from the strip's left.
					optionsOverlayEdge2 = optionsOverlayEdge;
					optionsOverlayEdge2.x = optionsOverlayEdge2.x + 10.0f;
					UnityEngine.GUI.Label (optionsOverlayEdge2, getLocalisedString("Offer") + " - " + ui.dataTable [tableIndexOfferOptions].dataRow [ui.dataTable [tableIndexOfferOptions].selectedRow].stringdata [0], "customStyle6");
					
					// optionsOverlayEdge is reused. It is moved to just below the 22 px strip,
					// then shrunk to 85% of the remaining height and width and centred in the
					// panel.
					optionsOverlayEdge.y = optionsOverlay.y + optionsOverlayEdge.height;
					float heightLeftForList = optionsOverlay.y + optionsOverlay.height - optionsOverlayEdge.y;
					
					// The option list takes 85% of the height left below the header strip and is
					// centred in it. For 200 px left the list is 170 px high with a 15 px top
					// margin.
					optionsOverlayEdge.height = 0.85f * heightLeftForList;
					optionsOverlayEdge.y = optionsOverlayEdge.y + 0.5f * (heightLeftForList - optionsOverlayEdge.height);
					optionsOverlayEdge.width = 0.85f * optionsOverlayEdge.width;
					optionsOverlayEdge.x = optionsOverlay.x + 0.5f * optionsOverlay.width - 0.5f * optionsOverlayEdge.width;
					
					optionsOverlayEdge2 = optionsOverlayEdge;
					// Each option button is 21 px tall, starts 5 px inside the list area, and is
					// narrowed by the scrollbar width.
					optionsOverlayEdge2.height = 21;
					optionsOverlayEdge2.width = optionsOverlayEdge.width - ui.scrollBarwidth;
					optionsOverlayEdge2.x = optionsOverlayEdge.x + 5;
					
					// The scroll view uses totConentRect from the previous pass. It is recomputed
					// after the buttons below, so on the first pass it holds whatever was stored
					// before.
					ui.dataTable [tableIndexOfferOptions].scrollViewVector = UnityEngine.GUI.BeginScrollView (optionsOverlayEdge, ui.dataTable [tableIndexOfferOptions].scrollViewVector, ui.dataTable [tableIndexOfferOptions].totConentRect);
					// Buttons are stacked from the list top downward, 21 px apart. The selected
					// option uses customStyle28 and the others customStyle7.
					for (int i3 = 0; i3 < ui.dataTable [tableIndexOfferOptions].dataRow.Length; i3++) {
						
						if (i3 == ui.dataTable [tableIndexOfferOptions].selectedRow) {
							ui.tempStyleString = "customStyle28";
						} else {
							ui.tempStyleString = "customStyle7";
						}
						
						if (UnityEngine.GUI.Button (optionsOverlayEdge2, ui.dataTable [tableIndexOfferOptions].dataRow [i3].stringdata [0], ui.tempStyleString)) {
							// livegameunsavedchanges is set on any option click, including a click
							// on the option already selected.
							ui.livegameunsavedchanges = 1;
							ui.dataTable [tableIndexOfferOptions].selectedRow = i3;
							// Choosing an option writes its value (0..4) straight into the
							// viewing's contract field (intdata[3]). That field is what gets saved
							// on leaving.
							ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].intdata [3] = ui.dataTable [tableIndexOfferOptions].dataRow [i3].intdata [0];
						}
						
						optionsOverlayEdge2.y = optionsOverlayEdge2.y + optionsOverlayEdge2.height;
					}
					// Content height is the summed button heights plus 5. For five options of 21
					// each that gives 110. The width leaves room for the scrollbar and a 5 px
					// margin.
					ui.dataTable [tableIndexOfferOptions].totConentRect = optionsOverlayEdge;
					ui.dataTable [tableIndexOfferOptions].totConentRect.height = optionsOverlayEdge2.y - optionsOverlayEdge.y + 5.0f;
					ui.dataTable [tableIndexOfferOptions].totConentRect.width = ui.dataTable [tableIndexOfferOptions].totConentRect.width - ui.scrollBarwidth - 5.0f;
					
					// This closes only the option list's scroll view. The outer scroll view stays
					// open until after the footer.
					UnityEngine.GUI.EndScrollView ();
				
				
				
					// The fee controls start from the panel rect but take their x from the list
					// area plus 10 px.
					optionsOverlayEdge2 = optionsOverlay;
					optionsOverlayEdge2.x = optionsOverlayEdge.x + 10.0f;
					// The fee label sits at a fixed 162.5 px below the overlay top, independent of
					// the option list's computed height.
					optionsOverlayEdge2.y = optionsOverlayEdge2.y + 162.5f;
					optionsOverlayEdge2.width = 175.0f;
					optionsOverlayEdge2.height = 21;
					UnityEngine.GUI.Label (optionsOverlayEdge2, getLocalisedString("Transfer fee offer") + ": ", "customStyle6");
				
					optionsOverlayEdge2.y = optionsOverlayEdge2.y + optionsOverlayEdge2.height + 5.0f;
					optionsOverlayEdge2.width = 100.0f;
				
					// numberHolder is the fee before this frame's text field, kept for the change
					// test below.
					float numberHolder = ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [0];
					string holdString = floatToCurrencyString (ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [0], 0);
					// The field shows the fee with no decimals. What it returns is then reduced to
					// the characters 0 to 9, so letters, spaces, minus signs, points and
					// separators are dropped; a typed "1,500" becomes "1500".
					holdString = UnityEngine.GUI.TextField (optionsOverlayEdge2, holdString, "customStyle18");
					//filter
					holdString = Regex.Replace (holdString, "[^0-9]", string.Empty);
					// At most 8 digits are kept, so the largest fee entered is 99999999. For
					// example "123456789" becomes "12345678".
					if (holdString.Length > 8) {
						holdString = holdString.Substring (0, 8);
					}
					// An emptied box counts as a fee of 0, not a parse failure.
					if (holdString.Length <= 0) {
						holdString = "0";
					}
					// Leading zeros are dropped, so "0050" becomes "50". A string of only zeros
					// ("000") trims to empty and is set back to "0" by the next check.
					if (holdString.Length > 1) {
						holdString = holdString.TrimStart (new Char[] { '0' });
					}
					if (holdString.TrimStart (new Char[] { '0' }) == string.Empty) {
						holdString = "0";
					}
					// After the filters the string holds only digits with no leading zero, or is
					// "0". The parse therefore yields a whole number from 0 up to 99999999, stored
					// straight into the fee.
					ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [0] = float.Parse (holdString, System.Globalization.NumberStyles.AllowDecimalPoint);
								
					// The change is marked unsaved only when the parsed fee moves by at least 1
					// from its value at the start of this frame.
					if (Mathf.Abs (ui.dataTable [tableIndexDraftViewings].dataRow [selectedDraftViewing].floatdata [0] - numberHolder) >= 1.0f) {
						ui.livegameunsavedchanges = 1;
					}
				}
				
				
				
				// A 1 px red line marks the card's bottom edge across the uiRect width.
				tempPlayers = ui.playerCardDrawnAtRect;
				tempPlayers.height = 1;
				tempPlayers.y = tempPlayers.y + ui.playerCardDrawnAtRect.height - tempPlayers.height;
				tempPlayers.width = ui.uiRect.width;
				UnityEngine.GUI.DrawTexture (tempPlayers, redTex);
				
				
			}			
			
		}
		
		//red outline
		
		tempPlayers = tempPlayersHolder;
		// Every row, padded or not, gets a 1 px red divider along its bottom edge.
		tempPlayers.height = 1;
		tempPlayers.y = tempPlayersHolder.y + tempPlayersHolder.height - tempPlayers.height;
		UnityEngine.GUI.DrawTexture (tempPlayers, redTex);
		
		// Rows are stacked downward. The selected row also reserves the height of the player card
		// drawn beneath it.
		if (!toShowPlayerCard) {
			tempPlayersHolder.y = tempPlayersHolder.y + tempPlayersHolder.height;
		} else {
			tempPlayersHolder.y = tempPlayersHolder.y + tempPlayersHolder.height + heightOfPlayerCard;
		}
	}

	
	
	
	// After the loop, tempPlayersHolder.y is the bottom of the last row. If the selected row was
	// among them, the card height below it is included.
	ui.temprect.y = tempPlayersHolder.y;
	// The scroll content ends after the last row. DrawFooter then extends it and returns the new
	// height.
	ui.uiTotContentRect.height = ui.temprect.y;
	

	
	ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
	// The footer shine is placed 72.75 px above the final content bottom.
	DrawFooterShine(ui.uiTotContentRect.height - 72.75f);
	
	// This closes the outer scroll view opened before the menus. Every content draw on the screen
	// sits between the two calls.
	UnityEngine.GUI.EndScrollView ();
	
	//------------

	
	if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested) {
		// The exit work runs on a pass where another state or a custom popup is requested, and
		// only while no popup dialogue is open. Otherwise the screen keeps drawing and the request
		// waits for a later pass.
		if (!ui.popupDialogueEnabled) {
		
			ui.currState = ui.requestedState;
			// Setting initialiseState makes the next entry to a screen rerun its load block.
			ui.initialiseState = true;
			

			//update player viewings
			string ss;
			ArrayList results;
			
			ss = string.Empty;
			results = new ArrayList ();
				
			// tableIndexDraftViewings is −1 only when no slot carries the viewings name, in which
			// case no transaction is opened.
			if (tableIndexDraftViewings > -1) {
				// All row updates, and their hash writes, go inside one transaction committed
				// after the loop.
				ui.db.BeginTransaction();
				for (int i = 0; i < ui.dataTable [tableIndexDraftViewings].numrows; i++) {
					// A row is written back only when its contract choice or fee differs from the
					// copy kept at load (intdata[4] and floatdata[1]). Rows the manager never
					// touched cause no UPDATE. A contract reset to "No offer" by the list code is
					// also caught here, even though that reset never sets livegameunsavedchanges.
					if (ui.dataTable [tableIndexDraftViewings].dataRow [i].intdata [3] != ui.dataTable [tableIndexDraftViewings].dataRow [i].intdata [4] || ui.dataTable [tableIndexDraftViewings].dataRow [i].floatdata [0] != ui.dataTable [tableIndexDraftViewings].dataRow [i].floatdata [1]
						) {
						
	
						// The fee is written with InvariantCulture so the decimal separator is
						// always a point, whatever the device locale. The row is addressed by its
						// three key ids.
						ss = "UPDATE draftplayerviewings SET viewingteamoffercontract = " + ui.dataTable [tableIndexDraftViewings].dataRow [i].intdata [3].ToString () + ", viewingteamoffervalue = " + ui.dataTable [tableIndexDraftViewings].dataRow [i].floatdata [0].ToString (System.Globalization.CultureInfo.InvariantCulture) + " WHERE playerid = " + ui.dataTable [tableIndexDraftViewings].dataRow [i].intdata [0].ToString () + " AND listingteamid = " + ui.dataTable [tableIndexDraftViewings].dataRow [i].intdata [1].ToString () + " AND viewingteamid = " + ui.dataTable [tableIndexDraftViewings].dataRow [i].intdata [2].ToString () + ";";
						results = new ArrayList ();
						results = ui.db.BasicQueryReturnArrayList (ss);
						
						
						//set tamper test
						if (ui.isLiveGame && ui.dataTable [tableIndexDraftViewings].dataRow [i].intdata [42] == 0) {
							// The hash is built only from the three key ids (player, listing team,
							// viewing team). The offer values just saved do not change it.
							string hashHolder = calcDraftViewingHash (ui.dataTable [tableIndexDraftViewings].dataRow [i].intdata [0], ui.dataTable [tableIndexDraftViewings].dataRow [i].intdata [1], ui.dataTable [tableIndexDraftViewings].dataRow [i].intdata [2]);
							// Only hf is updated; hi is not written on this screen. The load-time
							// check accepts either value, so it passes against whichever one was
							// computed for the same three keys.
							ss = "UPDATE draftplayerviewings SET hf = '" + hashHolder + "' WHERE playerid = " + ui.dataTable [tableIndexDraftViewings].dataRow [i].intdata [0].ToString () + " AND listingteamid = " + ui.dataTable [tableIndexDraftViewings].dataRow [i].intdata [1].ToString () + " AND viewingteamid = " + ui.dataTable [tableIndexDraftViewings].dataRow [i].intdata [2].ToString () + ";";
							results = new ArrayList ();
							results = ui.db.BasicQueryReturnArrayList (ss);
						}
						
					}
				}
				// The commit runs after the loop even when no row changed, closing the transaction
				// opened before it.
				ui.db.CommitTransaction();
			}

			// The request is consumed here and the popup is armed: the dialogue is enabled, its
			// initialisation is requested, popupID is set to 37 and uiCountUpTimer restarts from
			// 0.
			if (ui.inGameCustPopUpRequested) {
				
				ui.inGameCustPopUpRequested = false;
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 37;
				ui.uiCountUpTimer = 0;
				// When a popup is requested, initialiseState is cleared again after the save. The
				// next frame then keeps the current tables instead of rerunning the load block.
				ui.initialiseState = false;
				
			}
			
		}
	}
	
}
}

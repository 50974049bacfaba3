/*
 * Draws the team facilities page of an immediate-mode GUI and handles its clicks; the method runs
 * on every GUI pass. While ui.initialiseState is set, a one-time load runs first. It fills the
 * shared ui.dataTable slots 0 to 5 with competitions, conferences, divisions, the user's team row,
 * nine facility rows and the available funds, then clears the flag so later passes only draw.
 * Every pass then finds those tables by name, draws the header, the funds bar and the visible
 * facility rows. The selected row expands into a panel that shows either a change already in
 * progress or the upgrade and downgrade offers, and its buttons only set popup fields. At the end
 * a pending state change is applied once no popup is open, and the next screen is told to
 * initialise itself.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;
using System.Threading;
using Ionic.Zip;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour
{
	private void FacilitiesScreen()
	{
		// The load block is gated by initialiseState, which the state switch at the end of the
		// method sets when this screen becomes current.
		if (ui.initialiseState == true)
		{
			// The flag is cleared before any loading, so the queries and texture work below run
			// once per entry to the screen, not on every GUI pass.
			ui.initialiseState = false;
			
			ui.emailsTotUnread = getUnreadEmailCount();

            if (ui.isLiveGame == true)
            {
                ui.currLeagueID = ui.GRMuserLeagueID; // Set the page current league to selected league.
            }

			ui.recentMessageID = 0;

            // Set the page current league to selected league.
            ui.currLeagueID = ui.userLeagueID;

            ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID); // Used as a default for allowing user to view all previous fixtures.
            ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID); // Used as a default for allowing user to view all previous fixtures.
            // Menu indexes picked here control which entries DrawGameMenus shows as selected; the
            // second index depends on whether this is a live game.
            ui.menu1SelectedItemIndex = 1;
			if (ui.isLiveGame == false)
			{
                ui.menu2SelectedItemIndex = 3;
			}
			else
			{
				ui.menu2SelectedItemIndex = 2;
			}
			ui.scrollViewVector = Vector2.zero;
			// Content height starts at the visible area height and is replaced at the end of each
			// pass by the real height of the drawn rows and footer.
			ui.uiTotContentRect.height = ui.uiRect.height;

			for (int i=0; i<ui.dataTable.Length; i++) // Scroll to top.
			{
				ui.dataTable[i].scrollViewVector = Vector2.zero;
			}

			// Tables are written into fixed slots 0 to 5 here, but the drawing code and the team
			// row lookups find them again by their name strings, so slot and name must stay
			// paired.
			int tableID = 0;

			string str1 = @"SELECT leagueID, name FROM leaguedetials;";
			ArrayList results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList (str1);
			// When a query returns no rows, the slot keeps its previous name and rows, so a name
			// lookup can still find a table left over from an earlier screen.
			if (results.Count > 0)
			{
				tableID = 0;
				ui.dataTable [tableID].name = "allcomps";
				ui.dataTable [tableID].numrows = results.Count;
				ui.dataTable [tableID].selectedRow = 0;
				// Each competition row holds the league id in intdata[0], a constant 1 in
				// intdata[1] and the league name in stringdata[0].
				ui.dataTable [tableID].dataRow = new tableRow[ui.dataTable [tableID].numrows];
				for (int i = 0; i < results.Count; i++) {
					ArrayList alb = new ArrayList ();
					alb = (ArrayList)results [i];
					ui.dataTable [tableID].dataRow [i].intdata = new int[2];
					ui.dataTable [tableID].dataRow [i].stringdata = new string[1];
					ui.dataTable [tableID].dataRow [i].intdata [0] = Convert.ToInt32 (alb [0].ToString ());
					ui.dataTable [tableID].dataRow [i].intdata [1] = 1;
					ui.dataTable [tableID].dataRow [i].stringdata [0] = alb [1].ToString ();
				}
				// Starts the competition table on the row whose league id is 1; if there is no
				// such row, selectedRow stays at 0.
				for (int i = 0; i < ui.dataTable[tableID].numrows; i++) {
					if (ui.dataTable[tableID].dataRow[i].intdata[0] == 1) {
						ui.dataTable[tableID].selectedRow = i;
						break;
					}
				}
			}

			str1 = @"SELECT leagueID, conferenceID, name FROM conferencenames;";
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList (str1);
			if (results.Count > 0)
			{
				// Conference rows are keyed by the pair (leagueID, conferenceID) in intdata[0] and
				// intdata[1], with the name in stringdata[0].
				tableID = 1;
				ui.dataTable [tableID].name = "allconferences";
				ui.dataTable [tableID].numrows = results.Count;
				ui.dataTable [tableID].selectedRow = 0;
				ui.dataTable [tableID].dataRow = new tableRow[ui.dataTable [tableID].numrows];
				for (int i = 0; i < results.Count; i++) {
					ArrayList alb = new ArrayList ();
					alb = (ArrayList)results [i];
					ui.dataTable [tableID].dataRow [i].intdata = new int[2];
					ui.dataTable [tableID].dataRow [i].stringdata = new string[1];
					ui.dataTable [tableID].dataRow [i].intdata [0] = Convert.ToInt32 (alb [0].ToString ());
					ui.dataTable [tableID].dataRow [i].intdata [1] = Convert.ToInt32 (alb [1].ToString ());
					ui.dataTable [tableID].dataRow [i].stringdata [0] = alb [2].ToString ();
				}
			}

			str1 = @"SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList (str1);
			if (results.Count > 0)
			{
				// Division rows are keyed by (leagueID, conferenceID, divisionID) in
				// intdata[0..2], with the name in stringdata[0].
				tableID = 2;
				ui.dataTable [tableID].name = "alldivisions";
				ui.dataTable [tableID].numrows = results.Count;
				ui.dataTable [tableID].selectedRow = 0;
				ui.dataTable [tableID].dataRow = new tableRow[ui.dataTable [tableID].numrows];
				for (int i = 0; i < results.Count; i++) {
					ArrayList alb = new ArrayList ();
					alb = (ArrayList)results [i];
					ui.dataTable [tableID].dataRow [i].intdata = new int[3];
					ui.dataTable [tableID].dataRow [i].stringdata = new string[1];
					ui.dataTable [tableID].dataRow [i].intdata [0] = Convert.ToInt32 (alb [0].ToString ());
					ui.dataTable [tableID].dataRow [i].intdata [1] = Convert.ToInt32 (alb [1].ToString ());
					ui.dataTable [tableID].dataRow [i].intdata [2] = Convert.ToInt32 (alb [2].ToString ());
					ui.dataTable [tableID].dataRow [i].stringdata [0] = alb [3].ToString ();
				}
			}

			// Get user team data.
			str1 = @"SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, nutrition_level, nutrition_alter_time_rem, nutrition_alter_direction, team_logo_file FROM teams WHERE teamid = " + ui.userTeamID.ToString () + @";";
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList (str1);
			// The query filters on the user's team id, so this table normally holds one row, and
			// the facility rows below read from its selected row.
			if (results.Count > 0)
			{
				tableID = 3;
				ui.dataTable [tableID].name = "displayteams";
				ui.dataTable [tableID].numrows = results.Count;
				ui.dataTable [tableID].selectedRow = 0;
				ui.dataTable [tableID].dataRow = new tableRow[ui.dataTable [tableID].numrows];
				for (int i2b = 0; i2b < results.Count; i2b++)
				{
					ArrayList alb = new ArrayList();
					alb = (ArrayList)results[i2b];
					// The sizes fit the scattered layout below: intdata reaches index 34,
					// floatdata reaches 14, stringdata reaches 10, and two texture slots hold the
					// generated or file logo in [0] and the resource logo in [1].
					ui.dataTable [tableID].dataRow [i2b].intdata = new int[35];
					ui.dataTable [tableID].dataRow [i2b].floatdata = new float[15];
					ui.dataTable [tableID].dataRow [i2b].stringdata = new string[11];
					ui.dataTable [tableID].dataRow [i2b].textures = new Texture2D[2];
					// Each texture slot is cleared and Unity is asked to unload assets that
					// nothing references any more before the new textures are loaded.
					for (int i3 = 0; i3 < ui.dataTable [tableID].dataRow [i2b].textures.Length; i3++)
					{
						ui.dataTable [tableID].dataRow [i2b].textures[i3] = null;
						Resources.UnloadUnusedAssets ();
					}
					// intdata[0..3] hold teamid, leagueID, conferenceID and divisionID; the name
					// joins further down match on [1..3].
					ui.dataTable [tableID].dataRow [i2b].intdata[0] = Convert.ToInt32 (alb[0].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[1] = Convert.ToInt32 (alb[1].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[2] = Convert.ToInt32 (alb[2].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[3] = Convert.ToInt32 (alb[3].ToString ());
					
					// intdata[4..11] take the eight facility levels in query order (stadium,
					// members, training, gym, scouting, academy, medical, marketing); the facility
					// table later reads them at index 4 + row.
					ui.dataTable [tableID].dataRow [i2b].intdata[4] = Convert.ToInt32 (alb[7].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[5] = Convert.ToInt32 (alb[8].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[6] = Convert.ToInt32 (alb[9].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[7] = Convert.ToInt32 (alb[10].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[8] = Convert.ToInt32 (alb[11].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[9] = Convert.ToInt32 (alb[12].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[10] = Convert.ToInt32 (alb[13].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[11] = Convert.ToInt32 (alb[14].ToString ());
					// The nutrition level goes to intdata[32], after the blocks of eight, because
					// nutrition is handled as a special ninth facility row.
					ui.dataTable [tableID].dataRow [i2b].intdata[32] = Convert.ToInt32 (alb[50].ToString ());
					// intdata[13..15] hold coachid, flagstyle and flagfromfile; [14] picks the
					// generated flag template and [15] == 1 allows loading a flag image file.
					ui.dataTable [tableID].dataRow [i2b].intdata[13] = Convert.ToInt32 (alb[21].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[14] = Convert.ToInt32 (alb[22].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[15] = Convert.ToInt32 (alb[23].ToString ());
					// intdata[16..23] hold the weeks remaining on each of the eight facility
					// changes, and intdata[24..31] below hold the matching direction; nutrition's
					// pair goes to [33] and [34].
					ui.dataTable [tableID].dataRow [i2b].intdata[16] = Convert.ToInt32 (alb[34].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[17] = Convert.ToInt32 (alb[35].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[18] = Convert.ToInt32 (alb[36].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[19] = Convert.ToInt32 (alb[37].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[20] = Convert.ToInt32 (alb[38].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[21] = Convert.ToInt32 (alb[39].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[22] = Convert.ToInt32 (alb[40].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[23] = Convert.ToInt32 (alb[41].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[33] = Convert.ToInt32 (alb[51].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[24] = Convert.ToInt32 (alb[42].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[25] = Convert.ToInt32 (alb[43].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[26] = Convert.ToInt32 (alb[44].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[27] = Convert.ToInt32 (alb[45].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[28] = Convert.ToInt32 (alb[46].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[29] = Convert.ToInt32 (alb[47].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[30] = Convert.ToInt32 (alb[48].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[31] = Convert.ToInt32 (alb[49].ToString ());
					ui.dataTable [tableID].dataRow [i2b].intdata[34] = Convert.ToInt32 (alb[52].ToString ());

					
					// The logo file name is looked up under the "teamlogos" resources folder;
					// textures[1] is set only when that resource loads, so it stays null
					// otherwise.
					ui.dataTable [tableID].dataRow [i2b].stringdata[10] = alb[53].ToString ();
					if (Resources.Load("teamlogos/" + ui.dataTable[tableID].dataRow[i2b].stringdata[10]) != null)
					{
						ui.dataTable [tableID].dataRow [i2b].textures [1] = Resources.Load ("teamlogos/" + ui.dataTable [tableID].dataRow [i2b].stringdata [10]) as Texture2D;
					}
					
					ui.dataTable [tableID].dataRow [i2b].intdata[12] = 1;
					
					// floatdata[0..4] are the five overall ratings, [5] is init_funds (also added
					// to the funds balance later) and [6..14] are the primary, secondary and
					// tertiary flag RGB components.
					ui.dataTable [tableID].dataRow [i2b].floatdata [0] = Convert.ToSingle (alb[15].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [1] = Convert.ToSingle (alb[16].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [2] = Convert.ToSingle (alb[17].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [3] = Convert.ToSingle (alb[18].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [4] = Convert.ToSingle (alb[19].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [5] = Convert.ToSingle (alb[6].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [6] = Convert.ToSingle (alb[25].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [7] = Convert.ToSingle (alb[26].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [8] = Convert.ToSingle (alb[27].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [9] = Convert.ToSingle (alb[28].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [10] = Convert.ToSingle (alb[29].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [11] = Convert.ToSingle (alb[30].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [12] = Convert.ToSingle (alb[31].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [13] = Convert.ToSingle (alb[32].ToString ());
					ui.dataTable [tableID].dataRow [i2b].floatdata [14] = Convert.ToSingle (alb[33].ToString ());
					
					ui.dataTable [tableID].dataRow [i2b].stringdata[0] = alb[4].ToString ();
					ui.dataTable [tableID].dataRow [i2b].stringdata[1] = alb[5].ToString ();
					// init_funds is also formatted as currency with two decimals for display in
					// stringdata[2].
					float tempfloat = Convert.ToSingle (alb[6].ToString ());
					ui.dataTable [tableID].dataRow [i2b].stringdata[2] = floatToCurrencyString (tempfloat, 2);
					
					// The league, conference and division names in stringdata[3..5] start empty
					// and stay empty when the joins below find no match.
					ui.dataTable [tableID].dataRow [i2b].stringdata[3] = string.Empty;
					ui.dataTable [tableID].dataRow [i2b].stringdata[4] = string.Empty;
					ui.dataTable [tableID].dataRow [i2b].stringdata[5] = string.Empty;
					
					ui.dataTable [tableID].dataRow [i2b].stringdata[6] = alb[20].ToString ();
					ui.dataTable [tableID].dataRow [i2b].stringdata[7] = string.Empty;
					ui.dataTable [tableID].dataRow [i2b].stringdata[8] = string.Empty;
					ui.dataTable [tableID].dataRow [i2b].stringdata[9] = alb[24].ToString ();
					
					// Finds the competitions table by name and copies the league name whose id
					// equals the team's leagueID; if the name is absent, slot 0 is searched.
					int tableID2 = 0;
					for (int i = 0; i < ui.dataTable.Length; i++) {
						if (ui.dataTable[i].name == "allcomps")
						{
							tableID2 = i;
							break;
						}
					}
					for (int i = 0; i < ui.dataTable[tableID2].numrows; i++)
					{
						if (ui.dataTable[tableID2].dataRow[i].intdata[0] == ui.dataTable[tableID].dataRow[i2b].intdata[1])
						{
							ui.dataTable [tableID].dataRow [i2b].stringdata[3] = ui.dataTable[tableID2].dataRow[i].stringdata[0];
							break;
						}
					}
					
					// The conference name needs both leagueID and conferenceID to match, because
					// conference ids are only unique within a league.
					int tableID2b = 0;
					for (int i = 0; i < ui.dataTable.Length; i++) {
						if (ui.dataTable[i].name == "allconferences")
						{
							tableID2b = i;
							break;
						}
					}
					for (int i = 0; i < ui.dataTable[tableID2b].numrows; i++)
					{
						if (ui.dataTable[tableID2b].dataRow[i].intdata[0] == ui.dataTable[tableID].dataRow[i2b].intdata[1] && ui.dataTable[tableID2b].dataRow[i].intdata[1] == ui.dataTable[tableID].dataRow[i2b].intdata[2])
						{
							ui.dataTable [tableID].dataRow [i2b].stringdata[4] = ui.dataTable[tableID2b].dataRow[i].stringdata[0];
							break;
						}
					}
					
					// The division name needs all three ids to match, for the same reason.
					int tableID2c = 0;
					for (int i = 0; i < ui.dataTable.Length; i++) {
						if (ui.dataTable[i].name == "alldivisions")
						{
							tableID2c = i;
							break;
						}
					}
					for (int i = 0; i < ui.dataTable[tableID2c].numrows; i++)
					{
						if (ui.dataTable[tableID2c].dataRow[i].intdata[0] == ui.dataTable[tableID].dataRow[i2b].intdata[1] && ui.dataTable[tableID2c].dataRow[i].intdata[1] == ui.dataTable[tableID].dataRow[i2b].intdata[2] && ui.dataTable[tableID2c].dataRow[i].intdata[2] == ui.dataTable[tableID].dataRow[i2b].intdata[3])
						{
							ui.dataTable [tableID].dataRow [i2b].stringdata[5] = ui.dataTable[tableID2c].dataRow[i].stringdata[0];
							break;
						}
					}
					
					bool tempbool = false;
					
					tempbool = true;
					
					if (tempbool == true)
					{
						ui.dataTable [tableID].dataRow [i2b].intdata[12] = 1;
					}
					else
					{
						ui.dataTable [tableID].dataRow [i2b].intdata[12] = 0;
					}
					
					bool bennobool = false;
					bennobool = true;
					if (bennobool == true)
					{
						bool bennobool2 = false; // Used to indicate if logo image has been successfully loaded or not.
						
						// The flag file path is the game folder plus "images/" plus the flagfile
						// column; it is used only when flagfromfile is 1 and the file is on disk.
						string mastertex = ui.currGamePath + "images/" + ui.dataTable [tableID].dataRow [i2b].stringdata [9];
						if (ui.dataTable[tableID].dataRow[i2b].intdata[15] == 1 && File.Exists (mastertex))
						{
							bennobool2 = true;
							Debug.Log (mastertex);
							string path = "file:///";
							WWW www = new WWW (path + mastertex);
							// The file load is polled on the GUI thread with 1 ms sleeps, up to
							// 100 sleeps; if it is not done by then, bennobool2 falls back to
							// false and a flag is generated instead.
							int maxWait = 100;
							int accumulatedWait = 0;
							while (www.isDone == false && accumulatedWait < maxWait)
							{
								int sleepTime = 1;
								Thread.Sleep (sleepTime);
								accumulatedWait = accumulatedWait + sleepTime;
							}
							if (www.isDone == true)
							{
								ui.dataTable [tableID].dataRow [i2b].textures [0] = www.texture;
							}
							else
							{
								bennobool2 = false;
							}
						}
						
						if (bennobool2 == false) // If the logo texture can't be loaded, make one up using flag colors.
						{
							// Generate coat of arms.
							int flagTemplate = ui.dataTable [tableID].dataRow [i2b].intdata[14];
							// The three flag colours are built from floatdata[6..8], [9..11] and
							// [12..14] with full alpha, and are passed to GenerateTeamFlag with
							// the flagstyle template.
							Color flagPrimColor = new Color (ui.dataTable [tableID].dataRow [i2b].floatdata[6], ui.dataTable [tableID].dataRow [i2b].floatdata[7], ui.dataTable [tableID].dataRow [i2b].floatdata[8], 1);
							Color flagSecColor = new Color (ui.dataTable [tableID].dataRow [i2b].floatdata[9], ui.dataTable [tableID].dataRow [i2b].floatdata[10], ui.dataTable [tableID].dataRow [i2b].floatdata[11], 1);
							Color flagTertColor = new Color (ui.dataTable [tableID].dataRow [i2b].floatdata[12], ui.dataTable [tableID].dataRow [i2b].floatdata[13], ui.dataTable [tableID].dataRow [i2b].floatdata[14], 1);
							ui.dataTable [tableID].dataRow [i2b].textures [0] = GenerateTeamFlag (flagTemplate, flagPrimColor, flagSecColor, flagTertColor, true); // Generate team logo (return as a Texture).
							
						}
					}
				}
				
				
				// Selects the row of the user's team; every later read of this table goes through
				// selectedRow.
				for (int i = 0; i < ui.dataTable[tableID].numrows; i++)
				{
					if (ui.dataTable[tableID].dataRow[i].intdata[0] == ui.userTeamID)
					{
						ui.dataTable[tableID].selectedRow = i;
						break;
					}
				}
			}

			tableID = 4;
			ui.dataTable [tableID].name = "displayteamfacilities";
			// Nine facility rows are always built in a fixed order; the row index decides which
			// team columns each row reads.
			ui.dataTable [tableID].numrows = 9;
			ui.dataTable [tableID].selectedRow = 0;
			ui.dataTable [tableID].dataRow = new tableRow[ui.dataTable [tableID].numrows];

			int templookuptable = - 1;

			for (int i = 0; i < ui.dataTable.Length; i++)
			{
				if (ui.dataTable[i].name == "displayteams")
				{
					templookuptable = i;
					break;
				}
			}

			// Facility row layout: intdata[0] is the level, [1] the weeks remaining on a change,
			// [2] the change direction, and [3] whether the row is shown; stringdata[0] is the
			// fixed English key and stringdata[1] the localised label.
			for (int i = 0; i < ui.dataTable[tableID].numrows; i++)
			{
				ui.dataTable[tableID].dataRow[i].intdata = new int[4];
				ui.dataTable[tableID].dataRow[i].stringdata = new string[2];
				ui.dataTable[tableID].dataRow[i].textures = new Texture2D[1];
				for (int i3 = 0; i3 < ui.dataTable [tableID].dataRow [i].textures.Length; i3++)
				{
					ui.dataTable [tableID].dataRow [i].textures[i3] = null;
					Resources.UnloadUnusedAssets ();
				}
				// stringdata[0] must keep these exact English keys, because the drawing code
				// compares them with "Stadium" and "Members" and passes them to the cost, time and
				// upkeep functions.
				if (i == 0)
				{
					ui.dataTable[tableID].dataRow[i].stringdata[0] = "Stadium";
					ui.dataTable[tableID].dataRow[i].stringdata[1] = getLocalisedString ("Stadium");
					ui.dataTable[tableID].dataRow[i].intdata[3] = 1;
					ui.dataTable[tableID].dataRow[i].textures[0] = Resources.Load ("facilityimages/stadium") as Texture2D;
				}
				if (i == 1)
				{
					ui.dataTable[tableID].dataRow[i].stringdata[0] = "Members";
					ui.dataTable[tableID].dataRow[i].stringdata[1] = getLocalisedString ("Members and Merchandising");
					ui.dataTable[tableID].dataRow[i].intdata[3] = 1;
					ui.dataTable[tableID].dataRow[i].textures[0] = Resources.Load ("facilityimages/members") as Texture2D;
				}
				if (i == 2)
				{
					ui.dataTable[tableID].dataRow[i].stringdata[0] = "Training";
					ui.dataTable[tableID].dataRow[i].stringdata[1] = getLocalisedString ("Training");
					ui.dataTable[tableID].dataRow[i].intdata[3] = 1;
					ui.dataTable[tableID].dataRow[i].textures[0] = Resources.Load ("facilityimages/training") as Texture2D;
				}
				if (i == 3)
				{
					ui.dataTable[tableID].dataRow[i].stringdata[0] = "Gym";
					ui.dataTable[tableID].dataRow[i].stringdata[1] = getLocalisedString ("Gym");
					ui.dataTable[tableID].dataRow[i].intdata[3] = 1;
					ui.dataTable[tableID].dataRow[i].textures[0] = Resources.Load ("facilityimages/gym") as Texture2D;
				}
				if (i == 4)
				{
					ui.dataTable[tableID].dataRow[i].stringdata[0] = "Scouting";
					ui.dataTable[tableID].dataRow[i].stringdata[1] = getLocalisedString ("Scouting");
					ui.dataTable[tableID].dataRow[i].intdata[3] = 1;
					ui.dataTable[tableID].dataRow[i].textures[0] = Resources.Load ("facilityimages/scouting") as Texture2D;
				}
				if (i == 5)
				{
					ui.dataTable[tableID].dataRow[i].stringdata[0] = "Academy";
					ui.dataTable[tableID].dataRow[i].stringdata[1] = getLocalisedString ("Academy");
					// Academy and Medical get intdata[3] = 0, so the drawing loop neither draws
					// them nor moves down for them.
					ui.dataTable[tableID].dataRow[i].intdata[3] = 0;
					ui.dataTable[tableID].dataRow[i].textures[0] = Resources.Load ("facilityimages/academy") as Texture2D;
				}
				if (i == 6)
				{
					ui.dataTable[tableID].dataRow[i].stringdata[0] = "Medical";
					ui.dataTable[tableID].dataRow[i].stringdata[1] = getLocalisedString ("Medical");
					ui.dataTable[tableID].dataRow[i].intdata[3] = 0;
					ui.dataTable[tableID].dataRow[i].textures[0] = Resources.Load ("facilityimages/stadium") as Texture2D;
				}
				if (i == 7)
				{
					ui.dataTable[tableID].dataRow[i].stringdata[0] = "Marketing";
					ui.dataTable[tableID].dataRow[i].stringdata[1] = getLocalisedString ("Marketing");
					ui.dataTable[tableID].dataRow[i].intdata[3] = 1;
					ui.dataTable[tableID].dataRow[i].textures[0] = Resources.Load ("facilityimages/marketing") as Texture2D;
				}
				if (i == 8)
				{
					ui.dataTable[tableID].dataRow[i].stringdata[0] = "Nutrition";
					ui.dataTable[tableID].dataRow[i].stringdata[1] = getLocalisedString ("Nutrition");
					ui.dataTable[tableID].dataRow[i].intdata[3] = 1;
					ui.dataTable[tableID].dataRow[i].textures[0] = Resources.Load ("facilityimages/nutrition") as Texture2D;
				}
				// For rows 0 to 7 the team columns sit at fixed offsets; for example, row 2
				// (Training) reads level intdata[6], weeks intdata[18] and direction intdata[26].
				// Nutrition, row 8, reads the separate 32, 33 and 34 slots.
				if (i != 8)
				{
					ui.dataTable[tableID].dataRow[i].intdata[0] = ui.dataTable[templookuptable].dataRow[ui.dataTable[templookuptable].selectedRow].intdata[4 + i];
					ui.dataTable[tableID].dataRow[i].intdata[1] = ui.dataTable[templookuptable].dataRow[ui.dataTable[templookuptable].selectedRow].intdata[16 + i];
					ui.dataTable[tableID].dataRow[i].intdata[2] = ui.dataTable[templookuptable].dataRow[ui.dataTable[templookuptable].selectedRow].intdata[24 + i];
				}
				else
				{
					ui.dataTable[tableID].dataRow[i].intdata[0] = ui.dataTable[templookuptable].dataRow[ui.dataTable[templookuptable].selectedRow].intdata[32];
					ui.dataTable[tableID].dataRow[i].intdata[1] = ui.dataTable[templookuptable].dataRow[ui.dataTable[templookuptable].selectedRow].intdata[33];
					ui.dataTable[tableID].dataRow[i].intdata[2] = ui.dataTable[templookuptable].dataRow[ui.dataTable[templookuptable].selectedRow].intdata[34];
				}
			}

			// The balance is the sum of the team's transaction amounts plus its init_funds; for
			// example, transactions totalling -2000 with init_funds 10000 give 8000.
			str1 = @"SELECT SUM(amount) FROM financialtransactions WHERE teamid = " + ui.userTeamID.ToString () + @";";
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList (str1);
			tableID = 5;
			ui.dataTable [tableID].name = "financialbalance";
			ui.dataTable [tableID].numrows = 0;
			ui.dataTable [tableID].miscfloat = 0;
			if (results.Count > 0)
			{
				ArrayList alb = new ArrayList ();
				alb = (ArrayList)results [0];
				// SUM over no matching rows comes back as an empty value, which is skipped so the
				// balance stays 0 rather than failing to convert.
				if (alb[0].ToString ()!=string.Empty)
				{
					ui.dataTable [tableID].miscfloat = Convert.ToSingle (alb[0].ToString ());
				}
			}
			templookuptable = - 1;

			for (int i = 0; i < ui.dataTable.Length; i++)
			{
				if (ui.dataTable[i].name == "displayteams")
				{
					templookuptable = i;
					break;
				}
			}
			if (templookuptable >= 0)
			{
				// init_funds comes from floatdata[5] of the selected team row, which is filled
				// only when the team query returned a row.
				ui.dataTable [tableID].miscfloat = ui.dataTable [tableID].miscfloat + ui.dataTable[templookuptable].dataRow [ui.dataTable[templookuptable].selectedRow].floatdata [5];
			}

			// Forces a garbage collection after the bulk allocations and texture loads of the load
			// block.
			GC.Collect ();
		}


		// These name lookups run on every pass and depend on the tables built during the load
		// block; an index left at -1 would be used as an array index below.
		int templookuptable2 = - 1; // Load team data.
		for (int i = 0; i < ui.dataTable.Length; i++)
		{
			if (ui.dataTable[i].name == "displayteams")
			{
				templookuptable2 = i;
				break;
			}
		}

		int tableID0b = - 1;

		for (int i = 0; i < ui.dataTable.Length; i++)
		{
			if (ui.dataTable[i].name == "displayteamfacilities")
			{
				tableID0b = i;
				break;
			}
		}

		int tableID0 = - 1;

		for (int i = 0; i < ui.dataTable.Length; i++)
		{
			if (ui.dataTable[i].name == "financialbalance")
			{
				tableID0 = i;
				break;
			}
		}
		
		// Main body of UI page.

		GUI.DrawTexture(ui.bgImageRect, bgImageInGame);
		
		Rect temprect3 = new Rect ();
		temprect3.width = bgTex1.width;
		temprect3.height = bgTex1.height;
		// Centres the bgTex1 texture horizontally within the UI area, at its native size, at the
		// top of the screen.
		temprect3.x = ui.uiRect.x + 0.5f * ui.uiRect.width - 0.5f * temprect3.width;
		temprect3.y = 0f;
		GUI.DrawTexture (temprect3, bgTex1);
		
		Rect temprect4 = ui.uiRect;
		
		// The scroll view runs from the UI's left edge to the design width, and its content height
		// comes from the previous pass's uiTotContentRect.
		temprect4.width = ui_design_width-ui.uiRect.x;
		ui.scrollViewVector = GUI.BeginScrollView (temprect4, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");

		// ui.tempsingle acts as the running vertical cursor: each Draw helper takes the current y
		// and returns the y below what it drew.
		ui.tempsingle = DrawGameMenus (0);
		
		ui.tempsingle = DrawHorizDividingLine (ui.tempsingle);

		int tempint3 = 0;
		// The header shows the resource logo in textures[1] when it loaded, and otherwise the file
		// or generated flag in textures[0]; the last argument is true only in that fallback case.
		if (ui.dataTable [templookuptable2].dataRow [ui.dataTable [templookuptable2].selectedRow].textures [1] != null)
		{
			tempint3 = 1;
		}
		bool tempbool3 = false;
		if (tempint3 == 0)
		{
			tempbool3 = true;
		}
		ui.tempsingle = DrawPageTitleHeader (ui.tempsingle, ref iconsTex[16], true, getLocalisedString ("Facilities"), ref ui.dataTable [templookuptable2].dataRow [ui.dataTable [templookuptable2].selectedRow].textures [tempint3], true, ui.dataTable [templookuptable2].dataRow [ui.dataTable [templookuptable2].selectedRow].stringdata [0] + @" " + ui.dataTable [templookuptable2].dataRow [ui.dataTable [templookuptable2].selectedRow].stringdata [1], getLocalisedString ("Season") + " " + ui.currSeasonNum.ToString (), 5, false, tempbool3);

		ui.tempsingle = DrawHorizDividingLine (ui.tempsingle);
		
		DrawMenuShine ();

		// A 35-pixel funds bar with a 1-pixel red line on its bottom edge shows the balance
		// computed during loading.
		ui.temprect.y = ui.tempsingle;
		ui.temprect.height = 35;
		ui.temprect.width = ui.uiRect.width;
		ui.temprect.x = ui.uiRect.x;
		GUI.DrawTexture (ui.temprect, genTex15);

		ui.temprect2 = ui.temprect;
		ui.temprect2.height = 1;
		ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
		GUI.DrawTexture (ui.temprect2, redTex);

		ui.temprect.x = ui.temprect.x + 5;
		ui.temprect.width = 200;

		GUI.Label (ui.temprect, getLocalisedString ("Available funds") + " " + floatToCurrencyString (ui.dataTable [tableID0].miscfloat, 2), "customStyle3");
		
		ui.temprect.y = ui.temprect.y + ui.temprect.height;
		ui.temprect.width = ui.uiRect.width;
		ui.temprect.height = 65;
		ui.temprect.x = ui.uiRect.x;
		// Each visible facility row is 65 pixels tall; ui.temprect carries the row rectangle and
		// its y moves down only for rows with intdata[3] == 1.
		for (int i = 0; i < ui.dataTable[tableID0b].numrows; i++)
		{
			bool tempbool2 = false;
			// tempsingle2 is the height of the panel shown under the selected row; tempbool2
			// records whether that panel was drawn, so the extra height is added to y.
			float tempsingle2 = 225f;

			if (ui.dataTable[tableID0b].dataRow[i].intdata[3] == 1)
			{
				// Stripes follow the row index, not the visible position; with rows 5 and 6
				// hidden, the shown indices 0,1,2,3,4,7,8 still alternate even and odd.
				if (IsOdd (i))
				{
					GUI.DrawTexture (ui.temprect, genTex06);
				}
				else
				{
					GUI.DrawTexture (ui.temprect, genTex05);
				}
				if (i == ui.dataTable[tableID0b].selectedRow)
				{
					GUI.DrawTexture (ui.temprect, genTex22);
				}
				
				// The selected row also gets a 28.5-pixel square marker 70 pixels in, centred
				// vertically in the row.
				if (i == ui.dataTable[tableID0b].selectedRow)
				{
					ui.temprect2 = ui.temprect;
					ui.temprect2.height = 28.5f;
					ui.temprect2.width = ui.temprect2.height;
					ui.temprect2.x = ui.temprect2.x + 70;
					ui.temprect2.y = ui.temprect2.y + 0.5f * ui.temprect.height - 0.5f * ui.temprect2.height;
					GUI.DrawTexture (ui.temprect2, genTex16);
				}
				
				ui.temprect2 = ui.temprect;
				ui.temprect2.x = ui.temprect2.x + 150;
				ui.temprect2.width = 300;
				GUI.Label (ui.temprect2, ui.dataTable[tableID0b].dataRow[i].stringdata[1], "customStyle6");

				ui.temprect2 = ui.temprect;
				ui.temprect2.x = ui.temprect2.x + 307;
				ui.temprect2.width = 105;
				ui.temprect2.y = ui.temprect2.y + 22;
				// Stars show the current level on a grid with 5 as its maximum, matching the
				// level-5 upgrade limit below.
				ui.temprect2 = DrawStarGrid (ui.temprect2.x, ui.temprect2.y, ui.dataTable[tableID0b].dataRow[i].intdata[0], 5, ui.temprect2.width);
				

				// Only Stadium and Members show a computed revenue: Stadium uses the revenue of
				// the ground capacity at this level per home game, and Members uses
				// membersGetRevenue at this level per week; other facilities keep the fixed zero
				// text.
				string benno1 = "$0 " + getLocalisedString ("revenue per week");
				if (ui.dataTable[tableID0b].dataRow[i].stringdata[0] == "Stadium")
				{
					benno1 = getLocalisedString ("up to") + " " + floatToCurrencyString (stadiumGetRevenue (getGroundCapacity (0, ui.dataTable[tableID0b].dataRow[i].intdata[0])), 0) + " " + getLocalisedString ("revenue per home game");
				}
				if (ui.dataTable[tableID0b].dataRow[i].stringdata[0] == "Members")
				{
					benno1 = getLocalisedString ("up to") + " " + floatToCurrencyString (membersGetRevenue (ui.dataTable[tableID0b].dataRow[i].intdata[0], 1, 1), 0) + " " + getLocalisedString ("revenue per week");
				}
				ui.temprect2 = ui.temprect;
				ui.temprect2.x = ui.temprect2.x + 470;
				ui.temprect2.width = 300;
				GUI.Label (ui.temprect2, benno1, "customStyle6");

				ui.temprect2 = ui.temprect;
				ui.temprect2.x = ui.temprect2.x + 700;
				ui.temprect2.width = 300;

				// Upkeep is shown at the current level, with the facility key choosing the cost
				// formula.
				GUI.Label (ui.temprect2, floatToCurrencyString (facilityGetUpkeepCost (ui.dataTable[tableID0b].dataRow[i].intdata[0], ui.dataTable[tableID0b].dataRow[i].stringdata[0], 1), 0) + " " + getLocalisedString ("upkeep per week"), "customStyle6");

				// The expanded panel is drawn only for the selected row, directly below it, and is
				// tempsingle2 (225) pixels tall.
				if (i == ui.dataTable[tableID0b].selectedRow)
				{
					tempbool2 = true;
					ui.temprect2 = ui.temprect;
					ui.temprect2.y = ui.temprect.y + ui.temprect.height;
					ui.temprect2.height = tempsingle2;
					GUI.DrawTexture (ui.temprect2, blackTex);

					Rect savedrect = ui.temprect2;

					Rect tempRect5 = savedrect;
					
					
					// The background image is drawn 1024 pixels tall from the panel top, past the
					// panel; anything drawn afterwards in the scroll view paints over its lower
					// part.
					Rect tempRect6 = tempRect5;
					tempRect6.height = 1024;
					GUI.DrawTexture (tempRect6, workingAreaImage);
					
					tempRect6 = tempRect5;
					tempRect6.width = 200;
					tempRect6.height = tempRect6.width;
					tempRect6.x = tempRect5.x + 30;
					// A 200-pixel square image is centred vertically in the 225-pixel panel, which
					// puts it 12.5 pixels below the panel top and 30 pixels in.
					tempRect6.y = tempRect5.y + 0.5f * tempRect5.height - 0.5f * tempRect6.height;
					
					GUI.DrawTexture (tempRect6, ui.dataTable [tableID0b].dataRow [ui.dataTable [tableID0b].selectedRow].textures [0]);
					
					// One-pixel black lines are drawn on all four edges of the image to frame it.
					Rect tempRect7 = tempRect6;
					tempRect7.height = 1;
					GUI.DrawTexture (tempRect7, blackTex);
					tempRect7.y = tempRect6.y + tempRect6.height - tempRect7.height;
					GUI.DrawTexture (tempRect7, blackTex);
					
					tempRect7 = tempRect6;
					tempRect7.width = 1;
					GUI.DrawTexture (tempRect7, blackTex);
					tempRect7.x = tempRect6.x + tempRect6.width - tempRect7.width;
					GUI.DrawTexture (tempRect7, blackTex);
					
					
					// A strip runs from the image's right edge to 40 pixels short of the panel's
					// right edge, with borders on top, bottom and right; the image border supplies
					// the left edge.
					tempRect7 = tempRect6;
					tempRect7.x = tempRect7.x + tempRect7.width;
					tempRect7.width = tempRect5.x + tempRect5.width - 40 - tempRect7.x;
					GUI.DrawTexture (tempRect7, genTex08);
					
					Rect tempRect8 = tempRect7;
					tempRect8.height = 1;
					GUI.DrawTexture (tempRect8, blackTex);
					tempRect8.y = tempRect7.y + tempRect7.height - tempRect8.height;
					GUI.DrawTexture (tempRect8, blackTex);
					
					tempRect8 = tempRect7;
					tempRect8.width = 1;
					tempRect8.x = tempRect7.x + tempRect7.width - tempRect8.width;
					GUI.DrawTexture (tempRect8, blackTex);

					// A positive weeks-remaining value means a change is already under way, so the
					// panel describes that change and offers no buttons; otherwise it offers new
					// changes.
					if (ui.dataTable[tableID0b].dataRow[i].intdata[1] > 0)
					{
						tempRect6 = tempRect5;
						tempRect6.width = 275;
						tempRect6.height = 22;
						tempRect6.x = tempRect5.x + 250;
						tempRect6.y = tempRect5.y + 30;
						
						// The direction column only decides the sign: a positive value is an
						// upgrade to level + 1, and zero or negative is a downgrade to level - 1.
						// Revenue and upkeep are then shown for that target level.
						int tempint6 = (ui.dataTable[tableID0b].dataRow[i].intdata[2] > 0) ? 1 : -1;
						string tempstring6 = getLocalisedString ("Revenue: $0.00 per week");
						if (ui.dataTable[tableID0b].dataRow[i].stringdata[0] == "Stadium")
						{
							tempstring6 =  getLocalisedString ("Revenue: up to") + " " + floatToCurrencyString (stadiumGetRevenue (getGroundCapacity (0, ui.dataTable[tableID0b].dataRow[i].intdata[0] + tempint6)), 0) + " " + getLocalisedString ("per home game");
						}
						if (ui.dataTable[tableID0b].dataRow[i].stringdata[0] == "Members")
						{
							tempstring6 = getLocalisedString ("Revenue") + ": " + floatToCurrencyString (membersGetRevenue (ui.dataTable[tableID0b].dataRow[i].intdata[0] + tempint6, 1, 1), 0) + " " + getLocalisedString ("per week");
						}
						
						string tempstring7 = string.Empty;
						if (ui.dataTable[tableID0b].dataRow[i].intdata[2] > 0)
						{
							tempstring7 = getLocalisedString ("Level") + " " + (ui.dataTable [tableID0b].dataRow [i].intdata [0] + 1).ToString () + " " + getLocalisedString ("upgrade in progress");
						}
						else
						{
							tempstring7 = getLocalisedString ("Level") + " " + (ui.dataTable [tableID0b].dataRow [i].intdata [0] - 1).ToString () + " " + getLocalisedString ("downgrade in progress");
						}
						
						GUI.Label (tempRect6, tempstring7, "customStyle19");
						
						
						tempRect6.y = tempRect6.y + tempRect6.height + 5;
						
						// Weeks remaining is shown directly from the team column copied into
						// intdata[1].
						tempstring7 = getLocalisedString ("Weeks remaining") + ": " + ui.dataTable[tableID0b].dataRow[i].intdata[1].ToString ();
						GUI.Label (tempRect6, tempstring7, "customStyle17");
						
						
						tempRect6.y = tempRect6.y + tempRect6.height + 5;
						tempstring7 = tempstring6;
						GUI.Label (tempRect6, tempstring7, "customStyle17");
						
						tempRect6.y = tempRect6.y + tempRect6.height + 5;
						tempstring7 = getLocalisedString ("Upkeep") + ": " + floatToCurrencyString (facilityGetUpkeepCost (ui.dataTable[tableID0b].dataRow[i].intdata[0] + tempint6, ui.dataTable[tableID0b].dataRow[i].stringdata[0], 1), 0) + " " + getLocalisedString ("per week");
						GUI.Label (tempRect6, tempstring7, "customStyle17");
					}
					else // At max/min level.
					{
						bool tempbool5 = false;
						// Upgrades are offered only below level 5 and downgrades only above level
						// 1, so for example level 3 shows both offers side by side, level 5 only
						// the downgrade and level 1 only the upgrade.
						if (ui.dataTable[tableID0b].dataRow[i].intdata[0] < 5) // Can upgrade.
						{
							tempbool5 = true;
							tempRect6 = tempRect5;
							tempRect6.width = 275;
							tempRect6.height = 22;
							tempRect6.x = tempRect5.x + 250;
							tempRect6.y = tempRect5.y + 30;
							
							string tempstring6 = getLocalisedString ("Revenue: $0.00 per week");
							if (ui.dataTable[tableID0b].dataRow[i].stringdata[0] == "Stadium")
							{
								tempstring6 = getLocalisedString ("Revenue: up to") + " " + floatToCurrencyString (stadiumGetRevenue (getGroundCapacity (0, ui.dataTable[tableID0b].dataRow[i].intdata[0] + 1)), 0) + " " + getLocalisedString ("per home game");
							}
							if (ui.dataTable[tableID0b].dataRow[i].stringdata[0] == "Members")
							{
								tempstring6 = getLocalisedString ("Revenue") + ": " + floatToCurrencyString (membersGetRevenue (ui.dataTable[tableID0b].dataRow[i].intdata[0] + 1, 1, 1), 0) + " " + getLocalisedString ("per week");
							}
							
							string tempstring7 = getLocalisedString ("Level") + " " + (ui.dataTable [tableID0b].dataRow [i].intdata [0] + 1).ToString () + " " + getLocalisedString ("upgrade");
							GUI.Label (tempRect6, tempstring7, "customStyle19");
							
							
							tempRect6.y = tempRect6.y + tempRect6.height + 5;
							
							// The cost, revenue, upkeep and completion time are all computed for
							// the target level (current + 1), not for the current one.
							tempstring7 = getLocalisedString ("Cost") + ": " + floatToCurrencyString (facilityGetUpgradeCost (ui.dataTable[tableID0b].dataRow[i].intdata[0] + 1, ui.dataTable[tableID0b].dataRow[i].stringdata[0]), 0);
							GUI.Label (tempRect6, tempstring7, "customStyle17");
							
							tempRect6.y = tempRect6.y + tempRect6.height + 5;

							tempstring7 = tempstring6;
							GUI.Label (tempRect6, tempstring7, "customStyle17");
							
							tempRect6.y = tempRect6.y + tempRect6.height + 5;
							tempstring7 = getLocalisedString ("Upkeep") + ": " + floatToCurrencyString (facilityGetUpkeepCost (ui.dataTable[tableID0b].dataRow[i].intdata[0] + 1, ui.dataTable[tableID0b].dataRow[i].stringdata[0], 1), 0) + " " + getLocalisedString ("per week");
							GUI.Label (tempRect6, tempstring7, "customStyle17");
							
							tempRect6.y = tempRect6.y + tempRect6.height + 5;
							tempstring7 = getLocalisedString ("Completion time") + ": " + facilityGetUpgradeTime (ui.dataTable[tableID0b].dataRow[i].intdata[0] + 1, ui.dataTable[tableID0b].dataRow[i].stringdata[0]).ToString () + " " + getLocalisedString ("weeks");
							GUI.Label (tempRect6, tempstring7, "customStyle17");
							
							
							// The 125 by 40 button is centred under the 275-pixel text column: its
							// x is the column x + 137.5 - 62.5, which is the column x + 75.
							tempRect6.y = tempRect6.y + tempRect6.height + 20;
							tempRect6.x = tempRect6.x + 0.5f * tempRect6.width;
							tempRect6.width = 125;
							tempRect6.x = tempRect6.x - 0.5f * tempRect6.width;
							tempRect6.height = 40;
							if (GUI.Button (tempRect6, getLocalisedString ("Upgrade"), "customStyle7"))
							{
								// The button only opens a popup: popup 11 when the balance is
								// below the upgrade cost, otherwise popup 12. Popup 12 receives
								// the facility key, the label and the target level in the
								// popupInput fields.
								if (ui.dataTable[tableID0].miscfloat < facilityGetUpgradeCost (ui.dataTable[tableID0b].dataRow[i].intdata[0] + 1, ui.dataTable[tableID0b].dataRow[i].stringdata[0]))
								{
									ui.popupDialogueEnabled = true;
									ui.initialisePopUp = true;
									ui.popupID = 11;
								}
								else
								{
									ui.popupDialogueEnabled = true;
									ui.initialisePopUp = true;
									ui.popupID = 12;
									ui.popupInputString = ui.dataTable[tableID0b].dataRow[i].stringdata[0];
									ui.popupInputString2 = ui.dataTable[tableID0b].dataRow[i].stringdata[1];
									ui.popupInputInt = ui.dataTable[tableID0b].dataRow[i].intdata[0] + 1;
								}
							}
						}
						if (ui.dataTable[tableID0b].dataRow[i].intdata[0] > 1) // Can downgrade.
						{
							tempRect6 = tempRect5;
							tempRect6.width = 275;
							tempRect6.height = 22;
							tempRect6.x = tempRect5.x + 250;
							// When an upgrade column is already shown, the downgrade column moves
							// right by its 275-pixel width plus a 20-pixel gap.
							if (tempbool5 == true)
							{
								tempRect6.x = tempRect6.x + tempRect6.width + 20;
							}
							tempRect6.y = tempRect5.y + 30;
							
							string tempstring6 = getLocalisedString ("Revenue: $0.00 per week");
							if (ui.dataTable[tableID0b].dataRow[i].stringdata[0] == "Stadium")
							{
								tempstring6 = getLocalisedString ("Revenue: up to") + " " + floatToCurrencyString (stadiumGetRevenue (getGroundCapacity (0, ui.dataTable[tableID0b].dataRow[i].intdata[0] - 1)), 0) + " " + getLocalisedString ("per home game");
							}
							if (ui.dataTable[tableID0b].dataRow[i].stringdata[0] == "Members")
							{
								tempstring6 = getLocalisedString ("Revenue") + ": " + floatToCurrencyString (membersGetRevenue (ui.dataTable[tableID0b].dataRow[i].intdata[0] - 1, 1, 1), 0) + " " + getLocalisedString ("per week");
							}
							
							string tempstring7 = getLocalisedString ("Level") + " " + (ui.dataTable [tableID0b].dataRow [i].intdata [0] - 1).ToString () + " " + getLocalisedString ("downgrade");
							GUI.Label (tempRect6, tempstring7, "customStyle19");
							
							
							tempRect6.y = tempRect6.y + tempRect6.height + 5;
							
							// A downgrade has a cost of its own, computed for the target level
							// (current - 1) and checked against the balance the same way as an
							// upgrade.
							tempstring7 = getLocalisedString ("Cost") + ": " + floatToCurrencyString (facilityGetDowngradeCost (ui.dataTable[tableID0b].dataRow[i].intdata[0] - 1, ui.dataTable[tableID0b].dataRow[i].stringdata[0]), 0);
							GUI.Label (tempRect6, tempstring7, "customStyle17");
							
							tempRect6.y = tempRect6.y + tempRect6.height + 5;
							
							tempstring7 = tempstring6;
							GUI.Label (tempRect6, tempstring7, "customStyle17");
							
							tempRect6.y = tempRect6.y + tempRect6.height + 5;
							tempstring7 = getLocalisedString ("Upkeep") + ": " + floatToCurrencyString (facilityGetUpkeepCost (ui.dataTable[tableID0b].dataRow[i].intdata[0] - 1, ui.dataTable[tableID0b].dataRow[i].stringdata[0], 1), 0) + " " + getLocalisedString ("per week");
							GUI.Label (tempRect6, tempstring7, "customStyle17");
							
							tempRect6.y = tempRect6.y + tempRect6.height + 5;
							tempstring7 = getLocalisedString ("Completion time") + ": " + facilityGetDowngradeTime (ui.dataTable[tableID0b].dataRow[i].intdata[0] - 1, ui.dataTable[tableID0b].dataRow[i].stringdata[0]).ToString () + " " + getLocalisedString ("weeks");
							GUI.Label (tempRect6, tempstring7, "customStyle17");
							
							
							tempRect6.y = tempRect6.y + tempRect6.height + 20;
							tempRect6.x = tempRect6.x + 0.5f * tempRect6.width;
							tempRect6.width = 125;
							tempRect6.x = tempRect6.x - 0.5f * tempRect6.width;
							tempRect6.height = 40;
							if (GUI.Button (tempRect6, getLocalisedString ("Downgrade"), "customStyle7"))
							{
								// Popup 11 again covers insufficient funds; popup 13 receives the
								// same three inputs, with the lower target level.
								if (ui.dataTable[tableID0].miscfloat < facilityGetDowngradeCost (ui.dataTable[tableID0b].dataRow[i].intdata[0] - 1, ui.dataTable[tableID0b].dataRow[i].stringdata[0]))
								{
									ui.popupDialogueEnabled = true;
									ui.initialisePopUp = true;
									ui.popupID = 11;
								}
								else
								{
									ui.popupDialogueEnabled = true;
									ui.initialisePopUp = true;
									ui.popupID = 13;
									ui.popupInputString = ui.dataTable[tableID0b].dataRow[i].stringdata[0];
									ui.popupInputString2 = ui.dataTable[tableID0b].dataRow[i].stringdata[1];
									ui.popupInputInt = ui.dataTable[tableID0b].dataRow[i].intdata[0] - 1;
								}
							}
						}
					}
				}

				// A 1-pixel red line marks the bottom of each visible row.
				ui.temprect2 = ui.temprect;
				ui.temprect2.height = 1;
				ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
				GUI.DrawTexture (ui.temprect2, redTex);

				// An invisible button over the 65-pixel row (not over the expanded panel) selects
				// the row on click; the new selection shows from the next GUI pass.
				if (GUI.Button (ui.temprect, GUIContent.none, "customStyle4"))
				{
					ui.dataTable[tableID0b].selectedRow = i;
				}
			}
			// The panel height is added only for the row that drew it, so the next row starts
			// below the panel.
			if (ui.dataTable[tableID0b].dataRow[i].intdata[3] == 1)
			{
				if (tempbool2 == false)
				{
					ui.temprect.y = ui.temprect.y + ui.temprect.height;
				}
				else
				{
					ui.temprect.y = ui.temprect.y + ui.temprect.height + tempsingle2;
				}
			}
		}
		
		// The final cursor becomes the scrollable height, and DrawFooter returns the height after
		// the footer; the scroll view uses this value on the next pass.
		ui.uiTotContentRect.height = ui.temprect.y;
		ui.uiTotContentRect.height = DrawFooter (ui.uiTotContentRect.height);
		
		// The footer shine is placed 72.75 pixels above the bottom of the content.
		DrawFooterShine (ui.uiTotContentRect.height - 72.75f);
			
		GUI.EndScrollView ();
		
		// A state change, or a request for the custom popup, waits until no popup dialogue is
		// open.
		if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested == true)
		{
			if (ui.popupDialogueEnabled == false)
			{
				// Committing the requested state and setting initialiseState makes the target
				// screen run its own load block on its first pass.
				ui.currState = ui.requestedState;
				ui.initialiseState = true;
				if (ui.inGameCustPopUpRequested == true)
				{
					// When the custom popup was requested, popup 37 is opened and initialiseState
					// is cleared again, so the screen that is now current skips its load block
					// while the popup is shown.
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

/*
 * Loads and draws the free agents screen of the in-game UI, and saves the user's offer edits when
 * the screen is left. On a call with ui.initialiseState set, one long block queries the database
 * and fills fixed slots of ui.dataTable with leagues, conferences, divisions, the user's team with
 * its flag and logo, the user's free agent viewings, a contract option menu and team market
 * factors, and fills slot 0 of ui.playerTable with the viewed players. It then gives each viewing
 * a guide price based on the average free agent market factor. Each call finds the tables again by
 * name and draws, with Unity immediate-mode GUI, the header, the list of viewed players and, for
 * the selected one, a player card with a contract option list and a transfer fee field that edit
 * the viewing row in memory. When another state or a custom popup is requested and no popup
 * dialogue is open, the method switches state and writes each changed viewing back in one
 * transaction, refreshing its stored hash in a live game.
 */
using System;
using System.Collections;
using UnityEngine;
using System.IO;
using System.Text.RegularExpressions;
using Ionic.Zip;
using System.Threading;
using System.Security.Cryptography;

public partial class uiMainLoop : MonoBehaviour {

	//display free agents screen
	private void FreeAgentsScreen()
	{
		// The block below runs only on a call where ui.initialiseState is true. Clearing the flag
		// first means the database queries, texture loads and the forced garbage collection happen
		// once per visit, and every later call only draws from the tables filled here. The flag is
		// set back to true by a state change, as done at the end of this method when leaving.
		if(ui.initialiseState == true)
		{
			ui.initialiseState = false;
			
			// The unread email count is read once on entry; drawing calls reuse the stored number
			// and do not query again.
			ui.emailsTotUnread = getUnreadEmailCount();
			
			//need this when logged on to game through GRM so that multiple GRM logon attempts don't randomly change which league the user was logged on through
			if(ui.isLiveGame == true)
			{
				ui.currLeagueID = ui.GRMuserLeagueID;
			}
			
			ui.recentMessageID = 0;
			
			// League, round and season are fixed from ui.userLeagueID on entry. The season number
			// read here feeds the 'Season N' text that the title header draws on every call.
			ui.currLeagueID = ui.userLeagueID;
			ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
			ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
			
			//load up scroll bar positions for new screen and recent selected menu/submenu items
			ui.menu1SelectedItemIndex = 3;
			// This screen's menu indices are 3 and 2. The main scroll view and every data table's
			// own scroll offset go back to the top. The content height starts at one viewport
			// height until the first drawing call measures the real list height near the end of
			// this method.
			ui.menu2SelectedItemIndex = 2;
			ui.scrollViewVector = Vector2.zero;
			ui.uiTotContentRect.height = ui.uiRect.height;
			for(int i = 0; i < ui.dataTable.Length; i++)
			{
				ui.dataTable[i].scrollViewVector = Vector2.zero;
			}
			// On each entry the player card starts unflipped with flipping allowed, and the
			// per-80-minute stats display is switched off.
			ui.flipPlayerCard = false;
			ui.canflipPlayerCard = true;
			ui.showStatsPer80min = false;
			
			// i2 is reused as the slot number for each block below. The slots are fixed: 0
			// leagues, 1 conferences, 2 divisions, 3 the user's team, 4 viewings, 5 contract
			// options, 6 market factors, with player slot 0 for the viewed players. Later code
			// finds them again by the names written here, not by these numbers.
			int i2 = 0;
			string sqlQueryFreeAgents;
			ArrayList results = new ArrayList();
			ArrayList currSubArray = new ArrayList();
			
			//load league names and save in data array
			sqlQueryFreeAgents = "SELECT leagueID, name FROM leaguedetials;";
			results = new ArrayList();
			// BasicQueryReturnArrayList returns one ArrayList per result row, whose cells are read
			// by column position in SELECT order.
			results = ui.db.BasicQueryReturnArrayList(sqlQueryFreeAgents);
			if(results.Count > 0)
			{
				i2 = 0;
				// Slot 0 'allcomps' row layout: intdata[0] is leagueID, intdata[1] is set to 1 and
				// stringdata[0] is the league name. Team rows later look up their league name here
				// by leagueID. If the query returns no rows, this slot is not touched and keeps
				// whatever it held before.
				ui.dataTable[ i2 ].name = "allcomps";
				ui.dataTable[i2].numrows = results.Count;
				ui.dataTable[i2].selectedRow = 0;
				ui.dataTable[i2].dataRow = new tableRow[ui.dataTable[i2].numrows];
				
				for(int i = 0; i < results.Count; i++)
				{
					currSubArray = new ArrayList();
					currSubArray = (ArrayList)results[i];
					
					ui.dataTable[i2].dataRow[ i ].intdata = new int[2];
					ui.dataTable[i2].dataRow[ i ].stringdata = new string[1];
					
					// Each cell goes through its string form before conversion, so a cell that is
					// not an integer string makes Convert.ToInt32 throw a FormatException and
					// stops the load.
					ui.dataTable[i2].dataRow[ i ].intdata[0] = Convert.ToInt32( currSubArray[0].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[1] = 1;
					ui.dataTable[i2].dataRow[ i ].stringdata[0] = currSubArray[1].ToString();
				}
				
				//default selection
				for(int i = 0; i < ui.dataTable[i2].numrows; i++)
				{
					// Selects the first row whose leagueID is 1. If no row has that ID,
					// selectedRow stays at the 0 set above.
					if(ui.dataTable[i2].dataRow[ i ].intdata[0] == 1)
					{
						ui.dataTable[i2].selectedRow = i;
						break;
					}
				}
			}
			
			//load conference names and save in data array
			sqlQueryFreeAgents = "SELECT leagueID, conferenceID, name FROM conferencenames;";
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(sqlQueryFreeAgents);
			if(results.Count > 0)
			{
				i2 = 1;
				// Slot 1 'allconferences' row layout: intdata[0] is leagueID, intdata[1] is
				// conferenceID and stringdata[0] is the conference name. The team lookup below
				// matches on both IDs.
				ui.dataTable[ i2 ].name = "allconferences";
				ui.dataTable[i2].numrows = results.Count;
				ui.dataTable[i2].selectedRow = 0;
				ui.dataTable[i2].dataRow = new tableRow[ui.dataTable[i2].numrows];
				
				for(int i = 0; i < results.Count; i++)
				{
					currSubArray = new ArrayList();
					currSubArray = (ArrayList)results[i];
					
					ui.dataTable[i2].dataRow[ i ].intdata = new int[2];
					ui.dataTable[i2].dataRow[ i ].stringdata = new string[1];
					
					ui.dataTable[i2].dataRow[ i ].intdata[0] = Convert.ToInt32( currSubArray[0].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[1] = Convert.ToInt32( currSubArray[1].ToString() );
					ui.dataTable[i2].dataRow[ i ].stringdata[0] = currSubArray[2].ToString();
				}
			}
			
			//load division names and save in data array
			sqlQueryFreeAgents = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(sqlQueryFreeAgents);
			if(results.Count > 0)
			{
				i2 = 2;
				// Slot 2 'alldivisions' row layout: intdata[0..2] are leagueID, conferenceID and
				// divisionID, and stringdata[0] is the division name. The team lookup below
				// matches all three to find a division's name.
				ui.dataTable[ i2 ].name = "alldivisions";
				ui.dataTable[i2].numrows = results.Count;
				ui.dataTable[i2].selectedRow = 0;
				ui.dataTable[i2].dataRow = new tableRow[ui.dataTable[i2].numrows];
				
				for(int i = 0; i < results.Count; i++)
				{
					currSubArray = new ArrayList();
					currSubArray = (ArrayList)results[i];
					
					ui.dataTable[i2].dataRow[ i ].intdata = new int[3];
					ui.dataTable[i2].dataRow[ i ].stringdata = new string[1];
					
					ui.dataTable[i2].dataRow[ i ].intdata[0] = Convert.ToInt32( currSubArray[0].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[1] = Convert.ToInt32( currSubArray[1].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[2] = Convert.ToInt32( currSubArray[2].ToString() );
					ui.dataTable[i2].dataRow[ i ].stringdata[0] = currSubArray[3].ToString();
				}
			}
			
			//load in franchise info g and save in data array
			sqlQueryFreeAgents = @"SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, team_logo_file, transfermarketfactor, freeagentmarketfactor FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";
			// The query selects 53 columns (positions 0 to 52) for the user's team only, so slot 3
			// 'displayteams' normally holds a single row. Every read below uses these column
			// positions, so adding or reordering a column in the SELECT means renumbering the
			// reads.
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(sqlQueryFreeAgents);
			if(results.Count > 0)
			{
				i2 = 3;
				ui.dataTable[ i2 ].name = "displayteams";
				ui.dataTable[i2].numrows = results.Count;
				ui.dataTable[i2].selectedRow = 0;
				ui.dataTable[i2].dataRow = new tableRow[ui.dataTable[i2].numrows];
				
				for(int i = 0; i < results.Count; i++)
				{
					currSubArray = new ArrayList();
					currSubArray = (ArrayList)results[i];
					
					// Row layout of slot 3: intdata[0..3] hold team, league, conference and
					// division IDs, [4..11] the eight facility levels, [12] a visibility flag,
					// [13] coachid, [14] flagstyle, [15] flagfromfile, [16..23] the eight
					// alter_time_rem values and [24..31] the eight alter_direction values. The
					// arrays are sized at 32 ints, 17 floats and 11 strings to hold exactly these
					// fields.
					ui.dataTable[i2].dataRow[ i ].intdata = new int[32];
					ui.dataTable[i2].dataRow[ i ].floatdata = new float[17];
					ui.dataTable[i2].dataRow[ i ].stringdata = new string[11];
					
					// textures[0] receives the team flag and textures[1] the logo. Both slots
					// start null, and Resources.UnloadUnusedAssets is called once per slot so
					// textures no longer referenced can be released by Unity.
					ui.dataTable[i2].dataRow[ i ].textures = new Texture2D[2];
					
					for(int j = 0; j < ui.dataTable[i2].dataRow[ i ].textures.Length; j++)
					{
						ui.dataTable[i2].dataRow[ i ].textures[j] = null;
						Resources.UnloadUnusedAssets();
					}
					
					ui.dataTable[i2].dataRow[ i ].intdata[0] = Convert.ToInt32( currSubArray[0].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[1] = Convert.ToInt32( currSubArray[1].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[2] = Convert.ToInt32( currSubArray[2].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[3] = Convert.ToInt32( currSubArray[3].ToString() );
					// Columns 7 to 14 are the facility levels from stad_level to marketing_level,
					// stored in the same order at intdata[4..11].
					ui.dataTable[i2].dataRow[ i ].intdata[4] = Convert.ToInt32( currSubArray[7].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[5] = Convert.ToInt32( currSubArray[8].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[6] = Convert.ToInt32( currSubArray[9].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[7] = Convert.ToInt32( currSubArray[10].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[8] = Convert.ToInt32( currSubArray[11].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[9] = Convert.ToInt32( currSubArray[12].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[10] = Convert.ToInt32( currSubArray[13].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[11] = Convert.ToInt32( currSubArray[14].ToString() );
					// Column 21 is coachid, 22 is flagstyle and 23 is flagfromfile. intdata[12] is
					// skipped in this run because it is set on its own below.
					ui.dataTable[i2].dataRow[ i ].intdata[13] = Convert.ToInt32( currSubArray[21].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[14] = Convert.ToInt32( currSubArray[22].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[15] = Convert.ToInt32( currSubArray[23].ToString() );
					// Columns 34 to 41 are the eight alter_time_rem values and 42 to 49 the eight
					// alter_direction values, in the same facility order, landing at
					// intdata[16..31].
					ui.dataTable[i2].dataRow[ i ].intdata[16] = Convert.ToInt32( currSubArray[34].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[17] = Convert.ToInt32( currSubArray[35].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[18] = Convert.ToInt32( currSubArray[36].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[19] = Convert.ToInt32( currSubArray[37].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[20] = Convert.ToInt32( currSubArray[38].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[21] = Convert.ToInt32( currSubArray[39].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[22] = Convert.ToInt32( currSubArray[40].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[23] = Convert.ToInt32( currSubArray[41].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[24] = Convert.ToInt32( currSubArray[42].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[25] = Convert.ToInt32( currSubArray[43].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[26] = Convert.ToInt32( currSubArray[44].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[27] = Convert.ToInt32( currSubArray[45].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[28] = Convert.ToInt32( currSubArray[46].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[29] = Convert.ToInt32( currSubArray[47].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[30] = Convert.ToInt32( currSubArray[48].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[31] = Convert.ToInt32( currSubArray[49].ToString() );
					
					// stringdata[10] holds the logo file name from column 50, looked up under the
					// Resources path 'teamlogos/<name>'. If nothing is found, textures[1] stays
					// null, and the title header then falls back to the flag in textures[0].
					ui.dataTable[i2].dataRow[ i ].stringdata[10] = currSubArray[50].ToString();
					if(Resources.Load( "teamlogos/" + ui.dataTable[i2].dataRow[ i ].stringdata[10] ) != null)
					{
						ui.dataTable[i2].dataRow[ i ].textures[1] = Resources.Load( "teamlogos/" + ui.dataTable[i2].dataRow[ i ].stringdata[10] ) as Texture2D;
					}
					
					ui.dataTable[i2].dataRow[ i ].intdata[12] = 1;
					
					// floatdata layout: [0..4] are the team, forwards, backs, scrum and lineout
					// ratings (columns 15 to 19), [5] init_funds, [6..8], [9..11] and [12..14] the
					// primary, secondary and tertiary flag colour components, [15]
					// transfermarketfactor and [16] freeagentmarketfactor.
					ui.dataTable[i2].dataRow[ i ].floatdata[0] = Convert.ToSingle( currSubArray[15].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[1] = Convert.ToSingle( currSubArray[16].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[2] = Convert.ToSingle( currSubArray[17].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[3] = Convert.ToSingle( currSubArray[18].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[4] = Convert.ToSingle( currSubArray[19].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[5] = Convert.ToSingle( currSubArray[6].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[6] = Convert.ToSingle( currSubArray[25].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[7] = Convert.ToSingle( currSubArray[26].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[8] = Convert.ToSingle( currSubArray[27].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[9] = Convert.ToSingle( currSubArray[28].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[10] = Convert.ToSingle( currSubArray[29].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[11] = Convert.ToSingle( currSubArray[30].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[12] = Convert.ToSingle( currSubArray[31].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[13] = Convert.ToSingle( currSubArray[32].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[14] = Convert.ToSingle( currSubArray[33].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[15] = Convert.ToSingle( currSubArray[51].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[16] = Convert.ToSingle( currSubArray[52].ToString() );
					
					// stringdata layout: [0] city, [1] team name, [2] funds as currency text,
					// [3..5] league, conference and division names filled by the lookups below,
					// [6] country, [9] flag file name and [10] logo file. [7] and [8] stay empty,
					// and [3..5] also stay empty when no name row matches.
					ui.dataTable[i2].dataRow[ i ].stringdata[0] = currSubArray[4].ToString();
					ui.dataTable[i2].dataRow[ i ].stringdata[1] = currSubArray[5].ToString();
					float totFunds = Convert.ToSingle( currSubArray[6].ToString() );
					ui.dataTable[i2].dataRow[ i ].stringdata[2] = floatToCurrencyString(totFunds, 2);
					ui.dataTable[i2].dataRow[ i ].stringdata[3] = string.Empty;
					ui.dataTable[i2].dataRow[ i ].stringdata[4] = string.Empty;
					ui.dataTable[i2].dataRow[ i ].stringdata[5] = string.Empty;
					ui.dataTable[i2].dataRow[ i ].stringdata[6] = currSubArray[20].ToString();
					ui.dataTable[i2].dataRow[ i ].stringdata[7] = string.Empty;
					ui.dataTable[i2].dataRow[ i ].stringdata[8] = string.Empty;
					ui.dataTable[i2].dataRow[ i ].stringdata[9] = currSubArray[24].ToString();
					
					// Each name table is found by its name string rather than by slot number. If
					// the name were missing, the index stays 0 and the search runs over slot 0.
					int comp_table_index = 0;
					for(int j = 0; j < ui.dataTable.Length; j++)
					{
						if(ui.dataTable[ j ].name == "allcomps")
						{
							comp_table_index = j;
							break;
						}
					}
					
					for(int j = 0; j < ui.dataTable[ comp_table_index ].numrows; j++)
					{
						// Matches on leagueID only, and the first match wins; with no match,
						// stringdata[3] keeps its empty string.
						if( ui.dataTable[comp_table_index].dataRow[j].intdata[0] == ui.dataTable[i2].dataRow[ i ].intdata[1] )
						{
							ui.dataTable[i2].dataRow[ i ].stringdata[3] = ui.dataTable[ comp_table_index ].dataRow[j].stringdata[0];
							break;
						}
					}
					
					int conf_table_index = 0;
					for(int j = 0; j < ui.dataTable.Length; j++)
					{
						if(ui.dataTable[ j ].name == "allconferences")
						{
							conf_table_index = j;
							break;
						}
					}
					
					for(int j = 0; j < ui.dataTable[ conf_table_index ].numrows; j++)
					{
						// A conference needs both leagueID and conferenceID to match, because slot
						// 1 rows are keyed by the pair. For example, a team in league 2,
						// conference 1 takes its name from row (2, 1), not from (1, 1).
						if( ui.dataTable[conf_table_index].dataRow[j].intdata[0] == ui.dataTable[i2].dataRow[ i ].intdata[1] &&
						    ui.dataTable[conf_table_index].dataRow[j].intdata[1] == ui.dataTable[i2].dataRow[ i ].intdata[2])
						{
							ui.dataTable[i2].dataRow[ i ].stringdata[4] = ui.dataTable[ conf_table_index ].dataRow[j].stringdata[0];
							break;
						}
					}
					
					int divi_table_index = 0;
					for(int j = 0; j < ui.dataTable.Length; j++)
					{
						if(ui.dataTable[ j ].name == "alldivisions")
						{
							divi_table_index = j;
							break;
						}
					}
					
					for(int j = 0; j < ui.dataTable[ divi_table_index ].numrows; j++)
					{
						// Division names are keyed by league, conference and division together.
						// For example, a team at (2, 1, 3) takes the name from the slot 2 row
						// holding (2, 1, 3); partial matches are skipped.
						if( ui.dataTable[divi_table_index].dataRow[j].intdata[0] == ui.dataTable[i2].dataRow[ i ].intdata[1] &&
						    ui.dataTable[divi_table_index].dataRow[j].intdata[1] == ui.dataTable[i2].dataRow[ i ].intdata[2] &&
						    ui.dataTable[divi_table_index].dataRow[j].intdata[2] == ui.dataTable[i2].dataRow[ i ].intdata[3])
						{
							ui.dataTable[i2].dataRow[ i ].stringdata[5] = ui.dataTable[divi_table_index].dataRow[j].stringdata[0];
							break;
						}
					}
					
					// canViewTeamC is true by the time it is tested, so intdata[12] ends as 1 for
					// this row.
					bool canViewTeamC = false;
					canViewTeamC = true;
					if(canViewTeamC == true)
					{
						ui.dataTable[i2].dataRow[ i ].intdata[12] = 1;
					}
					else
					{
						ui.dataTable[i2].dataRow[ i ].intdata[12] = 0;
					}
					
					// createBadgeC is likewise true when tested, so a flag texture is built for
					// the row: from an image file when that route applies, otherwise generated.
					bool createBadgeC = false;
					createBadgeC = true;
					if(createBadgeC == true)
					{
						bool usedPngFlagFromFile = false;
						
						//flag from file
						string filePath = ui.currGamePath + "images/" + ui.dataTable[i2].dataRow[ i ].stringdata[9];
						// The file route is taken only when flagfromfile (intdata[15]) equals 1
						// and the file named by stringdata[9] exists under ui.currGamePath +
						// 'images/'.
						if(ui.dataTable[i2].dataRow[ i ].intdata[15] == 1 && System.IO.File.Exists(filePath) == true)
						{
							usedPngFlagFromFile = true;
							Debug.Log( filePath );
							string prefix = "file:///";
							WWW loadImage = new WWW(prefix+filePath);
							int max_wait_ms = 100;
							int waited_ms = 0;
							while(loadImage.isDone == false && waited_ms < max_wait_ms)
							{
								int to_wait_ms = 1;
								System.Threading.Thread.Sleep( to_wait_ms );
								waited_ms += to_wait_ms;
							}
							
							// If the load finished within the wait, its texture becomes the flag.
							// Otherwise usedPngFlagFromFile is reset so the generated flag below
							// is used instead.
							if(loadImage.isDone == true)
							{
								ui.dataTable[i2].dataRow[ i ].textures[0] = loadImage.texture;
							}
							else
							{
								usedPngFlagFromFile = false;
							}
						}
						
						//generate flag
						if(usedPngFlagFromFile == false)
						{
							// Builds the flag from flagstyle (intdata[14]) and three colours read
							// from floatdata[6..14], each with alpha 1. For example, primary
							// components 1, 0, 0 give opaque red. The last argument to
							// GenerateTeamFlag is passed as true.
							int flagStyle2 = ui.dataTable[i2].dataRow[ i ].intdata[14];
							Color primCol2 = new Color( ui.dataTable[i2].dataRow[ i ].floatdata[6], ui.dataTable[i2].dataRow[ i ].floatdata[7], ui.dataTable[i2].dataRow[ i ].floatdata[8], 1.0f );
							Color secCol2 = new Color( ui.dataTable[i2].dataRow[ i ].floatdata[9], ui.dataTable[i2].dataRow[ i ].floatdata[10], ui.dataTable[i2].dataRow[ i ].floatdata[11], 1.0f );
							Color tertCol2 = new Color( ui.dataTable[i2].dataRow[ i ].floatdata[12], ui.dataTable[i2].dataRow[ i ].floatdata[13], ui.dataTable[i2].dataRow[ i ].floatdata[14], 1.0f );
							ui.dataTable[i2].dataRow[ i ].textures[0] = GenerateTeamFlag(flagStyle2, primCol2, secCol2, tertCol2, true);
						}
					}
				}
				
				//set selected row for table
				for(int i = 0; i < ui.dataTable[i2].numrows; i++)
				{
					// Selects the row whose teamid equals ui.userTeamID. Since the query filtered
					// on that ID, this is normally row 0.
					if(ui.dataTable[i2].dataRow[ i ].intdata[0] == ui.userTeamID)
					{
						ui.dataTable[i2].selectedRow = i;
						break;
					}
				}
			}
			
			// Viewings are read only where the user's team is the viewer. In a live game the query
			// also fetches columns hi and hf, the stored hashes used in the check below; outside a
			// live game these two columns are not read.
			sqlQueryFreeAgents = "SELECT playerid, listingteamid, viewingteamid, viewingteamoffercontract, viewingteamoffervalue FROM freeagentviewings WHERE viewingteamid = " + ui.userTeamID.ToString() + ";";
			if(ui.isLiveGame == true)
			{
				sqlQueryFreeAgents = "SELECT playerid, listingteamid, viewingteamid, viewingteamoffercontract, viewingteamoffervalue, hi, hf FROM freeagentviewings WHERE viewingteamid = " + ui.userTeamID.ToString() + ";";
			}
			
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(sqlQueryFreeAgents);
			// Slot 4 is reset to zero rows before the results are checked, so later code sees an
			// empty list when the user has no viewings. dataRow is reallocated only when rows come
			// back.
			i2 = 4;
			ui.dataTable[ i2 ].name = "freeagentviewings";
			ui.dataTable[i2].numrows = 0;
			ui.dataTable[i2].selectedRow = 0;
			if(results.Count > 0)
			{
				ui.dataTable[i2].numrows = results.Count;
				ui.dataTable[i2].selectedRow = 0;
				ui.dataTable[i2].dataRow = new tableRow[ui.dataTable[i2].numrows];
				
				for(int i = 0; i < results.Count; i++)
				{
					currSubArray = new ArrayList();
					currSubArray = (ArrayList)results[i];
					
					// Row layout of slot 4: intdata[0] playerid, [1] listingteamid, [2]
					// viewingteamid, [3] offered contract option, [4] that option as loaded, [5]
					// hash mismatch marker. floatdata[0] is the offer value, [1] the value as
					// loaded, [2] the guide price. stringdata[0..1] hold the stored hi and hf
					// hashes in a live game.
					ui.dataTable[i2].dataRow[ i ].intdata = new int[6];
					ui.dataTable[i2].dataRow[ i ].floatdata = new float[3];
					ui.dataTable[i2].dataRow[ i ].stringdata = new string[2];
					
					ui.dataTable[i2].dataRow[ i ].intdata[0] = Convert.ToInt32( currSubArray[0].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[1] = Convert.ToInt32( currSubArray[1].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[2] = Convert.ToInt32( currSubArray[2].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[3] = Convert.ToInt32( currSubArray[3].ToString() );
					ui.dataTable[i2].dataRow[ i ].intdata[4] = ui.dataTable[i2].dataRow[ i ].intdata[3];//copy is so can check if value has changed later
					ui.dataTable[i2].dataRow[ i ].floatdata[0] = Convert.ToSingle( currSubArray[4].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[1] = ui.dataTable[i2].dataRow[ i ].floatdata[0];//copy is so can check if value has changed later
					// If no players row is later found for this playerid, 1000 stays as the
					// displayed guide price.
					ui.dataTable[i2].dataRow[ i ].floatdata[2] = 1000f;//will take actual guide value later when have player data loaded
					
					ui.dataTable[i2].dataRow[ i ].stringdata[0] = string.Empty;
					ui.dataTable[i2].dataRow[ i ].stringdata[1] = string.Empty;
					
					ui.dataTable[i2].dataRow[ i ].intdata[5] = 0;//used for checking tampering of hash
					
					if(ui.isLiveGame == true)
					{
						//check tampering
						ui.dataTable[i2].dataRow[ i ].stringdata[0] = currSubArray[5].ToString();
						ui.dataTable[i2].dataRow[ i ].stringdata[1] = currSubArray[6].ToString();
						// The hash is recomputed from playerid, listingteamid and viewingteamid.
						// The row counts as matching if either stored hash, hi or hf, equals it,
						// and only when both differ is intdata[5] set to 1 and a log line written.
						// A marked row still loads and displays, but the save step does not
						// rewrite its hf column.
						string currCalcHashFA = calcFreeAgentViewingHash( ui.dataTable[i2].dataRow[ i ].intdata[0], ui.dataTable[i2].dataRow[ i ].intdata[1], ui.dataTable[i2].dataRow[ i ].intdata[2] );
						if(currCalcHashFA != ui.dataTable[i2].dataRow[ i ].stringdata[0] && currCalcHashFA != ui.dataTable[i2].dataRow[ i ].stringdata[1] )
						{
							ui.dataTable[i2].dataRow[ i ].intdata[5] = 1;
							Debug.Log( "tamper freeagentviewing "+ui.dataTable[i2].dataRow[ i ].intdata[0] );
						}
					}
				}
			}
			
			//load in player data for free agents
			i2 = 0;
			// Player slot 0 'playertablefreeagents' starts empty with selectedRow -1. When there
			// are no viewings, no row matches -1, so nothing is highlighted and no player card is
			// drawn.
			ui.playerTable[ i2 ].name = "playertablefreeagents";
			ui.playerTable[ i2 ].numPlayers = 0;
			ui.playerTable[ i2 ].selectedRow = -1;
			// Slot 4 was given this name just above, so the search finds index 4; -1 would remain
			// only if no table had that name.
			int freeAgentTableIndex = -1;
			for(int i = 0; i < ui.dataTable.Length; i++)
			{
				if(ui.dataTable[i].name == "freeagentviewings")
				{
					freeAgentTableIndex = i;
					break;
				}
			}
			
			if(ui.dataTable[ freeAgentTableIndex ].numrows > 0)
			{
				sqlQueryFreeAgents = string.Empty;
				
				// Builds the WHERE clause as an OR chain of player IDs. For example, viewings for
				// players 5 and 9 give 'playerid = 5 OR playerid = 9 ', and the trailing space
				// after the last ID keeps it apart from the ORDER BY appended next.
				for(int i = 0; i < ui.dataTable[ freeAgentTableIndex ].dataRow.Length; i++)
				{
					sqlQueryFreeAgents = sqlQueryFreeAgents + "playerid = " + ui.dataTable[ freeAgentTableIndex ].dataRow[ i ].intdata[0].ToString() ;
					if(i == ui.dataTable[ freeAgentTableIndex ].dataRow.Length - 1)
					{
						sqlQueryFreeAgents = sqlQueryFreeAgents + " ";
					}
					else
					{
						sqlQueryFreeAgents = sqlQueryFreeAgents + " OR ";
					}
				}
				
				// The 279 selected columns (0 to 278) are read by position below: current
				// attributes at 5 to 33, initial attributes at 34 to 62, ratings and contract
				// fields at 63 to 83, appearance at 84 to 101, four stat blocks of 42 columns
				// starting at 102, 144, 186 and 228, then training and injury fields at 270 to
				// 278. ORDER BY ovr DESC puts the highest-rated player in row 0.
				sqlQueryFreeAgents = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining FROM players WHERE " + sqlQueryFreeAgents + "ORDER BY ovr DESC;";
			
				results = new ArrayList();
				results = ui.db.BasicQueryReturnArrayList(sqlQueryFreeAgents);
				
				if(results.Count > 0)
				{
					// numPlayers counts the players rows returned, which can be fewer than the
					// viewings if a playerid has no players row. Viewings and players are matched
					// by ID later, never by position.
					ui.playerTable[ i2 ].numPlayers = results.Count;
					ui.playerTable[ i2 ].players = new playerData[ ui.playerTable[ i2 ].numPlayers ];
					ui.playerTable[ i2 ].selectedRow = 0;
					
					for(int i = 0; i < ui.playerTable[ i2 ].numPlayers; i++)
					{
						currSubArray = new ArrayList();
						currSubArray = (ArrayList)results[i];
						
						ui.playerTable[i2].players[ i ].ID = Convert.ToInt32( currSubArray[0].ToString() );
						ui.playerTable[i2].players[ i ].leagueTeamID = Convert.ToInt32( currSubArray[1].ToString() );
						ui.playerTable[i2].players[ i ].firstname = currSubArray[2].ToString();
						ui.playerTable[i2].players[ i ].lastname = currSubArray[3].ToString();
						ui.playerTable[i2].players[ i ].trycelebration = Convert.ToInt32( currSubArray[4].ToString() );
						ui.playerTable[i2].players[ i ].attributes.age = Convert.ToInt32( currSubArray[5].ToString() );
						ui.playerTable[i2].players[ i ].attributes.height = Convert.ToSingle( currSubArray[6].ToString() );
						ui.playerTable[i2].players[ i ].attributes.weight = Convert.ToSingle( currSubArray[7].ToString() );
						ui.playerTable[i2].players[ i ].attributes.speed = Convert.ToSingle( currSubArray[8].ToString() );
						ui.playerTable[i2].players[ i ].attributes.acceleration = Convert.ToSingle( currSubArray[9].ToString() );
						ui.playerTable[i2].players[ i ].attributes.awareness = Convert.ToSingle( currSubArray[10].ToString() );
						ui.playerTable[i2].players[ i ].attributes.discipline = Convert.ToSingle( currSubArray[11].ToString() );
						ui.playerTable[i2].players[ i ].attributes.fitness = Convert.ToSingle( currSubArray[12].ToString() );
						ui.playerTable[i2].players[ i ].attributes.tackling = Convert.ToSingle( currSubArray[13].ToString() );
						ui.playerTable[i2].players[ i ].attributes.agility = Convert.ToSingle( currSubArray[14].ToString() );
						ui.playerTable[i2].players[ i ].attributes.elusiveness = Convert.ToSingle( currSubArray[15].ToString() );
						ui.playerTable[i2].players[ i ].attributes.fend = Convert.ToSingle( currSubArray[16].ToString() );
						ui.playerTable[i2].players[ i ].attributes.breaktackle = Convert.ToSingle( currSubArray[17].ToString() );
						ui.playerTable[i2].players[ i ].attributes.strength = Convert.ToSingle( currSubArray[18].ToString() );
						ui.playerTable[i2].players[ i ].attributes.handling = Convert.ToSingle( currSubArray[19].ToString() );
						ui.playerTable[i2].players[ i ].attributes.highball = Convert.ToSingle( currSubArray[20].ToString() );
						ui.playerTable[i2].players[ i ].attributes.lineoutjumping = Convert.ToSingle( currSubArray[21].ToString() );
						ui.playerTable[i2].players[ i ].attributes.lineoutthrow = Convert.ToSingle( currSubArray[22].ToString() );
						ui.playerTable[i2].players[ i ].attributes.rucking = Convert.ToSingle( currSubArray[23].ToString() );
						ui.playerTable[i2].players[ i ].attributes.scrummaging = Convert.ToSingle( currSubArray[24].ToString() );
						ui.playerTable[i2].players[ i ].attributes.form = Convert.ToSingle( currSubArray[25].ToString() );
						ui.playerTable[i2].players[ i ].attributes.passing = Convert.ToSingle( currSubArray[26].ToString() );
						ui.playerTable[i2].players[ i ].attributes.kicking = Convert.ToSingle( currSubArray[27].ToString() );
						ui.playerTable[i2].players[ i ].attributes.goalkicking = Convert.ToSingle( currSubArray[28].ToString() );
						ui.playerTable[i2].players[ i ].attributes.finesse = Convert.ToSingle( currSubArray[29].ToString() );
						ui.playerTable[i2].players[ i ].attributes.injury = Convert.ToSingle( currSubArray[30].ToString() );
						ui.playerTable[i2].players[ i ].attributes.offloads = Convert.ToSingle( currSubArray[31].ToString() );
						ui.playerTable[i2].players[ i ].attributes.bodyfat = Convert.ToSingle( currSubArray[32].ToString() );
						ui.playerTable[i2].players[ i ].attributes.leadership = Convert.ToSingle( currSubArray[33].ToString() );
						
						// The initial-value block mirrors the current attributes in the same field
						// order, 29 columns further along, starting with age at 34.
						ui.playerTable[i2].players[ i ].attributesInit.age = Convert.ToInt32( currSubArray[34].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.height = Convert.ToSingle( currSubArray[35].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.weight = Convert.ToSingle( currSubArray[36].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.speed = Convert.ToSingle( currSubArray[37].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.acceleration = Convert.ToSingle( currSubArray[38].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.awareness = Convert.ToSingle( currSubArray[39].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.discipline = Convert.ToSingle( currSubArray[40].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.fitness = Convert.ToSingle( currSubArray[41].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.tackling = Convert.ToSingle( currSubArray[42].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.agility = Convert.ToSingle( currSubArray[43].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.elusiveness = Convert.ToSingle( currSubArray[44].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.fend = Convert.ToSingle( currSubArray[45].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.breaktackle = Convert.ToSingle( currSubArray[46].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.strength = Convert.ToSingle( currSubArray[47].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.handling = Convert.ToSingle( currSubArray[48].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.highball = Convert.ToSingle( currSubArray[49].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.lineoutjumping = Convert.ToSingle( currSubArray[50].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.lineoutthrow = Convert.ToSingle( currSubArray[51].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.rucking = Convert.ToSingle( currSubArray[52].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.scrummaging = Convert.ToSingle( currSubArray[53].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.form = Convert.ToSingle( currSubArray[54].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.passing = Convert.ToSingle( currSubArray[55].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.kicking = Convert.ToSingle( currSubArray[56].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.goalkicking = Convert.ToSingle( currSubArray[57].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.finesse = Convert.ToSingle( currSubArray[58].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.injury = Convert.ToSingle( currSubArray[59].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.offloads = Convert.ToSingle( currSubArray[60].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.bodyfat = Convert.ToSingle( currSubArray[61].ToString() );
						ui.playerTable[i2].players[ i ].attributesInit.leadership = Convert.ToSingle( currSubArray[62].ToString() );
						ui.playerTable[i2].players[ i ].ovr = Convert.ToSingle( currSubArray[63].ToString() );
						ui.playerTable[i2].players[ i ].emv = Convert.ToSingle( currSubArray[64].ToString() );
						ui.playerTable[i2].players[ i ].country = currSubArray[65].ToString();
						ui.playerTable[i2].players[ i ].reitrementAge = Convert.ToInt32( currSubArray[66].ToString() );
						ui.playerTable[i2].players[ i ].prefposID = Convert.ToInt32( currSubArray[67].ToString() );
						ui.playerTable[i2].players[ i ].contractrenewsetting = Convert.ToInt32( currSubArray[68].ToString() );
						ui.playerTable[i2].players[ i ].contractweeksremaining = Convert.ToInt32( currSubArray[69].ToString() );
						ui.playerTable[i2].players[ i ].physicaltrainingsetting = Convert.ToInt32( currSubArray[70].ToString() );
						ui.playerTable[i2].players[ i ].skilltrainingsetting = Convert.ToInt32( currSubArray[71].ToString() );
						ui.playerTable[i2].players[ i ].focustrainingsetting = Convert.ToInt32( currSubArray[72].ToString() );
						ui.playerTable[i2].players[ i ].weighttrainingsetting = Convert.ToInt32( currSubArray[73].ToString() );
						ui.playerTable[i2].players[ i ].weeklypay = Convert.ToSingle( currSubArray[74].ToString() );
						ui.playerTable[i2].players[ i ].listedfortransfer = Convert.ToInt32( currSubArray[75].ToString() );
						ui.playerTable[i2].players[ i ].spaceAttackOVR = Convert.ToSingle( currSubArray[76].ToString() );
						ui.playerTable[i2].players[ i ].powerAttackOVR = Convert.ToSingle( currSubArray[77].ToString() );
						ui.playerTable[i2].players[ i ].defenseOVR = Convert.ToSingle( currSubArray[78].ToString() );
						ui.playerTable[i2].players[ i ].playmakerOVR = Convert.ToSingle( currSubArray[79].ToString() );
						ui.playerTable[i2].players[ i ].superbootOVR = Convert.ToSingle( currSubArray[80].ToString() );
						ui.playerTable[i2].players[ i ].ruckOVR = Convert.ToSingle( currSubArray[81].ToString() );
						ui.playerTable[i2].players[ i ].scrumOVR = Convert.ToSingle( currSubArray[82].ToString() );
						ui.playerTable[i2].players[ i ].lineoutOVR = Convert.ToSingle( currSubArray[83].ToString() );
						
						// Appearance fields are integers except lipsPosVert, eyesPosVert and
						// nosePosVert, which are read as floats.
						ui.playerTable[i2].players[ i ].appearance.skinColor = Convert.ToInt32( currSubArray[84].ToString() );
						ui.playerTable[i2].players[ i ].appearance.baseNum = Convert.ToInt32( currSubArray[85].ToString() );
						ui.playerTable[i2].players[ i ].appearance.face = Convert.ToInt32( currSubArray[86].ToString() );
						ui.playerTable[i2].players[ i ].appearance.lips = Convert.ToInt32( currSubArray[87].ToString() );
						ui.playerTable[i2].players[ i ].appearance.lipsPosVert = Convert.ToSingle( currSubArray[88].ToString() );
						ui.playerTable[i2].players[ i ].appearance.ears = Convert.ToInt32( currSubArray[89].ToString() );
						ui.playerTable[i2].players[ i ].appearance.eyeColor = Convert.ToInt32( currSubArray[90].ToString() );
						ui.playerTable[i2].players[ i ].appearance.eyes = Convert.ToInt32( currSubArray[91].ToString() );
						ui.playerTable[i2].players[ i ].appearance.eyesPosVert = Convert.ToSingle( currSubArray[92].ToString() );
						ui.playerTable[i2].players[ i ].appearance.eyebrows = Convert.ToInt32( currSubArray[93].ToString() );
						ui.playerTable[i2].players[ i ].appearance.nose = Convert.ToInt32( currSubArray[94].ToString() );
						ui.playerTable[i2].players[ i ].appearance.nosePosVert = Convert.ToSingle( currSubArray[95].ToString() );
						ui.playerTable[i2].players[ i ].appearance.hasHair = Convert.ToInt32( currSubArray[96].ToString() );
						ui.playerTable[i2].players[ i ].appearance.hairColor = Convert.ToInt32( currSubArray[97].ToString() );
						ui.playerTable[i2].players[ i ].appearance.hair = Convert.ToInt32( currSubArray[98].ToString() );
						ui.playerTable[i2].players[ i ].appearance.wrinkles = Convert.ToInt32( currSubArray[99].ToString() );
						ui.playerTable[i2].players[ i ].appearance.stubble = Convert.ToInt32( currSubArray[100].ToString() );
						ui.playerTable[i2].players[ i ].appearance.beard = Convert.ToInt32( currSubArray[101].ToString() );
						
						// Stat fields are read with Convert.ToUInt16, so each value must lie in 0
						// to 65535 or the conversion throws an OverflowException. RM is the
						// exception, read as Int32 and so able to hold negative values, and PR is
						// read as a float.
						ui.playerTable[i2].players[ i ].statsCurrSeason.P = Convert.ToUInt16( currSubArray[102].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.MIN = Convert.ToUInt16( currSubArray[103].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.CR = Convert.ToUInt16( currSubArray[104].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.RM = Convert.ToInt32( currSubArray[105].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.DB = Convert.ToUInt16( currSubArray[106].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.T = Convert.ToUInt16( currSubArray[107].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.TM = Convert.ToUInt16( currSubArray[108].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.TA = Convert.ToUInt16( currSubArray[109].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.PO = Convert.ToUInt16( currSubArray[110].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.PT = Convert.ToUInt16( currSubArray[111].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.IT = Convert.ToUInt16( currSubArray[112].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.FP = Convert.ToUInt16( currSubArray[113].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.O = Convert.ToUInt16( currSubArray[114].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.RJ = Convert.ToUInt16( currSubArray[115].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.RJQ = Convert.ToUInt16( currSubArray[116].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.TF = Convert.ToUInt16( currSubArray[117].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.TC = Convert.ToUInt16( currSubArray[118].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.PF = Convert.ToUInt16( currSubArray[119].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.PC = Convert.ToUInt16( currSubArray[120].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.HE = Convert.ToUInt16( currSubArray[121].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.CS = Convert.ToUInt16( currSubArray[122].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.CA = Convert.ToUInt16( currSubArray[123].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.PS = Convert.ToUInt16( currSubArray[124].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.PA = Convert.ToUInt16( currSubArray[125].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.DG = Convert.ToUInt16( currSubArray[126].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.TR = Convert.ToUInt16( currSubArray[127].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.A = Convert.ToUInt16( currSubArray[128].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.PTS = Convert.ToUInt16( currSubArray[129].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.LJA = Convert.ToUInt16( currSubArray[130].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.LJD = Convert.ToUInt16( currSubArray[131].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.LTA = Convert.ToUInt16( currSubArray[132].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.LTD = Convert.ToUInt16( currSubArray[133].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.LCA = Convert.ToUInt16( currSubArray[134].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.LCD = Convert.ToUInt16( currSubArray[135].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.LHA = Convert.ToUInt16( currSubArray[136].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.LHD = Convert.ToUInt16( currSubArray[137].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.LTO = Convert.ToUInt16( currSubArray[138].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.LT = Convert.ToUInt16( currSubArray[139].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.NS = Convert.ToUInt16( currSubArray[140].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.SPA = Convert.ToUInt16( currSubArray[141].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.SPD = Convert.ToUInt16( currSubArray[142].ToString() );
						ui.playerTable[i2].players[ i ].statsCurrSeason.PR = Convert.ToSingle( currSubArray[143].ToString() );
						
						// All-season totals use the same 42-field pattern as the current-season
						// block, shifted to start at column 144.
						ui.playerTable[i2].players[ i ].statsAllSeasons.P = Convert.ToUInt16( currSubArray[144].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.MIN = Convert.ToUInt16( currSubArray[145].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.CR = Convert.ToUInt16( currSubArray[146].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.RM = Convert.ToInt32( currSubArray[147].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.DB = Convert.ToUInt16( currSubArray[148].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.T = Convert.ToUInt16( currSubArray[149].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.TM = Convert.ToUInt16( currSubArray[150].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.TA = Convert.ToUInt16( currSubArray[151].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.PO = Convert.ToUInt16( currSubArray[152].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.PT = Convert.ToUInt16( currSubArray[153].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.IT = Convert.ToUInt16( currSubArray[154].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.FP = Convert.ToUInt16( currSubArray[155].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.O = Convert.ToUInt16( currSubArray[156].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.RJ = Convert.ToUInt16( currSubArray[157].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.RJQ = Convert.ToUInt16( currSubArray[158].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.TF = Convert.ToUInt16( currSubArray[159].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.TC = Convert.ToUInt16( currSubArray[160].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.PF = Convert.ToUInt16( currSubArray[161].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.PC = Convert.ToUInt16( currSubArray[162].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.HE = Convert.ToUInt16( currSubArray[163].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.CS = Convert.ToUInt16( currSubArray[164].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.CA = Convert.ToUInt16( currSubArray[165].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.PS = Convert.ToUInt16( currSubArray[166].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.PA = Convert.ToUInt16( currSubArray[167].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.DG = Convert.ToUInt16( currSubArray[168].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.TR = Convert.ToUInt16( currSubArray[169].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.A = Convert.ToUInt16( currSubArray[170].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.PTS = Convert.ToUInt16( currSubArray[171].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.LJA = Convert.ToUInt16( currSubArray[172].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.LJD = Convert.ToUInt16( currSubArray[173].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.LTA = Convert.ToUInt16( currSubArray[174].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.LTD = Convert.ToUInt16( currSubArray[175].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.LCA = Convert.ToUInt16( currSubArray[176].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.LCD = Convert.ToUInt16( currSubArray[177].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.LHA = Convert.ToUInt16( currSubArray[178].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.LHD = Convert.ToUInt16( currSubArray[179].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.LTO = Convert.ToUInt16( currSubArray[180].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.LT = Convert.ToUInt16( currSubArray[181].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.NS = Convert.ToUInt16( currSubArray[182].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.SPA = Convert.ToUInt16( currSubArray[183].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.SPD = Convert.ToUInt16( currSubArray[184].ToString() );
						ui.playerTable[i2].players[ i ].statsAllSeasons.PR = Convert.ToSingle( currSubArray[185].ToString() );
						
						// International stats follow the same 42-field pattern, starting at column
						// 186.
						ui.playerTable[i2].players[ i ].statsInternational.P = Convert.ToUInt16( currSubArray[186].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.MIN = Convert.ToUInt16( currSubArray[187].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.CR = Convert.ToUInt16( currSubArray[188].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.RM = Convert.ToInt32( currSubArray[189].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.DB = Convert.ToUInt16( currSubArray[190].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.T = Convert.ToUInt16( currSubArray[191].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.TM = Convert.ToUInt16( currSubArray[192].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.TA = Convert.ToUInt16( currSubArray[193].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.PO = Convert.ToUInt16( currSubArray[194].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.PT = Convert.ToUInt16( currSubArray[195].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.IT = Convert.ToUInt16( currSubArray[196].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.FP = Convert.ToUInt16( currSubArray[197].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.O = Convert.ToUInt16( currSubArray[198].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.RJ = Convert.ToUInt16( currSubArray[199].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.RJQ = Convert.ToUInt16( currSubArray[200].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.TF = Convert.ToUInt16( currSubArray[201].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.TC = Convert.ToUInt16( currSubArray[202].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.PF = Convert.ToUInt16( currSubArray[203].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.PC = Convert.ToUInt16( currSubArray[204].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.HE = Convert.ToUInt16( currSubArray[205].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.CS = Convert.ToUInt16( currSubArray[206].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.CA = Convert.ToUInt16( currSubArray[207].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.PS = Convert.ToUInt16( currSubArray[208].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.PA = Convert.ToUInt16( currSubArray[209].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.DG = Convert.ToUInt16( currSubArray[210].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.TR = Convert.ToUInt16( currSubArray[211].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.A = Convert.ToUInt16( currSubArray[212].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.PTS = Convert.ToUInt16( currSubArray[213].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.LJA = Convert.ToUInt16( currSubArray[214].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.LJD = Convert.ToUInt16( currSubArray[215].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.LTA = Convert.ToUInt16( currSubArray[216].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.LTD = Convert.ToUInt16( currSubArray[217].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.LCA = Convert.ToUInt16( currSubArray[218].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.LCD = Convert.ToUInt16( currSubArray[219].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.LHA = Convert.ToUInt16( currSubArray[220].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.LHD = Convert.ToUInt16( currSubArray[221].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.LTO = Convert.ToUInt16( currSubArray[222].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.LT = Convert.ToUInt16( currSubArray[223].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.NS = Convert.ToUInt16( currSubArray[224].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.SPA = Convert.ToUInt16( currSubArray[225].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.SPD = Convert.ToUInt16( currSubArray[226].ToString() );
						ui.playerTable[i2].players[ i ].statsInternational.PR = Convert.ToSingle( currSubArray[227].ToString() );
						
						// Single-game highs follow the same 42-field pattern, starting at column
						// 228 and ending with PR at 269.
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.P = Convert.ToUInt16( currSubArray[228].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.MIN = Convert.ToUInt16( currSubArray[229].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.CR = Convert.ToUInt16( currSubArray[230].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.RM = Convert.ToInt32( currSubArray[231].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.DB = Convert.ToUInt16( currSubArray[232].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.T = Convert.ToUInt16( currSubArray[233].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.TM = Convert.ToUInt16( currSubArray[234].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.TA = Convert.ToUInt16( currSubArray[235].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.PO = Convert.ToUInt16( currSubArray[236].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.PT = Convert.ToUInt16( currSubArray[237].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.IT = Convert.ToUInt16( currSubArray[238].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.FP = Convert.ToUInt16( currSubArray[239].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.O = Convert.ToUInt16( currSubArray[240].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.RJ = Convert.ToUInt16( currSubArray[241].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.RJQ = Convert.ToUInt16( currSubArray[242].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.TF = Convert.ToUInt16( currSubArray[243].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.TC = Convert.ToUInt16( currSubArray[244].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.PF = Convert.ToUInt16( currSubArray[245].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.PC = Convert.ToUInt16( currSubArray[246].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.HE = Convert.ToUInt16( currSubArray[247].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.CS = Convert.ToUInt16( currSubArray[248].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.CA = Convert.ToUInt16( currSubArray[249].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.PS = Convert.ToUInt16( currSubArray[250].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.PA = Convert.ToUInt16( currSubArray[251].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.DG = Convert.ToUInt16( currSubArray[252].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.TR = Convert.ToUInt16( currSubArray[253].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.A = Convert.ToUInt16( currSubArray[254].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.PTS = Convert.ToUInt16( currSubArray[255].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.LJA = Convert.ToUInt16( currSubArray[256].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.LJD = Convert.ToUInt16( currSubArray[257].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.LTA = Convert.ToUInt16( currSubArray[258].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.LTD = Convert.ToUInt16( currSubArray[259].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.LCA = Convert.ToUInt16( currSubArray[260].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.LCD = Convert.ToUInt16( currSubArray[261].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.LHA = Convert.ToUInt16( currSubArray[262].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.LHD = Convert.ToUInt16( currSubArray[263].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.LTO = Convert.ToUInt16( currSubArray[264].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.LT = Convert.ToUInt16( currSubArray[265].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.NS = Convert.ToUInt16( currSubArray[266].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.SPA = Convert.ToUInt16( currSubArray[267].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.SPD = Convert.ToUInt16( currSubArray[268].ToString() );
						ui.playerTable[i2].players[ i ].statsSingleGameHigh.PR = Convert.ToSingle( currSubArray[269].ToString() );
						
						ui.playerTable[i2].players[ i ].uniqueTrainingFracPhysAtt = Convert.ToSingle( currSubArray[270].ToString() );
						ui.playerTable[i2].players[ i ].uniqueTrainingFracSkills = Convert.ToSingle( currSubArray[271].ToString() );
						ui.playerTable[i2].players[ i ].physicalpreviousgain = Convert.ToSingle( currSubArray[272].ToString() );
						ui.playerTable[i2].players[ i ].physicalpreviousgainSetting = Convert.ToInt32( currSubArray[273].ToString() );
						ui.playerTable[i2].players[ i ].skillpreviousgain = Convert.ToSingle( currSubArray[274].ToString() );
						ui.playerTable[i2].players[ i ].skillpreviousgainSetting = Convert.ToInt32( currSubArray[275].ToString() );
						ui.playerTable[i2].players[ i ].player_image_file = currSubArray[276].ToString();
						ui.playerTable[i2].players[ i ].injurytype = Convert.ToInt32( currSubArray[277].ToString() );
						ui.playerTable[i2].players[ i ].injuryweeksremaining = Convert.ToSingle( currSubArray[278].ToString() );
						
						// tempintarray1 and tempintarray2 are five-element arrays set to zero;
						// nothing else in this method reads them.
						ui.playerTable[i2].players[ i ].tempintarray1 = new int[5];
						for(int j = 0; j < ui.playerTable[i2].players[ i ].tempintarray1.Length; j++)
						{
							ui.playerTable[i2].players[ i ].tempintarray1[j] = 0;
						}
						ui.playerTable[i2].players[ i ].tempintarray2 = new int[5];
						for(int j = 0; j < ui.playerTable[i2].players[ i ].tempintarray2.Length; j++)
						{
							ui.playerTable[i2].players[ i ].tempintarray2[j] = 0;
						}
						
						// The 'Listed by' text needs the listing team's city and name. Both start
						// empty and are filled by a separate one-row query per player, run only
						// when leagueTeamID is above 0, so a player with teamid 0 or less shows no
						// 'Listed by' label.
						ui.playerTable[i2].players[ i ].leagueteamcity = string.Empty;
						ui.playerTable[i2].players[ i ].leagueteamname = string.Empty;
						if(ui.playerTable[ i2 ].players[ i ].leagueTeamID > 0)
						{
							string sqlQueryFreeAgents2 = "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.playerTable[ i2 ].players[ i ].leagueTeamID.ToString() + ";";
							ArrayList results2 = new ArrayList();
							results2 = ui.db.BasicQueryReturnArrayList(sqlQueryFreeAgents2);
							if(results2.Count > 0)
							{
								ArrayList currSubArray2 = new ArrayList();
								currSubArray2 = (ArrayList)results2[0];
								ui.playerTable[i2].players[ i ].leagueteamcity = currSubArray2[0].ToString();
								ui.playerTable[i2].players[ i ].leagueteamname = currSubArray2[1].ToString();
							}
						}
					}
					
					// With selectedRow set to 0 above, the avatar is prepared for the top-rated
					// player. It uses a 150x150 image from Resources if one exists for
					// player_image_file, otherwise one built by GenerateAvatarTexNew from the
					// player record.
					curravatar = null;
					Resources.UnloadUnusedAssets();
					if(Resources.Load( "playerimages/150x150/" + ui.playerTable[ i2 ].players[ ui.playerTable[ i2 ].selectedRow ].player_image_file ) != null)
					{
						curravatar = Resources.Load( "playerimages/150x150/" + ui.playerTable[ i2 ].players[ ui.playerTable[ i2 ].selectedRow ].player_image_file ) as Texture2D;
					}
					else
					{
						curravatar = GenerateAvatarTexNew( ui.playerTable[ i2 ].players[ ui.playerTable[ i2 ].selectedRow ] );
					}
				}
			}
			
			//transfer bid options table
			i2 = 5;
			// Slot 5 'viewingteamoffercontract' is the fixed five-row menu of contract choices.
			// intdata[0] holds the option value 0 to 4, equal to the row index, and stringdata[0]
			// the localised label, with 0 meaning 'No offer'. Viewings in slot 4 store this value
			// in intdata[3].
			ui.dataTable[ i2 ].name = "viewingteamoffercontract";
			ui.dataTable[i2].numrows = 5;
			ui.dataTable[i2].selectedRow = 0;
			ui.dataTable[i2].dataRow = new tableRow[ui.dataTable[i2].numrows];
			for(int i = 0; i < ui.dataTable[i2].numrows; i++)
			{
				ui.dataTable[i2].dataRow[ i ].intdata = new int[1];
				ui.dataTable[i2].dataRow[ i ].stringdata = new string[1];
				
				if(i == 0)
				{
					ui.dataTable[i2].dataRow[ i ].intdata[0] = 0;
					ui.dataTable[i2].dataRow[ i ].stringdata[0] = getLocalisedString("No offer");
				}
				if(i == 1)
				{
					ui.dataTable[i2].dataRow[ i ].intdata[0] = 1;
					ui.dataTable[i2].dataRow[ i ].stringdata[0] = getLocalisedString( ui.contractOptionString1 );
				}
				if(i == 2)
				{
					ui.dataTable[i2].dataRow[ i ].intdata[0] = 2;
					ui.dataTable[i2].dataRow[ i ].stringdata[0] = getLocalisedString( ui.contractOptionString2 );
				}
				if(i == 3)
				{
					ui.dataTable[i2].dataRow[ i ].intdata[0] = 3;
					ui.dataTable[i2].dataRow[ i ].stringdata[0] = getLocalisedString( ui.contractOptionString3 );
				}
				if(i == 4)
				{
					ui.dataTable[i2].dataRow[ i ].intdata[0] = 4;
					ui.dataTable[i2].dataRow[ i ].stringdata[0] = getLocalisedString( ui.contractOptionString4 );
				}
			}
			
			//load up the id numbers and market factor float values for each of the franchises in this league
			sqlQueryFreeAgents = "SELECT teamid, transfermarketfactor, freeagentmarketfactor FROM teams;";
			// The query has no WHERE clause, so slot 6 'teammarketfactors' gets every row of the
			// teams table: intdata[0] teamid, floatdata[0] transfermarketfactor and floatdata[1]
			// freeagentmarketfactor.
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(sqlQueryFreeAgents);
			i2 = 6;
			ui.dataTable[ i2 ].name = "teammarketfactors";
			ui.dataTable[i2].numrows = 0;
			ui.dataTable[i2].selectedRow = 0;

			if(results.Count > 0)
			{
				ui.dataTable[i2].numrows = results.Count;
				ui.dataTable[i2].dataRow = new tableRow[ui.dataTable[i2].numrows];
				
				for(int i = 0; i < results.Count; i++)
				{
					currSubArray = new ArrayList();
					currSubArray = (ArrayList)results[i];
					
					ui.dataTable[i2].dataRow[ i ].intdata = new int[1];
					ui.dataTable[i2].dataRow[ i ].floatdata = new float[2];
					ui.dataTable[i2].dataRow[ i ].intdata[0] = Convert.ToInt32( currSubArray[0].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[0] = Convert.ToSingle( currSubArray[1 ].ToString() );
					ui.dataTable[i2].dataRow[ i ].floatdata[1] = Convert.ToSingle( currSubArray[2 ].ToString() );
				}
			}
			
			// The three tables are found by name again. The guide-price step below runs only when
			// all three are found and each has at least one row, so the division by numrows never
			// divides by zero.
			int freeagentviewings_data_ind = -1;
			for(int i = 0; i < ui.dataTable.Length; i++)
			{
				if(ui.dataTable[i].name == "freeagentviewings")
				{
					freeagentviewings_data_ind = i;
					break;
				}
			}
			
			int teammarketfactors_data_ind = -1;
			for(int i = 0; i < ui.dataTable.Length; i++)
			{
				if(ui.dataTable[i].name == "teammarketfactors")
				{
					teammarketfactors_data_ind = i;
					break;
				}
			}
			
			int playertablefreeagents_data_ind = -1;
			for(int i = 0; i < ui.playerTable.Length; i++)
			{
				if(ui.playerTable[i].name == "playertablefreeagents")
				{
					playertablefreeagents_data_ind = i;
					break;
				}
			}
			
			//calc offer value for each player
			if(freeagentviewings_data_ind >= 0 && teammarketfactors_data_ind >= 0 && playertablefreeagents_data_ind >= 0)
			{
				if(ui.dataTable[ freeagentviewings_data_ind ].numrows > 0 && ui.dataTable[ teammarketfactors_data_ind ].numrows > 0 && ui.playerTable[ playertablefreeagents_data_ind ].numPlayers > 0)
				{
					// marketFactor is the plain average of freeagentmarketfactor (floatdata[1])
					// over all team rows. For example, three teams with 1.0, 1.2 and 0.8 give (1.0
					// + 1.2 + 0.8) / 3 = 1.0.
					float marketFactor=0;
					for(int i = 0; i < ui.dataTable[ teammarketfactors_data_ind ].numrows; i++)
					{
						marketFactor += ui.dataTable[ teammarketfactors_data_ind ].dataRow[ i ].floatdata[ 1 ];
					}
					marketFactor = marketFactor/Convert.ToSingle( ui.dataTable[ teammarketfactors_data_ind ].numrows );
					
					Debug.Log( "marketFactor "+marketFactor );
					// Each viewing gets its guide price from getOfferValue, using the player with
					// the same ID and the shared average factor. A viewing with no matching player
					// keeps the 1000 default.
					for(int i = 0; i < ui.dataTable[ freeagentviewings_data_ind ].numrows; i++)
					{
						for(int j = 0; j < ui.playerTable[ playertablefreeagents_data_ind ].numPlayers; j++)
						{
							if(ui.playerTable[ playertablefreeagents_data_ind ].players[ j ].ID == ui.dataTable[ freeagentviewings_data_ind ].dataRow[ i ].intdata[ 0 ] )
							{
								ui.dataTable[ freeagentviewings_data_ind ].dataRow[ i ].floatdata[ 2 ] = getOfferValue( ui.playerTable[ playertablefreeagents_data_ind ].players[ j ], marketFactor );
								break;
							}
						}
					}
				}
			}
			
			// A full garbage collection is forced once after the load, not on drawing calls.
			GC.Collect();
		}
		//End display free agent viewing
		
		int mainteam_data_ind = -1;
		// Everything from here runs on each call and finds the tables by name each time. The
		// drawing code indexes these results directly, so it depends on the load block having
		// named and filled the tables.
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "displayteams")
			{
				mainteam_data_ind = i;
				break;
			}
		}
		
		int freeagentviewing_data_ind = -1;
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "freeagentviewings")
			{
				freeagentviewing_data_ind = i;
				break;
			}
		}
		
		int freeAgent_playertable_ind = -1;
		for(int i = 0; i < ui.playerTable.Length; i++)
		{
			if(ui.playerTable[i].name == "playertablefreeagents")
			{
				freeAgent_playertable_ind = i;
				break;
			}
		}
		
		int viewingteamoffercontractmenutable = -1;
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "viewingteamoffercontract")
			{
				viewingteamoffercontractmenutable = i;
				break;
			}
		}
		
		// Draws the full background, then bgTex1 at its own pixel size, centred horizontally on
		// the UI area. For example, a UI rect at x 0 and width 1000 with a 600-wide texture gives
		// x = 0 + 500 - 300 = 200.
		GUI.DrawTexture(ui.bgImageRect, bgImageInGame);
		Rect bgTexRect1 = new Rect();
		bgTexRect1.width = bgTex1.width;
		bgTexRect1.height = bgTex1.height;
		bgTexRect1.x = ui.uiRect.x + 0.5f*ui.uiRect.width - 0.5f*bgTexRect1.width;
		bgTexRect1.y = 0.0f;
		GUI.DrawTexture(bgTexRect1, bgTex1);
		
		Rect scrollrect = ui.uiRect;
		// The scroll view spans from the UI's left edge to ui_design_width. Its content height
		// comes from ui.uiTotContentRect, which is updated at the end of each call, so a change in
		// list height takes effect on the following call.
		scrollrect.width = ui_design_width - ui.uiRect.x;
		
		ui.scrollViewVector = GUI.BeginScrollView (scrollrect, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");
		
		//menu tabs
		ui.tempsingle = DrawGameMenus(0);
		ui.tempsingle = DrawHorizDividingLine( ui.tempsingle );
		
		//display title of screen
		int largeIconTypeToUse = 0;
		// The header shows the team logo (textures[1]) if one was loaded, otherwise the flag in
		// textures[0]. Scaling is requested only in the flag case.
		if(ui.dataTable[mainteam_data_ind].dataRow[ ui.dataTable[mainteam_data_ind].selectedRow].textures[1] != null)
		{
			largeIconTypeToUse = 1;
		}
		
		bool scaleLargeIcon = false;
		if(largeIconTypeToUse == 0)
		{
			scaleLargeIcon = true;
		}
		
		// The title is the localised 'Free Agents', the subtitle is the team's city and name from
		// stringdata[0] and [1], and the season line is built from ui.currSeasonNum.
		ui.tempsingle = DrawPageTitleHeader( ui.tempsingle, ref iconsTex[0], true, getLocalisedString("Free Agents"), ref ui.dataTable[mainteam_data_ind].dataRow[ ui.dataTable[mainteam_data_ind].selectedRow].textures[largeIconTypeToUse], true, ui.dataTable[mainteam_data_ind].dataRow[ ui.dataTable[mainteam_data_ind].selectedRow].stringdata[0] + " " + ui.dataTable[mainteam_data_ind].dataRow[ ui.dataTable[mainteam_data_ind].selectedRow].stringdata[1], getLocalisedString("Season") + " " + ui.currSeasonNum.ToString(), 11, false, scaleLargeIcon);
		ui.tempsingle = DrawHorizDividingLine( ui.tempsingle );
		
		DrawMenuShine();
		
		//free agent viewings
		ui.temprect.y = ui.tempsingle;
		// The section header bar is 35 high across the UI width, with a 1-pixel red line along its
		// bottom edge and the label inset 5 in a 200-wide area.
		ui.temprect.height = 35f;
		ui.temprect.width = ui.uiRect.width;
		ui.temprect.x = ui.uiRect.x;
		
		GUI.DrawTexture(ui.temprect, genTex15);
		ui.temprect2 = ui.temprect;
		ui.temprect2.height = 1f;
		ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
		GUI.DrawTexture( ui.temprect2, redTex );
		ui.temprect2 = ui.temprect;
		ui.temprect2.x = ui.temprect2.x + 5f;
		ui.temprect2.width = 200;
		
		GUI.Label(ui.temprect2, getLocalisedString("Free agent viewings"), "customStyle3");
		
		ui.temprect.y = ui.temprect.y + ui.temprect.height;
		
		// Each list row is 30 high, and rows start directly below the header bar.
		Rect freeAgentRow = ui.temprect;
		freeAgentRow.width = ui.uiRect.width;
		freeAgentRow.height = 30f;
		freeAgentRow.x = ui.uiRect.x;
		// The row count is the number of loaded players, raised to _MIN_TOT_FREE_AGENTS when
		// smaller, so the list keeps at least that many striped rows. Rows past numPlayers are
		// drawn as blank stripes with no text, button or card; for example, with 2 players and a
		// minimum of 5 there are 2 filled rows and 3 blank ones.
		int playertableIndexToUse = ui.playerTable[ freeAgent_playertable_ind ].numPlayers;
		if(playertableIndexToUse < _MIN_TOT_FREE_AGENTS)
		{
			playertableIndexToUse = _MIN_TOT_FREE_AGENTS;
		}
		
		for(int i = 0; i < playertableIndexToUse; i++)
		{
			// playerCardHeight starts at 225 and is replaced by the drawn card's height when this
			// row is selected. It only moves the next row down when a card was drawn.
			bool drawnPlayerCard = false;
			float playerCardHeight = 225f;
			
			// Rows alternate between genTex06 and genTex05, and the selected row gets genTex22
			// drawn over its stripe.
			if( IsOdd( i ) == true)
			{
				GUI.DrawTexture(freeAgentRow, genTex06);
			}
			else
			{
				GUI.DrawTexture(freeAgentRow, genTex05);
			}
			
			if(i == ui.playerTable[ freeAgent_playertable_ind ].selectedRow )
			{
				GUI.DrawTexture(freeAgentRow, genTex22);
			}
			
			
			// Only rows backed by a loaded player get contents. The selected row also gets the
			// genTex16 marker square at its left, 95% of the row height and vertically centred.
			if(i < ui.playerTable[ freeAgent_playertable_ind ].numPlayers )
			{
				//display listed flag if player has been selected
				if(i == ui.playerTable[ freeAgent_playertable_ind ].selectedRow )
				{
					Rect flagDetails = freeAgentRow;
					
					flagDetails.height = 0.95f * flagDetails.height;
					flagDetails.width = flagDetails.height;
					flagDetails.x = flagDetails.x + 4f;
					flagDetails.y = flagDetails.y + 0.5f*freeAgentRow.height - 0.5f*flagDetails.height;
					
					GUI.DrawTexture(flagDetails, genTex16);
				}
				
				// Fields run left to right, each starting 10 after the previous one: name at row x
				// + 37 and 125 wide, then age (52), height (45), weight (37) and OVR (50),
				// followed by two 15-pixel icon squares.
				Rect playerDetails = freeAgentRow;
				playerDetails.x = playerDetails.x + 37;
				playerDetails.width = 125;
				
				GUI.Label(playerDetails, ui.playerTable[ freeAgent_playertable_ind ].players[ i ].firstname + " " + ui.playerTable[ freeAgent_playertable_ind ].players[ i ].lastname, "customStyle6");
				
				playerDetails.x = playerDetails.x + playerDetails.width + 10f;
				playerDetails.width = 52;
				
				GUI.Label(playerDetails, ui.playerTable[ freeAgent_playertable_ind ].players[ i ].attributes.age.ToString() + " " + getLocalisedString("years") , "customStyle6");
				
				playerDetails.x = playerDetails.x + playerDetails.width + 10f;
				playerDetails.width = 45;
				
				// Height, weight and OVR use the "F0" format, so they show rounded to whole
				// numbers; for example, 183.6 shows as 184 cm.
				GUI.Label(playerDetails, ui.playerTable[ freeAgent_playertable_ind ].players[ i ].attributes.height.ToString("F0")+" cm", "customStyle6");
				
				playerDetails.x = playerDetails.x + playerDetails.width + 10f;
				playerDetails.width = 37;
				
				GUI.Label(playerDetails, ui.playerTable[ freeAgent_playertable_ind ].players[ i ].attributes.weight.ToString("F0") + " kg", "customStyle6");
				
				playerDetails.x = playerDetails.x + playerDetails.width + 10f;
				playerDetails.width = 50;
				
				GUI.Label(playerDetails, getLocalisedString("OVR")+": "+ui.playerTable[ freeAgent_playertable_ind ].players[ i ].ovr.ToString("F0"), "customStyle6");
				
				playerDetails.x = playerDetails.x + playerDetails.width + 7.5f;
				playerDetails.width = 15f;
				Rect flagRect = playerDetails;
				flagRect.height = flagRect.width;
				flagRect.y = flagRect.y + 0.5f*playerDetails.height - 0.5f*flagRect.height;
				
				// The medic icon appears only when injurytype is above 0. Its square stays blank
				// otherwise, and the country flag after it keeps the same position either way.
				if(ui.playerTable[ freeAgent_playertable_ind ].players[ i ].injurytype > 0)
				{
					GUI.DrawTexture( flagRect, medicIcon );
				}
				
				playerDetails.x = playerDetails.x + playerDetails.width + 10f;
				playerDetails.width = 15f;
				flagRect = playerDetails;
				flagRect.height = flagRect.width;
				flagRect.y = flagRect.y + 0.5f*playerDetails.height - 0.5f*flagRect.height;
				
				// The flag is taken straight from ui.countryFlagDictionary with the player's
				// country string as key, so that string must be a key of the dictionary for the
				// lookup to succeed.
				GUI.DrawTexture( flagRect, ui.countryFlagDictionary[ ui.playerTable[ freeAgent_playertable_ind ].players[ i ].country ] );
				
				// 'Listed by' appears when either the city or the name was found by the per-player
				// team query during load.
				if(ui.playerTable[ freeAgent_playertable_ind ].players[ i ].leagueteamcity != string.Empty || ui.playerTable[ freeAgent_playertable_ind ].players[ i ].leagueteamname != string.Empty)
				{
					playerDetails.x = playerDetails.x + playerDetails.width + 10f;
					playerDetails.width = 175;
					GUI.Label(playerDetails, getLocalisedString("Listed by")+" " + ui.playerTable[ freeAgent_playertable_ind ].players[ i ].leagueteamcity +" "+ ui.playerTable[ freeAgent_playertable_ind ].players[ i ].leagueteamname, "customStyle27");
				}
				
				// Finds this player's viewing row by ID. If none matches, currViewigtableInd stays
				// 0, and the first viewing's offer is what gets shown and edited for this player.
				int currViewigtableInd = 0;
				for(int j = 0; j < ui.dataTable[freeagentviewing_data_ind].numrows; j++)
				{
					if(ui.dataTable[freeagentviewing_data_ind].dataRow[j].intdata[0] == ui.playerTable[ freeAgent_playertable_ind ].players[ i ].ID)
					{
						currViewigtableInd = j;
						break;
					}
				}
				
				// Checks the viewing's stored contract value against the option values. Any
				// non-zero option shows 'Negotiating', and option 0 shows its own label.
				bool tempHasOffer = false;
				for(int j = 0; j < ui.dataTable[viewingteamoffercontractmenutable].numrows; j++)
				{
					if(ui.dataTable[viewingteamoffercontractmenutable].dataRow[j].intdata[0] == ui.dataTable[freeagentviewing_data_ind].dataRow[currViewigtableInd].intdata[3])
					{
						tempHasOffer = true;
						playerDetails.x = playerDetails.x + playerDetails.width + 10f;
						playerDetails.width = 150;
						if(ui.dataTable[viewingteamoffercontractmenutable].dataRow[j].intdata[0] != 0)
						{
							GUI.Label( playerDetails, getLocalisedString("Negotiating")+" ", "customStyle27");
						}
						else
						{
							GUI.Label( playerDetails, ui.dataTable[viewingteamoffercontractmenutable].dataRow[j].stringdata[0], "customStyle27");
						}
						break;
					}
				}
				
				// A stored contract value outside the menu, for example 7, is reset to option 0's
				// value. The row then shows 'No offer' from the next call on, and because it now
				// differs from the loaded copy in intdata[4], it is written back when the screen
				// is left.
				if(tempHasOffer == false)
				{
					ui.dataTable[freeagentviewing_data_ind].dataRow[currViewigtableInd].intdata[3] = ui.dataTable[viewingteamoffercontractmenutable].dataRow[ 0 ].intdata[0];
				}
				
				// The whole row is an invisible button. Clicking it makes this the selected row
				// and reloads the avatar the same way as on entry, dropping the previous texture
				// first.
				if(GUI.Button(freeAgentRow, GUIContent.none, "customStyle4"))
				{
					ui.playerTable[ freeAgent_playertable_ind ].selectedRow = i;
					
					curravatar = null;
					Resources.UnloadUnusedAssets();
					if(Resources.Load( "playerimages/150x150/" + ui.playerTable[ freeAgent_playertable_ind ].players[ ui.playerTable[ freeAgent_playertable_ind ].selectedRow ].player_image_file ) != null)
					{
						curravatar = Resources.Load( "playerimages/150x150/" + ui.playerTable[ freeAgent_playertable_ind ].players[ ui.playerTable[ freeAgent_playertable_ind ].selectedRow ].player_image_file ) as Texture2D;
					}
					else
					{
						curravatar = GenerateAvatarTexNew( ui.playerTable[ freeAgent_playertable_ind ].players[ ui.playerTable[ freeAgent_playertable_ind ].selectedRow ] );
					}
				}
				
				// The selected row draws the player card directly under itself at the UI's left
				// edge. DrawPlayerCard returns the rectangle it used, which places the offer panel
				// and pushes the next row down.
				if(i == ui.playerTable[ freeAgent_playertable_ind ].selectedRow )
				{
					drawnPlayerCard = true;
					ui.playerCardDrawnAtRect = DrawPlayerCard( freeAgentRow.y + freeAgentRow.height, ui.uiRect.x, ref ui.playerTable[ freeAgent_playertable_ind ].players[ ui.playerTable[ freeAgent_playertable_ind ].selectedRow ], ui.flipPlayerCard, ui.canflipPlayerCard, true, false);
					
					playerCardHeight = ui.playerCardDrawnAtRect.height;
					
					//player contract offers and transferfee offer
					Rect playerCardSub = new Rect();
					// The offer panel is 265 wide, inset 10 from the card's right edge and top,
					// and 15 shorter than the card. It is a black fill framed by four 1-pixel
					// white edges, with a 22-high header strip framed the same way.
					playerCardSub.width = 265f;
					playerCardSub.height = ui.playerCardDrawnAtRect.height - 15f;
					playerCardSub.x = ui.playerCardDrawnAtRect.x + ui.playerCardDrawnAtRect.width - playerCardSub.width - 10f;
					playerCardSub.y = ui.playerCardDrawnAtRect.y + 10f;

					GUI.DrawTexture(playerCardSub, blackTex);
					Rect playerCardSub2 = playerCardSub;
					playerCardSub2.height = 1f;
					GUI.DrawTexture(playerCardSub2, whiteTex);
					playerCardSub2.y = playerCardSub.y + playerCardSub.height - playerCardSub2.height;
					GUI.DrawTexture(playerCardSub2, whiteTex);
					playerCardSub2 = playerCardSub;
					playerCardSub2.width = 1f;
					GUI.DrawTexture(playerCardSub2, whiteTex);
					playerCardSub2.x = playerCardSub.x + playerCardSub.width - playerCardSub2.width;
					GUI.DrawTexture(playerCardSub2, whiteTex);
					
					playerCardSub2 = playerCardSub;
					playerCardSub2.height = 22f;
					GUI.DrawTexture(playerCardSub2, genTex02);
					Rect playerCardSub3 = playerCardSub2;
					playerCardSub3.height = 1f;
					GUI.DrawTexture(playerCardSub3, whiteTex);
					playerCardSub3.y = playerCardSub2.y + playerCardSub2.height - playerCardSub3.height;
					GUI.DrawTexture(playerCardSub3, whiteTex);
					playerCardSub3 = playerCardSub2;
					playerCardSub3.width = 1f;
					GUI.DrawTexture(playerCardSub3, whiteTex);
					playerCardSub3.x = playerCardSub2.x + playerCardSub2.width - playerCardSub3.width;
					GUI.DrawTexture(playerCardSub3, whiteTex);
					
					if(viewingteamoffercontractmenutable >= 0)
					{
						// The menu's selectedRow is first synced to the viewing's stored contract
						// value, so the highlighted option and the 'Offer - ...' header match the
						// player whose card is open.
						for(int j = 0; j < ui.dataTable[viewingteamoffercontractmenutable].numrows; j++)
						{
							if(ui.dataTable[viewingteamoffercontractmenutable].dataRow[j].intdata[0] == ui.dataTable[freeagentviewing_data_ind].dataRow[currViewigtableInd].intdata[3])
							{
								ui.dataTable[viewingteamoffercontractmenutable].selectedRow = j;
								break;
							}
						}
						
						playerCardSub3 = playerCardSub2;
						playerCardSub3.x = playerCardSub3.x + 10f;
						GUI.Label( playerCardSub3, getLocalisedString("Offer") + " - " +ui.dataTable[viewingteamoffercontractmenutable].dataRow[ ui.dataTable[viewingteamoffercontractmenutable].selectedRow].stringdata[0], "customStyle6");
						
						// The option list takes 85% of the height left below the header and 85% of
						// the panel width, centred both ways. For example, a 200-high panel leaves
						// 178 below the 22-high header, giving a 151.3-high list offset 13.35
						// down.
						playerCardSub2.y = playerCardSub.y + playerCardSub2.height;
						float availRectHeight = playerCardSub.y + playerCardSub.height - playerCardSub2.y;
						playerCardSub2.height = 0.85f*availRectHeight;
						playerCardSub2.y = playerCardSub2.y + 0.5f*(availRectHeight - playerCardSub2.height);
						playerCardSub2.width = 0.85f*playerCardSub2.width;
						playerCardSub2.x = playerCardSub.x + 0.5f*playerCardSub.width - 0.5f*playerCardSub2.width;
						
						playerCardSub3 = playerCardSub2;
						// Each option button is 21 high, narrower than the list by
						// ui.scrollBarwidth, and starts 5 in from the list's left edge.
						playerCardSub3.height = 21f;
						playerCardSub3.width = playerCardSub2.width - ui.scrollBarwidth;
						playerCardSub3.x = playerCardSub2.x + 5f;
						// The inner scroll view uses totConentRect from the previous call, because
						// the content size is only measured after the buttons below are laid out.
						ui.dataTable[viewingteamoffercontractmenutable].scrollViewVector = GUI.BeginScrollView (playerCardSub2, ui.dataTable[viewingteamoffercontractmenutable].scrollViewVector, ui.dataTable[viewingteamoffercontractmenutable].totConentRect);
						for(int j = 0; j < ui.dataTable[viewingteamoffercontractmenutable].dataRow.Length; j++)
						{
							// The current option is drawn in customStyle28 and the others in
							// customStyle7.
							if(j == ui.dataTable[viewingteamoffercontractmenutable].selectedRow)
							{
								ui.tempStyleString = "customStyle28";
							}
							else
							{
								ui.tempStyleString = "customStyle7";
							}
							
							// Clicking an option stores its value as the viewing's contract offer
							// and sets ui.livegameunsavedchanges to 1. The database is not written
							// until the screen is left.
							if(GUI.Button(playerCardSub3, ui.dataTable[viewingteamoffercontractmenutable].dataRow[ j ].stringdata[0], ui.tempStyleString))
							{
								ui.livegameunsavedchanges = 1;
								ui.dataTable[viewingteamoffercontractmenutable].selectedRow = j;
								ui.dataTable[freeagentviewing_data_ind].dataRow[currViewigtableInd].intdata[3] = ui.dataTable[viewingteamoffercontractmenutable].dataRow[ j ].intdata[0] ;
							}
							playerCardSub3.y = playerCardSub3.y + playerCardSub3.height;
						}
						// Measures the content for the next call: the buttons' total height plus
						// 5, for example 5 × 21 + 5 = 110, and the list width less the scrollbar
						// width and 5.
						ui.dataTable[viewingteamoffercontractmenutable].totConentRect = playerCardSub2;
						ui.dataTable[viewingteamoffercontractmenutable].totConentRect.height = playerCardSub3.y - playerCardSub2.y +5f;
						ui.dataTable[viewingteamoffercontractmenutable].totConentRect.width = ui.dataTable[viewingteamoffercontractmenutable].totConentRect.width - ui.scrollBarwidth - 5f;
						// Closes the inner scroll view opened above; the Begin and End calls must
						// stay paired on every path.
						GUI.EndScrollView();
						
						// The fee label and field sit at fixed offsets: 175 below the panel top
						// and 10 right of the option list.
						playerCardSub3 = playerCardSub;
						playerCardSub3.x = playerCardSub2.x + 10f;
						playerCardSub3.y = playerCardSub3.y + 175f;
						playerCardSub3.width = 175f;
						playerCardSub3.height = 21f;
						GUI.Label( playerCardSub3, getLocalisedString("Transfer fee offer") + ": ", "customStyle6");
						playerCardSub3.y = playerCardSub3.y + playerCardSub3.height + 5f;
						playerCardSub3.width = 100f;
						
						// oldFloatVal keeps the offer as it was before this call's edit, so a real
						// change can be detected after parsing.
						float oldFloatVal = ui.dataTable[freeagentviewing_data_ind].dataRow[currViewigtableInd].floatdata[0];
						string tempOfferTextfieldVal;
						tempOfferTextfieldVal = tempOfferTextfieldVal = floatToCurrencyString(ui.dataTable[freeagentviewing_data_ind].dataRow[currViewigtableInd].floatdata[0], 0);
						// The field shows the offer formatted by floatToCurrencyString with 0 as
						// its second argument. What the user types is cleaned and parsed back on
						// the same call.
						tempOfferTextfieldVal = GUI.TextField( playerCardSub3, tempOfferTextfieldVal, "customStyle18");
						
						// Cleaning steps: all non-digits are removed, the result is cut to its
						// first 8 digits, an empty result becomes '0', leading zeros are stripped,
						// and an all-zero result becomes '0'. For example, '1,250,000' becomes
						// '1250000', '0007' becomes '7', '000' strips to '' and is set back to
						// '0', and '123456789' keeps '12345678'.
						tempOfferTextfieldVal = Regex.Replace(tempOfferTextfieldVal, "[^0-9]", string.Empty);
						
						if(tempOfferTextfieldVal.Length > 8)
						{
							tempOfferTextfieldVal = tempOfferTextfieldVal.Substring(0, 8);
						}
						
						if(tempOfferTextfieldVal.Length <= 0)
						{
							tempOfferTextfieldVal = "0";
						}
						
						if(tempOfferTextfieldVal.Length > 1)
						{
							tempOfferTextfieldVal = tempOfferTextfieldVal.TrimStart(new Char[] { '0' } );
						}
						
						if(tempOfferTextfieldVal.TrimStart(new Char[] { '0' } ) == string.Empty)
						{
							tempOfferTextfieldVal = "0";
						}
						
						// By now the text holds only digits, 1 to 8 of them, so the parse never
						// meets a sign or a separator.
						ui.dataTable[freeagentviewing_data_ind].dataRow[currViewigtableInd].floatdata[0] = (float)Double.Parse(tempOfferTextfieldVal, System.Globalization.NumberStyles.AllowDecimalPoint);
						// Only a difference of at least 1 from the value before this call sets
						// ui.livegameunsavedchanges.
						if(Mathf.Abs(ui.dataTable[freeagentviewing_data_ind].dataRow[currViewigtableInd].floatdata[0] - oldFloatVal) >= 1f)
						{
							ui.livegameunsavedchanges = 1;
						}
						
						playerCardSub3.y = playerCardSub3.y + playerCardSub3.height + 5f;
						playerCardSub3.width = 175f;
						// The guide price is floatdata[2], set by getOfferValue during load or
						// left at 1000.
						GUI.Label( playerCardSub3, getLocalisedString("Guide price") + ": " + floatToCurrencyString(ui.dataTable[freeagentviewing_data_ind].dataRow[currViewigtableInd].floatdata[2], 0), "customStyle6");
					}
					
					
					// A 1-pixel red line marks the bottom of the player card across the full UI
					// width.
					playerDetails = ui.playerCardDrawnAtRect;
					playerDetails.height = 1f;
					playerDetails.y = playerDetails.y + ui.playerCardDrawnAtRect.height - playerDetails.height;
					playerDetails.width = ui.uiRect.width;
					GUI.DrawTexture(playerDetails, redTex);
				}
			}
			
			// Every row, filled or blank, gets a 1-pixel red divider along its bottom edge.
			Rect rowDivider = freeAgentRow;
			rowDivider.height = 1f;
			rowDivider.y = freeAgentRow.y + freeAgentRow.height - rowDivider.height;
			
			GUI.DrawTexture(rowDivider, redTex);
			
			// The next row starts 30 lower, or 30 plus the card height under the selected row; for
			// example, a 225-high card makes it 255 lower.
			if(drawnPlayerCard == false)
			{
				freeAgentRow.y = freeAgentRow.y + freeAgentRow.height;
			}
			else
			{
				freeAgentRow.y = freeAgentRow.y + freeAgentRow.height + playerCardHeight;
			}
		}
		
		ui.temprect.y = freeAgentRow.y;
		
		// The list's end y becomes the content height, then DrawFooter extends it and returns the
		// total. The footer shine is drawn 72.75 above that total, and the main scroll view reads
		// this height on the next call.
		ui.uiTotContentRect.height = ui.temprect.y;
		
		//generic footer and close scroll view
		ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
		DrawFooterShine( ui.uiTotContentRect.height - 72.75f );
		
		// Closes the main scroll view opened near the top of the drawing code.
		GUI.EndScrollView ();
		
		//clicking on menu items to go to different screens
		if(ui.currState != ui.requestedState || ui.inGameCustPopUpRequested == true)
		{
			// Leaving is handled only when a different state was requested or a custom popup is
			// pending, and it waits while a popup dialogue is open. Setting ui.initialiseState
			// makes the target screen run its own load block on its first call, and offers are
			// saved before that happens.
			if(ui.popupDialogueEnabled == false)
			{
				ui.currState = ui.requestedState;
				ui.initialiseState = true;
				
				//save offers before leaving this screen
				string sqlQuery3 = string.Empty;
				
				// Finds the viewings table by name; if it is absent, nothing is saved and no
				// transaction is opened.
				int tabl_ind = -1;
				for(int i = 0; i < ui.dataTable.Length; i++)
				{
					if(ui.dataTable[ i ].name == "freeagentviewings")
					{
						tabl_ind = i;
						break;
					}
				}
				
				if(tabl_ind > -1)
				{
					ui.db.BeginTransaction();
					
					for(int i = 0; i < ui.dataTable[tabl_ind].numrows; i++)
					{
						// A row is written only when its contract option or offer value differs
						// from the copy taken at load. For example, changing option 0 to 2 while
						// leaving the value alone still writes both columns.
						if( ui.dataTable[tabl_ind].dataRow[i].intdata[3] != ui.dataTable[tabl_ind].dataRow[i].intdata[4] || ui.dataTable[tabl_ind].dataRow[i].floatdata[0] != ui.dataTable[tabl_ind].dataRow[i].floatdata[1] )
						{
							// The row is addressed by its three IDs together. The offer value is
							// formatted with InvariantCulture, so the decimal separator in the SQL
							// is '.' whatever the user's locale.
							sqlQuery3 = "UPDATE freeagentviewings SET viewingteamoffercontract = " + ui.dataTable[tabl_ind].dataRow[i].intdata[3].ToString() + ", viewingteamoffervalue = " + ui.dataTable[tabl_ind].dataRow[i].floatdata[0].ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE playerid = " + ui.dataTable[tabl_ind].dataRow[i].intdata[0].ToString( ) + " AND listingteamid = " + ui.dataTable[tabl_ind].dataRow[i].intdata[1].ToString( ) + " AND viewingteamid = " + ui.dataTable[tabl_ind].dataRow[i].intdata[2].ToString( ) + ";";
							ArrayList results1 = new ArrayList();
							results1 = ui.db.BasicQueryReturnArrayList(sqlQuery3);
							
							// In a live game, rows not marked on load (intdata[5] == 0) also get
							// hf rewritten with the hash recomputed from the same three IDs. Rows
							// marked on load keep their stored hashes.
							if(ui.isLiveGame == true && ui.dataTable[tabl_ind].dataRow[i].intdata[5] == 0)
							{
								string currCalcHash = calcFreeAgentViewingHash( ui.dataTable[tabl_ind].dataRow[i].intdata[0],  ui.dataTable[tabl_ind].dataRow[i].intdata[1],  ui.dataTable[tabl_ind].dataRow[i].intdata[2] );
								sqlQuery3 = "UPDATE freeagentviewings SET hf = '" + currCalcHash + "' WHERE playerid = " + ui.dataTable[tabl_ind].dataRow[i].intdata[0].ToString( ) + " AND listingteamid = " + ui.dataTable[tabl_ind].dataRow[i].intdata[1].ToString( ) + " AND viewingteamid = " + ui.dataTable[tabl_ind].dataRow[i].intdata[2].ToString( ) + ";";
								results1 = ui.db.BasicQueryReturnArrayList(sqlQuery3);
							}
						}
					}
					
					// All updates, including the hash updates, go through the one transaction
					// opened above, committed once after the loop.
					ui.db.CommitTransaction();
				}
				
				// A pending custom popup is opened after the state switch and the save: popup 37,
				// with its timer reset to 0. ui.initialiseState is cleared again, so the switch
				// made above does not start the target state's load block on the next call.
				if(ui.inGameCustPopUpRequested == true)
				{
					ui.inGameCustPopUpRequested = false;
					
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 37; //custom popup for all new custom popup alerts
					ui.uiCountUpTimer=0.0f;
					ui.initialiseState = false;
				}
			}
		}
	}
	//End free agents screen
}

/*
 * Loads and draws the pre-match screen for the user's next competition fixture, and lets the user
 * pick jerseys, squads and strategies before starting the match as a plain or 3D simulation. On
 * the call where ui.initialiseState is set, it reads leagues, conferences, divisions, the fixture,
 * both teams, their players, squads, jerseys, strategies and coaches from the database into named
 * slots of ui.dataTable and ui.playerTable. Every later call finds those tables again by name and
 * redraws the page from them. Team rows come back in city order, so a flip flag maps them onto
 * home and away before anything is drawn. Clicks change selectedRow values and the selection
 * fields of the team rows, and these are written back to the teams table when a simulation starts
 * or when the screen state changes.
 */
using System;
using System.Collections;
using UnityEngine;

	public partial class uiMainLoop : MonoBehaviour
	{

	/// <summary>
	/// Each call is one pass of an immediate-mode GUI screen: a load block guarded by
	/// ui.initialiseState, then drawing and input handling that run on every call. Everything after
	/// the load block reads tables the load block filled, so the load must have run at least once
	/// for this screen before drawing can work. The state switch at the end sets initialiseState
	/// again, so whichever screen runs next reloads its own data.
	/// </summary>
	void MatchCompScreenOld () 
		{
		// Load block. The flag is cleared first, so every later call skips straight to drawing
		// until a state change sets it again.
		if (ui.initialiseState) 
			{
			ui.initialiseState = false;
			// Cached once per load, so the count is not recomputed on every drawing pass.
			ui.emailsTotUnread = getUnreadEmailCount();
			if (ui.isLiveGame) 
				{
				ui.currLeagueID = ui.GRMuserLeagueID;  // need to set league to the one that the live game being played is in for the contenders to be correct in store_schedule
				}
			ui.recentMessageID = 0;
			ui.currLeagueID = ui.userLeagueID;
			// Season and round are derived from the league chosen just above, and both feed the
			// fixture query below; changing currLeagueID later in the load does not change them.
			ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
			ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
			// Cleared on entry and set again only when the user's selected squad has an empty
			// slot, so a warning left over from an earlier visit never shows.
			ui.showUnselectedPlayersPopup = false;
			ui.menu1SelectedItemIndex = 6;  // league
			ui.menu2SelectedItemIndex = 0;  // schedule
			// Scroll positions are reset so the page and every list open at their top.
			ui.scrollViewVector = Vector2.zero;
			// Content height starts at the viewport height; the drawing code replaces it with the
			// real page bottom before the scroll view ends.
			ui.uiTotContentRect.height = ui.uiRect.height;
			// Every table's own scroll offset is reset, including tables that this load is about
			// to overwrite.
			for	(int tablec=0; tablec<ui.dataTable.Length; tablec++)
				{	
				ui.dataTable[tablec].scrollViewVector = Vector2.zero;
				}
			ui.flipPlayerCard = true;
			ui.canflipPlayerCard = false;
	
			// tablenum is the ui.dataTable slot being filled. Slots 0 to 4 are set directly, and
			// every table after that takes the next slot by incrementing, so the order of the
			// blocks below fixes each later table's position.
			int tablenum = 0;
			System.Collections.ArrayList queryans;
			ArrayList tempal;
			int ii = 0;
			string querystring;
		
			// list of all comps
			querystring = "SELECT leagueID, name FROM leaguedetials;";
                                    
			queryans = new System.Collections.ArrayList ();
			// The result is a list of rows, each row itself an ArrayList of column values in
			// SELECT order; that is why each index used below matches the column's position in the
			// query text. A column whose text is not a number makes Convert throw and stops the
			// load part-way.
			queryans = ui.db.BasicQueryReturnArrayList (querystring);
			// An empty result leaves slot 0 exactly as an earlier load left it, name and rows
			// included.
			if (queryans.Count > 0)
				{
				tablenum = 0;
				// Later code finds tables by this name rather than by slot, so the string must
				// match the lookups exactly.
				ui.dataTable[tablenum].name = "allcomps";
				ui.dataTable[tablenum].numrows = queryans.Count;
				ui.dataTable[tablenum].selectedRow = 0;
				// A fresh row array on every load; each row's int and string arrays are allocated
				// inside the loop because their sizes differ from table to table.
				ui.dataTable[tablenum].dataRow = new tableRow[ui.dataTable[tablenum].numrows];
			            
				for (int rowc=0; rowc<queryans.Count; rowc++)
					{
					tempal = new System.Collections.ArrayList ();
					tempal = (System.Collections.ArrayList)queryans[rowc];
					ui.dataTable[tablenum].dataRow[rowc].intdata = new int[2];
					ui.dataTable[tablenum].dataRow[rowc].stringdata = new string[1];
					// intdata[0] is the leagueID that the team label lookups join on;
					// stringdata[0] is the league name shown as a team's competition.
					ui.dataTable[tablenum].dataRow[rowc].intdata[0] = System.Convert.ToInt32((tempal[0]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[1] = 1;  // used for storing whether it is selected (1 is yes)
					ui.dataTable[tablenum].dataRow[rowc].stringdata[0] = tempal[1].ToString();
					}
			
				// selectedRow moves to the first row whose leagueID is 1; with no such row it
				// stays at 0.
				for (int rowc=0; rowc<ui.dataTable[tablenum].numrows; rowc++)
					{
					if (ui.dataTable[tablenum].dataRow[rowc].intdata[0]==1)  // put in 1 for now
						{
						ui.dataTable[tablenum].selectedRow = rowc;
						break;
						}
					}
				}	
		
			// conferences
			querystring = "SELECT leagueID, conferenceID, name FROM conferencenames;";


			queryans = new System.Collections.ArrayList ();
			queryans = ui.db.BasicQueryReturnArrayList (querystring);
			if (queryans.Count > 0)
				{
				// Slot 1 holds leagueID in intdata[0], conferenceID in intdata[1] and the name in
				// stringdata[0]. The team lookup compares both IDs before taking a name.
				tablenum = 1;
				ui.dataTable[tablenum].name = "allconferences";
				ui.dataTable[tablenum].numrows = queryans.Count;
				ui.dataTable[tablenum].selectedRow = 0;
				ui.dataTable[tablenum].dataRow = new tableRow[ui.dataTable[tablenum].numrows];
			            
				for (int rowc=0; rowc<queryans.Count; rowc++)
					{
					tempal = new System.Collections.ArrayList ();
					tempal = (System.Collections.ArrayList)queryans[rowc];
					ui.dataTable[tablenum].dataRow[rowc].intdata = new int[2];
					ui.dataTable[tablenum].dataRow[rowc].stringdata = new string[1];
					ui.dataTable[tablenum].dataRow[rowc].intdata[0] = System.Convert.ToInt32((tempal[0]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[1] = System.Convert.ToInt32((tempal[1]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].stringdata[0] = tempal[2].ToString();
					}	
				}
			
			// divisions			
			querystring = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			
			
			queryans = new System.Collections.ArrayList ();
			queryans = ui.db.BasicQueryReturnArrayList (querystring);
			if (queryans.Count > 0)
				{
				// Slot 2 keys each division on leagueID, conferenceID and divisionID in
				// intdata[0..2]; a team's division name is found only when all three match.
				tablenum = 2;
				ui.dataTable[tablenum].name = "alldivisions";
				ui.dataTable[tablenum].numrows = queryans.Count;
				ui.dataTable[tablenum].selectedRow = 0;
				ui.dataTable[tablenum].dataRow = new tableRow[ui.dataTable[tablenum].numrows];
			            
				for (int rowc=0; rowc<queryans.Count; rowc++)
					{
					tempal = new System.Collections.ArrayList ();
					tempal = (System.Collections.ArrayList)queryans[rowc];
					ui.dataTable[tablenum].dataRow[rowc].intdata = new int[3];
					ui.dataTable[tablenum].dataRow[rowc].stringdata = new string[1];
					ui.dataTable[tablenum].dataRow[rowc].intdata[0] = System.Convert.ToInt32((tempal[0]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[1] = System.Convert.ToInt32((tempal[1]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[2] = System.Convert.ToInt32((tempal[2]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].stringdata[0] = tempal[3].ToString();
					}	
				}
			
			// latest league match schedule
			querystring = "SELECT matchID, leagueID, hometeamID, awayteamID, matchtype, seasonnum, roundnum " + 
					"FROM matchschedule " + 
					"WHERE leagueID = " + ui.currLeagueID.ToString() + " AND " + 
					"(hometeamID = " + ui.userTeamID.ToString() + " OR awayteamID = " + ui.userTeamID.ToString() + ") AND " + 
					"seasonnum = " + ui.currSeasonNum.ToString() + " AND " + 
					"roundnum = " + ui.currRoundNum.ToString() + " " + 
					"ORDER BY matchID LIMIT 1;";
			
			queryans = new System.Collections.ArrayList ();
			// Only the first fixture by matchID for the user's team in the current season and
			// round of currLeagueID is kept, so at most one row comes back.
			queryans = ui.db.BasicQueryReturnArrayList (querystring);
			
			// Slot 3 always receives its name and a zero row count, even when the query returns
			// nothing, so the fixture table is marked empty instead of keeping an earlier load's
			// count.
			tablenum = 3;
			ui.dataTable[tablenum].name = "matchschedule";
			ui.dataTable[tablenum].numrows = 0;
			if (queryans.Count > 0)
				{
				ui.dataTable[tablenum].numrows = queryans.Count;
				ui.dataTable[tablenum].selectedRow = 0;
				ui.dataTable[tablenum].dataRow = new tableRow[ui.dataTable[tablenum].numrows];
			            
				for (int rowc=0; rowc<queryans.Count; rowc++)
					{
					tempal = new System.Collections.ArrayList ();
					tempal = (System.Collections.ArrayList)queryans[rowc];
					// intdata mirrors the SELECT: 0 matchID, 1 leagueID, 2 hometeamID, 3
					// awayteamID, 4 matchtype, 5 seasonnum, 6 roundnum. Index 2 later decides
					// which displayed team is at home, and index 0 identifies the user's fixture
					// when the simulation starts.
					ui.dataTable[tablenum].dataRow[rowc].intdata = new int[7];
	                				
					ui.dataTable[tablenum].dataRow[rowc].intdata[0] = System.Convert.ToInt32((tempal[0]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[1] = System.Convert.ToInt32((tempal[1]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[2] = System.Convert.ToInt32((tempal[2]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[3] = System.Convert.ToInt32((tempal[3]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[4] = System.Convert.ToInt32((tempal[4]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[5] = System.Convert.ToInt32((tempal[5]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[6] = System.Convert.ToInt32((tempal[6]).ToString());
					}	
				}
		
			// home and away teams
			int matchscheduleTableRef = 0;
			// Finds the fixture slot by name; if no table carries that name the reference stays 0.
			for (int rowc=0; rowc<ui.dataTable.Length; rowc++)
				{
				if (ui.dataTable[rowc].name == "matchschedule")
					{
					matchscheduleTableRef = rowc;
					break;
					}	
				}
		
			// Loads both sides of the fixture from its home and away IDs. Rows are ordered by
			// teamcity, not by home and away, so row 0 may be either side; the drawing code works
			// out which is which by comparing IDs.
			querystring = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, " +
					"members_level, training_level, gym_level, scouting_level, academy_level, medical_level, " + 
					"marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, " + 
					"coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, " + 
					"flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, " +
					"stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, " +
					"scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, " +
					"stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, " +
					"scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, " +
					"selected_squad_num, selected_strat_num, selected_strat_num_catchup, team_logo_file " +
					"FROM teams " + 
					"WHERE teamid = " + ui.dataTable[matchscheduleTableRef].dataRow[0].intdata[2].ToString() + " OR " + 
					"teamid = " + ui.dataTable[matchscheduleTableRef].dataRow[0].intdata[3].ToString() + " " + 
					"ORDER BY teamcity;";
			queryans = new System.Collections.ArrayList ();
			queryans = ui.db.BasicQueryReturnArrayList (querystring);
			if (queryans.Count > 0)
				{
				tablenum = 4;
				ui.dataTable[tablenum].name = "displayteams";
				// Later code reads rows 0 and 1 of this table directly, so a normal fixture is
				// expected to yield two rows.
				ui.dataTable[tablenum].numrows = queryans.Count;
				ui.dataTable[tablenum].selectedRow = 0;
				ui.dataTable[tablenum].dataRow = new tableRow[ui.dataTable[tablenum].numrows];
			            
				for (int rowc=0; rowc<queryans.Count; rowc++)
					{
					tempal = new System.Collections.ArrayList ();
					tempal = (System.Collections.ArrayList)queryans[rowc];
					// Row layout: intdata holds IDs, levels and selections, with coachid at 13,
					// flagstyle at 14, flagfromfile at 15, the alter-time and alter-direction
					// columns at 16 to 31, and the selected squad, normal strategy and catch-up
					// strategy numbers at 32, 33 and 34. floatdata holds the five ovr values at 0
					// to 4, funds at 5 and nine flag colour channels at 6 to 14. stringdata holds
					// city, name, funds text, competition, conference, division, country, flag
					// file and logo file.
					ui.dataTable[tablenum].dataRow[rowc].intdata = new int[35];
					ui.dataTable[tablenum].dataRow[rowc].floatdata = new float[15];
					ui.dataTable[tablenum].dataRow[rowc].stringdata = new string[11];
					// textures[0] is the flag, either from a file or generated; textures[1] is the
					// logo and stays null when no logo resource exists. The header and grid check
					// textures[1] for null to choose between the two.
					ui.dataTable[tablenum].dataRow[rowc].textures = new Texture2D[2];
					
					// unload un-used textures
					for (int txc=0; txc<ui.dataTable[tablenum].dataRow[rowc].textures.Length; txc++)
						{
						// Each pass nulls one slot and asks Unity to unload assets that nothing
						// references any more, which releases textures dropped by an earlier load.
						ui.dataTable[tablenum].dataRow[rowc].textures[txc] = null;
						Resources.UnloadUnusedAssets();
						}
						
					// intdata[0] is teamid, the key used by every later per-team query and by the
					// home and away comparison.
					ui.dataTable[tablenum].dataRow[rowc].intdata[0] = System.Convert.ToInt32((tempal[0]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[1] = System.Convert.ToInt32((tempal[1]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[2] = System.Convert.ToInt32((tempal[2]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[3] = System.Convert.ToInt32((tempal[3]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[4] = System.Convert.ToInt32((tempal[7]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[5] = System.Convert.ToInt32((tempal[8]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[6] = System.Convert.ToInt32((tempal[9]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[7] = System.Convert.ToInt32((tempal[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[8] = System.Convert.ToInt32((tempal[11]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[9] = System.Convert.ToInt32((tempal[12]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[10] = System.Convert.ToInt32((tempal[13]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[11] = System.Convert.ToInt32((tempal[14]).ToString());
					// coachid goes to intdata[13]; both the coaches query and the coach lookup for
					// the lineup grid read it from there.
					ui.dataTable[tablenum].dataRow[rowc].intdata[13] = System.Convert.ToInt32((tempal[21]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[14] = System.Convert.ToInt32((tempal[22]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[15] = System.Convert.ToInt32((tempal[23]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[16] = System.Convert.ToInt32((tempal[34]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[17] = System.Convert.ToInt32((tempal[35]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[18] = System.Convert.ToInt32((tempal[36]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[19] = System.Convert.ToInt32((tempal[37]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[20] = System.Convert.ToInt32((tempal[38]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[21] = System.Convert.ToInt32((tempal[39]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[22] = System.Convert.ToInt32((tempal[40]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[23] = System.Convert.ToInt32((tempal[41]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[24] = System.Convert.ToInt32((tempal[42]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[25] = System.Convert.ToInt32((tempal[43]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[26] = System.Convert.ToInt32((tempal[44]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[27] = System.Convert.ToInt32((tempal[45]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[28] = System.Convert.ToInt32((tempal[46]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[29] = System.Convert.ToInt32((tempal[47]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[30] = System.Convert.ToInt32((tempal[48]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[31] = System.Convert.ToInt32((tempal[49]).ToString());
					// The three stored selections land in intdata[32] to [34]. The squad and
					// strategy lists pick their starting rows from these values, clicks write new
					// values back here, and the sim button saves them to the teams table.
					ui.dataTable[tablenum].dataRow[rowc].intdata[32] = System.Convert.ToInt32((tempal[50]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].intdata[33] = System.Convert.ToInt32((tempal[51]).ToString());					
					ui.dataTable[tablenum].dataRow[rowc].intdata[34] = System.Convert.ToInt32((tempal[52]).ToString());
					// The logo file name is used as a path under the teamlogos Resources folder.
					ui.dataTable[tablenum].dataRow[rowc].stringdata[10] = tempal[53].ToString();
					// When no resource exists at that path, the logo slot stays null and the flag
					// is shown instead.
					if(Resources.Load("teamlogos/" + ui.dataTable[tablenum].dataRow[rowc].stringdata[10])!=null)
						{
						ui.dataTable[tablenum].dataRow[rowc].textures[1] = 
								(Texture2D)Resources.Load("teamlogos/" + ui.dataTable[tablenum].dataRow[rowc].stringdata[10]);
						}
					
	                
					ui.dataTable[tablenum].dataRow[rowc].intdata[12] = 1;  // used for deciding what name to show, team or league
				
					ui.dataTable[tablenum].dataRow[rowc].floatdata[0] = System.Convert.ToSingle((tempal[15]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].floatdata[1] = System.Convert.ToSingle((tempal[16]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].floatdata[2] = System.Convert.ToSingle((tempal[17]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].floatdata[3] = System.Convert.ToSingle((tempal[18]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].floatdata[4] = System.Convert.ToSingle((tempal[19]).ToString());
					// floatdata[5] keeps init_funds as a number, while stringdata[2] holds the
					// same value formatted by floatToCurrencyString with 2 as its second argument.
					ui.dataTable[tablenum].dataRow[rowc].floatdata[5] = System.Convert.ToSingle((tempal[6]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].floatdata[6] = System.Convert.ToSingle((tempal[25]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].floatdata[7] = System.Convert.ToSingle((tempal[26]).ToString());     
					ui.dataTable[tablenum].dataRow[rowc].floatdata[8] = System.Convert.ToSingle((tempal[27]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].floatdata[9] = System.Convert.ToSingle((tempal[28]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].floatdata[10] = System.Convert.ToSingle((tempal[29]).ToString());     
					ui.dataTable[tablenum].dataRow[rowc].floatdata[11] = System.Convert.ToSingle((tempal[30]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].floatdata[12] = System.Convert.ToSingle((tempal[31]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].floatdata[13] = System.Convert.ToSingle((tempal[32]).ToString());     
					ui.dataTable[tablenum].dataRow[rowc].floatdata[14] = System.Convert.ToSingle((tempal[33]).ToString());
					
					ui.dataTable[tablenum].dataRow[rowc].stringdata[0] = tempal[4].ToString();
					ui.dataTable[tablenum].dataRow[rowc].stringdata[1] = tempal[5].ToString();
					float tempvalue1 = System.Convert.ToSingle((tempal[6]).ToString());       
					ui.dataTable[tablenum].dataRow[rowc].stringdata[2] = floatToCurrencyString(tempvalue1, 2);
					// Competition, conference and division names start empty and stay empty when
					// the lookups below find no match.
					ui.dataTable[tablenum].dataRow[rowc].stringdata[3] = string.Empty;
					ui.dataTable[tablenum].dataRow[rowc].stringdata[4] = string.Empty;
					ui.dataTable[tablenum].dataRow[rowc].stringdata[5] = string.Empty;
					ui.dataTable[tablenum].dataRow[rowc].stringdata[6] = tempal[20].ToString();
					ui.dataTable[tablenum].dataRow[rowc].stringdata[7] = string.Empty;
					ui.dataTable[tablenum].dataRow[rowc].stringdata[8] = string.Empty;
					ui.dataTable[tablenum].dataRow[rowc].stringdata[9] = tempal[24].ToString();
					
					// get comp name and other labels
					for (int rowc2=0; rowc2<ui.dataTable.Length; rowc2++)
						{
						if (ui.dataTable[rowc2].name == "allcomps")
							{
							for (int rowc3=0; rowc3<ui.dataTable[rowc2].numrows; rowc3++)
								{
								if (ui.dataTable[rowc2].dataRow[rowc3].intdata[0] == ui.dataTable[tablenum].dataRow[rowc].intdata[1])
									{
									ui.dataTable[tablenum].dataRow[rowc].stringdata[3] = ui.dataTable[rowc2].dataRow[rowc3].stringdata[0];
									break;
									}
								}
							break;
							}
						}

					// A conference name is taken only when both leagueID and conferenceID agree
					// with the team's; the inner break leaves at the first full match and the
					// outer break after the one table has been scanned.
					for (int rowc2=0; rowc2<ui.dataTable.Length; rowc2++)
						{
						if (ui.dataTable[rowc2].name == "allconferences")
							{
							for (int rowc3=0; rowc3<ui.dataTable[rowc2].numrows; rowc3++)
								{
								if (ui.dataTable[rowc2].dataRow[rowc3].intdata[0] == ui.dataTable[tablenum].dataRow[rowc].intdata[1])
									{
									if (ui.dataTable[rowc2].dataRow[rowc3].intdata[1] == ui.dataTable[tablenum].dataRow[rowc].intdata[2])
										{
										ui.dataTable[tablenum].dataRow[rowc].stringdata[4] = ui.dataTable[rowc2].dataRow[rowc3].stringdata[0];
										break;
										}
									}
								}
							break;
							}
						}
				
					// Division names need leagueID, conferenceID and divisionID all equal.
					// Example: a team with league 2, conference 1, division 3 takes the name from
					// the row holding 2, 1, 3, and a row holding 1, 1, 3 is passed over.
					for (int rowc2=0; rowc2<ui.dataTable.Length; rowc2++)
						{
						if (ui.dataTable[rowc2].name == "alldivisions")
							{
							for (int rowc3=0; rowc3<ui.dataTable[rowc2].numrows; rowc3++)
								{
								if (ui.dataTable[rowc2].dataRow[rowc3].intdata[0] == ui.dataTable[tablenum].dataRow[rowc].intdata[1])
									{
									if (ui.dataTable[rowc2].dataRow[rowc3].intdata[1] == ui.dataTable[tablenum].dataRow[rowc].intdata[2])
										{
										if (ui.dataTable[rowc2].dataRow[rowc3].intdata[2] == ui.dataTable[tablenum].dataRow[rowc].intdata[3])
											{
											ui.dataTable[tablenum].dataRow[rowc].stringdata[5] = ui.dataTable[rowc2].dataRow[rowc3].stringdata[0];
											break;
											}
										}
									}
								}
							break;
							}
						}
					
				    
					bool hasuiaccess = false;
					// always has ui access
					hasuiaccess = true;
				
					if (hasuiaccess)
						{
						ui.dataTable[tablenum].dataRow[rowc].intdata[12] = 1;
						}
					else
						{
						ui.dataTable[tablenum].dataRow[rowc].intdata[12] = 0;
						}
				
					// logos
					bool usegen = true;
						usegen = true;
			
					if (usegen)
						{
						bool showResFlag = false;
					
						// The flag file path is the game folder, then images/, then the flagfile
						// column.
						string tempstr = ui.currGamePath + "images/" + ui.dataTable[tablenum].dataRow[rowc].stringdata[9];
						// A file flag is tried only when flagfromfile is 1 and the file exists on
						// disk; otherwise the flag is generated from its style and colours.
						if ((ui.dataTable[tablenum].dataRow[rowc].intdata[15] == 1) &&
								(System.IO.File.Exists(tempstr)))
							{
							showResFlag = true;
							string urlstr = "file:///";
							WWW tempWWW = new WWW(urlstr + tempstr);
							int timeoutms = 100;
							int ms = 0;
							// Blocking wait: each pass sleeps 1 ms and adds 1 to ms, so after 100
							// passes the loop gives up, holding this call for roughly 100 ms plus
							// timer slack per team in the worst case.
							while ((tempWWW.isDone == false) && (ms<timeoutms))
								{
								int increment = 1;
								System.Threading.Thread.Sleep(increment);
								ms = ms + increment;	
								}
							if (tempWWW.isDone)
								{
								// The texture is taken from the finished request only after isDone
								// reports completion.
								ui.dataTable[tablenum].dataRow[rowc].textures[0] = tempWWW.texture;
				               	 	}
				               	 else
				               	 	{
				               	 	// A load still running at timeout counts as no file, so the
				               	 	// generated flag is used instead.
				               	 	showResFlag = false;
				               	 	}
							}
					
						if (!showResFlag)
							{
							
							// The generated flag uses flagstyle from intdata[14] and the primary,
							// secondary and tertiary colours from floatdata[6..14], each with
							// alpha fixed at 1.
							int flagStyle = ui.dataTable[tablenum].dataRow[rowc].intdata[14];		// flags
							Color primFlagColour = new Color(ui.dataTable[tablenum].dataRow[rowc].floatdata[6], ui.dataTable[tablenum].dataRow[rowc].floatdata[7], 
															ui.dataTable[tablenum].dataRow[rowc].floatdata[8], 1.0f);
							Color secFlagColour = new Color(ui.dataTable[tablenum].dataRow[rowc].floatdata[9], ui.dataTable[tablenum].dataRow[rowc].floatdata[10], 
															ui.dataTable[tablenum].dataRow[rowc].floatdata[11], 1.0f);
							Color tertFlagColour = new Color(ui.dataTable[tablenum].dataRow[rowc].floatdata[12], ui.dataTable[tablenum].dataRow[rowc].floatdata[13], 
															ui.dataTable[tablenum].dataRow[rowc].floatdata[14], 1.0f);
						
							ui.dataTable[tablenum].dataRow[rowc].textures[0] = GenerateTeamFlag(flagStyle, primFlagColour, secFlagColour, tertFlagColour, true);
							}	
						
						}
					}
				
				// Row 0 is preselected; the header falls back to this selection when the user's
				// team is not part of the fixture.
				ui.dataTable[tablenum].selectedRow = 0;
				}
			
			int displayteamsRef = 0;
			for (int rowc=0; rowc<ui.dataTable.Length; rowc++)
				{
				if (ui.dataTable[rowc].name == "displayteams")
					{
					displayteamsRef = rowc;
					break;
					}	
				}
		
			// load players of both teams in match
			if (ui.dataTable[displayteamsRef].numrows > 0)
				{
				// Players load into ui.playerTable in the same order as the team rows, so player
				// table 0 belongs to team row 0; the squad name lookup depends on this pairing.
				for (int teamc=0; teamc<ui.dataTable[displayteamsRef].numrows; teamc++)
					{
					ii = teamc;
			
					// Named playersteam1 and playersteam2, the names the squad loader searches
					// for.
					ui.playerTable[ii].name = "playersteam" + (teamc+1).ToString();
					ui.playerTable[ii].numPlayers = 0;
					// -1 marks no player selected; it becomes 0 once at least one player has
					// loaded.
					ui.playerTable[ii].selectedRow = -1;
				
					string teamtriggerstr = string.Empty;
					teamtriggerstr = "teamid = " + ui.dataTable[displayteamsRef].dataRow[teamc].intdata[0].ToString() + " ";

					// One long SELECT whose column order fixes every index used below; adding or
					// moving a column means renumbering every read after it. Rows come back sorted
					// by surname.
					querystring = "SELECT playerid, teamid, firstname, surname, trycelebration," + 
							"age, height, weight, speed, acceleration, awareness, discipline, fitness," + 
		                    "tackling, agility, elusiveness, fend, breaktackle, strength, handling," + 
							"highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form," + 
							"passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership," +
		                    "ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT," + 
		                    "tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT," + 
							"highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT," + 
							"passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT," + 
							"ovr, emv, country, retirementage, prefposid, " +
							"contractrenewsetting, contractweeksremaining, physicaltrainingsetting," +
							"skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, " +
							"listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, " +
							"superbootOVR, ruckOVR, scrumOVR, lineoutOVR, " +
							"skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, " +
							"hasHair, hairColor, hair, wrinkles, stubble, beard, " + 
							"curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, " +
							"curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, " +
							"curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, " +
							"curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, " +
							"curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, " +
							"curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, " +
							"curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, " +
							"all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, " +
							"all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, " +
							"all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, " +
							"all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, " + 
							"all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, " +
							"all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, " +
							"international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, " +
							"international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, " + 
							"international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, " +
							"international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, " +
							"international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, " +
							"international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, " +
							"singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, " +
							"singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, " +
							"singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, " +
							"singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, " +
							"singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, " +
							"singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, " + 
							"skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining " + 
							"FROM players WHERE " + 
							teamtriggerstr +
							"ORDER BY surname;";
			
					queryans = new System.Collections.ArrayList ();
					queryans = ui.db.BasicQueryReturnArrayList (querystring);
					if (queryans.Count > 0)
						{
						ui.playerTable[ii].numPlayers = queryans.Count;
						ui.playerTable[ii].players = new playerData[ui.playerTable[ii].numPlayers];
						ui.playerTable[ii].selectedRow = 0;
			    	        
						for (int rowc=0; rowc<queryans.Count; rowc++)
							{
							tempal = new System.Collections.ArrayList ();
							tempal = (System.Collections.ArrayList)queryans[rowc];
						
						
							// Column groups by index: 0 to 4 identity and celebration, 5 to 33
							// current attributes, 34 to 62 initial attributes, 63 to 83 value,
							// contract, training settings and role ratings, 84 to 101 appearance,
							// then four stat blocks of 42 columns each for current season, all
							// seasons, international and single-game highs, and 270 to 278
							// training gains, image file and injury.
							ui.playerTable[ii].players[rowc].ID = System.Convert.ToInt32((tempal[0]).ToString());
							
							ui.playerTable[ii].players[rowc].leagueTeamID = System.Convert.ToInt32((tempal[1]).ToString());
							ui.playerTable[ii].players[rowc].firstname  = tempal[2].ToString();
							ui.playerTable[ii].players[rowc].lastname  = tempal[3].ToString();
							ui.playerTable[ii].players[rowc].trycelebration = System.Convert.ToInt32((tempal[4]).ToString());
							ui.playerTable[ii].players[rowc].attributes.age = System.Convert.ToInt32((tempal[5]).ToString());
							ui.playerTable[ii].players[rowc].attributes.height = System.Convert.ToSingle((tempal[6]).ToString());
							ui.playerTable[ii].players[rowc].attributes.weight = System.Convert.ToSingle((tempal[7]).ToString());
							ui.playerTable[ii].players[rowc].attributes.speed = System.Convert.ToSingle((tempal[8]).ToString());
							ui.playerTable[ii].players[rowc].attributes.acceleration = System.Convert.ToSingle((tempal[9]).ToString());
							ui.playerTable[ii].players[rowc].attributes.awareness = System.Convert.ToSingle((tempal[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE]).ToString());
							ui.playerTable[ii].players[rowc].attributes.discipline = System.Convert.ToSingle((tempal[11]).ToString());
							ui.playerTable[ii].players[rowc].attributes.fitness = System.Convert.ToSingle((tempal[12]).ToString());
							ui.playerTable[ii].players[rowc].attributes.tackling = System.Convert.ToSingle((tempal[13]).ToString());
							ui.playerTable[ii].players[rowc].attributes.agility = System.Convert.ToSingle((tempal[14]).ToString());
							ui.playerTable[ii].players[rowc].attributes.elusiveness = System.Convert.ToSingle((tempal[15]).ToString());
							ui.playerTable[ii].players[rowc].attributes.fend = System.Convert.ToSingle((tempal[16]).ToString());
							ui.playerTable[ii].players[rowc].attributes.breaktackle = System.Convert.ToSingle((tempal[17]).ToString());
							ui.playerTable[ii].players[rowc].attributes.strength = System.Convert.ToSingle((tempal[18]).ToString());
							ui.playerTable[ii].players[rowc].attributes.handling = System.Convert.ToSingle((tempal[19]).ToString());
							ui.playerTable[ii].players[rowc].attributes.highball = System.Convert.ToSingle((tempal[20]).ToString());
							ui.playerTable[ii].players[rowc].attributes.lineoutjumping = System.Convert.ToSingle((tempal[21]).ToString());
					        ui.playerTable[ii].players[rowc].attributes.lineoutthrow = System.Convert.ToSingle((tempal[22]).ToString());
							ui.playerTable[ii].players[rowc].attributes.rucking = System.Convert.ToSingle((tempal[23]).ToString());
							ui.playerTable[ii].players[rowc].attributes.scrummaging = System.Convert.ToSingle((tempal[24]).ToString());
							ui.playerTable[ii].players[rowc].attributes.form = System.Convert.ToSingle((tempal[25]).ToString());
							ui.playerTable[ii].players[rowc].attributes.passing = System.Convert.ToSingle((tempal[26]).ToString());
							ui.playerTable[ii].players[rowc].attributes.kicking = System.Convert.ToSingle((tempal[27]).ToString());
							ui.playerTable[ii].players[rowc].attributes.goalkicking = System.Convert.ToSingle((tempal[28]).ToString());
							ui.playerTable[ii].players[rowc].attributes.finesse = System.Convert.ToSingle((tempal[29]).ToString());
							ui.playerTable[ii].players[rowc].attributes.injury = System.Convert.ToSingle((tempal[30]).ToString());
							ui.playerTable[ii].players[rowc].attributes.offloads = System.Convert.ToSingle((tempal[31]).ToString());
							ui.playerTable[ii].players[rowc].attributes.bodyfat = System.Convert.ToSingle((tempal[32]).ToString());
							ui.playerTable[ii].players[rowc].attributes.leadership = System.Convert.ToSingle((tempal[33]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.age = System.Convert.ToInt32((tempal[34]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.height = System.Convert.ToSingle((tempal[35]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.weight = System.Convert.ToSingle((tempal[36]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.speed = System.Convert.ToSingle((tempal[37]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.acceleration = System.Convert.ToSingle((tempal[38]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.awareness = System.Convert.ToSingle((tempal[39]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.discipline = System.Convert.ToSingle((tempal[40]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.fitness = System.Convert.ToSingle((tempal[41]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.tackling = System.Convert.ToSingle((tempal[42]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.agility = System.Convert.ToSingle((tempal[43]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.elusiveness = System.Convert.ToSingle((tempal[44]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.fend = System.Convert.ToSingle((tempal[45]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.breaktackle = System.Convert.ToSingle((tempal[46]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.strength = System.Convert.ToSingle((tempal[47]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.handling = System.Convert.ToSingle((tempal[48]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.highball = System.Convert.ToSingle((tempal[49]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.lineoutjumping = System.Convert.ToSingle((tempal[_MIN_TOT_FREE_AGENTS]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.lineoutthrow = System.Convert.ToSingle((tempal[51]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.rucking = System.Convert.ToSingle((tempal[52]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.scrummaging = System.Convert.ToSingle((tempal[53]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.form = System.Convert.ToSingle((tempal[54]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.passing = System.Convert.ToSingle((tempal[55]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.kicking = System.Convert.ToSingle((tempal[56]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.goalkicking = System.Convert.ToSingle((tempal[57]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.finesse = System.Convert.ToSingle((tempal[58]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.injury = System.Convert.ToSingle((tempal[59]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.offloads = System.Convert.ToSingle((tempal[60]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.bodyfat = System.Convert.ToSingle((tempal[61]).ToString());
							ui.playerTable[ii].players[rowc].attributesInit.leadership = System.Convert.ToSingle((tempal[62]).ToString());
							ui.playerTable[ii].players[rowc].ovr = System.Convert.ToSingle((tempal[63]).ToString());
							ui.playerTable[ii].players[rowc].emv = System.Convert.ToSingle((tempal[64]).ToString());
							ui.playerTable[ii].players[rowc].country = tempal[65].ToString();
							ui.playerTable[ii].players[rowc].reitrementAge = System.Convert.ToInt32((tempal[66]).ToString());
							ui.playerTable[ii].players[rowc].prefposID = System.Convert.ToInt32((tempal[67]).ToString());
							ui.playerTable[ii].players[rowc].contractrenewsetting = System.Convert.ToInt32((tempal[68]).ToString());
							ui.playerTable[ii].players[rowc].contractweeksremaining = System.Convert.ToInt32((tempal[69]).ToString());
							ui.playerTable[ii].players[rowc].physicaltrainingsetting = System.Convert.ToInt32((tempal[70]).ToString());
							ui.playerTable[ii].players[rowc].skilltrainingsetting = System.Convert.ToInt32((tempal[71]).ToString());
							ui.playerTable[ii].players[rowc].focustrainingsetting = System.Convert.ToInt32((tempal[72]).ToString());
							ui.playerTable[ii].players[rowc].weighttrainingsetting = System.Convert.ToInt32((tempal[73]).ToString());
							ui.playerTable[ii].players[rowc].weeklypay = System.Convert.ToSingle((tempal[74]).ToString());
							ui.playerTable[ii].players[rowc].listedfortransfer = System.Convert.ToInt32((tempal[_PLAYERS_IN_DRAFT]).ToString());
							ui.playerTable[ii].players[rowc].spaceAttackOVR = System.Convert.ToSingle((tempal[76]).ToString());
							ui.playerTable[ii].players[rowc].powerAttackOVR = System.Convert.ToSingle((tempal[77]).ToString());
							ui.playerTable[ii].players[rowc].defenseOVR = System.Convert.ToSingle((tempal[78]).ToString());
							ui.playerTable[ii].players[rowc].playmakerOVR = System.Convert.ToSingle((tempal[79]).ToString());
							ui.playerTable[ii].players[rowc].superbootOVR = System.Convert.ToSingle((tempal[80]).ToString());
							ui.playerTable[ii].players[rowc].ruckOVR = System.Convert.ToSingle((tempal[81]).ToString());
							ui.playerTable[ii].players[rowc].scrumOVR = System.Convert.ToSingle((tempal[82]).ToString());
							ui.playerTable[ii].players[rowc].lineoutOVR = System.Convert.ToSingle((tempal[83]).ToString());
							ui.playerTable[ii].players[rowc].appearance.skinColor = System.Convert.ToInt32((tempal[84]).ToString());
							ui.playerTable[ii].players[rowc].appearance.baseNum = System.Convert.ToInt32((tempal[85]).ToString());
							ui.playerTable[ii].players[rowc].appearance.face = System.Convert.ToInt32((tempal[86]).ToString());
							ui.playerTable[ii].players[rowc].appearance.lips = System.Convert.ToInt32((tempal[87]).ToString());
							ui.playerTable[ii].players[rowc].appearance.lipsPosVert = System.Convert.ToSingle((tempal[88]).ToString());
							ui.playerTable[ii].players[rowc].appearance.ears = System.Convert.ToInt32((tempal[89]).ToString());
							ui.playerTable[ii].players[rowc].appearance.eyeColor = System.Convert.ToInt32((tempal[90]).ToString());
							ui.playerTable[ii].players[rowc].appearance.eyes = System.Convert.ToInt32((tempal[91]).ToString());
							ui.playerTable[ii].players[rowc].appearance.eyesPosVert = System.Convert.ToSingle((tempal[92]).ToString());
							ui.playerTable[ii].players[rowc].appearance.eyebrows = System.Convert.ToInt32((tempal[93]).ToString());
							ui.playerTable[ii].players[rowc].appearance.nose = System.Convert.ToInt32((tempal[94]).ToString());
							ui.playerTable[ii].players[rowc].appearance.nosePosVert = System.Convert.ToSingle((tempal[95]).ToString());
							ui.playerTable[ii].players[rowc].appearance.hasHair = System.Convert.ToInt32((tempal[96]).ToString());
							ui.playerTable[ii].players[rowc].appearance.hairColor = System.Convert.ToInt32((tempal[97]).ToString());
							ui.playerTable[ii].players[rowc].appearance.hair = System.Convert.ToInt32((tempal[98]).ToString());
							ui.playerTable[ii].players[rowc].appearance.wrinkles = System.Convert.ToInt32((tempal[99]).ToString());
							ui.playerTable[ii].players[rowc].appearance.stubble = System.Convert.ToInt32((tempal[100]).ToString());
							ui.playerTable[ii].players[rowc].appearance.beard = System.Convert.ToInt32((tempal[101]).ToString());
							// Stat counters convert with ToUInt16, which throws on a negative
							// value or one above 65535; in every block RM converts with ToInt32
							// and PR with ToSingle.
							ui.playerTable[ii].players[rowc].statsCurrSeason.P = System.Convert.ToUInt16((tempal[102]).ToString());
							ui.playerTable[ii].players[rowc].statsCurrSeason.MIN = System.Convert.ToUInt16((tempal[103]).ToString());
							ui.playerTable[ii].players[rowc].statsCurrSeason.CR = System.Convert.ToUInt16((tempal[104]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.RM = System.Convert.ToInt32((tempal[105]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.DB = System.Convert.ToUInt16((tempal[106]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.T = System.Convert.ToUInt16((tempal[107]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.TM = System.Convert.ToUInt16((tempal[108]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.TA = System.Convert.ToUInt16((tempal[109]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.PO = System.Convert.ToUInt16((tempal[110]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.PT = System.Convert.ToUInt16((tempal[111]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.IT = System.Convert.ToUInt16((tempal[112]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.FP = System.Convert.ToUInt16((tempal[113]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.O = System.Convert.ToUInt16((tempal[114]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.RJ = System.Convert.ToUInt16((tempal[115]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.RJQ = System.Convert.ToUInt16((tempal[116]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.TF = System.Convert.ToUInt16((tempal[117]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.TC = System.Convert.ToUInt16((tempal[118]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.PF = System.Convert.ToUInt16((tempal[119]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.PC = System.Convert.ToUInt16((tempal[120]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.HE = System.Convert.ToUInt16((tempal[121]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.CS = System.Convert.ToUInt16((tempal[122]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.CA = System.Convert.ToUInt16((tempal[123]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.PS = System.Convert.ToUInt16((tempal[124]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.PA = System.Convert.ToUInt16((tempal[125]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.DG = System.Convert.ToUInt16((tempal[126]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.TR = System.Convert.ToUInt16((tempal[127]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.A = System.Convert.ToUInt16((tempal[128]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.PTS = System.Convert.ToUInt16((tempal[129]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.LJA = System.Convert.ToUInt16((tempal[130]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.LJD = System.Convert.ToUInt16((tempal[131]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.LTA = System.Convert.ToUInt16((tempal[132]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.LTD = System.Convert.ToUInt16((tempal[133]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.LCA = System.Convert.ToUInt16((tempal[134]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.LCD = System.Convert.ToUInt16((tempal[135]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.LHA = System.Convert.ToUInt16((tempal[136]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.LHD = System.Convert.ToUInt16((tempal[137]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.LTO = System.Convert.ToUInt16((tempal[138]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.LT = System.Convert.ToUInt16((tempal[139]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.NS = System.Convert.ToUInt16((tempal[140]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.SPA = System.Convert.ToUInt16((tempal[141]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.SPD = System.Convert.ToUInt16((tempal[142]).ToString());
		                    ui.playerTable[ii].players[rowc].statsCurrSeason.PR = System.Convert.ToSingle((tempal[143]).ToString());
		                    // All-seasons block: the same 42 fields in the same order, starting 42
		                    // columns after the current-season block.
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.P = System.Convert.ToUInt16((tempal[144]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.MIN = System.Convert.ToUInt16((tempal[145]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.CR = System.Convert.ToUInt16((tempal[146]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.RM = System.Convert.ToInt32((tempal[147]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.DB = System.Convert.ToUInt16((tempal[148]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.T = System.Convert.ToUInt16((tempal[149]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.TM = System.Convert.ToUInt16((tempal[150]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.TA = System.Convert.ToUInt16((tempal[151]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.PO = System.Convert.ToUInt16((tempal[152]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.PT = System.Convert.ToUInt16((tempal[153]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.IT = System.Convert.ToUInt16((tempal[154]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.FP = System.Convert.ToUInt16((tempal[155]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.O = System.Convert.ToUInt16((tempal[156]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.RJ = System.Convert.ToUInt16((tempal[157]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.RJQ = System.Convert.ToUInt16((tempal[158]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.TF = System.Convert.ToUInt16((tempal[159]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.TC = System.Convert.ToUInt16((tempal[160]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.PF = System.Convert.ToUInt16((tempal[161]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.PC = System.Convert.ToUInt16((tempal[162]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.HE = System.Convert.ToUInt16((tempal[163]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.CS = System.Convert.ToUInt16((tempal[164]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.CA = System.Convert.ToUInt16((tempal[165]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.PS = System.Convert.ToUInt16((tempal[166]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.PA = System.Convert.ToUInt16((tempal[167]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.DG = System.Convert.ToUInt16((tempal[168]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.TR = System.Convert.ToUInt16((tempal[169]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.A = System.Convert.ToUInt16((tempal[170]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.PTS = System.Convert.ToUInt16((tempal[171]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.LJA = System.Convert.ToUInt16((tempal[172]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.LJD = System.Convert.ToUInt16((tempal[173]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.LTA = System.Convert.ToUInt16((tempal[174]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.LTD = System.Convert.ToUInt16((tempal[175]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.LCA = System.Convert.ToUInt16((tempal[176]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.LCD = System.Convert.ToUInt16((tempal[177]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.LHA = System.Convert.ToUInt16((tempal[178]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.LHD = System.Convert.ToUInt16((tempal[179]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.LTO = System.Convert.ToUInt16((tempal[180]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.LT = System.Convert.ToUInt16((tempal[181]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.NS = System.Convert.ToUInt16((tempal[182]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.SPA = System.Convert.ToUInt16((tempal[183]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.SPD = System.Convert.ToUInt16((tempal[184]).ToString());
		                    ui.playerTable[ii].players[rowc].statsAllSeasons.PR = System.Convert.ToSingle((tempal[185]).ToString());
		                    // International block, another 42 columns further on, field order
		                    // unchanged.
		                    ui.playerTable[ii].players[rowc].statsInternational.P = System.Convert.ToUInt16((tempal[186]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.MIN = System.Convert.ToUInt16((tempal[187]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.CR = System.Convert.ToUInt16((tempal[188]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.RM = System.Convert.ToInt32((tempal[189]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.DB = System.Convert.ToUInt16((tempal[190]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.T = System.Convert.ToUInt16((tempal[191]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.TM = System.Convert.ToUInt16((tempal[192]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.TA = System.Convert.ToUInt16((tempal[193]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.PO = System.Convert.ToUInt16((tempal[194]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.PT = System.Convert.ToUInt16((tempal[195]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.IT = System.Convert.ToUInt16((tempal[196]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.FP = System.Convert.ToUInt16((tempal[197]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.O = System.Convert.ToUInt16((tempal[198]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.RJ = System.Convert.ToUInt16((tempal[199]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.RJQ = System.Convert.ToUInt16((tempal[200]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.TF = System.Convert.ToUInt16((tempal[201]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.TC = System.Convert.ToUInt16((tempal[202]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.PF = System.Convert.ToUInt16((tempal[203]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.PC = System.Convert.ToUInt16((tempal[204]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.HE = System.Convert.ToUInt16((tempal[205]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.CS = System.Convert.ToUInt16((tempal[206]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.CA = System.Convert.ToUInt16((tempal[207]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.PS = System.Convert.ToUInt16((tempal[208]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.PA = System.Convert.ToUInt16((tempal[209]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.DG = System.Convert.ToUInt16((tempal[210]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.TR = System.Convert.ToUInt16((tempal[211]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.A = System.Convert.ToUInt16((tempal[212]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.PTS = System.Convert.ToUInt16((tempal[213]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.LJA = System.Convert.ToUInt16((tempal[214]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.LJD = System.Convert.ToUInt16((tempal[215]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.LTA = System.Convert.ToUInt16((tempal[216]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.LTD = System.Convert.ToUInt16((tempal[217]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.LCA = System.Convert.ToUInt16((tempal[218]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.LCD = System.Convert.ToUInt16((tempal[219]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.LHA = System.Convert.ToUInt16((tempal[220]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.LHD = System.Convert.ToUInt16((tempal[221]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.LTO = System.Convert.ToUInt16((tempal[222]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.LT = System.Convert.ToUInt16((tempal[223]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.NS = System.Convert.ToUInt16((tempal[224]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.SPA = System.Convert.ToUInt16((tempal[225]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.SPD = System.Convert.ToUInt16((tempal[226]).ToString());
		                    ui.playerTable[ii].players[rowc].statsInternational.PR = System.Convert.ToSingle((tempal[227]).ToString());
		                    // Single-game highs, the last 42-column stat block, ending with PR at
		                    // column 269.
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.P = System.Convert.ToUInt16((tempal[228]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.MIN = System.Convert.ToUInt16((tempal[229]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.CR = System.Convert.ToUInt16((tempal[230]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.RM = System.Convert.ToInt32((tempal[231]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.DB = System.Convert.ToUInt16((tempal[232]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.T = System.Convert.ToUInt16((tempal[233]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.TM = System.Convert.ToUInt16((tempal[234]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.TA = System.Convert.ToUInt16((tempal[235]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.PO = System.Convert.ToUInt16((tempal[236]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.PT = System.Convert.ToUInt16((tempal[237]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.IT = System.Convert.ToUInt16((tempal[238]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.FP = System.Convert.ToUInt16((tempal[239]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.O = System.Convert.ToUInt16((tempal[240]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.RJ = System.Convert.ToUInt16((tempal[241]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.RJQ = System.Convert.ToUInt16((tempal[242]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.TF = System.Convert.ToUInt16((tempal[243]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.TC = System.Convert.ToUInt16((tempal[244]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.PF = System.Convert.ToUInt16((tempal[245]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.PC = System.Convert.ToUInt16((tempal[246]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.HE = System.Convert.ToUInt16((tempal[247]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.CS = System.Convert.ToUInt16((tempal[248]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.CA = System.Convert.ToUInt16((tempal[249]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.PS = System.Convert.ToUInt16((tempal[250]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.PA = System.Convert.ToUInt16((tempal[251]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.DG = System.Convert.ToUInt16((tempal[252]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.TR = System.Convert.ToUInt16((tempal[253]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.A = System.Convert.ToUInt16((tempal[254]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.PTS = System.Convert.ToUInt16((tempal[255]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.LJA = System.Convert.ToUInt16((tempal[256]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.LJD = System.Convert.ToUInt16((tempal[257]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.LTA = System.Convert.ToUInt16((tempal[258]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.LTD = System.Convert.ToUInt16((tempal[259]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.LCA = System.Convert.ToUInt16((tempal[260]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.LCD = System.Convert.ToUInt16((tempal[261]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.LHA = System.Convert.ToUInt16((tempal[262]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.LHD = System.Convert.ToUInt16((tempal[263]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.LTO = System.Convert.ToUInt16((tempal[264]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.LT = System.Convert.ToUInt16((tempal[265]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.NS = System.Convert.ToUInt16((tempal[266]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.SPA = System.Convert.ToUInt16((tempal[267]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.SPD = System.Convert.ToUInt16((tempal[268]).ToString());
		                    ui.playerTable[ii].players[rowc].statsSingleGameHigh.PR = System.Convert.ToSingle((tempal[269]).ToString());
		                    // Training gain fractions, previous gains and their settings, then the
		                    // image file and injury fields close the row.
		                    ui.playerTable[ii].players[rowc].uniqueTrainingFracPhysAtt = System.Convert.ToSingle((tempal[270]).ToString());
		                    ui.playerTable[ii].players[rowc].uniqueTrainingFracSkills = System.Convert.ToSingle((tempal[271]).ToString());
		                    ui.playerTable[ii].players[rowc].physicalpreviousgain = System.Convert.ToSingle((tempal[272]).ToString());
		                    ui.playerTable[ii].players[rowc].physicalpreviousgainSetting = System.Convert.ToInt32((tempal[273]).ToString());
		                    ui.playerTable[ii].players[rowc].skillpreviousgain = System.Convert.ToSingle((tempal[274]).ToString());
		                    ui.playerTable[ii].players[rowc].skillpreviousgainSetting = System.Convert.ToInt32((tempal[275]).ToString());
							ui.playerTable[ii].players[rowc].player_image_file = tempal[276].ToString();	
	                        ui.playerTable[ii].players[rowc].injurytype = System.Convert.ToInt32((tempal[277]).ToString());
	                        ui.playerTable[ii].players[rowc].injuryweeksremaining = System.Convert.ToSingle((tempal[278]).ToString());
							
							// Both scratch arrays get five zeroed entries for every loaded player,
							// so no value survives from an earlier load of the same player.
							ui.playerTable[ii].players[rowc].tempintarray1 = new int[5];		// used for storing things like how long the contract has been for
							for (int tempTArc=0; tempTArc<ui.playerTable[ii].players[rowc].tempintarray1.Length; tempTArc++)
								{
								ui.playerTable[ii].players[rowc].tempintarray1[tempTArc] = 0;
								}
							
							ui.playerTable[ii].players[rowc].tempintarray2 = new int[5];		// used for selling player
							for (int tempTArc=0; tempTArc<ui.playerTable[ii].players[rowc].tempintarray2.Length; tempTArc++)
								{
								ui.playerTable[ii].players[rowc].tempintarray2[tempTArc] = 0;
								}
							
		                    ui.playerTable[ii].players[rowc].leagueteamcity = string.Empty;
							ui.playerTable[ii].players[rowc].leagueteamname = string.Empty;
							// Each player with a positive team ID triggers its own teams query for
							// city and name; a player with 0 or less keeps empty strings. Since
							// the player query filters by one team, every player in this table
							// runs the same lookup.
							if (ui.playerTable[ii].players[rowc].leagueTeamID > 0)
								{
								string teamquerystring = "SELECT teamcity, teamname FROM teams WHERE teamid = " + 
										ui.playerTable[ii].players[rowc].leagueTeamID.ToString() + ";";
									
								System.Collections.ArrayList teamqueryans = new System.Collections.ArrayList ();
								teamqueryans = ui.db.BasicQueryReturnArrayList (teamquerystring);
								if (teamqueryans.Count > 0)
									{
									// Only the first matching team row is used.
									ArrayList iiqueryans = new System.Collections.ArrayList ();
									iiqueryans = (System.Collections.ArrayList)teamqueryans[0];
									
									ui.playerTable[ii].players[rowc].leagueteamcity = iiqueryans[0].ToString();
									ui.playerTable[ii].players[rowc].leagueteamname = iiqueryans[1].ToString();
									}
								}
							}
						
						// The avatar is rebuilt for the selected row, 0 here, of each team in
						// turn; after both teams load it shows the first player by surname of the
						// second team row.
						curravatar = null;
		    	        Resources.UnloadUnusedAssets();
			            
		                // A stored 150x150 image under playerimages is preferred;
		                // GenerateAvatarTexNew builds one from the player data when no such
		                // resource exists.
		                if (Resources.Load("playerimages/150x150/" + ui.playerTable[ii].players[ui.playerTable[ii].selectedRow].player_image_file)!=null)
		                    {
		                   	curravatar = (Texture2D)Resources.Load("playerimages/150x150/" + ui.playerTable[ii].players[ui.playerTable[ii].selectedRow].player_image_file) as Texture2D;
        	            	}
            	        else
		                    {
	  		                curravatar = GenerateAvatarTexNew(ui.playerTable[ii].players[ui.playerTable[ii].selectedRow]);
			            	}
						}
					}
				}
		
			// squads for both displayteams
			if (ui.dataTable[displayteamsRef].numrows > 0)
				{
				// Squads per team fill consecutive slots after the team table, named squadsteam1
				// and squadsteam2 in team row order; the home and away mapping swaps them later
				// when needed.
				for (int rowc=0; rowc<ui.dataTable[displayteamsRef].numrows; rowc++)
					{
					querystring = "SELECT squadid, teamid, squadnum, captainID, squadname, prop1ID, hookerID, prop3ID, lock4ID, " + 
							"lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, " + 
							"wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID " + 
							"FROM squadselection WHERE teamid = " + ui.dataTable[displayteamsRef].dataRow[rowc].intdata[0].ToString() + " ORDER BY squadnum";
		            
					queryans = new System.Collections.ArrayList ();
					queryans = ui.db.BasicQueryReturnArrayList (querystring);
					// The slot advances before the result is checked, so each team's squad table
					// gets its slot and name even when it has no rows.
					tablenum++;
					ui.dataTable[tablenum].name = "squadsteam" + (rowc+1).ToString();
					ui.dataTable[tablenum].numrows = 0;
					ui.dataTable[tablenum].selectedRow = 0;
					if (queryans.Count > 0)
						{
						ui.dataTable[tablenum].numrows = queryans.Count;
						ui.dataTable[tablenum].dataRow = new tableRow[ui.dataTable[tablenum].numrows];
				            
						for (int rowc2=0; rowc2<queryans.Count; rowc2++)
							{
							tempal = new System.Collections.ArrayList ();
							tempal = (System.Collections.ArrayList)queryans[rowc2];
							// intdata layout: 0 squadid, 1 teamid, 2 squadnum, 3 captainID, then
							// the slot player IDs from index 4, then one injury type per slot
							// right after them. stringdata[0] is the squad name and stringdata[1]
							// onward the slot player names.
							ui.dataTable[tablenum].dataRow[rowc2].intdata = new int[48];  // includes injury for each squad player
							ui.dataTable[tablenum].dataRow[rowc2].stringdata = new string[23];
			            
							ui.dataTable[tablenum].dataRow[rowc2].intdata[0] = System.Convert.ToInt32((tempal[0]).ToString());  // key	
							ui.dataTable[tablenum].dataRow[rowc2].intdata[1] = System.Convert.ToInt32((tempal[1]).ToString());  // key	
							ui.dataTable[tablenum].dataRow[rowc2].intdata[2] = System.Convert.ToInt32((tempal[2]).ToString());  // key	
							ui.dataTable[tablenum].dataRow[rowc2].intdata[3] = System.Convert.ToInt32((tempal[3]).ToString());  // key	
							ui.dataTable[tablenum].dataRow[rowc2].stringdata[0] = tempal[4].ToString();  // key	
							
							// Player IDs are copied for _AI_RECRUTMENT_AGE_THRESH slots. The read
							// is from column rowc3+1 because the squad name sits at column 4,
							// between the keys and the first player ID.
							for (int rowc3=4; rowc3<4+_AI_RECRUTMENT_AGE_THRESH; rowc3++)
								{
								ui.dataTable[tablenum].dataRow[rowc2].intdata[rowc3] = System.Convert.ToInt32((tempal[rowc3+1]).ToString());  // key	
								}

							// Base indices of the three per-slot arrays: names from stringdata[1],
							// player IDs from intdata[4], injury types directly after the last
							// player ID.
							int playerTableIndex;
							int namestartIndex = 1;
							int playerstartIndex = 4;
							int injurystartIndex = 4 + _AI_RECRUTMENT_AGE_THRESH;
							for (int rowc3=0; rowc3<_AI_RECRUTMENT_AGE_THRESH; rowc3++)
								{
								// A slot keeps the localised NOT SELECTED text when its ID matches
								// no player of this team; the warning and red-cross checks compare
								// against this exact string.
								ui.dataTable[tablenum].dataRow[rowc2].stringdata[namestartIndex+rowc3] = getLocalisedString("NOT SELECTED");
								playerTableIndex = -1;
								// The team's player table is looked up by name on every slot;
								// rowc+1 ties squad table N to playersteamN, so both must come
								// from the same team row.
								for (int rowc4=0; rowc4<ui.playerTable.Length; rowc4++)
									{
									if (ui.playerTable[rowc4].name == "playersteam" + (rowc+1).ToString())
										{
										playerTableIndex = rowc4;
										break;
										}
									}
								if (playerTableIndex != -1)
									{
									for (int rowc4=0; rowc4<ui.playerTable[playerTableIndex].numPlayers; rowc4++)
										{
										if (ui.playerTable[playerTableIndex].players[rowc4].ID == 
											ui.dataTable[tablenum].dataRow[rowc2].intdata[playerstartIndex+rowc3])
											{
											ui.dataTable[tablenum].dataRow[rowc2].stringdata[namestartIndex+rowc3] = 
													ui.playerTable[playerTableIndex].players[rowc4].firstname + " " + 
													ui.playerTable[playerTableIndex].players[rowc4].lastname;
											
											// The captain is marked by appending (c) to the name
											// when the player's ID equals the squad's captainID.
											if (ui.playerTable[playerTableIndex].players[rowc4].ID ==
												ui.dataTable[tablenum].dataRow[rowc2].intdata[3])
												{
												ui.dataTable[tablenum].dataRow[rowc2].stringdata[namestartIndex+rowc3] = 
														ui.dataTable[tablenum].dataRow[rowc2].stringdata[namestartIndex+rowc3] + " (c)";
												}	
											
											// Injury type is stored only for matched players;
											// unmatched slots keep 0 from the new array, and 0
											// draws no medic icon.
											ui.dataTable[tablenum].dataRow[rowc2].intdata[injurystartIndex+rowc3] = ui.playerTable[playerTableIndex].players[rowc4].injurytype;
											break;
											}
										}
									}
								}
							}
						
						int teamIDindex = 1;
						ui.dataTable[tablenum].selectedRow = 0;
						// The starting squad is the last row whose squadnum equals the team's
						// stored selected_squad_num, because the loop does not break; with no
						// match, row 0 stays selected.
						for (int rowc2=0; rowc2<ui.dataTable[tablenum].numrows;  rowc2++)
							{
							if (ui.dataTable[tablenum].dataRow[rowc2].intdata[2] == ui.dataTable[displayteamsRef].dataRow[rowc].intdata[32])
								{
								ui.dataTable[tablenum].selectedRow = rowc2;
								}
							}
						
						int usersquad = 1;
						// Only the user's own team raises the warning: any NOT SELECTED slot in
						// its selected squad sets the flag that opens the popup just after the
						// load block.
						if (ui.dataTable[tablenum].dataRow[ui.dataTable[tablenum].selectedRow].intdata[teamIDindex] == ui.userTeamID)
							{
							for (int rowc2=0; rowc2<_AI_RECRUTMENT_AGE_THRESH; rowc2++)
								{
								if (ui.dataTable[tablenum].dataRow[ui.dataTable[tablenum].selectedRow].stringdata[usersquad+rowc2] == getLocalisedString("NOT SELECTED"))
									{
									ui.showUnselectedPlayersPopup = true;
									}
								}
							}
						}
					}
					
				}
		
			// jerseys for both displayteams
			if (ui.dataTable[displayteamsRef].numrows > 0)
				{
				// Jersey rows per team fill the next two slots as jerseysteam1 and jerseysteam2,
				// in team row order, each sorted by jerseynum.
				for (int rowc=0; rowc<ui.dataTable[displayteamsRef].numrows; rowc++)
					{
					querystring = "SELECT jerseyid, teamid, jerseynum, jerseyStyle, jerseyPrimR, jerseyPrimG, " +
					"jerseyPrimB, jerseySecR, jerseySecG, jerseySecB, jerseyTertR, jerseyTertG, jerseyTertB, " + 
					"shortsStyle, shortsPrimR, shortsPrimG, shortsPrimB, shortsSecR, shortsSecG, shortsSecB, shortsTertR, shortsTertG, shortsTertB, " + 
					"socksStyle, socksPrimR, socksPrimG, socksPrimB, socksSecR, socksSecG, socksSecB, socksTertR, socksTertG, socksTertB, " + 
					"colarStyle, colarPrimR, colarPrimG, colarPrimB, colarSecR, colarSecG, colarSecB, colarTertR, colarTertG, colarTertB, " + 
					"sleveStyle, slevePrimR, slevePrimG, slevePrimB, sleveSecR, sleveSecG, sleveSecB, sleveTertR, sleveTertG, sleveTertB, " + 
					"numberStyle, numberPrimR, numberPrimG, numberPrimB, numberSecR, numberSecG, numberSecB, numberTertR, numberTertG, numberTertB, " + 
					"waisttrimStyle, waisttrimPrimR, waisttrimPrimG, waisttrimPrimB, " + 
					"sponsor_frontStyle, sponsor_frontPrimR, sponsor_frontPrimG, sponsor_frontPrimB, " + 
					"sponsor_lower_backStyle, sponsor_lower_backPrimR, sponsor_lower_backPrimG, sponsor_lower_backPrimB, " + 
					"sponsor_upper_backStyle, sponsor_upper_backPrimR, sponsor_upper_backPrimG, sponsor_upper_backPrimB, " + 
					"sponsor_shortsStyle, sponsor_shortsPrimR, sponsor_shortsPrimG, sponsor_shortsPrimB, " + 
					"otherStyle, otherPrimR, otherPrimG, otherPrimB, otherSecR, otherSecG, otherSecB, otherTertR, otherTertG, otherTertB, " + 
					"sleveSponsorStyle, sleveSponsorPrimR, sleveSponsorPrimG, sleveSponsorPrimB, sleveSponsorSecR, sleveSponsorSecG, sleveSponsorSecB, sleveSponsorTertR, sleveSponsorTertG, sleveSponsorTertB, " + 
					"logoStyle, " + 
					"sponsor_frontSecR, sponsor_frontSecG, sponsor_frontSecB, sponsor_frontTertR, sponsor_frontTertG, sponsor_frontTertB, " + 
					"sponsor_lower_backSecR, sponsor_lower_backSecG, sponsor_lower_backSecB, sponsor_lower_backTertR, sponsor_lower_backTertG, sponsor_lower_backTertB, " + 
					"sponsor_upper_backSecR, sponsor_upper_backSecG, sponsor_upper_backSecB, sponsor_upper_backTertR, sponsor_upper_backTertG, sponsor_upper_backTertB, " + 
					"sponsor_shortsSecR, sponsor_shortsSecG, sponsor_shortsSecB, sponsor_shortsTertR, sponsor_shortsTertG, sponsor_shortsTertB " + 
					"FROM jerseys WHERE teamid = " + ui.dataTable[displayteamsRef].dataRow[rowc].intdata[0].ToString() + 
							" ORDER BY jerseynum";
		            
					queryans = new System.Collections.ArrayList ();
					queryans = ui.db.BasicQueryReturnArrayList (querystring);
					tablenum++;
					ui.dataTable[tablenum].name = "jerseysteam" + (rowc+1).ToString();
					ui.dataTable[tablenum].numrows = 0;
					ui.dataTable[tablenum].selectedRow = 0;
					if (queryans.Count > 0)
						{
						ui.dataTable[tablenum].numrows = queryans.Count;
						ui.dataTable[tablenum].dataRow = new tableRow[ui.dataTable[tablenum].numrows];
				            
						for (int rowc2=0; rowc2<queryans.Count; rowc2++)
							{
							tempal = new System.Collections.ArrayList ();
							tempal = (System.Collections.ArrayList)queryans[rowc2];
							// Layout as read when a jersey is generated: intdata[3] to [16] hold
							// one style per part. floatdata holds RGB triplets, three per part for
							// jersey, shorts, socks, collar, sleeve, number, other and sleeve
							// sponsor, one for the waist trim and each sponsor, and the four
							// sponsors' secondary and tertiary colours in floatdata[87..110].
							ui.dataTable[tablenum].dataRow[rowc2].intdata = new int[17];
							ui.dataTable[tablenum].dataRow[rowc2].floatdata = new float[111];
							ui.dataTable[tablenum].dataRow[rowc2].stringdata = new string[1];
			            
							ui.dataTable[tablenum].dataRow[rowc2].intdata[0] = System.Convert.ToInt32((tempal[0]).ToString());  // key
							
							ui.dataTable[tablenum].dataRow[rowc2].intdata[1] = System.Convert.ToInt32((tempal[1]).ToString());  // key	
							ui.dataTable[tablenum].dataRow[rowc2].intdata[2] = System.Convert.ToInt32((tempal[2]).ToString());  // key	
							// The display name comes from jerseynum: 1 shows Home, 2 shows Away,
							// and any other number shows no name.
							ui.dataTable[tablenum].dataRow[rowc2].stringdata[0] = "no name";
							if (ui.dataTable[tablenum].dataRow[rowc2].intdata[2] == 1)
								{
								ui.dataTable[tablenum].dataRow[rowc2].stringdata[0] = getLocalisedString("Home");
								}
							if (ui.dataTable[tablenum].dataRow[rowc2].intdata[2] == 2)
								{
								ui.dataTable[tablenum].dataRow[rowc2].stringdata[0] = getLocalisedString("Away");
								}
							ui.dataTable[tablenum].dataRow[rowc2].intdata[3] = System.Convert.ToInt32((tempal[3]).ToString());  // key
									

							ui.dataTable[tablenum].dataRow[rowc2].floatdata[0] = System.Convert.ToSingle((tempal[4]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[1] = System.Convert.ToSingle((tempal[5]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[2] = System.Convert.ToSingle((tempal[6]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[3] = System.Convert.ToSingle((tempal[7]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[4] = System.Convert.ToSingle((tempal[8]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[5] = System.Convert.ToSingle((tempal[9]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[6] = System.Convert.ToSingle((tempal[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[7] = System.Convert.ToSingle((tempal[11]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[8] = System.Convert.ToSingle((tempal[12]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[4] = System.Convert.ToInt32((tempal[13]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[9] = System.Convert.ToSingle((tempal[14]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[10] = System.Convert.ToSingle((tempal[15]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[11] = System.Convert.ToSingle((tempal[16]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[12] = System.Convert.ToSingle((tempal[17]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[13] = System.Convert.ToSingle((tempal[18]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[14] = System.Convert.ToSingle((tempal[19]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[15] = System.Convert.ToSingle((tempal[20]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[16] = System.Convert.ToSingle((tempal[21]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[17] = System.Convert.ToSingle((tempal[_AI_RECRUTMENT_AGE_THRESH]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[5] = System.Convert.ToInt32((tempal[23]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[18] = System.Convert.ToSingle((tempal[24]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[19] = System.Convert.ToSingle((tempal[25]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[20] = System.Convert.ToSingle((tempal[26]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[21] = System.Convert.ToSingle((tempal[27]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[22] = System.Convert.ToSingle((tempal[28]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[23] = System.Convert.ToSingle((tempal[29]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[24] = System.Convert.ToSingle((tempal[30]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[25] = System.Convert.ToSingle((tempal[31]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[26] = System.Convert.ToSingle((tempal[32]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[6] = System.Convert.ToInt32((tempal[33]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[27] = System.Convert.ToSingle((tempal[34]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[28] = System.Convert.ToSingle((tempal[35]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[29] = System.Convert.ToSingle((tempal[36]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[30] = System.Convert.ToSingle((tempal[37]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[31] = System.Convert.ToSingle((tempal[38]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[32] = System.Convert.ToSingle((tempal[39]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[33] = System.Convert.ToSingle((tempal[40]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[34] = System.Convert.ToSingle((tempal[41]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[35] = System.Convert.ToSingle((tempal[42]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[7] = System.Convert.ToInt32((tempal[43]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[36] = System.Convert.ToSingle((tempal[44]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[37] = System.Convert.ToSingle((tempal[45]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[38] = System.Convert.ToSingle((tempal[46]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[39] = System.Convert.ToSingle((tempal[47]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[40] = System.Convert.ToSingle((tempal[48]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[41] = System.Convert.ToSingle((tempal[49]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[42] = System.Convert.ToSingle((tempal[_MIN_TOT_FREE_AGENTS]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[43] = System.Convert.ToSingle((tempal[51]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[44] = System.Convert.ToSingle((tempal[52]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[8] = System.Convert.ToInt32((tempal[53]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[45] = System.Convert.ToSingle((tempal[54]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[46] = System.Convert.ToSingle((tempal[55]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[47] = System.Convert.ToSingle((tempal[56]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[48] = System.Convert.ToSingle((tempal[57]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[49] = System.Convert.ToSingle((tempal[58]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[50] = System.Convert.ToSingle((tempal[59]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[51] = System.Convert.ToSingle((tempal[60]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[52] = System.Convert.ToSingle((tempal[61]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[53] = System.Convert.ToSingle((tempal[62]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[9] = System.Convert.ToInt32((tempal[63]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[54] = System.Convert.ToSingle((tempal[64]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[55] = System.Convert.ToSingle((tempal[65]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[56] = System.Convert.ToSingle((tempal[66]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE] = System.Convert.ToInt32((tempal[67]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[57] = System.Convert.ToSingle((tempal[68]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[58] = System.Convert.ToSingle((tempal[69]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[59] = System.Convert.ToSingle((tempal[70]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[11] = System.Convert.ToInt32((tempal[71]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[60] = System.Convert.ToSingle((tempal[72]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[61] = System.Convert.ToSingle((tempal[73]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[62] = System.Convert.ToSingle((tempal[74]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[12] = System.Convert.ToInt32((tempal[_PLAYERS_IN_DRAFT]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[63] = System.Convert.ToSingle((tempal[76]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[64] = System.Convert.ToSingle((tempal[77]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[65] = System.Convert.ToSingle((tempal[78]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[13] = System.Convert.ToInt32((tempal[79]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[66] = System.Convert.ToSingle((tempal[80]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[67] = System.Convert.ToSingle((tempal[81]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[68] = System.Convert.ToSingle((tempal[82]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[14] = System.Convert.ToInt32((tempal[83]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[69] = System.Convert.ToSingle((tempal[84]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[70] = System.Convert.ToSingle((tempal[85]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[71] = System.Convert.ToSingle((tempal[86]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[72] = System.Convert.ToSingle((tempal[87]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[73] = System.Convert.ToSingle((tempal[88]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[74] = System.Convert.ToSingle((tempal[89]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[_PLAYERS_IN_DRAFT] = System.Convert.ToSingle((tempal[90]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[76] = System.Convert.ToSingle((tempal[91]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[77] = System.Convert.ToSingle((tempal[92]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[15] = System.Convert.ToInt32((tempal[93]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[78] = System.Convert.ToSingle((tempal[94]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[79] = System.Convert.ToSingle((tempal[95]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[80] = System.Convert.ToSingle((tempal[96]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[81] = System.Convert.ToSingle((tempal[97]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[82] = System.Convert.ToSingle((tempal[98]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[83] = System.Convert.ToSingle((tempal[99]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[84] = System.Convert.ToSingle((tempal[100]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[85] = System.Convert.ToSingle((tempal[101]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[86] = System.Convert.ToSingle((tempal[102]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[16] = System.Convert.ToInt32((tempal[103]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[87] = System.Convert.ToSingle((tempal[104]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[88] = System.Convert.ToSingle((tempal[105]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[89] = System.Convert.ToSingle((tempal[106]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[90] = System.Convert.ToSingle((tempal[107]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[91] = System.Convert.ToSingle((tempal[108]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[92] = System.Convert.ToSingle((tempal[109]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[93] = System.Convert.ToSingle((tempal[110]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[94] = System.Convert.ToSingle((tempal[111]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[95] = System.Convert.ToSingle((tempal[112]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[96] = System.Convert.ToSingle((tempal[113]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[97] = System.Convert.ToSingle((tempal[114]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[98] = System.Convert.ToSingle((tempal[115]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[99] = System.Convert.ToSingle((tempal[116]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[100] = System.Convert.ToSingle((tempal[117]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[101] = System.Convert.ToSingle((tempal[118]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[102] = System.Convert.ToSingle((tempal[119]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[103] = System.Convert.ToSingle((tempal[120]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[104] = System.Convert.ToSingle((tempal[121]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[105] = System.Convert.ToSingle((tempal[122]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[106] = System.Convert.ToSingle((tempal[123]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[107] = System.Convert.ToSingle((tempal[124]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[108] = System.Convert.ToSingle((tempal[125]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[109] = System.Convert.ToSingle((tempal[126]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].floatdata[110] = System.Convert.ToSingle((tempal[127]).ToString());  // key
				            }
            	       
						// The starting jersey depends on whether this team hosts the fixture.
						ui.dataTable[tablenum].selectedRow = 0;
					
						int matchtableindex = -1;
						for (int rowc2=0; rowc2<ui.dataTable.Length; rowc2++)
							{
							if (ui.dataTable[rowc2].name == "matchschedule")
								{
								matchtableindex = rowc2;
								break;
								}
							}
		            	            
						// If the team in this table is the fixture's home team, it starts on row
						// 0, its lowest jerseynum; otherwise it starts on row 1. Example: with
						// home ID 12, the table whose rows carry team 12 selects row 0 and the
						// other team's table selects row 1, so an away team needs at least two
						// jersey rows.
						if (ui.dataTable[tablenum].dataRow[0].intdata[1] == ui.dataTable[matchtableindex].dataRow[0].intdata[2])
							{
							ui.dataTable[tablenum].selectedRow = 0;
							}
						else
							{
							ui.dataTable[tablenum].selectedRow = 1;
							}
						}
					}

				}
				
			// add a blank dummy table to act as a a switch to tell the code whether or not to force jersey updates
			// it is probably cheaper to always add one, rather than doing a query that re-arranges ordering, etc
			tablenum++;
			// Rows 0 and 1 belong to the home and away jersey panels; a value of 1 means that
			// panel's jersey texture is regenerated on the next draw. Both start at 1, so the
			// first drawing pass builds both jerseys.
			ui.dataTable[tablenum].name = "forcejerseyupdate";
			ui.dataTable[tablenum].numrows = 2;
			ui.dataTable[tablenum].selectedRow = 0;
			ui.dataTable[tablenum].dataRow = new tableRow[ui.dataTable[tablenum].numrows];
			for (int rowc=0; rowc<ui.dataTable[tablenum].numrows; rowc++)
				{
				ui.dataTable[tablenum].dataRow[rowc].intdata = new int[1];
				ui.dataTable[tablenum].dataRow[rowc].intdata[0] = 1;
				}
		
			if (ui.dataTable[displayteamsRef].numrows > 0)
				{
				for (int rowc=0; rowc<ui.dataTable[displayteamsRef].numrows; rowc++)
					{
					// Each strategy row carries 138 numeric settings: 23 play or setting types,
					// each given for six field zones, in the order listed in the query.
					querystring = "SELECT stratid, teamid, stratnum, stratname, " + 
							"run_secure_pos_rect22, run_secure_pos_rect40, run_secure_pos_rect60, run_secure_pos_rect78,  " + 
							"run_secure_pos_rect100, run_secure_pos_rect120, " + 
							"run_gain_ground_rect22, run_gain_ground_rect40, run_gain_ground_rect60, run_gain_ground_rect78,  " + 
							"run_gain_ground_rect100, run_gain_ground_rect120, " + 
							"def_kick_touch_rect22, def_kick_touch_rect40, def_kick_touch_rect60, def_kick_touch_rect78,  " + 
							"def_kick_touch_rect100, def_kick_touch_rect120, " + 
							"def_kick_in_field_rect22, def_kick_in_field_rect40, def_kick_in_field_rect60, def_kick_in_field_rect78,  " + 
							"def_kick_in_field_rect100, def_kick_in_field_rect120, " +  
							"attacking_kick_rect22, attacking_kick_rect40, attacking_kick_rect60, attacking_kick_rect78,  " + 
							"attacking_kick_rect100, attacking_kick_rect120, " + 
							"drop_goal_rect22, drop_goal_rect40, drop_goal_rect60, drop_goal_rect78,  " + 
							"drop_goal_rect100, drop_goal_rect120, " + 
							"backlinedepth_rect22, backlinedepth_rect40, backlinedepth_rect60, backlinedepth_rect78,  " + 
							"backlinedepth_rect100, backlinedepth_rect120, " + 
							"linespeed_rect22, linespeed_rect40, linespeed_rect60, linespeed_rect78,  " + 
							"linespeed_rect100, linespeed_rect120, " + 
							"rucknumattack_rect22, rucknumattack_rect40, rucknumattack_rect60, rucknumattack_rect78,  " + 
							"rucknumattack_rect100, rucknumattack_rect120, " + 
							"rucknumdef_rect22, rucknumdef_rect40, rucknumdef_rect60, rucknumdef_rect78,  " + 
							"rucknumdef_rect100, rucknumdef_rect120, " + 
							"kick_return_run_rect22, kick_return_run_rect40, kick_return_run_rect60, kick_return_run_rect78,  " + 
							"kick_return_run_rect100, kick_return_run_rect120, " + 
							"kick_return_attacking_kick_rect22, kick_return_attacking_kick_rect40, kick_return_attacking_kick_rect60, kick_return_attacking_kick_rect78,  " + 
							"kick_return_attacking_kick_rect100, kick_return_attacking_kick_rect120, " + 
							"kick_return_defensive_kick_rect22, kick_return_defensive_kick_rect40, kick_return_defensive_kick_rect60, kick_return_defensive_kick_rect78,  " + 
							"kick_return_defensive_kick_rect100, kick_return_defensive_kick_rect120, " + 
							"penalty_kick_touch_rect22, penalty_kick_touch_rect40, penalty_kick_touch_rect60, penalty_kick_touch_rect78,  " + 
							"penalty_kick_touch_rect100, penalty_kick_touch_rect120, " + 
							"penalty_kick_goal_rect22, penalty_kick_goal_rect40, penalty_kick_goal_rect60, penalty_kick_goal_rect78,  " + 
							"penalty_kick_goal_rect100, penalty_kick_goal_rect120, " + 
							"penalty_tap_kick_rect22, penalty_tap_kick_rect40, penalty_tap_kick_rect60, penalty_tap_kick_rect78,  " + 
							"penalty_tap_kick_rect100, penalty_tap_kick_rect120, " + 
							"penalty_scrum_rect22, penalty_scrum_rect40, penalty_scrum_rect60, penalty_scrum_rect78,  " + 
							"penalty_scrum_rect100, penalty_scrum_rect120," +  
							"kickoff_short_rect22, kickoff_short_rect40, kickoff_short_rect60, kickoff_short_rect78,  " + 
							"kickoff_short_rect100, kickoff_short_rect120, " + 
							"kickoff_medium_rect22, kickoff_medium_rect40, kickoff_medium_rect60, kickoff_medium_rect78,  " + 
							"kickoff_medium_rect100, kickoff_medium_rect120, " + 
							"kickoff_long_rect22, kickoff_long_rect40, kickoff_long_rect60, kickoff_long_rect78,  " + 
							"kickoff_long_rect100, kickoff_long_rect120, " + 
							"dropout_short_rect22, dropout_short_rect40, dropout_short_rect60, dropout_short_rect78,  " + 
							"dropout_short_rect100, dropout_short_rect120, " + 
							"dropout_medium_rect22, dropout_medium_rect40, dropout_medium_rect60, dropout_medium_rect78,  " + 
							"dropout_medium_rect100, dropout_medium_rect120, " + 
							"dropout_long_rect22, dropout_long_rect40, dropout_long_rect60, dropout_long_rect78,  " + 
							"dropout_long_rect100, dropout_long_rect120 " + 
							"FROM strategy WHERE teamid = " + ui.dataTable[displayteamsRef].dataRow[rowc].intdata[0].ToString() + " " + 
							"ORDER BY stratnum;";
		            
					queryans = new System.Collections.ArrayList ();
					queryans = ui.db.BasicQueryReturnArrayList (querystring);
					tablenum++;
					// Named strategyteam1 and strategyteam2, in team row order like the squads and
					// jerseys.
					ui.dataTable[tablenum].name = "strategyteam" + (rowc+1).ToString();
					ui.dataTable[tablenum].numrows = 0;
					ui.dataTable[tablenum].selectedRow = 0;
					// selectedRow2 is the catch-up strategy choice and is reset alongside
					// selectedRow.
					ui.dataTable[tablenum].selectedRow2 = 0;
					if (queryans.Count > 0)
						{
						ui.dataTable[tablenum].numrows = queryans.Count;
						ui.dataTable[tablenum].dataRow = new tableRow[ui.dataTable[tablenum].numrows];
				            
						for (int rowc2=0; rowc2<queryans.Count; rowc2++)
							{
							tempal = new System.Collections.ArrayList ();
							tempal = (System.Collections.ArrayList)queryans[rowc2];
							// intdata holds 0 stratid, 1 teamid, 2 stratnum; stringdata[0] is the
							// strategy name.
							ui.dataTable[tablenum].dataRow[rowc2].intdata = new int[2+1];
							ui.dataTable[tablenum].dataRow[rowc2].floatdata = new float[138];
							
							ui.dataTable[tablenum].dataRow[rowc2].stringdata = new string[1];  
							
							
							ui.dataTable[tablenum].dataRow[rowc2].intdata[0] = System.Convert.ToInt32((tempal[0]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[1] = System.Convert.ToInt32((tempal[1]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].intdata[2] = System.Convert.ToInt32((tempal[2]).ToString());  // key
							ui.dataTable[tablenum].dataRow[rowc2].stringdata[0] = tempal[3].ToString();  // key				
							
							// Columns 4 to 141 go to floatdata[0..137] in query order.
							for (int rowc3=4; rowc3<4+138; rowc3++)
								{
								ui.dataTable[tablenum].dataRow[rowc2].floatdata[rowc3-4] = System.Convert.ToSingle((tempal[rowc3]).ToString());  // key
								}
				            }
						
						ui.dataTable[tablenum].selectedRow = 0;
						ui.dataTable[tablenum].selectedRow2 = 0;
						// selectedRow tracks the normal strategy and selectedRow2 the catch-up
						// strategy; each is set to the last row whose stratnum matches the team's
						// stored choice in intdata[33] or intdata[34].
						for (int rowc2=0; rowc2<ui.dataTable[tablenum].numrows; rowc2++)
							{
							if (ui.dataTable[tablenum].dataRow[rowc2].intdata[2] == ui.dataTable[displayteamsRef].dataRow[rowc].intdata[33])
								{
								ui.dataTable[tablenum].selectedRow = rowc2;
								}
							if (ui.dataTable[tablenum].dataRow[rowc2].intdata[2] == ui.dataTable[displayteamsRef].dataRow[rowc].intdata[34])
								{
								ui.dataTable[tablenum].selectedRow2 = rowc2;
								}
							}
						}
					}
				}
			
			
		
			// q for coach names in display array
			querystring = "SELECT coachid, firstname, surname " + 
					"FROM coaches " +
					"WHERE coachid = " + ui.dataTable[displayteamsRef].dataRow[0].intdata[13].ToString() + " OR " + 
					"coachid = " + ui.dataTable[displayteamsRef].dataRow[1].intdata[13].ToString() + ";";
			
			// The coach IDs come from team rows 0 and 1, so this step expects two team rows; when
			// both teams share a coach, only one row returns.
			queryans = new System.Collections.ArrayList ();
			queryans = ui.db.BasicQueryReturnArrayList (querystring);
			tablenum++;
			ui.dataTable[tablenum].name = "coaches";
			ui.dataTable[tablenum].numrows = 0;
			ui.dataTable[tablenum].selectedRow = 0;
			if (queryans.Count > 0)
				{
				ui.dataTable[tablenum].numrows = queryans.Count;
				ui.dataTable[tablenum].dataRow = new tableRow[ui.dataTable[tablenum].numrows];
			            
				for (int rowc=0; rowc<queryans.Count; rowc++)
					{
					tempal = new System.Collections.ArrayList ();
					tempal = (System.Collections.ArrayList)queryans[rowc];
					// intdata[0] is coachid, stringdata[0] the first name and stringdata[1] the
					// surname.
					ui.dataTable[tablenum].dataRow[rowc].intdata = new int[1];
					ui.dataTable[tablenum].dataRow[rowc].stringdata = new string[2];
				
					ui.dataTable[tablenum].dataRow[rowc].intdata[0] = System.Convert.ToInt32((tempal[0]).ToString());
					ui.dataTable[tablenum].dataRow[rowc].stringdata[0] = tempal[1].ToString();
					ui.dataTable[tablenum].dataRow[rowc].stringdata[1] = tempal[2].ToString();
					}	
				}
			
			// A forced collection after the load frees the many temporary row lists created above.
			System.GC.Collect();
		
			}
		
		// The warning popup opens once: the flag is cleared as soon as the popup is requested and
		// is set again only by a later squad check.
		if (ui.showUnselectedPlayersPopup)
			{
			ui.showUnselectedPlayersPopup = false;
			ui.popupInputString = getLocalisedString("Some spots in your lineup are not filled. These will be filled with local volunteer players if you choose to proceed.");
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.popupID = _NEW_FRAN_DEFAULT_HALF_LENGTH;
			// The popup's timer starts from zero for each new popup.
			ui.uiCountUpTimer = 0f;
			}
		
		// From here on the method runs on every call. Tables are found again by name because the
		// slots after the team table depend on which earlier queries returned rows.
		int matchscheduleTableRefNew = -1;
		for (int rowc=0; rowc<ui.dataTable.Length; rowc++)
			{
			if (ui.dataTable[rowc].name == "matchschedule")
				{
				matchscheduleTableRefNew = rowc;
				break;
				}
			}
		
		int displayteamsRefNew = -1;
		for (int rowc=0; rowc<ui.dataTable.Length; rowc++)
			{
			if (ui.dataTable[rowc].name == "displayteams")
				{
				displayteamsRefNew = rowc;
				break;
				}
			}
		
		// Team rows are in city order, so the fixture's home team ID decides whether row 0 is
		// home. Example: home ID 5 while row 0 holds ID 9; flipteams becomes true, row 1 is
		// treated as home and row 0 as away.
		bool flipteams = false;
		// the first row of displayteams is the home team unless flipped
		int a1 = ui.dataTable[matchscheduleTableRefNew].dataRow[0].intdata[2];  // home team id
		if (a1 != ui.dataTable[displayteamsRefNew].dataRow[0].intdata[0])
			{
			flipteams = true;
			}
		
		// teamrefindex1 is always the home row of the team table and teamrefindex2 the away row.
		int teamrefindex1 = 0;
		int teamrefindex2 = 0;
		if (flipteams == false)
			{
			teamrefindex1 = 0;
			teamrefindex2 = 1;
			}
		else
			{
			teamrefindex1 = 1;
			teamrefindex2 = 0;
			}
		
		// squadsteam1 belongs to team row 0, so the flip decides which squad table is home.
		int squadRef1 = -1;
		int squadRef2 = -1;
		for (int rowc=0; rowc<ui.dataTable.Length; rowc++)
			{
			if (ui.dataTable[rowc].name == "squadsteam1")
				{
				squadRef1 = rowc;
				break;
				}
			}
		for (int rowc=0; rowc<ui.dataTable.Length; rowc++)
			{
			if (ui.dataTable[rowc].name == "squadsteam2")
				{
				squadRef2 = rowc;
				break;
				}
			}
		
		int squadRefHome = 0;
		int squadRefAway = 0;
		if (flipteams == false)
			{
			squadRefHome = squadRef1;
			squadRefAway = squadRef2;
			}
		else
			{
			squadRefHome = squadRef2;
			squadRefAway = squadRef1;
			}	
		
		
		
		// Jersey tables follow the same row pairing and are swapped the same way.
		int jerseyindex1 = -1;
		int jerseyindex2 = -1;
		for (int rowc=0; rowc<ui.dataTable.Length; rowc++)
			{
			if (ui.dataTable[rowc].name == "jerseysteam1")
				{
				jerseyindex1 = rowc;
				break;
				}
			}
		for (int rowc=0; rowc<ui.dataTable.Length; rowc++)
			{
			if (ui.dataTable[rowc].name == "jerseysteam2")
				{
				jerseyindex2 = rowc;
				break;
				}
			}
		
		int jerseyindexHome = 0;
		int jerseyindexAway = 0;
		if (flipteams == false)
			{
			jerseyindexHome = jerseyindex1;
			jerseyindexAway = jerseyindex2;
			}
		else
			{
			jerseyindexHome = jerseyindex2;
			jerseyindexAway = jerseyindex1;
			}
		
		
		// Slot of the jersey regeneration flags, read and written by the jersey panels.
		int forcejerseyupdateref = -1;
		for (int rowc=0; rowc<ui.dataTable.Length; rowc++)
			{
			if (ui.dataTable[rowc].name == "forcejerseyupdate")
				{
				forcejerseyupdateref = rowc;
				break;
				}
			}
		
		// Strategy tables, paired and swapped like squads and jerseys.
		int strategyindex1 = -1;
		int strategyindex2 = -1;
		for (int rowc=0; rowc<ui.dataTable.Length; rowc++)
			{
			if (ui.dataTable[rowc].name == "strategyteam1")
				{
				strategyindex1 = rowc;
				break;
				}
			}
		for (int rowc=0; rowc<ui.dataTable.Length; rowc++)
			{
			if (ui.dataTable[rowc].name == "strategyteam2")
				{
				strategyindex2 = rowc;
				break;
				}
			}
		
		int strategyindexHome = 0;
		int strategyindexAway = 0;
		if (flipteams == false)
			{
			strategyindexHome = strategyindex1;
			strategyindexAway = strategyindex2;
			}
		else
			{
			strategyindexHome = strategyindex2;
			strategyindexAway = strategyindex1;
			}
		
		int cocoachdataRownum = -1;
		for (int rowc=0; rowc<ui.dataTable.Length; rowc++)
			{
			if (ui.dataTable[rowc].name == "coaches")
				{
				cocoachdataRownum = rowc;
				break;
				}
			}
		// coach1Ref is the coaches row of the home team and coach2Ref that of the away team; each
		// stays -1 if its coach ID is not in the coaches table. A shared coach matches both in one
		// pass, and the scan ends once two matches are counted.
		int coach1Ref = -1;
		int coach2Ref = -1;
		int coachesfound = 0;
		if (cocoachdataRownum > -1)
			{
			for (int rowc=0; rowc<ui.dataTable[cocoachdataRownum].numrows; rowc++)
				{
				
	        	if (ui.dataTable[displayteamsRefNew].dataRow[teamrefindex1].intdata[13] == 
						ui.dataTable[cocoachdataRownum].dataRow[rowc].intdata[0])
					{
	        		coach1Ref = rowc;
					coachesfound = coachesfound + 1;
					}
					
				if (ui.dataTable[displayteamsRefNew].dataRow[teamrefindex2].intdata[13] == 
						ui.dataTable[cocoachdataRownum].dataRow[rowc].intdata[0])
					{
	        		coach2Ref = rowc;
	        		coachesfound = coachesfound + 1;
					}
					
				if (coachesfound >= 2)
					{
					break;	
					}
				}	
			}
	
	// Drawing starts with the full in-game background.
	GUI.DrawTexture(ui.bgImageRect, bgImageInGame);
	
        Rect tempr8;
        tempr8 = new Rect();
		tempr8.width = bgTex1.width;
		tempr8.height = bgTex1.height;
		// bgTex1 is drawn at its own size, centred horizontally on the UI area and flush with the
		// top.
		tempr8.x = ui.uiRect.x + 0.5f * ui.uiRect.width - 0.5f * tempr8.width;
		tempr8.y = 0f;
		GUI.DrawTexture(tempr8, bgTex1);
		
		Rect tempr6 = ui.uiRect;
		tempr6.width = ui_design_width - ui.uiRect.x;
		// Everything until EndScrollView is laid out in scroll-content coordinates; the view spans
		// the design width minus the UI's left offset, and its content height comes from the
		// previous call.
		ui.scrollViewVector = GUI.BeginScrollView(tempr6, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");
		
		// Each Draw helper takes the current y and returns the y below what it drew, which is
		// threaded through ui.tempsingle.
		ui.tempsingle = DrawGameMenus(0.0f);
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
		
		
		// work out which team logo to pass to DrawPageTitleHeader, use the user's team if it is playing
		int showTeamType = ui.dataTable[displayteamsRefNew].selectedRow;
		// The header shows the user's team when it plays in this fixture, otherwise the team
		// table's selected row.
		for (int rowc=0; rowc<ui.dataTable[displayteamsRefNew].numrows; rowc++)
			{
			if (ui.userTeamID == ui.dataTable[displayteamsRefNew].dataRow[rowc].intdata[0])
				{
				showTeamType = rowc;
				break;
				}
			}

		
		// Index 1 picks the logo when loaded, index 0 the flag otherwise; showHometeamFront is
		// true exactly when the flag is used.
		int showHometeam = 0;
		if (ui.dataTable[displayteamsRefNew].dataRow[showTeamType].textures[1] != null)
			{
			showHometeam = 1;		
			}
		
		bool showHometeamFront = false;
		if(showHometeam == 0)
			{
			showHometeamFront = true;
			}	
		
		ui.tempsingle = DrawPageTitleHeader(ui.tempsingle, ref iconsTex[18], true, 
			getLocalisedString("Competition Match"), 
				ref ui.dataTable[displayteamsRefNew].dataRow[showTeamType].textures[showHometeam], 
									true,                                                                              
									ui.dataTable[displayteamsRefNew].dataRow[showTeamType].stringdata[0] + " " + 
									ui.dataTable[displayteamsRefNew].dataRow[showTeamType].stringdata[1], 
									getLocalisedString("Season") + " " + ui.currSeasonNum.ToString(),
									20,
									false,
									showHometeamFront);
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
		
		// draw a logo to shine over the pretty award images
		DrawMenuShine();
		
		// The working-area image, 1024 square, starts at the header's bottom.
		ui.temprect.y = ui.tempsingle;
		ui.temprect.x = ui.uiRect.x;
		ui.temprect.height = 1024f;
		ui.temprect.width = ui.temprect.height;
		GUI.DrawTexture(ui.temprect, workingAreaImage);
		
		// A 35-tall title strip, with a 1 px red line along its bottom edge.
		ui.temprect.y = ui.tempsingle;
		ui.temprect.height = 35f;
		ui.temprect.width = ui.uiRect.width;
		ui.temprect.x = ui.uiRect.x;
		GUI.DrawTexture(ui.temprect, genTex15);
		ui.temprect2 = ui.temprect;
		ui.temprect2.height = 1f;
		ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
		GUI.DrawTexture(ui.temprect2, redTex);
		
		ui.temprect2 = ui.temprect;
		ui.temprect2.x = ui.temprect2.x + 5f;
		ui.temprect2.width = 200f;
		GUI.Label(ui.temprect2, string.Empty, "customStyle3");
		
		// The strip's bottom is where the lineup grid starts, and the jersey panels start there
		// too, beside the grid.
		float storedystruct = ui.temprect.y + ui.temprect.height;  // also shows where lineup header starts
		Rect temprect12;
		temprect12 = new Rect();
		
		Rect temprect15;
		temprect15 = new Rect();
		
		// Grid rows are 465 wide and 21.25 tall, centred on the UI and shifted 8 left.
		temprect12.width = 465f;
		float temprect12heightstruct = 21.25f;
		temprect12.height = temprect12heightstruct;
		temprect12.x = ui.uiRect.x + 0.5f * ui.uiRect.width - 0.5f * temprect12.width - 8;
		temprect12.y = ui.temprect.y + ui.temprect.height + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		
		// 36 rows at 21.25 make the grid 765 tall, and its bottom sets where the side columns and
		// the page end.
		int matchRowHeaderslength = 36;
		for (int rowc=0; rowc<matchRowHeaderslength; rowc++)
			{	
		
			// Even rows use genTex08 and odd rows transGreyTex, giving alternating stripes.
			if (!IsOdd(rowc))
				{
				GUI.DrawTexture(temprect12, genTex08);
				}
			else
				{
				GUI.DrawTexture(temprect12, transGreyTex);
				}
				
			bool showtopline = false;
			bool showbotline = false;
			// Row 0 gets top and bottom borders and the last row a bottom border; every row gets
			// left and right borders, so the grid reads as one outlined box with its header row
			// boxed.
			if (rowc == 0)
				{
				showtopline = true;
				showbotline = true;
				}
			if (rowc == matchRowHeaderslength-1) 
				{
				showtopline = false;
				showbotline = true;
				}
				
			// draw top line
			if (showtopline)
				{
				temprect15 = temprect12;
				temprect15.height = 1f;
				GUI.DrawTexture(temprect15, blackTex);
				}
		
			// draw bot line
			if (showbotline)
				{
				temprect15 = temprect12;
				temprect15.y = temprect15.y + temprect15.height;
				temprect15.height = 1f;
				temprect15.y = temprect15.y - temprect15.height;
				GUI.DrawTexture(temprect15, blackTex);
				}
			// draw left line
				temprect15 = temprect12;
				// The left and right 1 px borders are drawn on every row.
				temprect15.width = 1f;
				GUI.DrawTexture(temprect15, blackTex);
				
			// draw right line	
				temprect15 = temprect12;
				temprect15.x = temprect15.x + temprect15.width;
				temprect15.width = 1f;
				temprect15.x = temprect15.x - temprect15.width;
				GUI.DrawTexture(temprect15, blackTex);
				
			// team logos under the team names
			if (rowc == 1)
				{
				// Row 1 carries 17-pixel badges under the team names, 65 px in for home and 290 px
				// in for away, centred vertically in the row.
				temprect15 = temprect12;
				temprect15.width = 17f;
				temprect15.height = temprect15.width;
				temprect15.x = temprect12.x + 65f;
		    	temprect15.y = temprect15.y + 0.5f * temprect12.height - 0.5f * temprect15.height;
				
				int tempstdx = 0;
				// Logo if loaded, otherwise the flag; a flag gets flagBorderTex drawn over it.
				if (ui.dataTable[displayteamsRefNew].dataRow[teamrefindex1].textures[1] != null)
					{
					tempstdx = 1;		
					}
				GUI.DrawTexture(temprect15, ui.dataTable[displayteamsRefNew].dataRow[teamrefindex1].textures[tempstdx]);
				if (tempstdx == 0)
					{
					GUI.DrawTexture(temprect15, flagBorderTex);
					}
			
				temprect15.x = temprect12.x + 290f;
				
				int tempstdx2 = 0;
				if (ui.dataTable[displayteamsRefNew].dataRow[teamrefindex2].textures[1] != null)
					{
					tempstdx2 = 1;		
					}
				GUI.DrawTexture(temprect15, ui.dataTable[displayteamsRefNew].dataRow[teamrefindex2].textures[tempstdx2]);
				if (tempstdx2 == 0)
					{
					GUI.DrawTexture(temprect15, flagBorderTex);
					}
				}
				
			
			// write stuff	

			string temprlabelstr = string.Empty;
			// Each row is drawn as three cells from left to right, home names 155 wide, position
			// label 30 wide and away names 155 wide, with x advancing by each cell's width.
			float temprwidth = 30f;
			
			temprect15 = temprect12;
			for (int rowcc=0; rowcc<3; rowcc++)
				{
				// checkvalue is the stringdata slot whose name this cell shows, used for the NOT
				// SELECTED cross; checkactive is the intdata entry where the squad load stored
				// that slot's injury type, used for the medic icon. Both stay -1 in cells that
				// show no player.
				int checkvalue = -1;
				int checkactive = -1;
				if (rowcc == 0)
					{
					temprwidth = 155.0f;
					if (rowc == 0) temprlabelstr = ui.dataTable[displayteamsRefNew].dataRow[teamrefindex1].stringdata[0] + " " + 
							ui.dataTable[displayteamsRefNew].dataRow[teamrefindex1].stringdata[1];
					if (rowc == 1) temprlabelstr = string.Empty;
					// Grid rows 2 to 16 show lineup slots 1 to 15 from the home squad's selected
					// row; rows 18 and 28 hold section headings, rows 20 to 26 bench slots 16 to
					// 22, and row 30 the home coach.
					if (rowc == 2) temprlabelstr = "1. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[1];
					if (rowc == 2) checkvalue = 1;
					if (rowc == 2) checkactive = 26;
					if (rowc == 3) temprlabelstr = "2. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[2];
					if (rowc == 3) checkvalue = 2;
					if (rowc == 3) checkactive = 27;
					if (rowc == 4) temprlabelstr = "3. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[3];
					if (rowc == 4) checkvalue = 3;
					if (rowc == 4) checkactive = 28;
					if (rowc == 5) temprlabelstr = "4. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[4];
					if (rowc == 5) checkvalue = 4;
					if (rowc == 5) checkactive = 29;
					if (rowc == 6) temprlabelstr = "5. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[5];
					if (rowc == 6) checkvalue = 5;
					if (rowc == 6) checkactive = 30;
					if (rowc == 7) temprlabelstr = "6. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[6];
					if (rowc == 7) checkvalue = 6;
					if (rowc == 7) checkactive = 31;
					if (rowc == 8) temprlabelstr = "7. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[7];
					if (rowc == 8) checkvalue = 7;
					if (rowc == 8) checkactive = 32;
					if (rowc == 9) temprlabelstr = "8. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[8];
					if (rowc == 9) checkvalue = 8;
					if (rowc == 9) checkactive = 33;
					if (rowc == 10) temprlabelstr = "9. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[9];
					if (rowc == 10) checkvalue = 9;
					if (rowc == 10) checkactive = 34;
					if (rowc == 11) temprlabelstr = "10. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE];
					if (rowc == 11) checkvalue = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
					if (rowc == 11) checkactive = 35;
					if (rowc == 12) temprlabelstr = "11. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[11];
					if (rowc == 12) checkvalue = 11;
					if (rowc == 12) checkactive = 36;
					if (rowc == 13) temprlabelstr = "12. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[12];
					if (rowc == 13) checkvalue = 12;
					if (rowc == 13) checkactive = 37;
					if (rowc == 14) temprlabelstr = "13. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[13];
					if (rowc == 14) checkvalue = 13;
					if (rowc == 14) checkactive = 38;
					if (rowc == _NEW_FRAN_DEFAULT_HALF_LENGTH) temprlabelstr = "14. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[14];
					if (rowc == _NEW_FRAN_DEFAULT_HALF_LENGTH) checkvalue = 14;
					if (rowc == _NEW_FRAN_DEFAULT_HALF_LENGTH) checkactive = 39;
					if (rowc == 16) temprlabelstr = "15. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[_NEW_FRAN_DEFAULT_HALF_LENGTH];
					if (rowc == 16) checkvalue = _NEW_FRAN_DEFAULT_HALF_LENGTH;
					if (rowc == 16) checkactive = 40;
					if (rowc == 17) temprlabelstr = string.Empty;
					if (rowc == 18) temprlabelstr = getLocalisedString("Reserves bench") + ":";
					if (rowc == 19) temprlabelstr = string.Empty;
					if (rowc == 20) temprlabelstr = "16. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[16];
					if (rowc == 20) checkvalue = 16;
					if (rowc == 20) checkactive = 41;
					if (rowc == 21) temprlabelstr = "17. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[17];
					if (rowc == 21) checkvalue = 17;
					if (rowc == 21) checkactive = 42;
					if (rowc == 22) temprlabelstr = "18. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[18];
					if (rowc == 22) checkvalue = 18;
					if (rowc == 22) checkactive = 43;
					if (rowc == 23) temprlabelstr = "19. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[19];
					if (rowc == 23) checkvalue = 19;
					if (rowc == 23) checkactive = 44;
					if (rowc == 24) temprlabelstr = "20. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[20];
					if (rowc == 24) checkvalue = 20;
					if (rowc == 24) checkactive = 45;
					if (rowc == 25) temprlabelstr = "21. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[21];
					if (rowc == 25) checkvalue = 21;
					if (rowc == 25) checkactive = 46;
					if (rowc == 26) temprlabelstr = "22. " + ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[_AI_RECRUTMENT_AGE_THRESH];
					if (rowc == 26) checkvalue = _AI_RECRUTMENT_AGE_THRESH;
					if (rowc == 26) checkactive = 47;
					if (rowc == 27) temprlabelstr = string.Empty;
					if (rowc == 28) temprlabelstr = getLocalisedString("Coach") + ":";
					if (rowc == 29) temprlabelstr = string.Empty;
					// Reads the home coach row located above by coach1Ref.
					if (rowc == 30) temprlabelstr = ui.dataTable[cocoachdataRownum].dataRow[coach1Ref].stringdata[0] + " " + 
							ui.dataTable[cocoachdataRownum].dataRow[coach1Ref].stringdata[1];
					}
				if (rowcc == 1)
					{
					temprwidth = 30.0f;
					// The middle column holds the versus mark and the position name for each
					// lineup row.
					if (rowc == 0) temprlabelstr = "v";
					if (rowc == 1) temprlabelstr = string.Empty;
					if (rowc == 2) temprlabelstr = getLocalisedString("Prop");
					if (rowc == 3) temprlabelstr = getLocalisedString("Hooker");
					if (rowc == 4) temprlabelstr = getLocalisedString("Prop");
					if (rowc == 5) temprlabelstr = getLocalisedString("Lock");
					if (rowc == 6) temprlabelstr = getLocalisedString("Lock");
					if (rowc == 7) temprlabelstr = getLocalisedString("Flanker");
					if (rowc == 8) temprlabelstr = getLocalisedString("Flanker");
					if (rowc == 9) temprlabelstr = getLocalisedString("Number 8");
					if (rowc == 10) temprlabelstr = getLocalisedString("Halfback");
					if (rowc == 11) temprlabelstr = getLocalisedString("Flyhalf");
					if (rowc == 12) temprlabelstr = getLocalisedString("Wing");
					if (rowc == 13) temprlabelstr = getLocalisedString("Inside centre");
					if (rowc == 14) temprlabelstr = getLocalisedString("Outside centre");
					if (rowc == _NEW_FRAN_DEFAULT_HALF_LENGTH) temprlabelstr = getLocalisedString("Wing");
					if (rowc == 16) temprlabelstr = getLocalisedString("Fullback");
					if (rowc == 17) temprlabelstr = string.Empty;
					if (rowc == 18) temprlabelstr = string.Empty;
					if (rowc == 19) temprlabelstr = string.Empty;
					if (rowc == 20) temprlabelstr = getLocalisedString("Prop");
					if (rowc == 21) temprlabelstr = getLocalisedString("Hooker");
					if (rowc == 22) temprlabelstr = getLocalisedString("Lock");
					if (rowc == 23) temprlabelstr = getLocalisedString("Loose forward");
					if (rowc == 24) temprlabelstr = getLocalisedString("Half");
					if (rowc == 25) temprlabelstr = getLocalisedString("Centre");
					if (rowc == 26) temprlabelstr = getLocalisedString("Outside back");
					if (rowc == 27) temprlabelstr = string.Empty;
					if (rowc == 28) temprlabelstr = string.Empty;
					if (rowc == 29) temprlabelstr = string.Empty;
					if (rowc == 30) temprlabelstr = string.Empty;
					}
				if (rowcc == 2)
					{
					temprwidth = 155.0f;
					// The away column mirrors the home column, using squadRefAway for names and
					// coach2Ref for the coach.
					if (rowc == 0) temprlabelstr = ui.dataTable[displayteamsRefNew].dataRow[teamrefindex2].stringdata[0] + " " + 
							ui.dataTable[displayteamsRefNew].dataRow[teamrefindex2].stringdata[1];
					if (rowc == 1) temprlabelstr = string.Empty;
					if (rowc == 2) temprlabelstr = "1. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[1];
					if (rowc == 2) checkvalue = 1;
					if (rowc == 2) checkactive = 26;
					if (rowc == 3) temprlabelstr = "2. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[2];
					if (rowc == 3) checkvalue = 2;
					if (rowc == 3) checkactive = 27;
					if (rowc == 4) temprlabelstr = "3. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[3];
					if (rowc == 4) checkvalue = 3;
					if (rowc == 4) checkactive = 28;
					if (rowc == 5) temprlabelstr = "4. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[4];
					if (rowc == 5) checkvalue = 4;
					if (rowc == 5) checkactive = 29;
					if (rowc == 6) temprlabelstr = "5. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[5];
					if (rowc == 6) checkvalue = 5;
					if (rowc == 6) checkactive = 30;
					if (rowc == 7) temprlabelstr = "6. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[6];
					if (rowc == 7) checkvalue = 6;
					if (rowc == 7) checkactive = 31;
					if (rowc == 8) temprlabelstr = "7. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[7];
					if (rowc == 8) checkvalue = 7;
					if (rowc == 8) checkactive = 32;
					if (rowc == 9) temprlabelstr = "8. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[8];
					if (rowc == 9) checkvalue = 8;
					if (rowc == 9) checkactive = 33;
					if (rowc == 10) temprlabelstr = "9. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[9];
					if (rowc == 10) checkvalue = 9;
					if (rowc == 10) checkactive = 34;
					if (rowc == 11) temprlabelstr = "10. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE];
					if (rowc == 11) checkvalue = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
					if (rowc == 11) checkactive = 35;
					if (rowc == 12) temprlabelstr = "11. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[11];
					if (rowc == 12) checkvalue = 11;
					if (rowc == 12) checkactive = 36;
					if (rowc == 13) temprlabelstr = "12. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[12];
					if (rowc == 13) checkvalue = 12;
					if (rowc == 13) checkactive = 37;
					if (rowc == 14) temprlabelstr = "13. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[13];
					if (rowc == 14) checkvalue = 13;
					if (rowc == 14) checkactive = 38;
					if (rowc == _NEW_FRAN_DEFAULT_HALF_LENGTH) temprlabelstr = "14. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[14];
					if (rowc == _NEW_FRAN_DEFAULT_HALF_LENGTH) checkvalue = 14;
					if (rowc == _NEW_FRAN_DEFAULT_HALF_LENGTH) checkactive = 39;
					if (rowc == 16) temprlabelstr = "15. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[_NEW_FRAN_DEFAULT_HALF_LENGTH];
					if (rowc == 16) checkvalue = _NEW_FRAN_DEFAULT_HALF_LENGTH;
					if (rowc == 16) checkactive = 40;
					if (rowc == 17) temprlabelstr = string.Empty;
					if (rowc == 18) temprlabelstr = getLocalisedString("Reserves bench") + ":";
					if (rowc == 19) temprlabelstr = string.Empty;
					if (rowc == 20) temprlabelstr = "16. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[16];
					if (rowc == 20) checkvalue = 16;
					if (rowc == 20) checkactive = 41;
					if (rowc == 21) temprlabelstr = "17. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[17];
					if (rowc == 21) checkvalue = 17;
					if (rowc == 21) checkactive = 42;
					if (rowc == 22) temprlabelstr = "18. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[18];
					if (rowc == 22) checkvalue = 18;
					if (rowc == 22) checkactive = 43;
					if (rowc == 23) temprlabelstr = "19. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[19];
					if (rowc == 23) checkvalue = 19;
					if (rowc == 23) checkactive = 44;
					if (rowc == 24) temprlabelstr = "20. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[20];
					if (rowc == 24) checkvalue = 20;
					if (rowc == 24) checkactive = 45;
					if (rowc == 25) temprlabelstr = "21. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[21];
					if (rowc == 25) checkvalue = 21;
					if (rowc == 25) checkactive = 46;
					if (rowc == 26) temprlabelstr = "22. " + ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[_AI_RECRUTMENT_AGE_THRESH];
					if (rowc == 26) checkvalue = _AI_RECRUTMENT_AGE_THRESH;
					if (rowc == 26) checkactive = 47;
					if (rowc == 27) temprlabelstr = string.Empty;
					if (rowc == 28) temprlabelstr = getLocalisedString("Coach") + ":";
					if (rowc == 29) temprlabelstr = string.Empty;
					if (rowc == 30) temprlabelstr = ui.dataTable[cocoachdataRownum].dataRow[coach2Ref].stringdata[0] + " " + 
							ui.dataTable[cocoachdataRownum].dataRow[coach2Ref].stringdata[1];
					}

				temprect15.width = temprwidth;
					
				// One label per cell, all in the same style.
				GUI.Label(temprect15, temprlabelstr, "customStyle36a");
				
				// red cross for no one in lineup location
				if (checkvalue != -1)
					{
					// TEAM 1
					if (rowcc == 0)
						{
						// A red cross 147.5 px into the name cell marks a slot whose text is still
						// NOT SELECTED, for either team.
						if (ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].stringdata[checkvalue] == getLocalisedString("NOT SELECTED"))
							{
							Rect tempr23;
		                    tempr23 = new Rect();
							tempr23 = temprect15;
							tempr23.width = 19f;
							tempr23.height = tempr23.width;
							tempr23.y = temprect15.y + 0.5f * temprect15.height - 0.5f * tempr23.height;
							tempr23.x = tempr23.x + 147.5f;
			
							GUI.DrawTexture(tempr23, genTex24);
			            	}
						}
					
						
					//TEAM 2
					if (rowcc == 2)
						{
						if (ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].stringdata[checkvalue] == getLocalisedString("NOT SELECTED"))
							{
							Rect tempr23;
		                    tempr23 = new Rect();
							tempr23 = temprect15;
							tempr23.width = 19f;
							tempr23.height = tempr23.width;
							tempr23.y = temprect15.y + 0.5f * temprect15.height - 0.5f * tempr23.height;
							tempr23.x = tempr23.x + 147.5f;
			
							GUI.DrawTexture(tempr23, genTex24);
							}
						}
					}
					
					
				// The medic icon marks an injured player only on the user's own team, so the
				// opponent's injuries stay hidden; it uses the same spot as the cross.
				if (checkactive != -1)
					{
					// TEAM 1
					if (rowcc == 0)
						{
						if (ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].intdata[checkactive] > 0)
							{
							// of this team is user :
							if (ui.dataTable[squadRefHome].dataRow[ui.dataTable[squadRefHome].selectedRow].intdata[1] == ui.userTeamID)
								{
								Rect tempr23;
		                    	tempr23 = new Rect();
								tempr23 = temprect15;
								tempr23.width = 19f;
								tempr23.height = tempr23.width;
								tempr23.y = temprect15.y + 0.5f * temprect15.height - 0.5f * tempr23.height;
								tempr23.x = tempr23.x + 147.5f;
				
								GUI.DrawTexture(tempr23, medicIcon);
								}
							}
						}
					
						
					//TEAM 2
					if (rowcc == 2)
						{
						if (ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].intdata[checkactive] > 0)
							{
							// of this team is user :
							if (ui.dataTable[squadRefAway].dataRow[ui.dataTable[squadRefAway].selectedRow].intdata[1] == ui.userTeamID)
								{
								Rect tempr23;
		                    	tempr23 = new Rect();
								tempr23 = temprect15;
								tempr23.width = 19f;
								tempr23.height = tempr23.width;
								tempr23.y = temprect15.y + 0.5f * temprect15.height - 0.5f * tempr23.height;
								tempr23.x = tempr23.x + 147.5f;
				
								GUI.DrawTexture(tempr23, medicIcon);
								}
							}	
						}
					}
				
				// Moves x to the next cell.
				temprect15.x = temprect15.x + temprect15.width;
				}

			// Moves down one row.
			temprect12.y = temprect12.y + temprect12.height;
			}
				
		
		// shift down for TEAMS
		float tempstoringiny = temprect12.y;
		// ui.temprect.y keeps the grid's bottom; the page height is computed from it at the end,
		// and the catch-up panels stretch down to the same y.
		ui.temprect.y = tempstoringiny;

		Rect tempr;
		tempr = new Rect();
		
		
		Rect ass;
		ass = new Rect();
		
		
		Rect tempr122;
		tempr122 = new Rect();
		// team jerseys
		
		for (int rc=0; rc<2; rc++)
			{
			// Jersey panels: rc 0 is the home team on the left and rc 1 the away team against the
			// right edge.
			int refj = -1;
			if (rc == 0) 
				{
				refj = jerseyindexHome;
				}
			if (rc == 1) 
				{
				refj = jerseyindexAway;
				}
			
			// Each panel is 245 by 250; the away panel's x leaves 30 px to the UI's right edge.
			tempr.width = 245f;
			tempr.height = 250f;
			tempr.x = ui.uiRect.x + 15f;
			if (rc == 1) 
				{
				tempr.x = ui.uiRect.x + ui.uiRect.width - tempr.width - 30;
				}
			// Both panels start just below the title strip, level with the top of the grid.
			tempr.y = storedystruct + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			
			GUI.DrawTexture(tempr, blackTex);
		
			// only regen full texture if there was a change

			int refjref = 0;
			// refjref selects the matching row of the regeneration flags: 0 for home, 1 for away.
			if (rc == 0) 
				{
				refjref = 0;
				}
			else
				{
				refjref = 1;
				}
				
			if (refj >= 0)
				{
				// Regeneration happens only when this panel's flag is 1; the flag is cleared
				// first, so the work runs once per change.
				if (ui.dataTable[forcejerseyupdateref].dataRow[refjref].intdata[0] == 1)  // for first time load and changes
					{
					ui.dataTable[forcejerseyupdateref].dataRow[refjref].intdata[0] = 0;  // that one is now updated
			
					if (rc == 0) 
						{	
						// The old texture reference is dropped and unused assets are unloaded
						// before the replacement is built.
						uiJerseyTex1 = null;
						}
					else
						{
						uiJerseyTex2 = null;
						}
					Resources.UnloadUnusedAssets();
					
					// The selected jersey row supplies every style and colour below.
					tableRow jerseyRow = ui.dataTable[refj].dataRow[ui.dataTable[refj].selectedRow];
					
					int jerseyStyle = jerseyRow.intdata[3]; 
					// Colours are built from RGB triplets with alpha fixed at 1.
					Color primColour = new Color(jerseyRow.floatdata[0], jerseyRow.floatdata[1], jerseyRow.floatdata[2], 1.0f);
					Color secColour = new Color(jerseyRow.floatdata[3], jerseyRow.floatdata[4], jerseyRow.floatdata[5], 1.0f);
					Color tertColour = new Color(jerseyRow.floatdata[6], jerseyRow.floatdata[7], jerseyRow.floatdata[8], 1.0f);
								
					int shortStyle = jerseyRow.intdata[4];
					Color primShortsColour = new Color(jerseyRow.floatdata[9], jerseyRow.floatdata[10], jerseyRow.floatdata[11], 1.0f);
					Color secShortsColour = new Color(jerseyRow.floatdata[12], jerseyRow.floatdata[13], jerseyRow.floatdata[14], 1.0f);
					Color tertShortsColour = new Color(jerseyRow.floatdata[15], jerseyRow.floatdata[16], jerseyRow.floatdata[17], 1.0f);
									
					int socksStyle = jerseyRow.intdata[5];
					Color primSocksColour = new Color(jerseyRow.floatdata[18], jerseyRow.floatdata[19], jerseyRow.floatdata[20], 1.0f);
					Color secSocksColour = new Color(jerseyRow.floatdata[21], jerseyRow.floatdata[22], jerseyRow.floatdata[23], 1.0f);
					Color tertSocksColour = new Color(jerseyRow.floatdata[24], jerseyRow.floatdata[25], jerseyRow.floatdata[26], 1.0f);
					
					int collarStyle = jerseyRow.intdata[6];
					Color primCollarColour = new Color(jerseyRow.floatdata[27], jerseyRow.floatdata[28], jerseyRow.floatdata[29], 1.0f);
					Color secCollarColour = new Color(jerseyRow.floatdata[30], jerseyRow.floatdata[31], jerseyRow.floatdata[32], 1.0f);
					Color tertCollarColour = new Color(jerseyRow.floatdata[33], jerseyRow.floatdata[34], jerseyRow.floatdata[35], 1.0f);
			
					int sleveStyle = jerseyRow.intdata[7];
					Color primSleveColour = new Color(jerseyRow.floatdata[36], jerseyRow.floatdata[37], jerseyRow.floatdata[38], 1.0f);
					Color secSleveColour = new Color(jerseyRow.floatdata[39], jerseyRow.floatdata[40], jerseyRow.floatdata[41], 1.0f);
					Color tertSleveColour = new Color(jerseyRow.floatdata[42], jerseyRow.floatdata[43], jerseyRow.floatdata[44], 1.0f);
				
					int waisttrimStyle = jerseyRow.intdata[9];
					Color primWaisttrimColour = new Color(jerseyRow.floatdata[54], jerseyRow.floatdata[55], jerseyRow.floatdata[56], 1.0f);
			
					int sponsor1Style = jerseyRow.intdata[10];
					Color primSponsor1Colour = new Color(jerseyRow.floatdata[57], jerseyRow.floatdata[58], jerseyRow.floatdata[59], 1.0f);
					
					int sponsor2Style = jerseyRow.intdata[11];
					Color primSponsor2Colour = new Color(jerseyRow.floatdata[60], jerseyRow.floatdata[61], jerseyRow.floatdata[62], 1.0f);
					
					int sponsor3Style = jerseyRow.intdata[12];
					Color primSponsor3Colour = new Color(jerseyRow.floatdata[63], jerseyRow.floatdata[64], jerseyRow.floatdata[65], 1.0f);
					
					int sponsor4Style = jerseyRow.intdata[13];
					Color primSponsor4Colour = new Color(jerseyRow.floatdata[66], jerseyRow.floatdata[67], jerseyRow.floatdata[68], 1.0f);
					
					int otherStyle = jerseyRow.intdata[14];
					Color primOtherColour = new Color(jerseyRow.floatdata[69], jerseyRow.floatdata[70], jerseyRow.floatdata[71], 1.0f);
					Color secOtherColour = new Color(jerseyRow.floatdata[72], jerseyRow.floatdata[73], jerseyRow.floatdata[74], 1.0f);
					Color tertOtherColour = new Color(jerseyRow.floatdata[75], jerseyRow.floatdata[76], jerseyRow.floatdata[77], 1.0f);
					
					int sleveSponsorStyle = jerseyRow.intdata[15];
					Color primSleveSponsorColour = new Color(jerseyRow.floatdata[78], jerseyRow.floatdata[79], jerseyRow.floatdata[80], 1.0f);
					Color secSleveSponsorColour = new Color(jerseyRow.floatdata[81], jerseyRow.floatdata[82], jerseyRow.floatdata[83], 1.0f);
					Color tertSleveSponsorColour = new Color(jerseyRow.floatdata[84], jerseyRow.floatdata[85], jerseyRow.floatdata[86], 1.0f);
					
					int logoStyle = jerseyRow.intdata[16];
					Color secSponsor1Colour = new Color(jerseyRow.floatdata[87], jerseyRow.floatdata[88], jerseyRow.floatdata[89], 1.0f);
					Color tertSponsor1Colour = new Color(jerseyRow.floatdata[90], jerseyRow.floatdata[91], jerseyRow.floatdata[92], 1.0f);
					Color secSponsor2Colour = new Color(jerseyRow.floatdata[93], jerseyRow.floatdata[94], jerseyRow.floatdata[95], 1.0f);
					Color tertSponsor2Colour = new Color(jerseyRow.floatdata[96], jerseyRow.floatdata[97], jerseyRow.floatdata[98], 1.0f);
					Color secSponsor3Colour = new Color(jerseyRow.floatdata[99], jerseyRow.floatdata[100], jerseyRow.floatdata[101], 1.0f);
					Color tertSponsor3Colour = new Color(jerseyRow.floatdata[102], jerseyRow.floatdata[103], jerseyRow.floatdata[104], 1.0f);
					Color secSponsor4Colour = new Color(jerseyRow.floatdata[105], jerseyRow.floatdata[106], jerseyRow.floatdata[107], 1.0f);
					Color tertSponsor4Colour = new Color(jerseyRow.floatdata[108], jerseyRow.floatdata[109], jerseyRow.floatdata[110], 1.0f);
										
					// GenerateJersey receives the full kit description and returns one texture for
					// the player model.
					Texture2D generatedJersey = GenerateJersey(jerseyStyle, primColour, secColour, tertColour, 
							shortStyle, primShortsColour, secShortsColour, tertShortsColour,
							socksStyle, primSocksColour, secSocksColour, tertSocksColour,
							primCollarColour, primSleveColour,
							waisttrimStyle, primWaisttrimColour,
							sponsor1Style, primSponsor1Colour,
							sponsor2Style, primSponsor2Colour,
							sponsor3Style, primSponsor3Colour,
							sponsor4Style, primSponsor4Colour,
							otherStyle, primOtherColour, secOtherColour, tertOtherColour,
							sleveSponsorStyle, primSleveSponsorColour, secSleveSponsorColour, tertSleveSponsorColour,
							logoStyle, secSponsor1Colour, tertSponsor1Colour, secSponsor2Colour, tertSponsor2Colour,
							secSponsor3Colour, tertSponsor3Colour, secSponsor4Colour, tertSponsor4Colour,
							secCollarColour, tertCollarColour, collarStyle,
							secSleveColour, tertSleveColour, sleveStyle);
					if (rc == 0) 
						{
		              	uiJerseyTex1 = generatedJersey;
						}
					else
						{
		              	uiJerseyTex2 = generatedJersey;
						}
				
					// Number style and colours come from intdata[8] and floatdata[45..53].
					int numberStyle = jerseyRow.intdata[8]; 			
					Color primNumberColour = new Color(jerseyRow.floatdata[45], jerseyRow.floatdata[46], jerseyRow.floatdata[47], 1.0f);
					Color secNumberColour = new Color(jerseyRow.floatdata[48], jerseyRow.floatdata[49], jerseyRow.floatdata[50], 1.0f);
					Color tertNumberColour = new Color(jerseyRow.floatdata[51], jerseyRow.floatdata[52], jerseyRow.floatdata[53], 1.0f);
					// overlay the player number and have it on the jersey returned from above
					if (rc == 0) 
						{
						// OverlayJerseyNum draws the number 10 onto the jersey texture with the
						// number style and colours.
						uiJerseyTex1 = OverlayJerseyNum(ref uiJerseyTex1, 10, numberStyle, primNumberColour, secNumberColour, tertNumberColour);	
						// The result becomes the second material of the Box01 child of
						// uinormalplayer for home or uinormalplayer2 for away; if that object is
						// not found, Find returns null and the call throws.
						GameObject.Find("uinormalplayer/Box01").GetComponent<Renderer>().materials[1].mainTexture = uiJerseyTex1;
						}
					else
						{
						uiJerseyTex2 = OverlayJerseyNum(ref uiJerseyTex2, 10, numberStyle, primNumberColour, secNumberColour, tertNumberColour);	
						GameObject.Find("uinormalplayer2/Box01").GetComponent<Renderer>().materials[1].mainTexture = uiJerseyTex2;
						}
					}
	
				// Camera2 and Camera3 render the home and away player models into the panel area;
				// the viewport is recomputed on every call so it follows scrolling.
				Camera uiCamera;
				if (rc == 0) 
					{
					uiCamera = GameObject.Find("Camera2").GetComponent<Camera>();
					}
				else
					{
					uiCamera = GameObject.Find("Camera3").GetComponent<Camera>();
					}
					
				
				// The viewport is 165 by 195, centred in the panel and 2 px below its top; the
				// scroll offset is subtracted because a camera viewport is not moved by the GUI
				// scroll view.
				Rect rectr = uiCamera.pixelRect;
				rectr.width = 165f;
				rectr.height = 195f;
				rectr.x = tempr.x + 0.5f*tempr.width - 0.5f*rectr.width;
				rectr.y = tempr.y - ui.scrollViewVector.y + 2;
				Rect tempr12 = new Rect(rectr);
				tempr12.y = tempr12.y + ui.scrollViewVector.y;
				
				bool showplease = true;
				// Rendering is skipped once the viewport has scrolled too far above the UI's top
				// edge.
				if (rectr.y < (ui.uiRect.y-_INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT))
					{
					showplease = false;	
					}
			
				// GUI y runs downward and camera pixel y runs upward, so y is flipped within the
				// design height and then all four values are scaled from design units to screen
				// pixels. Example: with a design height of 768, a y of 300 and a height of 195,
				// the flipped y is 768 - 300 - 195 = 273 before scaling.
				rectr.y = (-rectr.y) + ui_design_height - rectr.height;
				rectr.width = rectr.width*uiScaleX;
				rectr.height = rectr.height*uiScaleY;
				rectr.x = rectr.x*uiScaleX;
				rectr.y = rectr.y*uiScaleY;
				
				// The viewport is applied even when rendering is skipped.
				uiCamera.pixelRect = rectr;
				if (showplease)
					{
					uiCamera.Render();
					}
				}
			
			// A white 1 px outline around the panel.
			tempr122 = tempr;
			tempr122.height = 1f;
			GUI.DrawTexture(tempr122, whiteTex);
	
			tempr122.y = tempr.y + tempr.height - tempr122.height;
			GUI.DrawTexture(tempr122, whiteTex);
		
			tempr122 = tempr;
			tempr122.width = 1.0f;
			GUI.DrawTexture(tempr122, whiteTex);
				
			tempr122.x = tempr.x + tempr.width - tempr122.width;
			GUI.DrawTexture(tempr122, whiteTex);
		
			// A 22 px title strip along the top, with its own white outline.
			tempr122 = tempr;
			tempr122.height = 22f;
			GUI.DrawTexture(tempr122, genTex02);
			
			ass = tempr122;
			ass.height = 1f;
			GUI.DrawTexture(ass, whiteTex);
	
			ass.y = tempr122.y + tempr122.height - ass.height;
			GUI.DrawTexture(ass, whiteTex);
		
			ass = tempr122;
			ass.width = 1.0f;
			GUI.DrawTexture(ass, whiteTex);
				
			ass.x = tempr122.x + tempr122.width - ass.width;
			GUI.DrawTexture(ass, whiteTex);
	
			// The title and list are drawn only when the jersey table was found.
			if (refj >= 0)
				{
				ass = tempr122;
				ass.x = ass.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				// The title shows the selected jersey's Home or Away name.
				GUI.Label(ass, getLocalisedString("Jersey selection") + " - " + ui.dataTable[refj].dataRow[ui.dataTable[refj].selectedRow].stringdata[0], "customStyle6");
	
				
				// The list area is 85% of the panel below the title strip in both width and
				// height, centred.
				tempr122.y = tempr.y + tempr122.height;
				float tempwy = tempr.y + tempr.height - tempr122.y; 
				tempr122.height = 0.85f*tempwy;
	            tempr122.y = tempr122.y + 0.5f*(tempwy - tempr122.height);
				tempr122.width = 0.85f*tempr122.width;
				tempr122.x = tempr.x + 0.5f*tempr.width-0.5f*tempr122.width;
			
				ass = tempr122;
                ass.height = 21f;
				ass.width = tempr122.width - ui.scrollBarwidth;
				ass.x = tempr122.x + 5f;
				// Buttons start 70 px above the panel bottom rather than at the list top, one 21
				// px row per jersey.
				ass.y = tempr.y + tempr.height - 70f;
			
				// The selected jersey is drawn in customStyle28 and the others in customStyle7.
				for (int playerc=0; playerc<ui.dataTable[refj].dataRow.Length; playerc++)
					{
					if (playerc == ui.dataTable[refj].selectedRow) 
						{
						ui.tempStyleString = "customStyle28";
    	                }
	                else
	                	{
	    	            ui.tempStyleString = "customStyle7";
		                }
					
	                // A white rule 2 px above the first button separates the list.
	                if (playerc == 0)
	                	{
	                	Rect tempr755;
	                    tempr755 = new Rect();
						tempr755 = ass;
						tempr755.height = 1f;
						tempr755.y = tempr755.y - 2f;
						GUI.DrawTexture(tempr755, whiteTex);
	                	}
	                	
    	            // A click selects the jersey and sets this panel's flag, so the next call
    	            // rebuilds its texture.
    	            if (GUI.Button(ass, ui.dataTable[refj].dataRow[playerc].stringdata[0], 
        	        		ui.tempStyleString))
            	        {
	                	ui.dataTable[refj].selectedRow = playerc;
                        ui.dataTable[forcejerseyupdateref].dataRow[refjref].intdata[0] = 1;
	                    }
	                ass.y = ass.y + ass.height;
					}
				
				// totConentRect records the list's content size, with the width reduced by the
				// scrollbar and 5 px.
				ui.dataTable[refj].totConentRect = tempr122;
				ui.dataTable[refj].totConentRect.height = ass.y - tempr122.y + 5;
				ui.dataTable[refj].totConentRect.width = ui.dataTable[refj].totConentRect.width - ui.scrollBarwidth - 5;
				}
			}
		
		
		// selected squads
		for (int rc=0; rc<2; rc++)
			{
			// Squad panels: home on the left and away on the right, each 157.5 tall.
			int refj = -1;
			if (rc == 0) 
				{
				refj = squadRefHome;
				}
			if (rc == 1) 
				{
				refj = squadRefAway;
				}
				
			// shiftr is the team row of the same side, where a new squad choice is recorded.
			int shiftr = 0;
			if (rc == 0) 
				{
				shiftr = teamrefindex1;
				}
			else
				{
				shiftr = teamrefindex2;
				}
		
			// Only the home pass moves below the jersey panel; the away pass keeps the same y, so
			// both panels sit side by side.
			if (rc == 0) 
				{
				tempr.y = tempr.y + tempr.height + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				}
		
			tempr.width = 245f;
			tempr.height = 157.5f;
			tempr.x = ui.uiRect.x + 15f;
			if (rc == 1) 
				{
				tempr.x = ui.uiRect.x + ui.uiRect.width - tempr.width - 30;
				}
			GUI.DrawTexture(tempr, blackTex);
			tempr122 = tempr;
			tempr122.height = 1f;
			GUI.DrawTexture(tempr122, whiteTex);
	
			tempr122.y = tempr.y + tempr.height - tempr122.height;
			GUI.DrawTexture(tempr122, whiteTex);
		
			tempr122 = tempr;
			tempr122.width = 1.0f;
			GUI.DrawTexture(tempr122, whiteTex);
				
			tempr122.x = tempr.x + tempr.width - tempr122.width;
			GUI.DrawTexture(tempr122, whiteTex);
		
			tempr122 = tempr;
			tempr122.height = 22f;
			GUI.DrawTexture(tempr122, genTex02);
			
			ass = tempr122;
			ass.height = 1f;
			GUI.DrawTexture(ass, whiteTex);
	
			ass.y = tempr122.y + tempr122.height - ass.height;
			GUI.DrawTexture(ass, whiteTex);
		
			ass = tempr122;
			ass.width = 1.0f;
			GUI.DrawTexture(ass, whiteTex);
				
			ass.x = tempr122.x + tempr122.width - ass.width;
			GUI.DrawTexture(ass, whiteTex);
	
			if (refj >= 0)
				{
				ass = tempr122;
				ass.x = ass.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				// Squad names and choices are shown only for the user's own team; the other side
				// reads hidden.
				bool dosh = true;
				if (ui.dataTable[refj].dataRow[ui.dataTable[refj].selectedRow].intdata[1] != ui.userTeamID)
						{
						dosh = false;
						}
				if (dosh)
					{
					GUI.Label(ass, getLocalisedString("Selected squad") + " - " + ui.dataTable[refj].dataRow[ui.dataTable[refj].selectedRow].stringdata[0], "customStyle6");
					}
				else
					{
					GUI.Label(ass, getLocalisedString("Selected squad") + " - " + getLocalisedString("hidden"), "customStyle6");
					}
				
	
				tempr122.y = tempr.y + tempr122.height;
				float tempwy = tempr.y + tempr.height - tempr122.y; 
				tempr122.height = 0.85f*tempwy;
	            tempr122.y = tempr122.y + 0.5f*(tempwy - tempr122.height);
				tempr122.width = 0.85f*tempr122.width;
				tempr122.x = tempr.x + 0.5f*tempr.width-0.5f*tempr122.width;
			
				ass = tempr122;
                ass.height = 21f;
				ass.width = tempr122.width - ui.scrollBarwidth;
				ass.x = tempr122.x + 5f;
				
				if (dosh)
					{
					for (int playerc=0; playerc<ui.dataTable[refj].dataRow.Length; playerc++)
						{
						if (playerc == ui.dataTable[refj].selectedRow) 
							{
							ui.tempStyleString = "customStyle28";
	    	                }
     	                else
    	                    {
		    	            ui.tempStyleString = "customStyle7";
			                }
	
	    	            // Each button shows squadnum and squad name.
	    	            if (GUI.Button(ass, ui.dataTable[refj].dataRow[playerc].intdata[2].ToString() + ". " + 
					    		ui.dataTable[refj].dataRow[playerc].stringdata[0], 
	        	        		ui.tempStyleString))
			            {
		                ui.dataTable[refj].selectedRow = playerc;
		                // The chosen squadnum goes into intdata[32] of that team's row, which the
		                // sim button later saves to the teams table.
		                ui.dataTable[displayteamsRefNew].dataRow[shiftr].intdata[32] = ui.dataTable[refj].dataRow[ui.dataTable[refj].selectedRow].intdata[2];
						
						// need to show warning if there is an unselected player in the chosen squad
							int warningarraystart = 1;
							// Picking a squad of the user's team with any empty slot sets the
							// warning flag, so the popup opens on the next call.
							if (ui.dataTable[refj].dataRow[ui.dataTable[refj].selectedRow].intdata[1] == 
								ui.userTeamID)
								{
								for (int warningc=0; warningc<_AI_RECRUTMENT_AGE_THRESH; warningc++)
									{
									if (ui.dataTable[refj].dataRow[ui.dataTable[refj].selectedRow].stringdata[warningc + warningarraystart] == getLocalisedString("NOT SELECTED"))
										{
										ui.showUnselectedPlayersPopup = true;
										}
									}
								}
		                }
		                ass.y = ass.y + ass.height;
						}
					}
				else
					{
					// Hidden placeholder: the word Hidden about 85 px in and 40 px down, with a
					// short white underline beneath it.
					ass.width = 100f;
					ass.x = tempr122.x + 85;
					ass.y = ass.y+40f;
					GUI.Label(ass, getLocalisedString("Hidden"), "customStyle6");
					ass.x = tempr122.x + 65;
					ass.y = ass.y + ass.height;
					ass.height = 1f;
					GUI.DrawTexture(ass, whiteTex);
					}	
				
				// The content size is recorded in both cases.
				ui.dataTable[refj].totConentRect = tempr122;
				ui.dataTable[refj].totConentRect.height = ass.y - tempr122.y + 5;
				ui.dataTable[refj].totConentRect.width = ui.dataTable[refj].totConentRect.width - ui.scrollBarwidth - 5;
				}
			}
		
		
		// selected strtaegy
		for (int rc=0; rc<2; rc++)
			{
			// Normal strategy panels use the same layout; a choice writes stratnum into
			// intdata[33] of the team's row.
			int refj = -1;
			if (rc == 0) 
				{
				refj = strategyindexHome;
				}
			if (rc == 1) 
				{
				refj = strategyindexAway;
				}
				
			int shiftr = 0;
			if (rc == 0) 
				{
				shiftr = teamrefindex1;
				}
			else
				{
				shiftr = teamrefindex2;
				}
			
			if (rc == 0) 
				{
				tempr.y = tempr.y + tempr.height + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				}
			
			tempr.width = 245f;
			tempr.height = 157.5f;
			tempr.x = ui.uiRect.x + 15f;
			if (rc == 1) 
				{
				tempr.x = ui.uiRect.x + ui.uiRect.width - tempr.width - 30;
				}
			GUI.DrawTexture(tempr, blackTex);
			tempr122 = tempr;
			tempr122.height = 1f;
			GUI.DrawTexture(tempr122, whiteTex);
	
			tempr122.y = tempr.y + tempr.height - tempr122.height;
			GUI.DrawTexture(tempr122, whiteTex);
		
			tempr122 = tempr;
			tempr122.width = 1.0f;
			GUI.DrawTexture(tempr122, whiteTex);
				
			tempr122.x = tempr.x + tempr.width - tempr122.width;
			GUI.DrawTexture(tempr122, whiteTex);
		
			tempr122 = tempr;
			tempr122.height = 22f;
			GUI.DrawTexture(tempr122, genTex02);
			
			ass = tempr122;
			ass.height = 1f;
			GUI.DrawTexture(ass, whiteTex);
	
			ass.y = tempr122.y + tempr122.height - ass.height;
			GUI.DrawTexture(ass, whiteTex);
		
			ass = tempr122;
			ass.width = 1.0f;
			GUI.DrawTexture(ass, whiteTex);
				
			ass.x = tempr122.x + tempr122.width - ass.width;
			GUI.DrawTexture(ass, whiteTex);
	
			if (refj >= 0)
				{
				ass = tempr122;
				ass.x = ass.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				bool dosh = true;
				// Visibility is decided from the team of the selected strategy row.
				if (ui.dataTable[refj].dataRow[ui.dataTable[refj].selectedRow].intdata[1] != ui.userTeamID)
						{
						dosh = false;
						}
				if (dosh)
					{
					GUI.Label(ass, getLocalisedString("Normal strategy") + " - " + ui.dataTable[refj].dataRow[ui.dataTable[refj].selectedRow].stringdata[0], "customStyle6");
					}
				else
					{
					GUI.Label(ass, getLocalisedString("Normal strategy") + " - " + getLocalisedString("hidden") + " ", "customStyle6");
					}
				
	
				tempr122.y = tempr.y + tempr122.height;
				float tempwy = tempr.y + tempr.height - tempr122.y; 
				tempr122.height = 0.85f*tempwy;
	            tempr122.y = tempr122.y + 0.5f*(tempwy - tempr122.height);
				tempr122.width = 0.85f*tempr122.width;
				tempr122.x = tempr.x + 0.5f*tempr.width-0.5f*tempr122.width;
			
				ass = tempr122;
                ass.height = 21f;
				ass.width = tempr122.width - ui.scrollBarwidth;
				ass.x = tempr122.x + 5f;
				
				if (dosh)
					{
					for (int playerc=0; playerc<ui.dataTable[refj].dataRow.Length; playerc++)
						{
						if (playerc == ui.dataTable[refj].selectedRow) 
							{
							ui.tempStyleString = "customStyle28";
	    	                }
     	                else
    	                    {
		    	            ui.tempStyleString = "customStyle7";
			                }
	
	    	            if (GUI.Button(ass, ui.dataTable[refj].dataRow[playerc].intdata[2].ToString() + ". " + 
					    		ui.dataTable[refj].dataRow[playerc].stringdata[0], 
	        	        		ui.tempStyleString))
			            	{
		                	ui.dataTable[refj].selectedRow = playerc;
							// The stored normal strategy choice follows the click at once.
							ui.dataTable[displayteamsRefNew].dataRow[shiftr].intdata[33] = ui.dataTable[refj].dataRow[ui.dataTable[refj].selectedRow].intdata[2];
		                }
		                ass.y = ass.y + ass.height;
						}
					}
				else
					{
					ass.width = 100f;
					ass.x = tempr122.x + 85;
					ass.y = ass.y+40f;
					GUI.Label(ass, getLocalisedString("Hidden"), "customStyle6");
					ass.x = tempr122.x + 65;
					ass.y = ass.y + ass.height;
					ass.height = 1f;
					GUI.DrawTexture(ass, whiteTex);
					}	
				
				ui.dataTable[refj].totConentRect = tempr122;
				ui.dataTable[refj].totConentRect.height = ass.y - tempr122.y + 5;
				ui.dataTable[refj].totConentRect.width = ui.dataTable[refj].totConentRect.width - ui.scrollBarwidth - 5;
				}
			}
		
		
		// selected strategy catchup
		for (int rc=0; rc<2; rc++)
			{
			// Catch-up strategy panels use the same strategy tables but read and write
			// selectedRow2, and a choice goes into intdata[34].
			int refj = -1;
			if (rc == 0) 
				{
				refj = strategyindexHome;
				}
			if (rc == 1) 
				{
				refj = strategyindexAway;
				}
				
			int shiftr = 0;
			if (rc == 0) 
				{
				shiftr = teamrefindex1;
				}
			else
				{
				shiftr = teamrefindex2;
				}
			
			if (rc == 0) 
				{
				tempr.y = tempr.y + tempr.height + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				}
				
			tempr.width = 245f;
			// The height runs down to the bottom of the lineup grid, so the side columns end level
			// with it.
			tempr.height = tempstoringiny - tempr.y;
			tempr.x = ui.uiRect.x + 15f;
			if (rc == 1) 
				{
				tempr.x = ui.uiRect.x + ui.uiRect.width - tempr.width - 30;
				}
			GUI.DrawTexture(tempr, blackTex);
			tempr122 = tempr;
			tempr122.height = 1f;
			GUI.DrawTexture(tempr122, whiteTex);
	
			tempr122.y = tempr.y + tempr.height - tempr122.height;
			GUI.DrawTexture(tempr122, whiteTex);
		
			tempr122 = tempr;
			tempr122.width = 1.0f;
			GUI.DrawTexture(tempr122, whiteTex);
				
			tempr122.x = tempr.x + tempr.width - tempr122.width;
			GUI.DrawTexture(tempr122, whiteTex);
		
			tempr122 = tempr;
			tempr122.height = 22f;
			GUI.DrawTexture(tempr122, genTex02);
			
			ass = tempr122;
			ass.height = 1f;
			GUI.DrawTexture(ass, whiteTex);
	
			ass.y = tempr122.y + tempr122.height - ass.height;
			GUI.DrawTexture(ass, whiteTex);
		
			ass = tempr122;
			ass.width = 1.0f;
			GUI.DrawTexture(ass, whiteTex);
				
			ass.x = tempr122.x + tempr122.width - ass.width;
			GUI.DrawTexture(ass, whiteTex);
	
			if (refj >= 0)
				{
				ass = tempr122;
				ass.x = ass.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				bool dosh = true;
				// Visibility here is decided from the catch-up row's team.
				if (ui.dataTable[refj].dataRow[ui.dataTable[refj].selectedRow2].intdata[1] != ui.userTeamID)
						{
						dosh = false;
						}
				if (dosh)
					{
					GUI.Label(ass, getLocalisedString("Catch up strategy") + " - " + ui.dataTable[refj].dataRow[ui.dataTable[refj].selectedRow2].stringdata[0], "customStyle6");
					}
				else
					{
					GUI.Label(ass, getLocalisedString("Catch up strategy") + " - " + getLocalisedString("hidden") + " ", "customStyle6");
					}
				
	
				tempr122.y = tempr.y + tempr122.height;
				float tempwy = tempr.y + tempr.height - tempr122.y; 
				tempr122.height = 0.85f*tempwy;
	            tempr122.y = tempr122.y + 0.5f*(tempwy - tempr122.height);
				tempr122.width = 0.85f*tempr122.width;
				tempr122.x = tempr.x + 0.5f*tempr.width-0.5f*tempr122.width;
			
				ass = tempr122;
                ass.height = 21f;
				ass.width = tempr122.width - ui.scrollBarwidth;
				ass.x = tempr122.x + 5f;
				
				if (dosh)
					{
					for (int playerc=0; playerc<ui.dataTable[refj].dataRow.Length; playerc++)
						{
						if (playerc == ui.dataTable[refj].selectedRow2) 
							{
							ui.tempStyleString = "customStyle28";
	    	                }
     	                else
    	                    {
		    	            ui.tempStyleString = "customStyle7";
			                }
	
	    	            if (GUI.Button(ass, ui.dataTable[refj].dataRow[playerc].intdata[2].ToString() + ". " + 
					    		ui.dataTable[refj].dataRow[playerc].stringdata[0], 
	        	        		ui.tempStyleString))
			            	{
		                	ui.dataTable[refj].selectedRow2 = playerc;
							// The stored catch-up choice follows the click at once.
							ui.dataTable[displayteamsRefNew].dataRow[shiftr].intdata[34] = ui.dataTable[refj].dataRow[ui.dataTable[refj].selectedRow2].intdata[2];
		                }
		                ass.y = ass.y + ass.height;
						}
					}
				else
					{
					ass.width = 100f;
					ass.x = tempr122.x + 85;
					ass.y = ass.y+40f;
					GUI.Label(ass, getLocalisedString("Hidden"), "customStyle6");
					ass.x = tempr122.x + 65;
					ass.y = ass.y + ass.height;
					ass.height = 1f;
					GUI.DrawTexture(ass, whiteTex);
					}	
				
				ui.dataTable[refj].totConentRect = tempr122;
				ui.dataTable[refj].totConentRect.height = ass.y - tempr122.y + 5;
				ui.dataTable[refj].totConentRect.width = ui.dataTable[refj].totConentRect.width - ui.scrollBarwidth - 5;
				}
			}
		
		
		// sim buttons
		ui.temprect2 = tempr;
		// The sim buttons sit left of the last drawn panel, the away catch-up panel, 150 px clear
		// of it and 50 px above its bottom.
		ui.temprect2.width = 100f;
		ui.temprect2.height = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		ui.temprect2.x = tempr.x - ui.temprect2.width - 150;
		ui.temprect2.y = tempr.y + tempr.height - 50;
		
		bool dosim = false;
		// GUI.Button returns true only on the call that handles the click, so the sim work below
		// runs once per click.
		if (GUI.Button(ui.temprect2, getLocalisedString("Sim")))
			{
			dosim = true;
			}
		
		// A 3 px white bar sits 3 px below each button.
		ui.temprect3.x = ui.temprect2.x;
		ui.temprect3.width = ui.temprect2.width;
		ui.temprect3.y = ui.temprect2.y + ui.temprect2.height;
		ui.temprect3.height = 3;
		ui.temprect3.y = ui.temprect3.y + ui.temprect3.height;
		GUI.DrawTexture(ui.temprect3, whiteTex);
		
		// The 3D button sits to the right of the first button at the same height.
		ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		ui.temprect2.y = tempr.y + tempr.height - 50;
		bool dosim2 = false;
		if (GUI.Button(ui.temprect2, getLocalisedString("3D Sim")))
			{
			dosim2 = true;
			}

		ui.temprect3.x = ui.temprect2.x;
		ui.temprect3.width = ui.temprect2.width;
		ui.temprect3.y = ui.temprect2.y + ui.temprect2.height;
		ui.temprect3.height = 3;
		ui.temprect3.y = ui.temprect3.y + ui.temprect3.height;
		GUI.DrawTexture(ui.temprect3, whiteTex);
		
		// Both buttons start the same process; only the stored fullsim value differs.
		if (dosim || dosim2)
			{
			// store the selections before the match is loaded
			string querystring;
			System.Collections.ArrayList queryans;
			System.Collections.ArrayList conversionarray;
			
			string updater;
			// fullsim is 0 for Sim and 1 for 3D Sim; it is read back for each fixture as its 3D
			// flag.
			if (dosim)
				{
				updater = "0";
				}
			else
				{
				updater = "1";
				}
			
			// The fixture's mode and both teams' current squad and strategy choices are written in
			// one transaction before the fixture list is built, because the per-fixture lookups
			// below read these choices back from teams.
			ui.db.BeginTransaction();
			querystring = "UPDATE matchschedule SET fullsim = " + updater + " WHERE matchID = " + 
					ui.dataTable[matchscheduleTableRefNew].dataRow[0].intdata[0].ToString() + ";";

			queryans = new System.Collections.ArrayList ();
			queryans = ui.db.BasicQueryReturnArrayList (querystring);	
			for (int teamArrayPos=0; teamArrayPos<ui.dataTable[displayteamsRefNew].numrows; teamArrayPos++)
	    		{
				querystring = "UPDATE teams SET selected_squad_num = " +  
						ui.dataTable[displayteamsRefNew].dataRow[teamArrayPos].intdata[32].ToString() + ", " + 
						"selected_strat_num = " + 
						ui.dataTable[displayteamsRefNew].dataRow[teamArrayPos].intdata[33].ToString() + ", " + 
						"selected_strat_num_catchup = " + 
						ui.dataTable[displayteamsRefNew].dataRow[teamArrayPos].intdata[34].ToString() + " " + 
						"WHERE teamid = " + ui.dataTable[displayteamsRefNew].dataRow[teamArrayPos].intdata[0].ToString();
					

					queryans = new System.Collections.ArrayList ();
					queryans = ui.db.BasicQueryReturnArrayList (querystring);
					}

			ui.db.CommitTransaction();		

			
			// Collects this round's unplayed fixtures in the league up to and including the
			// user's, in matchID order, so earlier fixtures come first.
			querystring = "SELECT matchID, fullsim, hometeamID, awayteamID, matchtype " + 
					" FROM matchschedule WHERE leagueID = " + ui.currLeagueID.ToString() + 
					" AND matchID <= " + ui.dataTable[matchscheduleTableRefNew].dataRow[0].intdata[0].ToString() + 
					" AND seasonnum = " + ui.currSeasonNum.ToString() + 
					" AND roundnum = " + ui.currRoundNum.ToString() + 
					" AND played = 0 ORDER BY matchID;";

			queryans = new System.Collections.ArrayList ();
			queryans = ui.db.BasicQueryReturnArrayList (querystring);
			if (queryans.Count > 0)
				{
				bool hasfound = false;
				int hasfoundint = -1;
				// hasfoundint ends as the last listed matchID; when the user's fixture is
				// unplayed, that is the user's fixture, since the list stops at its ID.
				for (int rowc=0; rowc<queryans.Count; rowc++)
	    			{
					conversionarray = new System.Collections.ArrayList ();
					conversionarray = (System.Collections.ArrayList)queryans[rowc];
					
					hasfoundint = System.Convert.ToInt32((conversionarray[0]).ToString());
					
					int m1 = System.Convert.ToInt32((conversionarray[2]).ToString());
					int m2 = System.Convert.ToInt32((conversionarray[3]).ToString());
					int m5 = System.Convert.ToInt32((conversionarray[4]).ToString()); // match type on GRM, > 0 for a PCK (pre-configured kickoff)
					// hasfound is set by any listed fixture with a nonzero matchtype that involves
					// the user's team.
					if (m5 != 0)
						{
						if ((m1 == ui.userTeamID) || (m2 == ui.userTeamID))
							{
							hasfound = true;
							}
						}
					}
				// In that case the list is replaced by that single fixture, so only it is
				// simulated.
				if (hasfound)
					{
					querystring = "SELECT matchID, fullsim, hometeamID, awayteamID, matchtype " + 
							" FROM matchschedule WHERE matchID = " + hasfoundint + 
							";";
					
					queryans = new System.Collections.ArrayList ();
					queryans = ui.db.BasicQueryReturnArrayList (querystring);
					}
				}
			
			
			// With no unplayed fixture, nothing is simulated and no popup opens.
			if (queryans.Count > 0)
				{
				ArrayList tempal2;
				int arraysize = queryans.Count;
			
				// Parallel arrays, one entry per fixture in list order.
				ui.toBeSimmedMatchIDs = new int[arraysize];
			        ui.toBeSimmedFull3D = new bool[arraysize];
			        ui.toBeSimmedIsUserGame = new bool[arraysize];
					
					ui.toBeSimmedSquadNumHT = new int[arraysize];
					ui.toBeSimmedSquadNumAT = new int[arraysize];
					ui.toBeSimmedStratNumHT = new int[arraysize];
					ui.toBeSimmedStratNumAT = new int[arraysize];
					
					ui.toBeSimmedStratNumCatchupHT = new int[arraysize];
					ui.toBeSimmedStratNumCatchupAT = new int[arraysize];
					
					ui.toBeSimmedJerseyNumHT = new int[arraysize];
					ui.toBeSimmedJerseyNumAT = new int[arraysize];
			
				
				for (int rowc=0; rowc<queryans.Count; rowc++)
					{
					tempal2 = new System.Collections.ArrayList ();
			        tempal2 = (System.Collections.ArrayList)queryans[rowc];
					
					int rowccc = rowc;
					
					
					ui.toBeSimmedMatchIDs[rowc] = System.Convert.ToInt32((tempal2[0]).ToString());
					// A fullsim value of 1 marks a 3D match; any other value means a plain
					// simulation.
					if (System.Convert.ToInt32((tempal2[1]).ToString()) == 1)
			        	{
			        	ui.toBeSimmedFull3D[rowc] = true;
			       		}
			       	else 
			        	{
			        	ui.toBeSimmedFull3D[rowc] = false;
			        	}
			        // The user's game is recognised by the fixture's matchID.
			        if (ui.toBeSimmedMatchIDs[rowc]==ui.dataTable[matchscheduleTableRefNew].dataRow[0].intdata[0])
						{
						ui.toBeSimmedIsUserGame[rowc] = true;
						}
					else
						{
						ui.toBeSimmedIsUserGame[rowc] = false;
						}
					
					string querystring3;
					System.Collections.ArrayList queryans3;
					System.Collections.ArrayList conversionarray3;
					
					// Each team's selections are read back from teams one column per query; a team
					// missing from teams leaves its entry at 0.
					int tempHT = System.Convert.ToInt32((tempal2[2]).ToString());
					int tempAT = System.Convert.ToInt32((tempal2[3]).ToString());
		
					querystring3 = "SELECT selected_squad_num " + 
								"FROM teams " + 
								"WHERE teamid = " + 
								tempHT.ToString();
					queryans3 = new System.Collections.ArrayList ();
					queryans3 = ui.db.BasicQueryReturnArrayList (querystring3);
		
					if (queryans3.Count > 0)
		                    {
		                    conversionarray3 = new System.Collections.ArrayList ();
		                    conversionarray3 = (System.Collections.ArrayList)queryans3[0];
		                    ui.toBeSimmedSquadNumHT[rowccc] = System.Convert.ToInt32((conversionarray3[0]).ToString());
							}
							
					querystring3 = "SELECT selected_squad_num " + 
								"FROM teams " + 
								"WHERE teamid = " + 
								tempAT.ToString();
					queryans3 = new System.Collections.ArrayList ();
					queryans3 = ui.db.BasicQueryReturnArrayList (querystring3);
		
					if (queryans3.Count > 0)
		                    {
		                    conversionarray3 = new System.Collections.ArrayList ();
		                    conversionarray3 = (System.Collections.ArrayList)queryans3[0];
		                    ui.toBeSimmedSquadNumAT[rowccc] = System.Convert.ToInt32((conversionarray3[0]).ToString());
							}		
					
					querystring3 = "SELECT selected_strat_num " + 
								"FROM teams " + 
								"WHERE teamid = " + 
								tempHT.ToString();
					queryans3 = new System.Collections.ArrayList ();
					queryans3 = ui.db.BasicQueryReturnArrayList (querystring3);
		
					if (queryans3.Count > 0)
		                    {
		                    conversionarray3 = new System.Collections.ArrayList ();
		                    conversionarray3 = (System.Collections.ArrayList)queryans3[0];
		                    ui.toBeSimmedStratNumHT[rowccc] = System.Convert.ToInt32((conversionarray3[0]).ToString());
							}
							
					querystring3 = "SELECT selected_strat_num " + 
								"FROM teams " + 
								"WHERE teamid = " + 
								tempAT.ToString();
					queryans3 = new System.Collections.ArrayList ();
					queryans3 = ui.db.BasicQueryReturnArrayList (querystring3);
		
					if (queryans3.Count > 0)
		                    {
		                    conversionarray3 = new System.Collections.ArrayList ();
		                    conversionarray3 = (System.Collections.ArrayList)queryans3[0];
		                    ui.toBeSimmedStratNumAT[rowccc] = System.Convert.ToInt32((conversionarray3[0]).ToString());
							}		
					
														
					
					querystring3 = "SELECT selected_strat_num_catchup " + 
								"FROM teams " + 
								"WHERE teamid = " + 
								tempHT.ToString();
					queryans3 = new System.Collections.ArrayList ();
					queryans3 = ui.db.BasicQueryReturnArrayList (querystring3);
		
					if (queryans3.Count > 0)
		                    {
		                    conversionarray3 = new System.Collections.ArrayList ();
		                    conversionarray3 = (System.Collections.ArrayList)queryans3[0];
		                    ui.toBeSimmedStratNumCatchupHT[rowccc] = System.Convert.ToInt32((conversionarray3[0]).ToString());
							}
							
					querystring3 = "SELECT selected_strat_num_catchup " + 
								"FROM teams " + 
								"WHERE teamid = " + 
								tempAT.ToString();
					queryans3 = new System.Collections.ArrayList ();
					queryans3 = ui.db.BasicQueryReturnArrayList (querystring3);
		
					if (queryans3.Count > 0)
		                    {
		                    conversionarray3 = new System.Collections.ArrayList ();
		                    conversionarray3 = (System.Collections.ArrayList)queryans3[0];
		                    ui.toBeSimmedStratNumCatchupAT[rowccc] = System.Convert.ToInt32((conversionarray3[0]).ToString());
							}											
					

					// Only the user's fixture uses the jerseys picked on this screen, by their
					// jerseynum; other fixtures use jersey 1 for home and 2 for away.
					if (ui.toBeSimmedMatchIDs[rowc]==ui.dataTable[matchscheduleTableRefNew].dataRow[0].intdata[0])
						{			
						ui.toBeSimmedJerseyNumHT[rowccc] = ui.dataTable[jerseyindexHome].dataRow[ui.dataTable[jerseyindexHome].selectedRow].intdata[2];
			          	ui.toBeSimmedJerseyNumAT[rowccc] = ui.dataTable[jerseyindexAway].dataRow[ui.dataTable[jerseyindexAway].selectedRow].intdata[2];
						}
					else
						{
						ui.toBeSimmedJerseyNumHT[rowccc] = 1;
			          	ui.toBeSimmedJerseyNumAT[rowccc] = 2;
						}
					}
			
				// Cleared before either popup opens.
				ui.toBeSimmedRedirectUserGame = false;

				// A single fixture opens popup 16 and clears both friendly team paths; several
				// fixtures open popup 19.
				if (arraysize == 1)
					{
					ui.popupInputString = string.Empty;
	                ui.popupDialogueEnabled = true;
	                ui.initialisePopUp = true;
	                ui.uiCountUpTimer = 0f;
	                ui.popupID = 16;  // start-up popup
					
					ui.friendly_hometeamDBpathAndName = string.Empty;
					ui.friendly_awayteamDBpathAndName = string.Empty;
					}
				else
					{
					ui.popupInputString = string.Empty;
	                ui.popupDialogueEnabled = true;
	                ui.initialisePopUp = true;
	                ui.uiCountUpTimer = 0f;
	                ui.popupID = 19;  // multiple game sim popup
					}
				}		
			}

		// Page height is the grid's bottom plus a margin; DrawFooter then adds the footer and
		// returns the final height.
		ui.uiTotContentRect.height = ui.temprect.y + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		
		
		ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
		// The footer shine is drawn 72.75 above the page bottom.
		DrawFooterShine(ui.uiTotContentRect.height - 72.75f);
		
		// Closes the scroll view opened after the background; everything after it draws in screen
		// coordinates.
		GUI.EndScrollView();
		
		// Leaving the screen, or a custom in-game popup request, is handled only while no popup is
		// open, so an open popup delays both.
		if (ui.currState != ui.requestedState || (ui.inGameCustPopUpRequested))
			{
			if (!ui.popupDialogueEnabled)
				{
				// initialiseState is set so the next screen loads its own data.
				ui.currState = ui.requestedState;
				ui.initialiseState = true;
				
				// Both teams' final squad, strategy and catch-up choices are saved in one
				// transaction; each table is found by name and the team ID comes from its selected
				// row.
				ui.db.BeginTransaction();
	        	for (int cc=0; cc<2; cc++)
		    		{
		        	string querystring2;
		        	System.Collections.ArrayList queryans2;
		        	// Squad choice from selectedRow of squadsteam1 or squadsteam2.
		        	for (int tableArrayCount=0; tableArrayCount<ui.dataTable.Length; tableArrayCount++)
		        		{
		        		if (ui.dataTable[tableArrayCount].name == "squadsteam" + (cc+1).ToString())
		     	   			{
			        		querystring2 = "UPDATE teams SET selected_squad_num = " + 
			        				ui.dataTable[tableArrayCount].dataRow[ui.dataTable[tableArrayCount].selectedRow].intdata[2].ToString() + 
				        		 " WHERE teamid = " + 
								ui.dataTable[tableArrayCount].dataRow[ui.dataTable[tableArrayCount].selectedRow].intdata[1].ToString();
				        	queryans2 = new System.Collections.ArrayList ();
				        	queryans2 = ui.db.BasicQueryReturnArrayList (querystring2);
			        		break;
			        		}
		        		}
		
		        	// Normal strategy choice from selectedRow of the matching strategy table.
		        	for (int tableArrayCount=0; tableArrayCount<ui.dataTable.Length; tableArrayCount++)
		        		{
		        		if (ui.dataTable[tableArrayCount].name == "strategyteam" + (cc+1).ToString())
		     	   			{
			        		querystring2 = "UPDATE teams SET selected_strat_num = " + 
			        				ui.dataTable[tableArrayCount].dataRow[ui.dataTable[tableArrayCount].selectedRow].intdata[2].ToString() + 
									" WHERE teamid = " + 
								ui.dataTable[tableArrayCount].dataRow[ui.dataTable[tableArrayCount].selectedRow].intdata[1].ToString();
				        	queryans2 = new System.Collections.ArrayList ();
				        	queryans2 = ui.db.BasicQueryReturnArrayList (querystring2);
			        		break;
			        		}
		        		}
		
		        	// Catch-up strategy choice from selectedRow2 of the same strategy table.
		        	for (int tableArrayCount=0; tableArrayCount<ui.dataTable.Length; tableArrayCount++)
		        		{
		        		if (ui.dataTable[tableArrayCount].name == "strategyteam" + (cc+1).ToString())
		     	   			{
			        		querystring2 = "UPDATE teams SET selected_strat_num_catchup = " + 
			        				ui.dataTable[tableArrayCount].dataRow[ui.dataTable[tableArrayCount].selectedRow2].intdata[2].ToString() + 
									" WHERE teamid = " + 
								ui.dataTable[tableArrayCount].dataRow[ui.dataTable[tableArrayCount].selectedRow2].intdata[1].ToString();
				        	queryans2 = new System.Collections.ArrayList ();
				        	queryans2 = ui.db.BasicQueryReturnArrayList (querystring2);
			        		break;
			        		}
		        		}
		            }
		        ui.db.CommitTransaction();	
				
				// A custom popup request opens popup 37 and clears initialiseState again, so when
				// the state did not change the loaded screen stays as it is.
				if ((ui.inGameCustPopUpRequested))
					{
					ui.inGameCustPopUpRequested = false;
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 37;
					ui.uiCountUpTimer = 0f;
					ui.initialiseState = false;
					}	
				}
			}
		}
	}//end class

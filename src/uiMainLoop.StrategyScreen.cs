/*
 * Draws the strategy editor screen in Unity's immediate-mode GUI and keeps the user team's five
 * stored strategies in the shared ui.dataTable array while the screen is open. On the first frame
 * after ui.initialiseState is set, StrategyScreen queries the database and fills fixed table
 * slots: 0 to 2 hold competition, conference and division names, 3 holds the user's team, 4 lists
 * the five strategies, 5 is scratch space for the sliders, and 6 to 10 hold one strategy row each.
 * Later frames find those tables by name and draw a strategy list with copy and paste, a name
 * editor, a clickable field of five zones and eight slider panels. The sliders edit each
 * strategy's 138 weights in place. When ui.requestedState differs from the current state or a
 * custom popup is requested, and no popup dialogue is open, every strategy is written back in one
 * transaction. With ui.isLiveGame set, stored hashes and the team's chosen game-day strategies are
 * also rewritten.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Data.Common;
using System.CodeDom.Compiler;
using System.Text.RegularExpressions;
using System.Threading;



public partial class uiMainLoop : MonoBehaviour
{

	/// <summary>
	/// Called once per GUI pass while this screen is active. The block guarded by
	/// ui.initialiseState does all loading, and everything after it draws from the tables that
	/// block built. The state-change check at the end saves the edits and hands control to the next
	/// screen. Layout depends on order: ui.tempsingle and the screenRectInner position carry from
	/// one drawn section to the next.
	/// </summary>
	private void StrategyScreen()
	{
		//copy to all gamestates.
		if(ui.initialiseState == true)
		{
			// Cleared first so that the database loading below runs only on the first pass after
			// entering the screen. It is set to true again at the state change at the end of this
			// method.
			ui.initialiseState = false;
			//getUnreadEmailCount
			ui.emailsTotUnread = getUnreadEmailCount();

			if (ui.isLiveGame == true) //grm overrides
			{
				//should return this correctly, just in case.
				ui.currLeagueID = ui.GRMuserLeagueID;
			}
			
			//reset recent messages so that the popup gets incremented.
			ui.recentMessageID = 0;
			
			// The round and season come from the user's league. ui.currSeasonNum appears in the
			// page title header drawn each frame.
			ui.currLeagueID = ui.userLeagueID;
			ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
			ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
			
			//menu positions correctly selected for here.
			ui.menu1SelectedItemIndex = 2;
			// These fixed menu indices are the menu selection that matches this screen. The scroll
			// view starts back at the top each time the screen is entered.
			ui.menu2SelectedItemIndex = 1;
			ui.scrollViewVector = Vector2.zero;
			
			// The content height starts equal to the viewport height. Each frame's drawing
			// overwrites it later, using the lowest slider panel plus the footer.
			ui.uiTotContentRect.height = ui.uiRect.height;
			
			// Every shared table's scroll offset is reset, so a table reused from an earlier
			// screen does not open scrolled part-way down.
			for(int i = 0; i < ui.dataTable.Length; i++)
			{
				ui.dataTable[i].scrollViewVector = Vector2.zero;
			}
			
			// A value of -1 means no strategy is on the copy clipboard. While it is -1 each row
			// offers Copy; any other value is the table index of the copied strategy, and each row
			// then offers Paste.
			ui.stratCopiedTableIndex = -1;
			
			//populate the data needed.
			string query;
			
			// BasicQueryReturnArrayList returns one ArrayList per result row. Each inner ArrayList
			// holds that row's column values in SELECT order, which is why the loops below read
			// columns by position.
			ArrayList arrayList;
			ArrayList innerArray;
			
			int currDataTableID = 0;
			int j;
			
			//all competitions.
			query = "SELECT leagueID, name FROM leaguedetials;";
			arrayList = new ArrayList();
			
			arrayList = ui.db.BasicQueryReturnArrayList(query);
			
			// If the query returns no rows, table 0 keeps whatever name and rows it held from
			// earlier use.
			if(arrayList.Count > 0)
			{
				currDataTableID = 0;
				
				ui.dataTable[currDataTableID].name = "allcomps";
				ui.dataTable[currDataTableID].numrows = arrayList.Count;
				ui.dataTable[currDataTableID].selectedRow = 0;
				
				// Elements of the new array are written field by field without construction. This
				// only works because tableRow is a value type.
				ui.dataTable[currDataTableID].dataRow = new tableRow[ui.dataTable[currDataTableID].numrows];
				
				for(int i3 = 0; i3 < arrayList.Count; i3++)
				{
					innerArray = new ArrayList();
					innerArray = (ArrayList)arrayList[i3];

					// A competition row stores leagueID in intdata[0], a constant 1 in intdata[1]
					// for every row, and the name in stringdata[0].
					ui.dataTable[currDataTableID].dataRow[i3].intdata = new int[2];					
					ui.dataTable[currDataTableID].dataRow[i3].stringdata = new string[1];

					ui.dataTable[currDataTableID].dataRow[i3].intdata[0] = Convert.ToInt32(innerArray[0].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[1] = 1;

					ui.dataTable[currDataTableID].dataRow[i3].stringdata[0] = innerArray[1].ToString();					
				}
				
				// The first row whose leagueID is 1 becomes the selected row. If no such row
				// exists, selection stays at row 0.
				for(int at=0; at<ui.dataTable[currDataTableID].numrows; at++)
				{
					if(ui.dataTable[currDataTableID].dataRow[at].intdata[0] == 1)
					{
						ui.dataTable[currDataTableID].selectedRow = at;
						break;
					}
				}
			}
			
			//all conferences. for this to work correctly the conference names must be in numerical order. ps_conferences
			query = "SELECT leagueID, conferenceID, name FROM conferencenames;";
			arrayList = new ArrayList();
			
			arrayList = ui.db.BasicQueryReturnArrayList(query);
			
			if(arrayList.Count > 0)
			{
				currDataTableID = 1;
				
				ui.dataTable[currDataTableID].name = "allconferences";
				ui.dataTable[currDataTableID].numrows = arrayList.Count;
				ui.dataTable[currDataTableID].selectedRow = 0;
				
				ui.dataTable[currDataTableID].dataRow = new tableRow[ui.dataTable[currDataTableID].numrows];
				
				for(int i3 = 0; i3 < arrayList.Count; i3++)
				{
					innerArray = new ArrayList();
					innerArray = (ArrayList)arrayList[i3];
						
					// A conference row stores leagueID in intdata[0], conferenceID in intdata[1]
					// and the name in stringdata[0]. The team loop below matches on that pair.
					ui.dataTable[currDataTableID].dataRow[i3].intdata = new int[2];					
					ui.dataTable[currDataTableID].dataRow[i3].stringdata = new string[1];

					ui.dataTable[currDataTableID].dataRow[i3].intdata[0] = Convert.ToInt32(innerArray[0].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[1] = Convert.ToInt32(innerArray[1].ToString());
					
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[0] = innerArray[2].ToString();					
				}
			}
			
			//all divisions. for this to work correctly the division names must be in numerical order. ps_divisions
			query = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			arrayList = new ArrayList();
			
			arrayList = ui.db.BasicQueryReturnArrayList(query);
			
			if(arrayList.Count > 0)
			{
				currDataTableID = 2;
				
				ui.dataTable[currDataTableID].name = "alldivisions";
				ui.dataTable[currDataTableID].numrows = arrayList.Count;
				ui.dataTable[currDataTableID].selectedRow = 0;
				
				ui.dataTable[currDataTableID].dataRow = new tableRow[ui.dataTable[currDataTableID].numrows];
				
				for(int i3 = 0; i3 < arrayList.Count; i3++)
				{
					innerArray = new ArrayList();
					innerArray = (ArrayList)arrayList[i3];
						
					// A division row stores leagueID, conferenceID and divisionID in
					// intdata[0..2], plus the name. Teams are matched against all three IDs.
					ui.dataTable[currDataTableID].dataRow[i3].intdata = new int[3];					
					ui.dataTable[currDataTableID].dataRow[i3].stringdata = new string[1];

					ui.dataTable[currDataTableID].dataRow[i3].intdata[0] = Convert.ToInt32(innerArray[0].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[1] = Convert.ToInt32(innerArray[1].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[2] = Convert.ToInt32(innerArray[2].ToString());
					
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[0] = innerArray[3].ToString();					
				}
			}
			
			//all teams //ps_teams
			query = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, selected_strat_num, selected_strat_num_catchup, team_logo_file FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";
			
			// In live game mode the same column list gains hi and hf at positions 53 and 54. Every
			// earlier column keeps its position, so the shared index mapping below serves both
			// queries.
			if(ui.isLiveGame)
			{
				query = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, selected_strat_num, selected_strat_num_catchup, team_logo_file, hi, hf FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";
			}
						
			arrayList = new ArrayList();			
			arrayList = ui.db.BasicQueryReturnArrayList(query);
			
			// The WHERE clause limits the result to ui.userTeamID, so this table normally holds a
			// single row.
			if(arrayList.Count > 0)
			{				
				currDataTableID = 3;
				
				ui.dataTable[currDataTableID].name = "displayteams";
				ui.dataTable[currDataTableID].numrows = arrayList.Count;
				ui.dataTable[currDataTableID].selectedRow = 0;
				
				ui.dataTable[currDataTableID].dataRow = new tableRow[ui.dataTable[currDataTableID].numrows];
				
				for(int i3 = 0; i3 < arrayList.Count; i3++)
				{					
					innerArray = new ArrayList();
					innerArray = (ArrayList)arrayList[i3];
					
					// Team rows use fixed slots: intdata 0-3 for the team, league, conference and
					// division IDs, 4-11 for the eight *_level columns, 12 as a constant 1, 13-15
					// for coachid, flagstyle and flagfromfile, 16-31 for the alter times and
					// directions, 32-33 for the selected main and catch-up strategy numbers, and
					// 34 for the hash-mismatch flag.
					ui.dataTable[currDataTableID].dataRow[i3].intdata = new int[35];
					ui.dataTable[currDataTableID].dataRow[i3].floatdata = new float[15];
					ui.dataTable[currDataTableID].dataRow[i3].stringdata = new string[13];
					ui.dataTable[currDataTableID].dataRow[i3].textures = new Texture2D[2];
					
					// Both texture slots are set to null before loading: slot 0 holds the flag and
					// slot 1 the logo. UnloadUnusedAssets asks Unity to release assets no longer
					// referenced, and this loop calls it once per slot.
					for(int i4 =0; i4 < ui.dataTable[currDataTableID].dataRow[i3].textures.Length; i4++)
					{
						ui.dataTable[currDataTableID].dataRow[i3].textures[i4] = null;						
						Resources.UnloadUnusedAssets();
					}
					
					// Columns 4-6, 15-20 and 24-33 are absent from this run because they go to
					// floatdata or stringdata further down. Column 52, the logo file, goes to
					// stringdata[10].
					ui.dataTable[currDataTableID].dataRow[i3].intdata[0] = Convert.ToInt32(innerArray[0].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[1] = Convert.ToInt32(innerArray[1].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[2] = Convert.ToInt32(innerArray[2].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[3] = Convert.ToInt32(innerArray[3].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[4] = Convert.ToInt32(innerArray[7].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[5] = Convert.ToInt32(innerArray[8].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[6] = Convert.ToInt32(innerArray[9].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[7] = Convert.ToInt32(innerArray[10].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[8] = Convert.ToInt32(innerArray[11].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[9] = Convert.ToInt32(innerArray[12].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[10] = Convert.ToInt32(innerArray[13].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[11] = Convert.ToInt32(innerArray[14].ToString());
					// flagstyle, in intdata[14], and flagfromfile, in intdata[15], decide further
					// down whether the flag is loaded from an image or generated from colours.
					ui.dataTable[currDataTableID].dataRow[i3].intdata[13] = Convert.ToInt32(innerArray[21].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[14] = Convert.ToInt32(innerArray[22].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[15] = Convert.ToInt32(innerArray[23].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[16] = Convert.ToInt32(innerArray[34].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[17] = Convert.ToInt32(innerArray[35].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[18] = Convert.ToInt32(innerArray[36].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[19] = Convert.ToInt32(innerArray[37].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[20] = Convert.ToInt32(innerArray[38].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[21] = Convert.ToInt32(innerArray[39].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[22] = Convert.ToInt32(innerArray[40].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[23] = Convert.ToInt32(innerArray[41].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[24] = Convert.ToInt32(innerArray[42].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[25] = Convert.ToInt32(innerArray[43].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[26] = Convert.ToInt32(innerArray[44].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[27] = Convert.ToInt32(innerArray[45].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[28] = Convert.ToInt32(innerArray[46].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[29] = Convert.ToInt32(innerArray[47].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[30] = Convert.ToInt32(innerArray[48].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[31] = Convert.ToInt32(innerArray[49].ToString());
					// selected_strat_num and selected_strat_num_catchup hold strategy numbers
					// (stratnum), not table indices. Each frame compares them with a strategy's
					// intdata[2] to draw the * and ** markers, and they are written back on exit.
					ui.dataTable[currDataTableID].dataRow[i3].intdata[32] = Convert.ToInt32(innerArray[50].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].intdata[33] = Convert.ToInt32(innerArray[51].ToString());
					
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[10] = innerArray[52].ToString();
					

					// Logos are looked up under the Resources folder as
					// "teamlogos/<team_logo_file>". When the lookup finds nothing, textures[1]
					// stays null and the header falls back to the flag in textures[0].
					if(Resources.Load("teamlogos/" + ui.dataTable[currDataTableID].dataRow[i3].stringdata[10]) != null)
					{
						ui.dataTable[currDataTableID].dataRow[i3].textures[1] = Resources.Load("teamlogos/" + ui.dataTable[currDataTableID].dataRow[i3].stringdata[10]) as Texture2D;
					}
					
					ui.dataTable[currDataTableID].dataRow[i3].intdata[12] = 1;

					// floatdata 0-4 hold the five *_ovr ratings and 5 holds init_funds. Slots 6-14
					// hold the primary, secondary and tertiary flag colours as RGB triples from
					// columns 25-33, which GenerateTeamFlag uses below.
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[0] = Convert.ToSingle(innerArray[15].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[1] = Convert.ToSingle(innerArray[16].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[2] = Convert.ToSingle(innerArray[17].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[3] = Convert.ToSingle(innerArray[18].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[4] = Convert.ToSingle(innerArray[19].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[5] = Convert.ToSingle(innerArray[6].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[6] = Convert.ToSingle(innerArray[25].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[7] = Convert.ToSingle(innerArray[26].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[8] = Convert.ToSingle(innerArray[27].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[9] = Convert.ToSingle(innerArray[28].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[10] = Convert.ToSingle(innerArray[29].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[11] = Convert.ToSingle(innerArray[30].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[12] = Convert.ToSingle(innerArray[31].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[13] = Convert.ToSingle(innerArray[32].ToString());
					ui.dataTable[currDataTableID].dataRow[i3].floatdata[14] = Convert.ToSingle(innerArray[33].ToString());
					
					// stringdata holds the city, name and funds formatted by floatToCurrencyString
					// at slots 0-2, the country at 6, the flag file at 9 and the logo file at 10.
					// Slots 3-5 start empty and are filled from the name tables below. Slots 11-12
					// stay empty unless ui.isLiveGame is set.
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[0] = innerArray[4].ToString();
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[1] = innerArray[5].ToString();
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[2] = floatToCurrencyString(Convert.ToSingle(innerArray[6].ToString()), 2);
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[3] = string.Empty;
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[4] = string.Empty;
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[5] = string.Empty;
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[6] = innerArray[20].ToString();
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[7] = string.Empty;
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[8] = string.Empty;
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[9] = innerArray[24].ToString();
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[11] = string.Empty;
					ui.dataTable[currDataTableID].dataRow[i3].stringdata[12] = string.Empty;
					// The hash-mismatch flag defaults to 0, so outside live game mode a team is
					// never flagged.
					ui.dataTable[currDataTableID].dataRow[i3].intdata[34] = 0;

					if(ui.isLiveGame)
					{
						ui.dataTable[currDataTableID].dataRow[i3].stringdata[11] = innerArray[53].ToString();
						ui.dataTable[currDataTableID].dataRow[i3].stringdata[12] = innerArray[54].ToString();

						// The team's hash is recomputed from its ID and compared with both stored
						// values, hi and hf. The row is flagged only when it matches neither. A
						// flagged team keeps its edits in memory, but its strategy selection is
						// not written back on exit.
						string teamHash = calcTeamHash(ui.dataTable[currDataTableID].dataRow[i3].intdata[0]);

						if(teamHash != ui.dataTable[currDataTableID].dataRow[i3].stringdata[11] && teamHash != ui.dataTable[currDataTableID].dataRow[i3].stringdata[12])
						{
							ui.dataTable[currDataTableID].dataRow[i3].intdata[34] = 1;
							Debug.Log("tamper teams");
							Debug.Log(teamHash);
							Debug.Log(ui.dataTable[currDataTableID].dataRow[i3].stringdata[11]);
							Debug.Log(ui.dataTable[currDataTableID].dataRow[i3].stringdata[12]);
						}
					}
						
					
					int tempint = 0;
					
					// The competitions table is found by name. If the name is missing, tempint
					// stays 0 and the search reads table 0.
					for(int i4 = 0; i4 < ui.dataTable.Length; i4++)
					{
						if(ui.dataTable[i4].name == "allcomps")
						{
							tempint = i4;
							break;
						}
					}
					
					// The team's leagueID, intdata[1], is matched against each competition's
					// leagueID. The first match's name goes to stringdata[3]; with no match the
					// slot stays empty.
					for(int i4 = 0; i4 < ui.dataTable[tempint].numrows; i4++)
					{
						if(ui.dataTable[tempint].dataRow[i4].intdata[0] == ui.dataTable[currDataTableID].dataRow[i3].intdata[1])
						{
							ui.dataTable[currDataTableID].dataRow[i3].stringdata[3] = ui.dataTable[tempint].dataRow[i4].stringdata[0];
							break;
						}
					}
					
					tempint = 0;
					
					for(int i4 = 0; i4 < ui.dataTable.Length; i4++)
					{
						if(ui.dataTable[i4].name == "allconferences")
						{
							tempint = i4;
							break;
						}
					}
					
					// Conferences are matched on leagueID and conferenceID together, so the same
					// conferenceID used in two leagues still resolves to the right name.
					for(int i4 = 0; i4 < ui.dataTable[tempint].numrows; i4++)
					{
						if(	ui.dataTable[tempint].dataRow[i4].intdata[0] == ui.dataTable[currDataTableID].dataRow[i3].intdata[1] && 
							ui.dataTable[tempint].dataRow[i4].intdata[1] == ui.dataTable[currDataTableID].dataRow[i3].intdata[2])
						{
							ui.dataTable[currDataTableID].dataRow[i3].stringdata[4] = ui.dataTable[tempint].dataRow[i4].stringdata[0];
							break;
						}
					}
					
					tempint = 0;
					
					for(int i4 = 0; i4 < ui.dataTable.Length; i4++)
					{
						if(ui.dataTable[i4].name == "alldivisions")
						{
							tempint = i4;
							break;
						}
					}
					
					// Divisions need all three IDs to match before their name is copied into
					// stringdata[5].
					for(int i4 = 0; i4 < ui.dataTable[tempint].numrows; i4++)
					{
						if(	ui.dataTable[tempint].dataRow[i4].intdata[0] == ui.dataTable[currDataTableID].dataRow[i3].intdata[1] && 
							ui.dataTable[tempint].dataRow[i4].intdata[1] == ui.dataTable[currDataTableID].dataRow[i3].intdata[2] && 
							ui.dataTable[tempint].dataRow[i4].intdata[2] == ui.dataTable[currDataTableID].dataRow[i3].intdata[3])
						{
							ui.dataTable[currDataTableID].dataRow[i3].stringdata[5] = ui.dataTable[tempint].dataRow[i4].stringdata[0];
							break;
						}
					}
					
					
					bool valueSet = false;
					
					valueSet = true;
					
					if(valueSet == true)
					{
						ui.dataTable[currDataTableID].dataRow[i3].intdata[12] = 1;
					}
					else
					{
						ui.dataTable[currDataTableID].dataRow[i3].intdata[12] = 0;
					}
					
					#region loadflags

					bool teamlogo = false;
					
					teamlogo = true;
					
					if(teamlogo == true)
					{
						bool filefound = false;
						// The flag image path is ui.currGamePath plus "images/" plus the flagfile
						// column. It is used only when flagfromfile, intdata[15], equals 1.
						string fullPathToFile = ui.currGamePath + "images/" + ui.dataTable[currDataTableID].dataRow[i3].stringdata[9];
						
						if(ui.dataTable[currDataTableID].dataRow[i3].intdata[15] == 1)
						{
							if(File.Exists(fullPathToFile) == true)
							{
								filefound = true;
								
								Debug.Log(fullPathToFile);
								
								string path = "file:///";
								WWW www = new WWW(path + fullPathToFile);
								
								int maxTime = 100;
								int currTime = 0;
								
								// The loop blocks the GUI thread in 1 ms sleeps and stops after
								// 100 counted steps. Thread.Sleep can sleep longer than asked, so
								// real time may exceed 100 ms. A load that is still unfinished is
								// treated as not found.
								while(www.isDone == false && currTime < maxTime)
								{
									int wait = 1;
									System.Threading.Thread.Sleep(wait);
									currTime += wait;
								}
								if(www.isDone == true)
								{
									ui.dataTable[currDataTableID].dataRow[i3].textures[0] = www.texture;
									
								}
								else
								{
									filefound = false;
								}
							}
						}
						
						// With no file flag or a failed load, a flag is generated from flagstyle
						// and the three stored colours, each given full alpha.
						if(filefound == false)
						{
							int flagstyle = ui.dataTable[currDataTableID].dataRow[i3].intdata[14];
							
							Color primaryColour = new Color(ui.dataTable[currDataTableID].dataRow[i3].floatdata[6], ui.dataTable[currDataTableID].dataRow[i3].floatdata[7], ui.dataTable[currDataTableID].dataRow[i3].floatdata[8], 1f);
							Color secondaryColour = new Color(ui.dataTable[currDataTableID].dataRow[i3].floatdata[9], ui.dataTable[currDataTableID].dataRow[i3].floatdata[10], ui.dataTable[currDataTableID].dataRow[i3].floatdata[11], 1f);
							Color tertiaryColour = new Color(ui.dataTable[currDataTableID].dataRow[i3].floatdata[12], ui.dataTable[currDataTableID].dataRow[i3].floatdata[13], ui.dataTable[currDataTableID].dataRow[i3].floatdata[14], 1f);
							
							ui.dataTable[currDataTableID].dataRow[i3].textures[0] = GenerateTeamFlag(flagstyle, primaryColour, secondaryColour, tertiaryColour, true);
						}
					}
					#endregion
					
				}
				
				// The user's team row becomes the selected row, and every frame's header and
				// strategy markers read that row.
				for(int it = 0; it < ui.dataTable[currDataTableID].numrows; it++)
				{
					if(ui.dataTable[currDataTableID].dataRow[it].intdata[0] == ui.userTeamID)
					{
						ui.dataTable[currDataTableID].selectedRow = it;
						break;
					}
				}
			}
			
			// Table 4 is rebuilt on every entry whether or not any query returned rows. It always
			// holds five rows, one per strategy number from 1 to 5.
			currDataTableID = 4;

			ui.dataTable[currDataTableID].name = "slectedStrat";
			ui.dataTable[currDataTableID].numrows = 5;
			ui.dataTable[currDataTableID].selectedRow = 0;
			
			ui.dataTable[currDataTableID].dataRow = new tableRow[ui.dataTable[currDataTableID].numrows];
			
			for(int i = 0; i < ui.dataTable[currDataTableID].numrows; i++)
			{
				ui.dataTable[currDataTableID].dataRow[i].intdata = new int[2];

				// intdata[0] starts at -1 and is replaced below with the table index that holds
				// that strategy's data. intdata[1] is the selected field zone for that strategy,
				// from 0 to 4, and starts at zone 0.
				ui.dataTable[currDataTableID].dataRow[i].intdata[0] = -1;
				ui.dataTable[currDataTableID].dataRow[i].intdata[1] = 0;			
			}
			
			int stratListTableID = currDataTableID;
			
			
			//tableid=5, labelvaluetable
			currDataTableID = 5;

			// The slider panels use table 5 as a scratch descriptor. Each row holds a label in
			// stringdata[0], an index into the strategy's floatdata in intdata[0], and min and max
			// values in floatdata[0] and [1]. Each panel overwrites numrows and rows 0 to
			// numrows-1, so ten rows cover the largest panel, which needs six.
			ui.dataTable[currDataTableID].name = "labelAndValueTable";
			ui.dataTable[currDataTableID].numrows = 10;
			ui.dataTable[currDataTableID].selectedRow = 0;
			
			ui.dataTable[currDataTableID].dataRow = new tableRow[ui.dataTable[currDataTableID].numrows];
			
			for(int i = 0; i < ui.dataTable[currDataTableID].numrows; i++)
			{
				ui.dataTable[currDataTableID].dataRow[i].intdata = new int[2];
				ui.dataTable[currDataTableID].dataRow[i].floatdata = new float[2];
				ui.dataTable[currDataTableID].dataRow[i].stringdata = new string[2];
			}
			
			for(int i = 0; i < ui.dataTable[stratListTableID].numrows; i++)
			{
				// One query runs for each strategy number 1 to 5. Columns 4 to 141 form 23 actions
				// of six zone values each (rect22 to rect120), read in this exact order. Column
				// 4+k lands in floatdata[k], so an action's base index is 6 times its position.
				query = "SELECT stratid, teamid, stratnum, stratname, " +
				"run_secure_pos_rect22, run_secure_pos_rect40, run_secure_pos_rect60, run_secure_pos_rect78, run_secure_pos_rect100, run_secure_pos_rect120, " +
				"run_gain_ground_rect22, run_gain_ground_rect40, run_gain_ground_rect60, run_gain_ground_rect78, run_gain_ground_rect100, run_gain_ground_rect120, " +
				"def_kick_touch_rect22, def_kick_touch_rect40, def_kick_touch_rect60, def_kick_touch_rect78, def_kick_touch_rect100, def_kick_touch_rect120, " +
				"def_kick_in_field_rect22, def_kick_in_field_rect40, def_kick_in_field_rect60, def_kick_in_field_rect78, def_kick_in_field_rect100, def_kick_in_field_rect120, " +
				"attacking_kick_rect22, attacking_kick_rect40, attacking_kick_rect60, attacking_kick_rect78, attacking_kick_rect100, attacking_kick_rect120, " +
				"drop_goal_rect22, drop_goal_rect40, drop_goal_rect60, drop_goal_rect78, drop_goal_rect100, drop_goal_rect120, " +
				"backlinedepth_rect22, backlinedepth_rect40, backlinedepth_rect60, backlinedepth_rect78, backlinedepth_rect100, backlinedepth_rect120, " +
				"linespeed_rect22, linespeed_rect40, linespeed_rect60, linespeed_rect78, linespeed_rect100, linespeed_rect120, " +
				"rucknumattack_rect22, rucknumattack_rect40, rucknumattack_rect60, rucknumattack_rect78, rucknumattack_rect100, rucknumattack_rect120, " +
				"rucknumdef_rect22, rucknumdef_rect40, rucknumdef_rect60, rucknumdef_rect78, rucknumdef_rect100, rucknumdef_rect120, " +
				"kick_return_run_rect22, kick_return_run_rect40, kick_return_run_rect60, kick_return_run_rect78, kick_return_run_rect100, kick_return_run_rect120, " +
				"kick_return_attacking_kick_rect22, kick_return_attacking_kick_rect40, kick_return_attacking_kick_rect60, kick_return_attacking_kick_rect78, kick_return_attacking_kick_rect100, kick_return_attacking_kick_rect120, " +
				"kick_return_defensive_kick_rect22, kick_return_defensive_kick_rect40, kick_return_defensive_kick_rect60, kick_return_defensive_kick_rect78, kick_return_defensive_kick_rect100, kick_return_defensive_kick_rect120, " +
				"penalty_kick_touch_rect22, penalty_kick_touch_rect40, penalty_kick_touch_rect60, penalty_kick_touch_rect78, penalty_kick_touch_rect100, penalty_kick_touch_rect120, " +
				"penalty_kick_goal_rect22, penalty_kick_goal_rect40, penalty_kick_goal_rect60, penalty_kick_goal_rect78, penalty_kick_goal_rect100, penalty_kick_goal_rect120, " +
				"penalty_tap_kick_rect22, penalty_tap_kick_rect40, penalty_tap_kick_rect60, penalty_tap_kick_rect78, penalty_tap_kick_rect100, penalty_tap_kick_rect120, " +
				"penalty_scrum_rect22, penalty_scrum_rect40, penalty_scrum_rect60, penalty_scrum_rect78, penalty_scrum_rect100, penalty_scrum_rect120, " +
				"kickoff_short_rect22, kickoff_short_rect40, kickoff_short_rect60, kickoff_short_rect78, kickoff_short_rect100, kickoff_short_rect120, " +
				"kickoff_medium_rect22, kickoff_medium_rect40, kickoff_medium_rect60, kickoff_medium_rect78, kickoff_medium_rect100, kickoff_medium_rect120, " +
				"kickoff_long_rect22, kickoff_long_rect40, kickoff_long_rect60, kickoff_long_rect78, kickoff_long_rect100, kickoff_long_rect120, " +
				"dropout_short_rect22, dropout_short_rect40, dropout_short_rect60, dropout_short_rect78, dropout_short_rect100, dropout_short_rect120, " +
				"dropout_medium_rect22, dropout_medium_rect40, dropout_medium_rect60, dropout_medium_rect78, dropout_medium_rect100, dropout_medium_rect120, " +
				"dropout_long_rect22, dropout_long_rect40, dropout_long_rect60, dropout_long_rect78, dropout_long_rect100, dropout_long_rect120 " +
				"FROM strategy WHERE teamid = " + ui.userTeamID.ToString() + 
				" AND stratnum = " + (i+1).ToString() +
				" LIMIT 1;";
				
				// In live game mode, hi and hf are appended at columns 142 and 143. The weight
				// columns keep their positions.
				if(ui.isLiveGame)
				{
					query = "SELECT stratid, teamid, stratnum, stratname, " +
					"run_secure_pos_rect22, run_secure_pos_rect40, run_secure_pos_rect60, run_secure_pos_rect78, run_secure_pos_rect100, run_secure_pos_rect120, " +
					"run_gain_ground_rect22, run_gain_ground_rect40, run_gain_ground_rect60, run_gain_ground_rect78, run_gain_ground_rect100, run_gain_ground_rect120, " +
					"def_kick_touch_rect22, def_kick_touch_rect40, def_kick_touch_rect60, def_kick_touch_rect78, def_kick_touch_rect100, def_kick_touch_rect120, " +
					"def_kick_in_field_rect22, def_kick_in_field_rect40, def_kick_in_field_rect60, def_kick_in_field_rect78, def_kick_in_field_rect100, def_kick_in_field_rect120, " +
					"attacking_kick_rect22, attacking_kick_rect40, attacking_kick_rect60, attacking_kick_rect78, attacking_kick_rect100, attacking_kick_rect120, " +
					"drop_goal_rect22, drop_goal_rect40, drop_goal_rect60, drop_goal_rect78, drop_goal_rect100, drop_goal_rect120, " +
					"backlinedepth_rect22, backlinedepth_rect40, backlinedepth_rect60, backlinedepth_rect78, backlinedepth_rect100, backlinedepth_rect120, " +
					"linespeed_rect22, linespeed_rect40, linespeed_rect60, linespeed_rect78, linespeed_rect100, linespeed_rect120, " +
					"rucknumattack_rect22, rucknumattack_rect40, rucknumattack_rect60, rucknumattack_rect78, rucknumattack_rect100, rucknumattack_rect120, " +
					"rucknumdef_rect22, rucknumdef_rect40, rucknumdef_rect60, rucknumdef_rect78, rucknumdef_rect100, rucknumdef_rect120, " +
					"kick_return_run_rect22, kick_return_run_rect40, kick_return_run_rect60, kick_return_run_rect78, kick_return_run_rect100, kick_return_run_rect120, " +
					"kick_return_attacking_kick_rect22, kick_return_attacking_kick_rect40, kick_return_attacking_kick_rect60, kick_return_attacking_kick_rect78, kick_return_attacking_kick_rect100, kick_return_attacking_kick_rect120, " +
					"kick_return_defensive_kick_rect22, kick_return_defensive_kick_rect40, kick_return_defensive_kick_rect60, kick_return_defensive_kick_rect78, kick_return_defensive_kick_rect100, kick_return_defensive_kick_rect120, " +
					"penalty_kick_touch_rect22, penalty_kick_touch_rect40, penalty_kick_touch_rect60, penalty_kick_touch_rect78, penalty_kick_touch_rect100, penalty_kick_touch_rect120, " +
					"penalty_kick_goal_rect22, penalty_kick_goal_rect40, penalty_kick_goal_rect60, penalty_kick_goal_rect78, penalty_kick_goal_rect100, penalty_kick_goal_rect120, " +
					"penalty_tap_kick_rect22, penalty_tap_kick_rect40, penalty_tap_kick_rect60, penalty_tap_kick_rect78, penalty_tap_kick_rect100, penalty_tap_kick_rect120, " +
					"penalty_scrum_rect22, penalty_scrum_rect40, penalty_scrum_rect60, penalty_scrum_rect78, penalty_scrum_rect100, penalty_scrum_rect120, " +
					"kickoff_short_rect22, kickoff_short_rect40, kickoff_short_rect60, kickoff_short_rect78, kickoff_short_rect100, kickoff_short_rect120, " +
					"kickoff_medium_rect22, kickoff_medium_rect40, kickoff_medium_rect60, kickoff_medium_rect78, kickoff_medium_rect100, kickoff_medium_rect120, " +
					"kickoff_long_rect22, kickoff_long_rect40, kickoff_long_rect60, kickoff_long_rect78, kickoff_long_rect100, kickoff_long_rect120, " +
					"dropout_short_rect22, dropout_short_rect40, dropout_short_rect60, dropout_short_rect78, dropout_short_rect100, dropout_short_rect120, " +
					"dropout_medium_rect22, dropout_medium_rect40, dropout_medium_rect60, dropout_medium_rect78, dropout_medium_rect100, dropout_medium_rect120, " +
					"dropout_long_rect22, dropout_long_rect40, dropout_long_rect60, dropout_long_rect78, dropout_long_rect100, dropout_long_rect120, hi, hf " +
					"FROM strategy WHERE teamid = " + ui.userTeamID.ToString() + 
					" AND stratnum = " + (i+1).ToString() +
					" LIMIT 1;";
				}
				
				arrayList = new ArrayList();				
				arrayList = ui.db.BasicQueryReturnArrayList(query);
				
				// Strategy n is stored in table 5+n, which puts strategy 1 at index 6 and strategy
				// 5 at index 10. ui.dataTable therefore needs at least 11 entries.
				currDataTableID = 6 + i;
				
				ui.dataTable[currDataTableID].name = "strat" + (i+1).ToString();
				
				// This links list row i to its strategy table. The list, the name editor, the
				// sliders and the save loop all reach strategy data through this index.
				ui.dataTable[stratListTableID].dataRow[i].intdata[0] = currDataTableID;
				
				// If the team has no strategy with this number, numrows is 0 and dataRow is left
				// as it was. Later drawing reads dataRow[0] of every linked table without
				// checking.
				ui.dataTable[currDataTableID].numrows = 0;
				ui.dataTable[currDataTableID].selectedRow = 0;
				
				if(arrayList.Count > 0)
				{				
					ui.dataTable[currDataTableID].numrows = arrayList.Count;
					ui.dataTable[currDataTableID].selectedRow = 0;
					
					ui.dataTable[currDataTableID].dataRow = new tableRow[ui.dataTable[currDataTableID].numrows];
					
					for(int i3 = 0; i3 < arrayList.Count; i3++)
					{					
						innerArray = new ArrayList();
						innerArray = (ArrayList)arrayList[i3];

						
						// A strategy row stores stratid, teamid, stratnum and the hash-mismatch
						// flag in intdata[0..3]. It stores the name, hi and hf in
						// stringdata[0..2], and the 138 action-by-zone weights in floatdata.
						ui.dataTable[currDataTableID].dataRow[i3].intdata = new int[4];
						ui.dataTable[currDataTableID].dataRow[i3].floatdata = new float[138];
						ui.dataTable[currDataTableID].dataRow[i3].stringdata = new string[3];
						
						ui.dataTable[currDataTableID].dataRow[i3].intdata[0] = Convert.ToInt32(innerArray[0].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].intdata[1] = Convert.ToInt32(innerArray[1].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].intdata[2] = Convert.ToInt32(innerArray[2].ToString());
						
						ui.dataTable[currDataTableID].dataRow[i3].stringdata[0] = innerArray[3].ToString();
						
						// Each weight lands at floatdata[column-4]. For example, linespeed_rect22
						// is column 46 and lands in floatdata[42], the base the Linespeed slider
						// uses below.
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[0] = Convert.ToSingle(innerArray[4].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[1] = Convert.ToSingle(innerArray[5].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[2] = Convert.ToSingle(innerArray[6].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[3] = Convert.ToSingle(innerArray[7].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[4] = Convert.ToSingle(innerArray[8].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[5] = Convert.ToSingle(innerArray[9].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[6] = Convert.ToSingle(innerArray[10].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[7] = Convert.ToSingle(innerArray[11].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[8] = Convert.ToSingle(innerArray[12].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[9] = Convert.ToSingle(innerArray[13].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[10] = Convert.ToSingle(innerArray[14].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[11] = Convert.ToSingle(innerArray[15].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[12] = Convert.ToSingle(innerArray[16].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[13] = Convert.ToSingle(innerArray[17].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[14] = Convert.ToSingle(innerArray[18].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[15] = Convert.ToSingle(innerArray[19].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[16] = Convert.ToSingle(innerArray[20].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[17] = Convert.ToSingle(innerArray[21].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[18] = Convert.ToSingle(innerArray[22].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[19] = Convert.ToSingle(innerArray[23].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[20] = Convert.ToSingle(innerArray[24].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[21] = Convert.ToSingle(innerArray[25].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[22] = Convert.ToSingle(innerArray[26].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[23] = Convert.ToSingle(innerArray[27].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[24] = Convert.ToSingle(innerArray[28].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[25] = Convert.ToSingle(innerArray[29].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[26] = Convert.ToSingle(innerArray[30].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[27] = Convert.ToSingle(innerArray[31].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[28] = Convert.ToSingle(innerArray[32].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[29] = Convert.ToSingle(innerArray[33].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[30] = Convert.ToSingle(innerArray[34].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[31] = Convert.ToSingle(innerArray[35].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[32] = Convert.ToSingle(innerArray[36].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[33] = Convert.ToSingle(innerArray[37].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[34] = Convert.ToSingle(innerArray[38].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[35] = Convert.ToSingle(innerArray[39].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[36] = Convert.ToSingle(innerArray[40].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[37] = Convert.ToSingle(innerArray[41].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[38] = Convert.ToSingle(innerArray[42].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[39] = Convert.ToSingle(innerArray[43].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[40] = Convert.ToSingle(innerArray[44].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[41] = Convert.ToSingle(innerArray[45].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[42] = Convert.ToSingle(innerArray[46].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[43] = Convert.ToSingle(innerArray[47].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[44] = Convert.ToSingle(innerArray[48].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[45] = Convert.ToSingle(innerArray[49].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[46] = Convert.ToSingle(innerArray[50].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[47] = Convert.ToSingle(innerArray[51].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[48] = Convert.ToSingle(innerArray[52].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[49] = Convert.ToSingle(innerArray[53].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[50] = Convert.ToSingle(innerArray[54].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[51] = Convert.ToSingle(innerArray[55].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[52] = Convert.ToSingle(innerArray[56].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[53] = Convert.ToSingle(innerArray[57].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[54] = Convert.ToSingle(innerArray[58].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[55] = Convert.ToSingle(innerArray[59].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[56] = Convert.ToSingle(innerArray[60].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[57] = Convert.ToSingle(innerArray[61].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[58] = Convert.ToSingle(innerArray[62].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[59] = Convert.ToSingle(innerArray[63].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[60] = Convert.ToSingle(innerArray[64].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[61] = Convert.ToSingle(innerArray[65].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[62] = Convert.ToSingle(innerArray[66].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[63] = Convert.ToSingle(innerArray[67].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[64] = Convert.ToSingle(innerArray[68].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[65] = Convert.ToSingle(innerArray[69].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[66] = Convert.ToSingle(innerArray[70].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[67] = Convert.ToSingle(innerArray[71].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[68] = Convert.ToSingle(innerArray[72].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[69] = Convert.ToSingle(innerArray[73].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[70] = Convert.ToSingle(innerArray[74].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[71] = Convert.ToSingle(innerArray[75].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[72] = Convert.ToSingle(innerArray[76].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[73] = Convert.ToSingle(innerArray[77].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[74] = Convert.ToSingle(innerArray[78].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[75] = Convert.ToSingle(innerArray[79].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[76] = Convert.ToSingle(innerArray[80].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[77] = Convert.ToSingle(innerArray[81].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[78] = Convert.ToSingle(innerArray[82].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[79] = Convert.ToSingle(innerArray[83].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[80] = Convert.ToSingle(innerArray[84].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[81] = Convert.ToSingle(innerArray[85].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[82] = Convert.ToSingle(innerArray[86].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[83] = Convert.ToSingle(innerArray[87].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[84] = Convert.ToSingle(innerArray[88].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[85] = Convert.ToSingle(innerArray[89].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[86] = Convert.ToSingle(innerArray[90].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[87] = Convert.ToSingle(innerArray[91].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[88] = Convert.ToSingle(innerArray[92].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[89] = Convert.ToSingle(innerArray[93].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[90] = Convert.ToSingle(innerArray[94].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[91] = Convert.ToSingle(innerArray[95].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[92] = Convert.ToSingle(innerArray[96].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[93] = Convert.ToSingle(innerArray[97].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[94] = Convert.ToSingle(innerArray[98].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[95] = Convert.ToSingle(innerArray[99].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[96] = Convert.ToSingle(innerArray[100].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[97] = Convert.ToSingle(innerArray[101].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[98] = Convert.ToSingle(innerArray[102].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[99] = Convert.ToSingle(innerArray[103].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[100] = Convert.ToSingle(innerArray[104].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[101] = Convert.ToSingle(innerArray[105].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[102] = Convert.ToSingle(innerArray[106].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[103] = Convert.ToSingle(innerArray[107].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[104] = Convert.ToSingle(innerArray[108].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[105] = Convert.ToSingle(innerArray[109].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[106] = Convert.ToSingle(innerArray[110].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[107] = Convert.ToSingle(innerArray[111].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[108] = Convert.ToSingle(innerArray[112].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[109] = Convert.ToSingle(innerArray[113].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[110] = Convert.ToSingle(innerArray[114].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[111] = Convert.ToSingle(innerArray[115].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[112] = Convert.ToSingle(innerArray[116].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[113] = Convert.ToSingle(innerArray[117].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[114] = Convert.ToSingle(innerArray[118].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[115] = Convert.ToSingle(innerArray[119].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[116] = Convert.ToSingle(innerArray[120].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[117] = Convert.ToSingle(innerArray[121].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[118] = Convert.ToSingle(innerArray[122].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[119] = Convert.ToSingle(innerArray[123].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[120] = Convert.ToSingle(innerArray[124].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[121] = Convert.ToSingle(innerArray[125].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[122] = Convert.ToSingle(innerArray[126].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[123] = Convert.ToSingle(innerArray[127].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[124] = Convert.ToSingle(innerArray[128].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[125] = Convert.ToSingle(innerArray[129].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[126] = Convert.ToSingle(innerArray[130].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[127] = Convert.ToSingle(innerArray[131].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[128] = Convert.ToSingle(innerArray[132].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[129] = Convert.ToSingle(innerArray[133].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[130] = Convert.ToSingle(innerArray[134].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[131] = Convert.ToSingle(innerArray[135].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[132] = Convert.ToSingle(innerArray[136].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[133] = Convert.ToSingle(innerArray[137].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[134] = Convert.ToSingle(innerArray[138].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[135] = Convert.ToSingle(innerArray[139].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[136] = Convert.ToSingle(innerArray[140].ToString());
						ui.dataTable[currDataTableID].dataRow[i3].floatdata[137] = Convert.ToSingle(innerArray[141].ToString());

						ui.dataTable[currDataTableID].dataRow[i3].stringdata[1] = string.Empty;
						ui.dataTable[currDataTableID].dataRow[i3].stringdata[2] = string.Empty;
						ui.dataTable[currDataTableID].dataRow[i3].intdata[3] = 0;

						if(ui.isLiveGame)
						{
							ui.dataTable[currDataTableID].dataRow[i3].stringdata[1] = innerArray[142].ToString();
							ui.dataTable[currDataTableID].dataRow[i3].stringdata[2] = innerArray[143].ToString();
							
							// The strategy hash is recomputed from stratid and must match hi or
							// hf. On a mismatch, intdata[3] is set to 1, and the save on exit then
							// skips refreshing that strategy's hf.
							string stratHash = calcStrategynHash(ui.dataTable[currDataTableID].dataRow[i3].intdata[0]);
							
							if(stratHash != ui.dataTable[currDataTableID].dataRow[i3].stringdata[1] && stratHash != ui.dataTable[currDataTableID].dataRow[i3].stringdata[2])
							{
								ui.dataTable[currDataTableID].dataRow[i3].intdata[3] = 1;
								Debug.Log("tamper strat");
							}
						}
						
					}
				}
			}
			// Runs one forced garbage collection after all loading finishes, so the many temporary
			// ArrayLists and strings are reclaimed at once.
			GC.Collect();
		}
		
		// Table indices are looked up by name on every frame, not kept from loading. Any lookup
		// that fails leaves -1.
		int displayTeamsTableID = -1;
		
		for(int i4 = 0; i4 < ui.dataTable.Length; i4++)
		{
			if(ui.dataTable[i4].name == "displayteams")
			{
				displayTeamsTableID = i4;
				break;
			}
		}
		
		int slectedStratTableID = -1;
		
		for(int i4 = 0; i4 < ui.dataTable.Length; i4++)
		{
			if(ui.dataTable[i4].name == "slectedStrat")
			{
				slectedStratTableID = i4;
				break;
			}
		}
		
		int labelAndValueTableID = -1;
		
		for(int i4 = 0; i4 < ui.dataTable.Length; i4++)
		{
			if(ui.dataTable[i4].name == "labelAndValueTable")
			{
				labelAndValueTableID = i4;
				break;
			}
		}
		
		GUI.DrawTexture(ui.bgImageRect, bgImageInGame);
		
		Rect screenRect;
		
		screenRect = new Rect();
		// bgTex1 is drawn at its own pixel size and centred horizontally in ui.uiRect. For
		// example, a uiRect at x 0 with width 1024 and a texture 800 wide gives x = 0 + 512 - 400
		// = 112.
		screenRect.width = (float)bgTex1.width;
		screenRect.height = (float)bgTex1.height;
		screenRect.x = ui.uiRect.x + (0.5f*ui.uiRect.width) - (0.5f*screenRect.width);
		screenRect.y = 0f;
		
		GUI.DrawTexture(screenRect, bgTex1);
		
		Rect tempvectrect = ui.uiRect;
		// The scroll viewport reaches from ui.uiRect.x to the design width. Everything drawn until
		// EndScrollView is placed in content coordinates offset by ui.scrollViewVector.
		tempvectrect.width = ui_design_width - ui.uiRect.x;
		ui.scrollViewVector = GUI.BeginScrollView(tempvectrect, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");
		
		//draw content.
		
		ui.tempsingle = DrawGameMenus(0f);
		
		// Each Draw helper takes the current y and returns the y below what it drew. ui.tempsingle
		// threads the vertical layout through the header sections.
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
		
		int gfxIndex = 0;
		
		// The logo in textures[1] wins when it loaded. Otherwise the flag in textures[0] is
		// passed, and useGraphic is true only in that flag case.
		if(ui.dataTable[displayTeamsTableID].dataRow[ui.dataTable[displayTeamsTableID].selectedRow].textures[1] != null)
		{
			gfxIndex = 1;
		}
		
		bool useGraphic = false;
		
		if(gfxIndex == 0)
		{
			useGraphic = true;
		}
		
		// The header shows the strategy icon, the localised title, the team's city and name from
		// stringdata[0] and [1], and the current season number.
		ui.tempsingle = DrawPageTitleHeader(ui.tempsingle, ref iconsTex[5], true, getLocalisedString("Strategy"), ref ui.dataTable[displayTeamsTableID].dataRow[ui.dataTable[displayTeamsTableID].selectedRow].textures[gfxIndex], true, 
			ui.dataTable[displayTeamsTableID].dataRow[ui.dataTable[displayTeamsTableID].selectedRow].stringdata[0] + " " + ui.dataTable[displayTeamsTableID].dataRow[ui.dataTable[displayTeamsTableID].selectedRow].stringdata[1], 
			getLocalisedString("Season") + " " + ui.currSeasonNum.ToString(),
			8, false, useGraphic);
			
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
		
		DrawMenuShine();
		
		// ui.temprect is a 35 px bar under the header across the full width. Every box below is
		// positioned from its bottom edge.
		ui.temprect.y = ui.tempsingle;
		ui.temprect.height = 35f;
		ui.temprect.width = ui.uiRect.width;
		ui.temprect.x = ui.uiRect.x;
		
		GUI.DrawTexture(ui.temprect, genTex15);
		
		ui.temprect2 = ui.temprect;
		ui.temprect2.height = 1f;
		// A 1 px white line is drawn along the bottom edge of the bar.
		ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
		GUI.DrawTexture(ui.temprect2, whiteTex);
		
		ui.temprect2 = ui.temprect;
		ui.temprect2.x = ui.temprect2.x + 5f;
		ui.temprect2.width = 300f;
		ui.temprect2.y = ui.temprect.y + ui.temprect.height;
		
		ui.temprect2.x = ui.uiRect.x;
		ui.temprect2.width = ui.uiRect.width;
		
		// The working-area image is 1024 px tall and starts directly under the bar, behind all the
		// panels.
		ui.temprect2.height = 1024f;
		
		GUI.DrawTexture(ui.temprect2, workingAreaImage);
		
		//contents box for the left hand selections.
		
		Rect screenRectInner;
		
		screenRectInner = new Rect();
		
		// The box grows from 225 to 275 px in live game mode to make room for the two
		// main-strategy buttons and their legend.
		screenRectInner.width = 245f;
		if(ui.isLiveGame == false)
		{
			screenRectInner.height = 225f;
		}
		else
		{
			screenRectInner.height = 275f;
		}
		screenRectInner.x = ui.uiRect.x;
		
		// The box starts 1 px above the bar's bottom, so its top stroke overlaps the bar's bottom
		// line instead of doubling it.
		screenRectInner.y = ui.temprect.y + ui.temprect.height - 1f;
		
		//for holding bgcolour then stroke
		
		GUI.DrawTexture(screenRectInner, blackTex);
		
		//this is the stroke.
		
		screenRect = screenRectInner;
		// The border is four 1 px white strips: top, bottom, left and right.
		screenRect.height = 1f;
		GUI.DrawTexture(screenRect, whiteTex);
		
		screenRect.y = screenRectInner.y + screenRectInner.height - screenRect.height;
		GUI.DrawTexture(screenRect, whiteTex);
		
		screenRect = screenRectInner;
		screenRect.width = 1f;
		GUI.DrawTexture(screenRect, whiteTex);
		screenRect.x = screenRectInner.x + screenRectInner.width - screenRect.width;
		GUI.DrawTexture(screenRect, whiteTex);
		
		
		//label header for inner box.
		screenRect = screenRectInner;
		// A 22 px header strip carries the panel title. It is drawn over the box and gets its own
		// 1 px border.
		screenRect.height = 22f;
		
		GUI.DrawTexture(screenRect, genTex02);
		
		//this is the stroke.
		
		Rect screenRect2 = screenRect;
		screenRect2.height = 1f;
		GUI.DrawTexture(screenRect2, whiteTex);
		screenRect2.y = screenRect.y + screenRect.height - screenRect2.height;
		GUI.DrawTexture(screenRect2, whiteTex);
		
		screenRect2 = screenRect;
		screenRect2.width = 1f;
		GUI.DrawTexture(screenRect2, whiteTex);
		screenRect2.x = screenRect.x + screenRect.width - screenRect2.width;
		GUI.DrawTexture(screenRect2, whiteTex);
		
		//label for left panel.
		screenRect2 = screenRect;
		screenRect2.x = screenRect2.x + 3;
		
		// The title shows the name of the strategy selected in table 4. It reaches the name by
		// following that row's intdata[0] to the strategy table.
		GUI.Label(screenRect2, getLocalisedString("Selected strategy") + " - " + ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[0]].dataRow[0].stringdata[0], "customStyle6");
		
		//row of buttons from the strategies.
		
		screenRect.y = screenRectInner.y + screenRect.height;
		Rect screenRect1;
		// temparea is the box height left under the header. The list takes 90% of it and is
		// centred vertically. For example, in live game mode 275 - 22 = 253, giving a height of
		// 227.7 and an offset of 12.65.
		float temparea = screenRectInner.y + screenRectInner.height - screenRect.y;
		
		
		screenRect.height = 0.9f * temparea;
		
		screenRect.y = screenRect.y + 0.5f * (temparea - screenRect.height);
		
		
		// The list uses 85% of the box width, centred. Each button is 21 px tall and narrowed by
		// the scrollbar width, which leaves room for the Copy and Paste button to its right.
		screenRect.width = 0.85f*screenRect.width;
		
		
		screenRect.x = screenRectInner.x + (0.5f*screenRectInner.width) - (0.5f*screenRect.width);
		
		screenRect2 = screenRect;
		screenRect2.height = 21f;
		screenRect2.width = screenRect.width - ui.scrollBarwidth;
		
		screenRect2.x = screenRect.x + 5f;
		
		// One button is drawn per row of table 4, five in all. The selected row uses a different
		// style.
		for(int i = 0; i < ui.dataTable[slectedStratTableID].dataRow.Length; i++)
		{
			if(i == ui.dataTable[slectedStratTableID].selectedRow)
			{
				ui.tempStyleString = "customStyle28";
			}
			else
			{
				ui.tempStyleString = "customStyle7";
			}
			
			string extraStr = string.Empty;
			
			if(ui.isLiveGame == true)
			{
				// In live game mode a strategy gets * when its stratnum equals the team's
				// selected_strat_num and ** when it equals the catch-up number. One strategy can
				// get both, shown as ***.
				if(ui.dataTable[displayTeamsTableID].dataRow[ui.dataTable[displayTeamsTableID].selectedRow].intdata[32] == ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[i].intdata[0]].dataRow[0].intdata[2])
				{
					extraStr = "*";
				}
				
				if(ui.dataTable[displayTeamsTableID].dataRow[ui.dataTable[displayTeamsTableID].selectedRow].intdata[33] == ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[i].intdata[0]].dataRow[0].intdata[2])
				{
					extraStr = extraStr + "**";
				}
			}
			
			// The label is the 1-based position, the strategy name and any markers, for example
			// "2. Attack***". Clicking only changes which strategy the name box, field and sliders
			// edit.
			if(GUI.Button(screenRect2, (i + 1).ToString() + ". " + ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[i].intdata[0]].dataRow[0].stringdata[0] + extraStr, ui.tempStyleString))
			{
				ui.dataTable[slectedStratTableID].selectedRow = i;
			}
			
			//copy paste controls.
			Rect copypasterect;
			
			copypasterect = new Rect();
			copypasterect = screenRect2;
			
			// The Copy or Paste button is 30 px wide and sits 2 px to the right of the strategy
			// button.
			copypasterect.x = copypasterect.x + copypasterect.width + 2f;
			copypasterect.width = 30f;
			
			if(ui.stratCopiedTableIndex == -1)
			{
				if(GUI.Button(copypasterect, getLocalisedString("Copy"), "customStyle7"))
				{
					// The strategy's table index is stored, not its values. Paste therefore copies
					// whatever that strategy holds at the moment Paste is clicked.
					ui.stratCopiedTableIndex = ui.dataTable[slectedStratTableID].dataRow[i].intdata[0];
				}
			}
			// This is a separate check, not an else. In the pass where Copy is clicked, the same
			// row also draws Paste at the same spot.
			if(ui.stratCopiedTableIndex > -1)
			{
				if(GUI.Button(copypasterect, getLocalisedString("Paste"), "customStyle7"))
				{
					// Paste copies the hash-mismatch flag and all 138 weights into the target row.
					// The name and IDs are kept, and the clipboard is then emptied.
					ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[i].intdata[0]].dataRow[0].intdata[3] = ui.dataTable[ui.stratCopiedTableIndex].dataRow[0].intdata[3];
				
					for(int i3 = 0; i3 < ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[i].intdata[0]].dataRow[0].floatdata.Length; i3++)
					{
						ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[i].intdata[0]].dataRow[0].floatdata[i3] = ui.dataTable[ui.stratCopiedTableIndex].dataRow[0].floatdata[i3];
					}
					
					ui.stratCopiedTableIndex = -1;
				}
			}
			//end of copy control.
			
			screenRect2.y = screenRect2.y + screenRect2.height;
		}
		
		// The "Edit name" label and the text field sit under the last strategy button, reusing the
		// same rect as it moves down.
		screenRect2.x = screenRect2.x + 5f;
		screenRect2.y = screenRect2.y + screenRect2.height - 5f;
		
		screenRect2.width = 52f;
		screenRect2.height = 21f;
		
		GUI.Label(screenRect2, getLocalisedString("Edit name") + " ", "customStyle6");
		
		screenRect2.width = 115f;
		screenRect2.y = screenRect2.y + screenRect2.height + 2f;
		
		
		// The name is copied before editing, so a change can be detected after filtering and
		// truncation.
		string tempstringb = ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[0]].dataRow[0].stringdata[0];
		
		ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[0]].dataRow[0].stringdata[0] = GUI.TextField(screenRect2, ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[0]].dataRow[0].stringdata[0], "customStyle18");
		
		// Any character other than ASCII letters, digits and spaces is removed on every pass. For
		// example, "Plan #1 (wet)!" becomes "Plan 1 wet".
		ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[0]].dataRow[0].stringdata[0] = Regex.Replace(ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[0]].dataRow[0].stringdata[0], @"[^a-zA-Z0-9 ]", string.Empty);
		
		// Names are cut to their first 15 characters after filtering. Anything typed past that is
		// dropped at once.
		if(ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[0]].dataRow[0].stringdata[0].Length > 15)
		{
			ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[0]].dataRow[0].stringdata[0] = 
			ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[0]].dataRow[0].stringdata[0].Substring(0, 15);
		}
		
		// A name change marks ui.livegameunsavedchanges. A keystroke that the filter removes
		// leaves the name unchanged and does not mark it.
		if(ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[0]].dataRow[0].stringdata[0] != tempstringb)
		{
			ui.livegameunsavedchanges = 1;
		}
		
		if(ui.isLiveGame == true)
		{
			
			// The live-only buttons are offset 165 px into the box and are 175 px wide, stacked
			// with 2 px gaps.
			screenRect2.x = screenRectInner.x + 5f + 160f;
			screenRect2.y = screenRect2.y + screenRect2.height + 7.5f;
			
			screenRect2.width = 175f;
			screenRect2.height = 21f;
			
			if(GUI.Button(screenRect2, getLocalisedString("Set as main strategy"), "customStyle7"))
			{
				ui.livegameunsavedchanges = 1;
				// The team row stores the selected strategy's stratnum, intdata[2], not its list
				// position or table index. The same number is written to teams.selected_strat_num
				// on exit.
				ui.dataTable[displayTeamsTableID].dataRow[ui.dataTable[displayTeamsTableID].selectedRow].intdata[32] = ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[0]].dataRow[0].intdata[2];
			}
			
			screenRect2.y = screenRect2.y + screenRect2.height + 2f;
			if(GUI.Button(screenRect2, getLocalisedString("Set as main catchup strategy"), "customStyle7"))
			{
				ui.livegameunsavedchanges = 1;
				// This is the same as above, but for the catch-up strategy slot, intdata[33].
				ui.dataTable[displayTeamsTableID].dataRow[ui.dataTable[displayTeamsTableID].selectedRow].intdata[33] = ui.dataTable[ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[0]].dataRow[0].intdata[2];
			}
			
			screenRect2.y = screenRect2.y + screenRect2.height + 7.5f;
			// This legend explains the * and ** markers added to the list buttons.
			GUI.Label(screenRect2, "* " + getLocalisedString("Game day strategy"), "customStyle6");
			screenRect2.y = screenRect2.y + screenRect2.height + 2f;
			GUI.Label(screenRect2, "** " + getLocalisedString("Game day catch up strategy"), "customStyle6");
		}
		
		//now draw main ui guides for the playing field.
		
		screenRect.width = 512f;
		// The field image is a 512 px square, centred horizontally, with its top 35 px below the
		// bar.
		screenRect.height = screenRect.width;
		
		screenRect.y = ui.temprect.y + ui.temprect.height - 15f + 50f;
		screenRect.x = ui.uiRect.x + (0.5f * ui.uiRect.width) - (0.5f*screenRect.width);
		
		// The field texture is chosen by ui.lastSetLanguage. Any language other than english or
		// french draws no field image, though the zone buttons and overlays still draw.
		if(ui.lastSetLanguage == "english")
		{
			GUI.DrawTexture(screenRect, stratField);
		}
		
		if(ui.lastSetLanguage == "french")
		{
			GUI.DrawTexture(screenRect, stratField_french);
		}
		//now page changing buttons - 0 to 4 are in the field.
		
		int mousePosInArea = -1;

		// Five clickable zones are laid over the field, from i = 0 at the bottom of the image to i
		// = 4 near the top. The zone index becomes the offset added to each action's base index in
		// the sliders.
		for(int i = 0; i < 5; i++)
		{
			screenRect2 = screenRect;
		
			// Zone geometry is given as fractions of a 1024 px artwork and scaled to the drawn
			// field. The defaults are always replaced by one of the five cases.
			float tempWidth = 608f / 1024f;
			float tempHeight = 109f / 1024f;
			
			float tempX = 109f / 1024f;
			
			float tempY = 627f / 1024f;
			
			if(i == 0)
			{
				// Zone 0 example on the 512 px field: width 672/1024 × 512 = 336, height 60.5, x
				// offset 16.5, y offset 312.5.
				tempWidth = 672f/1024f; 
				tempHeight = 121f/1024f;
				tempX = 33f/1024f; 
				tempY = 625f/1024f;
			}
			
			if(i == 1)
			{
				tempWidth = 670/1024f; 
				tempHeight = 96/1024f;
				tempX= 83/1024f; 
				tempY = 530/1024f;
			}
			
			if(i == 2)
			{
				tempWidth= 639/1024f; 
				tempHeight= 115/1024f;
				tempX= 161/1024f; 
				tempY = 417/1024f;
			}
			
			if(i == 3)
			{
				tempWidth= 628/1024f; 
				tempHeight= 101/1024f;
				tempX= 224/1024f; 
				tempY= 318/1024f;
			}
		
			if(i == 4)
			{
				tempWidth= 607/1024f; 
				tempHeight= 122/1024f;
				tempX= 291/1024f; 
				tempY= 198/1024f;
			}
		
			screenRect2.width = screenRect2.width * tempWidth;
			screenRect2.height = screenRect2.height * tempHeight;
			screenRect2.x = screenRect2.x + (tempX * screenRect.width);
			screenRect2.y = screenRect2.y + (tempY * screenRect.height);
			
			// Each zone is a button with no content. A click stores the zone in the selected
			// strategy's list row, so each strategy remembers its own zone while the screen stays
			// open.
			if(GUI.Button(screenRect2, GUIContent.none, "customStyle13"))
			{
				ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[1] = i;
			}
			
			// Input.mousePosition is in screen pixels with y measured from the bottom. It is
			// divided by the UI scale, then y is flipped against ui_design_height and shifted by
			// the scroll offset to match content coordinates inside the scroll view.
			Vector3 mousePos = Input.mousePosition;
			
			mousePos.x = mousePos.x / uiScaleX;
			mousePos.y = mousePos.y / uiScaleY;
		
			mousePos.y = ui_design_height - mousePos.y;
			mousePos.y = mousePos.y + ui.scrollViewVector.y;
			
			// Hovering is tested by hand so an overlay can be drawn. Where zones overlap, the
			// later zone wins because each hit overwrites mousePosInArea.
			if(mousePos.x >= screenRect2.x && mousePos.x <= screenRect2.x + screenRect2.width && mousePos.y >= screenRect2.y && mousePos.y <= screenRect2.y + screenRect2.height)
			{
				mousePosInArea = i;
			}
			
		}
		
		// The overlay for the stored zone is always drawn. stratFieldRectOverlays must have an
		// entry for each zone index 0 to 4.
		GUI.DrawTexture(screenRect, stratFieldRectOverlays[ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[1]]);
		
		if(mousePosInArea > -1)
		{
			// The hover overlay is skipped over the zone already selected, so only other zones
			// light up under the mouse.
			if(mousePosInArea != ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[1])
			{
				GUI.DrawTexture(screenRect, stratFieldRectOverlays2[mousePosInArea]);
			}
		}
			
		
		// The same posts image is drawn twice on the field: 128 px near the top and 155 px lower
		// down, each at a fixed offset.
		screenRect2 = screenRect;
		screenRect2.width = 128f;
		screenRect2.height = 128f;
		
		screenRect2.x = screenRect2.x + 270f;
		screenRect2.y = screenRect2.y + 5f;
		
		GUI.DrawTexture(screenRect2, stratFieldPosts);

		screenRect2 = screenRect;
		screenRect2.width = 155f;
		screenRect2.height = 155f;
		
		screenRect2.x = screenRect2.x + 117f;
		screenRect2.y = screenRect2.y + 257.5f;
		
		GUI.DrawTexture(screenRect2, stratFieldPosts);

		//now stratfield.
		
		int currStratTableID = ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[0];

		// currStratTableID is the strategy being edited and currStratIndexNum is its selected zone
		// from 0 to 4. Every slider below edits floatdata[actionBase + zone] of that table.
		int currStratIndexNum = ui.dataTable[slectedStratTableID].dataRow[ui.dataTable[slectedStratTableID].selectedRow].intdata[1];
		
		string tempstring = string.Empty;
		string tempstring2 = string.Empty;
		string tempstring3 = string.Empty;
		
		// tempMaxX starts at ui.uiRect.y and records the lowest panel bottom drawn. It sets the
		// Penalty panel's height and the scrollable content height.
		float tempMaxX = ui.uiRect.y;
		
		// Eight panels are drawn in a fixed order. Each case fills table 5 with its sliders and
		// moves screenRectInner relative to the previous panel, so reordering the cases changes
		// the layout.
		for(int i = 1; i <= 8; i++)
		{
			//1.
			
			bool sliderSet = false;
			
			bool threeTitles = false;
			
			float firstOffset = 21f;
			float secondOffset = 40f;
			float startOffset = 0f;
			string titletxt = string.Empty;
			bool extraboldslider = false;
			float extraheightoffset = 0f;
			
			if(i == 1)
			{
				
				sliderSet = true;
				
				// General play starts directly under the selected strategy box. Each panel starts
				// 1 px up so borders overlap.
				screenRectInner.y = screenRectInner.y + screenRectInner.height - 1f;
				
				screenRectInner.width = 245f;
				
				screenRectInner.height = 315f; 
				
				firstOffset = 38;
				secondOffset = 62;
				startOffset = 0f;
				extraheightoffset = 0f;
				titletxt = getLocalisedString("General play");
				
				// General play has six sliders with action bases 0, 6, 12, 18, 24 and 30, which
				// are run_secure_pos, run_gain_ground, def_kick_touch, def_kick_in_field,
				// attacking_kick and drop_goal. The two running options have a minimum of 1 and
				// the four kicks a minimum of 0, all with a maximum of 1000.
				ui.dataTable[labelAndValueTableID].numrows = 6;

				ui.dataTable[labelAndValueTableID].dataRow[0].stringdata[0] = getLocalisedString("Tight play");
				ui.dataTable[labelAndValueTableID].dataRow[0].intdata[0] = 0 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[0] = 1f;
				ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[1] = 1000f;
				
				ui.dataTable[labelAndValueTableID].dataRow[1].stringdata[0] = getLocalisedString("Back play");
				ui.dataTable[labelAndValueTableID].dataRow[1].intdata[0] = 6 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[1].floatdata[0] = 1f;
				ui.dataTable[labelAndValueTableID].dataRow[1].floatdata[1] = 1000f;
				
				ui.dataTable[labelAndValueTableID].dataRow[2].stringdata[0] = getLocalisedString("Kick for touch");
				ui.dataTable[labelAndValueTableID].dataRow[2].intdata[0] = 12 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[2].floatdata[0] = 0f;
				ui.dataTable[labelAndValueTableID].dataRow[2].floatdata[1] = 1000f;
				
				ui.dataTable[labelAndValueTableID].dataRow[3].stringdata[0] = getLocalisedString("Kick infield");
				ui.dataTable[labelAndValueTableID].dataRow[3].intdata[0] = 18 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[3].floatdata[0] = 0f;
				ui.dataTable[labelAndValueTableID].dataRow[3].floatdata[1] = 1000f;
				
				ui.dataTable[labelAndValueTableID].dataRow[4].stringdata[0] = getLocalisedString("Attacking kick");
				ui.dataTable[labelAndValueTableID].dataRow[4].intdata[0] = 24 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[4].floatdata[0] = 0f;
				ui.dataTable[labelAndValueTableID].dataRow[4].floatdata[1] = 1000f;
				
				ui.dataTable[labelAndValueTableID].dataRow[5].stringdata[0] = getLocalisedString("Drop goal");
				ui.dataTable[labelAndValueTableID].dataRow[5].intdata[0] = 30 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[5].floatdata[0] = 0f;
				ui.dataTable[labelAndValueTableID].dataRow[5].floatdata[1] = 1000f;
			}
			
			if(i == 2)
			{
				//2.
				sliderSet = true;
				// In panels that set threeTitles, the text below the slider is three fixed words
				// such as Low, Med and High instead of a percentage, and the range is 1 to 100.
				threeTitles = true;
				
				tempstring = getLocalisedString("Low");
				tempstring2 = getLocalisedString("Med");
				tempstring3 = getLocalisedString("High");
				
				screenRectInner.y = screenRectInner.y + screenRectInner.height - 1f;
				
				screenRectInner.width = 245f;
				screenRectInner.height = 165f; 
				
				firstOffset = 45f;
				secondOffset = 70f;
				startOffset = 0f;
				extraheightoffset = -15f;
				titletxt = getLocalisedString("Ruck numbers");
				
				ui.dataTable[labelAndValueTableID].numrows = 2;

				ui.dataTable[labelAndValueTableID].dataRow[0].stringdata[0] = getLocalisedString("Attack");
				// Ruck numbers use bases 48 (rucknumattack) and 54 (rucknumdef). extraheightoffset
				// of -15 lifts their labels higher than in other panels.
				ui.dataTable[labelAndValueTableID].dataRow[0].intdata[0] = 48 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[0] = 1f;
				ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[1] = 100f;
				
				ui.dataTable[labelAndValueTableID].dataRow[1].stringdata[0] = getLocalisedString("Defence");
				ui.dataTable[labelAndValueTableID].dataRow[1].intdata[0] = 54 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[1].floatdata[0] = 1f;
				ui.dataTable[labelAndValueTableID].dataRow[1].floatdata[1] = 100f;
				
				
			}
			
			if(i == 3)
			{
				//3.
				sliderSet = true;
				
				// Kick off sits to the right of Ruck numbers. Its y and its 165 px height carry
				// over unchanged from that panel.
				screenRectInner.x = screenRectInner.x + screenRectInner.width - 1f;
				
				screenRectInner.width = 254f;
				
				firstOffset = 36;
				secondOffset = 55;
				startOffset = 0f;
				extraheightoffset = 0f;
				// With extraboldslider set, a slider's value is copied across the action's five
				// selectable zones, so kick-off and drop-out choices apply to every zone at once.
				extraboldslider = true;
				titletxt = getLocalisedString("Kick off");
				
				ui.dataTable[labelAndValueTableID].numrows = 3;

				ui.dataTable[labelAndValueTableID].dataRow[0].stringdata[0] = getLocalisedString("Short");
				// Kick-off bases are 102, 108 and 114, the kickoff_short, medium and long blocks.
				ui.dataTable[labelAndValueTableID].dataRow[0].intdata[0] = 102 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[0] = 1f;
				ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[1] = 1000f;
				
				ui.dataTable[labelAndValueTableID].dataRow[1].stringdata[0] = getLocalisedString("Medium");
				ui.dataTable[labelAndValueTableID].dataRow[1].intdata[0] = 108 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[1].floatdata[0] = 1f;
				ui.dataTable[labelAndValueTableID].dataRow[1].floatdata[1] = 1000f;
				
				ui.dataTable[labelAndValueTableID].dataRow[2].stringdata[0] = getLocalisedString("Long");
				ui.dataTable[labelAndValueTableID].dataRow[2].intdata[0] = 114 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[2].floatdata[0] = 1f;
				ui.dataTable[labelAndValueTableID].dataRow[2].floatdata[1] = 1000f;
			}
			
			if(i == 4)
			{
				//4.
				sliderSet = true;
				
				screenRectInner.x = screenRectInner.x + screenRectInner.width - 1f;
				
				screenRectInner.width = 254f;

				firstOffset = 36;
				secondOffset = 55;
				startOffset = 0f;
				extraheightoffset = 0f;
				extraboldslider = true;
				titletxt = getLocalisedString("Drop out");
				
				ui.dataTable[labelAndValueTableID].numrows = 3;

				ui.dataTable[labelAndValueTableID].dataRow[0].stringdata[0] = getLocalisedString("Short");
				// Drop-out bases are 120, 126 and 132. The panel sits to the right of Kick off
				// with the same y and height.
				ui.dataTable[labelAndValueTableID].dataRow[0].intdata[0] = 120 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[0] = 1f;
				ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[1] = 1000f;
				
				ui.dataTable[labelAndValueTableID].dataRow[1].stringdata[0] = getLocalisedString("Medium");
				ui.dataTable[labelAndValueTableID].dataRow[1].intdata[0] = 126 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[1].floatdata[0] = 1f;
				ui.dataTable[labelAndValueTableID].dataRow[1].floatdata[1] = 1000f;
				
				ui.dataTable[labelAndValueTableID].dataRow[2].stringdata[0] = getLocalisedString("Long");
				ui.dataTable[labelAndValueTableID].dataRow[2].intdata[0] = 132 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[2].floatdata[0] = 1f;
				ui.dataTable[labelAndValueTableID].dataRow[2].floatdata[1] = 1000f;
			}
			
			if(i == 5)
			{
				//5.
				sliderSet = true;
				threeTitles = true;
				
				tempstring = getLocalisedString("Flat");
				tempstring2 = getLocalisedString("Standard");
				tempstring3 = getLocalisedString("Deep");
				
				screenRectInner.x = screenRectInner.x + screenRectInner.width - 1f;

				// Backline depth returns to the top, just under the bar. Its width runs to the
				// right edge of ui.uiRect, and Linespeed, Kick return and Penalty stack beneath it
				// at the same x and width.
				screenRectInner.y = ui.temprect.y + ui.temprect.height - 1f;
				
				screenRectInner.width = (ui.uiRect.x + ui.uiRect.width) - screenRectInner.x;


				screenRectInner.height = 110f;
				
				firstOffset = 45f;
				secondOffset = 70f;
				startOffset = 0f;
				extraheightoffset = 0f;
				titletxt = getLocalisedString("Backline depth");
				
				ui.dataTable[labelAndValueTableID].numrows = 1;

				ui.dataTable[labelAndValueTableID].dataRow[0].stringdata[0] = string.Empty;
				// A single unlabelled slider edits backlinedepth, base 36, on a 1 to 100 scale.
				ui.dataTable[labelAndValueTableID].dataRow[0].intdata[0] = 36 + currStratIndexNum;
				ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[0] = 1f;
				ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[1] = 100f;
			}
			
				if(i == 6)
				{
					//6.
					sliderSet = true;
					threeTitles = true;
					
					tempstring = getLocalisedString("Slow");
					tempstring2 = getLocalisedString("Med");
					tempstring3 = getLocalisedString("Fast");
					
					screenRectInner.y = screenRectInner.y + screenRectInner.height - 1f;
					
					screenRectInner.height = 110f; 
				
					firstOffset = 45;
					secondOffset = 70f;
					startOffset = 0f;
					extraheightoffset = 0f;
					titletxt = getLocalisedString("Linespeed");
					
					ui.dataTable[labelAndValueTableID].numrows = 1;

					ui.dataTable[labelAndValueTableID].dataRow[0].stringdata[0] = string.Empty;
					// Linespeed, base 42, uses the same single-slider layout as backline depth.
					ui.dataTable[labelAndValueTableID].dataRow[0].intdata[0] = 42 + currStratIndexNum;
					ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[0] = 1f;
					ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[1] = 100f;
				}
				
				if(i == 7)
				{
					//7.
					sliderSet = true;
					
					screenRectInner.y = screenRectInner.y + screenRectInner.height - 1f;
					
					screenRectInner.height = 200f; 
				
					firstOffset = 42f;
					secondOffset = 65f;
					startOffset = 0f;
					extraheightoffset = 0f;
					titletxt = getLocalisedString("Kick return");
					
					ui.dataTable[labelAndValueTableID].numrows = 3;

					ui.dataTable[labelAndValueTableID].dataRow[0].stringdata[0] = getLocalisedString("Run");
					// Kick return bases are 60, 66 and 72. Run has a minimum of 1 and both kick
					// options a minimum of 0.
					ui.dataTable[labelAndValueTableID].dataRow[0].intdata[0] = 60 + currStratIndexNum;
					ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[0] = 1f;
					ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[1] = 1000f;
					
					ui.dataTable[labelAndValueTableID].dataRow[1].stringdata[0] = getLocalisedString("Attacking kick");
					ui.dataTable[labelAndValueTableID].dataRow[1].intdata[0] = 66 + currStratIndexNum;
					ui.dataTable[labelAndValueTableID].dataRow[1].floatdata[0] = 0f;
					ui.dataTable[labelAndValueTableID].dataRow[1].floatdata[1] = 1000f;
					
					ui.dataTable[labelAndValueTableID].dataRow[2].stringdata[0] = getLocalisedString("Defensive kick");
					ui.dataTable[labelAndValueTableID].dataRow[2].intdata[0] = 72 + currStratIndexNum;
					ui.dataTable[labelAndValueTableID].dataRow[2].floatdata[0] = 0f;
					ui.dataTable[labelAndValueTableID].dataRow[2].floatdata[1] = 1000f;
				}
				
				if(i == 8)
				{
					//8.
					sliderSet = true;
					
					screenRectInner.y = screenRectInner.y + screenRectInner.height - 1f;
					
					// Penalty stretches down to tempMaxX, the lowest panel bottom drawn so far, so
					// the right column ends level with the deepest left-hand panel.
					screenRectInner.height = tempMaxX - screenRectInner.y; 
				
					firstOffset = 39f;
					secondOffset = 72f;
					startOffset = 0f;
					extraheightoffset = 0f;
					titletxt = getLocalisedString("Penalty");
					
					ui.dataTable[labelAndValueTableID].numrows = 4;

					ui.dataTable[labelAndValueTableID].dataRow[0].stringdata[0] = getLocalisedString("Kick for touch");
					// Penalty bases are 78, 84, 90 and 96, for kick for touch, shot at goal, tap
					// and go, and scrum.
					ui.dataTable[labelAndValueTableID].dataRow[0].intdata[0] = 78 + currStratIndexNum;
					ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[0] = 1f;
					ui.dataTable[labelAndValueTableID].dataRow[0].floatdata[1] = 1000f;
					
					ui.dataTable[labelAndValueTableID].dataRow[1].stringdata[0] = getLocalisedString("Shot at goal");
					ui.dataTable[labelAndValueTableID].dataRow[1].intdata[0] = 84 + currStratIndexNum;
					ui.dataTable[labelAndValueTableID].dataRow[1].floatdata[0] = 0f;
					ui.dataTable[labelAndValueTableID].dataRow[1].floatdata[1] = 1000f;
					
					ui.dataTable[labelAndValueTableID].dataRow[2].stringdata[0] = getLocalisedString("Tap and go");
					ui.dataTable[labelAndValueTableID].dataRow[2].intdata[0] = 90 + currStratIndexNum;
					ui.dataTable[labelAndValueTableID].dataRow[2].floatdata[0] = 0f;
					ui.dataTable[labelAndValueTableID].dataRow[2].floatdata[1] = 1000f;
					
					ui.dataTable[labelAndValueTableID].dataRow[3].stringdata[0] = getLocalisedString("Scrum");
					ui.dataTable[labelAndValueTableID].dataRow[3].intdata[0] = 96 + currStratIndexNum;
					ui.dataTable[labelAndValueTableID].dataRow[3].floatdata[0] = 0f;
					ui.dataTable[labelAndValueTableID].dataRow[3].floatdata[1] = 1000f;
				}
			
			if(sliderSet == true)
			{
				// Each panel draws the same frame as the selected strategy box: a black fill, a 1
				// px white border, and a 22 px header with its own border and the title.
				GUI.DrawTexture(screenRectInner, blackTex);
			
				screenRect = screenRectInner;
				screenRect.height = 1f;
				GUI.DrawTexture(screenRect, whiteTex);
				
				screenRect.y = screenRectInner.y + screenRectInner.height - screenRect.height;
				GUI.DrawTexture(screenRect, whiteTex);
				
				screenRect = screenRectInner;
				screenRect.width = 1f;
				GUI.DrawTexture(screenRect, whiteTex);
				screenRect.x = screenRectInner.x + screenRectInner.width - screenRect.width;
				GUI.DrawTexture(screenRect, whiteTex);
				
				
				//label header for inner box.
				screenRect = screenRectInner;
				screenRect.height = 22f;
				
				GUI.DrawTexture(screenRect, genTex02);
				
				//this is the stroke.
				
				screenRect2 = screenRect;
				screenRect2.height = 1f;
				GUI.DrawTexture(screenRect2, whiteTex);
				screenRect2.y = screenRect.y + screenRect.height - screenRect2.height;
				GUI.DrawTexture(screenRect2, whiteTex);
				
				screenRect2 = screenRect;
				screenRect2.width = 1f;
				GUI.DrawTexture(screenRect2, whiteTex);
				screenRect2.x = screenRect.x + screenRect.width - screenRect2.width;
				GUI.DrawTexture(screenRect2, whiteTex);
				
				//label for left panel.
				screenRect2 = screenRect;
				screenRect2.x = screenRect2.x + 3;
				
				

				GUI.Label(screenRect2, titletxt, "customStyle6");
				
				//*********************************** slider from this point on *****************************
				
				screenRect = screenRectInner;
				// Sliders start 55 px in from the panel edge and secondOffset px below its top.
				// Each slider is 175 px wide and 8 px tall.
				screenRect.x = screenRect.x + 95f + startOffset - 40f;
				screenRect.y = screenRect.y + secondOffset;
				
				screenRect.width = 175f;
				
				screenRect.height = 8f;
				
				// The weights of this panel's sliders are summed, using values from before this
				// frame's clamping and dragging. The percentages therefore reflect the start of
				// the frame and catch up on the next pass.
				float totfreqnum = 0f;
				
				for(int i2 = 0; i2 < ui.dataTable[labelAndValueTableID].numrows; i2++)
				{
					int i3 = ui.dataTable[labelAndValueTableID].dataRow[i2].intdata[0];
					
					totfreqnum = totfreqnum + ui.dataTable[currStratTableID].dataRow[0].floatdata[i3];
					
					// The running total is floored at 0.1 after each addition, so the percentage
					// division below never divides by zero even when every weight is 0.
					if(totfreqnum < 0.1f)
					{
						totfreqnum = 0.1f;
					}
				}
				
				for(int i2 = 0; i2 < ui.dataTable[labelAndValueTableID].numrows; i2++)
				{
					float tempminval = ui.dataTable[labelAndValueTableID].dataRow[i2].floatdata[0];
					float tempmaxval = ui.dataTable[labelAndValueTableID].dataRow[i2].floatdata[1];
					
					int i3 = ui.dataTable[labelAndValueTableID].dataRow[i2].intdata[0];
					
					// Each stored weight is clamped into its slider's range before drawing. A
					// value outside the range in the database is corrected here and saved on exit.
					if(ui.dataTable[currStratTableID].dataRow[0].floatdata[i3] < tempminval)
					{
						ui.dataTable[currStratTableID].dataRow[0].floatdata[i3] = tempminval;
					}
					
					if(ui.dataTable[currStratTableID].dataRow[0].floatdata[i3] > tempmaxval)
					{
						ui.dataTable[currStratTableID].dataRow[0].floatdata[i3] = tempmaxval;
					}
					
					// The value is taken before drawing the slider, so a drag can be detected by
					// comparing afterwards.
					float tempsingle = ui.dataTable[currStratTableID].dataRow[0].floatdata[i3];
					
					if(extraboldslider == false)
					{
						ui.dataTable[currStratTableID].dataRow[0].floatdata[i3] = GUI.HorizontalSlider(screenRect, ui.dataTable[currStratTableID].dataRow[0].floatdata[i3], tempminval, tempmaxval, "customStyle20", "customStyle21");
					}
					else
					{
						ui.dataTable[currStratTableID].dataRow[0].floatdata[i3] = GUI.HorizontalSlider(screenRect, ui.dataTable[currStratTableID].dataRow[0].floatdata[i3], tempminval, tempmaxval, "customStyle20", "customStyle21");
					}
					
					// Any slider movement marks ui.livegameunsavedchanges. Clamping alone does not
					// mark it, because the snapshot is taken after the clamp.
					if(ui.dataTable[currStratTableID].dataRow[0].floatdata[i3] != tempsingle)
					{
						ui.livegameunsavedchanges = 1;
					}
					
					if(extraboldslider == true)
					{
						// slider45id is the action's base index. For example, with Short kick off
						// and zone 3 selected, i3 is 105, the base is 102, and floatdata[102..106]
						// all take the new value.
						int slider45id = (i3 - currStratIndexNum);
						
						float fl32 = ui.dataTable[currStratTableID].dataRow[0].floatdata[i3];
						
						for(int i23 = slider45id; i23 < slider45id + 5; i23++)
						{
							ui.dataTable[currStratTableID].dataRow[0].floatdata[i23] = fl32;
						}
					}
					
					// The label box is 205 × 19 px, placed 14.5 px above the slider plus
					// extraheightoffset, and shifted 45 px left.
					screenRect1 = screenRect;
					screenRect1.width = 205f;
					screenRect1.height = 19f;
				
					screenRect1.y = screenRect1.y - 6.5f - 8f;
					screenRect1.y = screenRect1.y + extraheightoffset;
					
					screenRect1.x = screenRect1.x - 45f;
					
					if(ui.dataTable[labelAndValueTableID].dataRow[i2].stringdata[0] != string.Empty)
					{
						GUI.Label(screenRect1, ui.dataTable[labelAndValueTableID].dataRow[i2].stringdata[0], "customStyle17");
					}	
					screenRect1.y = screenRect1.y - extraheightoffset;
					
					// A weight's share is 100 × weight / total to one decimal. For example, Tight
					// play 600 and Back play 200 with every kick at 0 show "75.0 %" and "25.0 %".
					if(threeTitles == false)
					{
						//final text will be numeric % calc split here.
						
						string tempstring123 = ((100f * ui.dataTable[currStratTableID].dataRow[0].floatdata[i3])/totfreqnum).ToString("F1") + " %";
						
						screenRect1.y = screenRect1.y - 12.5f + 15f;
						
						screenRect1.x = screenRect1.x + 175f;
						GUI.Label(screenRect1, tempstring123, "customStyle17");
						
					}
					else
					{			
						// The three range words are spread under the slider at steps of 55, 60 and
						// 68 px from the label's x.
						screenRect1.y = screenRect1.y - 12.5f + 15f;
						
						screenRect1.x = screenRect1.x + 70f - 15f;
						GUI.Label(screenRect1, tempstring, "customStyle17");
						
						screenRect1.x = screenRect1.x + 65f - 5f;
						GUI.Label(screenRect1, tempstring2, "customStyle17");
						
						screenRect1.x = screenRect1.x + 65f + 3f;
						GUI.Label(screenRect1, tempstring3, "customStyle17");
					}
					
					// The next slider moves down by its own 8 px height plus firstOffset. Each
					// panel's firstOffset is tuned to its height and row count.
					screenRect.y = screenRect.y + screenRect.height + firstOffset;
					
					// The content height follows the bottom of the current panel, checked once per
					// slider.
					if(screenRectInner.y + screenRectInner.height > tempMaxX)
					{
						tempMaxX = screenRectInner.y + screenRectInner.height;
					}
				}
			}
		}
		
		//adding on strat tempmaxpos is dynamically changeable.
		
		ui.uiTotContentRect.height = tempMaxX;
		
		//now draw footer for the main menu.
		
		ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
		
		// The footer shine is placed 72.75 px above the final content height that DrawFooter
		// returned.
		DrawFooterShine(ui.uiTotContentRect.height - 72.75f);
		
		// This closes the scroll view opened near the top of the drawing. It must be reached on
		// every pass to keep GUI begin and end calls paired.
		GUI.EndScrollView();
		
		//now spawn transition
		
		if(ui.currState != ui.requestedState || ui.inGameCustPopUpRequested == true)
		{
			// While any popup dialogue is open, the screen change and the save wait. The check
			// repeats on each pass until the dialogue closes.
			if(ui.popupDialogueEnabled == false)
			{
				// Setting initialiseState makes the next screen run its own one-time setup on its
				// first pass.
				ui.currState = ui.requestedState;
				ui.initialiseState = true;


				
				//save to the database if we have gone to a different screen or popup messages triggered.
				string finalQuery = string.Empty;
				
				ArrayList arrayList = new ArrayList();
				
				string myStr = string.Empty;
				
				int stratListIndex = -1;
		
				// Saving only proceeds when table 4 is found. Without it, nothing is written and
				// no transaction is opened.
				for(int i = 0; i < ui.dataTable.Length; i++)
				{
					if(ui.dataTable[i].name == "slectedStrat")
					{
						stratListIndex = i;
						break;
					}
				}
				
				
				if(stratListIndex > -1)
				{
					// All strategy updates, and in live game mode the team update, run inside one
					// transaction that is committed at the end.
					ui.db.BeginTransaction();
				
					for(int i=0; i<ui.dataTable[stratListIndex].numrows; i++)
					{
						// currStrat is the table index linked from list row i, so every one of the
						// five strategies is written, edited or not.
						int currStrat = ui.dataTable[stratListIndex].dataRow[i].intdata[0];
						
						// The invariant culture formats each float with a '.' decimal separator
						// whatever the player's locale, so the SQL stays valid where a comma is
						// the usual separator.
						IFormatProvider inv = System.Globalization.CultureInfo.InvariantCulture;
						// Single quotes in the name are doubled to keep the SQL literal intact.
						// floatdata[k] is written to the same column it was read from, in the same
						// order as the load query.
						finalQuery = "UPDATE strategy SET "+
						"stratname = '" + ui.dataTable[currStrat].dataRow[0].stringdata[0].Replace("'", "''") + "', " +
						"run_secure_pos_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[0].ToString(inv) + ", " +
						"run_secure_pos_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[1].ToString(inv) + ", " +
						"run_secure_pos_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[2].ToString(inv) + ", " +
						"run_secure_pos_rect78 = " + ui.dataTable[currStrat].dataRow[0].floatdata[3].ToString(inv) + ", " +
						"run_secure_pos_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[4].ToString(inv) + ", " +
						"run_secure_pos_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[5].ToString(inv) + ", " +
						"run_gain_ground_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[6].ToString(inv) + ", " +
						"run_gain_ground_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[7].ToString(inv) + ", " +
						"run_gain_ground_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[8].ToString(inv) + ", " +
						"run_gain_ground_rect78	= " + ui.dataTable[currStrat].dataRow[0].floatdata[9].ToString(inv) + ", " +
						"run_gain_ground_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[10].ToString(inv) + ", " +
						"run_gain_ground_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[11].ToString(inv) + ", " +
						"def_kick_touch_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[12].ToString(inv) + ", " +
						"def_kick_touch_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[13].ToString(inv) + ", " +
						"def_kick_touch_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[14].ToString(inv) + ", " +
						"def_kick_touch_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[15].ToString(inv) + ", " +
						"def_kick_touch_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[16].ToString(inv) + ", " +
						"def_kick_touch_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[17].ToString(inv) + ", " +
						"def_kick_in_field_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[18].ToString(inv) + ", " +
						"def_kick_in_field_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[19].ToString(inv) + ", " +
						"def_kick_in_field_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[20].ToString(inv) + ", " +
						"def_kick_in_field_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[21].ToString(inv) + ", " +
						"def_kick_in_field_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[22].ToString(inv) + ", " +
						"def_kick_in_field_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[23].ToString(inv) + ", " +
						"attacking_kick_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[24].ToString(inv) + ", " +
						"attacking_kick_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[25].ToString(inv) + ", " +
						"attacking_kick_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[26].ToString(inv) + ", " +
						"attacking_kick_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[27].ToString(inv) + ", " +
						"attacking_kick_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[28].ToString(inv) + ", " +
						"attacking_kick_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[29].ToString(inv) + ", " +
						"drop_goal_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[30].ToString(inv) + ", " +
						"drop_goal_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[31].ToString(inv) + ", " +
						"drop_goal_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[32].ToString(inv) + ", " +
						"drop_goal_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[33].ToString(inv) + ", " +
						"drop_goal_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[34].ToString(inv) + ", " +
						"drop_goal_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[35].ToString(inv) + ", " +
						"backlinedepth_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[36].ToString(inv) + ", " +
						"backlinedepth_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[37].ToString(inv) + ", " +
						"backlinedepth_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[38].ToString(inv) + ", " +
						"backlinedepth_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[39].ToString(inv) + ", " +
						"backlinedepth_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[40].ToString(inv) + ", " +
						"backlinedepth_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[41].ToString(inv) + ", " +
						"linespeed_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[42].ToString(inv) + ", " +
						"linespeed_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[43].ToString(inv) + ", " +
						"linespeed_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[44].ToString(inv) + ", " +
						"linespeed_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[45].ToString(inv) + ", " +
						"linespeed_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[46].ToString(inv) + ", " +
						"linespeed_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[47].ToString(inv) + ", " +
						"rucknumattack_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[48].ToString(inv) + ", " +
						"rucknumattack_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[49].ToString(inv) + ", " +
						"rucknumattack_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[50].ToString(inv) + ", " +
						"rucknumattack_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[51].ToString(inv) + ", " +
						"rucknumattack_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[52].ToString(inv) + ", " +
						"rucknumattack_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[53].ToString(inv) + ", " +
						"rucknumdef_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[54].ToString(inv) + ", " +
						"rucknumdef_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[55].ToString(inv) + ", " +
						"rucknumdef_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[56].ToString(inv) + ", " +
						"rucknumdef_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[57].ToString(inv) + ", " +
						"rucknumdef_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[58].ToString(inv) + ", " +
						"rucknumdef_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[59].ToString(inv) + ", " +
						"kick_return_run_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[60].ToString(inv) + ", " +
						"kick_return_run_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[61].ToString(inv) + ", " +
						"kick_return_run_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[62].ToString(inv) + ", " +
						"kick_return_run_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[63].ToString(inv) + ", " +
						"kick_return_run_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[64].ToString(inv) + ", " +
						"kick_return_run_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[65].ToString(inv) + ", " +
						"kick_return_attacking_kick_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[66].ToString(inv) + ", " +
						"kick_return_attacking_kick_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[67].ToString(inv) + ", " +
						"kick_return_attacking_kick_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[68].ToString(inv) + ", " +
						"kick_return_attacking_kick_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[69].ToString(inv) + ", " +
						"kick_return_attacking_kick_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[70].ToString(inv) + ", " +
						"kick_return_attacking_kick_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[71].ToString(inv) + ", " +
						"kick_return_defensive_kick_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[72].ToString(inv) + ", " +
						"kick_return_defensive_kick_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[73].ToString(inv) + ", " +
						"kick_return_defensive_kick_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[74].ToString(inv) + ", " +
						"kick_return_defensive_kick_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[75].ToString(inv) + ", " +
						"kick_return_defensive_kick_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[76].ToString(inv) + ", " +
						"kick_return_defensive_kick_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[77].ToString(inv) + ", " +
						"penalty_kick_touch_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[78].ToString(inv) + ", " +
						"penalty_kick_touch_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[79].ToString(inv) + ", " +
						"penalty_kick_touch_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[80].ToString(inv) + ", " +
						"penalty_kick_touch_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[81].ToString(inv) + ", " +
						"penalty_kick_touch_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[82].ToString(inv) + ", " +
						"penalty_kick_touch_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[83].ToString(inv) + ", " +
						"penalty_kick_goal_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[84].ToString(inv) + ", " +
						"penalty_kick_goal_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[85].ToString(inv) + ", " +
						"penalty_kick_goal_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[86].ToString(inv) + ", " +
						"penalty_kick_goal_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[87].ToString(inv) + ", " +
						"penalty_kick_goal_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[88].ToString(inv) + ", " +
						"penalty_kick_goal_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[89].ToString(inv) + ", " +
						"penalty_tap_kick_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[90].ToString(inv) + ", " +
						"penalty_tap_kick_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[91].ToString(inv) + ", " +
						"penalty_tap_kick_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[92].ToString(inv) + ", " +
						"penalty_tap_kick_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[93].ToString(inv) + ", " +
						"penalty_tap_kick_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[94].ToString(inv) + ", " +
						"penalty_tap_kick_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[95].ToString(inv) + ", " +
						"penalty_scrum_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[96].ToString(inv) + ", " +
						"penalty_scrum_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[97].ToString(inv) + ", " +
						"penalty_scrum_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[98].ToString(inv) + ", " +
						"penalty_scrum_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[99].ToString(inv) + ", " +
						"penalty_scrum_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[100].ToString(inv) + ", " +
						"penalty_scrum_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[101].ToString(inv) + ", " +
						"kickoff_short_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[102].ToString(inv) + ", " +
						"kickoff_short_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[103].ToString(inv) + ", " +
						"kickoff_short_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[104].ToString(inv) + ", " +
						"kickoff_short_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[105].ToString(inv) + ", " +
						"kickoff_short_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[106].ToString(inv) + ", " +
						"kickoff_short_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[107].ToString(inv) + ", " +
						"kickoff_medium_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[108].ToString(inv) + ", " +
						"kickoff_medium_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[109].ToString(inv) + ", " +
						"kickoff_medium_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[110].ToString(inv) + ", " +
						"kickoff_medium_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[111].ToString(inv) + ", " +
						"kickoff_medium_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[112].ToString(inv) + ", " +
						"kickoff_medium_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[113].ToString(inv) + ", " +
						"kickoff_long_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[114].ToString(inv) + ", " +
						"kickoff_long_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[115].ToString(inv) + ", " +
						"kickoff_long_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[116].ToString(inv) + ", " +
						"kickoff_long_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[117].ToString(inv) + ", " +
						"kickoff_long_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[118].ToString(inv) + ", " +
						"kickoff_long_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[119].ToString(inv) + ", " +
						"dropout_short_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[120].ToString(inv) + ", " +
						"dropout_short_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[121].ToString(inv) + ", " +
						"dropout_short_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[122].ToString(inv) + ", " +
						"dropout_short_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[123].ToString(inv) + ", " +
						"dropout_short_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[124].ToString(inv) + ", " +
						"dropout_short_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[125].ToString(inv) + ", " +
						"dropout_medium_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[126].ToString(inv) + ", " +
						"dropout_medium_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[127].ToString(inv) + ", " +
						"dropout_medium_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[128].ToString(inv) + ", " +
						"dropout_medium_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[129].ToString(inv) + ", " +
						"dropout_medium_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[130].ToString(inv) + ", " +
						"dropout_medium_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[131].ToString(inv) + ", " +
						"dropout_long_rect22 = " + ui.dataTable[currStrat].dataRow[0].floatdata[132].ToString(inv) + ", " +
						"dropout_long_rect40 = " + ui.dataTable[currStrat].dataRow[0].floatdata[133].ToString(inv) + ", " +
						"dropout_long_rect60 = " + ui.dataTable[currStrat].dataRow[0].floatdata[134].ToString(inv) + ", " +
						"dropout_long_rect78	 = " + ui.dataTable[currStrat].dataRow[0].floatdata[135].ToString(inv) + ", " +
						"dropout_long_rect100 = " + ui.dataTable[currStrat].dataRow[0].floatdata[136].ToString(inv) + ", " +
						"dropout_long_rect120 = " + ui.dataTable[currStrat].dataRow[0].floatdata[137].ToString(inv) + " " +
						"WHERE stratid = " + ui.dataTable[currStrat].dataRow[0].intdata[0].ToString() + ";";
						
						arrayList = new ArrayList();
						
						arrayList = ui.db.BasicQueryReturnArrayList(finalQuery);
						
						if(ui.isLiveGame == true)
						{
							// After the UPDATE, a strategy's hf is recomputed and stored only if
							// it was not flagged at load time or marked through paste. A flagged
							// strategy keeps its old hf.
							if(ui.dataTable[currStrat].dataRow[0].intdata[3] == 0)
							{
								string stratHash = calcStrategynHash(ui.dataTable[currStrat].dataRow[0].intdata[0]);
							
								finalQuery = "UPDATE strategy SET hf = '" + stratHash + "' WHERE stratid = " + ui.dataTable[currStrat].dataRow[0].intdata[0].ToString() + ";";
								arrayList = ui.db.BasicQueryReturnArrayList(finalQuery);
							}
						}
					}
					
					// Only in live game mode are the team's chosen main and catch-up strategy
					// numbers written back, and only for the user's own team row.
					if(ui.isLiveGame == true)
					{
						bool tamper = false;
				
						int teamsTableIndex = -1;
						
						for(int i2 = 0; i2 < ui.dataTable.Length; i2++)
						{
							if(ui.dataTable[i2].name == "displayteams")
							{
								teamsTableIndex = i2;
								break;
							}
						}
				
						if(teamsTableIndex > -1)
						{
							for(int i2 = 0; i2 < ui.dataTable[teamsTableIndex].numrows; i2++)
							{
								if(ui.dataTable[teamsTableIndex].dataRow[i2].intdata[0] == ui.userTeamID)
								{
									// A team flagged at load time has nothing written, so strategy
									// changes made with the Set as main buttons are dropped for
									// it.
									if(ui.dataTable[teamsTableIndex].dataRow[i2].intdata[34] == 1)
									{
										tamper = true;
									}
									
									if(tamper == false)
									{
										// The strategy numbers are written first and hf is
										// recomputed after, so the stored hash follows the latest
										// selection.
										finalQuery = "UPDATE teams SET selected_strat_num = " + ui.dataTable[teamsTableIndex].dataRow[i2].intdata[32].ToString() +
										", selected_strat_num_catchup = " + ui.dataTable[teamsTableIndex].dataRow[i2].intdata[33].ToString() + " WHERE teamid = " + ui.dataTable[teamsTableIndex].dataRow[i2].intdata[0].ToString() + ";";
								
										arrayList = new ArrayList();
										arrayList = ui.db.BasicQueryReturnArrayList(finalQuery);
										
										string teamHash = calcTeamHash(ui.dataTable[teamsTableIndex].dataRow[i2].intdata[0]);
								
										finalQuery = "UPDATE teams SET hf = '" + teamHash + "' WHERE teamid = " + ui.dataTable[teamsTableIndex].dataRow[i2].intdata[0].ToString() + ";";
								
										arrayList = new ArrayList();
										arrayList = ui.db.BasicQueryReturnArrayList(finalQuery);
									}
								}
							}
						}
					}
					
					// The commit is reached only after every update has been issued.
					ui.db.CommitTransaction();
				}
				
				
				// When a custom popup triggered this save, the screen stays as it is and popup 37
				// opens with a fresh timer instead of moving on.
				if(ui.inGameCustPopUpRequested == true)
				{
					//this is the only way to save but continue to another screen (save then hide popup and start chosen game.)
					ui.inGameCustPopUpRequested = false;
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 37;
					ui.uiCountUpTimer = 0f;
					ui.initialiseState = false; //saved in main menu - just revert to the main screen.
				}
				
			}
		}
	}
}

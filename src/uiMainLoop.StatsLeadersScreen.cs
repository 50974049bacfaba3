/*
 * Builds the top-players statistics screen and hands control to the next screen when asked. On
 * entry it loads competitions, conferences, divisions and the current league's teams into
 * ui.dataTable, and the first team's players into ui.playerTable. It then fills ten leader tables,
 * either from live-game leader tables or from player season columns. Finally it shows the panel
 * and fills its dropdown. Order matters: later tables find earlier ones by name or read their
 * selected row.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour
{
        /// <summary>
        /// Works in two parts. The setup block runs only while ui.initialiseState is true, and it
        /// clears that flag at once, so later calls skip it. The exit check at the end runs on
        /// every call. All results go into shared ui fields that this method only writes: dataTable
        /// slots 0 to 15, playerTable 0 and 1, curravatar and statsLeadersSelectedTableIndex.
        /// </summary>
        private void StatsLeadersScreen()
        {
            // The exit check at the end of this method sets ui.initialiseState back to true when
            // it switches state. That is how the next current screen gets its own setup pass
            // exactly once.
            if(ui.initialiseState == true)
            {
                  // The flag is cleared before any work. If something below throws part way, later
                  // calls still do not retry the setup. Each database query here therefore runs
                  // once per visit to the screen.
                  ui.initialiseState = false;
               // The unread mail count is recomputed on each entry rather than kept from an
               // earlier visit.
               ui.emailsTotUnread = getUnreadEmailCount();
                  // Round and season are refreshed here because later steps depend on them.
                  // currRoundNum - 1 picks the matches for the team of the week, and currRoundNum
                  // == 1 decides which leader table opens first. currSeasonNum limits the match
                  // query to this season.
                  ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
                  ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
                  // set menu items
                  ui.menu1SelectedItemIndex = 5;
                  ui.menu2SelectedItemIndex = 3;

                  // reset scroll positions
                  ui.scrollViewVector = new Vector2(0,0);	
                  // The content height is reset to the visible area height along with the scroll
                  // vectors. The screen therefore opens at the top, with content no taller than
                  // the view.
                  ui.uiTotContentRect.height = ui.uiRect.height;
                  // Loops over the whole dataTable array, not just slots 0 to 15 that this block
                  // refills. Every table's scroll offset returns to zero.
                  for(int s = 0; s < ui.dataTable.Length; s++)
                  {
                        ui.dataTable[s].scrollViewVector = new Vector2(0,0);
                  }
                  ui.flipPlayerCard = true;
                  ui.canflipPlayerCard = true;

                  // populate DB
                  string queryStr;
                  // whereQuery is reused with two meanings. First it holds the teamid filter for
                  // the player query. Later it holds the stat column name that each leader query
                  // selects and sorts by.
                  string whereQuery = "";
                  // items holds the rows of the latest query and itemsinner holds one of those
                  // rows. Every section overwrites both, so no section can rely on what an earlier
                  // section left in them.
                  ArrayList items;
                  ArrayList itemsinner;
               // ind is the target slot, first in ui.dataTable and later in ui.playerTable. Each
               // section sets it explicitly, except the leader tables, which step it with ind++
               // from 5 up to 15.
               int ind = 0;

                  // all comps
                  queryStr = "SELECT leagueID, name FROM leaguedetials;";
                  // The empty ArrayList is replaced at once by the query result. Each entry of
                  // that result is itself an ArrayList of column values in SELECT order, which is
                  // why every column below is read by position.
                  items = new ArrayList();
                  items = ui.db.BasicQueryReturnArrayList(queryStr);
                  // With no rows, this block is skipped and slot 0 keeps whatever name and rows it
                  // held before; nothing here clears it.
                  if(items.Count > 0)
                  {
                        ind = 0;
                        // "allcomps" is the key the team rows use later to find this table again
                        // by scanning dataTable by name. Renaming it means changing that scan too.
                        ui.dataTable[ind].name = "allcomps";
                        ui.dataTable[ind].numrows = items.Count;
                        ui.dataTable[ind].selectedRow = 0;
                        ui.dataTable[ind].selectedRow2 = 0;
                        // Rows are sized from the result count. For example, three competitions
                        // give numrows 3 and dataRow[0..2]. The arrays inside each row are
                        // allocated per row in the loop.
                        ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];

                        // populate each row
                        for(int i=0; i<items.Count; i++)
                        {
                              itemsinner = new ArrayList();
                              itemsinner = (ArrayList)items[i];

                              ui.dataTable[ind].dataRow[i].intdata = new int[2];
                              ui.dataTable[ind].dataRow[i].stringdata= new string[1];

                              // Convert.ToInt32 parses the column's text form. A non-numeric value
                              // throws FormatException, which ends the setup block early and
                              // leaves every later table unfilled.
                              ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                              // intdata[1] is set to 1 for every competition row rather than read
                              // from the database.
                              ui.dataTable[ind].dataRow[i].intdata[1] = 1; // currently selected
                              ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[1].ToString();
                        }

                        // compute what teams selected row is
                        for(int i=0; i<ui.dataTable[ind].numrows; i++)
                        {
                              // Picks the first row whose leagueID is 1 as the selected row. If no
                              // competition has ID 1, the selection stays at row 0 as set above.
                              // Example: IDs 3, 1, 2 in that order give selectedRow 1.
                              if(ui.dataTable[ind].dataRow[i].intdata[0] == 1)
                              {
                                    ui.dataTable[ind].selectedRow = i;
                                    break;
                              }
                        }
                  }
                  // all conferences
                  queryStr = "SELECT leagueID, conferenceID, name FROM conferencenames;";
                  items = new ArrayList();
                  items = ui.db.BasicQueryReturnArrayList(queryStr);
                  if(items.Count > 0)
                  {
                        // Slot 1 holds every conference of every league, not just the current one.
                        // Each row keeps the league ID next to the conference ID because the team
                        // lookup below matches on both.
                        ind = 1;
                        ui.dataTable[ind].name = "allconferences";
                        ui.dataTable[ind].numrows = items.Count;
                        ui.dataTable[ind].selectedRow = 0;
                        ui.dataTable[ind].selectedRow2 = 0;
                        ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];

                        // populate each row
                        for(int i=0; i<items.Count; i++)
                        {
                              itemsinner = new ArrayList();
                              itemsinner = (ArrayList)items[i];

                              ui.dataTable[ind].dataRow[i].intdata = new int[2];
                              ui.dataTable[ind].dataRow[i].stringdata= new string[1];

                              // Columns map in order: intdata[0] is leagueID, intdata[1] is
                              // conferenceID and stringdata[0] is the name. The key pair in
                              // intdata[0..1] is what each team row compares against.
                              ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[2].ToString();
                        }
                  }
                  // all divisions
                  queryStr = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
                  items = new ArrayList();
                  items = ui.db.BasicQueryReturnArrayList(queryStr);
                  if(items.Count > 0)
                  {
                        // Slot 2 holds every division, keyed by leagueID, conferenceID and
                        // divisionID in intdata[0..2]. That full triple is what the team lookup
                        // needs to find a division name.
                        ind = 2;
                        ui.dataTable[ind].name = "alldivisions";
                        ui.dataTable[ind].numrows = items.Count;
                        ui.dataTable[ind].selectedRow = 0;
                        ui.dataTable[ind].selectedRow2 = 0;
                        ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];

                        // populate each row
                        for(int i=0; i<items.Count; i++)
                        {
                              itemsinner = new ArrayList();
                              itemsinner = (ArrayList)items[i];

                              ui.dataTable[ind].dataRow[i].intdata = new int[3];
                              ui.dataTable[ind].dataRow[i].stringdata= new string[1];	

                              ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[2] = Convert.ToInt32(itemsinner[2].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[3].ToString();
                        }
                  }
                  // all teams
                  queryStr = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, " +
                        "members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, " +
                        "team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, " +
                              "flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, " +
                        "stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, " +
                        "academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, " +
                        "stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, " +
                        "academy_alter_direction, medical_alter_direction, marketing_alter_direction, team_logo_file " +
                        "FROM teams WHERE leagueID = " + 
                              ui.currLeagueID.ToString() + "" +
                        " ORDER BY teamcity;";
                  // Only teams of ui.currLeagueID are loaded, sorted by city. Row 0 of this table
                  // is therefore the first team in teamcity order, and that row's players are the
                  // ones loaded below.
                  items = new ArrayList();
                  items = ui.db.BasicQueryReturnArrayList(queryStr);
                  if(items.Count > 0)
                  {
                        // Slot 3, named "displayteams", is found again by name twice: once for the
                        // player query and once for the teamid filter shared by all leader tables.
                        // Every leader table is therefore limited to teams of the current league.
                        ind = 3;
                        ui.dataTable[ind].name = "displayteams";
                        ui.dataTable[ind].numrows = items.Count;
                        ui.dataTable[ind].selectedRow = 0;
                        ui.dataTable[ind].selectedRow2 = 0;
                        ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];

                        // populate each row
                        for(int i=0; i<items.Count; i++)
                        {
                              itemsinner = new ArrayList();
                              itemsinner = (ArrayList)items[i];

                              // Each team row gets 32 ints, 15 floats and 11 strings, filled from
                              // the 51 selected columns (positions 0 to 50) by the fixed index
                              // mapping below. Adding or moving a column in the SELECT shifts
                              // every later position, and every index here must change to match.
                              ui.dataTable[ind].dataRow[i].intdata = new int[32];
                              ui.dataTable[ind].dataRow[i].floatdata= new float[15];
                              ui.dataTable[ind].dataRow[i].stringdata= new string[11];

                              // Two texture slots. textures[0] ends up holding the flag, either
                              // loaded from a file or generated. textures[1] holds the logo from
                              // Resources when one is found. Both start null, so a team with no
                              // bundled logo keeps textures[1] null.
                              ui.dataTable[ind].dataRow[i].textures = new Texture2D[2];
                              for(int z=0; z < ui.dataTable[ind].dataRow[i].textures.Length; z++)
                              {
                                    ui.dataTable[ind].dataRow[i].textures[z] = null;
                                    // Resources.UnloadUnusedAssets is called once per slot, so
                                    // twice per team. Each call asks Unity to free assets that
                                    // nothing references any more, such as textures dropped from
                                    // earlier rows.
                                    Resources.UnloadUnusedAssets();
                              }

                              // intdata[0..3] take teamid, leagueID, conferenceID and divisionID
                              // from columns 0 to 3. intdata[1..3] are the keys that the
                              // competition, conference and division name lookups compare further
                              // down.
                              ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[2] = Convert.ToInt32(itemsinner[2].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[3] = Convert.ToInt32(itemsinner[3].ToString());
                              // intdata[4..11] take the eight facility levels from columns 7 to
                              // 14, stad_level through marketing_level. Columns 4 to 6 go into
                              // strings and floats instead, which is why the int index and the
                              // column index drift apart here.
                              ui.dataTable[ind].dataRow[i].intdata[4] = Convert.ToInt32(itemsinner[7].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[5] = Convert.ToInt32(itemsinner[8].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[6] = Convert.ToInt32(itemsinner[9].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[7] = Convert.ToInt32(itemsinner[10].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[8] = Convert.ToInt32(itemsinner[11].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[9] = Convert.ToInt32(itemsinner[12].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[10] = Convert.ToInt32(itemsinner[13].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[11] = Convert.ToInt32(itemsinner[14].ToString());
                              // intdata[12] is skipped in this run and set separately.
                              // intdata[13], [14] and [15] take coachid, flagstyle and
                              // flagfromfile from columns 21 to 23. flagstyle later feeds
                              // GenerateTeamFlag, and flagfromfile decides whether a flag image
                              // file is tried first.
                              ui.dataTable[ind].dataRow[i].intdata[13] = Convert.ToInt32(itemsinner[21].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[14] = Convert.ToInt32(itemsinner[22].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[15] = Convert.ToInt32(itemsinner[23].ToString());
                              // intdata[16..23] take the eight *_alter_time_rem columns (34 to
                              // 41), in the same facility order as intdata[4..11].
                              ui.dataTable[ind].dataRow[i].intdata[16] = Convert.ToInt32(itemsinner[34].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[17] = Convert.ToInt32(itemsinner[35].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[18] = Convert.ToInt32(itemsinner[36].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[19] = Convert.ToInt32(itemsinner[37].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[20] = Convert.ToInt32(itemsinner[38].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[21] = Convert.ToInt32(itemsinner[39].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[22] = Convert.ToInt32(itemsinner[40].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[23] = Convert.ToInt32(itemsinner[41].ToString());
                              // intdata[24..31] take the eight *_alter_direction columns (42 to
                              // 49), again in facility order. Facility k (0 to 7) therefore has
                              // its level at intdata[4+k], its time remaining at intdata[16+k] and
                              // its direction at intdata[24+k]. Example: gym, k = 3, uses
                              // intdata[7], [19] and [27].
                              ui.dataTable[ind].dataRow[i].intdata[24] = Convert.ToInt32(itemsinner[42].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[25] = Convert.ToInt32(itemsinner[43].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[26] = Convert.ToInt32(itemsinner[44].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[27] = Convert.ToInt32(itemsinner[45].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[28] = Convert.ToInt32(itemsinner[46].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[29] = Convert.ToInt32(itemsinner[47].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[30] = Convert.ToInt32(itemsinner[48].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[31] = Convert.ToInt32(itemsinner[49].ToString());

                              // team logo file
                              ui.dataTable[ind].dataRow[i].stringdata[10] = itemsinner[50].ToString();
                              if(Resources.Load("teamlogos/" + ui.dataTable[ind].dataRow[i].stringdata[10]) != null)
                              {
                                    ui.dataTable[ind].dataRow[i].textures[1] = Resources.Load("teamlogos/" + ui.dataTable[ind].dataRow[i].stringdata[10]) as Texture2D;
                              }
                              ui.dataTable[ind].dataRow[i].intdata[12] = 1;

                              // floatdata[0..4] take team_ovr, forwards_ovr, backs_ovr, scrum_ovr
                              // and lineout_ovr from columns 15 to 19.
                              ui.dataTable[ind].dataRow[i].floatdata[0] = Convert.ToSingle(itemsinner[15].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[1] = Convert.ToSingle(itemsinner[16].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[2] = Convert.ToSingle(itemsinner[17].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[3] = Convert.ToSingle(itemsinner[18].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[4] = Convert.ToSingle(itemsinner[19].ToString());
                              // init_funds (column 6) is kept twice: as a number in floatdata[5]
                              // and, a few lines down, as a formatted string in stringdata[2].
                              ui.dataTable[ind].dataRow[i].floatdata[5] = Convert.ToSingle(itemsinner[6].ToString());
                              // floatdata[6..14] take the nine flag colour channels from columns
                              // 25 to 33. Primary RGB goes in 6 to 8, secondary in 9 to 11 and
                              // tertiary in 12 to 14. They go straight into Unity Color values,
                              // whose channels span 0 to 1, when a flag has to be generated.
                              ui.dataTable[ind].dataRow[i].floatdata[6] = Convert.ToSingle(itemsinner[25].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[7] = Convert.ToSingle(itemsinner[26].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[8] = Convert.ToSingle(itemsinner[27].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[9] = Convert.ToSingle(itemsinner[28].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[10] = Convert.ToSingle(itemsinner[29].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[11] = Convert.ToSingle(itemsinner[30].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[12] = Convert.ToSingle(itemsinner[31].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[13] = Convert.ToSingle(itemsinner[32].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[14] = Convert.ToSingle(itemsinner[33].ToString());

                              // stringdata[0] and [1] hold teamcity and teamname as read, with no
                              // formatting.
                              ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[4].ToString();
                              ui.dataTable[ind].dataRow[i].stringdata[1] = itemsinner[5].ToString();                            
                              float tempf = Convert.ToSingle(itemsinner[6].ToString());
                              // The currency string is built from a fresh parse of column 6, the
                              // same value held in floatdata[5]. floatToCurrencyString receives
                              // that value and the argument 2.
                              ui.dataTable[ind].dataRow[i].stringdata[2] = floatToCurrencyString(tempf,2);
                              // convert compid to string
                              ui.dataTable[ind].dataRow[i].stringdata[3] = "";
                              // convert confID to string
                              ui.dataTable[ind].dataRow[i].stringdata[4] = "";
                              // convert divID to string
                              ui.dataTable[ind].dataRow[i].stringdata[5] = "";
                              // country code
                              ui.dataTable[ind].dataRow[i].stringdata[6] = itemsinner[20].ToString();
                              // coachname
                              ui.dataTable[ind].dataRow[i].stringdata[7] = "";
                              // stringdata[3], [4] and [5] start blank and are filled by the name
                              // lookups below only when a matching row exists. An unmatched ID
                              // shows as an empty name rather than throwing. stringdata[7] and [8]
                              // stay blank.
                              ui.dataTable[ind].dataRow[i].stringdata[8] = "";
                              // flag file
                              ui.dataTable[ind].dataRow[i].stringdata[9] = itemsinner[24].ToString();

                                  // comp
                                  int compTableIndex = 0;
                                  // Finds the competition table by name instead of assuming slot
                                  // 0. If no slot is named "allcomps", the index stays 0 and slot
                                  // 0 is searched anyway.
                                  for(int t=0; t < ui.dataTable.Length; t++)
                                  {
                                        if(ui.dataTable[t].name == "allcomps")
                                        {
                                              compTableIndex = t;
                                              break;
                                        }
                                  }
                                  for(int y=0; y < ui.dataTable[compTableIndex].numrows; y++)
                                  {
                                        // Compares the team's leagueID (intdata[1]) with each
                                        // competition's ID and copies the first matching name. For
                                        // example, a team with leagueID 2 takes the name from the
                                        // row whose intdata[0] is 2.
                                        if(ui.dataTable[compTableIndex].dataRow[y].intdata[0] == ui.dataTable[ind].dataRow[i].intdata[1])
                                        {
                                              ui.dataTable[ind].dataRow[i].stringdata[3] = ui.dataTable[compTableIndex].dataRow[y].stringdata[0];
                                              break;
                                        }
                                  }

                                  // conf
                                  int confTableIndex = 0;
                                  // Same name scan as above, this time for the conference table.
                                  for(int t=0; t < ui.dataTable.Length; t++)
                                  {
                                        if(ui.dataTable[t].name == "allconferences")
                                        {
                                              confTableIndex = t;
                                              break;
                                        }
                                  }
                                  for(int y=0; y < ui.dataTable[confTableIndex].numrows; y++)
                                  {
                                        // Both the league ID and the conference ID must match,
                                        // because the conference table holds all leagues. Matching
                                        // on conferenceID alone could pick the same number from
                                        // another league.
                                        if(ui.dataTable[confTableIndex].dataRow[y].intdata[0] == ui.dataTable[ind].dataRow[i].intdata[1] && ui.dataTable[confTableIndex].dataRow[y].intdata[1] == ui.dataTable[ind].dataRow[i].intdata[2])
                                        {
                                              ui.dataTable[ind].dataRow[i].stringdata[4] = ui.dataTable[confTableIndex].dataRow[y].stringdata[0];
                                              break;
                                        }
                                  }
                                  // div
                                  int divTableIndex = 0;
                                  for(int t=0; t < ui.dataTable.Length; t++)
                                  {
                                        if(ui.dataTable[t].name == "alldivisions")
                                        {
                                              divTableIndex = t;
                                              break;
                                        }
                                  }
                                  for(int y=0; y < ui.dataTable[divTableIndex].numrows; y++)
                                  {
                                        // A division name needs all three keys equal: league,
                                        // conference and division, compared against the division
                                        // table's intdata[0..2].
                                        if(ui.dataTable[divTableIndex].dataRow[y].intdata[0] == ui.dataTable[ind].dataRow[i].intdata[1] && ui.dataTable[divTableIndex].dataRow[y].intdata[1] == ui.dataTable[ind].dataRow[i].intdata[2] && ui.dataTable[divTableIndex].dataRow[y].intdata[2] == ui.dataTable[ind].dataRow[i].intdata[3])
                                        {
                                              ui.dataTable[ind].dataRow[i].stringdata[5] = ui.dataTable[divTableIndex].dataRow[y].stringdata[0];
                                              break;
                                        }
                                  }

                                  // is it our team
                                  bool ourTeam = false;
                                  ourTeam = true;
                                  if(ourTeam)
                                  {
                                        ui.dataTable[ind].dataRow[i].intdata[12] = 1;
                                  }
                                  else
                                  {
                                        ui.dataTable[ind].dataRow[i].intdata[12] = 0;
                                  }

                                  // teamlogo
                                  bool doneFile = false;
                                  
                                  doneFile = true;
                                  if(doneFile)
                                  {
                                        bool doneTeamLogo = false;

					        // Full path of the flag image, built from ui.currGamePath, an images
					        // folder and the flagfile column kept in stringdata[9].
					        string path2 = ui.currGamePath + "images/" + ui.dataTable[ind].dataRow[i].stringdata[9];

                                        // A file flag is tried only when flagfromfile
                                        // (intdata[15]) is 1 and the file exists on disk.
                                        // Otherwise doneTeamLogo stays false and the generated
                                        // flag below is used.
                                        if(ui.dataTable[ind].dataRow[i].intdata[15] == 1 && File.Exists(path2))
                                        {
							doneTeamLogo = true;
                                                // Writes the path being loaded to the Unity console.
                                                Debug.Log(path2);
                                            string wwwprefix2 = "file:///";
                                            WWW locallogofile2 = new WWW(wwwprefix2 + path2);
                                            // wait for file
                                            int THREAD_TIMEOUT_MAX2 = 100;
                                            int THREAD_WAIT_BETWEEN2 = 1;
                                            int localThreadcounter2 = 0;
                                            while (!locallogofile2.isDone && localThreadcounter2 < THREAD_TIMEOUT_MAX2)
                                            {
                                                System.Threading.Thread.Sleep(THREAD_WAIT_BETWEEN2);
                                                localThreadcounter2 = localThreadcounter2 + THREAD_WAIT_BETWEEN2;
                                            }
                                            // If the request finished within that budget, its
                                            // texture goes into textures[0]. Otherwise
                                            // doneTeamLogo is reset to false, so the same team
                                            // falls through to a generated flag instead of having
                                            // none.
                                            if(locallogofile2.isDone)
                                            {
                                                ui.dataTable[ind].dataRow[i].textures[0] = locallogofile2.texture;
                                            }
                                            else
                                            {
                                                doneTeamLogo = false;
                                            }
                                        }
					
                                        // Reached when no file flag applied, or when the file did
                                        // not finish loading in time.
                                        if(!doneTeamLogo)
                                        {                               

                                              // create temporary flag
                                              int tempse = ui.dataTable[ind].dataRow[i].intdata[14];
                                              // The three colours come from floatdata[6..14] with
                                              // alpha fixed at 1.0, so every colour passed to the
                                              // flag generator is opaque.
                                              Color tempc1 = new Color(ui.dataTable[ind].dataRow[i].floatdata[6],ui.dataTable[ind].dataRow[i].floatdata[7],ui.dataTable[ind].dataRow[i].floatdata[8], 1.0f);
                                              Color tempc2 = new Color(ui.dataTable[ind].dataRow[i].floatdata[9],ui.dataTable[ind].dataRow[i].floatdata[10],ui.dataTable[ind].dataRow[i].floatdata[11], 1.0f);
                                              Color tempc3 = new Color(ui.dataTable[ind].dataRow[i].floatdata[12],ui.dataTable[ind].dataRow[i].floatdata[13],ui.dataTable[ind].dataRow[i].floatdata[14], 1.0f);
                                              // GenerateTeamFlag receives flagstyle from
                                              // intdata[14], the three colours and true. The
                                              // result goes into the slot a loaded file would use,
                                              // so textures[0] is set either way.
                                              ui.dataTable[ind].dataRow[i].textures[0] = GenerateTeamFlag(tempse, tempc1,tempc2, tempc3,true);
                                        }
                                  }
                        }
					
                        // Selection is reset to row 0 once all teams are built, which is the first
                        // team in teamcity order. The player table below is built for that row's
                        // teamid.
                        ui.dataTable[ind].selectedRow = 0;
                  }

                  // all players in displayed team
                  ind = 0;
                  // playerTable slot 0 starts with no players and selectedRow -1. If the teams
                  // table is empty or the player query returns nothing, the table reports no
                  // players and no selection.
                  ui.playerTable[ind].name = "playertablestats";
                  ui.playerTable[ind].numPlayers = 0;
                  ui.playerTable[ind].selectedRow = -1;
                  // get display team tableindex
                  int displayteamTableIndex = 0;
                  // Finds the teams table by name. If no slot is named "displayteams", the index
                  // stays 0 and the checks below read slot 0 instead.
                  for(int f=0; f<ui.dataTable.Length; f++)
                  {
                        if(ui.dataTable[f].name == "displayteams")
                        {
                              displayteamTableIndex = f;
                              break;
                        }
                  }
                  // With no teams, this whole block is skipped, including the copy into
                  // playerTable slot 1 below. That slot then keeps its earlier contents.
                  if(ui.dataTable[displayteamTableIndex].numrows > 0)
                  {
                        whereQuery = "";
                        // Filter for the selected team. For example, teamid 12 gives "teamid = 12
                        // ". The trailing space is needed because ORDER BY is appended straight
                        // after it.
                        whereQuery = "teamid = " + ui.dataTable[displayteamTableIndex].dataRow[ui.dataTable[displayteamTableIndex].selectedRow].intdata[0].ToString() + " ";
                        
                        
                        // This column order defines every itemsinner index below. 0 to 4 are
                        // identity, 5 to 33 current attributes, 34 to 62 initial attributes, 63 to
                        // 83 ratings and settings, and 84 to 101 appearance. Then come four stat
                        // blocks of 42 columns starting at 102, 144, 186 and 228, training at 270
                        // to 275, and image and injury at 276 to 278.
                        queryStr = "SELECT playerid, teamid, firstname, surname, trycelebration," +
                              "age, height, weight, speed, acceleration, awareness, discipline, fitness," +
                              "tackling, agility, elusiveness, fend, breaktackle, strength, handling," +
                              "highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form," +
                              "passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership," +
                              "ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT," +
                              "tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT," +
                              "highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT," +
                              "passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT," +
                              "ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting," +
                              "skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer," +
                              "spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR," + 
                              "skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, " +
                              "hairColor, hair, wrinkles, stubble, beard, " +
                              "curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, " +
                              "curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, " +
                              "curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, " +
                              "curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, " +
                              "curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, " +
                              "curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, " +
                              "curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, " +
                              "all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, " +
                              "all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, " +
                              "all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, " +
                              "all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, " +
                              "all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, " +
                              "all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, " +
                              "all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, " +
                              "international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, " +
                              "international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, " +
                              "international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, " +
                              "international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, " +
                              "international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, " +
                              "international_LHA, international_LHD, international_LTO, international_LT, " +
                              "international_NS, international_SPA, international_SPD, international_PR, " +
                              "singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, " +
                              "singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, " +
                              "singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, " +
                              "singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, " +
                              "singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, " +
                              "singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, " +
                              "singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, " +
                              "uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, " +
                              "skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining " +
                              "FROM players WHERE " +
                              whereQuery +
                              "ORDER BY surname;";

                        items = new ArrayList();
                        // Players come back sorted by surname, so row 0, which is selected next,
                        // is the alphabetically first player of the team.
                        items = ui.db.BasicQueryReturnArrayList(queryStr);
                        if(items.Count > 0)
                        {
                              // The array is sized to the result, and selection moves from -1 to 0
                              // now that at least one player exists.
                              ui.playerTable[ind].numPlayers = items.Count;
                              ui.playerTable[ind].players = new playerData[ui.playerTable[ind].numPlayers];
                              ui.playerTable[ind].selectedRow = 0;

                              // populate each player
                              for(int i=0; i<items.Count; i++)
                              {
                                    itemsinner = new ArrayList();
                                    itemsinner = (ArrayList)items[i];

                                    // Columns 0 to 4 are playerid, teamid, first name, surname and
                                    // try celebration. leagueTeamID decides below whether the team
                                    // name is looked up.
                                    ui.playerTable[ind].players[i].ID = Convert.ToInt32(itemsinner[0].ToString());
                                    ui.playerTable[ind].players[i].leagueTeamID = Convert.ToInt32(itemsinner[1].ToString());
                                    ui.playerTable[ind].players[i].firstname = itemsinner[2].ToString();
                                    ui.playerTable[ind].players[i].lastname = itemsinner[3].ToString();
                                    ui.playerTable[ind].players[i].trycelebration = Convert.ToInt32(itemsinner[4].ToString());
                                    // attributes take columns 5 to 33 in query order. Age is
                                    // parsed as an int and the other 28 fields as floats.
                                    ui.playerTable[ind].players[i].attributes.age = Convert.ToInt32(itemsinner[5].ToString());
                                    ui.playerTable[ind].players[i].attributes.height = Convert.ToSingle(itemsinner[6].ToString());
                                    ui.playerTable[ind].players[i].attributes.weight = Convert.ToSingle(itemsinner[7].ToString());
                                    ui.playerTable[ind].players[i].attributes.speed = Convert.ToSingle(itemsinner[8].ToString());
                                    ui.playerTable[ind].players[i].attributes.acceleration = Convert.ToSingle(itemsinner[9].ToString());
                                    ui.playerTable[ind].players[i].attributes.awareness = Convert.ToSingle(itemsinner[10].ToString());
                                    ui.playerTable[ind].players[i].attributes.discipline = Convert.ToSingle(itemsinner[11].ToString());
                                    ui.playerTable[ind].players[i].attributes.fitness = Convert.ToSingle(itemsinner[12].ToString());
                                    ui.playerTable[ind].players[i].attributes.tackling = Convert.ToSingle(itemsinner[13].ToString());
                                    ui.playerTable[ind].players[i].attributes.agility = Convert.ToSingle(itemsinner[14].ToString());
                                    ui.playerTable[ind].players[i].attributes.elusiveness = Convert.ToSingle(itemsinner[15].ToString());
                                    ui.playerTable[ind].players[i].attributes.fend = Convert.ToSingle(itemsinner[16].ToString());
                                    ui.playerTable[ind].players[i].attributes.breaktackle = Convert.ToSingle(itemsinner[17].ToString());
                                    ui.playerTable[ind].players[i].attributes.strength = Convert.ToSingle(itemsinner[18].ToString());
                                    ui.playerTable[ind].players[i].attributes.handling = Convert.ToSingle(itemsinner[19].ToString());
                                    ui.playerTable[ind].players[i].attributes.highball = Convert.ToSingle(itemsinner[20].ToString());
                                    ui.playerTable[ind].players[i].attributes.lineoutjumping = Convert.ToSingle(itemsinner[21].ToString());
                                    ui.playerTable[ind].players[i].attributes.lineoutthrow = Convert.ToSingle(itemsinner[22].ToString());
                                    ui.playerTable[ind].players[i].attributes.rucking = Convert.ToSingle(itemsinner[23].ToString());
                                    ui.playerTable[ind].players[i].attributes.scrummaging = Convert.ToSingle(itemsinner[24].ToString());
                                    ui.playerTable[ind].players[i].attributes.form = Convert.ToSingle(itemsinner[25].ToString());
                                    ui.playerTable[ind].players[i].attributes.passing = Convert.ToSingle(itemsinner[26].ToString());
                                    ui.playerTable[ind].players[i].attributes.kicking = Convert.ToSingle(itemsinner[27].ToString());
                                    ui.playerTable[ind].players[i].attributes.goalkicking = Convert.ToSingle(itemsinner[28].ToString());
                                    ui.playerTable[ind].players[i].attributes.finesse = Convert.ToSingle(itemsinner[29].ToString());
                                    ui.playerTable[ind].players[i].attributes.injury = Convert.ToSingle(itemsinner[30].ToString());
                                    ui.playerTable[ind].players[i].attributes.offloads = Convert.ToSingle(itemsinner[31].ToString());
                                    ui.playerTable[ind].players[i].attributes.bodyfat = Convert.ToSingle(itemsinner[32].ToString());
                                    ui.playerTable[ind].players[i].attributes.leadership = Convert.ToSingle(itemsinner[33].ToString());

                                    // attributesInit repeats the same 29 fields from the *INIT
                                    // columns 34 to 62. Each field sits exactly 29 columns after
                                    // its current value; for example, speed is column 8 in
                                    // attributes and 37 here.
                                    ui.playerTable[ind].players[i].attributesInit.age = Convert.ToInt32(itemsinner[34].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.height = Convert.ToSingle(itemsinner[35].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.weight = Convert.ToSingle(itemsinner[36].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.speed = Convert.ToSingle(itemsinner[37].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.acceleration = Convert.ToSingle(itemsinner[38].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.awareness = Convert.ToSingle(itemsinner[39].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.discipline = Convert.ToSingle(itemsinner[40].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.fitness = Convert.ToSingle(itemsinner[41].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.tackling = Convert.ToSingle(itemsinner[42].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.agility = Convert.ToSingle(itemsinner[43].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.elusiveness = Convert.ToSingle(itemsinner[44].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.fend = Convert.ToSingle(itemsinner[45].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.breaktackle = Convert.ToSingle(itemsinner[46].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.strength = Convert.ToSingle(itemsinner[47].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.handling = Convert.ToSingle(itemsinner[48].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.highball = Convert.ToSingle(itemsinner[49].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.lineoutjumping = Convert.ToSingle(itemsinner[50].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.lineoutthrow = Convert.ToSingle(itemsinner[51].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.rucking = Convert.ToSingle(itemsinner[52].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.scrummaging = Convert.ToSingle(itemsinner[53].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.form = Convert.ToSingle(itemsinner[54].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.passing = Convert.ToSingle(itemsinner[55].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.kicking = Convert.ToSingle(itemsinner[56].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.goalkicking = Convert.ToSingle(itemsinner[57].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.finesse = Convert.ToSingle(itemsinner[58].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.injury = Convert.ToSingle(itemsinner[59].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.offloads = Convert.ToSingle(itemsinner[60].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.bodyfat = Convert.ToSingle(itemsinner[61].ToString());
                                    ui.playerTable[ind].players[i].attributesInit.leadership = Convert.ToSingle(itemsinner[62].ToString());

                                    // Columns 63 to 83 hold ovr, emv, country, retirement age,
                                    // preferred position, contract and training settings, weekly
                                    // pay, the transfer flag and the eight role ratings, in that
                                    // order.
                                    ui.playerTable[ind].players[i].ovr = Convert.ToSingle(itemsinner[63].ToString());
                                    ui.playerTable[ind].players[i].emv = Convert.ToSingle(itemsinner[64].ToString());
                                    ui.playerTable[ind].players[i].country = itemsinner[65].ToString();
                                    ui.playerTable[ind].players[i].reitrementAge = Convert.ToInt32(itemsinner[66].ToString());
                                    ui.playerTable[ind].players[i].prefposID = Convert.ToInt32(itemsinner[67].ToString());
                                    ui.playerTable[ind].players[i].contractrenewsetting = Convert.ToInt32(itemsinner[68].ToString());
                                    ui.playerTable[ind].players[i].contractweeksremaining = Convert.ToInt32(itemsinner[69].ToString());
                                    ui.playerTable[ind].players[i].physicaltrainingsetting = Convert.ToInt32(itemsinner[70].ToString());
                                    ui.playerTable[ind].players[i].skilltrainingsetting = Convert.ToInt32(itemsinner[71].ToString());
                                    ui.playerTable[ind].players[i].focustrainingsetting = Convert.ToInt32(itemsinner[72].ToString());
                                    ui.playerTable[ind].players[i].weighttrainingsetting = Convert.ToInt32(itemsinner[73].ToString());
                                    ui.playerTable[ind].players[i].weeklypay = Convert.ToSingle(itemsinner[74].ToString());
                                    ui.playerTable[ind].players[i].listedfortransfer = Convert.ToInt32(itemsinner[75].ToString());
                                    ui.playerTable[ind].players[i].spaceAttackOVR = Convert.ToSingle(itemsinner[76].ToString());
                                    ui.playerTable[ind].players[i].powerAttackOVR = Convert.ToSingle(itemsinner[77].ToString());
                                    ui.playerTable[ind].players[i].defenseOVR = Convert.ToSingle(itemsinner[78].ToString());
                                    ui.playerTable[ind].players[i].playmakerOVR = Convert.ToSingle(itemsinner[79].ToString());
                                    ui.playerTable[ind].players[i].superbootOVR = Convert.ToSingle(itemsinner[80].ToString());
                                    ui.playerTable[ind].players[i].ruckOVR = Convert.ToSingle(itemsinner[81].ToString());
                                    ui.playerTable[ind].players[i].scrumOVR = Convert.ToSingle(itemsinner[82].ToString());
                                    ui.playerTable[ind].players[i].lineoutOVR = Convert.ToSingle(itemsinner[83].ToString());

                                    // Appearance fields come from columns 84 to 101. The three
                                    // *PosVert values are parsed as floats and the rest as ints.
                                    ui.playerTable[ind].players[i].appearance.skinColor = Convert.ToInt32(itemsinner[84].ToString());
                                    ui.playerTable[ind].players[i].appearance.baseNum = Convert.ToInt32(itemsinner[85].ToString());
                                    ui.playerTable[ind].players[i].appearance.face = Convert.ToInt32(itemsinner[86].ToString());
                                    ui.playerTable[ind].players[i].appearance.lips = Convert.ToInt32(itemsinner[87].ToString());
                                    ui.playerTable[ind].players[i].appearance.lipsPosVert = Convert.ToSingle(itemsinner[88].ToString());
                                    ui.playerTable[ind].players[i].appearance.ears = Convert.ToInt32(itemsinner[89].ToString());
                                    ui.playerTable[ind].players[i].appearance.eyeColor = Convert.ToInt32(itemsinner[90].ToString());
                                    ui.playerTable[ind].players[i].appearance.eyes = Convert.ToInt32(itemsinner[91].ToString());
                                    ui.playerTable[ind].players[i].appearance.eyesPosVert = Convert.ToSingle(itemsinner[92].ToString());
                                    ui.playerTable[ind].players[i].appearance.eyebrows = Convert.ToInt32(itemsinner[93].ToString());
                                    ui.playerTable[ind].players[i].appearance.nose = Convert.ToInt32(itemsinner[94].ToString());
                                    ui.playerTable[ind].players[i].appearance.nosePosVert = Convert.ToSingle(itemsinner[95].ToString());
                                    ui.playerTable[ind].players[i].appearance.hasHair = Convert.ToInt32(itemsinner[96].ToString());
                                    ui.playerTable[ind].players[i].appearance.hairColor = Convert.ToInt32(itemsinner[97].ToString());
                                    ui.playerTable[ind].players[i].appearance.hair = Convert.ToInt32(itemsinner[98].ToString());
                                    ui.playerTable[ind].players[i].appearance.wrinkles = Convert.ToInt32(itemsinner[99].ToString());
                                    ui.playerTable[ind].players[i].appearance.stubble = Convert.ToInt32(itemsinner[100].ToString());
                                    ui.playerTable[ind].players[i].appearance.beard = Convert.ToInt32(itemsinner[101].ToString());

                                    // Current-season stats occupy columns 102 to 143. Counts are
                                    // parsed with Convert.ToUInt16, which throws OverflowException
                                    // for a negative value or one above 65535. A count outside
                                    // that range therefore ends the setup block.
                                    ui.playerTable[ind].players[i].statsCurrSeason.P = Convert.ToUInt16(itemsinner[102].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.MIN = Convert.ToUInt16(itemsinner[103].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.CR = Convert.ToUInt16(itemsinner[104].ToString());
                                    // RM is the only count read with Convert.ToInt32, so running
                                    // metres may be negative or exceed 65535 without the parse
                                    // failing. The same holds in all four blocks.
                                    ui.playerTable[ind].players[i].statsCurrSeason.RM = Convert.ToInt32(itemsinner[105].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.DB = Convert.ToUInt16(itemsinner[106].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.T = Convert.ToUInt16(itemsinner[107].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.TM = Convert.ToUInt16(itemsinner[108].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.TA = Convert.ToUInt16(itemsinner[109].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.PO = Convert.ToUInt16(itemsinner[110].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.PT = Convert.ToUInt16(itemsinner[111].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.IT = Convert.ToUInt16(itemsinner[112].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.FP = Convert.ToUInt16(itemsinner[113].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.O = Convert.ToUInt16(itemsinner[114].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.RJ = Convert.ToUInt16(itemsinner[115].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.RJQ = Convert.ToUInt16(itemsinner[116].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.TF = Convert.ToUInt16(itemsinner[117].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.TC = Convert.ToUInt16(itemsinner[118].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.PF = Convert.ToUInt16(itemsinner[119].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.PC = Convert.ToUInt16(itemsinner[120].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.HE = Convert.ToUInt16(itemsinner[121].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.CS = Convert.ToUInt16(itemsinner[122].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.CA = Convert.ToUInt16(itemsinner[123].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.PS = Convert.ToUInt16(itemsinner[124].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.PA = Convert.ToUInt16(itemsinner[125].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.DG = Convert.ToUInt16(itemsinner[126].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.TR = Convert.ToUInt16(itemsinner[127].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.A = Convert.ToUInt16(itemsinner[128].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.PTS = Convert.ToUInt16(itemsinner[129].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.LJA = Convert.ToUInt16(itemsinner[130].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.LJD = Convert.ToUInt16(itemsinner[131].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.LTA = Convert.ToUInt16(itemsinner[132].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.LTD = Convert.ToUInt16(itemsinner[133].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.LCA = Convert.ToUInt16(itemsinner[134].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.LCD = Convert.ToUInt16(itemsinner[135].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.LHA = Convert.ToUInt16(itemsinner[136].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.LHD = Convert.ToUInt16(itemsinner[137].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.LTO = Convert.ToUInt16(itemsinner[138].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.LT = Convert.ToUInt16(itemsinner[139].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.NS = Convert.ToUInt16(itemsinner[140].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.SPA = Convert.ToUInt16(itemsinner[141].ToString());
                                    ui.playerTable[ind].players[i].statsCurrSeason.SPD = Convert.ToUInt16(itemsinner[142].ToString());
                                    // PR, the last column of each block, is parsed as a float.
                                    ui.playerTable[ind].players[i].statsCurrSeason.PR = Convert.ToSingle(itemsinner[143].ToString());

                                    // All-seasons block, columns 144 to 185. It has the same 42
                                    // fields in the same order, each 42 columns after its
                                    // current-season counterpart; for example, P moves from 102 to
                                    // 144.
                                    ui.playerTable[ind].players[i].statsAllSeasons.P = Convert.ToUInt16(itemsinner[144].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.MIN = Convert.ToUInt16(itemsinner[145].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.CR = Convert.ToUInt16(itemsinner[146].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.RM = Convert.ToInt32(itemsinner[147].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.DB = Convert.ToUInt16(itemsinner[148].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.T = Convert.ToUInt16(itemsinner[149].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.TM = Convert.ToUInt16(itemsinner[150].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.TA = Convert.ToUInt16(itemsinner[151].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.PO = Convert.ToUInt16(itemsinner[152].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.PT = Convert.ToUInt16(itemsinner[153].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.IT = Convert.ToUInt16(itemsinner[154].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.FP = Convert.ToUInt16(itemsinner[155].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.O = Convert.ToUInt16(itemsinner[156].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.RJ = Convert.ToUInt16(itemsinner[157].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.RJQ = Convert.ToUInt16(itemsinner[158].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.TF = Convert.ToUInt16(itemsinner[159].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.TC = Convert.ToUInt16(itemsinner[160].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.PF = Convert.ToUInt16(itemsinner[161].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.PC = Convert.ToUInt16(itemsinner[162].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.HE = Convert.ToUInt16(itemsinner[163].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.CS = Convert.ToUInt16(itemsinner[164].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.CA = Convert.ToUInt16(itemsinner[165].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.PS = Convert.ToUInt16(itemsinner[166].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.PA = Convert.ToUInt16(itemsinner[167].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.DG = Convert.ToUInt16(itemsinner[168].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.TR = Convert.ToUInt16(itemsinner[169].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.A = Convert.ToUInt16(itemsinner[170].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.PTS = Convert.ToUInt16(itemsinner[171].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.LJA = Convert.ToUInt16(itemsinner[172].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.LJD = Convert.ToUInt16(itemsinner[173].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.LTA = Convert.ToUInt16(itemsinner[174].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.LTD = Convert.ToUInt16(itemsinner[175].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.LCA = Convert.ToUInt16(itemsinner[176].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.LCD = Convert.ToUInt16(itemsinner[177].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.LHA = Convert.ToUInt16(itemsinner[178].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.LHD = Convert.ToUInt16(itemsinner[179].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.LTO = Convert.ToUInt16(itemsinner[180].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.LT = Convert.ToUInt16(itemsinner[181].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.NS = Convert.ToUInt16(itemsinner[182].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.SPA = Convert.ToUInt16(itemsinner[183].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.SPD = Convert.ToUInt16(itemsinner[184].ToString());
                                    ui.playerTable[ind].players[i].statsAllSeasons.PR = Convert.ToSingle(itemsinner[185].ToString());

                                    // International block, columns 186 to 227, another 42 columns
                                    // further on.
                                    ui.playerTable[ind].players[i].statsInternational.P = Convert.ToUInt16(itemsinner[186].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.MIN = Convert.ToUInt16(itemsinner[187].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.CR = Convert.ToUInt16(itemsinner[188].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.RM = Convert.ToInt32(itemsinner[189].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.DB = Convert.ToUInt16(itemsinner[190].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.T = Convert.ToUInt16(itemsinner[191].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.TM = Convert.ToUInt16(itemsinner[192].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.TA = Convert.ToUInt16(itemsinner[193].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.PO = Convert.ToUInt16(itemsinner[194].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.PT = Convert.ToUInt16(itemsinner[195].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.IT = Convert.ToUInt16(itemsinner[196].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.FP = Convert.ToUInt16(itemsinner[197].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.O = Convert.ToUInt16(itemsinner[198].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.RJ = Convert.ToUInt16(itemsinner[199].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.RJQ = Convert.ToUInt16(itemsinner[200].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.TF = Convert.ToUInt16(itemsinner[201].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.TC = Convert.ToUInt16(itemsinner[202].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.PF = Convert.ToUInt16(itemsinner[203].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.PC = Convert.ToUInt16(itemsinner[204].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.HE = Convert.ToUInt16(itemsinner[205].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.CS = Convert.ToUInt16(itemsinner[206].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.CA = Convert.ToUInt16(itemsinner[207].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.PS = Convert.ToUInt16(itemsinner[208].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.PA = Convert.ToUInt16(itemsinner[209].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.DG = Convert.ToUInt16(itemsinner[210].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.TR = Convert.ToUInt16(itemsinner[211].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.A = Convert.ToUInt16(itemsinner[212].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.PTS = Convert.ToUInt16(itemsinner[213].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.LJA = Convert.ToUInt16(itemsinner[214].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.LJD = Convert.ToUInt16(itemsinner[215].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.LTA = Convert.ToUInt16(itemsinner[216].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.LTD = Convert.ToUInt16(itemsinner[217].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.LCA = Convert.ToUInt16(itemsinner[218].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.LCD = Convert.ToUInt16(itemsinner[219].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.LHA = Convert.ToUInt16(itemsinner[220].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.LHD = Convert.ToUInt16(itemsinner[221].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.LTO = Convert.ToUInt16(itemsinner[222].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.LT = Convert.ToUInt16(itemsinner[223].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.NS = Convert.ToUInt16(itemsinner[224].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.SPA = Convert.ToUInt16(itemsinner[225].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.SPD = Convert.ToUInt16(itemsinner[226].ToString());
                                    ui.playerTable[ind].players[i].statsInternational.PR = Convert.ToSingle(itemsinner[227].ToString());

                                    // Single-game highs, columns 228 to 269, the last of the four
                                    // stat blocks.
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.P = Convert.ToUInt16(itemsinner[228].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.MIN = Convert.ToUInt16(itemsinner[229].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.CR = Convert.ToUInt16(itemsinner[230].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.RM = Convert.ToInt32(itemsinner[231].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.DB = Convert.ToUInt16(itemsinner[232].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.T = Convert.ToUInt16(itemsinner[233].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.TM = Convert.ToUInt16(itemsinner[234].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.TA = Convert.ToUInt16(itemsinner[235].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.PO = Convert.ToUInt16(itemsinner[236].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.PT = Convert.ToUInt16(itemsinner[237].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.IT = Convert.ToUInt16(itemsinner[238].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.FP = Convert.ToUInt16(itemsinner[239].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.O = Convert.ToUInt16(itemsinner[240].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.RJ = Convert.ToUInt16(itemsinner[241].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.RJQ = Convert.ToUInt16(itemsinner[242].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.TF = Convert.ToUInt16(itemsinner[243].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.TC = Convert.ToUInt16(itemsinner[244].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.PF = Convert.ToUInt16(itemsinner[245].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.PC = Convert.ToUInt16(itemsinner[246].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.HE = Convert.ToUInt16(itemsinner[247].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.CS = Convert.ToUInt16(itemsinner[248].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.CA = Convert.ToUInt16(itemsinner[249].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.PS = Convert.ToUInt16(itemsinner[250].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.PA = Convert.ToUInt16(itemsinner[251].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.DG = Convert.ToUInt16(itemsinner[252].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.TR = Convert.ToUInt16(itemsinner[253].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.A = Convert.ToUInt16(itemsinner[254].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.PTS = Convert.ToUInt16(itemsinner[255].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.LJA = Convert.ToUInt16(itemsinner[256].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.LJD = Convert.ToUInt16(itemsinner[257].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.LTA = Convert.ToUInt16(itemsinner[258].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.LTD = Convert.ToUInt16(itemsinner[259].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.LCA = Convert.ToUInt16(itemsinner[260].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.LCD = Convert.ToUInt16(itemsinner[261].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.LHA = Convert.ToUInt16(itemsinner[262].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.LHD = Convert.ToUInt16(itemsinner[263].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.LTO = Convert.ToUInt16(itemsinner[264].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.LT = Convert.ToUInt16(itemsinner[265].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.NS = Convert.ToUInt16(itemsinner[266].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.SPA = Convert.ToUInt16(itemsinner[267].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.SPD = Convert.ToUInt16(itemsinner[268].ToString());
                                    ui.playerTable[ind].players[i].statsSingleGameHigh.PR = Convert.ToSingle(itemsinner[269].ToString());

                                    // Training fractions and previous gains with their settings,
                                    // columns 270 to 275; the two settings are ints and the rest
                                    // floats.
                                    ui.playerTable[ind].players[i].uniqueTrainingFracPhysAtt = Convert.ToSingle(itemsinner[270].ToString());
                                    ui.playerTable[ind].players[i].uniqueTrainingFracSkills = Convert.ToSingle(itemsinner[271].ToString());
                                    ui.playerTable[ind].players[i].physicalpreviousgain = Convert.ToSingle(itemsinner[272].ToString());
                                    ui.playerTable[ind].players[i].physicalpreviousgainSetting = Convert.ToInt32(itemsinner[273].ToString());
                                    ui.playerTable[ind].players[i].skillpreviousgain = Convert.ToSingle(itemsinner[274].ToString());
                                    ui.playerTable[ind].players[i].skillpreviousgainSetting = Convert.ToInt32(itemsinner[275].ToString());

                                    // Columns 276 to 278 are the image file name, the injury type
                                    // and the weeks remaining, which is parsed as a float.
                                    ui.playerTable[ind].players[i].player_image_file = itemsinner[276].ToString();
                                    ui.playerTable[ind].players[i].injurytype = Convert.ToInt32(itemsinner[277].ToString());
                                    ui.playerTable[ind].players[i].injuryweeksremaining = Convert.ToSingle(itemsinner[278].ToString());

                                    // Two scratch arrays of five ints are created for every player
                                    // and left at zero.
                                    ui.playerTable[ind].players[i].tempintarray1 = new int[5];
                                    for(int j=0; j<ui.playerTable[ind].players[i].tempintarray1.Length; j++)
                                    {
                                          ui.playerTable[ind].players[i].tempintarray1[j] = 0;
                                    }
                                    ui.playerTable[ind].players[i].tempintarray2 = new int[5];
                                    for(int j=0; j<ui.playerTable[ind].players[i].tempintarray2.Length; j++)
                                    {
                                          ui.playerTable[ind].players[i].tempintarray2[j] = 0;
                                    }

                                    // City and name start blank, so a player whose leagueTeamID is
                                    // 0 or less, or whose team row is missing, still has non-null
                                    // strings.
                                    ui.playerTable[ind].players[i].leagueteamcity = "";
                                    ui.playerTable[ind].players[i].leagueteamname = "";
                                    if(ui.playerTable[ind].players[i].leagueTeamID > 0)
                                    {
                                          string queryStr2 = "SELECT teamcity, teamname FROM teams " +
                                                "WHERE teamid = " + ui.playerTable[ind].players[i].leagueTeamID.ToString() + ";";
                                          ArrayList items2 = new ArrayList();
                                          // One extra query runs per player with a team. Every
                                          // player here was selected by the same teamid, so each
                                          // of these queries asks for the same team row.
                                          items2 = ui.db.BasicQueryReturnArrayList(queryStr2);
                                          if(items2.Count > 0)
                                          {
                                                ArrayList items_inner2 = new ArrayList();
                                                items_inner2 = (ArrayList)items2[0];

                                                ui.playerTable[ind].players[i].leagueteamcity = items_inner2[0].ToString();
                                                ui.playerTable[ind].players[i].leagueteamname = items_inner2[1].ToString();
                                          }
                                    }
                              }


				// The previous avatar reference is dropped before UnloadUnusedAssets, so its
				// texture counts as unused and can be freed by that call.
				curravatar = null;
				Resources.UnloadUnusedAssets();

                                // Avatar for the selected player, row 0 here. A bundled 150x150
                                // image from Resources is used if one exists under the player's
                                // image file name.
                                if(Resources.Load("playerimages/150x150/" + ui.playerTable[ind].players[ui.playerTable[ind].selectedRow].player_image_file) != null)
                                {
                                    curravatar = Resources.Load("playerimages/150x150/" + ui.playerTable[ind].players[ui.playerTable[ind].selectedRow].player_image_file) as Texture2D;
                                }
                                else
                                {
                                    // Without a bundled image, GenerateAvatarTexNew builds the
                                    // texture from the player entry, which includes the appearance
                                    // fields from columns 84 to 101.
                                    curravatar = GenerateAvatarTexNew(ui.playerTable[ind].players[ui.playerTable[ind].selectedRow]);
                                }

				
                        }

                        // populate secondary player table copy
                        int ind1 = 1;
                        // Slot 1, "playertablestatsOrig", gets the same player count and a new
                        // array into which each element of slot 0 is assigned in order. With zero
                        // players it gets an empty array.
                        ui.playerTable[ind1].name = "playertablestatsOrig";
                        ui.playerTable[ind1].numPlayers = ui.playerTable[ind].numPlayers;
                        ui.playerTable[ind1].players = new playerData[ui.playerTable[ind].numPlayers];
                        for(int i=0; i < ui.playerTable[ind].numPlayers; i++)
                        {
                              ui.playerTable[ind1].players[i] = ui.playerTable[ind].players[i];
                        }
                  }

                  // season stats seleced
                  ind = 4;
                  // Slot 4 is a fixed three-entry selector: IDs 1, 2 and 3 for current season, all
                  // seasons and international. Its labels go through getLocalisedString.
                  ui.dataTable[ind].name = "seasonStatsSel";
                  ui.dataTable[ind].numrows = 3;
                  ui.dataTable[ind].selectedRow = 0;
                  ui.dataTable[ind].selectedRow2 = 0;
                  ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];
                  // populate each row
                  for(int i=0; i<ui.dataTable[ind].numrows; i++)
                  {
                        ui.dataTable[ind].dataRow[i].intdata = new int[1];
                        ui.dataTable[ind].dataRow[i].stringdata= new string[1];
                        if(i == 0)
                        {
                              // intdata[0] carries the option ID, which is always the row index
                              // plus one.
                              ui.dataTable[ind].dataRow[i].intdata[0] = 1;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = getLocalisedString("Current season");
                        }
                        if(i == 1)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 2;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = getLocalisedString("All seasons");
                        }
                        if(i == 2)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 3;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = getLocalisedString("International");
                        }
                  }

                  // sort by options
                  ind = 5;
                 // Slot 5 lists 44 sort keys with IDs equal to row index + 1. In the
                 // current-season block, P to RM sit at column ID + 100 (P is ID 2, column 102).
                 // RMA has no column, so from DB on the column is ID + 99 (DB is ID 7, column 106;
                 // PR is ID 44, column 143).
                 ui.dataTable[ind].name = "sortbyoptions";
                  ui.dataTable[ind].numrows = 44;
                  ui.dataTable[ind].selectedRow = 0;
                  ui.dataTable[ind].selectedRow2 = 0;
                  ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];
                  // populate each row
                  for(int i=0; i<ui.dataTable[ind].numrows; i++)
                  {
                        ui.dataTable[ind].dataRow[i].intdata = new int[1];
                        ui.dataTable[ind].dataRow[i].stringdata= new string[1];
                        if(i == 0)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 1;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = getLocalisedString("Alphabetical");
                        }
                        if(i == 1)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 2;
                              // Each label is the stat abbreviation, tab padding and the localised
                              // description. One- and two-letter abbreviations mostly get two tabs
                              // and three-letter ones one, though RM also gets one.
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "P" + "\t\t" + getLocalisedString("Games played");   
                        }
                        if(i == 2)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 3;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "MIN" + "\t" + getLocalisedString("Minutes played");   
                        }
                        if(i == 3)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 4;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "CR" + "\t\t" + getLocalisedString("Carries");   
                        }
                        if(i == 4)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 5;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "RM" + "\t" + getLocalisedString("Running meters");   
                        }
                        if(i == 5)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 6;
                              // RMA, ID 6, is the only sort option without its own column in the
                              // stat blocks.
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "RMA" + "\t" + getLocalisedString("Running meters per carry");   
                        }
                        if(i == 6)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 7;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "DB" + "\t\t" + getLocalisedString("Defenders beaten");   
                        }
                        if(i == 7)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 8;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "T" + "\t\t" + getLocalisedString("Tackles made");   
                        }
                        if(i == 8)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 9;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "TM" + "\t\t" + getLocalisedString("Tackles missed");   
                        }
                        if(i == 9)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 10;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "TA" + "\t\t" + getLocalisedString("Tackle assists");   
                        }
                        if(i == 10)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 11;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "PO" + "\t\t" + getLocalisedString("Passes on target");   
                        }
                        if(i == 11)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 12;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "PT" + "\t\t" + getLocalisedString("Passes thrown");   
                        }
                        if(i == 12)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 13;
                              // IT, ID 13, follows the DB-onward rule: column 13 + 99 = 112 in the
                              // current-season block, position 10 of each block.
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "IT" + "\t\t" + getLocalisedString("Intercepts thrown");   
                        }
                        if(i == 13)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 14;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "FP" + "\t\t" + getLocalisedString("Forward passes");   
                        }
                        if(i == 14)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 15;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "O" + "\t\t" + getLocalisedString("Offloads");   
                        }
                        if(i == 15)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 16;
                              // RJ, ID 16, maps to column 115 in the current-season block and 157
                              // in the all-seasons block.
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "RJ" + "\t\t" + getLocalisedString("Rucks joined");   
                        }
                        if(i == 16)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 17;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "RJQ" + "\t" + getLocalisedString("Rucks joined quickly");   
                        }
                        if(i == 17)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 18;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "TF" + "\t\t" + getLocalisedString("Turnovers forced");   
                        }
                        if(i == 18)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 19;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "TC" + "\t\t" + getLocalisedString("Turnovers conceded");   
                        }
                        if(i == 19)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 20;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "PF" + "\t\t" + getLocalisedString("Penalties forced");   
                        }
                        if(i == 20)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 21;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "PC" + "\t\t" + getLocalisedString("Penalties conceded");   
                        }
                        if(i == 21)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 22;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "HE" + "\t\t" + getLocalisedString("Handling errors");   
                        }
                        if(i == 22)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 23;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "CS" + "\t\t" + getLocalisedString("Successful conversions");   
                        }
                        if(i == 23)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 24;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "CA" + "\t\t" + getLocalisedString("Attempted conversions");   
                        }
                        if(i == 24)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 25;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "PS" + "\t\t" + getLocalisedString("Successful penalty goals");   
                        }
                        if(i == 25)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 26;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "PA" + "\t\t" + getLocalisedString("Attempted penalty goals");   
                        }
                        if(i == 26)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 27;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "DG" + "\t\t" + getLocalisedString("Successful drop goals");   
                        }
                        if(i == 27)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 28;
                              // TR (tries) has ID 28 and maps to column 127, curr_seas_TR. The
                              // tries leader table further down sorts on that same column.
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "TR" + "\t\t" + getLocalisedString("Tries");   
                        }
                        if(i == 28)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 29;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "A" + "\t\t" + getLocalisedString("Try assists");   
                        }
                        if(i == 29)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 30;
                              // PTS, ID 30, maps to column 129. The points leader table sorts on
                              // curr_seas_PTS.
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "PTS" + "\t" + getLocalisedString("Points");   
                        }
                        if(i == 30)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 31;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "LJA" + "\t" + getLocalisedString("Lineout jumps attack");   
                        }
                        if(i == 31)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 32;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "LJD" + "\t" + getLocalisedString("Lineout jumps defence");   
                        }
                        if(i == 32)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 33;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "LTA" + "\t" + getLocalisedString("Lineout takes attack");   
                        }
                        if(i == 33)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 34;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "LTD" + "\t" + getLocalisedString("Lineout takes defence");   
                        }
                        if(i == 34)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 35;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "LCA" + "\t" + getLocalisedString("Lineout clean takes attack");   
                        }
                        if(i == 35)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 36;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "LCD" + "\t" + getLocalisedString("Lineout clean takes defence");   
                        }
                        if(i == 36)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 37;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "LHA" + "\t" + getLocalisedString("Lineout handling errors attack");   
                        }
                        if(i == 37)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 38;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "LHD" + "\t" + getLocalisedString("Lineout handling errors defence");   
                        }
                        if(i == 38)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 39;
                              // LTO, ID 39, maps to column 138, close to the end of the lineout
                              // group of stats.
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "LTO" + "\t" + getLocalisedString("Lineout throws on target");   
                        }
                        if(i == 39)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 40;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "LT" + "\t\t" + getLocalisedString("Lineouts thrown");   
                        }
                        if(i == 40)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 41;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "NS" + "\t\t" + getLocalisedString("Not straight lineout throws");   
                        }
                        if(i == 41)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 42;
                              // SPA and SPD, IDs 42 and 43, are the last two counting stats before
                              // PR, matching their order at the end of each stat block (columns
                              // 141 and 142).
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "SPA" + "\t" + getLocalisedString("Scrum penalties conceded attack");   
                        }
                        if(i == 42)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 43;
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "SPD" + "\t" + getLocalisedString("Scrum penalties conceded defence");   
                        }
                        if(i == 43)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[0] = 44;
                              // PR is the last option, and its ID 44 equals numrows. numrows and
                              // the number of if-branches must change together, or rows are left
                              // without data.
                              ui.dataTable[ind].dataRow[i].stringdata[0] = "PR" + "\t\t" + getLocalisedString("Performance rating");   
                        }
                  }

        
                  // team performance leaders
                  string teamSelWhereQuery;
                  if(ui.dataTable[displayteamTableIndex].numrows > 0)
                  {
                        teamSelWhereQuery = "teamid = 0" + " OR ";
                  }
                  else
                  {
                          teamSelWhereQuery = "teamid = 0" + " ";
                  }
                  // Filter listing every team of the current league joined by OR. For example,
                  // teams 4, 7 and 9 give "teamid = 4 OR teamid = 7 OR teamid = 9 ". It stays
                  // empty when there are no teams.
                  string teamSelWhereQuery1 = "";
                  for(int i=0; i<ui.dataTable[displayteamTableIndex].numrows; i++)
                  {
                        // The last team gets a trailing space instead of " OR ", because the
                        // leader queries append ORDER BY or end the statement right after this
                        // text.
                        if(i < ui.dataTable[displayteamTableIndex].numrows - 1)
                        {
                              teamSelWhereQuery1 = teamSelWhereQuery1 + "teamid = " + ui.dataTable[displayteamTableIndex].dataRow[i].intdata[0].ToString() + " OR ";
                        }
                        else
                        {
                              teamSelWhereQuery1 = teamSelWhereQuery1 + "teamid = " + ui.dataTable[displayteamTableIndex].dataRow[i].intdata[0].ToString() + " ";
                        }
                  }
                  // Leader tables fill slots 6 to 15 in a fixed order. The dropdown below lists
                  // them as options 0 to 9, so option n shows dataTable[n + 6].
                  ind++;
                  // ind = 6
                  ui.dataTable[ind].name = getLocalisedString("Team of the week - based on Performance Ratings");
                  // Fifteen rows, one per field position 1 to 15. Row i stands for position i + 1
                  // in the default labels.
                  ui.dataTable[ind].numrows = 15;
                  ui.dataTable[ind].selectedRow = 0;
                  // This table starts with selectedRow2 set to 1, while every other leader table
                  // starts at 0.
                  ui.dataTable[ind].selectedRow2 = 1;
                  ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];
                  // populate each row
                  for(int i=0; i<ui.dataTable[ind].numrows; i++)
                  {
                        // Leader row layout: intdata[0] playerid and [1] teamid; floatdata[0] the
                        // ranked value; floatdata[1] a second value (time played / 60 here,
                        // curr_seas_MIN in the stat tables). stringdata[0..1] hold the names, [2]
                        // a display code, [3] a label and [4] a placeholder text.
                        ui.dataTable[ind].dataRow[i].intdata = new int[2];
                        ui.dataTable[ind].dataRow[i].floatdata= new float[2];
                        ui.dataTable[ind].dataRow[i].stringdata = new string[5];

                        // Every slot is cleared first, so rows without a result show zeros and
                        // empty strings rather than null entries.
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].intdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].floatdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].floatdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].stringdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].stringdata[a] = "";
                        }

                              // stringdata[3] gets the label that intToFieldPosString returns for
                              // position i + 1.
                              ui.dataTable[ind].dataRow[i].stringdata[3] = intToFieldPosString(i+1);		
                              // stringdata[4] holds this table's localised placeholder message.
                              ui.dataTable[ind].dataRow[i].stringdata[4] = getLocalisedString("Available at end of each round");
                  }
                  // Live games read a prepared statsleadersteamoftheweek table. Otherwise the team
                  // is worked out from performances in the previous round's matches.
                  if(ui.isLiveGame)
                  {
                        // Rows come back sorted by positionint and fill rows 0, 1, 2 in arrival
                        // order. Row i holds the i-th returned player whatever its positionint;
                        // only the name prefix uses positionint.
                        queryStr = "SELECT playerid, teamid, performancerating, timeplayed, firstname, surname, positionint " +
                              "FROM statsleadersteamoftheweek WHERE " +
                              teamSelWhereQuery1 + 
                              " ORDER BY positionint;";
                        items = new ArrayList();
                        items = ui.db.BasicQueryReturnArrayList(queryStr);
                        if(items.Count > 0)
                        {
                              // populate each player
                              for(int i=0; i<items.Count; i++)
                              {
                                    itemsinner = new ArrayList();
                                    itemsinner = (ArrayList)items[i];

                                    ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                                    ui.dataTable[ind].dataRow[i].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                                    ui.dataTable[ind].dataRow[i].floatdata[0] = Convert.ToSingle(itemsinner[2].ToString());
                                    // Time played is divided by 60 before storing; for example,
                                    // 4800 becomes 80.0.
                                    ui.dataTable[ind].dataRow[i].floatdata[1] = Convert.ToSingle(itemsinner[3].ToString())/60.0f;
                                    ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[4].ToString();
                                    ui.dataTable[ind].dataRow[i].stringdata[1] = itemsinner[5].ToString();
                                    // The first name is replaced by "<position label> - <first
                                    // name>", with the label taken from that row's own
                                    // positionint.
                                    ui.dataTable[ind].dataRow[i].stringdata[0] = intToFieldPosString(Convert.ToInt32(itemsinner[6].ToString())) + " - " + ui.dataTable[ind].dataRow[i].stringdata[0];	
                                    // stringdata[2] is "F1" in this table, while the stat leader
                                    // tables below store "N0" in the same slot.
                                    ui.dataTable[ind].dataRow[i].stringdata[2] = "F1";
                              }
                        }
                  }
                  else
                  {
                        // Collects every match of round currRoundNum - 1 in the current season and
                        // league. In round 1 this asks for round 0. If no match has that round
                        // number, the rows keep their placeholders, and the dropdown later opens
                        // on the MVP table in round 1.
                        queryStr = "SELECT matchID FROM matchschedule WHERE " +
                              "seasonnum = " + ui.currSeasonNum.ToString() + " AND " + 
                              "roundnum = " + (ui.currRoundNum-1).ToString() + " AND " +
                              "leagueID = " + ui.currLeagueID.ToString() + ";";
                        items = new ArrayList();
                        items = ui.db.BasicQueryReturnArrayList(queryStr);
                        // Builds a bracketed OR list of match IDs; for example, matches 31 and 32
                        // give "(matchid = 31 OR matchid = 32) ". The brackets keep the ORs
                        // together when the AND conditions are appended after it.
                        string startingLineupQuery = "(";
                        if(items.Count > 0)
                        {
                              for(int i=0; i<items.Count; i++)
                              {
                                    itemsinner = new ArrayList();
                                    itemsinner = (ArrayList)items[i];
                                    int currMatchID = Convert.ToInt32(itemsinner[0].ToString());
                                    // The last ID closes the bracket. This loop runs only when at
                                    // least one match was found, so the position queries below
                                    // always receive a closed list.
                                    if(i == items.Count - 1)
                                    {
                                          startingLineupQuery = startingLineupQuery + "matchid = " + currMatchID.ToString() + ") ";
                                    }
                                    else
                                    {
                                          startingLineupQuery = startingLineupQuery + "matchid = " + currMatchID.ToString() + " OR ";
                                    }
                              }

                              // get the leaders
                              for(int i=1; i<=15; i++)
                              {
                                    // A lineup-index filter is chosen for each field position 1 to
                                    // 15; the default equals position 1's filter. Positions 1, 2,
                                    // 4, 6, 10, 13 and 14 also accept a second index (16 to 22 in
                                    // that order). The others accept only their own number.
                                    string posString = "(startinglineupindex = 1 OR startinglineupindex = 16) ";
                                    // inDex is the zero-based row filled for position i.
                                    int inDex = i-1;
                                    if(i == 1)
                                    {
                                          posString = "(startinglineupindex = 1 OR startinglineupindex = 16) ";							
                                    }
                                    if(i == 2)
                                    {
                                          posString = "(startinglineupindex = 2 OR startinglineupindex = 17) ";							
                                    }
                                    if(i == 3)
                                    {
                                          posString = "(startinglineupindex = 3) ";							
                                    }
                                    if(i == 4)
                                    {
                                          posString = "(startinglineupindex = 4 OR startinglineupindex = 18) ";							
                                    }
                                    if(i == 5)
                                    {
                                          posString = "(startinglineupindex = 5) ";							
                                    }
                                    if(i == 6)
                                    {
                                          posString = "(startinglineupindex = 6 OR startinglineupindex = 19) ";							
                                    }
                                    if(i == 7)
                                    {
                                          posString = "(startinglineupindex = 7) ";								
                                    }
                                    if(i == 8)
                                    {
                                          posString = "(startinglineupindex = 8) ";							
                                    }
                                    if(i == 9)
                                    {
                                          posString = "(startinglineupindex = 9) ";							
                                    }
                                    if(i == 10)
                                    {
                                          posString = "(startinglineupindex = 10 OR startinglineupindex = 20) ";								
                                    }
                                    if(i == 11)
                                    {
                                          posString = "(startinglineupindex = 11) ";							
                                    }
                                    if(i == 12)
                                    {
                                          posString = "(startinglineupindex = 12) ";							
                                    }
                                    if(i == 13)
                                    {
                                          posString = "(startinglineupindex = 13 OR startinglineupindex = 21) ";							
                                    }
                                    if(i == 14)
                                    {
                                          posString = "(startinglineupindex = 14 OR startinglineupindex = 22) ";							
                                    }
                                    if(i == 15)
                                    {
                                          posString = "(startinglineupindex = 15) ";							
                                    }

                                    // Picks the top performer at the allowed lineup indices across
                                    // the selected matches, with playerid >= 0 and highest
                                    // performancerating first. Only the first row is used, so a
                                    // tie goes to whichever row the database returns first.
                                    queryStr = "SELECT playerid, teamid, performancerating, timeplayed FROM matchplayerperformances WHERE " +
                                          startingLineupQuery + "AND " + posString + 
                                          "AND playerid >= 0 " + 
                                          "ORDER BY performancerating DESC;";
                                    items = new ArrayList();
                                    // items is overwritten here, but the match IDs were already
                                    // folded into startingLineupQuery, which is all that later
                                    // passes of the loop use.
                                    items = ui.db.BasicQueryReturnArrayList(queryStr);
                                    if(items.Count > 0)
                                    {
                                          itemsinner = new ArrayList();
                                          itemsinner = (ArrayList)items[0];

                                          ui.dataTable[ind].dataRow[inDex].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                                          ui.dataTable[ind].dataRow[inDex].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                                          ui.dataTable[ind].dataRow[inDex].floatdata[0] = Convert.ToSingle(itemsinner[2].ToString());
                                          // Time played is divided by 60 here as in the live
                                          // branch; for example, 2400 is stored as 40.0.
                                          ui.dataTable[ind].dataRow[inDex].floatdata[1] = Convert.ToSingle(itemsinner[3].ToString())/60.0f;

                                          // Names come from the players table by playerid. If that
                                          // player row is missing, the names, label and code stay
                                          // blank while the ID, team, rating and time remain set.
                                          queryStr = "SELECT firstname, surname FROM players " +
                                                "WHERE playerid = " + 
                                                ui.dataTable[ind].dataRow[inDex].intdata[0].ToString() + ";";
                                          items = new ArrayList();
                                          items = ui.db.BasicQueryReturnArrayList(queryStr);
                                          if(items.Count > 0)
                                          {
                                                itemsinner = new ArrayList();
                                                itemsinner = (ArrayList)items[0];
                                                ui.dataTable[ind].dataRow[inDex].stringdata[0] = itemsinner[0].ToString();
                                                ui.dataTable[ind].dataRow[inDex].stringdata[1] = itemsinner[1].ToString();
                                                // The label uses i, the position being filled, so
                                                // each row is tagged with its own slot number
                                                // whatever lineup index the player had.
                                                ui.dataTable[ind].dataRow[inDex].stringdata[0] = intToFieldPosString(i) + " - " + ui.dataTable[ind].dataRow[inDex].stringdata[0];	
                                                ui.dataTable[ind].dataRow[inDex].stringdata[2] = "F1";
                                          }
                                    }
                              }
                        }
                  }

                  // competition mvp votes leaders
                  ind++;
                  // ind = 7
                  ui.dataTable[ind].name = getLocalisedString("Competition MVP votes");
                  // Slot 7, MVP votes. This is the first of the eight tables that share one query
                  // shape: the stat column, minutes, team filter, sort and LIMIT.
                  ui.dataTable[ind].numrows = 15;
                  ui.dataTable[ind].selectedRow = 0;					
                  ui.dataTable[ind].selectedRow2 = 0;
                  ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];
                  // populate each row
                  for(int i=0; i<ui.dataTable[ind].numrows; i++)
                  {
                        ui.dataTable[ind].dataRow[i].intdata = new int[2];
                        ui.dataTable[ind].dataRow[i].floatdata= new float[2];
                        ui.dataTable[ind].dataRow[i].stringdata = new string[5];

                        for(int a=0; a<ui.dataTable[ind].dataRow[i].intdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].floatdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].floatdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].stringdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].stringdata[a] = "";
                        }

                        // stringdata[3] is the localised column heading "Votes"; every stat table
                        // sets its own heading in this slot.
                        ui.dataTable[ind].dataRow[i].stringdata[3] = getLocalisedString("Votes");		
                        ui.dataTable[ind].dataRow[i].stringdata[4] = getLocalisedString("Not set yet");
                  }
                  // whereQuery now holds the stat column name. It is selected as the fifth column
                  // and used again as the sort key.
                  whereQuery = "curr_seas_PR";
                  string fromTable = "players";
                  // Non-live games read the players table directly. Live games read
                  // statsleadersmvpvotes with the same query text, so that table must have
                  // playerid, teamid, firstname, surname, curr_seas_PR and curr_seas_MIN columns.
                  if(ui.isLiveGame)
                  {
                        fromTable = "statsleadersmvpvotes";
                  }
                  // Sorted by the stat in descending order, with surname breaking ties. LIMIT
                  // numrows (15) means the result cannot outgrow the preallocated rows.
                  queryStr = "SELECT playerid, teamid, firstname, surname, " + whereQuery + ", curr_seas_MIN " +
                        "FROM " + fromTable + " WHERE " +
                        teamSelWhereQuery1 + 
                        "ORDER BY " + whereQuery + " DESC, surname " +
                        "LIMIT " + ui.dataTable[ind].numrows.ToString() + ";";
                  items = new ArrayList();
                  items = ui.db.BasicQueryReturnArrayList(queryStr);
                  // Fewer than 15 results leave the remaining rows at their blank defaults with
                  // the "Not set yet" text.
                  if(items.Count > 0)
                  {
                        // populate each player
                        for(int i=0; i<items.Count; i++)
                        {
                              itemsinner = new ArrayList();
                              itemsinner = (ArrayList)items[i];

                              ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[2].ToString();
                              ui.dataTable[ind].dataRow[i].stringdata[1] = itemsinner[3].ToString();
                              // floatdata[0] takes the stat value and floatdata[1] takes
                              // curr_seas_MIN.
                              ui.dataTable[ind].dataRow[i].floatdata[0] = Convert.ToSingle(itemsinner[4].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[1] = Convert.ToSingle(itemsinner[5].ToString());
                              if(!ui.isLiveGame)
                              {
                                  // In non-live games the stored value is curr_seas_PR, scaled by
                                  // 1200 for display; for example, 0.25 becomes 300. Live values
                                  // are shown as read.
                                  float maxVotes = 1200f;
                                  ui.dataTable[ind].dataRow[i].floatdata[0] = ui.dataTable[ind].dataRow[i].floatdata[0] * maxVotes;
                              }
                              // stringdata[2] is "N0" for every row that received a player; rows
                              // with no result keep an empty string there.
                              ui.dataTable[ind].dataRow[i].stringdata[2] = "N0";	
                        }
                  }
				
                  // points leaders
                  ind++;
                  // Slot 8, points. It is built like the MVP table, except that the value is
                  // stored without scaling.
                  ui.dataTable[ind].name = getLocalisedString("Points - Competition Total");
                  ui.dataTable[ind].numrows = 15;
                  ui.dataTable[ind].selectedRow = 0;
                  ui.dataTable[ind].selectedRow2 = 0;
                  ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];
                  // populate each row
                  for(int i=0; i<ui.dataTable[ind].numrows; i++)
                  {
                        ui.dataTable[ind].dataRow[i].intdata = new int[2];
                        ui.dataTable[ind].dataRow[i].floatdata= new float[2];
                        ui.dataTable[ind].dataRow[i].stringdata = new string[5];

                        for(int a=0; a<ui.dataTable[ind].dataRow[i].intdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].floatdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].floatdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].stringdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].stringdata[a] = "";
                        }

                              ui.dataTable[ind].dataRow[i].stringdata[3] = getLocalisedString("Points");		
                              ui.dataTable[ind].dataRow[i].stringdata[4] = getLocalisedString("Not set yet");
                  }
                  // Points are ranked on curr_seas_PTS. In live games the same column name is read
                  // from statsleaderspoints.
                  whereQuery = "curr_seas_PTS";
                  fromTable = "players";
                  if(ui.isLiveGame)
                  {
                        fromTable = "statsleaderspoints";
                  }
                  queryStr = "SELECT playerid, teamid, firstname, surname, " + whereQuery + ", curr_seas_MIN " +
                        "FROM " + fromTable + " WHERE " +
                        teamSelWhereQuery1 + 
                        "ORDER BY " + whereQuery + " DESC, surname " +
                        "LIMIT " + ui.dataTable[ind].numrows.ToString() + ";";
                  items = new ArrayList();
                  items = ui.db.BasicQueryReturnArrayList(queryStr);
                  if(items.Count > 0)
                  {
                        // populate each player
                        for(int i=0; i<items.Count; i++)
                        {
                              itemsinner = new ArrayList();
                              itemsinner = (ArrayList)items[i];

                              ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[2].ToString();
                              ui.dataTable[ind].dataRow[i].stringdata[1] = itemsinner[3].ToString();
                              ui.dataTable[ind].dataRow[i].floatdata[0] = Convert.ToSingle(itemsinner[4].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[1] = Convert.ToSingle(itemsinner[5].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[2] = "N0";	
                        }
                  }

                  // tries leaders
                  ind++;
                  // Slot 9, tries, the third option in the dropdown.
                  ui.dataTable[ind].name = getLocalisedString("Tries - Competition Total");
                  ui.dataTable[ind].numrows = 15;
                  ui.dataTable[ind].selectedRow = 0;
                  ui.dataTable[ind].selectedRow2 = 0;
                  ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];
                  // populate each row
                  for(int i=0; i<ui.dataTable[ind].numrows; i++)
                  {
                        ui.dataTable[ind].dataRow[i].intdata = new int[2];
                        ui.dataTable[ind].dataRow[i].floatdata= new float[2];
                        ui.dataTable[ind].dataRow[i].stringdata = new string[5];

                        for(int a=0; a<ui.dataTable[ind].dataRow[i].intdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].floatdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].floatdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].stringdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].stringdata[a] = "";
                        }

                        ui.dataTable[ind].dataRow[i].stringdata[3] = getLocalisedString("Tries");		
                        ui.dataTable[ind].dataRow[i].stringdata[4] = getLocalisedString("Not set yet");
                  }
                  // Tries use curr_seas_TR. curr_seas_T is tackles, which feeds slot 13.
                  whereQuery = "curr_seas_TR";
                  fromTable = "players";
                  if(ui.isLiveGame)
                  {
                        fromTable = "statsleaderstries";
                  }
                  queryStr = "SELECT playerid, teamid, firstname, surname, " + whereQuery + ", curr_seas_MIN " +
                        "FROM " + fromTable + " WHERE " +
                        teamSelWhereQuery1 + 
                        "ORDER BY " + whereQuery + " DESC, surname " +
                        "LIMIT " + ui.dataTable[ind].numrows.ToString() + ";";
                  items = new ArrayList();
                  items = ui.db.BasicQueryReturnArrayList(queryStr);
                  if(items.Count > 0)
                  {
                        // populate each player
                        for(int i=0; i<items.Count; i++)
                        {
                              itemsinner = new ArrayList();
                              itemsinner = (ArrayList)items[i];

                              ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[2].ToString();
                              ui.dataTable[ind].dataRow[i].stringdata[1] = itemsinner[3].ToString();
                              ui.dataTable[ind].dataRow[i].floatdata[0] = Convert.ToSingle(itemsinner[4].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[1] = Convert.ToSingle(itemsinner[5].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[2] = "N0";	
                        }
                  }

                  // assists leaders
                  ind++;
                  // Slot 10, assists.
                  ui.dataTable[ind].name = getLocalisedString("Assists - Competition Total");
                  ui.dataTable[ind].numrows = 15;
                  ui.dataTable[ind].selectedRow = 0;
                  ui.dataTable[ind].selectedRow2 = 0;
                  ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];
                  // populate each row
                  for(int i=0; i<ui.dataTable[ind].numrows; i++)
                  {
                        ui.dataTable[ind].dataRow[i].intdata = new int[2];
                        ui.dataTable[ind].dataRow[i].floatdata= new float[2];
                        ui.dataTable[ind].dataRow[i].stringdata = new string[5];

                        for(int a=0; a<ui.dataTable[ind].dataRow[i].intdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].floatdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].floatdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].stringdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].stringdata[a] = "";
                        }

                        ui.dataTable[ind].dataRow[i].stringdata[3] = getLocalisedString("Assists");		
                        ui.dataTable[ind].dataRow[i].stringdata[4] = getLocalisedString("Not set yet");
                  }
                  // Assists rank on curr_seas_A, read from statsleadersassists in live games.
                  whereQuery = "curr_seas_A";
                  fromTable = "players";
                  if(ui.isLiveGame)
                  {
                        fromTable = "statsleadersassists";
                  }
                  queryStr = "SELECT playerid, teamid, firstname, surname, " + whereQuery + ", curr_seas_MIN " +
                        "FROM " + fromTable + " WHERE " +
                        teamSelWhereQuery1 + 
                        "ORDER BY " + whereQuery + " DESC, surname " +
                        "LIMIT " + ui.dataTable[ind].numrows.ToString() + ";";
                  items = new ArrayList();
                  items = ui.db.BasicQueryReturnArrayList(queryStr);
                  if(items.Count > 0)
                  {
                        // populate each player
                        for(int i=0; i<items.Count; i++)
                        {
                              itemsinner = new ArrayList();
                              itemsinner = (ArrayList)items[i];

                              ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[2].ToString();
                              ui.dataTable[ind].dataRow[i].stringdata[1] = itemsinner[3].ToString();
                              ui.dataTable[ind].dataRow[i].floatdata[0] = Convert.ToSingle(itemsinner[4].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[1] = Convert.ToSingle(itemsinner[5].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[2] = "N0";	
                        }
                  }

                  // carries leaders
                  ind++;
                  // Slot 11, carries.
                  ui.dataTable[ind].name = getLocalisedString("Carries - Competition Total");
                  ui.dataTable[ind].numrows = 15;
                  ui.dataTable[ind].selectedRow = 0;
                  ui.dataTable[ind].selectedRow2 = 0;
                  ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];
                  // populate each row
                  for(int i=0; i<ui.dataTable[ind].numrows; i++)
                  {
                        ui.dataTable[ind].dataRow[i].intdata = new int[2];
                        ui.dataTable[ind].dataRow[i].floatdata= new float[2];
                        ui.dataTable[ind].dataRow[i].stringdata = new string[5];

                        for(int a=0; a<ui.dataTable[ind].dataRow[i].intdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].floatdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].floatdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].stringdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].stringdata[a] = "";
                        }

                              ui.dataTable[ind].dataRow[i].stringdata[3] = getLocalisedString("Carries");		
                              ui.dataTable[ind].dataRow[i].stringdata[4] = getLocalisedString("Not set yet");
                  }
                  // Carries rank on curr_seas_CR, read from statsleaderscarries in live games.
                  whereQuery = "curr_seas_CR";
                  fromTable = "players";
                  if(ui.isLiveGame)
                  {
                        fromTable = "statsleaderscarries";
                  }
                  queryStr = "SELECT playerid, teamid, firstname, surname, " + whereQuery + ", curr_seas_MIN " +
                        "FROM " + fromTable + " WHERE " +
                        teamSelWhereQuery1 + 
                        "ORDER BY " + whereQuery + " DESC, surname " +
                        "LIMIT " + ui.dataTable[ind].numrows.ToString() + ";";
                  items = new ArrayList();
                  items = ui.db.BasicQueryReturnArrayList(queryStr);
                  if(items.Count > 0)
                  {
                        // populate each player
                        for(int i=0; i<items.Count; i++)
                        {
                              itemsinner = new ArrayList();
                              itemsinner = (ArrayList)items[i];

                              ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[2].ToString();
                              ui.dataTable[ind].dataRow[i].stringdata[1] = itemsinner[3].ToString();
                              ui.dataTable[ind].dataRow[i].floatdata[0] = Convert.ToSingle(itemsinner[4].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[1] = Convert.ToSingle(itemsinner[5].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[2] = "N0";	
                        }
                  }

                  // rm leaders
                  ind++;
                  // Slot 12, running metres.
                  ui.dataTable[ind].name = getLocalisedString("Running Meters - Competition Total");
                  ui.dataTable[ind].numrows = 15;
                  ui.dataTable[ind].selectedRow = 0;
                  ui.dataTable[ind].selectedRow2 = 0;
                  ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];
                  // populate each row
                  for(int i=0; i<ui.dataTable[ind].numrows; i++)
                  {
                        ui.dataTable[ind].dataRow[i].intdata = new int[2];
                        ui.dataTable[ind].dataRow[i].floatdata= new float[2];
                        ui.dataTable[ind].dataRow[i].stringdata = new string[5];

                        for(int a=0; a<ui.dataTable[ind].dataRow[i].intdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].floatdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].floatdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].stringdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].stringdata[a] = "";
                        }

                              ui.dataTable[ind].dataRow[i].stringdata[3] = getLocalisedString("Running Meters");		
                              ui.dataTable[ind].dataRow[i].stringdata[4] = getLocalisedString("Not set yet");
                  }
                  // curr_seas_RM is the one counting column also read as Int32 in the player
                  // table. Here it goes into a float like the other values.
                  whereQuery = "curr_seas_RM";
                  fromTable = "players";
                  if(ui.isLiveGame)
                  {
                        fromTable = "statsleadersrunningmeters";
                  }
                  queryStr = "SELECT playerid, teamid, firstname, surname, " + whereQuery + ", curr_seas_MIN " +
                        "FROM " + fromTable + " WHERE " + 
                        teamSelWhereQuery1 + 
                        "ORDER BY " + whereQuery + " DESC, surname " +
                        "LIMIT " + ui.dataTable[ind].numrows.ToString() + ";";
                  items = new ArrayList();
                  items = ui.db.BasicQueryReturnArrayList(queryStr);
                  if(items.Count > 0)
                  {
                        // populate each player
                        for(int i=0; i<items.Count; i++)
                        {
                              itemsinner = new ArrayList();
                              itemsinner = (ArrayList)items[i];

                              ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[2].ToString();
                              ui.dataTable[ind].dataRow[i].stringdata[1] = itemsinner[3].ToString();
                              ui.dataTable[ind].dataRow[i].floatdata[0] = Convert.ToSingle(itemsinner[4].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[1] = Convert.ToSingle(itemsinner[5].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[2] = "N0";	
                        }
                  }

                  // tackles leaders
                  ind++;
                  // Slot 13, tackles.
                  ui.dataTable[ind].name = getLocalisedString("Tackles - Competition Total");
                  ui.dataTable[ind].numrows = 15;
                  ui.dataTable[ind].selectedRow = 0;
                  ui.dataTable[ind].selectedRow2 = 0;
                  ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];
                  // populate each row
                  for(int i=0; i<ui.dataTable[ind].numrows; i++)
                  {
                        ui.dataTable[ind].dataRow[i].intdata = new int[2];
                        ui.dataTable[ind].dataRow[i].floatdata= new float[2];
                        ui.dataTable[ind].dataRow[i].stringdata = new string[5];

                        for(int a=0; a<ui.dataTable[ind].dataRow[i].intdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].floatdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].floatdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].stringdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].stringdata[a] = "";
                        }

                        ui.dataTable[ind].dataRow[i].stringdata[3] = getLocalisedString("Tackles");		
                        ui.dataTable[ind].dataRow[i].stringdata[4] = getLocalisedString("Not set yet");
                  }
                  // Tackles rank on curr_seas_T, not curr_seas_TR. The two names differ by one
                  // letter.
                  whereQuery = "curr_seas_T";
                  fromTable = "players";
                  if(ui.isLiveGame)
                  {
                        fromTable = "statsleaderstackles";
                  }
                  queryStr = "SELECT playerid, teamid, firstname, surname, " + whereQuery + ", curr_seas_MIN " +
                        "FROM " + fromTable + " WHERE " +
                        teamSelWhereQuery1 + 
                        "ORDER BY " + whereQuery + " DESC, surname " +
                        "LIMIT " + ui.dataTable[ind].numrows.ToString() + ";";
                  items = new ArrayList();
                  items = ui.db.BasicQueryReturnArrayList(queryStr);
                  if(items.Count > 0)
                  {
                        // populate each player
                        for(int i=0; i<items.Count; i++)
                        {
                              itemsinner = new ArrayList();
                              itemsinner = (ArrayList)items[i];

                              ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[2].ToString();
                              ui.dataTable[ind].dataRow[i].stringdata[1] = itemsinner[3].ToString();
                              ui.dataTable[ind].dataRow[i].floatdata[0] = Convert.ToSingle(itemsinner[4].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[1] = Convert.ToSingle(itemsinner[5].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[2] = "N0";	
                        }
                  }

                  // defenders beaten leaders
                  ind++;
                  // Slot 14, defenders beaten.
                  ui.dataTable[ind].name = getLocalisedString("Defenders beaten - Competition Total");
                  ui.dataTable[ind].numrows = 15;
                  ui.dataTable[ind].selectedRow = 0;	
                  ui.dataTable[ind].selectedRow2 = 0;
                  ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];
                  // populate each row
                  for(int i=0; i<ui.dataTable[ind].numrows; i++)
                  {
                        ui.dataTable[ind].dataRow[i].intdata = new int[2];
                        ui.dataTable[ind].dataRow[i].floatdata= new float[2];
                        ui.dataTable[ind].dataRow[i].stringdata = new string[5];

                        for(int a=0; a<ui.dataTable[ind].dataRow[i].intdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].floatdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].floatdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].stringdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].stringdata[a] = "";
                        }

                        ui.dataTable[ind].dataRow[i].stringdata[3] = getLocalisedString("Defenders beaten");		
                        ui.dataTable[ind].dataRow[i].stringdata[4] = getLocalisedString("Not set yet");
                  }
                  // Ranked on curr_seas_DB, read from statsleadersdefendersbeaten in live games.
                  whereQuery = "curr_seas_DB";
                  fromTable = "players";
                  if(ui.isLiveGame)
                  {
                        fromTable = "statsleadersdefendersbeaten";
                  }
                  queryStr = "SELECT playerid, teamid, firstname, surname, " + whereQuery + ", curr_seas_MIN " +
                        "FROM " + fromTable + " WHERE " +
                        teamSelWhereQuery1 + 
                        "ORDER BY " + whereQuery + " DESC, surname " +
                        "LIMIT " + ui.dataTable[ind].numrows.ToString() + ";";
                  items = new ArrayList();
                  items = ui.db.BasicQueryReturnArrayList(queryStr);
                  if(items.Count > 0)
                  {
                        // populate each player
                        for(int i=0; i<items.Count; i++)
                        {
                              itemsinner = new ArrayList();
                              itemsinner = (ArrayList)items[i];

                              ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[2].ToString();
                              ui.dataTable[ind].dataRow[i].stringdata[1] = itemsinner[3].ToString();
                              ui.dataTable[ind].dataRow[i].floatdata[0] = Convert.ToSingle(itemsinner[4].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[1] = Convert.ToSingle(itemsinner[5].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[2] = "N0";	
                        }
                  }

                  // offloads leaders
                  ind++;
                  // Slot 15, offloads, the last of the ten leader tables and the last dropdown
                  // option.
                  ui.dataTable[ind].name = getLocalisedString("Offloads - Competition Total");
                  ui.dataTable[ind].numrows = 15;
                  ui.dataTable[ind].selectedRow = 0;
                  ui.dataTable[ind].selectedRow2 = 0;
                  ui.dataTable[ind].dataRow = new tableRow[ui.dataTable[ind].numrows];
                  // populate each row
                  for(int i=0; i<ui.dataTable[ind].numrows; i++)
                  {
                        ui.dataTable[ind].dataRow[i].intdata = new int[2];
                        ui.dataTable[ind].dataRow[i].floatdata= new float[2];
                        ui.dataTable[ind].dataRow[i].stringdata = new string[5];

                        for(int a=0; a<ui.dataTable[ind].dataRow[i].intdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].intdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].floatdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].floatdata[a] = 0;
                        }
                        for(int a=0; a<ui.dataTable[ind].dataRow[i].stringdata.Length; a++)
                        {
                              ui.dataTable[ind].dataRow[i].stringdata[a] = "";
                        }

                              ui.dataTable[ind].dataRow[i].stringdata[3] = getLocalisedString("Offloads");		
                              ui.dataTable[ind].dataRow[i].stringdata[4] = getLocalisedString("Not set yet");
                  }
                  // Ranked on curr_seas_O, read from statsleadersoffloads in live games.
                  whereQuery = "curr_seas_O";
                  fromTable = "players";
                  if(ui.isLiveGame)
                  {
                        fromTable = "statsleadersoffloads";
                  }
                  queryStr = "SELECT playerid, teamid, firstname, surname, " + whereQuery + ", curr_seas_MIN " +
                        "FROM " + fromTable + " WHERE " +
                        teamSelWhereQuery1 + 
                        "ORDER BY " + whereQuery + " DESC, surname " +
                        "LIMIT " + ui.dataTable[ind].numrows.ToString() + ";";
                  items = new ArrayList();
                  items = ui.db.BasicQueryReturnArrayList(queryStr);
                  if(items.Count > 0)
                  {
                        // populate each player
                        for(int i=0; i<items.Count; i++)
                        {
                              itemsinner = new ArrayList();
                              itemsinner = (ArrayList)items[i];

                              ui.dataTable[ind].dataRow[i].intdata[0] = Convert.ToInt32(itemsinner[0].ToString());
                              ui.dataTable[ind].dataRow[i].intdata[1] = Convert.ToInt32(itemsinner[1].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[0] = itemsinner[2].ToString();
                              ui.dataTable[ind].dataRow[i].stringdata[1] = itemsinner[3].ToString();
                              ui.dataTable[ind].dataRow[i].floatdata[0] = Convert.ToSingle(itemsinner[4].ToString());
                              ui.dataTable[ind].dataRow[i].floatdata[1] = Convert.ToSingle(itemsinner[5].ToString());
                              ui.dataTable[ind].dataRow[i].stringdata[2] = "N0";	
                        }
                  }

                  // set starting dropdown index
                  if(ui.currRoundNum == 1)
                  {
                        // Round 1 opens on slot 7 (MVP votes) and later rounds on slot 6 (team of
                        // the week). This index is always the dropdown value set below plus 6.
                        ui.statsLeadersSelectedTableIndex = 7;
                  }
                  else
                  {
                        ui.statsLeadersSelectedTableIndex = 6;
                  }

                  // enable main menu bar and backgrounds
                  GameObject.Find("UI/Canvas1/MainBGImage").SetActive(true);
                  // The background colour is read, its alpha is forced to 1 and it is written
                  // back, so the main background is fully opaque on this screen.
                  Color bgColor = ((Image)GameObject.Find("UI/Canvas1/MainBGImage").GetComponent(typeof(Image))).color;
                  bgColor.a = 1;
                  ((Image)GameObject.Find("UI/Canvas1/MainBGImage").GetComponent(typeof(Image))).color = bgColor;
                  // The second background image is enabled as well. All other panels are then
                  // switched off and only TopPlayersStatsPanel is switched on.
                  GameObject.Find("UI/Canvas1/MainBGImage2").SetActive(true);
                  // enable and disable panels
                  // main menu
                  GameObject.Find("UI/Canvas1/MainMenuPanel").SetActive(false);
                  // home screen
                  GameObject.Find("UI/Canvas1/HomePanelRWC95").SetActive(false);
                  // inbox
                  GameObject.Find("UI/Canvas1/InboxPanel").SetActive(false);
                  // squad
                  GameObject.Find("UI/Canvas1/SquadSelectionPanel").SetActive(false);
                  // player stats
                  GameObject.Find("UI/Canvas1/PlayerStatsPanel").SetActive(false);
                  // team stats
                  GameObject.Find("UI/Canvas1/TeamStatsPanel").SetActive(false);
                  // stats leaders
                  GameObject.Find("UI/Canvas1/TopPlayersStatsPanel").SetActive(true);
                  // play match
                  GameObject.Find("UI/Canvas1/PlayMatchPanel").SetActive(false);
                  // BSM MENU PANEL
                  GameObject.Find("UI/Canvas1/BSMPanel").SetActive(false);
                  // options
                  GameObject.Find("UI/Canvas1/OptionsPanel").SetActive(false);

                  // setup buttons
                  string rootString2 = "UI/Canvas1/TopPlayersStatsPanel";

                  // Child objects are looked up by path only after TopPlayersStatsPanel was
                  // activated above, because GameObject.Find returns only active objects.
                  GameObject.Find(rootString2+"/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().text = getLocalisedString("Home");
                  GameObject.Find(rootString2+"/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().text = getLocalisedString("Inbox");
                  GameObject.Find(rootString2+"/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().text = getLocalisedString("Squad");
                  GameObject.Find(rootString2+"/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Team Statistics");
                  GameObject.Find(rootString2+"/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Player Statistics");
                  GameObject.Find(rootString2+"/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Top Players");
                  GameObject.Find(rootString2+"/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().text = getLocalisedString("Play Match");
                  GameObject.Find(rootString2+"/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().text = getLocalisedString("Options");
                  // English uses font size 26 and French 18 for the eight menu labels. Any other
                  // language leaves the sizes as they were.
                  if(ui.lastSetLanguage == "english")
                  {
                        GameObject.Find(rootString2+"/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().fontSize = 26;
                        GameObject.Find(rootString2+"/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().fontSize = 26;
                        GameObject.Find(rootString2+"/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().fontSize = 26;
                        GameObject.Find(rootString2+"/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().fontSize = 26;
                        GameObject.Find(rootString2+"/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().fontSize = 26;
                        GameObject.Find(rootString2+"/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().fontSize = 26;
                        GameObject.Find(rootString2+"/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().fontSize = 26;
                        GameObject.Find(rootString2+"/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().fontSize = 26;
                  }
                  if(ui.lastSetLanguage == "french")
                  {
                        GameObject.Find(rootString2+"/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().fontSize = 18;
                        GameObject.Find(rootString2+"/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().fontSize = 18;
                        GameObject.Find(rootString2+"/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().fontSize = 18;
                        GameObject.Find(rootString2+"/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().fontSize = 18;
                        GameObject.Find(rootString2+"/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().fontSize = 18;
                        GameObject.Find(rootString2+"/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().fontSize = 18;
                        GameObject.Find(rootString2+"/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().fontSize = 18;
                        GameObject.Find(rootString2+"/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().fontSize = 18;
                  }

                  // The two team overlay images are filled once the panel and its labels are set
                  // up.
                  populateLeftTeamOverlayImage();
                  populateRightTeamOverlayImage();

                  // display title
                  GameObject.Find("UI/Canvas1/TopPlayersStatsPanel/StatsPanel/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Top Players");
                // create the dropdown options box
                Dropdown dropDown = GameObject.Find("UI/Canvas1/TopPlayersStatsPanel/StatsPanel/TitlePanel/Dropdown").GetComponent<Dropdown>() as Dropdown;
                // clear old
                dropDown.ClearOptions();
                // build a list of choices based on selected team
                List<string> textList = new List<string>();
                // add in our option choices
                for (int w = 0; w < 10; w++)
                {
                    // Options 0 to 9 take the names of dataTable 6 to 15, which are the localised
                    // titles assigned above.
                    int tabIndex = w + 6;
                    textList.Add(ui.dataTable[tabIndex].name);
                }

                // add options to the combo box
                dropDown.AddOptions(textList);
                // set initial selection
                dropDown.value = 0;
                // Round 1 opens on option 1 (MVP votes), matching statsLeadersSelectedTableIndex 7
                // set earlier; other rounds stay on option 0.
                if (ui.currRoundNum == 1)
                {
                    dropDown.value = 1;
                }
                // initial data grid
                statsLeadersDropDownChanged(dropDown.value);

				// A full garbage collection is forced at the end of setup, after the many arrays,
				// strings and textures created above.
				System.GC.Collect();

            }


            // user triggered screen change request, what to initialise
            if(ui.currState != ui.requestedState || ui.inGameCustPopUpRequested == true)
            {
                // Leaving is put off while a popup dialogue is open. The check repeats on every
                // call until popupDialogueEnabled is false.
                if(ui.popupDialogueEnabled == false)
                {
                    // Adopts the requested state, which is unchanged when only a popup was
                    // requested, and raises initialiseState for whichever screen is current next.
                    ui.currState = ui.requestedState;
                    ui.initialiseState = true;

                    // disable last screen
                    GameObject.Find("UI/Canvas1/TopPlayersStatsPanel").SetActive(false);

                    // launch any popups
                    if(ui.inGameCustPopUpRequested == true)
                    {
                        // For a popup request, the flag is consumed, the popup is enabled with its
                        // ID and its timer at zero, and initialiseState is lowered again, undoing
                        // the line above for this case.
                        ui.inGameCustPopUpRequested = false;
                        ui.popupDialogueEnabled = true;
                        ui.initialisePopUp = true;
                        ui.popupID = 37;
                        ui.uiCountUpTimer = 0;
                        // leave initialisation until new screen is setup
                        ui.initialiseState = false;
                    }
                }
            }

        }

    }

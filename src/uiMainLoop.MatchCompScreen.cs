/*
 * Builds the pre-match screen for the user's next fixture. On the first call after initialiseState
 * is raised, it loads the current round's match for the user's team into the shared ui.dataTable
 * and ui.playerTable slots: both teams, their players, squads, kits, strategies and coaches, plus
 * league, conference and division names. It then switches the canvas to the play-match panel.
 * Later tables are filled by finding earlier ones by name, so the load order matters: lookup
 * tables, schedule, teams, players, squads, jerseys, strategies, coaches. Every later call only
 * raises pending popups. When another state is requested and no popup is open, it writes each
 * team's chosen squad and strategies back to the teams table in one transaction before leaving.
 */
using System.Collections;
using UnityEngine;

public partial class uiMainLoop : MonoBehaviour {
    /// <summary>
    /// The first block runs once per entry, guarded by initialiseState, and the two blocks after it
    /// run on every call. Tables are addressed by string name through linear scans of ui.dataTable.
    /// Renaming a table here therefore needs the same change in each scan below that searches for
    /// that name.
    /// </summary>
    private void MatchCompScreen() {
        // Clearing the flag first means the heavy database load below happens only once per entry.
        // The state-change branch at the end raises it again, so the next screen gets its own
        // initialisation pass.
        if (ui.initialiseState) {
            ui.initialiseState = false;
            // Refreshes the cached unread email count each time this screen is entered, so the
            // figure matches the database at the moment the match screen opens.
            ui.emailsTotUnread = getUnreadEmailCount();
            if (ui.isLiveGame) {
                ui.currLeagueID = ui.GRMuserLeagueID;
            }
            ui.recentMessageID = 0;
            // ui.currLeagueID is taken from ui.userLeagueID at this point. The round and season
            // lookups on the next two lines and the schedule query further down all read this
            // value.
            ui.currLeagueID = ui.userLeagueID;
            // The round and season numbers become filters in the schedule query, so only the
            // fixture in the league's current round and season can be picked up.
            ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
            ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
            // The unselected-players flag starts false. It is raised later only by the squad check
            // for the user's own team, so a request left over from an earlier entry cannot carry
            // into this one.
            ui.showUnselectedPlayersPopup = false;
            ui.menu1SelectedItemIndex = 6;
            ui.menu2SelectedItemIndex = 0;
            // Resets the screen-level scroll position and makes the total content rectangle
            // exactly as tall as the visible UI rectangle. A long page from a previous screen
            // therefore cannot leave this view scrolled or oversized.
            ui.scrollViewVector = Vector2.zero;
            ui.uiTotContentRect.height = ui.uiRect.height;
            // Each data table's own scroll vector is zeroed too, including tables about to be
            // overwritten below, so every list on this screen starts at its top.
            for (int i = 0;i < ui.dataTable.Length;i++) {
                ui.dataTable[i].scrollViewVector = Vector2.zero;
            }
            // The player card starts in its flipped state, and flipping is disabled until other
            // code sets canflipPlayerCard again.
            ui.flipPlayerCard = true;
            ui.canflipPlayerCard = false;

            //we need to preload a bunch of stuff about the selected match.
            int tableNum = 0;

            //all comps
            {
                // Each loading step sits in its own block so Query and alt stay local and the same
                // names can be reused by the next step without clashing.
                string Query = string.Empty;
                ArrayList alt = new ArrayList();
                // All leagues are loaded without a filter. The table serves later as a lookup from
                // leagueID to league name when the team rows are built.
                Query = "SELECT leagueID, name FROM leaguedetials;";
                alt = ui.db.BasicQueryReturnArrayList(Query);
                // When the query returns no rows, the slot keeps whatever it held before,
                // including its old name, and tableNum is not changed by this block.
                if (alt.Count > 0) {
                    tableNum = 0;
                    // Slot 0 is named allcomps, and the team loader finds it again by that name
                    // rather than by its index.
                    ui.dataTable[tableNum].name = "allcomps";
                    ui.dataTable[tableNum].numrows = alt.Count;
                    ui.dataTable[tableNum].selectedRow = 0;
                    // A new row array sized to the query result replaces any previous one, so rows
                    // from an earlier visit never remain past the new count.
                    ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];
                    for (int i = 0; i < alt.Count; i++) {
                        ArrayList alt2 = new ArrayList();
                        alt2 = (ArrayList)alt[i];
                        // Row layout for allcomps: intdata[0] is leagueID, intdata[1] is the
                        // constant 1, and stringdata[0] is the league name. A query row (3, "X")
                        // becomes intdata {3, 1} and stringdata {"X"}.
                        ui.dataTable[tableNum].dataRow[i].intdata = new int[2];
                        ui.dataTable[tableNum].dataRow[i].stringdata = new string[1];
                        // Every column is turned into text and parsed back with Convert.ToInt32. A
                        // value that is not an integer string throws FormatException and stops the
                        // rest of the initialisation.
                        ui.dataTable[tableNum].dataRow[i].intdata[0] = System.Convert.ToInt32(alt2[0].ToString());
                        ui.dataTable[tableNum].dataRow[i].intdata[1] = 1;
                        ui.dataTable[tableNum].dataRow[i].stringdata[0] = alt2[1].ToString();
                    }
                    // The selection defaults to row 0 and moves to the first row whose leagueID is
                    // 1. The loop breaks on that row, and if no league has ID 1 the selection
                    // stays at row 0.
                    for (int i = 0; i < ui.dataTable[tableNum].numrows; i++) {
                        if (ui.dataTable[tableNum].dataRow[i].intdata[0] == 1) {//to get aus!
                            ui.dataTable[tableNum].selectedRow = i;
                            break;
                        }
                    }
                }
            }
            //all conferences
            {
                string Query = string.Empty;
                ArrayList alt = new ArrayList();
                // Conferences are keyed by the pair (leagueID, conferenceID), because a conference
                // ID is matched only together with its league in the team lookup below.
                Query = "SELECT leagueID, conferenceID, name FROM conferencenames;";
                alt = ui.db.BasicQueryReturnArrayList(Query);
                if (alt.Count > 0) {
                    tableNum = 1;
                    ui.dataTable[tableNum].name = "allconferences";
                    ui.dataTable[tableNum].numrows = alt.Count;
                    ui.dataTable[tableNum].selectedRow = 0;
                    // Row layout: intdata[0] is leagueID, intdata[1] is conferenceID and
                    // stringdata[0] is the conference name. Unlike allcomps, no row is preselected
                    // beyond row 0.
                    ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];
                    for (int i = 0; i < alt.Count; i++) {
                        ArrayList alt2 = new ArrayList();
                        alt2 = (ArrayList)alt[i];
                        ui.dataTable[tableNum].dataRow[i].intdata = new int[2];
                        ui.dataTable[tableNum].dataRow[i].stringdata = new string[1];
                        ui.dataTable[tableNum].dataRow[i].intdata[0] = System.Convert.ToInt32(alt2[0].ToString());
                        ui.dataTable[tableNum].dataRow[i].intdata[1] = System.Convert.ToInt32(alt2[1].ToString());
                        ui.dataTable[tableNum].dataRow[i].stringdata[0] = alt2[2].ToString();
                    }
                }
            }
            //all divisions
            {
                string Query = string.Empty;
                ArrayList alt = new ArrayList();
                // Divisions are keyed by the triple (leagueID, conferenceID, divisionID), and the
                // team lookup below needs all three to match before it copies a name.
                Query = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
                alt = ui.db.BasicQueryReturnArrayList(Query);
                if (alt.Count > 0) {
                    tableNum = 2;
                    ui.dataTable[tableNum].name = "alldivisions";
                    ui.dataTable[tableNum].numrows = alt.Count;
                    ui.dataTable[tableNum].selectedRow = 0;
                    ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];
                    for (int i = 0; i < alt.Count; i++) {
                        ArrayList alt2 = new ArrayList();
                        alt2 = (ArrayList)alt[i];
                        // Three ints per division row hold the three IDs in SELECT order, and
                        // stringdata[0] holds the division name from the fourth column.
                        ui.dataTable[tableNum].dataRow[i].intdata = new int[3];
                        ui.dataTable[tableNum].dataRow[i].stringdata = new string[1];
                        ui.dataTable[tableNum].dataRow[i].intdata[0] = System.Convert.ToInt32(alt2[0].ToString());
                        ui.dataTable[tableNum].dataRow[i].intdata[1] = System.Convert.ToInt32(alt2[1].ToString());
                        ui.dataTable[tableNum].dataRow[i].intdata[2] = System.Convert.ToInt32(alt2[2].ToString());
                        ui.dataTable[tableNum].dataRow[i].stringdata[0] = alt2[3].ToString();
                    }
                }
            }
            //matches schedule
            {
                string Query = string.Empty;
                ArrayList alt = new ArrayList();
                // Picks the user's fixture in the current league, season and round, with the
                // user's team either home or away. ORDER BY matchID LIMIT 1 keeps only the lowest
                // matchID if several rows match.
                Query = "SELECT matchID, leagueID, hometeamID, awayteamID, matchtype, seasonnum, roundnum ";
                Query += "FROM matchschedule ";
                Query += "WHERE ";
                // The filter values are ints appended as text, so the SQL receives plain digits
                // such as leagueID = 2.
                Query += "leagueID = " + ui.currLeagueID.ToString() + " ";
                Query += "AND (hometeamID = " + ui.userTeamID.ToString() + " OR awayteamID = " + ui.userTeamID.ToString() + ") ";
                Query += "AND seasonnum = " + ui.currSeasonNum.ToString() + " ";
                Query += "AND roundnum = " + ui.currRoundNum.ToString() + " ";
                Query += "ORDER BY matchID LIMIT 1;";
                alt = ui.db.BasicQueryReturnArrayList(Query);
                // Unlike the three tables above, the schedule slot is always renamed and its row
                // count reset to 0, even when no fixture is found.
                tableNum = 3;
                ui.dataTable[tableNum].name = "matchschedule";
                ui.dataTable[tableNum].numrows = 0;
                if (alt.Count > 0) {
                    ui.dataTable[tableNum].numrows = alt.Count;
                    ui.dataTable[tableNum].selectedRow = 0;
                    ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];
                    for (int i = 0; i < alt.Count; i++) {
                        ArrayList alt2 = new ArrayList();
                        alt2 = (ArrayList)alt[i];
                        // Row layout follows the SELECT order: intdata[0] matchID, [1] leagueID,
                        // [2] hometeamID, [3] awayteamID, [4] matchtype, [5] seasonnum and [6]
                        // roundnum. Later steps read [2] and [3] to pick the teams and the home
                        // kit.
                        ui.dataTable[tableNum].dataRow[i].intdata = new int[7];
                        ui.dataTable[tableNum].dataRow[i].intdata[0] = System.Convert.ToInt32(alt2[0].ToString());
                        ui.dataTable[tableNum].dataRow[i].intdata[1] = System.Convert.ToInt32(alt2[1].ToString());
                        ui.dataTable[tableNum].dataRow[i].intdata[2] = System.Convert.ToInt32(alt2[2].ToString());
                        ui.dataTable[tableNum].dataRow[i].intdata[3] = System.Convert.ToInt32(alt2[3].ToString());
                        ui.dataTable[tableNum].dataRow[i].intdata[4] = System.Convert.ToInt32(alt2[4].ToString());
                        ui.dataTable[tableNum].dataRow[i].intdata[5] = System.Convert.ToInt32(alt2[5].ToString());
                        ui.dataTable[tableNum].dataRow[i].intdata[6] = System.Convert.ToInt32(alt2[6].ToString());
                    }
                }
            }
            //teams involved
            //find index of matchscheduleTable
            {
                // Scans for the slot named matchschedule. If no slot has that name, the index
                // stays at 0.
                int matchescheduleIndex = 0;
                for (int i = 0; i < ui.dataTable.Length; i++) {
                    if (ui.dataTable[i].name == "matchschedule") {
                        matchescheduleIndex = i;
                        break;
                    }
                }

                string Query = string.Empty;
                ArrayList alt = new ArrayList();
                // Columns are read back by position, so inserting or moving a column here shifts
                // every alt2 index used below. For example, alt2[7] is stad_level only because it
                // is the eighth column in this list.
                Query = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level,team_ovr,forwards_ovr,backs_ovr,scrum_ovr,lineout_ovr,country,coachid,flagstyle,flagfromfile,flagfile,flagPrimR,flagPrimG,flagPrimB,flagSecR,flagSecG,flagSecB,flagTertR,flagTertG,flagTertB,  stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem,  stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction,   selected_squad_num, selected_strat_num, selected_strat_num_catchup,team_logo_file ";
                Query += "FROM teams ";
                // Only row 0 of the schedule table is read, so this step assumes the schedule
                // query found a fixture. Its home and away team IDs, intdata[2] and [3], become
                // the two teamid filters.
                Query += "WHERE teamid = " + ui.dataTable[matchescheduleIndex].dataRow[0].intdata[2].ToString() + " OR teamid = " + ui.dataTable[matchescheduleIndex].dataRow[0].intdata[3].ToString() + " ";
                // Ordering by teamcity makes displayteams row 0 the team whose city sorts first,
                // not necessarily the home team. Every per-team table built below (playersteam1,
                // squadsteam1, jerseysteam1, strategyteam1) follows this row order.
                Query += "ORDER BY teamcity;";
                alt = ui.db.BasicQueryReturnArrayList(Query);
                // A normal fixture returns two rows. Every per-team loop below runs once for each
                // row returned here.
                if (alt.Count > 0) {
                    tableNum = 4;
                    ui.dataTable[tableNum].name = "displayteams";
                    ui.dataTable[tableNum].numrows = alt.Count;
                    ui.dataTable[tableNum].selectedRow = 0;
                    ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];
                    for (int i = 0; i < alt.Count; i++) {
                        ArrayList alt2 = new ArrayList();
                        alt2 = (ArrayList)alt[i];
                        // Each team row holds 35 ints, 15 floats, 11 strings and 2 texture slots.
                        // Indexes are assigned one by one below, so a new field needs both a
                        // larger array and its own assignment.
                        ui.dataTable[tableNum].dataRow[i].intdata = new int[35];
                        ui.dataTable[tableNum].dataRow[i].floatdata = new float[15];
                        ui.dataTable[tableNum].dataRow[i].stringdata = new string[11];
                        ui.dataTable[tableNum].dataRow[i].textures = new Texture2D[2];
                        // Both texture slots are cleared before new textures are loaded.
                        // Resources.UnloadUnusedAssets is called once per slot, letting Unity free
                        // textures no longer referenced.
                        for (int tempi = 0; tempi < ui.dataTable[tableNum].dataRow[i].textures.Length; tempi++) {
                            ui.dataTable[tableNum].dataRow[i].textures[tempi] = null;
                            Resources.UnloadUnusedAssets();
                        }
                        // Int slots do not line up with column positions. intdata[4..11] take
                        // columns 7..14, intdata[13..15] take 21..23, and intdata[16..34] take
                        // 34..52. For example, intdata[32] (selected_squad_num) comes from column
                        // 50.
                        ui.dataTable[tableNum].dataRow[i].intdata[0] = System.Convert.ToInt32(alt2[0].ToString());//teamid
                        ui.dataTable[tableNum].dataRow[i].intdata[1] = System.Convert.ToInt32(alt2[1].ToString());//leagueID
                        ui.dataTable[tableNum].dataRow[i].intdata[2] = System.Convert.ToInt32(alt2[2].ToString());//conferenceID
                        ui.dataTable[tableNum].dataRow[i].intdata[3] = System.Convert.ToInt32(alt2[3].ToString());//divisionID
                        ui.dataTable[tableNum].dataRow[i].intdata[4] = System.Convert.ToInt32(alt2[7].ToString());//stad_level
                        ui.dataTable[tableNum].dataRow[i].intdata[5] = System.Convert.ToInt32(alt2[8].ToString());//members_level
                        ui.dataTable[tableNum].dataRow[i].intdata[6] = System.Convert.ToInt32(alt2[9].ToString());//training_level
                        ui.dataTable[tableNum].dataRow[i].intdata[7] = System.Convert.ToInt32(alt2[10].ToString());//gym_level
                        ui.dataTable[tableNum].dataRow[i].intdata[8] = System.Convert.ToInt32(alt2[11].ToString());//scouting_level
                        ui.dataTable[tableNum].dataRow[i].intdata[9] = System.Convert.ToInt32(alt2[12].ToString());//academy_level
                        ui.dataTable[tableNum].dataRow[i].intdata[10] = System.Convert.ToInt32(alt2[13].ToString());//medical_level
                        ui.dataTable[tableNum].dataRow[i].intdata[11] = System.Convert.ToInt32(alt2[14].ToString());//marketing_level
                        // Column 21, the coach ID, goes to intdata[13], and the coaches query at
                        // the end of initialisation reads it from both team rows.
                        ui.dataTable[tableNum].dataRow[i].intdata[13] = System.Convert.ToInt32(alt2[21].ToString());//coachid
                        ui.dataTable[tableNum].dataRow[i].intdata[14] = System.Convert.ToInt32(alt2[22].ToString());//flagstyle
                        ui.dataTable[tableNum].dataRow[i].intdata[15] = System.Convert.ToInt32(alt2[23].ToString());//flagfromfile
                        // The eight alteration timers and eight directions are copied as a run:
                        // timers from columns 34..41 to intdata[16..23], directions from 42..49 to
                        // intdata[24..31].
                        ui.dataTable[tableNum].dataRow[i].intdata[16] = System.Convert.ToInt32(alt2[34].ToString());//stad_alter_time_rem
                        ui.dataTable[tableNum].dataRow[i].intdata[17] = System.Convert.ToInt32(alt2[35].ToString());//members_alter_time_rem
                        ui.dataTable[tableNum].dataRow[i].intdata[18] = System.Convert.ToInt32(alt2[36].ToString());//training_alter_time_rem
                        ui.dataTable[tableNum].dataRow[i].intdata[19] = System.Convert.ToInt32(alt2[37].ToString());//gym_alter_time_rem
                        ui.dataTable[tableNum].dataRow[i].intdata[20] = System.Convert.ToInt32(alt2[38].ToString());//scouting_alter_time_rem
                        ui.dataTable[tableNum].dataRow[i].intdata[21] = System.Convert.ToInt32(alt2[39].ToString());//academy_alter_time_rem
                        ui.dataTable[tableNum].dataRow[i].intdata[22] = System.Convert.ToInt32(alt2[40].ToString());//medical_alter_time_rem
                        ui.dataTable[tableNum].dataRow[i].intdata[23] = System.Convert.ToInt32(alt2[41].ToString());//marketing_alter_time_rem
                        ui.dataTable[tableNum].dataRow[i].intdata[24] = System.Convert.ToInt32(alt2[42].ToString());//stad_alter_direction
                        ui.dataTable[tableNum].dataRow[i].intdata[25] = System.Convert.ToInt32(alt2[43].ToString());//members_alter_direction
                        ui.dataTable[tableNum].dataRow[i].intdata[26] = System.Convert.ToInt32(alt2[44].ToString());//training_alter_direction
                        ui.dataTable[tableNum].dataRow[i].intdata[27] = System.Convert.ToInt32(alt2[45].ToString());//gym_alter_direction
                        ui.dataTable[tableNum].dataRow[i].intdata[28] = System.Convert.ToInt32(alt2[46].ToString());//scouting_alter_direction
                        ui.dataTable[tableNum].dataRow[i].intdata[29] = System.Convert.ToInt32(alt2[47].ToString());//academy_alter_direction
                        ui.dataTable[tableNum].dataRow[i].intdata[30] = System.Convert.ToInt32(alt2[48].ToString());//medical_alter_direction
                        ui.dataTable[tableNum].dataRow[i].intdata[31] = System.Convert.ToInt32(alt2[49].ToString());//marketing_alter_direction
                        // intdata[32], [33] and [34] are read later by the squad and strategy
                        // loaders to choose each team's preselected squad, main strategy and
                        // catch-up strategy.
                        ui.dataTable[tableNum].dataRow[i].intdata[32] = System.Convert.ToInt32(alt2[50].ToString());//selected_squad_num
                        ui.dataTable[tableNum].dataRow[i].intdata[33] = System.Convert.ToInt32(alt2[51].ToString());//selected_strat_num
                        ui.dataTable[tableNum].dataRow[i].intdata[34] = System.Convert.ToInt32(alt2[52].ToString());//selected_strat_num_catchup


                        // The logo file name is kept in stringdata[10]. The asset is looked up
                        // under teamlogos/ in a Resources folder, and textures[1] stays null when
                        // no such asset exists.
                        ui.dataTable[tableNum].dataRow[i].stringdata[10] = alt2[53].ToString();//logo file name
                        // On success Resources.Load runs twice, once for the null test and once
                        // for the cast. The as Texture2D cast yields null if the asset found is
                        // not a texture.
                        if (Resources.Load("teamlogos/" + ui.dataTable[tableNum].dataRow[i].stringdata[10])!=null) {
                            ui.dataTable[tableNum].dataRow[i].textures[1] = Resources.Load("teamlogos/" + ui.dataTable[tableNum].dataRow[i].stringdata[10]) as Texture2D;
                        }

                        // intdata[12] is assigned here and again in the flag block below, where it
                        // receives the same value.
                        ui.dataTable[tableNum].dataRow[i].intdata[12] = 1;//car ctr time remaining (players cant change squads during early part of season)

                        // Float slots 0..4 hold the five ratings and slot 5 the initial funds.
                        // Slots 6..14 hold three RGB triples (primary, secondary, tertiary) that
                        // feed GenerateTeamFlag below. Convert.ToSingle on a string follows the
                        // current culture's decimal separator.
                        ui.dataTable[tableNum].dataRow[i].floatdata[0] = System.Convert.ToSingle(alt2[15].ToString());//team overall rating
                        ui.dataTable[tableNum].dataRow[i].floatdata[1] = System.Convert.ToSingle(alt2[16].ToString());//forwards overall rating
                        ui.dataTable[tableNum].dataRow[i].floatdata[2] = System.Convert.ToSingle(alt2[17].ToString());//backs overall rating
                        ui.dataTable[tableNum].dataRow[i].floatdata[3] = System.Convert.ToSingle(alt2[18].ToString());//scrum overall rating
                        ui.dataTable[tableNum].dataRow[i].floatdata[4] = System.Convert.ToSingle(alt2[19].ToString());//lineout overall rating
                        ui.dataTable[tableNum].dataRow[i].floatdata[5] = System.Convert.ToSingle(alt2[6].ToString());//init funds

                        // Flag colours keep their column order: columns 25..33 map to
                        // floatdata[6..14], so floatdata[6 + 3k + c] is colour k, channel c. For
                        // example, floatdata[10] is the secondary green.
                        ui.dataTable[tableNum].dataRow[i].floatdata[6] = System.Convert.ToSingle(alt2[25].ToString());//flagPrimR
                        ui.dataTable[tableNum].dataRow[i].floatdata[7] = System.Convert.ToSingle(alt2[26].ToString());//flagPrimG
                        ui.dataTable[tableNum].dataRow[i].floatdata[8] = System.Convert.ToSingle(alt2[27].ToString());//flagPrimB
                        ui.dataTable[tableNum].dataRow[i].floatdata[9] = System.Convert.ToSingle(alt2[28].ToString());//flagSecR
                        ui.dataTable[tableNum].dataRow[i].floatdata[10] = System.Convert.ToSingle(alt2[29].ToString());//flagSecG
                        ui.dataTable[tableNum].dataRow[i].floatdata[11] = System.Convert.ToSingle(alt2[30].ToString());//flagSecB
                        ui.dataTable[tableNum].dataRow[i].floatdata[12] = System.Convert.ToSingle(alt2[31].ToString());//flagTertR
                        ui.dataTable[tableNum].dataRow[i].floatdata[13] = System.Convert.ToSingle(alt2[32].ToString());//flagTertG
                        ui.dataTable[tableNum].dataRow[i].floatdata[14] = System.Convert.ToSingle(alt2[33].ToString());//flagTertB

                        // City and team name come from columns 4 and 5, which were skipped by the
                        // int mapping above.
                        ui.dataTable[tableNum].dataRow[i].stringdata[0] = alt2[4].ToString();//teamcity
                        ui.dataTable[tableNum].dataRow[i].stringdata[1] = alt2[5].ToString();//teamname
                        // Initial funds are stored twice: as a float in floatdata[5], and as
                        // display text in stringdata[2] formatted by floatToCurrencyString with 2
                        // as its second argument.
                        float temp = System.Convert.ToSingle(alt2[6].ToString());
                        ui.dataTable[tableNum].dataRow[i].stringdata[2] = floatToCurrencyString(temp, 2);//init funds
                        // These name slots start empty and are filled by the three lookups below.
                        // A team whose league, conference or division has no matching row keeps an
                        // empty string. stringdata[7] and [8] stay empty in this method.
                        ui.dataTable[tableNum].dataRow[i].stringdata[3] = string.Empty;//leaguename
                        ui.dataTable[tableNum].dataRow[i].stringdata[4] = string.Empty;//conferencename
                        ui.dataTable[tableNum].dataRow[i].stringdata[5] = string.Empty;//divisionname
                        ui.dataTable[tableNum].dataRow[i].stringdata[6] = alt2[20].ToString();//country
                        ui.dataTable[tableNum].dataRow[i].stringdata[7] = string.Empty;//coachname
                        ui.dataTable[tableNum].dataRow[i].stringdata[8] = string.Empty;
                        ui.dataTable[tableNum].dataRow[i].stringdata[9] = alt2[24].ToString();//flagefile

                        //find league string
                        {
                            // Each lookup finds its source table by name, falling back to slot 0
                            // if none matches. It then scans for the first row with matching IDs
                            // and stops there.
                            int alindex = 0;
                            for (int x = 0; x < ui.dataTable.Length; x++) {
                                if (ui.dataTable[x].name == "allcomps") {
                                    alindex = x;
                                    break;
                                }
                            }
                            // The league match uses only leagueID: the team's intdata[1] against
                            // allcomps intdata[0]. A team in league 2 gets the name from the first
                            // allcomps row whose ID is 2.
                            for (int j = 0; j < ui.dataTable[alindex].numrows; j++) {
                                if (ui.dataTable[alindex].dataRow[j].intdata[0] == ui.dataTable[tableNum].dataRow[i].intdata[1]) {
                                    ui.dataTable[tableNum].dataRow[i].stringdata[3] = ui.dataTable[alindex].dataRow[j].stringdata[0];
                                    break;
                                }
                            }
                        }
                        //find conference string
                        {
                            // The conference source is found by name in the same way, so the order
                            // of the lookup tables in ui.dataTable does not matter here.
                            int alindex = 0;
                            for (int x = 0; x < ui.dataTable.Length; x++) {
                                if (ui.dataTable[x].name == "allconferences") {
                                    alindex = x;
                                    break;
                                }
                            }
                            // The conference match needs both leagueID and conferenceID to agree,
                            // so conference 1 of league 2 and conference 1 of league 3 stay
                            // distinct.
                            for (int j = 0; j < ui.dataTable[alindex].numrows; j++) {
                                if (ui.dataTable[alindex].dataRow[j].intdata[0] == ui.dataTable[tableNum].dataRow[i].intdata[1] &&
                                ui.dataTable[alindex].dataRow[j].intdata[1] == ui.dataTable[tableNum].dataRow[i].intdata[2]) {
                                    ui.dataTable[tableNum].dataRow[i].stringdata[4] = ui.dataTable[alindex].dataRow[j].stringdata[0];
                                    break;
                                }
                            }
                        }
                        //find division string
                        {
                            // The division source is located by name, like the two lookups before
                            // it.
                            int alindex = 0;
                            for (int x = 0; x < ui.dataTable.Length; x++) {
                                if (ui.dataTable[x].name == "alldivisions") {
                                    alindex = x;
                                    break;
                                }
                            }
                            // The division match needs all three IDs: the team's intdata[1], [2]
                            // and [3] against the division row's intdata[0], [1] and [2].
                            for (int j = 0; j < ui.dataTable[alindex].numrows; j++) {
                                if (ui.dataTable[alindex].dataRow[j].intdata[0] == ui.dataTable[tableNum].dataRow[i].intdata[1] &&
                                ui.dataTable[alindex].dataRow[j].intdata[1] == ui.dataTable[tableNum].dataRow[i].intdata[2] &&
                                ui.dataTable[alindex].dataRow[j].intdata[2] == ui.dataTable[tableNum].dataRow[i].intdata[3]) {
                                    ui.dataTable[tableNum].dataRow[i].stringdata[5] = ui.dataTable[alindex].dataRow[j].stringdata[0];
                                    break;
                                }
                            }
                        }
                        //flag
                        {
                            // usingRWC95Account is set true just before it is tested, so
                            // intdata[12] receives 1 here.
                            bool usingRWC95Account = false;
                            usingRWC95Account = true;
                            if (usingRWC95Account) {
                                ui.dataTable[tableNum].dataRow[i].intdata[12] = 1;
                            } else {
                                ui.dataTable[tableNum].dataRow[i].intdata[12] = 0;
                            }
                            // createFlag is likewise true when tested, so this block builds a flag
                            // texture for every team row.
                            bool createFlag = false;
                            createFlag = true;
                            if (createFlag) {
                                bool usingFromFileName = false;
                                // The path joins ui.currGamePath, the images folder and the flag
                                // file name from stringdata[9]. The file is used only when
                                // flagfromfile (intdata[15]) is 1 and the file exists on disk.
                                string loadFromPath = ui.currGamePath + "images/" + ui.dataTable[tableNum].dataRow[i].stringdata[9];
                                if (ui.dataTable[tableNum].dataRow[i].intdata[15] == 1 && System.IO.File.Exists(loadFromPath)) {
                                    usingFromFileName = true;

                                    string urlPre = "file:///";
                                    WWW www = new WWW(urlPre + loadFromPath);
                                    //wait for file to be loaded
                                    int timeoutThreshMili = 100;
                                    // The wait polls isDone and sleeps one millisecond per pass on
                                    // the calling thread, stopping after 100 passes. Thread.Sleep
                                    // can sleep longer than asked, so the real wait can exceed 100
                                    // ms.
                                    int counterMili = 0;
                                    while (!www.isDone && counterMili < timeoutThreshMili) {
                                        int snooze = 1;//milliseconds
                                        System.Threading.Thread.Sleep(snooze);
                                        counterMili += snooze;
                                    }
                                    // If loading finished within the wait, the file image becomes
                                    // textures[0]. Otherwise usingFromFileName is cleared so the
                                    // generated flag below takes over.
                                    if (www.isDone) {
                                        ui.dataTable[tableNum].dataRow[i].textures[0] = www.texture;
                                    } else {
                                        usingFromFileName = false;
                                    }
                                }
                                // The generated flag is used when flagfromfile is not 1, the file
                                // is missing, or loading did not finish in time.
                                if (!usingFromFileName) {
                                    // Passes flagstyle (intdata[14]) and three opaque colours
                                    // built from floatdata[6..8], [9..11] and [12..14], with true
                                    // as the last argument. The result is stored in textures[0].
                                    ui.dataTable[tableNum].dataRow[i].textures[0] = GenerateTeamFlag(
                                    ui.dataTable[tableNum].dataRow[i].intdata[14],
                                    new Color(ui.dataTable[tableNum].dataRow[i].floatdata[6], ui.dataTable[tableNum].dataRow[i].floatdata[7], ui.dataTable[tableNum].dataRow[i].floatdata[8], 1.0f),
                                    new Color(ui.dataTable[tableNum].dataRow[i].floatdata[9], ui.dataTable[tableNum].dataRow[i].floatdata[10], ui.dataTable[tableNum].dataRow[i].floatdata[11], 1.0f),
                                    new Color(ui.dataTable[tableNum].dataRow[i].floatdata[12], ui.dataTable[tableNum].dataRow[i].floatdata[13], ui.dataTable[tableNum].dataRow[i].floatdata[14], 1.0f),
                                    true
                                    );
                                }
                            }
                        }

                    }
                    // After all team rows are built, the displayteams selection is reset to row 0.
                    ui.dataTable[tableNum].selectedRow = 0;
                }
            }
            //player tables
            int displayTeamTableIndex = 0;
            // displayTeamTableIndex falls back to 0 if no slot is named displayteams. Every later
            // per-team section reads its row count and team IDs through this index.
            for (int j = 0; j < ui.dataTable.Length; j++) {
                if (ui.dataTable[j].name == "displayteams") {
                    displayTeamTableIndex = j;
                    break;
                }
            }
            // One player table per team row, in displayteams order: row 0 fills playerTable[0]
            // named playersteam1, and row 1 fills playerTable[1] named playersteam2. The squad
            // section finds these by name.
            if (ui.dataTable[displayTeamTableIndex].numrows > 0) {
                for (int j = 0; j < ui.dataTable[displayTeamTableIndex].numrows; j++) {
                    int playerTableNum = j;
                    ui.playerTable[playerTableNum].name = "playersteam" + (j + 1).ToString();
                    ui.playerTable[playerTableNum].numPlayers = 0;
                    // Until players are loaded, the table reports zero players and selectedRow -1.
                    // A team with no player rows keeps those values.
                    ui.playerTable[playerTableNum].selectedRow = -1;

                    string Query = string.Empty;
                    string queryFilter = string.Empty;
                    // The filter uses the team ID from intdata[0] of the matching displayteams
                    // row, so each player table holds exactly one team's players.
                    queryFilter = "teamid = " + ui.dataTable[displayTeamTableIndex].dataRow[j].intdata[0].ToString() + " ";

                    // The player SELECT lists 279 columns, read back by position from alt2[0] to
                    // alt2[278]. They are 5 identity fields, 29 current attributes, 29 initial
                    // attributes, 21 scores and settings, 18 appearance values, four 42-column
                    // stat blocks and 9 closing fields.
                    Query = "SELECT playerid,teamid,firstname,surname,trycelebration,";
                    Query += "age,height,weight,speed,acceleration,awareness,discipline,fitness,";
                    Query += "tackling,agility,elusiveness,fend,breaktackle,strength,handling,";
                    Query += "highball,lineoutjumping,lineoutthrow,rucking,scrummaging,form,";
                    Query += "passing,kicking,goalkicking,finesse,injury,offloads,bodyfat,leadership,";
                    Query += "ageINIT,heightINIT,weightINIT,speedINIT,accelerationINIT,awarenessINIT,disciplineINIT,fitnessINIT,";
                    Query += "tacklingINIT,agilityINIT,elusivenessINIT,fendINIT,breaktackleINIT,strengthINIT,handlingINIT,";
                    Query += "highballINIT,lineoutjumpingINIT,lineoutthrowINIT,ruckingINIT,scrummagingINIT,formINIT,";
                    Query += "passingINIT,kickingINIT,goalkickingINIT,finesseINIT,injuryINIT,offloadsINIT,bodyfatINIT,leadershipINIT,";
                    Query += "ovr,emv,country,retirementage,prefposid,";
                    Query += "contractrenewsetting,contractweeksremaining,";
                    Query += "physicaltrainingsetting,skilltrainingsetting,focustrainingsetting,weighttrainingsetting,";
                    Query += "weeklypay,listedfortransfer,";
                    Query += "spaceAttackOVR,powerAttackOVR,defenseOVR,playmakerOVR,superbootOVR,ruckOVR,scrumOVR,lineoutOVR,";
                    Query += "skinColor,baseNum,face,lips,lipsPosVert,ears,eyeColor,eyes,eyesPosVert,eyebrows,nose, nosePosVert,";
                    Query += "hasHair,hairColor,hair,wrinkles,stubble,beard,";
                    // Each stat block repeats the same 42 columns in the same order, so each block
                    // starts 42 after the previous one. Current season starts at 102, all seasons
                    // at 144, international at 186 and single-game highs at 228.
                    Query += "curr_seas_P,curr_seas_MIN,curr_seas_CR,curr_seas_RM,curr_seas_DB,curr_seas_T,curr_seas_TM,curr_seas_TA,curr_seas_PO,curr_seas_PT,curr_seas_IT,curr_seas_FP,curr_seas_O,curr_seas_RJ,curr_seas_RJQ,curr_seas_TF,curr_seas_TC,curr_seas_PF,curr_seas_PC,curr_seas_HE,curr_seas_CS,curr_seas_CA,curr_seas_PS,curr_seas_PA,curr_seas_DG,curr_seas_TR,curr_seas_A,curr_seas_PTS,curr_seas_LJA,curr_seas_LJD,curr_seas_LTA,curr_seas_LTD,curr_seas_LCA,curr_seas_LCD,curr_seas_LHA,curr_seas_LHD,curr_seas_LTO,curr_seas_LT,curr_seas_NS,curr_seas_SPA,curr_seas_SPD,curr_seas_PR,";
                    Query += "all_seas_P,all_seas_MIN,all_seas_CR,all_seas_RM,all_seas_DB,all_seas_T,all_seas_TM,all_seas_TA,all_seas_PO,all_seas_PT,all_seas_IT,all_seas_FP,all_seas_O,all_seas_RJ,all_seas_RJQ,all_seas_TF,all_seas_TC,all_seas_PF,all_seas_PC,all_seas_HE,all_seas_CS,all_seas_CA,all_seas_PS,all_seas_PA,all_seas_DG,all_seas_TR,all_seas_A,all_seas_PTS,all_seas_LJA,all_seas_LJD,all_seas_LTA,all_seas_LTD,all_seas_LCA,all_seas_LCD,all_seas_LHA,all_seas_LHD,all_seas_LTO,all_seas_LT,all_seas_NS,all_seas_SPA,all_seas_SPD,all_seas_PR,";
                    Query += "international_P,international_MIN,international_CR,international_RM,international_DB,international_T,international_TM,international_TA,international_PO,international_PT,international_IT,international_FP,international_O,international_RJ,international_RJQ,international_TF,international_TC,international_PF,international_PC,international_HE,international_CS,international_CA,international_PS,international_PA,international_DG,international_TR,international_A,international_PTS,international_LJA,international_LJD,international_LTA,international_LTD,international_LCA,international_LCD,international_LHA,international_LHD,international_LTO,international_LT,international_NS,international_SPA,international_SPD,international_PR,";
                    Query += "singlegamehigh_P,singlegamehigh_MIN,singlegamehigh_CR,singlegamehigh_RM,singlegamehigh_DB,singlegamehigh_T,singlegamehigh_TM,singlegamehigh_TA,singlegamehigh_PO,singlegamehigh_PT,singlegamehigh_IT,singlegamehigh_FP,singlegamehigh_O,singlegamehigh_RJ,singlegamehigh_RJQ,singlegamehigh_TF,singlegamehigh_TC,singlegamehigh_PF,singlegamehigh_PC,singlegamehigh_HE,singlegamehigh_CS,singlegamehigh_CA,singlegamehigh_PS,singlegamehigh_PA,singlegamehigh_DG,singlegamehigh_TR,singlegamehigh_A,singlegamehigh_PTS,singlegamehigh_LJA,singlegamehigh_LJD,singlegamehigh_LTA,singlegamehigh_LTD,singlegamehigh_LCA,singlegamehigh_LCD,singlegamehigh_LHA,singlegamehigh_LHD,singlegamehigh_LTO,singlegamehigh_LT,singlegamehigh_NS,singlegamehigh_SPA,singlegamehigh_SPD,singlegamehigh_PR,";
                    Query += "uniqueTrainingFracPhysAtt,uniqueTrainingFracSkills,physicalpreviousgain,physicalpreviousgainSetting,skillpreviousgain,skillpreviousgainSetting,player_image_file,";
                    Query += "injurytype,injuryweeksremaining ";

                    Query += "FROM players ";
                    // Players are filtered by team and sorted by surname, so players[0] is the
                    // player whose surname sorts first.
                    Query += "WHERE " + queryFilter + "ORDER BY surname;";


                    ArrayList alt = new ArrayList();
                    alt = ui.db.BasicQueryReturnArrayList(Query);
                    // With no players, numPlayers stays 0 and the players array is left as it was.
                    // Every squad slot for that team then reads as not selected.
                    if (alt.Count > 0) {
                        ui.playerTable[playerTableNum].numPlayers = alt.Count;
                        // The array is sized to the query count, and selectedRow is set to 0 only
                        // when at least one player exists.
                        ui.playerTable[playerTableNum].players = new playerData[ui.playerTable[playerTableNum].numPlayers];
                        ui.playerTable[playerTableNum].selectedRow = 0;
                        for (int i = 0; i < ui.playerTable[playerTableNum].numPlayers; i++) {
                            ArrayList alt2 = new ArrayList();
                            alt2 = (ArrayList)alt[i];
                            // ID and leagueTeamID come from playerid and teamid. The squad loader
                            // matches squad slot IDs against ID, and leagueTeamID drives the
                            // team-name query below.
                            ui.playerTable[playerTableNum].players[i].ID = System.Convert.ToInt32(alt2[0].ToString());
                            ui.playerTable[playerTableNum].players[i].leagueTeamID = System.Convert.ToInt32(alt2[1].ToString());
                            ui.playerTable[playerTableNum].players[i].firstname = alt2[2].ToString();
                            ui.playerTable[playerTableNum].players[i].lastname = alt2[3].ToString();
                            ui.playerTable[playerTableNum].players[i].trycelebration = System.Convert.ToInt32(alt2[4].ToString());

                            // Current attributes come from columns 5..33, and each attributesInit
                            // field sits 29 columns after its counterpart. For example, speed is
                            // alt2[8] and its initial value is alt2[37].
                            ui.playerTable[playerTableNum].players[i].attributes.age = System.Convert.ToInt32(alt2[5].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.height = System.Convert.ToSingle(alt2[6].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.weight = System.Convert.ToSingle(alt2[7].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.speed = System.Convert.ToSingle(alt2[8].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.acceleration = System.Convert.ToSingle(alt2[9].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.awareness = System.Convert.ToSingle(alt2[10].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.discipline = System.Convert.ToSingle(alt2[11].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.fitness = System.Convert.ToSingle(alt2[12].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.tackling = System.Convert.ToSingle(alt2[13].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.agility = System.Convert.ToSingle(alt2[14].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.elusiveness = System.Convert.ToSingle(alt2[15].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.fend = System.Convert.ToSingle(alt2[16].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.breaktackle = System.Convert.ToSingle(alt2[17].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.strength = System.Convert.ToSingle(alt2[18].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.handling = System.Convert.ToSingle(alt2[19].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.highball = System.Convert.ToSingle(alt2[20].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.lineoutjumping = System.Convert.ToSingle(alt2[21].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.lineoutthrow = System.Convert.ToSingle(alt2[22].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.rucking = System.Convert.ToSingle(alt2[23].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.scrummaging = System.Convert.ToSingle(alt2[24].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.form = System.Convert.ToSingle(alt2[25].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.passing = System.Convert.ToSingle(alt2[26].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.kicking = System.Convert.ToSingle(alt2[27].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.goalkicking = System.Convert.ToSingle(alt2[28].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.finesse = System.Convert.ToSingle(alt2[29].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.injury = System.Convert.ToSingle(alt2[30].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.offloads = System.Convert.ToSingle(alt2[31].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.bodyfat = System.Convert.ToSingle(alt2[32].ToString());
                            ui.playerTable[playerTableNum].players[i].attributes.leadership = System.Convert.ToSingle(alt2[33].ToString());
                            // Age is parsed as an int in both attribute sets, while the remaining
                            // 28 attributes in each set are floats.
                            ui.playerTable[playerTableNum].players[i].attributesInit.age = System.Convert.ToInt32(alt2[34].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.height = System.Convert.ToSingle(alt2[35].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.weight = System.Convert.ToSingle(alt2[36].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.speed = System.Convert.ToSingle(alt2[37].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.acceleration = System.Convert.ToSingle(alt2[38].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.awareness = System.Convert.ToSingle(alt2[39].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.discipline = System.Convert.ToSingle(alt2[40].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.fitness = System.Convert.ToSingle(alt2[41].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.tackling = System.Convert.ToSingle(alt2[42].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.agility = System.Convert.ToSingle(alt2[43].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.elusiveness = System.Convert.ToSingle(alt2[44].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.fend = System.Convert.ToSingle(alt2[45].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.breaktackle = System.Convert.ToSingle(alt2[46].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.strength = System.Convert.ToSingle(alt2[47].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.handling = System.Convert.ToSingle(alt2[48].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.highball = System.Convert.ToSingle(alt2[49].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.lineoutjumping = System.Convert.ToSingle(alt2[50].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.lineoutthrow = System.Convert.ToSingle(alt2[51].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.rucking = System.Convert.ToSingle(alt2[52].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.scrummaging = System.Convert.ToSingle(alt2[53].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.form = System.Convert.ToSingle(alt2[54].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.passing = System.Convert.ToSingle(alt2[55].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.kicking = System.Convert.ToSingle(alt2[56].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.goalkicking = System.Convert.ToSingle(alt2[57].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.finesse = System.Convert.ToSingle(alt2[58].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.injury = System.Convert.ToSingle(alt2[59].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.offloads = System.Convert.ToSingle(alt2[60].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.bodyfat = System.Convert.ToSingle(alt2[61].ToString());
                            ui.playerTable[playerTableNum].players[i].attributesInit.leadership = System.Convert.ToSingle(alt2[62].ToString());
                            // Columns 63..83 hold the overall score, value, country, retirement
                            // age, preferred position, contract and training settings, pay,
                            // transfer listing and the eight role scores, in SELECT order.
                            ui.playerTable[playerTableNum].players[i].ovr = System.Convert.ToSingle(alt2[63].ToString());
                            ui.playerTable[playerTableNum].players[i].emv = System.Convert.ToSingle(alt2[64].ToString());
                            ui.playerTable[playerTableNum].players[i].country = alt2[65].ToString();
                            ui.playerTable[playerTableNum].players[i].reitrementAge = System.Convert.ToInt32(alt2[66].ToString());
                            ui.playerTable[playerTableNum].players[i].prefposID = System.Convert.ToInt32(alt2[67].ToString());
                            ui.playerTable[playerTableNum].players[i].contractrenewsetting = System.Convert.ToInt32(alt2[68].ToString());
                            ui.playerTable[playerTableNum].players[i].contractweeksremaining = System.Convert.ToInt32(alt2[69].ToString());
                            ui.playerTable[playerTableNum].players[i].physicaltrainingsetting = System.Convert.ToInt32(alt2[70].ToString());
                            ui.playerTable[playerTableNum].players[i].skilltrainingsetting = System.Convert.ToInt32(alt2[71].ToString());
                            ui.playerTable[playerTableNum].players[i].focustrainingsetting = System.Convert.ToInt32(alt2[72].ToString());
                            ui.playerTable[playerTableNum].players[i].weighttrainingsetting = System.Convert.ToInt32(alt2[73].ToString());
                            ui.playerTable[playerTableNum].players[i].weeklypay = System.Convert.ToSingle(alt2[74].ToString());
                            ui.playerTable[playerTableNum].players[i].listedfortransfer = System.Convert.ToInt32(alt2[75].ToString());
                            ui.playerTable[playerTableNum].players[i].spaceAttackOVR = System.Convert.ToSingle(alt2[76].ToString());
                            ui.playerTable[playerTableNum].players[i].powerAttackOVR = System.Convert.ToSingle(alt2[77].ToString());
                            ui.playerTable[playerTableNum].players[i].defenseOVR = System.Convert.ToSingle(alt2[78].ToString());
                            ui.playerTable[playerTableNum].players[i].playmakerOVR = System.Convert.ToSingle(alt2[79].ToString());
                            ui.playerTable[playerTableNum].players[i].superbootOVR = System.Convert.ToSingle(alt2[80].ToString());
                            ui.playerTable[playerTableNum].players[i].ruckOVR = System.Convert.ToSingle(alt2[81].ToString());
                            ui.playerTable[playerTableNum].players[i].scrumOVR = System.Convert.ToSingle(alt2[82].ToString());
                            ui.playerTable[playerTableNum].players[i].lineoutOVR = System.Convert.ToSingle(alt2[83].ToString());
                            // Appearance values are ints except lipsPosVert, eyesPosVert and
                            // nosePosVert, which are floats. A fractional value in any other
                            // appearance column makes Convert.ToInt32 throw FormatException.
                            ui.playerTable[playerTableNum].players[i].appearance.skinColor = System.Convert.ToInt32(alt2[84].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.baseNum = System.Convert.ToInt32(alt2[85].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.face = System.Convert.ToInt32(alt2[86].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.lips = System.Convert.ToInt32(alt2[87].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.lipsPosVert = System.Convert.ToSingle(alt2[88].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.ears = System.Convert.ToInt32(alt2[89].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.eyeColor = System.Convert.ToInt32(alt2[90].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.eyes = System.Convert.ToInt32(alt2[91].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.eyesPosVert = System.Convert.ToSingle(alt2[92].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.eyebrows = System.Convert.ToInt32(alt2[93].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.nose = System.Convert.ToInt32(alt2[94].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.nosePosVert = System.Convert.ToSingle(alt2[95].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.hasHair = System.Convert.ToInt32(alt2[96].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.hairColor = System.Convert.ToInt32(alt2[97].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.hair = System.Convert.ToInt32(alt2[98].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.wrinkles = System.Convert.ToInt32(alt2[99].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.stubble = System.Convert.ToInt32(alt2[100].ToString());
                            ui.playerTable[playerTableNum].players[i].appearance.beard = System.Convert.ToInt32(alt2[101].ToString());
                            // Stat counts are parsed with Convert.ToUInt16, which accepts only
                            // 0..65535 and throws OverflowException outside that range, including
                            // on negative values.
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.P = System.Convert.ToUInt16(alt2[102].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.MIN = System.Convert.ToUInt16(alt2[103].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.CR = System.Convert.ToUInt16(alt2[104].ToString());
                            // RM is parsed as Int32, so it can hold negative values or values
                            // above 65535, unlike the other counts in the block.
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.RM = System.Convert.ToInt32(alt2[105].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.DB = System.Convert.ToUInt16(alt2[106].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.T = System.Convert.ToUInt16(alt2[107].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.TM = System.Convert.ToUInt16(alt2[108].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.TA = System.Convert.ToUInt16(alt2[109].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.PO = System.Convert.ToUInt16(alt2[110].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.PT = System.Convert.ToUInt16(alt2[111].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.IT = System.Convert.ToUInt16(alt2[112].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.FP = System.Convert.ToUInt16(alt2[113].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.O = System.Convert.ToUInt16(alt2[114].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.RJ = System.Convert.ToUInt16(alt2[115].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.RJQ = System.Convert.ToUInt16(alt2[116].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.TF = System.Convert.ToUInt16(alt2[117].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.TC = System.Convert.ToUInt16(alt2[118].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.PF = System.Convert.ToUInt16(alt2[119].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.PC = System.Convert.ToUInt16(alt2[120].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.HE = System.Convert.ToUInt16(alt2[121].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.CS = System.Convert.ToUInt16(alt2[122].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.CA = System.Convert.ToUInt16(alt2[123].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.PS = System.Convert.ToUInt16(alt2[124].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.PA = System.Convert.ToUInt16(alt2[125].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.DG = System.Convert.ToUInt16(alt2[126].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.TR = System.Convert.ToUInt16(alt2[127].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.A = System.Convert.ToUInt16(alt2[128].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.PTS = System.Convert.ToUInt16(alt2[129].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.LJA = System.Convert.ToUInt16(alt2[130].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.LJD = System.Convert.ToUInt16(alt2[131].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.LTA = System.Convert.ToUInt16(alt2[132].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.LTD = System.Convert.ToUInt16(alt2[133].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.LCA = System.Convert.ToUInt16(alt2[134].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.LCD = System.Convert.ToUInt16(alt2[135].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.LHA = System.Convert.ToUInt16(alt2[136].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.LHD = System.Convert.ToUInt16(alt2[137].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.LTO = System.Convert.ToUInt16(alt2[138].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.LT = System.Convert.ToUInt16(alt2[139].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.NS = System.Convert.ToUInt16(alt2[140].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.SPA = System.Convert.ToUInt16(alt2[141].ToString());
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.SPD = System.Convert.ToUInt16(alt2[142].ToString());
                            // PR closes each block and is parsed as a float, so it may hold a
                            // fractional value.
                            ui.playerTable[playerTableNum].players[i].statsCurrSeason.PR = System.Convert.ToSingle(alt2[143].ToString());
                            // The all-seasons block uses columns 144..185 in the same field order
                            // as the current-season block.
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.P = System.Convert.ToUInt16(alt2[144].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.MIN = System.Convert.ToUInt16(alt2[145].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.CR = System.Convert.ToUInt16(alt2[146].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.RM = System.Convert.ToInt32(alt2[147].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.DB = System.Convert.ToUInt16(alt2[148].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.T = System.Convert.ToUInt16(alt2[149].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.TM = System.Convert.ToUInt16(alt2[150].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.TA = System.Convert.ToUInt16(alt2[151].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.PO = System.Convert.ToUInt16(alt2[152].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.PT = System.Convert.ToUInt16(alt2[153].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.IT = System.Convert.ToUInt16(alt2[154].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.FP = System.Convert.ToUInt16(alt2[155].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.O = System.Convert.ToUInt16(alt2[156].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.RJ = System.Convert.ToUInt16(alt2[157].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.RJQ = System.Convert.ToUInt16(alt2[158].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.TF = System.Convert.ToUInt16(alt2[159].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.TC = System.Convert.ToUInt16(alt2[160].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.PF = System.Convert.ToUInt16(alt2[161].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.PC = System.Convert.ToUInt16(alt2[162].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.HE = System.Convert.ToUInt16(alt2[163].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.CS = System.Convert.ToUInt16(alt2[164].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.CA = System.Convert.ToUInt16(alt2[165].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.PS = System.Convert.ToUInt16(alt2[166].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.PA = System.Convert.ToUInt16(alt2[167].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.DG = System.Convert.ToUInt16(alt2[168].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.TR = System.Convert.ToUInt16(alt2[169].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.A = System.Convert.ToUInt16(alt2[170].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.PTS = System.Convert.ToUInt16(alt2[171].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.LJA = System.Convert.ToUInt16(alt2[172].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.LJD = System.Convert.ToUInt16(alt2[173].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.LTA = System.Convert.ToUInt16(alt2[174].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.LTD = System.Convert.ToUInt16(alt2[175].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.LCA = System.Convert.ToUInt16(alt2[176].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.LCD = System.Convert.ToUInt16(alt2[177].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.LHA = System.Convert.ToUInt16(alt2[178].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.LHD = System.Convert.ToUInt16(alt2[179].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.LTO = System.Convert.ToUInt16(alt2[180].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.LT = System.Convert.ToUInt16(alt2[181].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.NS = System.Convert.ToUInt16(alt2[182].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.SPA = System.Convert.ToUInt16(alt2[183].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.SPD = System.Convert.ToUInt16(alt2[184].ToString());
                            ui.playerTable[playerTableNum].players[i].statsAllSeasons.PR = System.Convert.ToSingle(alt2[185].ToString());
                            // The international block uses columns 186..227 in the same field
                            // order.
                            ui.playerTable[playerTableNum].players[i].statsInternational.P = System.Convert.ToUInt16(alt2[186].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.MIN = System.Convert.ToUInt16(alt2[187].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.CR = System.Convert.ToUInt16(alt2[188].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.RM = System.Convert.ToInt32(alt2[189].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.DB = System.Convert.ToUInt16(alt2[190].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.T = System.Convert.ToUInt16(alt2[191].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.TM = System.Convert.ToUInt16(alt2[192].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.TA = System.Convert.ToUInt16(alt2[193].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.PO = System.Convert.ToUInt16(alt2[194].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.PT = System.Convert.ToUInt16(alt2[195].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.IT = System.Convert.ToUInt16(alt2[196].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.FP = System.Convert.ToUInt16(alt2[197].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.O = System.Convert.ToUInt16(alt2[198].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.RJ = System.Convert.ToUInt16(alt2[199].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.RJQ = System.Convert.ToUInt16(alt2[200].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.TF = System.Convert.ToUInt16(alt2[201].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.TC = System.Convert.ToUInt16(alt2[202].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.PF = System.Convert.ToUInt16(alt2[203].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.PC = System.Convert.ToUInt16(alt2[204].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.HE = System.Convert.ToUInt16(alt2[205].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.CS = System.Convert.ToUInt16(alt2[206].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.CA = System.Convert.ToUInt16(alt2[207].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.PS = System.Convert.ToUInt16(alt2[208].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.PA = System.Convert.ToUInt16(alt2[209].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.DG = System.Convert.ToUInt16(alt2[210].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.TR = System.Convert.ToUInt16(alt2[211].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.A = System.Convert.ToUInt16(alt2[212].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.PTS = System.Convert.ToUInt16(alt2[213].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.LJA = System.Convert.ToUInt16(alt2[214].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.LJD = System.Convert.ToUInt16(alt2[215].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.LTA = System.Convert.ToUInt16(alt2[216].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.LTD = System.Convert.ToUInt16(alt2[217].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.LCA = System.Convert.ToUInt16(alt2[218].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.LCD = System.Convert.ToUInt16(alt2[219].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.LHA = System.Convert.ToUInt16(alt2[220].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.LHD = System.Convert.ToUInt16(alt2[221].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.LTO = System.Convert.ToUInt16(alt2[222].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.LT = System.Convert.ToUInt16(alt2[223].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.NS = System.Convert.ToUInt16(alt2[224].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.SPA = System.Convert.ToUInt16(alt2[225].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.SPD = System.Convert.ToUInt16(alt2[226].ToString());
                            ui.playerTable[playerTableNum].players[i].statsInternational.PR = System.Convert.ToSingle(alt2[227].ToString());
                            // The single-game highs block uses columns 228..269 in the same field
                            // order.
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.P = System.Convert.ToUInt16(alt2[228].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.MIN = System.Convert.ToUInt16(alt2[229].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.CR = System.Convert.ToUInt16(alt2[230].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.RM = System.Convert.ToInt32(alt2[231].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.DB = System.Convert.ToUInt16(alt2[232].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.T = System.Convert.ToUInt16(alt2[233].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.TM = System.Convert.ToUInt16(alt2[234].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.TA = System.Convert.ToUInt16(alt2[235].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.PO = System.Convert.ToUInt16(alt2[236].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.PT = System.Convert.ToUInt16(alt2[237].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.IT = System.Convert.ToUInt16(alt2[238].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.FP = System.Convert.ToUInt16(alt2[239].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.O = System.Convert.ToUInt16(alt2[240].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.RJ = System.Convert.ToUInt16(alt2[241].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.RJQ = System.Convert.ToUInt16(alt2[242].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.TF = System.Convert.ToUInt16(alt2[243].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.TC = System.Convert.ToUInt16(alt2[244].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.PF = System.Convert.ToUInt16(alt2[245].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.PC = System.Convert.ToUInt16(alt2[246].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.HE = System.Convert.ToUInt16(alt2[247].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.CS = System.Convert.ToUInt16(alt2[248].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.CA = System.Convert.ToUInt16(alt2[249].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.PS = System.Convert.ToUInt16(alt2[250].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.PA = System.Convert.ToUInt16(alt2[251].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.DG = System.Convert.ToUInt16(alt2[252].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.TR = System.Convert.ToUInt16(alt2[253].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.A = System.Convert.ToUInt16(alt2[254].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.PTS = System.Convert.ToUInt16(alt2[255].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.LJA = System.Convert.ToUInt16(alt2[256].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.LJD = System.Convert.ToUInt16(alt2[257].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.LTA = System.Convert.ToUInt16(alt2[258].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.LTD = System.Convert.ToUInt16(alt2[259].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.LCA = System.Convert.ToUInt16(alt2[260].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.LCD = System.Convert.ToUInt16(alt2[261].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.LHA = System.Convert.ToUInt16(alt2[262].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.LHD = System.Convert.ToUInt16(alt2[263].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.LTO = System.Convert.ToUInt16(alt2[264].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.LT = System.Convert.ToUInt16(alt2[265].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.NS = System.Convert.ToUInt16(alt2[266].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.SPA = System.Convert.ToUInt16(alt2[267].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.SPD = System.Convert.ToUInt16(alt2[268].ToString());
                            ui.playerTable[playerTableNum].players[i].statsSingleGameHigh.PR = System.Convert.ToSingle(alt2[269].ToString());
                            // The last nine columns, 270..278, are training fractions and gains,
                            // the image file name used for the avatar below, and the injury type
                            // and weeks remaining. injurytype is later copied into the squad
                            // table.
                            ui.playerTable[playerTableNum].players[i].uniqueTrainingFracPhysAtt = System.Convert.ToSingle(alt2[270].ToString());
                            ui.playerTable[playerTableNum].players[i].uniqueTrainingFracSkills = System.Convert.ToSingle(alt2[271].ToString());
                            ui.playerTable[playerTableNum].players[i].physicalpreviousgain = System.Convert.ToSingle(alt2[272].ToString());
                            ui.playerTable[playerTableNum].players[i].physicalpreviousgainSetting = System.Convert.ToInt32(alt2[273].ToString());
                            ui.playerTable[playerTableNum].players[i].skillpreviousgain = System.Convert.ToSingle(alt2[274].ToString());
                            ui.playerTable[playerTableNum].players[i].skillpreviousgainSetting = System.Convert.ToInt32(alt2[275].ToString());
                            // player_image_file names the 150x150 image looked up for the avatar
                            // after this loop.
                            ui.playerTable[playerTableNum].players[i].player_image_file = alt2[276].ToString();
                            ui.playerTable[playerTableNum].players[i].injurytype = System.Convert.ToInt32(alt2[277].ToString());
                            ui.playerTable[playerTableNum].players[i].injuryweeksremaining = System.Convert.ToSingle(alt2[278].ToString());

                            // Both scratch arrays are given five entries, and every entry is set
                            // to 0 for every player on each entry to the screen.
                            ui.playerTable[playerTableNum].players[i].tempintarray1 = new int[5];
                            for (int k = 0; k < ui.playerTable[playerTableNum].players[i].tempintarray1.Length; k++) {
                                ui.playerTable[playerTableNum].players[i].tempintarray1[k] = 0;
                            }
                            ui.playerTable[playerTableNum].players[i].tempintarray2 = new int[5];
                            for (int k = 0; k < ui.playerTable[playerTableNum].players[i].tempintarray2.Length; k++) {
                                ui.playerTable[playerTableNum].players[i].tempintarray2[k] = 0;
                            }
                            // City and team name start empty and are filled only for players whose
                            // leagueTeamID is above 0, using one extra query per such player.
                            ui.playerTable[playerTableNum].players[i].leagueteamcity = string.Empty;
                            ui.playerTable[playerTableNum].players[i].leagueteamname = string.Empty;
                            // Two squads of 30 players each would add 60 single-row queries to the
                            // load. If the team row is not found, both fields stay empty.
                            if (ui.playerTable[playerTableNum].players[i].leagueTeamID > 0) {
                                //query team name and city and ID
                                string Query2 = "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.playerTable[playerTableNum].players[i].leagueTeamID.ToString() + ";";
                                ArrayList alt3 = new ArrayList();
                                alt3 = ui.db.BasicQueryReturnArrayList(Query2);
                                if (alt3.Count > 0) {
                                    ArrayList alt4 = new ArrayList();
                                    alt4 = (ArrayList)alt3[0];
                                    ui.playerTable[playerTableNum].players[i].leagueteamcity = alt4[0].ToString();
                                    ui.playerTable[playerTableNum].players[i].leagueteamname = alt4[1].ToString();
                                }
                            }

                        }
                        // The avatar is rebuilt after each team's player table, so when the loop
                        // ends curravatar belongs to row 0 of the last team loaded. Dropping the
                        // old reference before UnloadUnusedAssets lets the previous texture be
                        // released.
                        curravatar = null;
                        Resources.UnloadUnusedAssets();
                        // This code runs only when the team has players, so selectedRow is 0 and
                        // indexes a real player. A matching image under playerimages/150x150 is
                        // used when one exists.
                        if (Resources.Load("playerimages/150x150/" + ui.playerTable[playerTableNum].players[ui.playerTable[playerTableNum].selectedRow].player_image_file) != null) {
                            curravatar = (Texture2D)Resources.Load("playerimages/150x150/" + ui.playerTable[playerTableNum].players[ui.playerTable[playerTableNum].selectedRow].player_image_file) as Texture2D;
                        } else {
                            // Without an image asset, GenerateAvatarTexNew builds the avatar from
                            // the player's data.
                            curravatar = GenerateAvatarTexNew(ui.playerTable[playerTableNum].players[ui.playerTable[playerTableNum].selectedRow]);
                        }
                    }
                }
            }


            //squads
            //get stuff ready for load squad page

            //load the squad tables
            if (ui.dataTable[displayTeamTableIndex].numrows > 0) {
                // One squad table per team row, named squadsteam1 and squadsteam2, placed in the
                // slots after displayteams. With two teams and tableNum at 4, they land in slots 5
                // and 6.
                for (int j = 0; j < ui.dataTable[displayTeamTableIndex].numrows; j++) {
                    string Query = string.Empty;
                    // The squad columns are squadid, teamid, squadnum, captainID and squadname,
                    // then 15 starting positions and 7 reserves, 27 in all. ORDER BY squadnum
                    // sorts the rows by squad number.
                    Query = "SELECT squadid, teamid, squadnum, captainID, squadname, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID ";
                    Query += "FROM squadselection ";
                    Query += "WHERE teamid = " + ui.dataTable[displayTeamTableIndex].dataRow[j].intdata[0].ToString() + " ";
                    Query += "ORDER BY squadnum";

                    ArrayList alt = new ArrayList();
                    alt = ui.db.BasicQueryReturnArrayList(Query);

                    // tableNum advances before the empty check, so a team without squads still
                    // gets a named slot with zero rows, and later slots keep the same numbering.
                    tableNum++;//change tablenum to make a new table
                    ui.dataTable[tableNum].name = "squadsteam" + (j + 1).ToString();
                    ui.dataTable[tableNum].numrows = 0;
                    ui.dataTable[tableNum].selectedRow = 0;

                    // With no squad rows, the popup check below is skipped for that team, because
                    // it sits inside this branch.
                    if (alt.Count > 0) {
                        ui.dataTable[tableNum].numrows = alt.Count;
                        ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];
                        for (int i = 0; i < alt.Count; i++) {
                            ArrayList alt2 = new ArrayList();
                            alt2 = (ArrayList)alt[i];
                            // Each squad row holds 48 ints. Slots 0..3 are squadid, teamid,
                            // squadnum and captainID; 4..25 are the 22 player IDs; 26..47 are the
                            // injury types of those 22 players. stringdata[0] is the squad name
                            // and stringdata[1..22] the slot names.
                            ui.dataTable[tableNum].dataRow[i].intdata = new int[26 + 10 + 10 + 2];
                            ui.dataTable[tableNum].dataRow[i].stringdata = new string[23];

                            ui.dataTable[tableNum].dataRow[i].intdata[0] = System.Convert.ToInt32(alt2[0].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[1] = System.Convert.ToInt32(alt2[1].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[2] = System.Convert.ToInt32(alt2[2].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[3] = System.Convert.ToInt32(alt2[3].ToString());
                            // The name column alt2[4] goes to stringdata[0], so from alt2[5]
                            // onward each int index is one below its column. intdata[4] is prop1ID
                            // from alt2[5], and intdata[25] is res7ID from alt2[26].
                            ui.dataTable[tableNum].dataRow[i].stringdata[0] = alt2[4].ToString();
                            ui.dataTable[tableNum].dataRow[i].intdata[4] = System.Convert.ToInt32(alt2[5].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[5] = System.Convert.ToInt32(alt2[6].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[6] = System.Convert.ToInt32(alt2[7].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[7] = System.Convert.ToInt32(alt2[8].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[8] = System.Convert.ToInt32(alt2[9].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[9] = System.Convert.ToInt32(alt2[10].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[10] = System.Convert.ToInt32(alt2[11].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[11] = System.Convert.ToInt32(alt2[12].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[12] = System.Convert.ToInt32(alt2[13].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[13] = System.Convert.ToInt32(alt2[14].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[14] = System.Convert.ToInt32(alt2[15].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[15] = System.Convert.ToInt32(alt2[16].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[16] = System.Convert.ToInt32(alt2[17].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[17] = System.Convert.ToInt32(alt2[18].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[18] = System.Convert.ToInt32(alt2[19].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[19] = System.Convert.ToInt32(alt2[20].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[20] = System.Convert.ToInt32(alt2[21].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[21] = System.Convert.ToInt32(alt2[22].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[22] = System.Convert.ToInt32(alt2[23].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[23] = System.Convert.ToInt32(alt2[24].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[24] = System.Convert.ToInt32(alt2[25].ToString());
                            ui.dataTable[tableNum].dataRow[i].intdata[25] = System.Convert.ToInt32(alt2[26].ToString());

                            // The injury slots start at 0 and keep that value for any position
                            // whose player is not found in the team's player table.
                            ui.dataTable[tableNum].dataRow[i].intdata[26] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[27] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[28] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[29] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[30] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[31] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[32] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[33] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[34] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[35] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[36] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[37] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[38] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[39] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[40] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[41] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[42] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[43] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[44] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[45] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[46] = 0;
                            ui.dataTable[tableNum].dataRow[i].intdata[47] = 0;
                            // For position j2, the player ID is at intdata[j2+4], the name goes to
                            // stringdata[j2+1] and the injury type to intdata[j2+26]. For j2 = 0
                            // that is intdata[4], stringdata[1] and intdata[26]; for j2 = 21 it is
                            // intdata[25], stringdata[22] and intdata[47].
                            for (int j2 = 0; j2 < 22; j2++) {
                                int need_pla_table_diff = 4;
                                int string_min_dist_from_other = 1;
                                int intdata_min_dist_from_other = 22;
                                // Each slot starts as the localised NOT SELECTED text and keeps it
                                // when no player in the team's table has that slot's ID.
                                ui.dataTable[tableNum].dataRow[i].stringdata[j2 + string_min_dist_from_other] = getLocalisedString("NOT SELECTED");
                                int player_table_block_index = -1;
                                // The player table is found by the same playersteam name built
                                // from j, so squadsteam1 resolves against playersteam1, which
                                // holds the same displayteams row's players.
                                for (int k = 0; k < ui.playerTable.Length; k++) {
                                    if (ui.playerTable[k].name == "playersteam" + (j + 1).ToString()) {
                                        player_table_block_index = k;
                                        break;
                                    }
                                }
                                // If no player table has that name, player_table_block_index stays
                                // -1 and the slot keeps its NOT SELECTED text.
                                if (player_table_block_index != -1) {
                                    for (int k = 0; k < ui.playerTable[player_table_block_index].numPlayers; k++) {
                                        // The scan stops at the first player whose ID equals the
                                        // slot's ID, and only that player's name and injury are
                                        // copied.
                                        if (ui.playerTable[player_table_block_index].players[k].ID == ui.dataTable[tableNum].dataRow[i].intdata[j2 + need_pla_table_diff]) {
                                            ui.dataTable[tableNum].dataRow[i].stringdata[j2 + string_min_dist_from_other] = ui.playerTable[player_table_block_index].players[k].firstname + " " + ui.playerTable[player_table_block_index].players[k].lastname;
                                            // A player whose ID equals captainID (intdata[3]) gets
                                            // " (c)" appended to the name, giving text such as
                                            // "First Last (c)".
                                            if (ui.playerTable[player_table_block_index].players[k].ID == ui.dataTable[tableNum].dataRow[i].intdata[3]) {
                                                ui.dataTable[tableNum].dataRow[i].stringdata[j2 + string_min_dist_from_other] = ui.dataTable[tableNum].dataRow[i].stringdata[j2 + string_min_dist_from_other] + " (c)";
                                            }
                                            // Copies the player's injurytype into the injury slot
                                            // 22 places after the ID slot, so both stay paired by
                                            // position.
                                            ui.dataTable[tableNum].dataRow[i].intdata[j2 + need_pla_table_diff + intdata_min_dist_from_other] = ui.playerTable[player_table_block_index].players[k].injurytype;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // The preselected squad is the row whose squadnum equals the team's
                        // selected_squad_num (displayteams intdata[32]).
                        ui.dataTable[tableNum].selectedRow = 0;
                        // The loop does not break, so with duplicate squad numbers the last match
                        // wins. With no match, row 0 stays selected.
                        for (int i = 0; i < ui.dataTable[tableNum].numrows; i++) {
                            if (ui.dataTable[tableNum].dataRow[i].intdata[2] == ui.dataTable[displayTeamTableIndex].dataRow[j].intdata[32]) {
                                ui.dataTable[tableNum].selectedRow = i;
                            }
                        }
                        // intdata[1] of a squad row is its teamid, so the check applies only when
                        // the selected squad belongs to the user's team. The opponent's empty
                        // slots never raise the popup.
                        int want_highlight = 1;
                        if (ui.dataTable[tableNum].dataRow[ui.dataTable[tableNum].selectedRow].intdata[want_highlight] == ui.userTeamID) {
                            //also we do a check to make sure that squad is set to be pop up to alert
                            for (int k = 0; k < 22; k++) {

                                // The test compares display text, so it relies on
                                // getLocalisedString returning the same text here as when the
                                // slots were filled. One empty slot among the 22 is enough to
                                // raise the flag, which the popup block turns into a dialog.
                                if (ui.dataTable[tableNum].dataRow[ui.dataTable[tableNum].selectedRow].stringdata[k + 1] == getLocalisedString("NOT SELECTED")) {
                                    ui.showUnselectedPlayersPopup = true;
                                }
                            }
                        }
                    }
                }
            }
            // These record which jersey slots belong to the home and away teams. They stay -1 if a
            // team has no jersey rows, and the colour-clash check then does not run.
            int hometeamIndexInTable = -1;
            int awayteamIndexInTable = -1;
            //jerseys
            if (ui.dataTable[displayTeamTableIndex].numrows > 0) {
                // One jersey table per team row, named jerseysteam1 and jerseysteam2, placed after
                // the squad tables. With two teams they take slots 7 and 8.
                for (int j = 0; j < ui.dataTable[displayTeamTableIndex].numrows; j++) {
                    string Query = string.Empty;
                    // The jersey SELECT has 128 columns read by position. Parts with full colour
                    // sets come first, then parts with only a primary colour, then the other and
                    // sleeve sponsor sets, the logo style, and finally the secondary and tertiary
                    // colours of the four sponsor areas.
                    Query = "SELECT jerseyid, teamid, jerseynum, jerseyStyle, jerseyPrimR, jerseyPrimG, jerseyPrimB, jerseySecR, jerseySecG, jerseySecB, jerseyTertR, jerseyTertG, jerseyTertB, " +
                    "shortsStyle, shortsPrimR, shortsPrimG, shortsPrimB, shortsSecR, shortsSecG, shortsSecB, shortsTertR, shortsTertG, shortsTertB, " +
                    "socksStyle, socksPrimR, socksPrimG, socksPrimB, socksSecR, socksSecG, socksSecB, socksTertR, socksTertG, socksTertB, " +
                    "colarStyle, colarPrimR, colarPrimG, colarPrimB, colarSecR, colarSecG, colarSecB, colarTertR, colarTertG, colarTertB, " +
                    "sleveStyle, slevePrimR, slevePrimG, slevePrimB, sleveSecR, sleveSecG, sleveSecB, sleveTertR, sleveTertG, sleveTertB, " +
                    "numberStyle, numberPrimR, numberPrimG, numberPrimB, numberSecR, numberSecG, numberSecB, numberTertR, numberTertG, numberTertB, " +
                    //waist trim
                    "waisttrimStyle, waisttrimPrimR, waisttrimPrimG, waisttrimPrimB, " +
                    //sponsor front
                    "sponsor_frontStyle, sponsor_frontPrimR, sponsor_frontPrimG, sponsor_frontPrimB, " +
                    //sponsor lower back
                    "sponsor_lower_backStyle, sponsor_lower_backPrimR, sponsor_lower_backPrimG, sponsor_lower_backPrimB, " +
                    //sponsor upper back
                    "sponsor_upper_backStyle, sponsor_upper_backPrimR, sponsor_upper_backPrimG, sponsor_upper_backPrimB, " +
                    //sponsor shorts back
                    "sponsor_shortsStyle, sponsor_shortsPrimR, sponsor_shortsPrimG, sponsor_shortsPrimB, " +
                    //other
                    "otherStyle, otherPrimR, otherPrimG, otherPrimB, otherSecR, otherSecG, otherSecB, otherTertR, otherTertG, otherTertB, " +
                    //sleve sponsor
                    "sleveSponsorStyle, sleveSponsorPrimR, sleveSponsorPrimG, sleveSponsorPrimB, sleveSponsorSecR, sleveSponsorSecG, sleveSponsorSecB, sleveSponsorTertR, sleveSponsorTertG, sleveSponsorTertB, " +
                    //logo
                    "logoStyle, " +
                    //extra colours
                    "sponsor_frontSecR, sponsor_frontSecG, sponsor_frontSecB, sponsor_frontTertR, sponsor_frontTertG, sponsor_frontTertB, " +
                    "sponsor_lower_backSecR, sponsor_lower_backSecG, sponsor_lower_backSecB, sponsor_lower_backTertR, sponsor_lower_backTertG, sponsor_lower_backTertB, " +
                    "sponsor_upper_backSecR, sponsor_upper_backSecG, sponsor_upper_backSecB, sponsor_upper_backTertR, sponsor_upper_backTertG, sponsor_upper_backTertB, " +
                    "sponsor_shortsSecR, sponsor_shortsSecG, sponsor_shortsSecB, sponsor_shortsTertR, sponsor_shortsTertG, sponsor_shortsTertB ";
                    Query += "FROM jerseys ";
                    Query += "WHERE teamid = " + ui.dataTable[displayTeamTableIndex].dataRow[j].intdata[0].ToString() + " ";
                    // Ordering by jerseynum puts jersey 1 at row 0 and jersey 2 at row 1 when both
                    // exist. The home and away kit selection below depends on that order.
                    Query += "ORDER BY jerseynum";

                    ArrayList alt = new ArrayList();
                    alt = ui.db.BasicQueryReturnArrayList(Query);

                    // tableNum advances before the empty check, so each team keeps a named jersey
                    // slot even with zero rows.
                    tableNum++;//change tablenum to make a new table
                    ui.dataTable[tableNum].name = "jerseysteam" + (j + 1).ToString();
                    ui.dataTable[tableNum].numrows = 0;
                    ui.dataTable[tableNum].selectedRow = 0;

                    // With no jersey rows, the slot keeps zero rows, and neither
                    // hometeamIndexInTable nor awayteamIndexInTable is set for that team.
                    if (alt.Count > 0) {
                        ui.dataTable[tableNum].numrows = alt.Count;
                        ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];
                        for (int i = 0; i < alt.Count; i++) {
                            ArrayList alt2 = new ArrayList();
                            alt2 = (ArrayList)alt[i];
                            // Each jersey row holds 17 ints (jerseyid, teamid, number and 14 style
                            // values), 111 floats of colour channels, and a display label in
                            // stringdata[0].
                            ui.dataTable[tableNum].dataRow[i].intdata = new int[17];
                            ui.dataTable[tableNum].dataRow[i].floatdata = new float[111];
                            ui.dataTable[tableNum].dataRow[i].stringdata = new string[1];

                            ui.dataTable[tableNum].dataRow[i].intdata[0] = System.Convert.ToInt32(alt2[0].ToString());//jerseyid
                            ui.dataTable[tableNum].dataRow[i].intdata[1] = System.Convert.ToInt32(alt2[1].ToString());//teamid
                            ui.dataTable[tableNum].dataRow[i].intdata[2] = System.Convert.ToInt32(alt2[2].ToString());//num
                            // The label defaults to "no name" and becomes the localised Home for
                            // jersey number 1 or Away for number 2. Other numbers keep the
                            // default.
                            ui.dataTable[tableNum].dataRow[i].stringdata[0] = "no name";//name
                            if (ui.dataTable[tableNum].dataRow[i].intdata[2] == 1) { ui.dataTable[tableNum].dataRow[i].stringdata[0] = getLocalisedString("Home"); }
                            if (ui.dataTable[tableNum].dataRow[i].intdata[2] == 2) { ui.dataTable[tableNum].dataRow[i].stringdata[0] = getLocalisedString("Away"); }
                            // Style values fill intdata[3..16] in part order. Colours fill
                            // floatdata in column order, three channels per colour: jersey 0..8,
                            // shorts 9..17, socks 18..26, collar 27..35, sleeve 36..44, number
                            // 45..53.
                            ui.dataTable[tableNum].dataRow[i].intdata[3] = System.Convert.ToInt32(alt2[3].ToString());//jerseyStyle
                            ui.dataTable[tableNum].dataRow[i].floatdata[0] = System.Convert.ToSingle(alt2[4].ToString());//jerseyPrimR
                            ui.dataTable[tableNum].dataRow[i].floatdata[1] = System.Convert.ToSingle(alt2[5].ToString());//jerseyPrimG
                            ui.dataTable[tableNum].dataRow[i].floatdata[2] = System.Convert.ToSingle(alt2[6].ToString());//jerseyPrimB
                            ui.dataTable[tableNum].dataRow[i].floatdata[3] = System.Convert.ToSingle(alt2[7].ToString());//jerseySecR
                            ui.dataTable[tableNum].dataRow[i].floatdata[4] = System.Convert.ToSingle(alt2[8].ToString());//jerseySecG
                            ui.dataTable[tableNum].dataRow[i].floatdata[5] = System.Convert.ToSingle(alt2[9].ToString());//jerseySecB
                            ui.dataTable[tableNum].dataRow[i].floatdata[6] = System.Convert.ToSingle(alt2[10].ToString());//jerseyTertR
                            ui.dataTable[tableNum].dataRow[i].floatdata[7] = System.Convert.ToSingle(alt2[11].ToString());//jerseyTertG
                            ui.dataTable[tableNum].dataRow[i].floatdata[8] = System.Convert.ToSingle(alt2[12].ToString());//jerseyTertB
                            ui.dataTable[tableNum].dataRow[i].intdata[4] = System.Convert.ToInt32(alt2[13].ToString());//shortsStyle
                            ui.dataTable[tableNum].dataRow[i].floatdata[9] = System.Convert.ToSingle(alt2[14].ToString());//shortsPrimR
                            ui.dataTable[tableNum].dataRow[i].floatdata[10] = System.Convert.ToSingle(alt2[15].ToString());//shortsPrimG
                            ui.dataTable[tableNum].dataRow[i].floatdata[11] = System.Convert.ToSingle(alt2[16].ToString());//shortsPrimB
                            ui.dataTable[tableNum].dataRow[i].floatdata[12] = System.Convert.ToSingle(alt2[17].ToString());//shortsSecR
                            ui.dataTable[tableNum].dataRow[i].floatdata[13] = System.Convert.ToSingle(alt2[18].ToString());//shortsSecG
                            ui.dataTable[tableNum].dataRow[i].floatdata[14] = System.Convert.ToSingle(alt2[19].ToString());//shortsSecB
                            ui.dataTable[tableNum].dataRow[i].floatdata[15] = System.Convert.ToSingle(alt2[20].ToString());//shortsTertR
                            ui.dataTable[tableNum].dataRow[i].floatdata[16] = System.Convert.ToSingle(alt2[21].ToString());//shortsTertG
                            ui.dataTable[tableNum].dataRow[i].floatdata[17] = System.Convert.ToSingle(alt2[22].ToString());//shortsTertB
                            ui.dataTable[tableNum].dataRow[i].intdata[5] = System.Convert.ToInt32(alt2[23].ToString());//socksStyle
                            ui.dataTable[tableNum].dataRow[i].floatdata[18] = System.Convert.ToSingle(alt2[24].ToString());//socksPrimR
                            ui.dataTable[tableNum].dataRow[i].floatdata[19] = System.Convert.ToSingle(alt2[25].ToString());//socksPrimG
                            ui.dataTable[tableNum].dataRow[i].floatdata[20] = System.Convert.ToSingle(alt2[26].ToString());//socksPrimB
                            ui.dataTable[tableNum].dataRow[i].floatdata[21] = System.Convert.ToSingle(alt2[27].ToString());//socksSecR
                            ui.dataTable[tableNum].dataRow[i].floatdata[22] = System.Convert.ToSingle(alt2[28].ToString());//socksSecG
                            ui.dataTable[tableNum].dataRow[i].floatdata[23] = System.Convert.ToSingle(alt2[29].ToString());//socksSecB
                            ui.dataTable[tableNum].dataRow[i].floatdata[24] = System.Convert.ToSingle(alt2[30].ToString());//socksTertR
                            ui.dataTable[tableNum].dataRow[i].floatdata[25] = System.Convert.ToSingle(alt2[31].ToString());//socksTertG
                            ui.dataTable[tableNum].dataRow[i].floatdata[26] = System.Convert.ToSingle(alt2[32].ToString());//socksTertB
                            ui.dataTable[tableNum].dataRow[i].intdata[6] = System.Convert.ToInt32(alt2[33].ToString());//collarStyle
                            ui.dataTable[tableNum].dataRow[i].floatdata[27] = System.Convert.ToSingle(alt2[34].ToString());//collarPrimR
                            ui.dataTable[tableNum].dataRow[i].floatdata[28] = System.Convert.ToSingle(alt2[35].ToString());//collarPrimG
                            ui.dataTable[tableNum].dataRow[i].floatdata[29] = System.Convert.ToSingle(alt2[36].ToString());//collarPrimB
                            ui.dataTable[tableNum].dataRow[i].floatdata[30] = System.Convert.ToSingle(alt2[37].ToString());//collarSecR
                            ui.dataTable[tableNum].dataRow[i].floatdata[31] = System.Convert.ToSingle(alt2[38].ToString());//collarSecG
                            ui.dataTable[tableNum].dataRow[i].floatdata[32] = System.Convert.ToSingle(alt2[39].ToString());//collarSecB
                            ui.dataTable[tableNum].dataRow[i].floatdata[33] = System.Convert.ToSingle(alt2[40].ToString());//collarTertR
                            ui.dataTable[tableNum].dataRow[i].floatdata[34] = System.Convert.ToSingle(alt2[41].ToString());//collarTertG
                            ui.dataTable[tableNum].dataRow[i].floatdata[35] = System.Convert.ToSingle(alt2[42].ToString());//collarTertB
                            ui.dataTable[tableNum].dataRow[i].intdata[7] = System.Convert.ToInt32(alt2[43].ToString());//sleveStyle
                            ui.dataTable[tableNum].dataRow[i].floatdata[36] = System.Convert.ToSingle(alt2[44].ToString());//slevePrimR
                            ui.dataTable[tableNum].dataRow[i].floatdata[37] = System.Convert.ToSingle(alt2[45].ToString());//slevePrimG
                            ui.dataTable[tableNum].dataRow[i].floatdata[38] = System.Convert.ToSingle(alt2[46].ToString());//slevePrimB
                            ui.dataTable[tableNum].dataRow[i].floatdata[39] = System.Convert.ToSingle(alt2[47].ToString());//sleveSecR
                            ui.dataTable[tableNum].dataRow[i].floatdata[40] = System.Convert.ToSingle(alt2[48].ToString());//sleveSecG
                            ui.dataTable[tableNum].dataRow[i].floatdata[41] = System.Convert.ToSingle(alt2[49].ToString());//sleveSecB
                            ui.dataTable[tableNum].dataRow[i].floatdata[42] = System.Convert.ToSingle(alt2[50].ToString());//sleveTertR
                            ui.dataTable[tableNum].dataRow[i].floatdata[43] = System.Convert.ToSingle(alt2[51].ToString());//sleveTertG
                            ui.dataTable[tableNum].dataRow[i].floatdata[44] = System.Convert.ToSingle(alt2[52].ToString());//sleveTertB
                            ui.dataTable[tableNum].dataRow[i].intdata[8] = System.Convert.ToInt32(alt2[53].ToString());//numberStyle
                            ui.dataTable[tableNum].dataRow[i].floatdata[45] = System.Convert.ToSingle(alt2[54].ToString());//numberPrimR
                            ui.dataTable[tableNum].dataRow[i].floatdata[46] = System.Convert.ToSingle(alt2[55].ToString());//numberPrimG
                            ui.dataTable[tableNum].dataRow[i].floatdata[47] = System.Convert.ToSingle(alt2[56].ToString());//numberPrimB
                            ui.dataTable[tableNum].dataRow[i].floatdata[48] = System.Convert.ToSingle(alt2[57].ToString());//numberSecR
                            ui.dataTable[tableNum].dataRow[i].floatdata[49] = System.Convert.ToSingle(alt2[58].ToString());//numberSecG
                            ui.dataTable[tableNum].dataRow[i].floatdata[50] = System.Convert.ToSingle(alt2[59].ToString());//numberSecB
                            ui.dataTable[tableNum].dataRow[i].floatdata[51] = System.Convert.ToSingle(alt2[60].ToString());//numberTertR
                            ui.dataTable[tableNum].dataRow[i].floatdata[52] = System.Convert.ToSingle(alt2[61].ToString());//numberTertG
                            ui.dataTable[tableNum].dataRow[i].floatdata[53] = System.Convert.ToSingle(alt2[62].ToString());//numberTertB
                            //waist trim
                            ui.dataTable[tableNum].dataRow[i].intdata[9] = System.Convert.ToInt32(alt2[63].ToString());//waisttrimStyle
                            // Waist trim and the four sponsor areas have only a primary colour at
                            // this point in the SELECT, so each takes three floats: waist trim
                            // 54..56, front 57..59, lower back 60..62, upper back 63..65, shorts
                            // 66..68.
                            ui.dataTable[tableNum].dataRow[i].floatdata[54] = System.Convert.ToSingle(alt2[64].ToString());//waisttrimPrimR
                            ui.dataTable[tableNum].dataRow[i].floatdata[55] = System.Convert.ToSingle(alt2[65].ToString());//waisttrimPrimG
                            ui.dataTable[tableNum].dataRow[i].floatdata[56] = System.Convert.ToSingle(alt2[66].ToString());//waisttrimPrimB
                            //front sponsor
                            ui.dataTable[tableNum].dataRow[i].intdata[10] = System.Convert.ToInt32(alt2[67].ToString());//sponsorfrontStyle
                            ui.dataTable[tableNum].dataRow[i].floatdata[57] = System.Convert.ToSingle(alt2[68].ToString());//frontsponsorPrimR
                            ui.dataTable[tableNum].dataRow[i].floatdata[58] = System.Convert.ToSingle(alt2[69].ToString());//frontsponsorPrimG
                            ui.dataTable[tableNum].dataRow[i].floatdata[59] = System.Convert.ToSingle(alt2[70].ToString());//frontsponsorPrimB
                            //lower back sponsor
                            ui.dataTable[tableNum].dataRow[i].intdata[11] = System.Convert.ToInt32(alt2[71].ToString());//sponsorlowerbackStyle
                            ui.dataTable[tableNum].dataRow[i].floatdata[60] = System.Convert.ToSingle(alt2[72].ToString());//lowerbacksponsorPrimR
                            ui.dataTable[tableNum].dataRow[i].floatdata[61] = System.Convert.ToSingle(alt2[73].ToString());//lowerbacksponsorPrimG
                            ui.dataTable[tableNum].dataRow[i].floatdata[62] = System.Convert.ToSingle(alt2[74].ToString());//lowerbacksponsorPrimB
                            //upper sponsor
                            ui.dataTable[tableNum].dataRow[i].intdata[12] = System.Convert.ToInt32(alt2[75].ToString());//sponsorupperbackStyle
                            ui.dataTable[tableNum].dataRow[i].floatdata[63] = System.Convert.ToSingle(alt2[76].ToString());//upperbacksponsorPrimR
                            ui.dataTable[tableNum].dataRow[i].floatdata[64] = System.Convert.ToSingle(alt2[77].ToString());//upperbacksponsorPrimG
                            ui.dataTable[tableNum].dataRow[i].floatdata[65] = System.Convert.ToSingle(alt2[78].ToString());//upperbacksponsorPrimB
                            //shorts back sponsor
                            ui.dataTable[tableNum].dataRow[i].intdata[13] = System.Convert.ToInt32(alt2[79].ToString());//sponsorshortsStyle
                            ui.dataTable[tableNum].dataRow[i].floatdata[66] = System.Convert.ToSingle(alt2[80].ToString());//shortssponsorPrimR
                            ui.dataTable[tableNum].dataRow[i].floatdata[67] = System.Convert.ToSingle(alt2[81].ToString());//shortssponsorPrimG
                            ui.dataTable[tableNum].dataRow[i].floatdata[68] = System.Convert.ToSingle(alt2[82].ToString());//shortssponsorPrimB
                            //other
                            ui.dataTable[tableNum].dataRow[i].intdata[14] = System.Convert.ToInt32(alt2[83].ToString());//otherStyle
                            // The other part and the sleeve sponsor have full colour sets again,
                            // at floats 69..77 and 78..86.
                            ui.dataTable[tableNum].dataRow[i].floatdata[69] = System.Convert.ToSingle(alt2[84].ToString());//otherPrimR
                            ui.dataTable[tableNum].dataRow[i].floatdata[70] = System.Convert.ToSingle(alt2[85].ToString());//otherPrimG
                            ui.dataTable[tableNum].dataRow[i].floatdata[71] = System.Convert.ToSingle(alt2[86].ToString());//otherPrimB
                            ui.dataTable[tableNum].dataRow[i].floatdata[72] = System.Convert.ToSingle(alt2[87].ToString());//otherSecR
                            ui.dataTable[tableNum].dataRow[i].floatdata[73] = System.Convert.ToSingle(alt2[88].ToString());//otherSecG
                            ui.dataTable[tableNum].dataRow[i].floatdata[74] = System.Convert.ToSingle(alt2[89].ToString());//otherSecB
                            ui.dataTable[tableNum].dataRow[i].floatdata[75] = System.Convert.ToSingle(alt2[90].ToString());//otherTertR
                            ui.dataTable[tableNum].dataRow[i].floatdata[76] = System.Convert.ToSingle(alt2[91].ToString());//otherTertG
                            ui.dataTable[tableNum].dataRow[i].floatdata[77] = System.Convert.ToSingle(alt2[92].ToString());//otherTertB
                            ui.dataTable[tableNum].dataRow[i].intdata[15] = System.Convert.ToInt32(alt2[93].ToString());//sleveSponsorStyle
                            ui.dataTable[tableNum].dataRow[i].floatdata[78] = System.Convert.ToSingle(alt2[94].ToString());//sleveSponsorPrimR
                            ui.dataTable[tableNum].dataRow[i].floatdata[79] = System.Convert.ToSingle(alt2[95].ToString());//sleveSponsorPrimG
                            ui.dataTable[tableNum].dataRow[i].floatdata[80] = System.Convert.ToSingle(alt2[96].ToString());//sleveSponsorPrimB
                            ui.dataTable[tableNum].dataRow[i].floatdata[81] = System.Convert.ToSingle(alt2[97].ToString());//sleveSponsorSecR
                            ui.dataTable[tableNum].dataRow[i].floatdata[82] = System.Convert.ToSingle(alt2[98].ToString());//sleveSponsorSecG
                            ui.dataTable[tableNum].dataRow[i].floatdata[83] = System.Convert.ToSingle(alt2[99].ToString());//sleveSponsorSecB
                            ui.dataTable[tableNum].dataRow[i].floatdata[84] = System.Convert.ToSingle(alt2[100].ToString());//sleveSponsorTertR
                            ui.dataTable[tableNum].dataRow[i].floatdata[85] = System.Convert.ToSingle(alt2[101].ToString());//sleveSponsorTertG
                            ui.dataTable[tableNum].dataRow[i].floatdata[86] = System.Convert.ToSingle(alt2[102].ToString());//sleveSponsorTertB
                            // The logo style has no colour, and it is the last int, intdata[16].
                            ui.dataTable[tableNum].dataRow[i].intdata[16] = System.Convert.ToInt32(alt2[103].ToString());//logoStyle

                            // The sponsor secondary and tertiary colours come from the end of the
                            // SELECT and fill floats 87..110, six per area in the order front,
                            // lower back, upper back, shorts. Each sponsor area's colours are
                            // therefore split between this range and 57..68.
                            ui.dataTable[tableNum].dataRow[i].floatdata[87] = System.Convert.ToSingle(alt2[104].ToString());//frontsponsorSecR
                            ui.dataTable[tableNum].dataRow[i].floatdata[88] = System.Convert.ToSingle(alt2[105].ToString());//frontsponsorSecG
                            ui.dataTable[tableNum].dataRow[i].floatdata[89] = System.Convert.ToSingle(alt2[106].ToString());//frontsponsorSecB
                            ui.dataTable[tableNum].dataRow[i].floatdata[90] = System.Convert.ToSingle(alt2[107].ToString());//frontsponsorTertR
                            ui.dataTable[tableNum].dataRow[i].floatdata[91] = System.Convert.ToSingle(alt2[108].ToString());//frontsponsorTertG
                            ui.dataTable[tableNum].dataRow[i].floatdata[92] = System.Convert.ToSingle(alt2[109].ToString());//frontsponsorTertB
                            ui.dataTable[tableNum].dataRow[i].floatdata[93] = System.Convert.ToSingle(alt2[110].ToString());//lowerbacksponsorSecR
                            ui.dataTable[tableNum].dataRow[i].floatdata[94] = System.Convert.ToSingle(alt2[111].ToString());//lowerbacksponsorSecG
                            ui.dataTable[tableNum].dataRow[i].floatdata[95] = System.Convert.ToSingle(alt2[112].ToString());//lowerbacksponsorSecB
                            ui.dataTable[tableNum].dataRow[i].floatdata[96] = System.Convert.ToSingle(alt2[113].ToString());//lowerbacksponsorTertR
                            ui.dataTable[tableNum].dataRow[i].floatdata[97] = System.Convert.ToSingle(alt2[114].ToString());//lowerbacksponsorTertG
                            ui.dataTable[tableNum].dataRow[i].floatdata[98] = System.Convert.ToSingle(alt2[115].ToString());//lowerbacksponsorTertB
                            ui.dataTable[tableNum].dataRow[i].floatdata[99] = System.Convert.ToSingle(alt2[116].ToString());//upperbacksponsorSecR
                            ui.dataTable[tableNum].dataRow[i].floatdata[100] = System.Convert.ToSingle(alt2[117].ToString());//upperbacksponsorSecG
                            ui.dataTable[tableNum].dataRow[i].floatdata[101] = System.Convert.ToSingle(alt2[118].ToString());//upperbacksponsorSecB
                            ui.dataTable[tableNum].dataRow[i].floatdata[102] = System.Convert.ToSingle(alt2[119].ToString());//upperbacksponsorTertR
                            ui.dataTable[tableNum].dataRow[i].floatdata[103] = System.Convert.ToSingle(alt2[120].ToString());//upperbacksponsorTertG
                            ui.dataTable[tableNum].dataRow[i].floatdata[104] = System.Convert.ToSingle(alt2[121].ToString());//upperbacksponsorTertB
                            ui.dataTable[tableNum].dataRow[i].floatdata[105] = System.Convert.ToSingle(alt2[122].ToString());//shortssponsorSecR
                            ui.dataTable[tableNum].dataRow[i].floatdata[106] = System.Convert.ToSingle(alt2[123].ToString());//shortssponsorSecG
                            ui.dataTable[tableNum].dataRow[i].floatdata[107] = System.Convert.ToSingle(alt2[124].ToString());//shortssponsorSecB
                            ui.dataTable[tableNum].dataRow[i].floatdata[108] = System.Convert.ToSingle(alt2[125].ToString());//shortssponsorTertR
                            ui.dataTable[tableNum].dataRow[i].floatdata[109] = System.Convert.ToSingle(alt2[126].ToString());//shortssponsorTertG
                            ui.dataTable[tableNum].dataRow[i].floatdata[110] = System.Convert.ToSingle(alt2[127].ToString());//shortssponsorTertB
                        }
                        // The selection is first set to row 0, then possibly changed just below.
                        ui.dataTable[tableNum].selectedRow = 0;

                        //find match/team index in the matchschedule table to init defaults to
                        int matchsceduleindex = -1;
                        // The schedule slot is found again by name, to read the fixture's home
                        // team ID.
                        for (int i = 0; i < ui.dataTable.Length; i++) {
                            if (ui.dataTable[i].name == "matchschedule") {
                                matchsceduleindex = i;
                                break;
                            }
                        }
                        // A team counts as home when the teamid of its first jersey row equals
                        // hometeamID (schedule intdata[2]). The home team starts on row 0 and the
                        // other team on row 1, which expects that team to have at least two jersey
                        // rows.
                        if (ui.dataTable[tableNum].dataRow[0].intdata[1] == ui.dataTable[matchsceduleindex].dataRow[0].intdata[2]) {
                            ui.dataTable[tableNum].selectedRow = 0;
                        } else {
                            ui.dataTable[tableNum].selectedRow = 1;
                        }

                        // The same test records this slot as the home or away jersey table. With
                        // one home and one away team, each index is set once.
                        if (ui.dataTable[tableNum].dataRow[0].intdata[1] == ui.dataTable[matchsceduleindex].dataRow[0].intdata[2]) {
                            hometeamIndexInTable = tableNum;
                        } else {
                            awayteamIndexInTable = tableNum;
                        }
                    }
                }
            }
            // When both kits were found, both teams are reset to jersey row 0. The away team moves
            // to row 1 only on a colour clash, so this replaces the selection made in the loop
            // above.
            if (hometeamIndexInTable != -1 && awayteamIndexInTable != -1) {
                ui.dataTable[hometeamIndexInTable].selectedRow = 0;
                ui.dataTable[awayteamIndexInTable].selectedRow = 0;
                float dist = 0f;

                Vector3 start;
                // The primary jersey colour (floatdata 0..2: red, green, blue) from each team's
                // first jersey row is treated as a point in three dimensions.
                start.x = ui.dataTable[hometeamIndexInTable].dataRow[0].floatdata[0];
                start.y = ui.dataTable[hometeamIndexInTable].dataRow[0].floatdata[1];
                start.z = ui.dataTable[hometeamIndexInTable].dataRow[0].floatdata[2];

                Vector3 end;
                end.x = ui.dataTable[awayteamIndexInTable].dataRow[0].floatdata[0];
                end.y = ui.dataTable[awayteamIndexInTable].dataRow[0].floatdata[1];
                end.z = ui.dataTable[awayteamIndexInTable].dataRow[0].floatdata[2];

                // Vector3.Distance gives the straight-line distance between the two colours. For
                // home (1, 0, 0) and away (0.9, 0.1, 0) it is sqrt(0.01 + 0.01) ≈ 0.141, under
                // 0.2, so the away team switches kits. For (1, 0, 0) against (0, 0, 1) it is about
                // 1.414, and both keep row 0.
                dist = Vector3.Distance(start, end);

                // Only the away team changes kit on a clash; the home team keeps row 0 in every
                // case.
                if (dist < 0.2f) {
                    ui.dataTable[awayteamIndexInTable].selectedRow = 1;
                }
            }
            //forcejerseyupdate
            tableNum++;
            // forcejerseyupdate is a two-row table placed right after the jersey tables (slot 9
            // with two teams), with intdata[0] set to 1 in both rows. Nothing is read from the
            // database for it.
            ui.dataTable[tableNum].name = "forcejerseyupdate";
            ui.dataTable[tableNum].numrows = 2;
            ui.dataTable[tableNum].selectedRow = 0;
            ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];
            for (int i = 0; i < ui.dataTable[tableNum].numrows; i++) {
                ui.dataTable[tableNum].dataRow[i].intdata = new int[1];
                ui.dataTable[tableNum].dataRow[i].intdata[0] = 1;//toupdate
            }
            //load the strategy tables
            if (ui.dataTable[displayTeamTableIndex].numrows > 0) {
                // One strategy table per team row, named strategyteam1 and strategyteam2, in the
                // slots after forcejerseyupdate (10 and 11 with two teams).
                for (int j = 0; j < ui.dataTable[displayTeamTableIndex].numrows; j++) {
                    string Query = string.Empty;
                    // The strategy columns are stratid, teamid, stratnum and stratname, then 23
                    // settings. Each setting has six values suffixed rect22, rect40, rect60,
                    // rect78, rect100 and rect120, giving 138 floats read from alt2[4] to
                    // alt2[141].
                    Query = "SELECT stratid, teamid, stratnum, stratname, run_secure_pos_rect22, run_secure_pos_rect40, run_secure_pos_rect60, run_secure_pos_rect78, run_secure_pos_rect100, run_secure_pos_rect120, ";
                    Query += "run_gain_ground_rect22, run_gain_ground_rect40, run_gain_ground_rect60, run_gain_ground_rect78, run_gain_ground_rect100, run_gain_ground_rect120, ";
                    Query += "def_kick_touch_rect22, def_kick_touch_rect40, def_kick_touch_rect60, def_kick_touch_rect78, def_kick_touch_rect100, def_kick_touch_rect120, ";
                    Query += "def_kick_in_field_rect22, def_kick_in_field_rect40, def_kick_in_field_rect60, def_kick_in_field_rect78, def_kick_in_field_rect100, def_kick_in_field_rect120, ";
                    Query += "attacking_kick_rect22, attacking_kick_rect40, attacking_kick_rect60, attacking_kick_rect78, attacking_kick_rect100, attacking_kick_rect120, ";
                    Query += "drop_goal_rect22, drop_goal_rect40, drop_goal_rect60, drop_goal_rect78, drop_goal_rect100, drop_goal_rect120, ";
                    Query += "backlinedepth_rect22, backlinedepth_rect40, backlinedepth_rect60, backlinedepth_rect78, backlinedepth_rect100, backlinedepth_rect120, ";
                    Query += "linespeed_rect22, linespeed_rect40, linespeed_rect60, linespeed_rect78, linespeed_rect100, linespeed_rect120, ";
                    Query += "rucknumattack_rect22, rucknumattack_rect40, rucknumattack_rect60, rucknumattack_rect78, rucknumattack_rect100, rucknumattack_rect120, ";
                    Query += "rucknumdef_rect22, rucknumdef_rect40, rucknumdef_rect60, rucknumdef_rect78, rucknumdef_rect100, rucknumdef_rect120, ";
                    Query += "kick_return_run_rect22, kick_return_run_rect40, kick_return_run_rect60, kick_return_run_rect78, kick_return_run_rect100, kick_return_run_rect120, ";
                    Query += "kick_return_attacking_kick_rect22, kick_return_attacking_kick_rect40, kick_return_attacking_kick_rect60, kick_return_attacking_kick_rect78, kick_return_attacking_kick_rect100, kick_return_attacking_kick_rect120, ";
                    Query += "kick_return_defensive_kick_rect22, kick_return_defensive_kick_rect40, kick_return_defensive_kick_rect60, kick_return_defensive_kick_rect78, kick_return_defensive_kick_rect100, kick_return_defensive_kick_rect120, ";
                    Query += "penalty_kick_touch_rect22, penalty_kick_touch_rect40, penalty_kick_touch_rect60, penalty_kick_touch_rect78, penalty_kick_touch_rect100, penalty_kick_touch_rect120, ";
                    Query += "penalty_kick_goal_rect22, penalty_kick_goal_rect40, penalty_kick_goal_rect60, penalty_kick_goal_rect78, penalty_kick_goal_rect100, penalty_kick_goal_rect120, ";
                    Query += "penalty_tap_kick_rect22, penalty_tap_kick_rect40, penalty_tap_kick_rect60, penalty_tap_kick_rect78, penalty_tap_kick_rect100, penalty_tap_kick_rect120, ";
                    Query += "penalty_scrum_rect22, penalty_scrum_rect40, penalty_scrum_rect60, penalty_scrum_rect78, penalty_scrum_rect100, penalty_scrum_rect120, ";
                    Query += "kickoff_short_rect22, kickoff_short_rect40, kickoff_short_rect60, kickoff_short_rect78, kickoff_short_rect100, kickoff_short_rect120, ";
                    Query += "kickoff_medium_rect22, kickoff_medium_rect40, kickoff_medium_rect60, kickoff_medium_rect78, kickoff_medium_rect100, kickoff_medium_rect120, ";
                    Query += "kickoff_long_rect22, kickoff_long_rect40, kickoff_long_rect60, kickoff_long_rect78, kickoff_long_rect100, kickoff_long_rect120, ";
                    Query += "dropout_short_rect22, dropout_short_rect40, dropout_short_rect60, dropout_short_rect78, dropout_short_rect100, dropout_short_rect120, ";
                    Query += "dropout_medium_rect22, dropout_medium_rect40, dropout_medium_rect60, dropout_medium_rect78, dropout_medium_rect100, dropout_medium_rect120, ";
                    Query += "dropout_long_rect22, dropout_long_rect40, dropout_long_rect60, dropout_long_rect78, dropout_long_rect100, dropout_long_rect120 ";
                    Query += "FROM strategy ";
                    Query += "WHERE teamid = " + ui.dataTable[displayTeamTableIndex].dataRow[j].intdata[0].ToString() + " ";
                    // ORDER BY stratnum sorts the rows by strategy number. Selection below matches
                    // on that number, not on position.
                    Query += "ORDER BY stratnum;";

                    ArrayList alt = new ArrayList();
                    alt = ui.db.BasicQueryReturnArrayList(Query);

                    tableNum++;//change tablenum to make a new table
                    ui.dataTable[tableNum].name = "strategyteam" + (j + 1).ToString();
                    ui.dataTable[tableNum].numrows = 0;
                    ui.dataTable[tableNum].selectedRow = 0;
                    // Both selection fields start at 0 even when the team has no strategies.
                    // selectedRow2 is read as well when the screen is left.
                    ui.dataTable[tableNum].selectedRow2 = 0;

                    if (alt.Count > 0) {
                        ui.dataTable[tableNum].numrows = alt.Count;
                        ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];
                        for (int i = 0; i < alt.Count; i++) {
                            ArrayList alt2 = new ArrayList();
                            alt2 = (ArrayList)alt[i];
                            // Each strategy row has three ints (stratid, teamid, stratnum), 138
                            // floats and the strategy name in stringdata[0].
                            ui.dataTable[tableNum].dataRow[i].intdata = new int[3];
                            ui.dataTable[tableNum].dataRow[i].floatdata = new float[138];
                            ui.dataTable[tableNum].dataRow[i].stringdata = new string[1];

                            ui.dataTable[tableNum].dataRow[i].intdata[0] = System.Convert.ToInt32(alt2[0].ToString());//stratid
                            ui.dataTable[tableNum].dataRow[i].intdata[1] = System.Convert.ToInt32(alt2[1].ToString());//teamid
                            ui.dataTable[tableNum].dataRow[i].intdata[2] = System.Convert.ToInt32(alt2[2].ToString());//num
                            ui.dataTable[tableNum].dataRow[i].stringdata[0] = alt2[3].ToString();
                            // Each float index is its column index minus 4, and setting n fills
                            // floatdata[6n .. 6n+5]. Linespeed is the eighth setting (n = 7), so
                            // it fills 42..47 from alt2[46..51].
                            ui.dataTable[tableNum].dataRow[i].floatdata[0] = System.Convert.ToSingle(alt2[4].ToString());//run_secure_pos_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[1] = System.Convert.ToSingle(alt2[5].ToString());//run_secure_pos_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[2] = System.Convert.ToSingle(alt2[6].ToString());//run_secure_pos_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[3] = System.Convert.ToSingle(alt2[7].ToString());//run_secure_pos_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[4] = System.Convert.ToSingle(alt2[8].ToString());//run_secure_pos_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[5] = System.Convert.ToSingle(alt2[9].ToString());//run_secure_pos_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[6] = System.Convert.ToSingle(alt2[10].ToString());//run_gain_ground_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[7] = System.Convert.ToSingle(alt2[11].ToString());//run_gain_ground_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[8] = System.Convert.ToSingle(alt2[12].ToString());//run_gain_ground_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[9] = System.Convert.ToSingle(alt2[13].ToString());//run_gain_ground_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[10] = System.Convert.ToSingle(alt2[14].ToString());//run_gain_ground_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[11] = System.Convert.ToSingle(alt2[15].ToString());//run_gain_ground_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[12] = System.Convert.ToSingle(alt2[16].ToString());//def_kick_touch_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[13] = System.Convert.ToSingle(alt2[17].ToString());//def_kick_touch_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[14] = System.Convert.ToSingle(alt2[18].ToString());//def_kick_touch_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[15] = System.Convert.ToSingle(alt2[19].ToString());//def_kick_touch_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[16] = System.Convert.ToSingle(alt2[20].ToString());//def_kick_touch_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[17] = System.Convert.ToSingle(alt2[21].ToString());//def_kick_touch_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[18] = System.Convert.ToSingle(alt2[22].ToString());//def_kick_in_field_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[19] = System.Convert.ToSingle(alt2[23].ToString());//def_kick_in_field_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[20] = System.Convert.ToSingle(alt2[24].ToString());//def_kick_in_field_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[21] = System.Convert.ToSingle(alt2[25].ToString());//def_kick_in_field_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[22] = System.Convert.ToSingle(alt2[26].ToString());//def_kick_in_field_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[23] = System.Convert.ToSingle(alt2[27].ToString());//def_kick_in_field_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[24] = System.Convert.ToSingle(alt2[28].ToString());//attacking_kick_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[25] = System.Convert.ToSingle(alt2[29].ToString());//attacking_kick_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[26] = System.Convert.ToSingle(alt2[30].ToString());//attacking_kick_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[27] = System.Convert.ToSingle(alt2[31].ToString());//attacking_kick_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[28] = System.Convert.ToSingle(alt2[32].ToString());//attacking_kick_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[29] = System.Convert.ToSingle(alt2[33].ToString());//attacking_kick_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[30] = System.Convert.ToSingle(alt2[34].ToString());//drop_goal_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[31] = System.Convert.ToSingle(alt2[35].ToString());//drop_goal_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[32] = System.Convert.ToSingle(alt2[36].ToString());//drop_goal_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[33] = System.Convert.ToSingle(alt2[37].ToString());//drop_goal_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[34] = System.Convert.ToSingle(alt2[38].ToString());//drop_goal_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[35] = System.Convert.ToSingle(alt2[39].ToString());//drop_goal_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[36] = System.Convert.ToSingle(alt2[40].ToString());//backlinedepth_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[37] = System.Convert.ToSingle(alt2[41].ToString());//backlinedepth_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[38] = System.Convert.ToSingle(alt2[42].ToString());//backlinedepth_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[39] = System.Convert.ToSingle(alt2[43].ToString());//backlinedepth_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[40] = System.Convert.ToSingle(alt2[44].ToString());//backlinedepth_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[41] = System.Convert.ToSingle(alt2[45].ToString());//backlinedepth_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[42] = System.Convert.ToSingle(alt2[46].ToString());//linespeed_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[43] = System.Convert.ToSingle(alt2[47].ToString());//linespeed_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[44] = System.Convert.ToSingle(alt2[48].ToString());//linespeed_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[45] = System.Convert.ToSingle(alt2[49].ToString());//linespeed_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[46] = System.Convert.ToSingle(alt2[50].ToString());//linespeed_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[47] = System.Convert.ToSingle(alt2[51].ToString());//linespeed_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[48] = System.Convert.ToSingle(alt2[52].ToString());//rucknumattack_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[49] = System.Convert.ToSingle(alt2[53].ToString());//rucknumattack_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[50] = System.Convert.ToSingle(alt2[54].ToString());//rucknumattack_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[51] = System.Convert.ToSingle(alt2[55].ToString());//rucknumattack_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[52] = System.Convert.ToSingle(alt2[56].ToString());//rucknumattack_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[53] = System.Convert.ToSingle(alt2[57].ToString());//rucknumattack_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[54] = System.Convert.ToSingle(alt2[58].ToString());//rucknumdef_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[55] = System.Convert.ToSingle(alt2[59].ToString());//rucknumdef_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[56] = System.Convert.ToSingle(alt2[60].ToString());//rucknumdef_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[57] = System.Convert.ToSingle(alt2[61].ToString());//rucknumdef_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[58] = System.Convert.ToSingle(alt2[62].ToString());//rucknumdef_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[59] = System.Convert.ToSingle(alt2[63].ToString());//rucknumdef_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[60] = System.Convert.ToSingle(alt2[64].ToString());//kick_return_run_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[61] = System.Convert.ToSingle(alt2[65].ToString());//kick_return_run_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[62] = System.Convert.ToSingle(alt2[66].ToString());//kick_return_run_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[63] = System.Convert.ToSingle(alt2[67].ToString());//kick_return_run_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[64] = System.Convert.ToSingle(alt2[68].ToString());//kick_return_run_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[65] = System.Convert.ToSingle(alt2[69].ToString());//kick_return_run_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[66] = System.Convert.ToSingle(alt2[70].ToString());//kick_return_attacking_kick_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[67] = System.Convert.ToSingle(alt2[71].ToString());//kick_return_attacking_kick_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[68] = System.Convert.ToSingle(alt2[72].ToString());//kick_return_attacking_kick_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[69] = System.Convert.ToSingle(alt2[73].ToString());//kick_return_attacking_kick_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[70] = System.Convert.ToSingle(alt2[74].ToString());//kick_return_attacking_kick_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[71] = System.Convert.ToSingle(alt2[75].ToString());//kick_return_attacking_kick_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[72] = System.Convert.ToSingle(alt2[76].ToString());//kick_return_defensive_kick_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[73] = System.Convert.ToSingle(alt2[77].ToString());//kick_return_defensive_kick_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[74] = System.Convert.ToSingle(alt2[78].ToString());//kick_return_defensive_kick_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[75] = System.Convert.ToSingle(alt2[79].ToString());//kick_return_defensive_kick_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[76] = System.Convert.ToSingle(alt2[80].ToString());//kick_return_defensive_kick_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[77] = System.Convert.ToSingle(alt2[81].ToString());//kick_return_defensive_kick_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[78] = System.Convert.ToSingle(alt2[82].ToString());//penalty_kick_touch_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[79] = System.Convert.ToSingle(alt2[83].ToString());//penalty_kick_touch_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[80] = System.Convert.ToSingle(alt2[84].ToString());//penalty_kick_touch_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[81] = System.Convert.ToSingle(alt2[85].ToString());//penalty_kick_touch_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[82] = System.Convert.ToSingle(alt2[86].ToString());//penalty_kick_touch_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[83] = System.Convert.ToSingle(alt2[87].ToString());//penalty_kick_touch_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[84] = System.Convert.ToSingle(alt2[88].ToString());//penalty_kick_goal_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[85] = System.Convert.ToSingle(alt2[89].ToString());//penalty_kick_goal_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[86] = System.Convert.ToSingle(alt2[90].ToString());//penalty_kick_goal_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[87] = System.Convert.ToSingle(alt2[91].ToString());//penalty_kick_goal_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[88] = System.Convert.ToSingle(alt2[92].ToString());//penalty_kick_goal_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[89] = System.Convert.ToSingle(alt2[93].ToString());//penalty_kick_goal_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[90] = System.Convert.ToSingle(alt2[94].ToString());//penalty_tap_kick_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[91] = System.Convert.ToSingle(alt2[95].ToString());//penalty_tap_kick_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[92] = System.Convert.ToSingle(alt2[96].ToString());//penalty_tap_kick_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[93] = System.Convert.ToSingle(alt2[97].ToString());//penalty_tap_kick_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[94] = System.Convert.ToSingle(alt2[98].ToString());//penalty_tap_kick_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[95] = System.Convert.ToSingle(alt2[99].ToString());//penalty_tap_kick_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[96] = System.Convert.ToSingle(alt2[100].ToString());//penalty_scrum_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[97] = System.Convert.ToSingle(alt2[101].ToString());//penalty_scrum_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[98] = System.Convert.ToSingle(alt2[102].ToString());//penalty_scrum_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[99] = System.Convert.ToSingle(alt2[103].ToString());//penalty_scrum_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[100] = System.Convert.ToSingle(alt2[104].ToString());//penalty_scrum_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[101] = System.Convert.ToSingle(alt2[105].ToString());//penalty_scrum_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[102] = System.Convert.ToSingle(alt2[106].ToString());//kickoff_short_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[103] = System.Convert.ToSingle(alt2[107].ToString());//kickoff_short_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[104] = System.Convert.ToSingle(alt2[108].ToString());//kickoff_short_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[105] = System.Convert.ToSingle(alt2[109].ToString());//kickoff_short_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[106] = System.Convert.ToSingle(alt2[110].ToString());//kickoff_short_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[107] = System.Convert.ToSingle(alt2[111].ToString());//kickoff_short_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[108] = System.Convert.ToSingle(alt2[112].ToString());//kickoff_medium_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[109] = System.Convert.ToSingle(alt2[113].ToString());//kickoff_medium_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[110] = System.Convert.ToSingle(alt2[114].ToString());//kickoff_medium_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[111] = System.Convert.ToSingle(alt2[115].ToString());//kickoff_medium_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[112] = System.Convert.ToSingle(alt2[116].ToString());//kickoff_medium_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[113] = System.Convert.ToSingle(alt2[117].ToString());//kickoff_medium_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[114] = System.Convert.ToSingle(alt2[118].ToString());//kickoff_long_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[115] = System.Convert.ToSingle(alt2[119].ToString());//kickoff_long_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[116] = System.Convert.ToSingle(alt2[120].ToString());//kickoff_long_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[117] = System.Convert.ToSingle(alt2[121].ToString());//kickoff_long_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[118] = System.Convert.ToSingle(alt2[122].ToString());//kickoff_long_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[119] = System.Convert.ToSingle(alt2[123].ToString());//kickoff_long_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[120] = System.Convert.ToSingle(alt2[124].ToString());//dropout_short_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[121] = System.Convert.ToSingle(alt2[125].ToString());//dropout_short_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[122] = System.Convert.ToSingle(alt2[126].ToString());//dropout_short_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[123] = System.Convert.ToSingle(alt2[127].ToString());//dropout_short_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[124] = System.Convert.ToSingle(alt2[128].ToString());//dropout_short_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[125] = System.Convert.ToSingle(alt2[129].ToString());//dropout_short_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[126] = System.Convert.ToSingle(alt2[130].ToString());//dropout_medium_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[127] = System.Convert.ToSingle(alt2[131].ToString());//dropout_medium_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[128] = System.Convert.ToSingle(alt2[132].ToString());//dropout_medium_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[129] = System.Convert.ToSingle(alt2[133].ToString());//dropout_medium_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[130] = System.Convert.ToSingle(alt2[134].ToString());//dropout_medium_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[131] = System.Convert.ToSingle(alt2[135].ToString());//dropout_medium_rect120
                            ui.dataTable[tableNum].dataRow[i].floatdata[132] = System.Convert.ToSingle(alt2[136].ToString());//dropout_long_rect22
                            ui.dataTable[tableNum].dataRow[i].floatdata[133] = System.Convert.ToSingle(alt2[137].ToString());//dropout_long_rect40
                            ui.dataTable[tableNum].dataRow[i].floatdata[134] = System.Convert.ToSingle(alt2[138].ToString());//dropout_long_rect60
                            ui.dataTable[tableNum].dataRow[i].floatdata[135] = System.Convert.ToSingle(alt2[139].ToString());//dropout_long_rect78
                            ui.dataTable[tableNum].dataRow[i].floatdata[136] = System.Convert.ToSingle(alt2[140].ToString());//dropout_long_rect100
                            ui.dataTable[tableNum].dataRow[i].floatdata[137] = System.Convert.ToSingle(alt2[141].ToString());//dropout_long_rect120
                        }
                        ui.dataTable[tableNum].selectedRow = 0;
                        ui.dataTable[tableNum].selectedRow2 = 0;
                        // selectedRow becomes the strategy whose stratnum matches
                        // selected_strat_num (displayteams intdata[33]). The loop does not break,
                        // so the last match wins, and without a match the row stays 0.
                        for (int i = 0; i < ui.dataTable[tableNum].numrows; i++) {
                            if (ui.dataTable[tableNum].dataRow[i].intdata[2] == ui.dataTable[displayTeamTableIndex].dataRow[j].intdata[33]) {
                                ui.dataTable[tableNum].selectedRow = i;
                            }
                            // selectedRow2 is chosen the same way from selected_strat_num_catchup
                            // (intdata[34]), so a team can hold two different strategies at once.
                            if (ui.dataTable[tableNum].dataRow[i].intdata[2] == ui.dataTable[displayTeamTableIndex].dataRow[j].intdata[34]) {
                                ui.dataTable[tableNum].selectedRow2 = i;
                            }
                        }
                    }
                }
            }

            //coaches
            {
                string Query = string.Empty;
                Query = "SELECT coachid, firstname, surname ";
                Query += "FROM coaches ";
                // The coach query reads intdata[13] (coachid) from displayteams rows 0 and 1, so
                // it expects two team rows. Coaches come back in database order, not team order,
                // and a coach shared by both teams returns one row.
                Query += "WHERE coachid = " + ui.dataTable[displayTeamTableIndex].dataRow[0].intdata[13].ToString() + " OR coachid = " + ui.dataTable[displayTeamTableIndex].dataRow[1].intdata[13].ToString() + ";";

                ArrayList alt = new ArrayList();
                alt = ui.db.BasicQueryReturnArrayList(Query);

                // With two teams this is slot 12. Each coach row holds the coachid in intdata[0]
                // and the first name and surname in stringdata[0] and [1].
                tableNum++;//change tablenum to make a new table
                ui.dataTable[tableNum].name = "coaches";
                ui.dataTable[tableNum].numrows = 0;
                ui.dataTable[tableNum].selectedRow = 0;

                if (alt.Count > 0) {
                    ui.dataTable[tableNum].numrows = alt.Count;
                    ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];
                    for (int i = 0; i < alt.Count; i++) {
                        ArrayList alt2 = new ArrayList();
                        alt2 = (ArrayList)alt[i];
                        ui.dataTable[tableNum].dataRow[i].intdata = new int[1];
                        ui.dataTable[tableNum].dataRow[i].stringdata = new string[2];

                        ui.dataTable[tableNum].dataRow[i].intdata[0] = System.Convert.ToInt32(alt2[0].ToString());
                        ui.dataTable[tableNum].dataRow[i].stringdata[0] = alt2[1].ToString();
                        ui.dataTable[tableNum].dataRow[i].stringdata[1] = alt2[2].ToString();

                    }
                }
            }
            // The background image is shown and its alpha forced to 1, so it is fully opaque
            // whatever alpha earlier screens left on it.
            GameObject.Find("UI/Canvas1/MainBGImage").SetActive(true);
            Color tempcol = GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<UnityEngine.UI.Image>().color;
            tempcol.a = 1f;
            GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<UnityEngine.UI.Image>().color = tempcol;
            GameObject.Find("UI/Canvas1/MainBGImage2").SetActive(true);
            // Of the main panels listed, only PlayMatchPanel is activated, along with both
            // background images. Every other listed panel is switched off.
            GameObject.Find("UI/Canvas1/MainMenuPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/HomePanelRWC95").SetActive(false);
            GameObject.Find("UI/Canvas1/InboxPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/SquadSelectionPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/PlayerStatsPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/TeamStatsPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/TopPlayersStatsPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/PlayMatchPanel").SetActive(true);
            GameObject.Find("UI/Canvas1/BSMPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/OptionsPanel").SetActive(false);
            // Each in-game menu button label is set through getLocalisedString, using the English
            // text as its key.
            GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/HomeButton/Text").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Home");
            GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/InboxButton/Text").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Inbox");
            GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/SquadButton/Text").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Squad");
            GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/TeamStatsButton/Text").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Team Statistics");
            GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Player Statistics");
            GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Top Players");
            GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/PlayMatchButton/Text").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Play Match");
            GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/optionsButton/Text").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Options");
            // Font size depends on ui.lastSetLanguage: 26 for english and 18 for french. Any other
            // value leaves the button font sizes unchanged.
            if (ui.lastSetLanguage == "english") {
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/HomeButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/InboxButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/SquadButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/TeamStatsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/PlayMatchButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/optionsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
            }
            if (ui.lastSetLanguage == "french") {
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/HomeButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/InboxButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/SquadButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/TeamStatsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/PlayMatchButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
                GameObject.Find("UI/Canvas1/PlayMatchPanel/InGameMenuPanel/optionsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
            }
            // The two team overlay images and the match page are populated from the tables loaded
            // above, so these calls must stay after all the loads.
            populateLeftTeamOverlayImage();
            populateRightTeamOverlayImage();
            populateMatchCompPage();
            // A full garbage collection runs once the load is done, reclaiming the many temporary
            // ArrayLists and strings built from the query results.
            System.GC.Collect();
        }
        //custom popups
        if (ui.showUnselectedPlayersPopup) {
            // The flag is cleared as the dialog is opened, so the message appears once per entry
            // even though this check runs on every call. The three localised lines are joined with
            // newlines.
            ui.showUnselectedPlayersPopup = false;
            ui.popupInputString = getLocalisedString("Some spots in your lineup are not filled.") + "\n" + getLocalisedString("These will be auto filled if you proceed to the match.") + "\n" + getLocalisedString("Return to the squad page if you wish to set them.");
            ui.popupDialogueEnabled = true;
            ui.initialisePopUp = true;
            // The popup ID is set from the constant _NEW_FRAN_DEFAULT_HALF_LENGTH and the popup
            // timer restarts at 0. initialisePopUp tells the popup code to set the dialog up on
            // its next pass.
            ui.popupID = _NEW_FRAN_DEFAULT_HALF_LENGTH;
            ui.uiCountUpTimer = 0f;
        }
        // Leaving is triggered either by a requested state that differs from the current one or by
        // an in-game custom popup request.
        if (ui.currState!=ui.requestedState || ui.inGameCustPopUpRequested) {
            // Nothing changes while any popup is open. A request made on the same call that opened
            // the unselected-players popup waits until that dialog closes.
            if (!ui.popupDialogueEnabled) {
                // The requested state becomes current, and initialiseState is raised so that state
                // runs its own setup on its next call.
                ui.currState=ui.requestedState;
                ui.initialiseState = true;
                GameObject.Find("UI/Canvas1/PlayMatchPanel").SetActive(false);
                //gotta set their squads and strats for next game regardless
                ui.db.BeginTransaction();
                // Inside one transaction, three fields are written to teams for teams 1 and 2:
                // selected_squad_num from the selected squad row, selected_strat_num from the
                // strategy table's selectedRow, and selected_strat_num_catchup from its
                // selectedRow2. Each write uses that row's own teamid (intdata[1]) and number
                // (intdata[2]).
                for (int i=0;i<2;i++) {
                    string Query = string.Empty;
                    for (int j = 0; j < ui.dataTable.Length; j++) {
                        if (ui.dataTable[j].name == "squadsteam"+(i+1).ToString()) {
                            // If squadsteam1 has a row selected with squadnum 3 and teamid 17, the
                            // statement is UPDATE teams SET selected_squad_num = 3 WHERE teamid =
                            // 17.
                            Query = "UPDATE teams SET selected_squad_num = " + ui.dataTable[j].dataRow[ui.dataTable[j].selectedRow].intdata[2].ToString() + " WHERE teamid = " + ui.dataTable[j].dataRow[ui.dataTable[j].selectedRow].intdata[1].ToString();
                            ArrayList tempAL = new ArrayList();
                            tempAL = ui.db.BasicQueryReturnArrayList(Query);
                            break;
                        }
                    }
                    // The strategy table is found by name, and its selectedRow gives the stratnum
                    // stored as the team's main strategy.
                    for (int j = 0; j < ui.dataTable.Length; j++) {
                        if (ui.dataTable[j].name == "strategyteam" + (i + 1).ToString()) {
                            Query = "UPDATE teams SET selected_strat_num = " + ui.dataTable[j].dataRow[ui.dataTable[j].selectedRow].intdata[2].ToString() + " WHERE teamid = " + ui.dataTable[j].dataRow[ui.dataTable[j].selectedRow].intdata[1].ToString();
                            ArrayList tempAL = new ArrayList();
                            tempAL = ui.db.BasicQueryReturnArrayList(Query);
                            break;
                        }
                    }
                    for (int j = 0; j < ui.dataTable.Length; j++) {
                        if (ui.dataTable[j].name == "strategyteam" + (i + 1).ToString()) {
                            // The catch-up strategy uses selectedRow2 of the same strategy table,
                            // not selectedRow, so the two choices are saved independently.
                            Query = "UPDATE teams SET selected_strat_num_catchup = " + ui.dataTable[j].dataRow[ui.dataTable[j].selectedRow2].intdata[2].ToString() + " WHERE teamid = " + ui.dataTable[j].dataRow[ui.dataTable[j].selectedRow2].intdata[1].ToString();
                            ArrayList tempAL = new ArrayList();
                            tempAL = ui.db.BasicQueryReturnArrayList(Query);
                            break;
                        }
                    }
                }
                // The commit closes the transaction opened before the loop, so all six updates are
                // applied together.
                ui.db.CommitTransaction();
                //did we initiate the match screen due to a match being ready in a custom match?
                if (ui.inGameCustPopUpRequested) {
                    // When a custom-match popup was requested, popup 37 opens and initialiseState
                    // is lowered again. If the requested state equals the current one, the screen
                    // keeps its loaded tables, with its panel hidden, and shows the popup without
                    // reloading.
                    ui.inGameCustPopUpRequested = false;
                    ui.popupDialogueEnabled=true;
                    ui.initialisePopUp = true;
                    ui.popupID=37;
                    ui.uiCountUpTimer = 0f;
                    ui.initialiseState = false;
                }
            }
        }
    }
}

/*
 * Loads the data for the player statistics screen from the game database and drives the screen's
 * transitions away from it. On the first call after entry, it reads competitions, conferences and
 * divisions into named lookup tables. It then reads the teams to show, joins each one to its
 * competition, conference and division names and to a logo and flag texture, and loads every
 * player of the selected team into a player table and an index-aligned copy. Next it builds the
 * season and sort-by option lists, reads each team's squad selection and tags every loaded player
 * with their slot in the selected team's squad, before activating the panel, localising its menu
 * and filling the overlays, player list, card and team dropdown. All state lives in the shared ui
 * object: later steps find tables by name rather than by slot, and initialiseState, currState and
 * requestedState decide whether a call loads data, waits or hands over.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;
using Ionic.Zip;

using System;

public partial class uiMainLoop : MonoBehaviour
{

    /// <summary>
    /// This is the player statistics screen. The first block loads everything once, while
    /// ui.initialiseState is set. The second block runs on every call and either moves to the
    /// requested state or opens the in-game popup.
    /// </summary>
    private void StatsPlayerScreen()
    {
        if (ui.initialiseState == true)
        {
            // Cleared at once, so loading runs a single time per visit. It is set again only when
            // the screen is left.
            ui.initialiseState = false;
            // The unread email count is refreshed on every entry and stored in shared ui state.
            // Nothing later in this method reads it.
            ui.emailsTotUnread = getUnreadEmailCount();
            // When the game is not live, currLeagueID keeps the value left by an earlier screen,
            // and the round, season and team queries below all use that value unchanged.
            if (ui.isLiveGame == true)
            {
                // In a live game the user's league is used. The round and season below are read
                // for this league, so this must come first.
                ui.currLeagueID = ui.GRMuserLeagueID;
            }
            // recentMessageID goes back to 0 on every entry, and no other step in this method
            // reads or changes it.
            ui.recentMessageID = 0;
            // Round and season are read after the live-game override, so both belong to the league
            // the team query filters on further down. Reading them before the override would give
            // the previous league's round and season.
            ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
            ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
            // The two menu indexes are fixed at 5 and 0 on entry rather than carried over, so the
            // screen always opens with the same menu selection.
            ui.menu1SelectedItemIndex = 5;
            ui.menu2SelectedItemIndex = 0;
            // The page scroll goes back to the top and the total content height is set to the
            // screen rect's height, so a taller page from a previous screen leaves no extra scroll
            // room.
            ui.scrollViewVector = Vector2.zero;
            ui.uiTotContentRect.height = ui.uiRect.height;
            // Every data table's scroll position is reset, not only the ones filled here, so no
            // list reopens part-scrolled.
            for (int i = 0; i < ui.dataTable.Length; i++)
            {
                ui.dataTable[i].scrollViewVector = Vector2.zero;
            }
            // Both card flags are set true on entry, whatever the last screen left, so the player
            // card starts from the same flip state on every visit.
            ui.flipPlayerCard = true;
            ui.canflipPlayerCard = true;
            // tabI is the dataTable slot being filled. Each loading block sets it before use, but
            // the squad table further down takes its slot from the running value, one past the
            // sort options slot.
            int tabI = 0;
            int n, j;
            // index stays 0 and later selects playerTable slot 0, the main player table of this
            // screen.
            int index = 0;
            string strSQL;
            ArrayList results, dataRow;
            //******************************************
            // get all competitions
            //******************************************
            index = 0;
            // The query has no ORDER BY, so row order follows the database. The preselect search
            // below finds leagueID 1 wherever it lands.
            strSQL = "SELECT leagueID, name FROM leaguedetials;";
            results = new ArrayList();
            // Each element of results is a row ArrayList whose items follow the SELECT column
            // order, so dataRow[0] is leagueID and dataRow[1] is name.
            results = ui.db.BasicQueryReturnArrayList(strSQL);
            // With an empty result, slot 0 keeps whatever an earlier screen left in it, including
            // its name, so the name lookups below may find stale rows.
            if (results.Count > 0)
            {
                tabI = 0;
                // The team loop finds this table by the name "allcomps", so this string and the
                // lookup strings must change together.
                ui.dataTable[tabI].name = "allcomps";
                // numrows is both the size of the row array and the bound for every later search
                // of this table. The two stay equal because both come from results.Count.
                ui.dataTable[tabI].numrows = results.Count;
                ui.dataTable[tabI].selectedRow = 0;
                // A new row array replaces any rows from an earlier visit. Its elements start with
                // null arrays, which the loop allocates before writing, so every row gets its own
                // intdata and stringdata.
                ui.dataTable[tabI].dataRow = new tableRow[ui.dataTable[tabI].numrows];
                for (n = 0; n < results.Count; n++)
                {
                    dataRow = new ArrayList();
                    // The cast throws InvalidCastException if a result element is not an
                    // ArrayList, and a null column makes the ToString calls throw
                    // NullReferenceException, so one bad row stops the whole load.
                    dataRow = (ArrayList)results[n];
                    // Only two ints are kept per competition: the leagueID from the query and a
                    // constant second value.
                    ui.dataTable[tabI].dataRow[n].intdata = new int[2];
                    ui.dataTable[tabI].dataRow[n].stringdata = new string[1];
                    // Convert.ToInt32 on a string throws FormatException for an empty or
                    // non-numeric value and OverflowException beyond the Int32 range. The same
                    // holds for every numeric column read below.
                    ui.dataTable[tabI].dataRow[n].intdata[0] = System.Convert.ToInt32(dataRow[0].ToString());
                    // The second int is always 1 for competitions and is not read from the query.
                    ui.dataTable[tabI].dataRow[n].intdata[1] = 1;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = dataRow[1].ToString();

                }
                // This preselects the competition whose leagueID is 1. If there is none, row 0
                // stays selected.
                for (n = 0; n < ui.dataTable[tabI].numrows; n++)
                {
                    // The test uses the leagueID in intdata[0]. For a table with leagueIDs 3, 1
                    // and 2, the loop stops at n = 1 and selectedRow becomes 1.
                    if (ui.dataTable[tabI].dataRow[n].intdata[0] == 1)
                    {
                        ui.dataTable[tabI].selectedRow = n;
                        // The break keeps the first match, so if two rows shared leagueID 1 the
                        // earlier one would stay selected.
                        break;
                    }
                }
            }//if (results.Count > 0)
            //******************************************
            // get all conferences
            //******************************************
            strSQL = "SELECT leagueID, conferenceID, name FROM conferencenames;";
            results = new ArrayList();
            // The conference results reuse the same variable as the competition list, which is
            // safe only because the competition rows were already copied into slot 0.
            results = ui.db.BasicQueryReturnArrayList(strSQL);
            // Conference rows are keyed by leagueID in intdata[0] and conferenceID in intdata[1].
            // An empty result leaves slot 1 as it was.
            if (results.Count > 0)
            {
                // Slot 1 is always used for conferences. The lookups further down search by the
                // name "allconferences", not by this index.
                tabI = 1;
              
                ui.dataTable[tabI].name = "allconferences";
                ui.dataTable[tabI].numrows = results.Count;
                ui.dataTable[tabI].selectedRow = 0;
                ui.dataTable[tabI].dataRow = new tableRow[ui.dataTable[tabI].numrows];
                for (n = 0; n < results.Count; n++)
                {
                    dataRow = new ArrayList();
                    dataRow = (ArrayList)results[n];
                    ui.dataTable[tabI].dataRow[n].intdata = new int[2];
                    ui.dataTable[tabI].dataRow[n].stringdata = new string[1];
                    // For example, a row (2, 3, "North") stores 2 in intdata[0], 3 in intdata[1]
                    // and "North" in stringdata[0]. A team in league 2, conference 3 later gets
                    // the name "North".
                    ui.dataTable[tabI].dataRow[n].intdata[0] = System.Convert.ToInt32(dataRow[0].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[1] = System.Convert.ToInt32(dataRow[1].ToString());
                    // The conference name is the third column, so dataRow[2] matches the third
                    // item in the SELECT list.
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = dataRow[2].ToString();
                }
            }//if (results.Count > 0)
            //******************************************
            // get all divisions
            //******************************************
            strSQL = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
            results = new ArrayList();
            // Divisions follow the conference pattern but carry three ids, so a division is found
            // only for a team whose league, conference and division ids all match.
            results = ui.db.BasicQueryReturnArrayList(strSQL);
            // Division rows hold leagueID, conferenceID and divisionID in intdata 0 to 2. An empty
            // result leaves slot 2 as it was.
            if (results.Count > 0)
            {
                // Slot 2 holds divisions. Like the other lookup tables, it is found later by the
                // name set next, not by this index.
                tabI = 2;
             
                ui.dataTable[tabI].name = "alldivisions";
                ui.dataTable[tabI].numrows = results.Count;
                ui.dataTable[tabI].selectedRow = 0;
                ui.dataTable[tabI].dataRow = new tableRow[ui.dataTable[tabI].numrows];
                for (n = 0; n < results.Count; n++)
                {
                    dataRow = new ArrayList();
                    dataRow = (ArrayList)results[n];
                    // Each division keeps three ints, one more than a conference, because division
                    // ids are matched within a conference.
                    ui.dataTable[tabI].dataRow[n].intdata = new int[3];
                    ui.dataTable[tabI].dataRow[n].stringdata = new string[1];
                    ui.dataTable[tabI].dataRow[n].intdata[0] = System.Convert.ToInt32(dataRow[0].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[1] = System.Convert.ToInt32(dataRow[1].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[2] = System.Convert.ToInt32(dataRow[2].ToString());
                    // The name is the fourth column here, dataRow[3], because three id columns
                    // come first.
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = dataRow[3].ToString();
                }
            }//if (results.Count > 0)
            //******************************************
            // get all teams
            //******************************************
            strSQL = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level," +
                " members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level," +
                " team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR," +
                " flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem," +
            " training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem," +
            " stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction," +
            " medical_alter_direction, marketing_alter_direction, selected_squad_num, currseas_titles, team_logo_file" +
            " FROM teams WHERE leagueID = " + ui.currLeagueID.ToString() +
            " OR currseas_titles > 0 ORDER BY leagueID, teamcity;";
      
            // Besides every team in the current league, this also returns any team from another
            // league with currseas_titles > 0, so the list can span leagues. Rows are ordered by
            // leagueID and then city. The row index here is also the dropdown option index and the
            // row index of the squad table built further down.
            results = new ArrayList();
            // The column order of the team query fixes every dataRow index in the loop below.
            // Column 6 is init_funds, 7 to 14 are the facility levels, 15 to 19 the ratings, 25 to
            // 33 the flag colours, 34 to 49 the alter times and directions, and 52 the logo file.
            results = ui.db.BasicQueryReturnArrayList(strSQL);
            // With no teams returned, slot 3 keeps its previous contents and no team is
            // preselected. The player and squad steps below still look up "displayteams" by name.
            if (results.Count > 0)
            {
                tabI = 3;

                // "displayteams" is the name that the player load, the squad table, the squad-slot
                // pass and the team dropdown all search for.
                ui.dataTable[tabI].name = "displayteams";
                ui.dataTable[tabI].numrows = results.Count;
                // Row 0 is only the starting value. The user-team search and a pending forced
                // refresh below may each change it.
                ui.dataTable[tabI].selectedRow = 0;
                ui.dataTable[tabI].dataRow = new tableRow[ui.dataTable[tabI].numrows];
                for (n = 0; n < results.Count; n++)
                {
                    dataRow = new ArrayList();
                    dataRow = (ArrayList)results[n];

                    // These are the slot layouts for a displayed team. In intdata, 0 to 3 hold
                    // team, league, conference and division ids, 4 to 11 the eight facility
                    // levels, 12 is set to 1, 13 the coach id, 14 the flag style, 15 flagfromfile,
                    // 16 to 23 the alter times remaining, 24 to 31 the alter directions, 32 the
                    // selected squad number and 33 the current-season titles. In floatdata, 0 to 4
                    // hold the five ratings, 5 the initial funds and 6 to 14 the primary,
                    // secondary and tertiary flag RGB. In stringdata, 0 and 1 hold city and name,
                    // 2 the funds text, 3 to 5 the competition, conference and division names, 6
                    // the country, 9 the flag file and 10 the logo file; 7 and 8 stay empty.
                    ui.dataTable[tabI].dataRow[n].intdata = new int[34];
                    // Fifteen floats: five ratings, the initial funds and nine flag colour
                    // channels.
                    ui.dataTable[tabI].dataRow[n].floatdata = new float[15];
                    ui.dataTable[tabI].dataRow[n].stringdata = new string[11];
                    // Each team has two textures: the flag in slot 0 and the logo in slot 1.
                    ui.dataTable[tabI].dataRow[n].textures = new Texture2D[2];
                    // Slot 0 holds the flag and slot 1 the logo. Both start as null so a team with
                    // no logo or flag shows nothing, rather than a texture left over from a
                    // previous visit.
                    for (j = 0; j < ui.dataTable[tabI].dataRow[n].textures.Length; j++)
                    {
                        ui.dataTable[tabI].dataRow[n].textures[j] = null;
                        // Unity's Resources.UnloadUnusedAssets starts unloading assets that
                        // nothing references any more. Here it is called for each of the two
                        // texture slots of every team, so 20 teams give 40 calls during entry.
                        Resources.UnloadUnusedAssets();
                    }
                    // The four ids come straight from columns 0 to 3. intdata[1] to intdata[3] are
                    // the keys the name lookups below match on.
                    ui.dataTable[tabI].dataRow[n].intdata[0] = System.Convert.ToInt32(dataRow[0].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[1] = System.Convert.ToInt32(dataRow[1].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[2] = System.Convert.ToInt32(dataRow[2].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[3] = System.Convert.ToInt32(dataRow[3].ToString());
                     
                    // Column 6, init_funds, is skipped here because it is kept as a float. The
                    // eight facility levels run from column 7 to 14 into intdata 4 to 11, an
                    // offset of 3.
                    ui.dataTable[tabI].dataRow[n].intdata[4] = System.Convert.ToInt32(dataRow[7].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[5] = System.Convert.ToInt32(dataRow[8].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[6] = System.Convert.ToInt32(dataRow[9].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[7] = System.Convert.ToInt32(dataRow[10].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[8] = System.Convert.ToInt32(dataRow[11].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[9] = System.Convert.ToInt32(dataRow[12].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[10] = System.Convert.ToInt32(dataRow[13].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[11] = System.Convert.ToInt32(dataRow[14].ToString());

                    // Columns 15 to 20 hold the ratings and the country, which are stored
                    // elsewhere. coachid in column 21 goes to intdata[13].
                    ui.dataTable[tabI].dataRow[n].intdata[13] = System.Convert.ToInt32(dataRow[21].ToString());
                    // flagstyle is passed to GenerateTeamFlag later when no flag file is used.
                    ui.dataTable[tabI].dataRow[n].intdata[14] = System.Convert.ToInt32(dataRow[22].ToString());
                    // flagfromfile must equal exactly 1 for the file path to be tried. Any other
                    // value, such as 2, goes straight to the generated flag.
                    ui.dataTable[tabI].dataRow[n].intdata[15] = System.Convert.ToInt32(dataRow[23].ToString());

                    // The alter times run from column 34 to 41 into intdata 16 to 23, an offset of
                    // 18. For example, gym_alter_time_rem in column 37 lands in intdata[19].
                    ui.dataTable[tabI].dataRow[n].intdata[16] = System.Convert.ToInt32(dataRow[34].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[17] = System.Convert.ToInt32(dataRow[35].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[18] = System.Convert.ToInt32(dataRow[36].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[19] = System.Convert.ToInt32(dataRow[37].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[20] = System.Convert.ToInt32(dataRow[38].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[21] = System.Convert.ToInt32(dataRow[39].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[22] = System.Convert.ToInt32(dataRow[40].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[23] = System.Convert.ToInt32(dataRow[41].ToString());
                    // The alter directions follow in the same facility order, from column 42 to 49
                    // into intdata 24 to 31. Facility k therefore has its time in intdata[16 + k]
                    // and its direction in intdata[24 + k].
                    ui.dataTable[tabI].dataRow[n].intdata[24] = System.Convert.ToInt32(dataRow[42].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[25] = System.Convert.ToInt32(dataRow[43].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[26] = System.Convert.ToInt32(dataRow[44].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[27] = System.Convert.ToInt32(dataRow[45].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[28] = System.Convert.ToInt32(dataRow[46].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[29] = System.Convert.ToInt32(dataRow[47].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[30] = System.Convert.ToInt32(dataRow[48].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[31] = System.Convert.ToInt32(dataRow[49].ToString());
                    // The selected squad number in intdata[32] picks which squadselection row is
                    // read for this team further down.
                    ui.dataTable[tabI].dataRow[n].intdata[32] = System.Convert.ToInt32(dataRow[50].ToString());
                    // The title count kept here is the value the WHERE clause tests, so a team
                    // from another league always has intdata[33] greater than 0.
                    ui.dataTable[tabI].dataRow[n].intdata[33] = System.Convert.ToInt32(dataRow[51].ToString());

                    // The logo file name is kept even when no matching resource exists, so
                    // stringdata[10] can be non-empty while textures[1] stays null.
                    ui.dataTable[tabI].dataRow[n].stringdata[10] = dataRow[52].ToString();
                    // Resources.Load looks up the path "teamlogos/" plus the stored name and
                    // returns null when nothing matches, so a missing logo leaves slot 1 null.
                    // Unity resource paths carry no file extension, so the stored name has to be
                    // in that form.
                    if (Resources.Load("teamlogos/" + ui.dataTable[tabI].dataRow[n].stringdata[10]) != null)
                    {
                        // The asset is loaded a second time for the assignment. The as cast gives
                        // null when the asset is not a Texture2D, so a non-texture resource also
                        // leaves no logo.
                        ui.dataTable[tabI].dataRow[n].textures[1] = Resources.Load("teamlogos/" +
                            ui.dataTable[tabI].dataRow[n].stringdata[10]) as Texture2D;
                    }

                    // intdata[12] is written 1 here and written again by the branch further down.
                    ui.dataTable[tabI].dataRow[n].intdata[12] = 1;

                    // Convert.ToSingle on a string parses with the current thread culture. The
                    // database text must match that culture's decimal separator, or values such as
                    // "1.5" are misread or rejected.
                    ui.dataTable[tabI].dataRow[n].floatdata[0] = System.Convert.ToSingle(dataRow[15].ToString());
                    // The five ratings fill floatdata 0 to 4 in SELECT order: team_ovr,
                    // forwards_ovr, backs_ovr, scrum_ovr and lineout_ovr.
                    ui.dataTable[tabI].dataRow[n].floatdata[1] = System.Convert.ToSingle(dataRow[16].ToString());
                    ui.dataTable[tabI].dataRow[n].floatdata[2] = System.Convert.ToSingle(dataRow[17].ToString());
                    ui.dataTable[tabI].dataRow[n].floatdata[3] = System.Convert.ToSingle(dataRow[18].ToString());
                    ui.dataTable[tabI].dataRow[n].floatdata[4] = System.Convert.ToSingle(dataRow[19].ToString());
                    // The raw initial funds are kept as a number here. stringdata[2] below holds
                    // the formatted copy for display.
                    ui.dataTable[tabI].dataRow[n].floatdata[5] = System.Convert.ToSingle(dataRow[6].ToString());
                    // Flag colours go from columns 25 to 33 into floatdata 6 to 14, an offset of
                    // 19. They are ordered primary, secondary, tertiary, each as R, G, B, and the
                    // flag step groups them in threes.
                    ui.dataTable[tabI].dataRow[n].floatdata[6] = System.Convert.ToSingle(dataRow[25].ToString());
                    ui.dataTable[tabI].dataRow[n].floatdata[7] = System.Convert.ToSingle(dataRow[26].ToString());
                    ui.dataTable[tabI].dataRow[n].floatdata[8] = System.Convert.ToSingle(dataRow[27].ToString());
                    ui.dataTable[tabI].dataRow[n].floatdata[9] = System.Convert.ToSingle(dataRow[28].ToString());
                    ui.dataTable[tabI].dataRow[n].floatdata[10] = System.Convert.ToSingle(dataRow[29].ToString());
                    ui.dataTable[tabI].dataRow[n].floatdata[11] = System.Convert.ToSingle(dataRow[30].ToString());
                    ui.dataTable[tabI].dataRow[n].floatdata[12] = System.Convert.ToSingle(dataRow[31].ToString());
                    ui.dataTable[tabI].dataRow[n].floatdata[13] = System.Convert.ToSingle(dataRow[32].ToString());
                    ui.dataTable[tabI].dataRow[n].floatdata[14] = System.Convert.ToSingle(dataRow[33].ToString());

                    // City and name come from columns 4 and 5. The dropdown later joins them with
                    // a space, so "Port" and "Rovers" show as "Port Rovers".
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = dataRow[4].ToString();
                    ui.dataTable[tabI].dataRow[n].stringdata[1] = dataRow[5].ToString();

                    // init_funds is parsed again from column 6 into a local, which gives the same
                    // value as floatdata[5]. Only this copy is formatted.
                    float fsow = System.Convert.ToSingle(dataRow[6].ToString());
                    // floatToCurrencyString receives the funds and 2. Its text goes into
                    // stringdata[2], while floatdata[5] keeps the number.
                    ui.dataTable[tabI].dataRow[n].stringdata[2] = floatToCurrencyString(fsow, 2);
                    // Slots 3 to 5 start empty, so a team whose league, conference or division has
                    // no matching name shows nothing instead of a leftover string.
                    ui.dataTable[tabI].dataRow[n].stringdata[3] = string.Empty;
                    ui.dataTable[tabI].dataRow[n].stringdata[4] = string.Empty;
                    ui.dataTable[tabI].dataRow[n].stringdata[5] = string.Empty;
                    // Country is column 20 and is kept as text.
                    ui.dataTable[tabI].dataRow[n].stringdata[6] = dataRow[20].ToString();
                    // Slots 7 and 8 are set to empty so that none of the eleven strings is null.
                    ui.dataTable[tabI].dataRow[n].stringdata[7] = string.Empty;
                    ui.dataTable[tabI].dataRow[n].stringdata[8] = string.Empty;
                    // The flag file name from column 24 is joined onto the images path in the flag
                    // step.
                    ui.dataTable[tabI].dataRow[n].stringdata[9] = dataRow[24].ToString();

                    // The competition table is found by name rather than by a fixed index. If no
                    // table has that name, the index stays 0.
                    int allcompintdataindex = 0;
                    // The search runs again for each team but finds the same slot every time,
                    // because no table name changes inside the team loop.
                    for (j = 0; j < ui.dataTable.Length; j++)
                    {
                        // Table names are compared with ==, which is an exact, case-sensitive
                        // match.
                        if (ui.dataTable[j].name == "allcomps")
                        {
                            allcompintdataindex = j;
                            break;
                        }
                    }
                    for (j = 0; j < ui.dataTable[allcompintdataindex].numrows; j++)
                    {                      
                        // A team's competition name comes from matching its leagueID. With no
                        // match, stringdata[3] stays empty.
                        if (ui.dataTable[allcompintdataindex].dataRow[j].intdata[0] == ui.dataTable[tabI].dataRow[n].intdata[1])
                        {
                            // The first matching competition wins, because the break ends the
                            // scan.
                            ui.dataTable[tabI].dataRow[n].stringdata[3] = ui.dataTable[allcompintdataindex].dataRow[j].stringdata[0];
                            break;
                        }
                    }
                    // The conference table gets the same name search as the competition table. A
                    // miss leaves slot 0 as the table searched.
                    int allconfintdataindex = 0;
                    for (j = 0; j < ui.dataTable.Length; j++)
                    {
                        if (ui.dataTable[j].name == "allconferences")
                        {
                            allconfintdataindex = j;
                            break;
                        }
                    }
                    for (j = 0; j < ui.dataTable[allconfintdataindex].numrows; j++)
                    {
                       
                        // Conferences are matched on the league and conference id pair, not the
                        // conference id alone.
                        if (ui.dataTable[allconfintdataindex].dataRow[j].intdata[0] == ui.dataTable[tabI].dataRow[n].intdata[1] &&
                            ui.dataTable[allconfintdataindex].dataRow[j].intdata[1] == ui.dataTable[tabI].dataRow[n].intdata[2])
                        {
                            // For example, a team with league 2 and conference 3 takes the name of
                            // the conference row holding (2, 3). A row holding (1, 3) is passed
                            // over even though its conference id matches.
                            ui.dataTable[tabI].dataRow[n].stringdata[4] = ui.dataTable[allconfintdataindex].dataRow[j].stringdata[0];
                            break;
                        }
                    }

                    // The division table is found by name in the same way and also defaults to
                    // slot 0.
                    int divisionintdataindex = 0;
                    for (j = 0; j < ui.dataTable.Length; j++)
                    {
                        if (ui.dataTable[j].name == "alldivisions")
                        {
                            divisionintdataindex = j;
                            break;
                        }
                    }
                    for (j = 0; j < ui.dataTable[divisionintdataindex].numrows; j++)
                    {

                        // Divisions are matched on all three ids: league, conference and division.
                        if (ui.dataTable[divisionintdataindex].dataRow[j].intdata[0] == ui.dataTable[tabI].dataRow[n].intdata[1] &&
                            ui.dataTable[divisionintdataindex].dataRow[j].intdata[1] == ui.dataTable[tabI].dataRow[n].intdata[2] &&
                            ui.dataTable[divisionintdataindex].dataRow[j].intdata[2] == ui.dataTable[tabI].dataRow[n].intdata[3])
                        {
                            // The first division that matches all three ids sets stringdata[5]. If
                            // none matches, it stays empty.
                            ui.dataTable[tabI].dataRow[n].stringdata[5] = ui.dataTable[divisionintdataindex].dataRow[j].stringdata[0];
                            break;
                        }
                    }
                    // As written, intdata[12] ends as 1 for every team and every team goes through
                    // the flag step below.
                    bool isHuman = false;
                    isHuman = true;
                    if (isHuman == true)
                    {
                        ui.dataTable[tabI].dataRow[n].intdata[12] = 1;
                    }
                    else
                    {
                        ui.dataTable[tabI].dataRow[n].intdata[12] = 0;
                    }                   
                    bool isUserTeam = false;
                    isUserTeam = true;
                    if (isUserTeam == true)
                    {
                        #region create team flag
                        // loadTeamLofoFromfile becomes true only when a file load completes, and
                        // the generation step runs whenever it is still false.
                        bool loadTeamLofoFromfile = false;
                        // The path is built by plain concatenation, so currGamePath must already
                        // end with a separator for "images/" to land inside it.
                        string test = ui.currGamePath + "images/" + ui.dataTable[tabI].dataRow[n].stringdata[9];
                        // The flag is only taken from disk when flagfromfile is 1 and the file
                        // exists under the game path's images folder. Otherwise the flag is
                        // generated from style and colours below.
                        if (ui.dataTable[tabI].dataRow[n].intdata[15]==1 && System.IO.File.Exists(test))
                        {
                            loadTeamLofoFromfile = true;
                            // The full flag path is written to the Unity log for every team whose
                            // flag file exists.
                            UnityEngine.Debug.Log(test);
                            // WWW takes a URL, so the local path is given the file scheme prefix
                            // before loading.
                            string testObeString = "file:///";
                            // WWW loads asynchronously, so the main thread polls it. There are up
                            // to 100 sleeps of 1 ms, so entering the screen can stall for roughly
                            // a tenth of a second per team, or longer where sleep granularity is
                            // coarse. A load that is not done by then falls back to the generated
                            // flag.
                            WWW testObge = new WWW(testObeString + test);
                            int timeoutLimit = 100;
                            int timeelapsed = 0;
                            while (testObge.isDone == false && timeelapsed < timeoutLimit)
                            {
                                int increment = 1;
                                System.Threading.Thread.Sleep(increment);
                                timeelapsed = timeelapsed + increment;
                            }

                            // isDone is checked again because the wait loop can also end on the
                            // time limit. Only a finished load supplies the texture.
                            if (testObge.isDone==true)
                            {
                                // The texture from the finished request becomes the flag in slot
                                // 0.
                                ui.dataTable[tabI].dataRow[n].textures[0] = testObge.texture;
                            }
                            else
                            {
                                // Clearing the flag after a timeout sends this team into the
                                // generated-flag branch, so a flag is generated instead.
                                loadTeamLofoFromfile = false;
                            }
                        }
                       
                        
                        if (loadTeamLofoFromfile == false)
                        {                       
                            // flagstyle comes from intdata[14], which was read from column 22.
                            int flagstyle = ui.dataTable[tabI].dataRow[n].intdata[14];
                            // The stored RGB values go straight into Unity's Color, whose channels
                            // run from 0 to 1. Alpha is fixed at 1 so the flag is opaque.
                            Color primClr = new Color(ui.dataTable[tabI].dataRow[n].floatdata[6], 
                                                  ui.dataTable[tabI].dataRow[n].floatdata[7],
                                                  ui.dataTable[tabI].dataRow[n].floatdata[8], 1f);
                            // The secondary colour uses floatdata 9 to 11 and the tertiary colour
                            // uses 12 to 14. Both are opaque, like the primary colour.
                            Color secClr = new Color(ui.dataTable[tabI].dataRow[n].floatdata[9],
                                                 ui.dataTable[tabI].dataRow[n].floatdata[10],
                                                 ui.dataTable[tabI].dataRow[n].floatdata[11], 1f);
                            Color tertClr = new Color(ui.dataTable[tabI].dataRow[n].floatdata[12],
                                                  ui.dataTable[tabI].dataRow[n].floatdata[13],
                                                  ui.dataTable[tabI].dataRow[n].floatdata[14], 1f);
                            // The generated texture goes into slot 0, the same slot a file flag
                            // uses, so the flag sits in slot 0 either way.
                            ui.dataTable[tabI].dataRow[n].textures[0] = GenerateTeamFlag(flagstyle, primClr, secClr, tertClr, true);
                        }
                        #endregion create team flag
                    }//if (isUserTeam == true)
                }

                // By default the list opens on the user's team. If that team is not in the result
                // set, the selection stays on row 0.
                for (n = 0; n < ui.dataTable[tabI].numrows; n++)
                {
                    // userTeamID is compared with the teamid in intdata[0], and the break keeps
                    // the first match.
                    if (ui.dataTable[tabI].dataRow[n].intdata[0] == ui.userTeamID)                  
                    {
                        ui.dataTable[tabI].selectedRow = n;
                        break;
                    }
                }

                // A pending forced refresh overrides the user-team default with the row saved
                // before the refresh. It is cleared first so it applies only once. The saved index
                // must still be within this freshly queried list, since the list is rebuilt from
                // the database each time.
                if (ui.statsPageForceDBUpdate == true)
                { 
                    ui.statsPageForceDBUpdate = false;
                    ui.dataTable[tabI].selectedRow = ui.statsPageForceDBUpdateTeamRowIndex;
                }
            }//if (results.Count > 0)
            //******************************************
            // get all info for current team selected
            //******************************************
            index = 0;
            // Table 0 is reset before loading. A selectedRow of -1 marks it as empty until players
            // are read.
            ui.playerTable[index].name = "playertablestats"; ;
            ui.playerTable[index].numPlayers = 0;
            ui.playerTable[index].selectedRow = -1;
            int disTablePos = 0;
            // If no table is named "displayteams", slot 0 is used.
            for (int p = 0; p < ui.dataTable.Length; p++)
            {
                // After a successful team load this finds slot 3, because that is where the name
                // was set.
                if (ui.dataTable[p].name == "displayteams")
                {
                    disTablePos = p;
                    break;
                }
            }
            // Players are loaded and the copy table is built only when the team list has rows.
            // Otherwise table 0 stays empty from the reset above and table 1 is not touched.
            if (ui.dataTable[disTablePos].numrows > 0)
			{
                // strwhere holds the whole filter, "teamid = " plus the selected team's id and a
                // trailing space. For team 7 the query ends "WHERE teamid = 7 ORDER BY surname;".
                string strwhere = string.Empty;
                // Only players of the selected team are loaded. The selected row must be a valid
                // index into the display list, otherwise this throws before any player is read.
                strwhere = "teamid = " + ui.dataTable[disTablePos].dataRow[ui.dataTable[disTablePos].selectedRow].intdata[0].ToString() + " ";
				
			// The column order of this SELECT is the contract for every dataRow index below.
			// Columns 0 to 4 are identity, 5 to 33 current attributes, 34 to 62 their INIT values,
			// 63 to 83 rating, contract, training and role ratings, 84 to 101 looks, and 270 to
			// 278 training fractions, image file and injury. Four stat blocks of 42 columns each
			// follow the looks: current season (102 to 143), all seasons (144 to 185),
			// international (186 to 227) and single game high (228 to 269). Adding or moving a
			// column means shifting every index after it.
			strSQL = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining FROM players WHERE " + strwhere + "ORDER BY surname;";
            results = new ArrayList();
			// Rows come back ordered by surname. That order fixes the order of table 0 and,
			// through the copy further down, of table 1.
			results = ui.db.BasicQueryReturnArrayList(strSQL);
                // With no players, numPlayers stays 0 and selectedRow stays -1, so code reading
                // table 0 has to check the count first.
                if (results.Count > 0)
                {
                    // numPlayers, the array length and the loop bound all come from results.Count,
                    // so they always agree.
                    ui.playerTable[index].numPlayers = results.Count;
                    ui.playerTable[index].players = new playerData[ui.playerTable[index].numPlayers];
                    // selectedRow becomes 0 only once at least one player is loaded. The player
                    // card call later reads that row.
                    ui.playerTable[index].selectedRow = 0;
                    for (int p = 0; p < ui.playerTable[index].numPlayers; p++)
                    {
                        dataRow = new ArrayList();
                        // Each row holds 279 values, columns 0 to 278, and every index that
                        // follows depends on that layout.
                        dataRow = (ArrayList)results[p];
					 
					// The player ID from column 0 is the value the squad-slot pass compares
					// against the squad row ids.
					ui.playerTable[index].players[p].ID = System.Convert.ToInt32(dataRow[0].ToString());
                    // leagueTeamID holds the player's teamid, which is used later to look up the
                    // team's city and name.
                    ui.playerTable[index].players[p].leagueTeamID = System.Convert.ToInt32(dataRow[1].ToString()); 
                    ui.playerTable[index].players[p].firstname = dataRow[2].ToString();
                    ui.playerTable[index].players[p].lastname = dataRow[3].ToString();
                    // trycelebration is read as an integer.
                    ui.playerTable[index].players[p].trycelebration = System.Convert.ToInt32(dataRow[4].ToString());
                    // Age is the only current attribute parsed as Int32. Height through leadership
                    // are floats.
                    ui.playerTable[index].players[p].attributes.age = System.Convert.ToInt32(dataRow[5].ToString());
                    ui.playerTable[index].players[p].attributes.height = System.Convert.ToSingle(dataRow[6].ToString());
                    ui.playerTable[index].players[p].attributes.weight = System.Convert.ToSingle(dataRow[7].ToString());
                    ui.playerTable[index].players[p].attributes.speed = System.Convert.ToSingle(dataRow[8].ToString());
                    ui.playerTable[index].players[p].attributes.acceleration = System.Convert.ToSingle(dataRow[9].ToString());
                    ui.playerTable[index].players[p].attributes.awareness = System.Convert.ToSingle(dataRow[10].ToString());
                    ui.playerTable[index].players[p].attributes.discipline = System.Convert.ToSingle(dataRow[11].ToString());
                    ui.playerTable[index].players[p].attributes.fitness = System.Convert.ToSingle(dataRow[12].ToString());

                    ui.playerTable[index].players[p].attributes.tackling = System.Convert.ToSingle(dataRow[13].ToString());
                    ui.playerTable[index].players[p].attributes.agility = System.Convert.ToSingle(dataRow[14].ToString());
                    ui.playerTable[index].players[p].attributes.elusiveness = System.Convert.ToSingle(dataRow[15].ToString());
                    ui.playerTable[index].players[p].attributes.fend = System.Convert.ToSingle(dataRow[16].ToString());
                    ui.playerTable[index].players[p].attributes.breaktackle = System.Convert.ToSingle(dataRow[17].ToString());
                    ui.playerTable[index].players[p].attributes.strength = System.Convert.ToSingle(dataRow[18].ToString());
                    ui.playerTable[index].players[p].attributes.handling = System.Convert.ToSingle(dataRow[19].ToString());
                    ui.playerTable[index].players[p].attributes.highball = System.Convert.ToSingle(dataRow[20].ToString());

                    ui.playerTable[index].players[p].attributes.lineoutjumping = System.Convert.ToSingle(dataRow[21].ToString());
                    ui.playerTable[index].players[p].attributes.lineoutthrow = System.Convert.ToSingle(dataRow[22].ToString());
                    ui.playerTable[index].players[p].attributes.rucking = System.Convert.ToSingle(dataRow[23].ToString());
                    ui.playerTable[index].players[p].attributes.scrummaging = System.Convert.ToSingle(dataRow[24].ToString());
                    ui.playerTable[index].players[p].attributes.form = System.Convert.ToSingle(dataRow[25].ToString());
                    ui.playerTable[index].players[p].attributes.passing = System.Convert.ToSingle(dataRow[26].ToString());
                    ui.playerTable[index].players[p].attributes.kicking = System.Convert.ToSingle(dataRow[27].ToString());
                    ui.playerTable[index].players[p].attributes.goalkicking = System.Convert.ToSingle(dataRow[28].ToString());

                    ui.playerTable[index].players[p].attributes.finesse = System.Convert.ToSingle(dataRow[29].ToString());
                    // injury here is an attribute read as a float from column 30. It is separate
                    // from injurytype and injuryweeksremaining, which come at the very end of the
                    // row.
                    ui.playerTable[index].players[p].attributes.injury = System.Convert.ToSingle(dataRow[30].ToString());
                    ui.playerTable[index].players[p].attributes.offloads = System.Convert.ToSingle(dataRow[31].ToString());
                    ui.playerTable[index].players[p].attributes.bodyfat = System.Convert.ToSingle(dataRow[32].ToString());
                    ui.playerTable[index].players[p].attributes.leadership = System.Convert.ToSingle(dataRow[33].ToString());

                    // The INIT block repeats the current attributes 29 columns later, so each INIT
                    // field sits at its current column plus 29. For example, speed is column 8 and
                    // speedINIT is column 37. Age is again the only integer.
                    ui.playerTable[index].players[p].attributesInit.age = System.Convert.ToInt32(dataRow[34].ToString());
                    ui.playerTable[index].players[p].attributesInit.height = System.Convert.ToSingle(dataRow[35].ToString());
                    ui.playerTable[index].players[p].attributesInit.weight = System.Convert.ToSingle(dataRow[36].ToString());
                    ui.playerTable[index].players[p].attributesInit.speed = System.Convert.ToSingle(dataRow[37].ToString());
                    ui.playerTable[index].players[p].attributesInit.acceleration = System.Convert.ToSingle(dataRow[38].ToString());
                    ui.playerTable[index].players[p].attributesInit.awareness = System.Convert.ToSingle(dataRow[39].ToString());
                    ui.playerTable[index].players[p].attributesInit.discipline = System.Convert.ToSingle(dataRow[40].ToString());
                    ui.playerTable[index].players[p].attributesInit.fitness = System.Convert.ToSingle(dataRow[41].ToString());

                    ui.playerTable[index].players[p].attributesInit.tackling = System.Convert.ToSingle(dataRow[42].ToString());
                    ui.playerTable[index].players[p].attributesInit.agility = System.Convert.ToSingle(dataRow[43].ToString());
                    ui.playerTable[index].players[p].attributesInit.elusiveness = System.Convert.ToSingle(dataRow[44].ToString());
                    ui.playerTable[index].players[p].attributesInit.fend = System.Convert.ToSingle(dataRow[45].ToString());
                    ui.playerTable[index].players[p].attributesInit.breaktackle = System.Convert.ToSingle(dataRow[46].ToString());
                    ui.playerTable[index].players[p].attributesInit.strength = System.Convert.ToSingle(dataRow[47].ToString());
                    ui.playerTable[index].players[p].attributesInit.handling = System.Convert.ToSingle(dataRow[48].ToString());
                    ui.playerTable[index].players[p].attributesInit.highball = System.Convert.ToSingle(dataRow[49].ToString());

                    ui.playerTable[index].players[p].attributesInit.lineoutjumping = System.Convert.ToSingle(dataRow[50].ToString());
                    ui.playerTable[index].players[p].attributesInit.lineoutthrow = System.Convert.ToSingle(dataRow[51].ToString());
                    ui.playerTable[index].players[p].attributesInit.rucking = System.Convert.ToSingle(dataRow[52].ToString());
                    ui.playerTable[index].players[p].attributesInit.scrummaging = System.Convert.ToSingle(dataRow[53].ToString());
                    ui.playerTable[index].players[p].attributesInit.form = System.Convert.ToSingle(dataRow[54].ToString());
                    ui.playerTable[index].players[p].attributesInit.passing = System.Convert.ToSingle(dataRow[55].ToString());
                    ui.playerTable[index].players[p].attributesInit.kicking = System.Convert.ToSingle(dataRow[56].ToString());
                    ui.playerTable[index].players[p].attributesInit.goalkicking = System.Convert.ToSingle(dataRow[57].ToString());

                    ui.playerTable[index].players[p].attributesInit.finesse = System.Convert.ToSingle(dataRow[58].ToString());
                    ui.playerTable[index].players[p].attributesInit.injury = System.Convert.ToSingle(dataRow[59].ToString());
                    ui.playerTable[index].players[p].attributesInit.offloads = System.Convert.ToSingle(dataRow[60].ToString());
                    ui.playerTable[index].players[p].attributesInit.bodyfat = System.Convert.ToSingle(dataRow[61].ToString());
                    ui.playerTable[index].players[p].attributesInit.leadership = System.Convert.ToSingle(dataRow[62].ToString());


                    // ovr opens the block after the INIT values at column 63, right after
                    // leadershipINIT at column 62.
                    ui.playerTable[index].players[p].ovr = System.Convert.ToSingle(dataRow[63].ToString());

                    // emv is a float, and country, read next, is kept as text.
                    ui.playerTable[index].players[p].emv = System.Convert.ToSingle(dataRow[64].ToString());
                    ui.playerTable[index].players[p].country = dataRow[65].ToString();
                    // reitrementAge is an integer from column 66.
                    ui.playerTable[index].players[p].reitrementAge = System.Convert.ToInt32(dataRow[66].ToString());

                    // prefposID is read from column 67 as an integer.
                    ui.playerTable[index].players[p].prefposID = System.Convert.ToInt32(dataRow[67].ToString());
                    // The contract setting and the weeks remaining are integers from columns 68
                    // and 69.
                    ui.playerTable[index].players[p].contractrenewsetting = System.Convert.ToInt32(dataRow[68].ToString());
                    ui.playerTable[index].players[p].contractweeksremaining = System.Convert.ToInt32(dataRow[69].ToString());

                    // The four training settings come from columns 70 to 73 in SELECT order:
                    // physical, skill, focus and weight.
                    ui.playerTable[index].players[p].physicaltrainingsetting = System.Convert.ToInt32(dataRow[70].ToString());
                    ui.playerTable[index].players[p].skilltrainingsetting = System.Convert.ToInt32(dataRow[71].ToString());
                    ui.playerTable[index].players[p].focustrainingsetting = System.Convert.ToInt32(dataRow[72].ToString());
                    ui.playerTable[index].players[p].weighttrainingsetting = System.Convert.ToInt32(dataRow[73].ToString());
                    // weeklypay is a float, so it goes through the same culture-dependent parse as
                    // the other decimal columns.
                    ui.playerTable[index].players[p].weeklypay = System.Convert.ToSingle(dataRow[74].ToString());

                    // listedfortransfer is read as an integer from column 75.
                    ui.playerTable[index].players[p].listedfortransfer = System.Convert.ToInt32(dataRow[75].ToString());

                    // The eight role ratings fill columns 76 to 83 in SELECT order, from
                    // spaceAttackOVR to lineoutOVR.
                    ui.playerTable[index].players[p].spaceAttackOVR = System.Convert.ToSingle(dataRow[76].ToString());
                    ui.playerTable[index].players[p].powerAttackOVR = System.Convert.ToSingle(dataRow[77].ToString());
                    ui.playerTable[index].players[p].defenseOVR = System.Convert.ToSingle(dataRow[78].ToString());
                    ui.playerTable[index].players[p].playmakerOVR = System.Convert.ToSingle(dataRow[79].ToString());
                    ui.playerTable[index].players[p].superbootOVR = System.Convert.ToSingle(dataRow[80].ToString());
                    ui.playerTable[index].players[p].ruckOVR = System.Convert.ToSingle(dataRow[81].ToString());
                    ui.playerTable[index].players[p].scrumOVR = System.Convert.ToSingle(dataRow[82].ToString());
                    ui.playerTable[index].players[p].lineoutOVR = System.Convert.ToSingle(dataRow[83].ToString());

                    // The looks block starts at column 84. Most of its values are integers, while
                    // the three vertical position values at columns 88, 92 and 95 are floats.
                    ui.playerTable[index].players[p].appearance.skinColor = System.Convert.ToInt32(dataRow[84].ToString());
                    ui.playerTable[index].players[p].appearance.baseNum = System.Convert.ToInt32(dataRow[85].ToString());
                    ui.playerTable[index].players[p].appearance.face = System.Convert.ToInt32(dataRow[86].ToString());

                    ui.playerTable[index].players[p].appearance.lips = System.Convert.ToInt32(dataRow[87].ToString());
                    ui.playerTable[index].players[p].appearance.lipsPosVert = System.Convert.ToSingle(dataRow[88].ToString());

                    ui.playerTable[index].players[p].appearance.ears = System.Convert.ToInt32(dataRow[89].ToString());

                    ui.playerTable[index].players[p].appearance.eyeColor = System.Convert.ToInt32(dataRow[90].ToString());
                    ui.playerTable[index].players[p].appearance.eyes = System.Convert.ToInt32(dataRow[91].ToString());
                    ui.playerTable[index].players[p].appearance.eyesPosVert = System.Convert.ToSingle(dataRow[92].ToString());

                    ui.playerTable[index].players[p].appearance.eyebrows = System.Convert.ToInt32(dataRow[93].ToString());

                    ui.playerTable[index].players[p].appearance.nose = System.Convert.ToInt32(dataRow[94].ToString());
                    ui.playerTable[index].players[p].appearance.nosePosVert = System.Convert.ToSingle(dataRow[95].ToString());

                    ui.playerTable[index].players[p].appearance.hasHair = System.Convert.ToInt32(dataRow[96].ToString());
                    ui.playerTable[index].players[p].appearance.hairColor = System.Convert.ToInt32(dataRow[97].ToString());
                    ui.playerTable[index].players[p].appearance.hair = System.Convert.ToInt32(dataRow[98].ToString());

                    ui.playerTable[index].players[p].appearance.wrinkles = System.Convert.ToInt32(dataRow[99].ToString());
                    ui.playerTable[index].players[p].appearance.stubble = System.Convert.ToInt32(dataRow[100].ToString());
                    // beard in column 101 closes the looks block, and the first stat block starts
                    // at column 102.
                    ui.playerTable[index].players[p].appearance.beard = System.Convert.ToInt32(dataRow[101].ToString());

                    // Each stat block reads its 42 columns in the same order: P, MIN, CR, RM, DB
                    // and so on up to PR. RM is read as Int32 and PR as a float. The rest go
                    // through Convert.ToUInt16, which throws OverflowException for anything
                    // outside 0 to 65535 (for example -1 or 70000) and FormatException for a
                    // non-numeric string. A single bad cell stops the whole screen from loading.
                    ui.playerTable[index].players[p].statsCurrSeason.P = System.Convert.ToUInt16(dataRow[102].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.MIN = System.Convert.ToUInt16(dataRow[103].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.CR = System.Convert.ToUInt16(dataRow[104].ToString());
                    // Because RM is an Int32, a running metres value such as 70000 or a negative
                    // value loads here, where the same value in a UInt16 field would throw.
                    ui.playerTable[index].players[p].statsCurrSeason.RM = System.Convert.ToInt32(dataRow[105].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.DB = System.Convert.ToUInt16(dataRow[106].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.T = System.Convert.ToUInt16(dataRow[107].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.TM = System.Convert.ToUInt16(dataRow[108].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.TA = System.Convert.ToUInt16(dataRow[109].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.PO = System.Convert.ToUInt16(dataRow[110].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.PT = System.Convert.ToUInt16(dataRow[111].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.IT = System.Convert.ToUInt16(dataRow[112].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.FP = System.Convert.ToUInt16(dataRow[113].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.O = System.Convert.ToUInt16(dataRow[114].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.RJ = System.Convert.ToUInt16(dataRow[115].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.RJQ = System.Convert.ToUInt16(dataRow[116].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.TF = System.Convert.ToUInt16(dataRow[117].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.TC = System.Convert.ToUInt16(dataRow[118].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.PF = System.Convert.ToUInt16(dataRow[119].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.PC = System.Convert.ToUInt16(dataRow[120].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.HE = System.Convert.ToUInt16(dataRow[121].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.CS = System.Convert.ToUInt16(dataRow[122].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.CA = System.Convert.ToUInt16(dataRow[123].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.PS = System.Convert.ToUInt16(dataRow[124].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.PA = System.Convert.ToUInt16(dataRow[125].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.DG = System.Convert.ToUInt16(dataRow[126].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.TR = System.Convert.ToUInt16(dataRow[127].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.A = System.Convert.ToUInt16(dataRow[128].ToString());
                    // A stat's column in a later block is its current-season column plus 42 per
                    // block, so PTS sits at columns 129, 171, 213 and 255.
                    ui.playerTable[index].players[p].statsCurrSeason.PTS = System.Convert.ToUInt16(dataRow[129].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.LJA = System.Convert.ToUInt16(dataRow[130].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.LJD = System.Convert.ToUInt16(dataRow[131].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.LTA = System.Convert.ToUInt16(dataRow[132].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.LTD = System.Convert.ToUInt16(dataRow[133].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.LCA = System.Convert.ToUInt16(dataRow[134].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.LCD = System.Convert.ToUInt16(dataRow[135].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.LHA = System.Convert.ToUInt16(dataRow[136].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.LHD = System.Convert.ToUInt16(dataRow[137].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.LTO = System.Convert.ToUInt16(dataRow[138].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.LT = System.Convert.ToUInt16(dataRow[139].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.NS = System.Convert.ToUInt16(dataRow[140].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.SPA = System.Convert.ToUInt16(dataRow[141].ToString());
                    ui.playerTable[index].players[p].statsCurrSeason.SPD = System.Convert.ToUInt16(dataRow[142].ToString());
                    // PR in column 143 closes the current-season block, which spans 143 - 102 + 1
                    // = 42 columns.
                    ui.playerTable[index].players[p].statsCurrSeason.PR = System.Convert.ToSingle(dataRow[143].ToString());

                    // This has the same 42-column layout as the current-season block, shifted by
                    // 42 (144 = 102 + 42).
                    ui.playerTable[index].players[p].statsAllSeasons.P = System.Convert.ToUInt16(dataRow[144].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.MIN = System.Convert.ToUInt16(dataRow[145].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.CR = System.Convert.ToUInt16(dataRow[146].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.RM = System.Convert.ToInt32(dataRow[147].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.DB = System.Convert.ToUInt16(dataRow[148].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.T = System.Convert.ToUInt16(dataRow[149].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.TM = System.Convert.ToUInt16(dataRow[150].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.TA = System.Convert.ToUInt16(dataRow[151].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.PO = System.Convert.ToUInt16(dataRow[152].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.PT = System.Convert.ToUInt16(dataRow[153].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.IT = System.Convert.ToUInt16(dataRow[154].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.FP = System.Convert.ToUInt16(dataRow[155].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.O = System.Convert.ToUInt16(dataRow[156].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.RJ = System.Convert.ToUInt16(dataRow[157].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.RJQ = System.Convert.ToUInt16(dataRow[158].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.TF = System.Convert.ToUInt16(dataRow[159].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.TC = System.Convert.ToUInt16(dataRow[160].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.PF = System.Convert.ToUInt16(dataRow[161].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.PC = System.Convert.ToUInt16(dataRow[162].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.HE = System.Convert.ToUInt16(dataRow[163].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.CS = System.Convert.ToUInt16(dataRow[164].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.CA = System.Convert.ToUInt16(dataRow[165].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.PS = System.Convert.ToUInt16(dataRow[166].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.PA = System.Convert.ToUInt16(dataRow[167].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.DG = System.Convert.ToUInt16(dataRow[168].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.TR = System.Convert.ToUInt16(dataRow[169].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.A = System.Convert.ToUInt16(dataRow[170].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.PTS = System.Convert.ToUInt16(dataRow[171].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.LJA = System.Convert.ToUInt16(dataRow[172].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.LJD = System.Convert.ToUInt16(dataRow[173].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.LTA = System.Convert.ToUInt16(dataRow[174].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.LTD = System.Convert.ToUInt16(dataRow[175].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.LCA = System.Convert.ToUInt16(dataRow[176].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.LCD = System.Convert.ToUInt16(dataRow[177].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.LHA = System.Convert.ToUInt16(dataRow[178].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.LHD = System.Convert.ToUInt16(dataRow[179].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.LTO = System.Convert.ToUInt16(dataRow[180].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.LT = System.Convert.ToUInt16(dataRow[181].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.NS = System.Convert.ToUInt16(dataRow[182].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.SPA = System.Convert.ToUInt16(dataRow[183].ToString());
                    ui.playerTable[index].players[p].statsAllSeasons.SPD = System.Convert.ToUInt16(dataRow[184].ToString());
                    // PR in column 185 ends the all-seasons block, and the international block
                    // starts at column 186.
                    ui.playerTable[index].players[p].statsAllSeasons.PR = System.Convert.ToSingle(dataRow[185].ToString());

                    // The same layout again at offset 186 (144 + 42). RM is Int32, PR is float and
                    // the rest are UInt16.
                    ui.playerTable[index].players[p].statsInternational.P = System.Convert.ToUInt16(dataRow[186].ToString());
                    ui.playerTable[index].players[p].statsInternational.MIN = System.Convert.ToUInt16(dataRow[187].ToString());
                    ui.playerTable[index].players[p].statsInternational.CR = System.Convert.ToUInt16(dataRow[188].ToString());
                    ui.playerTable[index].players[p].statsInternational.RM = System.Convert.ToInt32(dataRow[189].ToString());
                    ui.playerTable[index].players[p].statsInternational.DB = System.Convert.ToUInt16(dataRow[190].ToString());
                    ui.playerTable[index].players[p].statsInternational.T = System.Convert.ToUInt16(dataRow[191].ToString());
                    ui.playerTable[index].players[p].statsInternational.TM = System.Convert.ToUInt16(dataRow[192].ToString());
                    ui.playerTable[index].players[p].statsInternational.TA = System.Convert.ToUInt16(dataRow[193].ToString());
                    ui.playerTable[index].players[p].statsInternational.PO = System.Convert.ToUInt16(dataRow[194].ToString());
                    ui.playerTable[index].players[p].statsInternational.PT = System.Convert.ToUInt16(dataRow[195].ToString());
                    ui.playerTable[index].players[p].statsInternational.IT = System.Convert.ToUInt16(dataRow[196].ToString());
                    ui.playerTable[index].players[p].statsInternational.FP = System.Convert.ToUInt16(dataRow[197].ToString());
                    ui.playerTable[index].players[p].statsInternational.O = System.Convert.ToUInt16(dataRow[198].ToString());
                    ui.playerTable[index].players[p].statsInternational.RJ = System.Convert.ToUInt16(dataRow[199].ToString());
                    ui.playerTable[index].players[p].statsInternational.RJQ = System.Convert.ToUInt16(dataRow[200].ToString());
                    ui.playerTable[index].players[p].statsInternational.TF = System.Convert.ToUInt16(dataRow[201].ToString());
                    ui.playerTable[index].players[p].statsInternational.TC = System.Convert.ToUInt16(dataRow[202].ToString());
                    ui.playerTable[index].players[p].statsInternational.PF = System.Convert.ToUInt16(dataRow[203].ToString());
                    ui.playerTable[index].players[p].statsInternational.PC = System.Convert.ToUInt16(dataRow[204].ToString());
                    ui.playerTable[index].players[p].statsInternational.HE = System.Convert.ToUInt16(dataRow[205].ToString());
                    ui.playerTable[index].players[p].statsInternational.CS = System.Convert.ToUInt16(dataRow[206].ToString());
                    ui.playerTable[index].players[p].statsInternational.CA = System.Convert.ToUInt16(dataRow[207].ToString());
                    ui.playerTable[index].players[p].statsInternational.PS = System.Convert.ToUInt16(dataRow[208].ToString());
                    ui.playerTable[index].players[p].statsInternational.PA = System.Convert.ToUInt16(dataRow[209].ToString());
                    ui.playerTable[index].players[p].statsInternational.DG = System.Convert.ToUInt16(dataRow[210].ToString());
                    ui.playerTable[index].players[p].statsInternational.TR = System.Convert.ToUInt16(dataRow[211].ToString());
                    ui.playerTable[index].players[p].statsInternational.A = System.Convert.ToUInt16(dataRow[212].ToString());
                    ui.playerTable[index].players[p].statsInternational.PTS = System.Convert.ToUInt16(dataRow[213].ToString());
                    ui.playerTable[index].players[p].statsInternational.LJA = System.Convert.ToUInt16(dataRow[214].ToString());
                    ui.playerTable[index].players[p].statsInternational.LJD = System.Convert.ToUInt16(dataRow[215].ToString());
                    ui.playerTable[index].players[p].statsInternational.LTA = System.Convert.ToUInt16(dataRow[216].ToString());
                    ui.playerTable[index].players[p].statsInternational.LTD = System.Convert.ToUInt16(dataRow[217].ToString());
                    ui.playerTable[index].players[p].statsInternational.LCA = System.Convert.ToUInt16(dataRow[218].ToString());
                    ui.playerTable[index].players[p].statsInternational.LCD = System.Convert.ToUInt16(dataRow[219].ToString());
                    ui.playerTable[index].players[p].statsInternational.LHA = System.Convert.ToUInt16(dataRow[220].ToString());
                    ui.playerTable[index].players[p].statsInternational.LHD = System.Convert.ToUInt16(dataRow[221].ToString());
                    ui.playerTable[index].players[p].statsInternational.LTO = System.Convert.ToUInt16(dataRow[222].ToString());
                    ui.playerTable[index].players[p].statsInternational.LT = System.Convert.ToUInt16(dataRow[223].ToString());
                    ui.playerTable[index].players[p].statsInternational.NS = System.Convert.ToUInt16(dataRow[224].ToString());
                    ui.playerTable[index].players[p].statsInternational.SPA = System.Convert.ToUInt16(dataRow[225].ToString());
                    ui.playerTable[index].players[p].statsInternational.SPD = System.Convert.ToUInt16(dataRow[226].ToString());
                    // PR in column 227 ends the international block, and the single game high
                    // block begins at column 228.
                    ui.playerTable[index].players[p].statsInternational.PR = System.Convert.ToSingle(dataRow[227].ToString());

                    // The last stat block, at offset 228 (186 + 42). It ends at column 269, and
                    // the training fields continue from 270.
                    ui.playerTable[index].players[p].statsSingleGameHigh.P = System.Convert.ToUInt16(dataRow[228].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.MIN = System.Convert.ToUInt16(dataRow[229].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.CR = System.Convert.ToUInt16(dataRow[230].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.RM = System.Convert.ToInt32(dataRow[231].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.DB = System.Convert.ToUInt16(dataRow[232].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.T = System.Convert.ToUInt16(dataRow[233].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.TM = System.Convert.ToUInt16(dataRow[234].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.TA = System.Convert.ToUInt16(dataRow[235].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.PO = System.Convert.ToUInt16(dataRow[236].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.PT = System.Convert.ToUInt16(dataRow[237].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.IT = System.Convert.ToUInt16(dataRow[238].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.FP = System.Convert.ToUInt16(dataRow[239].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.O = System.Convert.ToUInt16(dataRow[240].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.RJ = System.Convert.ToUInt16(dataRow[241].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.RJQ = System.Convert.ToUInt16(dataRow[242].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.TF = System.Convert.ToUInt16(dataRow[243].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.TC = System.Convert.ToUInt16(dataRow[244].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.PF = System.Convert.ToUInt16(dataRow[245].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.PC = System.Convert.ToUInt16(dataRow[246].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.HE = System.Convert.ToUInt16(dataRow[247].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.CS = System.Convert.ToUInt16(dataRow[248].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.CA = System.Convert.ToUInt16(dataRow[249].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.PS = System.Convert.ToUInt16(dataRow[250].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.PA = System.Convert.ToUInt16(dataRow[251].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.DG = System.Convert.ToUInt16(dataRow[252].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.TR = System.Convert.ToUInt16(dataRow[253].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.A = System.Convert.ToUInt16(dataRow[254].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.PTS = System.Convert.ToUInt16(dataRow[255].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.LJA = System.Convert.ToUInt16(dataRow[256].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.LJD = System.Convert.ToUInt16(dataRow[257].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.LTA = System.Convert.ToUInt16(dataRow[258].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.LTD = System.Convert.ToUInt16(dataRow[259].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.LCA = System.Convert.ToUInt16(dataRow[260].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.LCD = System.Convert.ToUInt16(dataRow[261].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.LHA = System.Convert.ToUInt16(dataRow[262].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.LHD = System.Convert.ToUInt16(dataRow[263].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.LTO = System.Convert.ToUInt16(dataRow[264].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.LT = System.Convert.ToUInt16(dataRow[265].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.NS = System.Convert.ToUInt16(dataRow[266].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.SPA = System.Convert.ToUInt16(dataRow[267].ToString());
                    ui.playerTable[index].players[p].statsSingleGameHigh.SPD = System.Convert.ToUInt16(dataRow[268].ToString());
                    // PR in column 269 is the last stat column of the row.
                    ui.playerTable[index].players[p].statsSingleGameHigh.PR = System.Convert.ToSingle(dataRow[269].ToString());

                    // The two training fractions are floats from columns 270 and 271.
                    ui.playerTable[index].players[p].uniqueTrainingFracPhysAtt = System.Convert.ToSingle(dataRow[270].ToString());
                    ui.playerTable[index].players[p].uniqueTrainingFracSkills = System.Convert.ToSingle(dataRow[271].ToString());
                    // Each previous gain is a float followed by its setting as an integer:
                    // physical in columns 272 and 273, skill in columns 274 and 275.
                    ui.playerTable[index].players[p].physicalpreviousgain = System.Convert.ToSingle(dataRow[272].ToString());
                    ui.playerTable[index].players[p].physicalpreviousgainSetting = System.Convert.ToInt32(dataRow[273].ToString());
                    ui.playerTable[index].players[p].skillpreviousgain = System.Convert.ToSingle(dataRow[274].ToString());
                    ui.playerTable[index].players[p].skillpreviousgainSetting = System.Convert.ToInt32(dataRow[275].ToString());

                    // The image file name selects a prebuilt avatar from Resources further down.
                    ui.playerTable[index].players[p].player_image_file = dataRow[276].ToString();
                    // injurytype is an integer, but injuryweeksremaining is parsed as a float, so
                    // fractional weeks are kept.
                    ui.playerTable[index].players[p].injurytype = System.Convert.ToInt32(dataRow[277].ToString());
                    ui.playerTable[index].players[p].injuryweeksremaining = System.Convert.ToSingle(dataRow[278].ToString());

                    // Each player gets two new five-element int arrays set to zero, so no scratch
                    // values from an earlier visit carry over. n is reused here as the counter,
                    // and the option loops further down set it again before use.
                    ui.playerTable[index].players[p].tempintarray1 = new int[5];
                    for (n = 0; n < ui.playerTable[index].players[p].tempintarray1.Length; n++)
                    {
                        ui.playerTable[index].players[p].tempintarray1[n] = 0;
                    }
                    ui.playerTable[index].players[p].tempintarray2 = new int[5];
                    for (n = 0; n < ui.playerTable[index].players[p].tempintarray2.Length; n++)
                    {
                        ui.playerTable[index].players[p].tempintarray2[n] = 0;
                    }
                    // Both strings start empty, so they are never null even when the team lookup
                    // finds nothing.
                    ui.playerTable[index].players[p].leagueteamcity=string.Empty;
                    ui.playerTable[index].players[p].leagueteamname=string.Empty;
                    
                    // Every player here was selected by the same teamid, so this lookup returns
                    // the same city and name for each of them. Ids of 0 or below leave both
                    // strings empty.
                    if (ui.playerTable[index].players[p].leagueTeamID > 0)
                    {
                        // One extra query runs per player, so a squad of 30 adds 30 queries to
                        // screen entry.
                        string strTemSQL = "SELECT teamcity, teamname FROM teams WHERE teamid = " +
                        ui.playerTable[index].players[p].leagueTeamID.ToString() + ";";
                        ArrayList ResultsTemp = new ArrayList();
                        ResultsTemp = ui.db.BasicQueryReturnArrayList(strTemSQL);
                        // If no team row matches, both strings stay empty.
                        if (ResultsTemp.Count > 0)
                        {
                            ArrayList dRow = new ArrayList();
                            dRow = (ArrayList)ResultsTemp[0];
                            // teamcity and teamname are columns 0 and 1 of this small query.
                            ui.playerTable[index].players[p].leagueteamcity = dRow[0].ToString();
                            ui.playerTable[index].players[p].leagueteamname = dRow[1].ToString();
                        }
                    }

                    // Dropping the old avatar reference before unloading lets the texture from the
                    // previous visit be released.
                    ui.playerTable[index].players[p].player_avatar = null;
                    // UnloadUnusedAssets is called once for every loaded player.
                    Resources.UnloadUnusedAssets();

                    // Prefer a prebuilt 150x150 image from Resources named by player_image_file.
                    // Only when none exists is an avatar generated. Generation reads the player
                    // record, so it has to stay after all looks fields above are filled.
                    bool GenerateAvatarOnly = false;
                    GenerateAvatarOnly = true;
                    if (GenerateAvatarOnly == true)
                    {
                        // The path is "playerimages/150x150/" plus the image file name. A null
                        // result means no such resource, and the as cast gives null for a resource
                        // that is not a Texture2D.
                        if (Resources.Load("playerimages/150x150/"+ui.playerTable[index].players[p].player_image_file)!=null)
                        {
                            ui.playerTable[index].players[p].player_avatar = Resources.Load("playerimages/150x150/" + 
                            ui.playerTable[index].players[p].player_image_file) as Texture2D;
                        }
                        else
                        { 
                            // GenerateAvatarTexNew receives the filled player record, including
                            // the looks fields from columns 84 to 101.
                            ui.playerTable[index].players[p].player_avatar = GenerateAvatarTexNew(ui.playerTable[index].players[p]);
                        }
                    }

                }//for (int p = 0; p < ui.playerTable[index].numPlayers; p++)
            }//if (results.Count > 0)

                // This block runs whenever the display list has rows, even if no players came
                // back. The second table then holds the same players in the same surname order as
                // table 0, and its length always matches numPlayers.
                int secIndex = 1;

                // "playertablestatsOrig" is the name the squad-slot pass searches for.
                ui.playerTable[secIndex].name = "playertablestatsOrig"; ;
                // The copy gets the same player count and its own new array on every entry.
                ui.playerTable[secIndex].numPlayers = ui.playerTable[index].numPlayers;
                ui.playerTable[secIndex].players = new playerData[ui.playerTable[index].numPlayers];

                for (int p = 0; p < ui.playerTable[index].numPlayers; p++)
                {
                    // Element p of the copy is taken from element p of table 0, so both tables
                    // hold the same player at the same index. The squad slots are copied across
                    // separately later, because they are set after this point.
                    ui.playerTable[secIndex].players[p] = ui.playerTable[index].players[p];
                }
            }//if (ui.dataTable[disTablePos].numrows > 0)
            // sort by options for players along the top of the player stats page
            tabI = 4;
            // "seasonStatsSel" names the season selector, which lives in slot 4.
            ui.dataTable[tabI].name = "seasonStatsSel";
            // Rows are created only for n = 0 and 1, so the season selector offers ids 1 (current
            // season) and 2 (all seasons).
            ui.dataTable[tabI].numrows = 2;
            // The season selector always opens on row 0, the current season.
            ui.dataTable[tabI].selectedRow = 0;
            ui.dataTable[tabI].dataRow = new tableRow[ui.dataTable[tabI].numrows];
            for (n = 0; n < ui.dataTable[tabI].numrows; n++)
            {
                // Each option has one int and one string: its id and its localised label.
                ui.dataTable[tabI].dataRow[n].intdata = new int[1];
                ui.dataTable[tabI].dataRow[n].stringdata = new string[1];

                if (n == 0)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 1;
                    // Labels are passed to getLocalisedString as English text, and its result is
                    // what the option shows.
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = getLocalisedString("Current season");
                }
                if (n == 1)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 2;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = getLocalisedString("All seasons");
                }
                if (n == 2)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 3;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = getLocalisedString("International");
                }
            }//for (n = 0; n < ui.dataTable[tabI].numrows; n++)
            tabI = 5;         
            // "sortbyoptions" is the name the sort reset further down searches for.
            ui.dataTable[tabI].name = "sortbyoptions";
            // The row count fixes which branches below take effect. Row n gets id n + 1 and a
            // label made of the stat abbreviation, a newline and the localised name. Ids from 3
            // onward follow the stat column order, with RMA placed between RM and DB.
            ui.dataTable[tabI].numrows = 44;
            // Row 0 is only the starting sort. The setup further down moves the selection to row
            // 1.
            ui.dataTable[tabI].selectedRow = 0;
            ui.dataTable[tabI].dataRow = new tableRow[ui.dataTable[tabI].numrows];
            for (n = 0; n < ui.dataTable[tabI].numrows; n++)
            {
                ui.dataTable[tabI].dataRow[n].intdata = new int[1];
                ui.dataTable[tabI].dataRow[n].stringdata = new string[1];

                // Each option id is one more than its row number, so row 0 has id 1 and row 43 has
                // id 44.
                if (n == 0)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 1;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = getLocalisedString("Alphabetical");
                }
                // Row 1, with id 2, is "Selected Position", the sort chosen on entry further down.
                if (n == 1)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 2;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = getLocalisedString("Selected Position");
                }
                // From row 2 on, each label is the stat abbreviation, a space and a newline, then
                // the localised name, for example "P \nGames played" before localising.
                if (n == 2)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 3;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "P \n" + getLocalisedString("Games played");
                }
                if (n == 3)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 4;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "MIN \n" + getLocalisedString("Minutes played");
                }
                if (n == 4)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 5;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "CR \n" + getLocalisedString("Carries");
                }
                if (n == 5)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 6;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "RM \n" + getLocalisedString("Running meters");
                }
                // Take stat k in the 42-column order with P as 0. Its id is k + 3 up to RM and k +
                // 4 from DB on, because RMA takes id 7. DB, with k = 4, gets id 8.
                if (n == 6)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 7;
                    // RMA has no column of its own in the players query. This row only names the
                    // option.
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "RMA \n" + getLocalisedString("Running meters per carry");
                }

                if (n == 7)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 8;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "DB \n" + getLocalisedString("Defenders beaten");
                }
                if (n == 8)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 9;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "T \n" + getLocalisedString("Tackles made");
                }
                if (n == 9)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 10;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "TM \n" + getLocalisedString("Tackles missed");
                }
                if (n == 10)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 11;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "TA \n" + getLocalisedString("Tackle assists");
                }

                if (n == 11)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 12;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "PO \n" + getLocalisedString("Passes on target");
                }
                if (n == 12)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 13;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "PT \n" + getLocalisedString("Passes thrown");
                }
                if (n == 13)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 14;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "IT \n" + getLocalisedString("Intercepts thrown");
                }
                if (n == 14)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 15;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "FP \n" + getLocalisedString("Forward passes");
                }
                if (n == 15)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 16;
                    // Offloads is stat 12 in column order, so the k + 4 rule gives it id 16.
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "O \n" + getLocalisedString("Offloads");
                }

                if (n == 16)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 17;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "RJ \n" + getLocalisedString("Rucks joined");
                }
                if (n == 17)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 18;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "RJQ \n" + getLocalisedString("Rucks joined quickly");
                }
                if (n == 18)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 19;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "TF \n" + getLocalisedString("Turnovers forced");
                }
                if (n == 19)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 20;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "TC \n" + getLocalisedString("Turnovers conceded");
                }
                if (n == 20)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 21;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "PF \n" + getLocalisedString("Penalties forced");
                }
                if (n == 21)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 22;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "PC \n" + getLocalisedString("Penalties conceded");
                }

                if (n == 22)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 23;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "HE \n" + getLocalisedString("Handling errors");
                }
                if (n == 23)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 24;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "CS \n" + getLocalisedString("Successful conversions");
                }
                if (n == 24)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 25;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "CA \n" + getLocalisedString("Attempted conversions");
                }
                if (n == 25)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 26;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "PS \n" + getLocalisedString("Successful penalty goals");
                }
                if (n == 26)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 27;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "PA \n" + getLocalisedString("Attempted penalty goals");
                }
                if (n == 27)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 28;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "DG \n" + getLocalisedString("Successful drop goals");
                }
                if (n == 28)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 29;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "TR \n" + getLocalisedString("Tries");
                }
                if (n == 29)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 30;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "A \n" + getLocalisedString("Try assists");
                }
                if (n == 30)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 31;
                    // PTS is stat 27 in column order, so it gets id 31.
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "PTS \n" + getLocalisedString("Points");
                }

                if (n == 31)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 32;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "LJA \n" + getLocalisedString("Lineout jumps attack");
                }
                if (n == 32)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 33;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "LJD \n" + getLocalisedString("Lineout jumps defence");
                }
                if (n == 33)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 34;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "LTA \n" + getLocalisedString("Lineout takes attack");
                }
                if (n == 34)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 35;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "LTD \n" + getLocalisedString("Lineout takes defence");
                }
                if (n == 35)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 36;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "LCA \n" + getLocalisedString("Lineout clean takes attack");
                }
                if (n == 36)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 37;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "LCD \n" + getLocalisedString("Lineout clean takes defence");
                }

                if (n == 37)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 38;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "LHA \n" + getLocalisedString("Lineout handling errors attack");
                }
                if (n == 38)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 39;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "LHD \n" + getLocalisedString("Lineout handling errors defence");
                }
                if (n == 39)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 40;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "LTO \n" + getLocalisedString("Lineout throws on target");
                }
                if (n == 40)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 41;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "LT \n" + getLocalisedString("Lineouts thrown");
                }
                if (n == 41)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 42;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "NS \n" + getLocalisedString("Not straight lineout throws");
                }
                if (n == 42)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 43;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "SPA \n" + getLocalisedString("Scrum penalties conceded attack");
                }
                if (n == 43)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 44;
                    // SPD is stat 40 and takes id 44 on row 43, the last row that the count of 44
                    // creates.
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "SPD \n" + getLocalisedString("Scrum penalties conceded defence");
                }
                if (n == 44)
                {
                    ui.dataTable[tabI].dataRow[n].intdata[0] = 45;
                    ui.dataTable[tabI].dataRow[n].stringdata[0] = "PR \n" + getLocalisedString("Performance rating");
                }
            }//for (n = 0; n < ui.dataTable[tabI].numrows; n++)
            // displayTeamTableInd starts at -1. If no table is named "displayteams", the reads
            // that follow use index -1 and throw IndexOutOfRangeException.
            int displayTeamTableInd = -1;
            for (int p = 0; p < ui.dataTable.Length; p++)
            {
                if (ui.dataTable[p].name == "displayteams")
                {
                    displayTeamTableInd = p;
                    break;
                }
            }
            // This relies on tabI being 5 from the sort options just above, which puts the squad
            // table in slot 6.
            tabI += 1;
            // This table has one row per displayed team and starts on the same selected row, so a
            // team row index works in both tables.
            ui.dataTable[tabI].name = "teamsselectedsquad";
            // The row count and selected row are copied from the team list, so a team's row index
            // is the same in both tables.
            ui.dataTable[tabI].numrows = ui.dataTable[displayTeamTableInd].numrows;
            ui.dataTable[tabI].selectedRow = ui.dataTable[displayTeamTableInd].selectedRow;
            // The new row array starts with null intdata in every row. Only rows with a
            // squadselection match get an array.
            ui.dataTable[tabI].dataRow = new tableRow[ui.dataTable[tabI].numrows];
            // One query runs per displayed team, so a list of 12 teams makes 12 squadselection
            // reads.
            for (n = 0; n < ui.dataTable[displayTeamTableInd].numrows; n++)
            {
                // Reads one selection row per displayed team, for the squad number stored in
                // intdata[32]. It gives 23 ids: captain, the fifteen starting positions and seven
                // reserves, copied in that order into intdata 0 to 22.
                strSQL = "SELECT captainID, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID," +
                " flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID" +
                " FROM squadselection WHERE teamid = " + ui.dataTable[displayTeamTableInd].dataRow[n].intdata[0].ToString() +
                " AND squadnum = " + ui.dataTable[displayTeamTableInd].dataRow[n].intdata[32].ToString().ToString() + "; ";
                results = new ArrayList();
                // Only the first result row is used, even if the query returns more than one.
                results = ui.db.BasicQueryReturnArrayList(strSQL);
                // With no squadselection row, this team's intdata stays unallocated. Code that
                // reads it later must cope with a null array for that row.
                if (results.Count > 0)
                {
                    dataRow = new ArrayList();
                    dataRow = (ArrayList)results[0];

                    // The 23 ids are copied in SELECT order: captain at 0, prop1 at 1, fullback at
                    // 15, and reserves res1 to res7 at 16 to 22.
                    ui.dataTable[tabI].dataRow[n].intdata = new int[23];
                    // captainID is stored at index 0, but the slot scan further down starts at 1
                    // and never reads it.
                    ui.dataTable[tabI].dataRow[n].intdata[0] = System.Convert.ToInt32(dataRow[0].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[1] = System.Convert.ToInt32(dataRow[1].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[2] = System.Convert.ToInt32(dataRow[2].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[3] = System.Convert.ToInt32(dataRow[3].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[4] = System.Convert.ToInt32(dataRow[4].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[5] = System.Convert.ToInt32(dataRow[5].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[6] = System.Convert.ToInt32(dataRow[6].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[7] = System.Convert.ToInt32(dataRow[7].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[8] = System.Convert.ToInt32(dataRow[8].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[9] = System.Convert.ToInt32(dataRow[9].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[10] = System.Convert.ToInt32(dataRow[10].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[11] = System.Convert.ToInt32(dataRow[11].ToString());

                    // Indexes 12 to 15 hold the inside centre, outside centre, second wing and
                    // fullback, completing the fifteen starting places.
                    ui.dataTable[tabI].dataRow[n].intdata[12] = System.Convert.ToInt32(dataRow[12].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[13] = System.Convert.ToInt32(dataRow[13].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[14] = System.Convert.ToInt32(dataRow[14].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[15] = System.Convert.ToInt32(dataRow[15].ToString());
                    // res1ID in column 16 is the first reserve.
                    ui.dataTable[tabI].dataRow[n].intdata[16] = System.Convert.ToInt32(dataRow[16].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[17] = System.Convert.ToInt32(dataRow[17].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[18] = System.Convert.ToInt32(dataRow[18].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[19] = System.Convert.ToInt32(dataRow[19].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[20] = System.Convert.ToInt32(dataRow[20].ToString());
                    ui.dataTable[tabI].dataRow[n].intdata[21] = System.Convert.ToInt32(dataRow[21].ToString());
                    // res7ID fills index 22, the highest index the slot scan reads.
                    ui.dataTable[tabI].dataRow[n].intdata[22] = System.Convert.ToInt32(dataRow[22].ToString());
                }//if (results.Count > 0)
            }//for (n=0;n<ui.dataTable[displayTeamTableInd].numrows;n++)
        
            #region update players tables to reflect selected team
            // Tables are found by name, not by slot number. Any lookup that fails leaves -1, and
            // indexing with it throws.
            int playersTableInd = -1;
            // The squad table normally sits in slot 6, but it is found by name either way.
            for (int n1 = 0; n1 < ui.dataTable.Length; n1++)
            {
                if (ui.dataTable[n1].name == "teamsselectedsquad")
                {
                    playersTableInd = n1;
                    break;
                }
            }
            // The team list gets its own name search here, with its own -1 default.
            int disTablePos1 = -1;
            for (int p = 0; p < ui.dataTable.Length; p++)
            {
                if (ui.dataTable[p].name == "displayteams")
                {
                    disTablePos1 = p;
                    break;
                }
            }
            // Table 0 gets its name on every entry, while the copy gets its name only when the
            // team list has rows.
            int pTablePos = -1;
            for (int p = 0; p < ui.playerTable.Length; p++)
            {
                if (ui.playerTable[p].name == "playertablestats")
                {
                    pTablePos = p;
                    break;
                }
            }
            int pTablePosOrig = -1;
            for (int p = 0; p < ui.playerTable.Length; p++)
            {
                if (ui.playerTable[p].name == "playertablestatsOrig")
                {
                    pTablePosOrig = p;
                    break;
                }
            }
            // Every player starts at -1 and gets a value only when found in the selected team's
            // squad row.
            for (int p = 0; p < ui.playerTable[pTablePos].numPlayers; p++)
            {
                // Resetting every player to -1 first clears any squad slot left from an earlier
                // visit.
                ui.playerTable[pTablePos].players[p].tempSquadPosInt = -1;

                // This keeps the squad table's selection on the same row as the team list, which
                // relies on both tables holding one row per team in the same order. It gives the
                // same value on every pass of the player loop.
                ui.dataTable[playersTableInd].selectedRow = ui.dataTable[disTablePos1].selectedRow;
                // selectedSeasonRow is the squad table row of the selected team, the same number
                // as the team list's selected row.
                int selectedSeasonRow = ui.dataTable[playersTableInd].selectedRow;
                // Index 0 of a squad row is the captain, so the scan starts at 1 and covers the 15
                // starting places (1 to 15) and the 7 reserves (16 to 22). Being captain never
                // gives a squad position. A player not found keeps -1. If the same ID sits in two
                // slots, the later slot wins, so a player in slots 4 and 18 ends with 18.
                for (int k = 1; k <= 22; k++)
                {
                    // A team with no squadselection row has null intdata. The null check then
                    // leaves every player of that team at -1.
                    if (ui.dataTable[playersTableInd].dataRow[selectedSeasonRow].intdata != null &&
                        ui.dataTable[playersTableInd].dataRow[selectedSeasonRow].intdata[k] ==
                        ui.playerTable[pTablePos].players[p].ID)
                    {
                        // For example, if a squad row holds player 501 at index 9, player 501 gets
                        // tempSquadPosInt 9.
                        ui.playerTable[pTablePos].players[p].tempSquadPosInt = k;
                    }
                }

                // The copy table was filled from table 0 index by index, so player p is the same
                // player in both. If either table is re-sorted before this point, the squad
                // positions land on the wrong players.
                ui.playerTable[pTablePosOrig].players[p].tempSquadPosInt=
                                ui.playerTable[pTablePos].players[p].tempSquadPosInt;
            }//for (int p = 0; p < ui.playerTable[pTablePos].numPlayers; p++)
            #endregion update players tables to reflect selected team

            // The sort is set to row 1 ("Selected Position"). The force flags make the list
            // re-sort and put the selection back on row 0 when it is next drawn.
            ui.forceSquadSelSortUpdate = true;
            // The sort table is found by name. A miss leaves -1, and the selectedRow write then
            // throws.
            int sortbyDRowIndex = -1;
            for (int p = 0; p < ui.dataTable.Length; p++)
            {
                if (ui.dataTable[p].name == "sortbyoptions")
                {
                    sortbyDRowIndex = p;
                    break;
                }
            }
            // Row 1, with id 2, is the "Selected Position" option.
            ui.dataTable[sortbyDRowIndex].selectedRow = 1;
            // This flag and forceSquadSelSortUpdate are both set only after the player tables and
            // squad slots are complete.
            ui.forcePlayerTableSelRowToZero = true;

            //******************************************
            // setup unity
            //******************************************
            GameObject.Find("UI/Canvas1/MainBGImage").SetActive(true);
            // GameObject.Find only returns active objects, so the background is activated before
            // its colour is read. Alpha is set back to 1 so the background is fully opaque on this
            // screen.
            Color tmpColor1 = GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color;
            // Only alpha changes. The image's RGB values stay as the scene set them.
            tmpColor1.a = 1;
            GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color = tmpColor1;
            GameObject.Find("UI/Canvas1/MainBGImage2").SetActive(true);
            // The other main panels are switched off, so the player statistics panel and the two
            // backgrounds are the ones left shown.
            GameObject.Find("UI/Canvas1/MainMenuPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/HomePanelRWC95").SetActive(false);
            GameObject.Find("UI/Canvas1/InboxPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/SquadSelectionPanel").SetActive(false);
            // The stats panel is activated before the lookups under panelPath below. Otherwise
            // Find would not see its children.
            GameObject.Find("UI/Canvas1/PlayerStatsPanel").SetActive(true);
            // The team statistics and top players panels are switched off, so only one of the
            // three statistics screens is visible at a time.
            GameObject.Find("UI/Canvas1/TeamStatsPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/TopPlayersStatsPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/PlayMatchPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/BSMPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/OptionsPanel").SetActive(false);
            // panelPath is the root of every menu text lookup, so those lookups resolve inside the
            // player statistics panel.
            string panelPath = "UI/Canvas1/PlayerStatsPanel";
            // Each menu button text is set through getLocalisedString on every entry, so a
            // language change shows the next time this screen opens.
            GameObject.Find(panelPath + "/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().text = getLocalisedString("Home");
            GameObject.Find(panelPath + "/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().text = getLocalisedString("Inbox");
            GameObject.Find(panelPath + "/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().text = getLocalisedString("Squad");
            GameObject.Find(panelPath + "/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Team Statistics");
            GameObject.Find(panelPath + "/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Player Statistics");
            GameObject.Find(panelPath + "/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Top Players");
            GameObject.Find(panelPath + "/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().text = getLocalisedString("Play Match");
            GameObject.Find(panelPath + "/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().text = getLocalisedString("Options");
            // Only English and French get a font size. Other languages keep whatever size the menu
            // texts already had.
            if (ui.lastSetLanguage == "english")
            {
                // English uses font size 26 for all eight menu texts.
                GameObject.Find(panelPath + "/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(panelPath + "/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(panelPath + "/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(panelPath + "/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(panelPath + "/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(panelPath + "/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(panelPath + "/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(panelPath + "/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().fontSize = 26;
            }
            if (ui.lastSetLanguage == "french")
            {
                // French uses size 18 for the same eight texts, smaller than the 26 used for
                // English.
                GameObject.Find(panelPath + "/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(panelPath + "/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(panelPath + "/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(panelPath + "/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(panelPath + "/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(panelPath + "/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(panelPath + "/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(panelPath + "/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().fontSize = 18;
            }
            // These fill the panel from the tables built above, so they must run after all
            // loading.
            populateLeftTeamOverlayImage();
            // The right overlay is filled after the left one. Both run only once the team and
            // player tables are complete.
            populateRightTeamOverlayImage();
            // The player list is filled from the loaded tables before the card.
            populateSquadPlayerListStats();
            // The card shows table 0's selected row. This expects at least one loaded player, so
            // that selectedRow is 0 and not -1.
            populatePlayerCardPlayerStatsPage(ui.playerTable[0].players[ui.playerTable[0].selectedRow]);
            //******************************************
            // player drop down
            //******************************************
            Dropdown Dropdown1 = GameObject.Find("UI/Canvas1/PlayerStatsPanel/PlayersPanel/TitlePanel/Dropdown").GetComponent<Dropdown>();
            // Clearing first keeps options from a previous visit from piling up in the dropdown.
            Dropdown1.ClearOptions();
            // sDropOptions collects one label per team.
            List<string> sDropOptions = new List<string>();
            // The index defaults to 0 if no table is named "displayteams".
            int displayTeamDataTableInd = 0;
            for (int p1 = 0; p1 < ui.dataTable.Length; p1++)
            {
                if (ui.dataTable[p1].name == "displayteams")
                {
                    displayTeamDataTableInd = p1;
                    // Options follow the display list's row order as "city name". Option index and
                    // team row index stay equal, and team selection relies on that.
                    for (int x = 0; x < ui.dataTable[p1].dataRow.Length; x++)
                    {
                        sDropOptions.Add(ui.dataTable[p1].dataRow[x].stringdata[0] +
                                          " " + ui.dataTable[p1].dataRow[x].stringdata[1]);
                    }
                    // Only the first table named "displayteams" supplies options.
                    break;
                }
            }
            // AddOptions appends the labels in list order, so option i is team row i.
            Dropdown1.AddOptions(sDropOptions);
            // In Unity UI, assigning a different value fires the dropdown's onValueChanged, so any
            // listener sees the selected team right away.
            Dropdown1.value = ui.dataTable[displayTeamDataTableInd].selectedRow;
            // A single forced collection after the many queries and textures of loading moves that
            // cost to screen entry.
            System.GC.Collect();
        }//if (ui.initialiseState == true)
        //******************************************
        // Handle all state changes
        //******************************************
        if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested == true)
        {
            //******************************************
            // if state not initialised then init state 
            //******************************************
            if (ui.popupDialogueEnabled == false)
            {
                // A state change waits while a popup is open. The screen is hidden and the next
                // state initialises itself.
                ui.currState = ui.requestedState;
                // initialiseState is left true for the next state. If that state is this screen
                // again, its loading block runs anew.
                ui.initialiseState = true;
                // Hidden on every exit, since the next screen activates only its own panel.
                GameObject.Find("UI/Canvas1/PlayerStatsPanel").SetActive(false);

                // For the custom popup, currState has already taken the requested state.
                // initialiseState is then cleared again, so that state does not initialise until
                // the popup ends. The popup timer restarts from zero.
                if (ui.inGameCustPopUpRequested == true)
                {
                    // The request flag is cleared first, so one request opens one popup.
                    ui.inGameCustPopUpRequested = false;
                    // Once popupDialogueEnabled is true, the outer check skips state changes, so a
                    // new requestedState waits until the flag is cleared.
                    ui.popupDialogueEnabled = true;
                    ui.initialisePopUp = true;
                    // popupID is set to 37 for this request, and initialisePopUp was set true just
                    // before it.
                    ui.popupID = 37;
                    // The count-up timer restarts at 0.0f for the popup.
                    ui.uiCountUpTimer = 0.0f;
                    ui.initialiseState = false;
                }//if (ui.inGameCustPopUpRequested==true)
            }//if (ui.popupDialogueEnabled==false)

        }//if (ui.currState != ui.requestedState ||  ui.inGameCustPopUpRequested==true)
    }//private void StatsPlayerScreen()
}

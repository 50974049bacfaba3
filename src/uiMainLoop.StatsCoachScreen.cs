/*
 * Draws the coach statistics screen inside the uiMainLoop GUI loop, loading its data from the game
 * database once per visit and redrawing from that cache on every later call. On the first call
 * after the state is entered, the code fills ui.dataTable. Slots 0 to 2 hold competitions,
 * conferences and divisions. Slot 3 holds one row per listed team, joined to those lookups, given
 * a flag or logo texture, and then filled with its coach's current-season, all-time and
 * international figures. Each later call only reads slot 3. It draws a header, one clickable row
 * per team, and, under the selected row, a two-column statistics panel that can switch between
 * totals and per-80-minute rates. At the end of every call the method hands control to
 * ui.requestedState or opens a popup, and sets ui.initialiseState so the next screen loads its own
 * data.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Security.Permissions;

public partial class uiMainLoop : MonoBehaviour
{
    /// <summary>
    /// Uses GUI.DrawTexture, GUI.Label and GUI.Button, so it must run inside Unity's immediate-mode
    /// GUI pass, where it is entered again for every GUI event. Because of that, all database work
    /// sits behind the initialiseState gate, and the rest of the body only draws and reacts to
    /// clicks. Its return value is nothing; its results are the shared ui fields it writes, above
    /// all ui.dataTable and the state-change fields at the end.
    /// </summary>
    private void StatsCoachScreen()
    {
        // The loading block runs once per visit. The flag is cleared first so every later event
        // skips straight to drawing. Only the state-change code at the bottom of this method sets
        // it back to true. Everything down to GC.Collect fills ui.dataTable, which the drawing
        // code then reads unchanged until the next visit.
        if (ui.initialiseState == true)
        {
            ui.initialiseState = false;
            // The unread-mail count is refreshed on entry, so the value shown in shared parts of
            // the screen matches the database at the moment the screen opens.
            ui.emailsTotUnread = getUnreadEmailCount();

            // In a live game the screen always shows the user's own league and overrides any
            // league browsed before. Otherwise ui.currLeagueID keeps its previous value. Either
            // way, this value decides which teams the teams query further down selects.
            if (ui.isLiveGame == true)
                ui.currLeagueID = ui.GRMuserLeagueID;

            ui.recentMessageID = 0;
            // Round and season are looked up after the live-game override, so they belong to the
            // league actually shown. The season number appears in the page header drawn later in
            // this method.
            ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
            ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);

            // Each visit starts in totals mode. The per-80-minute toggle button at the bottom of
            // the stats panel flips this field between events.
            ui.showStatsPer80min = false;

            // These two fixed indices set which entries of the two game menus count as selected
            // while this screen is showing.
            ui.menu1SelectedItemIndex = 5;
            ui.menu2SelectedItemIndex = 2;

            // The content height starts at the viewport height. The first draw pass then measures
            // the real height and stores it at the bottom of the method, so the scroll view has a
            // valid size from the very first event.
            ui.scrollViewVector = Vector2.zero;
            ui.uiTotContentRect.height = ui.uiRect.height;
            // Every data table's own scroll position is reset, not just this screen's, so no table
            // keeps an offset from a previous screen.
            for (int i = 0; i < ui.dataTable.Length; i++)
                ui.dataTable[i].scrollViewVector = Vector2.zero;

            // The player-card flags are reset on entry like the other shared ui fields.
            ui.flipPlayerCard = true;
            ui.canflipPlayerCard = true;

            // load data

            int k;
            // qRes receives a whole query result, one ArrayList per row. arrL is one row whose
            // items come in the exact column order of the SELECT text. Every arrL index used below
            // depends on that order, so adding or moving a column in a query means renumbering the
            // reads that follow it.
            ArrayList qRes;
            ArrayList arrL;
            string q;

            // tableindex records which dataTable slot the most recent block filled. A block whose
            // query returns no rows leaves both its slot and this variable untouched, so
            // tableindex keeps the last slot that was actually set.
            int tableindex = 0;

            // Fill the all comps table

            q = "SELECT leagueID, name FROM leaguedetials;";
            qRes = new ArrayList();
            qRes = ui.db.BasicQueryReturnArrayList(q);

            // Slot 0, named "allcomps", gets one row per league: intdata[0] is the leagueID,
            // intdata[1] is the constant 1, and stringdata[0] is the league name. The dataRow
            // array is allocated again on each visit, so rows from an earlier visit are dropped
            // rather than merged.
            if (qRes.Count > 0)
            {
                tableindex = 0;
                ui.dataTable[tableindex].name = "allcomps";
                ui.dataTable[tableindex].numrows = qRes.Count;
                ui.dataTable[tableindex].selectedRow = 0;
                ui.dataTable[tableindex].dataRow = new tableRow[ui.dataTable[tableindex].numrows];

                for (k = 0; k < qRes.Count; k++)
                {
                    arrL = new ArrayList();
                    arrL = (ArrayList)qRes[k];

                    ui.dataTable[tableindex].dataRow[k].intdata = new int[2];
                    ui.dataTable[tableindex].dataRow[k].stringdata = new string[1];

                    // Each value is turned into text and parsed with Convert.ToInt32. A
                    // non-numeric value throws a FormatException, which ends the load partway
                    // through, with this slot only partly filled.
                    ui.dataTable[tableindex].dataRow[k].intdata[0] = Convert.ToInt32(arrL[0].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[1] = 1;
                    ui.dataTable[tableindex].dataRow[k].stringdata[0] = arrL[1].ToString();
                }

                // The default selection is the row whose leagueID is 1. For example, leagues
                // returned in the order 3, 1, 2 give selectedRow 1. If no league has ID 1,
                // selectedRow stays at 0.
                for (k = 0; k < ui.dataTable[tableindex].numrows; k++)
                {
                    if (ui.dataTable[tableindex].dataRow[k].intdata[0] == 1)
                    {
                        ui.dataTable[tableindex].selectedRow = k;
                        break;
                    }
                }
            }





            // Fill the all conferences table

            q = "SELECT leagueID, conferenceID, name FROM conferencenames;";
            qRes = new ArrayList();
            qRes = ui.db.BasicQueryReturnArrayList(q);

            if (qRes.Count > 0)
            {
                // Slot 1, named "allconferences", keys each conference name by the pair (leagueID,
                // conferenceID) in intdata[0] and intdata[1], so the team rows below can look up
                // the name with both IDs.
                tableindex = 1;
                ui.dataTable[tableindex].name = "allconferences";
                ui.dataTable[tableindex].numrows = qRes.Count;
                ui.dataTable[tableindex].selectedRow = 0;
                ui.dataTable[tableindex].dataRow = new tableRow[ui.dataTable[tableindex].numrows];

                for (k = 0; k < qRes.Count; k++)
                {
                    arrL = new ArrayList();
                    arrL = (ArrayList)qRes[k];

                    ui.dataTable[tableindex].dataRow[k].intdata = new int[2];
                    ui.dataTable[tableindex].dataRow[k].stringdata = new string[1];

                    ui.dataTable[tableindex].dataRow[k].intdata[0] = Convert.ToInt32(arrL[0].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[1] = Convert.ToInt32(arrL[1].ToString());
                    ui.dataTable[tableindex].dataRow[k].stringdata[0] = arrL[2].ToString();
                }
            }

            // Fill the all div table

            q = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
            qRes = new ArrayList();
            qRes = ui.db.BasicQueryReturnArrayList(q);

            if (qRes.Count > 0)
            {
                // Slot 2, named "alldivisions", keys each division name by the triple (leagueID,
                // conferenceID, divisionID) in intdata[0..2], matching the three location IDs
                // stored on each team row.
                tableindex = 2;
                ui.dataTable[tableindex].name = "alldivisions";
                ui.dataTable[tableindex].numrows = qRes.Count;
                ui.dataTable[tableindex].selectedRow = 0;
                ui.dataTable[tableindex].dataRow = new tableRow[ui.dataTable[tableindex].numrows];

                for (k = 0; k < qRes.Count; k++)
                {
                    arrL = new ArrayList();
                    arrL = (ArrayList)qRes[k];

                    ui.dataTable[tableindex].dataRow[k].intdata = new int[3];
                    ui.dataTable[tableindex].dataRow[k].stringdata = new string[1];

                    ui.dataTable[tableindex].dataRow[k].intdata[0] = Convert.ToInt32(arrL[0].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[1] = Convert.ToInt32(arrL[1].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[2] = Convert.ToInt32(arrL[2].ToString());
                    ui.dataTable[tableindex].dataRow[k].stringdata[0] = arrL[3].ToString();
                }
            }

            // The teams query returns every team of the current league plus any team from any
            // league with at least one current-season title. Rows come sorted by leagueID and then
            // by city. For example, if league 2 is shown and leagues 1 and 3 each have a title
            // holder, the title holder of league 1 comes first, then league 2's teams by city,
            // then the title holder of league 3. Columns 0 to 50 are read below by position.
            q = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname," +
                " init_funds, stad_level, members_level, training_level, gym_level, scouting_level," +
                " academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr," +
                " country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB," +
                " stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem," +
                " academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, " +
                " training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, " +
                " marketing_alter_direction," +
                " team_logo_file FROM teams WHERE leagueID = " + ui.currLeagueID.ToString() +
                " OR currseas_titles > 0 ORDER BY leagueID, teamcity;";
            qRes = new ArrayList();
            qRes = ui.db.BasicQueryReturnArrayList(q);

            if (qRes.Count > 0)
            {
                // Slot 3, named "displayteamspluscoaches", is the only table the drawing code
                // reads. Its rows are listed on screen in the query's sort order.
                tableindex = 3;
                ui.dataTable[tableindex].name = "displayteamspluscoaches";
                ui.dataTable[tableindex].numrows = qRes.Count;
                ui.dataTable[tableindex].selectedRow = 0;
                ui.dataTable[tableindex].dataRow = new tableRow[ui.dataTable[tableindex].numrows];

                for (k = 0; k < qRes.Count; k++)
                {
                    arrL = new ArrayList();
                    arrL = (ArrayList)qRes[k];

                    // Layout of each team row. intdata slots 0 to 31 hold team fields and slots 32
                    // to 247 hold coach fields. floatdata holds ratings, funds and flag colours.
                    // stringdata holds names and file names. textures[0] is the flag and
                    // textures[1] is the logo.
                    ui.dataTable[tableindex].dataRow[k].intdata = new int[248];
                    ui.dataTable[tableindex].dataRow[k].floatdata = new float[15];
                    ui.dataTable[tableindex].dataRow[k].stringdata = new string[14];
                    ui.dataTable[tableindex].dataRow[k].textures = new Texture2D[2];

                    // Both texture slots start as null. The logo slot stays null unless the
                    // resource load below finds an asset, and both the header and the list test
                    // that null to choose between logo and flag.
                    for (int kk = 0; kk < ui.dataTable[tableindex].dataRow[k].textures.Length; kk++)
                    {
                        ui.dataTable[tableindex].dataRow[k].textures[kk] = null;
                        Resources.UnloadUnusedAssets();
                    }

                    // intdata[0..3] take teamid, leagueID, conferenceID and divisionID. The three
                    // name lookups further down compare intdata[1], intdata[2] and intdata[3]
                    // against the key slots of tables 0 to 2.
                    ui.dataTable[tableindex].dataRow[k].intdata[0] = Convert.ToInt32(arrL[0].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[1] = Convert.ToInt32(arrL[1].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[2] = Convert.ToInt32(arrL[2].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[3] = Convert.ToInt32(arrL[3].ToString());

                    // Columns 7 to 14 (stad_level through marketing_level) go into intdata[4..11]
                    // in the same order. Column 6 is skipped here and read below as a float.
                    ui.dataTable[tableindex].dataRow[k].intdata[4] = Convert.ToInt32(arrL[7].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[5] = Convert.ToInt32(arrL[8].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[6] = Convert.ToInt32(arrL[9].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[7] = Convert.ToInt32(arrL[10].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[8] = Convert.ToInt32(arrL[11].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[9] = Convert.ToInt32(arrL[12].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[10] = Convert.ToInt32(arrL[13].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[11] = Convert.ToInt32(arrL[14].ToString());

                    // Column 21 (coachid) goes to intdata[13] and is the key of the per-team coach
                    // query. Columns 22 (flagstyle) and 23 (flagfromfile) go to intdata[14] and
                    // intdata[15], which drive the flag choice below.
                    ui.dataTable[tableindex].dataRow[k].intdata[13] = Convert.ToInt32(arrL[21].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[14] = Convert.ToInt32(arrL[22].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[15] = Convert.ToInt32(arrL[23].ToString());

                    // Columns 34 to 49 hold eight *_alter_time_rem values followed by eight
                    // *_alter_direction values, and they map one to one onto intdata[16..31].
                    ui.dataTable[tableindex].dataRow[k].intdata[16] = Convert.ToInt32(arrL[34].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[17] = Convert.ToInt32(arrL[35].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[18] = Convert.ToInt32(arrL[36].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[19] = Convert.ToInt32(arrL[37].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[20] = Convert.ToInt32(arrL[38].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[21] = Convert.ToInt32(arrL[39].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[22] = Convert.ToInt32(arrL[40].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[23] = Convert.ToInt32(arrL[41].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[24] = Convert.ToInt32(arrL[42].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[25] = Convert.ToInt32(arrL[43].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[26] = Convert.ToInt32(arrL[44].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[27] = Convert.ToInt32(arrL[45].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[28] = Convert.ToInt32(arrL[46].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[29] = Convert.ToInt32(arrL[47].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[30] = Convert.ToInt32(arrL[48].ToString());
                    ui.dataTable[tableindex].dataRow[k].intdata[31] = Convert.ToInt32(arrL[49].ToString());

                    // Column 50, team_logo_file, is kept in stringdata[13] and names the logo
                    // under the teamlogos resource path.
                    ui.dataTable[tableindex].dataRow[k].stringdata[13] = arrL[50].ToString();

                    // Resources.Load returns null when no asset exists at "teamlogos/<name>", and
                    // the "as Texture2D" cast also gives null for an asset of another type. So
                    // textures[1] is set only when a usable texture is found.
                    if (Resources.Load("teamlogos/" + ui.dataTable[tableindex].dataRow[k].stringdata[13]) != null)
                    {
                        ui.dataTable[tableindex].dataRow[k].textures[1] = Resources.Load("teamlogos/" + ui.dataTable[tableindex].dataRow[k].stringdata[13]) as Texture2D;
                    }


                    // intdata[12] is set to 1 here and assigned again below from matchesfilter.
                    ui.dataTable[tableindex].dataRow[k].intdata[12] = 1;

                    // Columns 15 to 19 (team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr)
                    // become floatdata[0..4]. Column 6, init_funds, becomes floatdata[5].
                    ui.dataTable[tableindex].dataRow[k].floatdata[0] = Convert.ToSingle(arrL[15].ToString());
                    ui.dataTable[tableindex].dataRow[k].floatdata[1] = Convert.ToSingle(arrL[16].ToString());
                    ui.dataTable[tableindex].dataRow[k].floatdata[2] = Convert.ToSingle(arrL[17].ToString());
                    ui.dataTable[tableindex].dataRow[k].floatdata[3] = Convert.ToSingle(arrL[18].ToString());
                    ui.dataTable[tableindex].dataRow[k].floatdata[4] = Convert.ToSingle(arrL[19].ToString());

                    ui.dataTable[tableindex].dataRow[k].floatdata[5] = Convert.ToSingle(arrL[6].ToString());

                    // Columns 25 to 33 are three RGB triples, for the primary, secondary and
                    // tertiary colours, stored in floatdata[6..14]. They are used only when a flag
                    // has to be generated.
                    ui.dataTable[tableindex].dataRow[k].floatdata[6] = Convert.ToSingle(arrL[25].ToString());
                    ui.dataTable[tableindex].dataRow[k].floatdata[7] = Convert.ToSingle(arrL[26].ToString());
                    ui.dataTable[tableindex].dataRow[k].floatdata[8] = Convert.ToSingle(arrL[27].ToString());

                    ui.dataTable[tableindex].dataRow[k].floatdata[9] = Convert.ToSingle(arrL[28].ToString());
                    ui.dataTable[tableindex].dataRow[k].floatdata[10] = Convert.ToSingle(arrL[29].ToString());
                    ui.dataTable[tableindex].dataRow[k].floatdata[11] = Convert.ToSingle(arrL[30].ToString());

                    ui.dataTable[tableindex].dataRow[k].floatdata[12] = Convert.ToSingle(arrL[31].ToString());
                    ui.dataTable[tableindex].dataRow[k].floatdata[13] = Convert.ToSingle(arrL[32].ToString());
                    ui.dataTable[tableindex].dataRow[k].floatdata[14] = Convert.ToSingle(arrL[33].ToString());

                    // The string slots hold: 0 city, 1 team name, 2 funds as currency text, 6
                    // country and 9 flag file. Slots 3, 4 and 5 start empty and get the
                    // competition, conference and division names from the lookups below. If a
                    // lookup finds no match, its slot stays empty.
                    ui.dataTable[tableindex].dataRow[k].stringdata[0] = arrL[4].ToString();
                    ui.dataTable[tableindex].dataRow[k].stringdata[1] = arrL[5].ToString();
                    float cash = Convert.ToSingle(arrL[6].ToString());
                    ui.dataTable[tableindex].dataRow[k].stringdata[2] = floatToCurrencyString(cash, 2);
                    ui.dataTable[tableindex].dataRow[k].stringdata[3] = string.Empty;
                    ui.dataTable[tableindex].dataRow[k].stringdata[4] = string.Empty;
                    ui.dataTable[tableindex].dataRow[k].stringdata[5] = string.Empty;
                    ui.dataTable[tableindex].dataRow[k].stringdata[6] = arrL[20].ToString();
                    ui.dataTable[tableindex].dataRow[k].stringdata[7] = string.Empty;
                    ui.dataTable[tableindex].dataRow[k].stringdata[8] = string.Empty;
                    ui.dataTable[tableindex].dataRow[k].stringdata[9] = arrL[24].ToString();

                    // Get the comp

                    int divtable = 0;

                    // The competitions table is found by its name rather than assumed to be at a
                    // fixed slot. If no slot carries the name, divtable stays 0. This search is
                    // repeated for every team row.
                    for (int kk = 0; kk < ui.dataTable.Length; kk++)
                    {
                        if (ui.dataTable[kk].name == "allcomps")
                        {
                            divtable = kk;
                            break;
                        }
                    }

                    // A linear scan matches the team's leagueID (intdata[1]) against each league
                    // row, and the first match supplies the competition name.
                    for (int kk = 0; kk < ui.dataTable[divtable].numrows; kk++)
                    {
                        if (ui.dataTable[divtable].dataRow[kk].intdata[0] == ui.dataTable[tableindex].dataRow[k].intdata[1])
                        {
                            ui.dataTable[tableindex].dataRow[k].stringdata[3] = ui.dataTable[divtable].dataRow[kk].stringdata[0];
                            break;
                        }
                    }

                    // Get the conference

                    divtable = 0;

                    // The same name-based lookup is repeated for the conference table, with
                    // divtable reset to 0 first so a failed search falls back to slot 0.
                    for (int kk = 0; kk < ui.dataTable.Length; kk++)
                    {
                        if (ui.dataTable[kk].name == "allconferences")
                        {
                            divtable = kk;
                            break;
                        }
                    }

                    for (int kk = 0; kk < ui.dataTable[divtable].numrows; kk++)
                    {
                        // A conference matches only when both leagueID and conferenceID agree.
                        // This means a conferenceID is resolved only within the team's own league.
                        if (ui.dataTable[divtable].dataRow[kk].intdata[0] == ui.dataTable[tableindex].dataRow[k].intdata[1]
                            && ui.dataTable[divtable].dataRow[kk].intdata[1] == ui.dataTable[tableindex].dataRow[k].intdata[2])
                        {
                            ui.dataTable[tableindex].dataRow[k].stringdata[4] = ui.dataTable[divtable].dataRow[kk].stringdata[0];
                            break;
                        }
                    }

                    // Get the div

                    divtable = 0;

                    for (int kk = 0; kk < ui.dataTable.Length; kk++)
                    {
                        if (ui.dataTable[kk].name == "alldivisions")
                        {
                            divtable = kk;
                            break;
                        }
                    }

                    for (int kk = 0; kk < ui.dataTable[divtable].numrows; kk++)
                    {
                        // A division matches only when all three IDs agree, so the same divisionID
                        // in another conference or league is never picked.
                        if (ui.dataTable[divtable].dataRow[kk].intdata[0] == ui.dataTable[tableindex].dataRow[k].intdata[1]
                            && ui.dataTable[divtable].dataRow[kk].intdata[1] == ui.dataTable[tableindex].dataRow[k].intdata[2]
                            && ui.dataTable[divtable].dataRow[kk].intdata[2] == ui.dataTable[tableindex].dataRow[k].intdata[3])
                        {
                            ui.dataTable[tableindex].dataRow[k].stringdata[5] = ui.dataTable[divtable].dataRow[kk].stringdata[0];
                            break;
                        }
                    }

                    bool matchesfilter = false;

                    matchesfilter = true;

                    if (matchesfilter == true)
                        ui.dataTable[tableindex].dataRow[k].intdata[12] = 1;
                    else
                        ui.dataTable[tableindex].dataRow[k].intdata[12] = 0;

                    if (true)
                    {
                        bool flaggenerated = false;
                        // The flag image path is the game folder plus "images/" plus the flagfile
                        // column. It is used only when intdata[15] (flagfromfile) is 1 and the
                        // file exists on disk.
                        string flagFile = ui.currGamePath + "images/" + ui.dataTable[tableindex].dataRow[k].stringdata[9];

                        if (ui.dataTable[tableindex].dataRow[k].intdata[15] == 1)
                        {
                            if (File.Exists(flagFile))
                            {
                                flaggenerated = true;

                                UnityEngine.Debug.Log(flagFile);

                                string filePath = "file:///";

                                var imgUrlPlusPath = new WWW(filePath + flagFile);

                                // The loop polls isDone and sleeps 1 ms per pass, counting passes
                                // up to 100. It blocks the calling thread for at least about 100
                                // ms per team whose image is not ready yet, and longer if sleeps
                                // overrun.
                                int count_max = 100;
                                int count = 0;

                                while (!imgUrlPlusPath.isDone && count < count_max)
                                {
                                    int sleeptime = 1;
                                    System.Threading.Thread.Sleep(sleeptime);

                                    count = count + sleeptime;
                                }

                                // Only a finished request supplies textures[0]. If the request is
                                // still pending after the polling limit, flaggenerated goes back
                                // to false, so the block below builds a flag instead.
                                if (imgUrlPlusPath.isDone == true)
                                    ui.dataTable[tableindex].dataRow[k].textures[0] = imgUrlPlusPath.texture;
                                else
                                    flaggenerated = false;
                            }
                        }

                        // A flag is generated when the team does not use a flag file, when the
                        // file is absent, or when loading did not finish in time. GenerateTeamFlag
                        // gets the style number and the three stored colours, each with alpha 1.
                        if (flaggenerated == false)
                        {
                            // Create a team flag
                            int flagStyle = ui.dataTable[tableindex].dataRow[k].intdata[14];
                            Color primCol = new Color(ui.dataTable[tableindex].dataRow[k].floatdata[6], ui.dataTable[tableindex].dataRow[k].floatdata[7], ui.dataTable[tableindex].dataRow[k].floatdata[8], 1);
                            Color secCol = new Color(ui.dataTable[tableindex].dataRow[k].floatdata[9], ui.dataTable[tableindex].dataRow[k].floatdata[10], ui.dataTable[tableindex].dataRow[k].floatdata[11], 1);
                            Color tertCol = new Color(ui.dataTable[tableindex].dataRow[k].floatdata[12], ui.dataTable[tableindex].dataRow[k].floatdata[13], ui.dataTable[tableindex].dataRow[k].floatdata[14], 1);

                            ui.dataTable[tableindex].dataRow[k].textures[0] = GenerateTeamFlag(flagStyle, primCol, secCol, tertCol, true);
                        }


                    }
                    
                }
                // The selection is reset to the first team here. The coach pass below then moves
                // it to the user coach's team when the query flags one.
                ui.dataTable[tableindex].selectedRow = 0;
            }

            
            // This second pass runs one coaches query per team, keyed by the coachid in
            // intdata[13]. When the teams query returned rows, tableindex is 3 at this point, so
            // the pass walks the team rows just built.
            if (ui.dataTable[tableindex].numrows > 0)
            {
                for (k = 0; k < ui.dataTable[tableindex].numrows; k++)
                {
                    // The coach query returns 219 columns. Columns 0 to 69 are the current-season
                    // block, 70 to 139 the all-time block and 140 to 209 the international block,
                    // each listing the same 70 statistics in the same order. After them come
                    // coachid, firstname, surname, country, age, isusercoach and the three
                    // grandtitles columns at 210 to 218.
                    q = "SELECT currseas_played, currseas_playoffseasons, currseas_titles, currseas_wins, currseas_losses, currseas_draws, currseas_score, " +
                        " currseas_timeinpossession, currseas_timeinownhalf, currseas_percentpossession, currseas_percentterritory, currseas_redzonetime, currseas_attackingrucks, currseas_mauls, currseas_maulmeters, " +
                        " currseas_tackles, currseas_missedtackles, currseas_tries, currseas_passes, currseas_genplaykicks, currseas_pengoalattempts, currseas_dropgoalattempts, currseas_convattempts, " +
                        " currseas_pengoalsuccess, currseas_dropgoalsuccess, currseas_convsuccess, currseas_offloads, currseas_turnovers, currseas_carries, currseas_tacklesbreaks, currseas_runningmeters, " +
                        " currseas_hitups, currseas_hitupmeters, currseas_penaltiesholdingon, currseas_penaltiesoffside, currseas_penaltiesdangeroustackle, currseas_penaltiesnotrollingaway, currseas_penaltiesmisconduct, " +
                        " currseas_penaltiesobstruction, currseas_penaltieshandsinruck, currseas_totpenalties, currseas_yellowcards, currseas_redcards, currseas_linebreaks, currseas_handlingerrors, currseas_marks, " +
                        " currseas_lineoutthrows, currseas_lineoutthrowsnotstraight, currseas_lineoutswon, currseas_scrumfeeds, currseas_scrumswon, currseas_substitutions, currseas_forwardpasses, currseas_injuries, " +
                        " currseas_lineoutwonagainstthrow, currseas_totmin, currseas_defendersbeaten, currseas_passeshittarget, currseas_interceptsthrown, currseas_firsttoruck, currseas_lineoutjumps, currseas_lineoutcleantakes, " +
                        " currseas_lineouthandlingerr, currseas_scrumpenalties, currseas_lineoutjumpdef, currseas_lineoutcleantakesdef, currseas_lineouthandlingerrdef, currseas_scrumpenaltiesdef, currseas_lineoutthrowhitjumper, currseas_scoreagainst, " +
                        " alltime_played, alltime_playoffseasons, alltime_titles, alltime_wins, alltime_losses, alltime_draws, alltime_score, " +
                        " alltime_timeinpossession, alltime_timeinownhalf, alltime_percentpossession, alltime_percentterritory, alltime_redzonetime, alltime_attackingrucks, alltime_mauls, alltime_maulmeters, " +
                        " alltime_tackles, alltime_missedtackles, alltime_tries, alltime_passes, alltime_genplaykicks, alltime_pengoalattempts, alltime_dropgoalattempts, alltime_convattempts, " +
                        " alltime_pengoalsuccess, alltime_dropgoalsuccess, alltime_convsuccess, alltime_offloads, alltime_turnovers, alltime_carries, alltime_tacklesbreaks, alltime_runningmeters, " +
                        " alltime_hitups, alltime_hitupmeters, alltime_penaltiesholdingon, alltime_penaltiesoffside, alltime_penaltiesdangeroustackle, alltime_penaltiesnotrollingaway, alltime_penaltiesmisconduct, " +
                        " alltime_penaltiesobstruction, alltime_penaltieshandsinruck, alltime_totpenalties, alltime_yellowcards, alltime_redcards, alltime_linebreaks, alltime_handlingerrors, alltime_marks, " +
                        " alltime_lineoutthrows, alltime_lineoutthrowsnotstraight, alltime_lineoutswon, alltime_scrumfeeds, alltime_scrumswon, alltime_substitutions, alltime_forwardpasses, alltime_injuries, " +
                        " alltime_lineoutwonagainstthrow, alltime_totmin, alltime_defendersbeaten, alltime_passeshittarget, alltime_interceptsthrown, alltime_firsttoruck, alltime_lineoutjumps, alltime_lineoutcleantakes, " +
                        " alltime_lineouthandlingerr, alltime_scrumpenalties, alltime_lineoutjumpdef, alltime_lineoutcleantakesdef, alltime_lineouthandlingerrdef, alltime_scrumpenaltiesdef, alltime_lineoutthrowhitjumper, alltime_scoreagainst, " +
                        " international_played, international_playoffseasons, international_titles, international_wins, international_losses, international_draws, international_score, " +
                        " international_timeinpossession, international_timeinownhalf, international_percentpossession, international_percentterritory, international_redzonetime, international_attackingrucks, international_mauls, international_maulmeters, " +
                        " international_tackles, international_missedtackles, international_tries, international_passes, international_genplaykicks, international_pengoalattempts, international_dropgoalattempts, international_convattempts, " +
                        " international_pengoalsuccess, international_dropgoalsuccess, international_convsuccess, international_offloads, international_turnovers, international_carries, international_tacklesbreaks, international_runningmeters, " +
                        " international_hitups, international_hitupmeters, international_penaltiesholdingon, international_penaltiesoffside, international_penaltiesdangeroustackle, international_penaltiesnotrollingaway, international_penaltiesmisconduct, " +
                        " international_penaltiesobstruction, international_penaltieshandsinruck, international_totpenalties, international_yellowcards, international_redcards, international_linebreaks, international_handlingerrors, international_marks, " +
                        " international_lineoutthrows, international_lineoutthrowsnotstraight, international_lineoutswon, international_scrumfeeds, international_scrumswon, international_substitutions, international_forwardpasses, international_injuries, " +
                        " international_lineoutwonagainstthrow, international_totmin, international_defendersbeaten, international_passeshittarget, international_interceptsthrown, international_firsttoruck, international_lineoutjumps, international_lineoutcleantakes, " +
                        " international_lineouthandlingerr, international_scrumpenalties, international_lineoutjumpdef, international_lineoutcleantakesdef, international_lineouthandlingerrdef, international_scrumpenaltiesdef, international_lineoutthrowhitjumper, international_scoreagainst, " +
                        " coachid, firstname, surname, country, age, isusercoach, currseas_grandtitles, alltime_grandtitles, international_grandtitles FROM coaches WHERE coachid = " + ui.dataTable[tableindex].dataRow[k].intdata[13].ToString() + ";";
                    qRes = new ArrayList();
                    qRes = ui.db.BasicQueryReturnArrayList(q);

                    if (qRes.Count > 0)
                    {
                        // Every returned row writes into the same team row. When no coach matches,
                        // intdata[32..247] stay 0 and stringdata[10..12] stay null, which string
                        // concatenation in the labels treats as empty.
                        for (int kk = 0; kk < qRes.Count; kk++)
                        {
                            arrL = new ArrayList();
                            arrL = (ArrayList)qRes[kk];

                            // With arrL_offset at 50, each index expression i + 50 - arrL_offset
                            // reduces to i, so intdata[i + 32] receives column i. For example,
                            // intdata[38] gets column 6 (currseas_score) and intdata[101] gets
                            // column 69 (currseas_scoreagainst).
                            int arrL_offset = 50;

                            ui.dataTable[tableindex].dataRow[k].intdata[32] = Convert.ToInt32(arrL[0 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[33] = Convert.ToInt32(arrL[1 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[34] = Convert.ToInt32(arrL[2 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[35] = Convert.ToInt32(arrL[3 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[36] = Convert.ToInt32(arrL[4 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[37] = Convert.ToInt32(arrL[5 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[38] = Convert.ToInt32(arrL[6 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[39] = Convert.ToInt32(arrL[7 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[40] = Convert.ToInt32(arrL[8 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[41] = Convert.ToInt32(arrL[9 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[42] = Convert.ToInt32(arrL[10 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[43] = Convert.ToInt32(arrL[11 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[44] = Convert.ToInt32(arrL[12 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[45] = Convert.ToInt32(arrL[13 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[46] = Convert.ToInt32(arrL[14 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[47] = Convert.ToInt32(arrL[15 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[48] = Convert.ToInt32(arrL[16 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[49] = Convert.ToInt32(arrL[17 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[50] = Convert.ToInt32(arrL[18 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[51] = Convert.ToInt32(arrL[19 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[52] = Convert.ToInt32(arrL[20 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[53] = Convert.ToInt32(arrL[21 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[54] = Convert.ToInt32(arrL[22 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[55] = Convert.ToInt32(arrL[23 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[56] = Convert.ToInt32(arrL[24 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[57] = Convert.ToInt32(arrL[25 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[58] = Convert.ToInt32(arrL[26 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[59] = Convert.ToInt32(arrL[27 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[60] = Convert.ToInt32(arrL[28 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[61] = Convert.ToInt32(arrL[29 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[62] = Convert.ToInt32(arrL[30 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[63] = Convert.ToInt32(arrL[31 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[64] = Convert.ToInt32(arrL[32 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[65] = Convert.ToInt32(arrL[33 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[66] = Convert.ToInt32(arrL[34 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[67] = Convert.ToInt32(arrL[35 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[68] = Convert.ToInt32(arrL[36 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[69] = Convert.ToInt32(arrL[37 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[70] = Convert.ToInt32(arrL[38 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[71] = Convert.ToInt32(arrL[39 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[72] = Convert.ToInt32(arrL[40 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[73] = Convert.ToInt32(arrL[41 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[74] = Convert.ToInt32(arrL[42 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[75] = Convert.ToInt32(arrL[43 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[76] = Convert.ToInt32(arrL[44 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[77] = Convert.ToInt32(arrL[45 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[78] = Convert.ToInt32(arrL[46 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[79] = Convert.ToInt32(arrL[47 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[80] = Convert.ToInt32(arrL[48 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[81] = Convert.ToInt32(arrL[49 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[82] = Convert.ToInt32(arrL[50 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[83] = Convert.ToInt32(arrL[51 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[84] = Convert.ToInt32(arrL[52 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[85] = Convert.ToInt32(arrL[53 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[86] = Convert.ToInt32(arrL[54 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[87] = Convert.ToInt32(arrL[55 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[88] = Convert.ToInt32(arrL[56 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[89] = Convert.ToInt32(arrL[57 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[90] = Convert.ToInt32(arrL[58 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[91] = Convert.ToInt32(arrL[59 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[92] = Convert.ToInt32(arrL[60 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[93] = Convert.ToInt32(arrL[61 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[94] = Convert.ToInt32(arrL[62 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[95] = Convert.ToInt32(arrL[63 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[96] = Convert.ToInt32(arrL[64 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[97] = Convert.ToInt32(arrL[65 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[98] = Convert.ToInt32(arrL[66 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[99] = Convert.ToInt32(arrL[67 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[100] = Convert.ToInt32(arrL[68 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[101] = Convert.ToInt32(arrL[69 + 50 - arrL_offset].ToString());

                            // The all-time block starts here: column 70 (alltime_played) goes to
                            // intdata[102]. Each block is 70 slots wide, so adding 70 to a
                            // current-season slot gives the same statistic all time. The drawing
                            // code relies on this when it uses base 70 for its second column.
                            ui.dataTable[tableindex].dataRow[k].intdata[102] = Convert.ToInt32(arrL[70 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[103] = Convert.ToInt32(arrL[71 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[104] = Convert.ToInt32(arrL[72 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[105] = Convert.ToInt32(arrL[73 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[106] = Convert.ToInt32(arrL[74 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[107] = Convert.ToInt32(arrL[75 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[108] = Convert.ToInt32(arrL[76 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[109] = Convert.ToInt32(arrL[77 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[110] = Convert.ToInt32(arrL[78 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[111] = Convert.ToInt32(arrL[79 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[112] = Convert.ToInt32(arrL[80 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[113] = Convert.ToInt32(arrL[81 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[114] = Convert.ToInt32(arrL[82 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[115] = Convert.ToInt32(arrL[83 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[116] = Convert.ToInt32(arrL[84 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[117] = Convert.ToInt32(arrL[85 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[118] = Convert.ToInt32(arrL[86 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[119] = Convert.ToInt32(arrL[87 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[120] = Convert.ToInt32(arrL[88 + 50 - arrL_offset].ToString());

                            ui.dataTable[tableindex].dataRow[k].intdata[121] = Convert.ToInt32(arrL[89 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[122] = Convert.ToInt32(arrL[90 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[123] = Convert.ToInt32(arrL[91 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[124] = Convert.ToInt32(arrL[92 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[125] = Convert.ToInt32(arrL[93 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[126] = Convert.ToInt32(arrL[94 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[127] = Convert.ToInt32(arrL[95 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[128] = Convert.ToInt32(arrL[96 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[129] = Convert.ToInt32(arrL[97 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[130] = Convert.ToInt32(arrL[98 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[131] = Convert.ToInt32(arrL[99 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[132] = Convert.ToInt32(arrL[100 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[133] = Convert.ToInt32(arrL[101 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[134] = Convert.ToInt32(arrL[102 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[135] = Convert.ToInt32(arrL[103 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[136] = Convert.ToInt32(arrL[104 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[137] = Convert.ToInt32(arrL[105 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[138] = Convert.ToInt32(arrL[106 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[139] = Convert.ToInt32(arrL[107 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[140] = Convert.ToInt32(arrL[108 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[141] = Convert.ToInt32(arrL[109 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[142] = Convert.ToInt32(arrL[110 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[143] = Convert.ToInt32(arrL[111 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[144] = Convert.ToInt32(arrL[112 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[145] = Convert.ToInt32(arrL[113 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[146] = Convert.ToInt32(arrL[114 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[147] = Convert.ToInt32(arrL[115 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[148] = Convert.ToInt32(arrL[116 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[149] = Convert.ToInt32(arrL[117 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[150] = Convert.ToInt32(arrL[118 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[151] = Convert.ToInt32(arrL[119 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[152] = Convert.ToInt32(arrL[120 + 50 - arrL_offset].ToString());

                            ui.dataTable[tableindex].dataRow[k].intdata[153] = Convert.ToInt32(arrL[121 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[154] = Convert.ToInt32(arrL[122 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[155] = Convert.ToInt32(arrL[123 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[156] = Convert.ToInt32(arrL[124 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[157] = Convert.ToInt32(arrL[125 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[158] = Convert.ToInt32(arrL[126 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[159] = Convert.ToInt32(arrL[127 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[160] = Convert.ToInt32(arrL[128 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[161] = Convert.ToInt32(arrL[129 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[162] = Convert.ToInt32(arrL[130 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[163] = Convert.ToInt32(arrL[131 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[164] = Convert.ToInt32(arrL[132 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[165] = Convert.ToInt32(arrL[133 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[166] = Convert.ToInt32(arrL[134 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[167] = Convert.ToInt32(arrL[135 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[168] = Convert.ToInt32(arrL[136 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[169] = Convert.ToInt32(arrL[137 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[170] = Convert.ToInt32(arrL[138 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[171] = Convert.ToInt32(arrL[139 + 50 - arrL_offset].ToString());
                            // The international block starts here: column 140
                            // (international_played) goes to intdata[172], which is 140 slots
                            // after its current-season counterpart at intdata[32].
                            ui.dataTable[tableindex].dataRow[k].intdata[172] = Convert.ToInt32(arrL[140 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[173] = Convert.ToInt32(arrL[141 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[174] = Convert.ToInt32(arrL[142 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[175] = Convert.ToInt32(arrL[143 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[176] = Convert.ToInt32(arrL[144 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[177] = Convert.ToInt32(arrL[145 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[178] = Convert.ToInt32(arrL[146 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[179] = Convert.ToInt32(arrL[147 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[180] = Convert.ToInt32(arrL[148 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[181] = Convert.ToInt32(arrL[149 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[182] = Convert.ToInt32(arrL[150 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[183] = Convert.ToInt32(arrL[151 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[184] = Convert.ToInt32(arrL[152 + 50 - arrL_offset].ToString());

                            ui.dataTable[tableindex].dataRow[k].intdata[185] = Convert.ToInt32(arrL[153 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[186] = Convert.ToInt32(arrL[154 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[187] = Convert.ToInt32(arrL[155 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[188] = Convert.ToInt32(arrL[156 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[189] = Convert.ToInt32(arrL[157 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[190] = Convert.ToInt32(arrL[158 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[191] = Convert.ToInt32(arrL[159 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[192] = Convert.ToInt32(arrL[160 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[193] = Convert.ToInt32(arrL[161 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[194] = Convert.ToInt32(arrL[162 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[195] = Convert.ToInt32(arrL[163 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[196] = Convert.ToInt32(arrL[164 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[197] = Convert.ToInt32(arrL[165 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[198] = Convert.ToInt32(arrL[166 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[199] = Convert.ToInt32(arrL[167 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[200] = Convert.ToInt32(arrL[168 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[201] = Convert.ToInt32(arrL[169 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[202] = Convert.ToInt32(arrL[170 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[203] = Convert.ToInt32(arrL[171 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[204] = Convert.ToInt32(arrL[172 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[205] = Convert.ToInt32(arrL[173 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[206] = Convert.ToInt32(arrL[174 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[207] = Convert.ToInt32(arrL[175 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[208] = Convert.ToInt32(arrL[176 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[209] = Convert.ToInt32(arrL[177 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[210] = Convert.ToInt32(arrL[178 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[211] = Convert.ToInt32(arrL[179 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[212] = Convert.ToInt32(arrL[180 + 50 - arrL_offset].ToString());

                            ui.dataTable[tableindex].dataRow[k].intdata[213] = Convert.ToInt32(arrL[181 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[214] = Convert.ToInt32(arrL[182 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[215] = Convert.ToInt32(arrL[183 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[216] = Convert.ToInt32(arrL[184 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[217] = Convert.ToInt32(arrL[185 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[218] = Convert.ToInt32(arrL[186 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[219] = Convert.ToInt32(arrL[187 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[220] = Convert.ToInt32(arrL[188 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[221] = Convert.ToInt32(arrL[189 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[222] = Convert.ToInt32(arrL[190 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[223] = Convert.ToInt32(arrL[191 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[224] = Convert.ToInt32(arrL[192 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[225] = Convert.ToInt32(arrL[193 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[226] = Convert.ToInt32(arrL[194 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[227] = Convert.ToInt32(arrL[195 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[228] = Convert.ToInt32(arrL[196 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[229] = Convert.ToInt32(arrL[197 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[230] = Convert.ToInt32(arrL[198 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[231] = Convert.ToInt32(arrL[199 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[232] = Convert.ToInt32(arrL[200 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[233] = Convert.ToInt32(arrL[201 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[234] = Convert.ToInt32(arrL[202 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[235] = Convert.ToInt32(arrL[203 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[236] = Convert.ToInt32(arrL[204 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[237] = Convert.ToInt32(arrL[205 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[238] = Convert.ToInt32(arrL[206 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[239] = Convert.ToInt32(arrL[207 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[240] = Convert.ToInt32(arrL[208 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[241] = Convert.ToInt32(arrL[209 + 50 - arrL_offset].ToString());
                            // Column 210 is the coach's own coachid, stored in intdata[242],
                            // separate from the team's copy in intdata[13].
                            ui.dataTable[tableindex].dataRow[k].intdata[242] = Convert.ToInt32(arrL[210 + 50 - arrL_offset].ToString());

                            // First name, surname and country fill stringdata[10..12]. They are
                            // shown in each list row as "first surname from country".
                            ui.dataTable[tableindex].dataRow[k].stringdata[10] = arrL[211 + 50 - arrL_offset].ToString();
                            ui.dataTable[tableindex].dataRow[k].stringdata[11] = arrL[212 + 50 - arrL_offset].ToString();
                            ui.dataTable[tableindex].dataRow[k].stringdata[12] = arrL[213 + 50 - arrL_offset].ToString();

                            // Age goes to intdata[243] and the isusercoach flag to intdata[244].
                            ui.dataTable[tableindex].dataRow[k].intdata[243] = Convert.ToInt32(arrL[214 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[244] = Convert.ToInt32(arrL[215 + 50 - arrL_offset].ToString());
                            // The selected row follows the user's coach. If several rows have the
                            // flag, the last one in list order wins. If none has it, the selection
                            // stays on row 0.
                            if (ui.dataTable[tableindex].dataRow[k].intdata[244] == 1)
                                ui.dataTable[tableindex].selectedRow = k;
                            // The three grand-title counts fill intdata[245..247] (current season,
                            // all time, international). The all-time count in intdata[246] is the
                            // one displayed, and only in live games.
                            ui.dataTable[tableindex].dataRow[k].intdata[245] = Convert.ToInt32(arrL[216 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[246] = Convert.ToInt32(arrL[217 + 50 - arrL_offset].ToString());
                            ui.dataTable[tableindex].dataRow[k].intdata[247] = Convert.ToInt32(arrL[218 + 50 - arrL_offset].ToString());
                        }
                    }
                }
            }

            // A full collection is forced once after loading, while the arrays and textures from
            // the previous visit are unreferenced. It does not run on the per-event drawing path.
            GC.Collect();
        }
               
        // The team table is found by name on every event. cti stays -1 when no slot is named
        // "displayteamspluscoaches", yet the code below indexes with it directly, so drawing
        // requires that the teams query filled slot 3 during loading.
        int cti = -1;

        for (int kk = 0; kk < ui.dataTable.Length; kk++)
        {
            if (ui.dataTable[kk].name == "displayteamspluscoaches")
            {
                cti = kk;
                break;
            }
        }

        // The background fills ui.bgImageRect, and bgTex1 is centred horizontally over uiRect at
        // the top. For example, uiRect x 100 and width 800 with a 300-wide texture put it at x =
        // 100 + 400 - 150 = 350.
        GUI.DrawTexture(ui.bgImageRect, bgImageInGame);
        Rect logoRect = new Rect();
        logoRect.width = bgTex1.width;
        logoRect.height = bgTex1.height;
        logoRect.x = (ui.uiRect.x + 0.5f * ui.uiRect.width) - 0.5f * logoRect.width;
        logoRect.y = 0.0f;
        GUI.DrawTexture(logoRect, bgTex1);

        Rect re = ui.uiRect;
        // The scroll viewport keeps uiRect's position and height but stretches right to
        // ui_design_width. The vertical scrollbar therefore sits at the design edge rather than
        // inside uiRect.
        re.width = ui_design_width - ui.uiRect.x;

        // BeginScrollView sizes the scroll area from ui.uiTotContentRect, which is measured at the
        // end of the previous event, so a change in content height takes effect one event later.
        // Everything drawn up to EndScrollView is in scrolled content coordinates.
        ui.scrollViewVector = GUI.BeginScrollView(re, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");

        // ui.tempsingle is a running y cursor. Each Draw helper takes the y at which to start and
        // returns the y just below what it drew.
        ui.tempsingle = DrawGameMenus(0.0f);
        ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);

        int ins = 0;

        // The header icon is the logo of the selected team when one was loaded (slot 1), otherwise
        // its flag (slot 0). Only the flag case sets scale_icon_with_IMG5L_arrow to true.
        if (ui.dataTable[cti].dataRow[ui.dataTable[cti].selectedRow].textures[1] != null)
            ins = 1;

        bool scale_icon_with_IMG5L_arrow = false;

        if (ins == 0)
            scale_icon_with_IMG5L_arrow = true;

        // The page header shows the localised "Coach Statistics" title, the selected team's city
        // and name, and the current season number. Because it reads selectedRow, it changes as
        // soon as another row is clicked.
        ui.tempsingle = DrawPageTitleHeader(ui.tempsingle , ref iconsTex[22] , true , getLocalisedString("Coach Statistics") , ref ui.dataTable[cti].dataRow[ui.dataTable[cti].selectedRow].textures[ins] , true , ui.dataTable[cti].dataRow[ui.dataTable[cti].selectedRow].stringdata[0] + " " + ui.dataTable[cti].dataRow[ui.dataTable[cti].selectedRow].stringdata[1] , getLocalisedString("Season") + " " + ui.currSeasonNum.ToString() , 18 , false , scale_icon_with_IMG5L_arrow);              

        ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);

        DrawMenuShine();

        // The team list starts right under the header. Each row adds 35 px to the cursor, and the
        // open statistics panel adds 1000 px under the selected row.
        ui.temprect.y = ui.tempsingle;

        // Every team row is 35 px high and as wide as uiRect. The selected row gets the genTex23
        // background and the others genTex15, and a 1 px red line is drawn along the bottom edge
        // of each.
        for (int kk = 0; kk < ui.dataTable[cti].numrows; kk++)
        {
            ui.temprect.height = 35;
            ui.temprect.width = ui.uiRect.width;
            ui.temprect.x = ui.uiRect.x;

            if (kk != ui.dataTable[cti].selectedRow)
                GUI.DrawTexture(ui.temprect, genTex15);
            else
                GUI.DrawTexture(ui.temprect, genTex23);

            ui.temprect2 = ui.temprect;
            ui.temprect2.height = 1;
            ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
            GUI.DrawTexture(ui.temprect2, redTex);

            // Team flag or logo
            ui.temprect2 = ui.temprect;
            // The icon is a square 75% of the row height, 26.25 px, inset 15 px from the left and
            // centred vertically: y offset = 17.5 - 13.125 = 4.375 px.
            ui.temprect2.height = 0.75f * ui.temprect2.height;
            ui.temprect2.width = ui.temprect2.height;
            ui.temprect2.x = ui.temprect2.x + 15;
            ui.temprect2.y = ui.temprect2.y + 0.5f * ui.temprect.height - 0.5f * ui.temprect2.height;
            int ii = 0;

            // The row icon uses the same rule as the header: the logo when slot 1 holds a texture,
            // otherwise the flag.
            if (ui.dataTable[cti].dataRow[kk].textures[1] != null)
                ii = 1;

            GUI.DrawTexture(ui.temprect2, ui.dataTable[cti].dataRow[kk].textures[ii]);
            // flagBorderTex is drawn over flags only, never over logos.
            if (ii == 0)
                GUI.DrawTexture(ui.temprect2 , flagBorderTex);

            ui.temprect2 = ui.temprect;
            // The label begins 90 px into the row, clear of the icon, and is 450 px wide.
            ui.temprect2.x = ui.temprect2.x + 90;
            ui.temprect2.width = 450;

            string addstring = string.Empty;

            // intdata[34] is column 2 of the current-season block (currseas_titles). Any title
            // this season adds the " - League Champions" suffix to the row label.
            if(ui.dataTable[cti].dataRow[kk].intdata[34] > 0)
                addstring = " - League Champions";

            // The row label reads "City Name - First Surname from Country" with the optional
            // suffix. Only the style changes between unselected (customStyle6) and selected
            // (customStyle34) rows.
            if (kk != ui.dataTable[cti].selectedRow)
                GUI.Label(ui.temprect2, ui.dataTable[cti].dataRow[kk].stringdata[0] + " " + ui.dataTable[cti].dataRow[kk].stringdata[1]
                    + " - " + ui.dataTable[cti].dataRow[kk].stringdata[10] + " " + ui.dataTable[cti].dataRow[kk].stringdata[11] + " " + getLocalisedString("from") + " " + ui.dataTable[cti].dataRow[kk].stringdata[12] + addstring, "customStyle6");
            else
                GUI.Label(ui.temprect2, ui.dataTable[cti].dataRow[kk].stringdata[0] + " " + ui.dataTable[cti].dataRow[kk].stringdata[1]
                    + " - " + ui.dataTable[cti].dataRow[kk].stringdata[10] + " " + ui.dataTable[cti].dataRow[kk].stringdata[11] + " " + getLocalisedString("from") + " " + ui.dataTable[cti].dataRow[kk].stringdata[12] + addstring, "customStyle34");

            // An invisible button covers the whole row. A click selects that team, so the panel
            // moves under it from the next event on, and sets ui.statsPageForceDBUpdate, which
            // this method itself does not read.
            if (GUI.Button(ui.temprect, GUIContent.none, "customStyle4"))
            {
                ui.dataTable[cti].selectedRow = kk;
                ui.statsPageForceDBUpdate = true;
            }

            // The cursor moves past the row. The panel for the selected row is placed from this
            // new y.
            ui.temprect.y = ui.temprect.y + ui.temprect.height;

            // Only the selected row opens a panel: a 1000 px tall area with a 1024 px tall
            // working-area background. After the panel is drawn, the cursor is set to its bottom,
            // so every later row is pushed 1000 px down.
            if (kk == ui.dataTable[cti].selectedRow)
            {
                // statsttable divider
                Rect statsw = ui.uiRect;
                statsw.y = ui.temprect.y;
                statsw.height = 1000;
                Rect statsw2 = statsw;
                statsw2.height = 1024;
                GUI.DrawTexture(statsw2, workingAreaImage);

                Rect stat;

                // The loop draws two stat columns. Pass 0 reads the current-season block (base 0,
                // slots from 32). Pass 1 reads the all-time block (base 70, slots from 102) and is
                // shifted right by 329 + 10 px. Each column starts 10 px inside the panel and is
                // 950 px tall.
                for (int jj = 0; jj < 2; jj++)
                {
                    statsw2 = statsw;
                    statsw2.y = statsw2.y + 10;
                    statsw2.height = statsw2.height - 50;
                    statsw2.x = statsw2.x + 10;
                    statsw2.width = 329;
                    int base_dataRow_row = 0;

                    if (jj == 1)
                    {
                        statsw2.x = statsw2.x + statsw2.width + 10;
                        base_dataRow_row = 70;
                    }

                    if (jj == 2)
                    {
                        statsw2.x = statsw2.x + 2 * statsw2.width + 30;
                        base_dataRow_row = 140;
                    }

                    stat = statsw2;
                    GUI.DrawTexture(statsw2, genTex08);

                    // Each column gets a 23 px title band filled with genTex11 and bounded by 1 px
                    // black lines at its top and bottom. The title text is inset 5 px.
                    float th = 23;

                    stat.height = th;
                    GUI.DrawTexture(stat, genTex11);
                    stat.height = 1;
                    GUI.DrawTexture(stat, blackTex);
                    stat.y = stat.y + th;
                    GUI.DrawTexture(stat, blackTex);
                    stat.height = th;
                    stat.y = stat.y - th;

                    stat.x = stat.x + 5;

                    // Column titles are chosen by pass number and passed through
                    // getLocalisedString like every other visible label.
                    if (jj == 0)
                        GUI.Label(stat, getLocalisedString("Current Season/Competition"), "customStyle5");
                    if (jj == 1)
                        GUI.Label(stat, getLocalisedString("All time"), "customStyle5");
                    if (jj == 2)
                        GUI.Label(stat, getLocalisedString("International"), "customStyle5");

                    // Black 1 px lines close the column box along its bottom, left and right
                    // edges. The top edge is the title band's line.
                    stat = statsw2;
                    stat.height = 1;
                    stat.y = statsw2.y + statsw2.height;
                    GUI.DrawTexture(stat, blackTex);
                    stat = statsw2;
                    stat.width = 1;
                    GUI.DrawTexture(stat, blackTex);
                    stat.x = statsw2.x + statsw2.width - 1.0f * stat.width;
                    GUI.DrawTexture(stat, blackTex);

                    // Each statistic takes two 15 px lines, the label and then the value, with 2
                    // px after each. One statistic therefore advances the cursor by 34 px inside a
                    // 250 px wide text area.
                    stat.width = 250;
                    stat.height = 15;
                    // In totals mode the multiplier stays 1, values use the "F0" format and no
                    // suffix is added.
                    float statMult = 1;
                    float statMult2 = 1;
                    string statformatString = "F0";
                    string extra = "";

                    // In per-80 mode the multiplier is 80 divided by the total-minutes slot (base
                    // + 87) over 60, values get one decimal, and the localised "per 80 min" suffix
                    // is added. For example, 9600 gives tot 160 and a multiplier of 0.5, so 30
                    // tries show as "15.0 per 80 min". When the slot is 0, the multiplier stays 1.
                    if (ui.showStatsPer80min == true)
                    {
                        statformatString = "F1";
                        extra = " " + getLocalisedString("per 80 min");

                        float tot = (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 87]) / 60.0f;

                        if (tot > 0)
                            statMult = 80 / tot;

                        float oppo = (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 87]) / 60.0f;

                        if (oppo > 0)
                            statMult2 = 80 / oppo;

                    }

                    string str = string.Empty;
                    // The games-played count (base + 32) is read once here. It is the divisor for
                    // the possession and territory averages below.
                    int playedgames = ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 32];

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = statsw2.y + th + 3;
                    // Every label line resets x to 10 px inside the column, because some value
                    // lines reset x as well. Keeping every line on the same left edge depends on
                    // this.
                    GUI.Label(stat, getLocalisedString("Played") + " :", "customStyle5");
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 32].ToString(), "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("W-L-D") + ":", "customStyle5");
                    stat.y = stat.y + stat.height + 2;
                    // Wins, losses and draws come from base + 35, 36 and 37. They are shown as raw
                    // counts joined with dashes, and the per-80 multiplier is never applied to
                    // them.
                    GUI.Label(stat, ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 35].ToString() + "-" + ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 36].ToString() + "-" + ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 37].ToString(), "customStyle5");
                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Points for") + " :", "customStyle5");
                    stat.y = stat.y + stat.height + 2;
                    string tstr;
                    // Points for (base + 38), points against (base + 101, the last slot of the
                    // block) and tries (base + 49) are each multiplied by statMult and formatted
                    // with the mode's format string.
                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 38])).ToString(statformatString) + extra;
                    GUI.Label(stat, tstr, "customStyle5");
                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Points against") + " :", "customStyle5");
                    stat.y = stat.y + stat.height + 2;
                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 101])).ToString(statformatString) + extra;
                    GUI.Label(stat, tstr, "customStyle5");
                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Tries") + " :", "customStyle5");
                    stat.y = stat.y + stat.height + 2;
                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 49])).ToString(statformatString) + extra;
                    GUI.Label(stat, tstr, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Conversions") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    // Conversion accuracy is successes (base + 57) over attempts (base + 54),
                    // computed from the raw counts so per-80 scaling does not change it. For
                    // example, 18 of 24 shows "18/24 (75%)". With no attempts the percentage shows
                    // 0 instead of dividing by zero.
                    float accuracy = 0;
                    if (ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 54] > 0)
                        accuracy = 100.0f * ((float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 57] / (float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 54]);

                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 57])).ToString(statformatString) + "/" + (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 54])).ToString(statformatString) + " (" + accuracy.ToString("F0") + "%)" + extra;
                    GUI.Label(stat, tstr, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Penalty goals") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    accuracy = 0;
                    // Penalty goals follow the same pattern: successes at base + 55 over attempts
                    // at base + 52, with the accuracy taken from the raw counts.
                    if (ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 52] > 0)
                        accuracy = 100.0f * ((float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 55] / (float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 52]);

                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 55])).ToString(statformatString) + "/" + (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 52])).ToString(statformatString) + " (" + accuracy.ToString("F0") + "%)" + extra;
                    GUI.Label(stat, tstr, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Drop goals") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    accuracy = 0;
                    // Drop goals follow the same pattern: successes at base + 56 over attempts at
                    // base + 53.
                    if (ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 53] > 0)
                        accuracy = 100.0f * ((float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 56] / (float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 53]);

                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 56])).ToString(statformatString) + "/" + (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 53])).ToString(statformatString) + " (" + accuracy.ToString("F0") + "%)" + extra;
                    GUI.Label(stat, tstr, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Possession") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    float accuracy2 = 0;

                    // Possession averages the summed percentage slot (base + 41) over games
                    // played. For example, a total of 550 over 10 games shows "55". The per-80
                    // multiplier is not applied, and 0 games shows 0.
                    if (playedgames > 0)
                        accuracy2 = (float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 41] / (float)playedgames;

                    str = accuracy2.ToString("F0");
                    GUI.Label(stat, str, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Territory") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    accuracy2 = 0;

                    // Territory is averaged the same way from base + 42.
                    if (playedgames > 0)
                        accuracy2 = (float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 42] / (float)playedgames;

                    str = accuracy2.ToString("F0");
                    GUI.Label(stat, str, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Redzone time (min:sec)") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    // Red-zone time (base + 43) is scaled, rounded to a whole number and formatted
                    // as a clock string by viewerMainLoop.secondsToClockString. In per-80 mode the
                    // suffix is added.
                    str = viewerMainLoop.secondsToClockString(Mathf.RoundToInt(statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 43]))) + extra;
                    GUI.Label(stat, str, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Tackles (made/attempted)") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    // Tackle attempts are made (base + 47) plus missed (base + 48). For example,
                    // 90 made and 10 missed show "90/100 (90%)", with the percentage computed from
                    // the unscaled numbers.
                    int tacattempt = ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 47] + ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 48];

                    accuracy = 0;
                    if (tacattempt > 0)
                        accuracy = 100.0f * ((float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 47] / (float)tacattempt);

                    str = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 47])).ToString(statformatString) + "/" + (statMult * (float)(tacattempt)).ToString(statformatString) + " (" + accuracy.ToString("F0") + "%)" + extra;

                    GUI.Label(stat, str, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Offloads") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    // Offloads, turnovers and carries read base + 58, 59 and 60, the same relative
                    // slots in either column.
                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 58])).ToString(statformatString) + extra;
                    GUI.Label(stat, tstr, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Turnovers") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 59])).ToString(statformatString) + extra;
                    GUI.Label(stat, tstr, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Carries") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 60])).ToString(statformatString) + extra;
                    GUI.Label(stat, tstr, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Running meters") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    // Running meters come from base + 62, scaled like the other counts.
                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 62])).ToString(statformatString) + extra;
                    GUI.Label(stat, tstr, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Running meters per carry") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;

                    // Meters per carry divides the raw meters by the raw carries and is never
                    // scaled, because scaling both would cancel out. For example, 450 m over 100
                    // carries shows "4.5", and 0 carries shows "0.0".
                    accuracy2 = 0;
                    if (ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 60] > 0)
                        accuracy2 = (float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 62] / (float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 60];

                    str = accuracy2.ToString("F1");
                    GUI.Label(stat, str, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Tackle breaks") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    // Tackle breaks come from base + 61 and defenders beaten from base + 88.
                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 61])).ToString(statformatString) + extra;
                    GUI.Label(stat, tstr, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Defenders beaten") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 88])).ToString(statformatString) + extra;
                    GUI.Label(stat, tstr, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Passes (thrown/hit target)") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    // Pass accuracy is passes that hit their target (base + 89) over passes thrown
                    // (base + 50). The label lists them as thrown/hit target, but the value shows
                    // the hit count first.
                    accuracy = 0;
                    if (ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 50] > 0)
                        accuracy = 100.0f * ((float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 89] / (float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 50]);

                    str = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 89])).ToString(statformatString) + "/" + (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 50])).ToString(statformatString) + " (" + accuracy.ToString("F0") + "%)" + extra;

                    GUI.Label(stat, str, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Handling errors") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    // Handling errors come from base + 76, and penalties conceded from the
                    // total-penalties slot at base + 72.
                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 76])).ToString(statformatString) + extra;
                    GUI.Label(stat, tstr, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Penalties conceded") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 72])).ToString(statformatString) + extra;
                    GUI.Label(stat, tstr, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Lineouts (thrown/hit target)") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;
                    // Lineout accuracy is throws that reached a jumper (base + 100) over all
                    // lineout throws (base + 78). The value text puts the hit count first, like
                    // the passes line.
                    accuracy = 0;
                    if (ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 78] > 0)
                        accuracy = 100.0f * ((float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 100] / (float)ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 78]);

                    str = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 100])).ToString(statformatString) + "/" + (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 78])).ToString(statformatString) + " (" + accuracy.ToString("F0") + "%)" + extra;

                    GUI.Label(stat, str, "customStyle5");

                    stat.x = statsw2.x + 3 + 7;
                    stat.y = stat.y + stat.height + 2;
                    GUI.Label(stat, getLocalisedString("Penalised at Scrum") + " :", "customStyle5");

                    stat.y = stat.y + stat.height + 2;

                    // Scrum penalties add the two scrum-penalty slots (base + 95 and base + 99),
                    // each scaled before the sum is formatted.
                    tstr = (statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 95]) + statMult * (float)(ui.dataTable[cti].dataRow[kk].intdata[base_dataRow_row + 99])).ToString(statformatString) + extra;

                    GUI.Label(stat, tstr, "customStyle5");

                    // Only the all-time column adds playoff seasons (intdata[103]) and league
                    // titles (intdata[104]), which are slots 71 and 72 of the coach columns. In
                    // live games it also adds all-time grand championships (intdata[246]), all in
                    // customStyle64.
                    if (jj == 1)
                    {
                        stat.x = statsw2.x + 3 + 7;
                        stat.y = stat.y + stat.height + 2;
                        GUI.Label(stat, getLocalisedString("Playoff Seasons") + " :", "customStyle64");

                        stat.y = stat.y + stat.height + 2;
                        str = ui.dataTable[cti].dataRow[kk].intdata[103].ToString();
                        GUI.Label(stat, str, "customStyle64"); stat.x = statsw2.x + 3 + 7;

                        stat.y = stat.y + stat.height + 2;
                        stat.x = statsw2.x + 3 + 7;
                        GUI.Label(stat, getLocalisedString("League Titles") + " :", "customStyle64");

                        stat.y = stat.y + stat.height + 2;
                        str = ui.dataTable[cti].dataRow[kk].intdata[104].ToString();
                        GUI.Label(stat, str, "customStyle64"); stat.x = statsw2.x + 3 + 7;

                        if (ui.isLiveGame == true)
                        {
                            stat.x = statsw2.x + 3 + 7;
                            stat.y = stat.y + stat.height + 2;
                            GUI.Label(stat, getLocalisedString("Grand Championships") + " :", "customStyle64");

                            stat.y = stat.y + stat.height + 2;
                            str = ui.dataTable[cti].dataRow[kk].intdata[246].ToString();
                            GUI.Label(stat, str, "customStyle64"); stat.x = statsw2.x + 3 + 7;
                        }
                    }

                    if (jj == 2)
                    {
                        stat.x = statsw2.x + 3 + 7;
                        stat.y = stat.y + stat.height + 2;
                        GUI.Label(stat, getLocalisedString("Titles") + " :", "customStyle64");

                        stat.y = stat.y + stat.height + 2;
                        str = ui.dataTable[cti].dataRow[kk].intdata[174].ToString();

                        GUI.Label(stat, str, "customStyle64"); stat.x = statsw2.x + 3 + 7;
                    }

                }

                // The button caption names the mode currently shown: "Totals" in totals mode and
                // "Per 80 min" in per-80 mode.
                string str2 = getLocalisedString("Totals");

                if (ui.showStatsPer80min == true)
                    str2 = getLocalisedString("Per 80 min");

                Rect buttright = statsw;
                buttright.width = 100;
                buttright.height = 30;
                // The 100 × 30 toggle sits at the panel's bottom-right corner, pulled left by the
                // scrollbar width plus 10 px so the scrollbar never covers it.
                buttright.x = statsw.x + statsw.width - buttright.width - ui.scrollBarwidth - 10;
                buttright.y = statsw.y + statsw.height - buttright.height - 10;

                // A click flips the mode. The panel redraws with the new multiplier and format on
                // the next event.
                if (GUI.Button(buttright, str2, "customStyle7"))
                {
                    ui.showStatsPer80min = !ui.showStatsPer80min;
                }

                // Bottom divider of stats display

                ui.temprect.y = statsw.y + statsw.height;
            }
        }

        // The content height becomes the cursor's final y, extended by the footer that DrawFooter
        // draws and reports. The footer shine is placed 72.75 px above that total. EndScrollView
        // must pair with the BeginScrollView opened above.
        ui.uiTotContentRect.height = ui.temprect.y;
        ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
        DrawFooterShine(ui.uiTotContentRect.height - 72.75f);
        GUI.EndScrollView();

        // State changes and popup requests wait while a popup is open. The check runs on every
        // event, so a pending request is applied on the first event after the popup closes.
        if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested == true)
        {
            if (ui.popupDialogueEnabled == false)
            {
                // Switching state sets initialiseState so the next screen runs its own loading
                // block on its first call.
                ui.currState = ui.requestedState;

                ui.initialiseState = true;

                // A popup request opens popup 37 with a fresh timer and clears initialiseState
                // again. When requestedState equals the current state, this screen keeps its
                // cached tables instead of reloading.
                if (ui.inGameCustPopUpRequested == true)
                {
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

using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Threading;
using Ionic.Zip;
using System.Collections.Generic;
using System.Text.RegularExpressions;  // need for string replace (regex)
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour {

    /// <summary>
    /// Issues GUI calls, so it must run inside an OnGUI pass. The initialise block runs only while
    /// ui.initialiseState is set; the drawing and state-change parts run on every call. Because the
    /// tables it draws from are filled in that block, the first call after entering this screen
    /// must have ui.initialiseState true, or the name lookups below may find stale or missing
    /// tables.
    /// </summary>
    private void SellScreen()
    {
        // generic loop and temp vars
        int i, j, tempint;
        float tempfloat, tempfloat2;
        bool tempbool, tempbool2;
        string tempstring, tempstring2;
        ArrayList tempArray;
        int tableSelectionIndex;
        // hitexline is the dark overlay box drawn over the right of the player card, hitexline2
        // its header strip and later the option list area, and hitexline1 the scratch rect reused
        // for the one-pixel borders, labels and option buttons.
        Rect hitexline, hitexline1, hitexline2;

        if (ui.initialiseState)
        {
            // The flag is cleared at the top of the block so the load runs exactly once per entry;
            // the state-change code at the end sets it true again when this screen is left.
            ui.initialiseState = false;
            // The unread count is taken once per entry and not refreshed on later calls of this
            // screen.
            ui.emailsTotUnread = getUnreadEmailCount();

            if (ui.isLiveGame)
            {
                ui.currLeagueID = ui.GRMuserLeagueID;
            }

            ui.recentMessageID = 0; // record zero for never clicking a message link

            // From here on the round and season numbers come from the league in ui.userLeagueID;
            // the season number is what the page header shows as "Season N".
            ui.currLeagueID = ui.userLeagueID;
            ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
            ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);

            // Fixed menu selection values for this screen, read later when DrawGameMenus draws the
            // menus on each call.
            ui.menu1SelectedItemIndex = 3;
            ui.menu2SelectedItemIndex = 1;

            // The outer scroll starts at the top, and the content height starts equal to the
            // viewport height until the first call measures the real list height at the end of
            // drawing.
            ui.scrollViewVector = Vector2.zero;
            ui.uiTotContentRect.height = ui.uiRect.height;

            // initialise all datatable srcollviewvectors
            for (i = 0; i < ui.dataTable.Length; i++)
            {
                ui.dataTable[i].scrollViewVector = Vector2.zero;
            }


            // The card flip state is reset on entry; both values are passed to DrawPlayerCard on
            // each call.
            ui.flipPlayerCard = false;
            ui.canflipPlayerCard = true;
            // first read data in to the datatables
            int gametableindex = 0;

            // generic query reader vars 
            tempint = 0;
            string querystring;
            ArrayList queryResult;
            int tempIndex = 0;
            int gametableindex2, h;
            bool doesTeamCompliyWithDrawCondition, ifTeamInListForDrawTeamData, tempBool;
            string fileToScrapePhotoFrom, tempString;
            // Counters for the blocking wait on the file-based flag image further down.
            int maximumTimeInSeconds, iWaitTimeInMsec, sleepTimeInMsec;

            // select comp info
            querystring = "SELECT leagueID, name FROM leaguedetials;";
            queryResult = new ArrayList();
            queryResult = ui.db.BasicQueryReturnArrayList(querystring);
            if (queryResult.Count > 0)
            {
                
                gametableindex = 0;
                ui.dataTable[gametableindex].name = "allcomps";
                ui.dataTable[gametableindex].numrows = queryResult.Count;
                ui.dataTable[gametableindex].selectedRow = 0;
                ui.dataTable[gametableindex].dataRow = new tableRow[ui.dataTable[gametableindex].numrows];
                for (i = 0; i < queryResult.Count; i++)
                {
                    tempArray = new ArrayList();
                    // Each item of the query result is itself an ArrayList of column values in
                    // SELECT order. Values go through ToString and then Convert, so a column whose
                    // text is not a valid number makes Convert throw a FormatException and stops
                    // the load.
                    tempArray = (ArrayList)queryResult[i];

                    ui.dataTable[gametableindex].dataRow[i].intdata = new int[2];
                    ui.dataTable[gametableindex].dataRow[i].stringdata = new string[1];
                    ui.dataTable[gametableindex].dataRow[i].intdata[0] = Convert.ToInt32(tempArray[0].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[1] = 1; // default draw on page
                    ui.dataTable[gametableindex].dataRow[i].stringdata[0] = tempArray[1].ToString();
                }
                // Picks the first row whose leagueID equals 1 as the selected row; if none does,
                // selectedRow stays 0 as set above.
                for (i = 0; i < ui.dataTable[gametableindex].numrows; i++)
                {
                    if (ui.dataTable[gametableindex].dataRow[i].intdata[0] == 1) // currnetly selected comp
                    {
                        ui.dataTable[gametableindex].selectedRow = i;
                        break;
                    }
                }
            } // select comp info

            // Fills slot 1 as "allconferences": intdata[0] leagueID, intdata[1] conferenceID and
            // stringdata[0] the name. The team loop below reads it by name to label the team's
            // conference.
            querystring = "SELECT leagueID, conferenceID, name FROM conferencenames;";
            queryResult = new ArrayList();
            queryResult = ui.db.BasicQueryReturnArrayList(querystring);
            if (queryResult.Count > 0)
            {
                
                gametableindex = 1;
                ui.dataTable[gametableindex].name = "allconferences";
                ui.dataTable[gametableindex].numrows = queryResult.Count;
                ui.dataTable[gametableindex].selectedRow = 0;
                ui.dataTable[gametableindex].dataRow = new tableRow[ui.dataTable[gametableindex].numrows];
                for (i = 0; i < queryResult.Count; i++)
                {
                    tempArray = new ArrayList();
                    tempArray = (ArrayList)queryResult[i];

                    ui.dataTable[gametableindex].dataRow[i].intdata = new int[2];
                    ui.dataTable[gametableindex].dataRow[i].stringdata = new string[1];
                    ui.dataTable[gametableindex].dataRow[i].intdata[0] = Convert.ToInt32(tempArray[0].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[1] = Convert.ToInt32(tempArray[1].ToString());
                    ui.dataTable[gametableindex].dataRow[i].stringdata[0] = tempArray[2].ToString();
                }
            } // select comp info


            // Fills slot 2 as "alldivisions", keyed by leagueID, conferenceID and divisionID
            // together, so a row only matches a team whose three ids all agree.
            querystring = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
            queryResult = new ArrayList();
            queryResult = ui.db.BasicQueryReturnArrayList(querystring);
            if (queryResult.Count > 0)
            {
                
                gametableindex = 2;
                ui.dataTable[gametableindex].name = "alldivisions";
                ui.dataTable[gametableindex].numrows = queryResult.Count;
                ui.dataTable[gametableindex].selectedRow = 0;
                ui.dataTable[gametableindex].dataRow = new tableRow[ui.dataTable[gametableindex].numrows];
                for (i = 0; i < queryResult.Count; i++)
                {
                    tempArray = new ArrayList();
                    tempArray = (ArrayList)queryResult[i];

                    ui.dataTable[gametableindex].dataRow[i].intdata = new int[3];
                    ui.dataTable[gametableindex].dataRow[i].stringdata = new string[1];
                    ui.dataTable[gametableindex].dataRow[i].intdata[0] = Convert.ToInt32(tempArray[0].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[1] = Convert.ToInt32(tempArray[1].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[2] = Convert.ToInt32(tempArray[2].ToString());
                    ui.dataTable[gametableindex].dataRow[i].stringdata[0] = tempArray[3].ToString();
                }
            } // select comp info

            // this is a small selection of team attrs, for display purposes, but not inc squad info
            // read team data
            querystring = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, selected_squad_num, team_logo_file FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";
            queryResult = new ArrayList();
            queryResult = ui.db.BasicQueryReturnArrayList(querystring);
            if (queryResult.Count > 0)
            {
                
                gametableindex = 3;
                ui.dataTable[gametableindex].name = "displayteams";
                ui.dataTable[gametableindex].numrows = queryResult.Count;
                ui.dataTable[gametableindex].selectedRow = 0;
                ui.dataTable[gametableindex].dataRow = new tableRow[ui.dataTable[gametableindex].numrows];
                for (i = 0; i < queryResult.Count; i++)
                {
                    tempArray = new ArrayList();
                    tempArray = (ArrayList)queryResult[i];

                    // Row layout for slot 3: intdata 0-3 are team, league, conference and division
                    // ids, 4-11 the eight facility levels from stad to marketing, 12 the draw
                    // flag, 13 coachid, 14 flagstyle, 15 flagfromfile, 16-23 the alter times
                    // remaining, 24-31 the alter directions and 32 the selected squad number.
                    ui.dataTable[gametableindex].dataRow[i].intdata = new int[33];
                    // floatdata 0-4 hold the overall, forwards, backs, scrum and lineout ratings,
                    // 5 the raw init_funds value, and 6-14 the primary, secondary and tertiary
                    // flag colours as R, G, B triples.
                    ui.dataTable[gametableindex].dataRow[i].floatdata = new float[15];
                    // stringdata 0 is the city, 1 the name, 2 the funds as currency text, 3-5 the
                    // league, conference and division names, 6 the country, 9 the flag file and 10
                    // the logo file; 7 and 8 are left empty.
                    ui.dataTable[gametableindex].dataRow[i].stringdata = new string[11];
                    // textures[0] receives the team flag (loaded from file or generated) and
                    // textures[1] the logo when one is found; the page header picks between them.
                    ui.dataTable[gametableindex].dataRow[i].textures = new Texture2D[2];

                    // clear down textures alloc
                    for (tempint = 0; tempint < ui.dataTable[gametableindex].dataRow[i].textures.Length; tempint++)
                    {
                        ui.dataTable[gametableindex].dataRow[i].textures[tempint] = null;
                        Resources.UnloadUnusedAssets();
                    }

                    ui.dataTable[gametableindex].dataRow[i].intdata[0] = Convert.ToInt32(tempArray[0].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[1] = Convert.ToInt32(tempArray[1].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[2] = Convert.ToInt32(tempArray[2].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[3] = Convert.ToInt32(tempArray[3].ToString());

                    // Columns 4-6 (city, name, funds) go to the string and float arrays, so
                    // intdata[4] to intdata[11] take columns 7 to 14; for example intdata[4] is
                    // stad_level from column 7 and intdata[11] is marketing_level from column 14.
                    ui.dataTable[gametableindex].dataRow[i].intdata[4] = Convert.ToInt32(tempArray[7].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[5] = Convert.ToInt32(tempArray[8].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[6] = Convert.ToInt32(tempArray[9].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[7] = Convert.ToInt32(tempArray[10].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[8] = Convert.ToInt32(tempArray[11].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[9] = Convert.ToInt32(tempArray[12].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[10] = Convert.ToInt32(tempArray[13].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[11] = Convert.ToInt32(tempArray[14].ToString());
                    // intdata[12] is skipped here and set to 1 further down; intdata[13] takes
                    // coachid from column 21 and intdata[14] flagstyle from column 22, which
                    // GenerateTeamFlag receives when no flag file is used.
                    ui.dataTable[gametableindex].dataRow[i].intdata[13] = Convert.ToInt32(tempArray[21].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[14] = Convert.ToInt32(tempArray[22].ToString());

                    // intdata[15] is flagfromfile; only a value of exactly 1 lets the flag code
                    // below load the image file named in stringdata[9].
                    ui.dataTable[gametableindex].dataRow[i].intdata[15] = Convert.ToInt32(tempArray[23].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[16] = Convert.ToInt32(tempArray[34].ToString()); // alteration time rem
                    ui.dataTable[gametableindex].dataRow[i].intdata[17] = Convert.ToInt32(tempArray[35].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[18] = Convert.ToInt32(tempArray[36].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[19] = Convert.ToInt32(tempArray[37].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[20] = Convert.ToInt32(tempArray[38].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[21] = Convert.ToInt32(tempArray[39].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[22] = Convert.ToInt32(tempArray[40].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[23] = Convert.ToInt32(tempArray[41].ToString());

                    ui.dataTable[gametableindex].dataRow[i].intdata[24] = Convert.ToInt32(tempArray[42].ToString()); // alteration direction
                    ui.dataTable[gametableindex].dataRow[i].intdata[25] = Convert.ToInt32(tempArray[43].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[26] = Convert.ToInt32(tempArray[44].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[27] = Convert.ToInt32(tempArray[45].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[28] = Convert.ToInt32(tempArray[46].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[29] = Convert.ToInt32(tempArray[47].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[30] = Convert.ToInt32(tempArray[48].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[31] = Convert.ToInt32(tempArray[49].ToString());

                    ui.dataTable[gametableindex].dataRow[i].intdata[32] = Convert.ToInt32(tempArray[50].ToString()); // squad sel num

                    ui.dataTable[gametableindex].dataRow[i].stringdata[10] = tempArray[51].ToString(); // team logo file
                    // The logo is looked up under Resources "teamlogos/" plus the file name; when
                    // nothing is found textures[1] stays null, and the header then shows the flag
                    // instead.
                    if (Resources.Load("teamlogos/" + ui.dataTable[gametableindex].dataRow[i].stringdata[10]) != null)
                    {
                        ui.dataTable[gametableindex].dataRow[i].textures[1] = Resources.Load("teamlogos/" + ui.dataTable[gametableindex].dataRow[i].stringdata[10]) as Texture2D;
                    }

                    ui.dataTable[gametableindex].dataRow[i].intdata[12] = 1; // draw text
                    ui.dataTable[gametableindex].dataRow[i].floatdata[0] = Convert.ToSingle(tempArray[15].ToString()); // overall
                    ui.dataTable[gametableindex].dataRow[i].floatdata[1] = Convert.ToSingle(tempArray[16].ToString()); // forwards
                    ui.dataTable[gametableindex].dataRow[i].floatdata[2] = Convert.ToSingle(tempArray[17].ToString()); // backs
                    ui.dataTable[gametableindex].dataRow[i].floatdata[3] = Convert.ToSingle(tempArray[18].ToString()); // scrum
                    ui.dataTable[gametableindex].dataRow[i].floatdata[4] = Convert.ToSingle(tempArray[19].ToString()); // lineout
                    ui.dataTable[gametableindex].dataRow[i].floatdata[5] = Convert.ToSingle(tempArray[6].ToString()); // finance

                    ui.dataTable[gametableindex].dataRow[i].floatdata[6] = Convert.ToSingle(tempArray[25].ToString()); // flag primary colour R
                    ui.dataTable[gametableindex].dataRow[i].floatdata[7] = Convert.ToSingle(tempArray[26].ToString()); // flag primary colour G
                    ui.dataTable[gametableindex].dataRow[i].floatdata[8] = Convert.ToSingle(tempArray[27].ToString()); // flag primary colour B
                    ui.dataTable[gametableindex].dataRow[i].floatdata[9] = Convert.ToSingle(tempArray[28].ToString()); // flag secondary colour R
                    ui.dataTable[gametableindex].dataRow[i].floatdata[10] = Convert.ToSingle(tempArray[29].ToString()); // get flag secondary colour G
                    ui.dataTable[gametableindex].dataRow[i].floatdata[11] = Convert.ToSingle(tempArray[30].ToString()); // flag secondary colour B
                    ui.dataTable[gametableindex].dataRow[i].floatdata[12] = Convert.ToSingle(tempArray[31].ToString()); // get flag tertiary colour R
                    ui.dataTable[gametableindex].dataRow[i].floatdata[13] = Convert.ToSingle(tempArray[32].ToString()); // flag tertiary colour G
                    ui.dataTable[gametableindex].dataRow[i].floatdata[14] = Convert.ToSingle(tempArray[33].ToString()); // flag tertiary colour B

                    ui.dataTable[gametableindex].dataRow[i].stringdata[0] = tempArray[4].ToString(); // city
                    ui.dataTable[gametableindex].dataRow[i].stringdata[1] = tempArray[5].ToString(); // name
                    tempfloat = Convert.ToSingle(tempArray[6].ToString());
                    // The funds are formatted for display with two decimals, while floatdata[5]
                    // keeps the unformatted number.
                    ui.dataTable[gametableindex].dataRow[i].stringdata[2] = floatToCurrencyString(tempfloat, 2); // finacial string rep;
                    // The league, conference and division names start empty and are filled by the
                    // lookups below; a name stays empty when no matching row exists.
                    ui.dataTable[gametableindex].dataRow[i].stringdata[3] = string.Empty; // comp string rep
                    ui.dataTable[gametableindex].dataRow[i].stringdata[4] = string.Empty; // conf string rep
                    ui.dataTable[gametableindex].dataRow[i].stringdata[5] = string.Empty; // div string rep
                    ui.dataTable[gametableindex].dataRow[i].stringdata[6] = tempArray[20].ToString(); // country
                    ui.dataTable[gametableindex].dataRow[i].stringdata[7] = string.Empty;
                    ui.dataTable[gametableindex].dataRow[i].stringdata[8] = string.Empty; // small flag path
                    ui.dataTable[gametableindex].dataRow[i].stringdata[9] = tempArray[24].ToString(); // flag picture file path

                    // now calc additional display fields - hard code each tabel and column indexes for transparency and performance
                    gametableindex2 = 0;
                    for (h = 0; h < ui.dataTable.Length; h++)
                    {
                        if (ui.dataTable[h].name == "allcomps") // "conftabledataCOMBO";
                        {
                            gametableindex2 = h;
                            break;
                        }
                    }

                    // Matches the team's leagueID in intdata[1] against each league row's id and
                    // copies the first matching name.
                    for (j = 0; j < ui.dataTable[gametableindex2].numrows; j++)
                    {
                        if (ui.dataTable[gametableindex2].dataRow[j].intdata[0] == ui.dataTable[gametableindex].dataRow[i].intdata[1]) // comp id
                        {
                            ui.dataTable[gametableindex].dataRow[i].stringdata[3] = ui.dataTable[gametableindex2].dataRow[j].stringdata[0];
                            break;
                        }
                    }

                    // now calc additional display fields - hard code each tabel and column indexes for transparency and performance
                    gametableindex2 = 0;
                    for (h = 0; h < ui.dataTable.Length; h++)
                    {
                        if (ui.dataTable[h].name == "allconferences") // "confconftabledataCOMBO";
                        {
                            gametableindex2 = h;
                            break;
                        }
                    }

                    // Needs both the leagueID and the conferenceID to match, so a conferenceID is
                    // only looked up within the team's own league.
                    for (j = 0; j < ui.dataTable[gametableindex2].numrows; j++)
                    {
                        if (ui.dataTable[gametableindex2].dataRow[j].intdata[0] == ui.dataTable[gametableindex].dataRow[i].intdata[1] &&
                        ui.dataTable[gametableindex2].dataRow[j].intdata[1] == ui.dataTable[gametableindex].dataRow[i].intdata[2]) // comp id AND  conf id
                        {
                            ui.dataTable[gametableindex].dataRow[i].stringdata[4] = ui.dataTable[gametableindex2].dataRow[j].stringdata[0];
                            break;
                        }

                    }


                    gametableindex2 = 0;
                    for (h = 0; h < ui.dataTable.Length; h++)
                    {
                        if (ui.dataTable[h].name == "alldivisions") // "divconftabledataCOMBO";
                        {
                            gametableindex2 = h;
                            break;
                        }
                    }

                    // Needs all three ids to match before taking the division name, the same
                    // pattern as the conference lookup one level deeper.
                    for (j = 0; j < ui.dataTable[gametableindex2].numrows; j++)
                    {
                        if (ui.dataTable[gametableindex2].dataRow[j].intdata[0] == ui.dataTable[gametableindex].dataRow[i].intdata[1] &&
                        ui.dataTable[gametableindex2].dataRow[j].intdata[1] == ui.dataTable[gametableindex].dataRow[i].intdata[2] &&
                        ui.dataTable[gametableindex2].dataRow[j].intdata[2] == ui.dataTable[gametableindex].dataRow[i].intdata[3]) // comp id AND  conf id AND  division id
                        {
                            ui.dataTable[gametableindex].dataRow[i].stringdata[5] = ui.dataTable[gametableindex2].dataRow[j].stringdata[0];
                            break;
                        }

                    }

                
                    // check to draw this team on ui
                    doesTeamCompliyWithDrawCondition = false;
                

                    doesTeamCompliyWithDrawCondition = true;
                

                    // not vital fo ui design
                    if (doesTeamCompliyWithDrawCondition)
                    {
                        ui.dataTable[gametableindex].dataRow[i].intdata[12] = 1;
                    }
                    else
                    {
                        ui.dataTable[gametableindex].dataRow[i].intdata[12] = 0;
                    }

                    // flag stuff - using method that doesn't care about whether a photo here
                    ifTeamInListForDrawTeamData = false;
                    ifTeamInListForDrawTeamData = true;

                    if (ifTeamInListForDrawTeamData)
                    {
                        // flag stuff
                        tempBool = false;

                        // Full path of the team's flag image: ui.currGamePath, then "images/",
                        // then the flagfile column value.
                        fileToScrapePhotoFrom = ui.currGamePath + "images/" + ui.dataTable[gametableindex].dataRow[i].stringdata[9];
                        // The file is used only when flagfromfile is 1 and the file is on disk;
                        // otherwise tempBool stays false and the flag is generated from its style
                        // and colours below.
                        if (ui.dataTable[gametableindex].dataRow[i].intdata[15] == 1 && File.Exists(fileToScrapePhotoFrom))
                        {
                            tempBool = true;
                            Debug.Log(fileToScrapePhotoFrom);
                            string MyWebAppURL = "file:///";
                            WWW www;
                            www = new WWW(MyWebAppURL + fileToScrapePhotoFrom);
                            maximumTimeInSeconds = 100;
                            iWaitTimeInMsec = 0;
                            // Polls isDone, sleeping 1 ms and adding 1 to iWaitTimeInMsec on each
                            // pass, and stops after 100 passes; Thread.Sleep(1) sleeps at least a
                            // millisecond, so a load still running after those 100 sleeps is
                            // abandoned.
                            while (!www.isDone && iWaitTimeInMsec < maximumTimeInSeconds)
                            {
                                sleepTimeInMsec = 1;
                                Thread.Sleep(sleepTimeInMsec);
                                iWaitTimeInMsec += sleepTimeInMsec;
                            }
                            // A finished request supplies the flag texture; an unfinished one
                            // clears tempBool so the generated flag is used instead.
                            if (www.isDone)
                            {
                                ui.dataTable[gametableindex].dataRow[i].textures[0] = www.texture;
                            }
                            else
                            {
                                tempBool = false; // draw as normal if no download!
                            }
                        }
                        // Builds the flag from flagstyle (intdata[14]) and three opaque colours
                        // made from floatdata 6-8, 9-11 and 12-14, so a team without a usable flag
                        // file still gets textures[0].
                        if (tempBool == false)
                        {
                            // draw off live values
                            tempint = ui.dataTable[gametableindex].dataRow[i].intdata[14];
                            Color setColor1 = new Color(ui.dataTable[gametableindex].dataRow[i].floatdata[6], ui.dataTable[gametableindex].dataRow[i].floatdata[7], ui.dataTable[gametableindex].dataRow[i].floatdata[8], 1.0f);
                            Color setColor2 = new Color(ui.dataTable[gametableindex].dataRow[i].floatdata[9], ui.dataTable[gametableindex].dataRow[i].floatdata[10], ui.dataTable[gametableindex].dataRow[i].floatdata[11], 1.0f);
                            Color setColor3 = new Color(ui.dataTable[gametableindex].dataRow[i].floatdata[12], ui.dataTable[gametableindex].dataRow[i].floatdata[13], ui.dataTable[gametableindex].dataRow[i].floatdata[14], 1.0f);

                            ui.dataTable[gametableindex].dataRow[i].textures[0] = GenerateTeamFlag(tempint, setColor1, setColor2, setColor3, true);
                        }
                    }
                }
                // Selects the row whose team id equals ui.userTeamID; since the query already
                // filtered by that id, this is row 0 whenever the team was found.
                for (i = 0; i < ui.dataTable[gametableindex].numrows; i++)
                {
                    if (ui.dataTable[gametableindex].dataRow[i].intdata[0] == ui.userTeamID)
                    {
                        ui.dataTable[gametableindex].selectedRow = i;
                        break;
                    }
                }
            } // fin taking team data in

            // this is all users team's players 
            tableSelectionIndex = 0;
            // Offline query for the user's players ordered by surname, giving 279 columns numbered
            // 0 to 278, which the parse loop below reads by position.
            querystring = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining FROM players WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY surname;";
            // Live games use a longer query that adds hi, hf and transferminofferaccept as columns
            // 279 to 281; the parse loop reads those three only under the same isLiveGame test, so
            // the two must change together.
            if (ui.isLiveGame)
            {
                querystring = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining, hi, hf,transferminofferaccept FROM players WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY surname;";
            }
            queryResult = new ArrayList();
            queryResult = ui.db.BasicQueryReturnArrayList(querystring);
            // The player table is reset first: with no rows numPlayers stays 0 and selectedRow -1,
            // so the row loop draws no player rows and, because i never equals -1, no player card.
            tableSelectionIndex = 0;
            ui.playerTable[tableSelectionIndex].name = "playertable";
            ui.playerTable[tableSelectionIndex].numPlayers = 0;
            ui.playerTable[tableSelectionIndex].selectedRow = -1;

            if (queryResult.Count > 0)
            {
                // With players present the first row, the earliest surname, is selected, which is
                // the player the avatar below is built for.
                ui.playerTable[tableSelectionIndex].numPlayers = queryResult.Count;
                ui.playerTable[tableSelectionIndex].players = new playerData[ui.playerTable[tableSelectionIndex].numPlayers];
                ui.playerTable[tableSelectionIndex].selectedRow = 0;

                for (i = 0; i < ui.playerTable[tableSelectionIndex].numPlayers; i++)
                {
                    tempArray = new ArrayList();
                    tempArray = (ArrayList)queryResult[i];

                    // Columns 0-4 hold the identity fields: id, team id, first name, surname and
                    // try celebration.
                    ui.playerTable[tableSelectionIndex].players[i].ID = Convert.ToInt32(tempArray[0].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].leagueTeamID = Convert.ToInt32(tempArray[1].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].firstname = tempArray[2].ToString();
                    ui.playerTable[tableSelectionIndex].players[i].lastname = tempArray[3].ToString();
                    ui.playerTable[tableSelectionIndex].players[i].trycelebration = Convert.ToInt32(tempArray[4].ToString());
                    // Columns 5-33 are the current attributes and columns 34-62 the INIT copies in
                    // the same order, so attributesInit.x always sits 29 columns after
                    // attributes.x; age is read as an int and every other attribute as a float.
                    ui.playerTable[tableSelectionIndex].players[i].attributes.age = Convert.ToInt32(tempArray[5].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.height = Convert.ToSingle(tempArray[6].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.weight = Convert.ToSingle(tempArray[7].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.speed = Convert.ToSingle(tempArray[8].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.acceleration = Convert.ToSingle(tempArray[9].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.awareness = Convert.ToSingle(tempArray[10].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.discipline = Convert.ToSingle(tempArray[11].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.fitness = Convert.ToSingle(tempArray[12].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.tackling = Convert.ToSingle(tempArray[13].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.agility = Convert.ToSingle(tempArray[14].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.elusiveness = Convert.ToSingle(tempArray[15].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.fend = Convert.ToSingle(tempArray[16].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.breaktackle = Convert.ToSingle(tempArray[17].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.strength = Convert.ToSingle(tempArray[18].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.handling = Convert.ToSingle(tempArray[19].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.highball = Convert.ToSingle(tempArray[20].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.lineoutjumping = Convert.ToSingle(tempArray[21].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.lineoutthrow = Convert.ToSingle(tempArray[22].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.rucking = Convert.ToSingle(tempArray[23].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.scrummaging = Convert.ToSingle(tempArray[24].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.form = Convert.ToSingle(tempArray[25].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.passing = Convert.ToSingle(tempArray[26].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.kicking = Convert.ToSingle(tempArray[27].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.goalkicking = Convert.ToSingle(tempArray[28].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.finesse = Convert.ToSingle(tempArray[29].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.injury = Convert.ToSingle(tempArray[30].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.offloads = Convert.ToSingle(tempArray[31].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.bodyfat = Convert.ToSingle(tempArray[32].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributes.leadership = Convert.ToSingle(tempArray[33].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.age = Convert.ToInt32(tempArray[34].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.height = Convert.ToSingle(tempArray[35].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.weight = Convert.ToSingle(tempArray[36].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.speed = Convert.ToSingle(tempArray[37].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.acceleration = Convert.ToSingle(tempArray[38].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.awareness = Convert.ToSingle(tempArray[39].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.discipline = Convert.ToSingle(tempArray[40].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.fitness = Convert.ToSingle(tempArray[41].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.tackling = Convert.ToSingle(tempArray[42].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.agility = Convert.ToSingle(tempArray[43].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.elusiveness = Convert.ToSingle(tempArray[44].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.fend = Convert.ToSingle(tempArray[45].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.breaktackle = Convert.ToSingle(tempArray[46].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.strength = Convert.ToSingle(tempArray[47].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.handling = Convert.ToSingle(tempArray[48].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.highball = Convert.ToSingle(tempArray[49].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.lineoutjumping = Convert.ToSingle(tempArray[50].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.lineoutthrow = Convert.ToSingle(tempArray[51].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.rucking = Convert.ToSingle(tempArray[52].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.scrummaging = Convert.ToSingle(tempArray[53].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.form = Convert.ToSingle(tempArray[54].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.passing = Convert.ToSingle(tempArray[55].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.kicking = Convert.ToSingle(tempArray[56].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.goalkicking = Convert.ToSingle(tempArray[57].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.finesse = Convert.ToSingle(tempArray[58].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.injury = Convert.ToSingle(tempArray[59].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.offloads = Convert.ToSingle(tempArray[60].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.bodyfat = Convert.ToSingle(tempArray[61].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].attributesInit.leadership = Convert.ToSingle(tempArray[62].ToString());
                    // Columns 63-83 hold overall rating, market value, country, retirement age,
                    // preferred position, the contract and training settings, weekly pay, the
                    // transfer listing flag and the eight role ratings.
                    ui.playerTable[tableSelectionIndex].players[i].ovr = Convert.ToSingle(tempArray[63].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].emv = Convert.ToSingle(tempArray[64].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].country = tempArray[65].ToString();
                    ui.playerTable[tableSelectionIndex].players[i].reitrementAge = Convert.ToInt32(tempArray[66].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].prefposID = Convert.ToInt32(tempArray[67].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].contractrenewsetting = Convert.ToInt32(tempArray[68].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].contractweeksremaining = Convert.ToInt32(tempArray[69].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].physicaltrainingsetting = Convert.ToInt32(tempArray[70].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].skilltrainingsetting = Convert.ToInt32(tempArray[71].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].focustrainingsetting = Convert.ToInt32(tempArray[72].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].weighttrainingsetting = Convert.ToInt32(tempArray[73].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].weeklypay = Convert.ToSingle(tempArray[74].ToString());
                    // listedfortransfer is the value this screen edits and later writes back; the
                    // row loop maps it to a label by matching it against the option values 0 and
                    // 1.
                    ui.playerTable[tableSelectionIndex].players[i].listedfortransfer = Convert.ToInt32(tempArray[75].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].spaceAttackOVR = Convert.ToSingle(tempArray[76].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].powerAttackOVR = Convert.ToSingle(tempArray[77].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].defenseOVR = Convert.ToSingle(tempArray[78].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].playmakerOVR = Convert.ToSingle(tempArray[79].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].superbootOVR = Convert.ToSingle(tempArray[80].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].ruckOVR = Convert.ToSingle(tempArray[81].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].scrumOVR = Convert.ToSingle(tempArray[82].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].lineoutOVR = Convert.ToSingle(tempArray[83].ToString());
                    // Columns 84-101 are appearance values; lipsPosVert, eyesPosVert and
                    // nosePosVert are floats and the rest ints.
                    ui.playerTable[tableSelectionIndex].players[i].appearance.skinColor = Convert.ToInt32(tempArray[84].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.baseNum = Convert.ToInt32(tempArray[85].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.face = Convert.ToInt32(tempArray[86].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.lips = Convert.ToInt32(tempArray[87].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.lipsPosVert = Convert.ToSingle(tempArray[88].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.ears = Convert.ToInt32(tempArray[89].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.eyeColor = Convert.ToInt32(tempArray[90].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.eyes = Convert.ToInt32(tempArray[91].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.eyesPosVert = Convert.ToSingle(tempArray[92].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.eyebrows = Convert.ToInt32(tempArray[93].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.nose = Convert.ToInt32(tempArray[94].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.nosePosVert = Convert.ToSingle(tempArray[95].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.hasHair = Convert.ToInt32(tempArray[96].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.hairColor = Convert.ToInt32(tempArray[97].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.hair = Convert.ToInt32(tempArray[98].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.wrinkles = Convert.ToInt32(tempArray[99].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.stubble = Convert.ToInt32(tempArray[100].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].appearance.beard = Convert.ToInt32(tempArray[101].ToString());
                    // Four stat blocks of 42 columns share the same field order: current season
                    // 102-143, all seasons 144-185, international 186-227 and single-game high
                    // 228-269. RM is read as Int32 and PR as Single; the rest use
                    // Convert.ToUInt16, which throws an OverflowException for a negative value or
                    // one above 65535.
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.P = Convert.ToUInt16(tempArray[102].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.MIN = Convert.ToUInt16(tempArray[103].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.CR = Convert.ToUInt16(tempArray[104].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.RM = Convert.ToInt32(tempArray[105].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.DB = Convert.ToUInt16(tempArray[106].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.T = Convert.ToUInt16(tempArray[107].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.TM = Convert.ToUInt16(tempArray[108].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.TA = Convert.ToUInt16(tempArray[109].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.PO = Convert.ToUInt16(tempArray[110].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.PT = Convert.ToUInt16(tempArray[111].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.IT = Convert.ToUInt16(tempArray[112].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.FP = Convert.ToUInt16(tempArray[113].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.O = Convert.ToUInt16(tempArray[114].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.RJ = Convert.ToUInt16(tempArray[115].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.RJQ = Convert.ToUInt16(tempArray[116].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.TF = Convert.ToUInt16(tempArray[117].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.TC = Convert.ToUInt16(tempArray[118].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.PF = Convert.ToUInt16(tempArray[119].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.PC = Convert.ToUInt16(tempArray[120].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.HE = Convert.ToUInt16(tempArray[121].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.CS = Convert.ToUInt16(tempArray[122].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.CA = Convert.ToUInt16(tempArray[123].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.PS = Convert.ToUInt16(tempArray[124].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.PA = Convert.ToUInt16(tempArray[125].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.DG = Convert.ToUInt16(tempArray[126].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.TR = Convert.ToUInt16(tempArray[127].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.A = Convert.ToUInt16(tempArray[128].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.PTS = Convert.ToUInt16(tempArray[129].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.LJA = Convert.ToUInt16(tempArray[130].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.LJD = Convert.ToUInt16(tempArray[131].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.LTA = Convert.ToUInt16(tempArray[132].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.LTD = Convert.ToUInt16(tempArray[133].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.LCA = Convert.ToUInt16(tempArray[134].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.LCD = Convert.ToUInt16(tempArray[135].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.LHA = Convert.ToUInt16(tempArray[136].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.LHD = Convert.ToUInt16(tempArray[137].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.LTO = Convert.ToUInt16(tempArray[138].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.LT = Convert.ToUInt16(tempArray[139].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.NS = Convert.ToUInt16(tempArray[140].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.SPA = Convert.ToUInt16(tempArray[141].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.SPD = Convert.ToUInt16(tempArray[142].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsCurrSeason.PR = Convert.ToSingle(tempArray[143].ToString());
                    // All-seasons block, starting at column 144, which is 102 plus the 42 columns
                    // of the current-season block.
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.P = Convert.ToUInt16(tempArray[144].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.MIN = Convert.ToUInt16(tempArray[145].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.CR = Convert.ToUInt16(tempArray[146].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.RM = Convert.ToInt32(tempArray[147].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.DB = Convert.ToUInt16(tempArray[148].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.T = Convert.ToUInt16(tempArray[149].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.TM = Convert.ToUInt16(tempArray[150].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.TA = Convert.ToUInt16(tempArray[151].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.PO = Convert.ToUInt16(tempArray[152].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.PT = Convert.ToUInt16(tempArray[153].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.IT = Convert.ToUInt16(tempArray[154].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.FP = Convert.ToUInt16(tempArray[155].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.O = Convert.ToUInt16(tempArray[156].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.RJ = Convert.ToUInt16(tempArray[157].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.RJQ = Convert.ToUInt16(tempArray[158].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.TF = Convert.ToUInt16(tempArray[159].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.TC = Convert.ToUInt16(tempArray[160].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.PF = Convert.ToUInt16(tempArray[161].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.PC = Convert.ToUInt16(tempArray[162].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.HE = Convert.ToUInt16(tempArray[163].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.CS = Convert.ToUInt16(tempArray[164].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.CA = Convert.ToUInt16(tempArray[165].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.PS = Convert.ToUInt16(tempArray[166].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.PA = Convert.ToUInt16(tempArray[167].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.DG = Convert.ToUInt16(tempArray[168].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.TR = Convert.ToUInt16(tempArray[169].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.A = Convert.ToUInt16(tempArray[170].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.PTS = Convert.ToUInt16(tempArray[171].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.LJA = Convert.ToUInt16(tempArray[172].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.LJD = Convert.ToUInt16(tempArray[173].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.LTA = Convert.ToUInt16(tempArray[174].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.LTD = Convert.ToUInt16(tempArray[175].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.LCA = Convert.ToUInt16(tempArray[176].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.LCD = Convert.ToUInt16(tempArray[177].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.LHA = Convert.ToUInt16(tempArray[178].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.LHD = Convert.ToUInt16(tempArray[179].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.LTO = Convert.ToUInt16(tempArray[180].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.LT = Convert.ToUInt16(tempArray[181].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.NS = Convert.ToUInt16(tempArray[182].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.SPA = Convert.ToUInt16(tempArray[183].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.SPD = Convert.ToUInt16(tempArray[184].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsAllSeasons.PR = Convert.ToSingle(tempArray[185].ToString());
                    // International block, starting at column 186, which is 144 plus 42.
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.P = Convert.ToUInt16(tempArray[186].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.MIN = Convert.ToUInt16(tempArray[187].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.CR = Convert.ToUInt16(tempArray[188].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.RM = Convert.ToInt32(tempArray[189].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.DB = Convert.ToUInt16(tempArray[190].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.T = Convert.ToUInt16(tempArray[191].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.TM = Convert.ToUInt16(tempArray[192].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.TA = Convert.ToUInt16(tempArray[193].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.PO = Convert.ToUInt16(tempArray[194].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.PT = Convert.ToUInt16(tempArray[195].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.IT = Convert.ToUInt16(tempArray[196].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.FP = Convert.ToUInt16(tempArray[197].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.O = Convert.ToUInt16(tempArray[198].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.RJ = Convert.ToUInt16(tempArray[199].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.RJQ = Convert.ToUInt16(tempArray[200].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.TF = Convert.ToUInt16(tempArray[201].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.TC = Convert.ToUInt16(tempArray[202].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.PF = Convert.ToUInt16(tempArray[203].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.PC = Convert.ToUInt16(tempArray[204].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.HE = Convert.ToUInt16(tempArray[205].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.CS = Convert.ToUInt16(tempArray[206].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.CA = Convert.ToUInt16(tempArray[207].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.PS = Convert.ToUInt16(tempArray[208].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.PA = Convert.ToUInt16(tempArray[209].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.DG = Convert.ToUInt16(tempArray[210].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.TR = Convert.ToUInt16(tempArray[211].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.A = Convert.ToUInt16(tempArray[212].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.PTS = Convert.ToUInt16(tempArray[213].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.LJA = Convert.ToUInt16(tempArray[214].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.LJD = Convert.ToUInt16(tempArray[215].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.LTA = Convert.ToUInt16(tempArray[216].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.LTD = Convert.ToUInt16(tempArray[217].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.LCA = Convert.ToUInt16(tempArray[218].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.LCD = Convert.ToUInt16(tempArray[219].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.LHA = Convert.ToUInt16(tempArray[220].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.LHD = Convert.ToUInt16(tempArray[221].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.LTO = Convert.ToUInt16(tempArray[222].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.LT = Convert.ToUInt16(tempArray[223].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.NS = Convert.ToUInt16(tempArray[224].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.SPA = Convert.ToUInt16(tempArray[225].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.SPD = Convert.ToUInt16(tempArray[226].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsInternational.PR = Convert.ToSingle(tempArray[227].ToString());
                    // Single-game-high block, starting at column 228, which is 186 plus 42; it
                    // ends at column 269 with PR.
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.P = Convert.ToUInt16(tempArray[228].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.MIN = Convert.ToUInt16(tempArray[229].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.CR = Convert.ToUInt16(tempArray[230].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.RM = Convert.ToInt32(tempArray[231].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.DB = Convert.ToUInt16(tempArray[232].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.T = Convert.ToUInt16(tempArray[233].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.TM = Convert.ToUInt16(tempArray[234].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.TA = Convert.ToUInt16(tempArray[235].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.PO = Convert.ToUInt16(tempArray[236].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.PT = Convert.ToUInt16(tempArray[237].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.IT = Convert.ToUInt16(tempArray[238].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.FP = Convert.ToUInt16(tempArray[239].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.O = Convert.ToUInt16(tempArray[240].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.RJ = Convert.ToUInt16(tempArray[241].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.RJQ = Convert.ToUInt16(tempArray[242].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.TF = Convert.ToUInt16(tempArray[243].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.TC = Convert.ToUInt16(tempArray[244].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.PF = Convert.ToUInt16(tempArray[245].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.PC = Convert.ToUInt16(tempArray[246].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.HE = Convert.ToUInt16(tempArray[247].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.CS = Convert.ToUInt16(tempArray[248].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.CA = Convert.ToUInt16(tempArray[249].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.PS = Convert.ToUInt16(tempArray[250].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.PA = Convert.ToUInt16(tempArray[251].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.DG = Convert.ToUInt16(tempArray[252].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.TR = Convert.ToUInt16(tempArray[253].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.A = Convert.ToUInt16(tempArray[254].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.PTS = Convert.ToUInt16(tempArray[255].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.LJA = Convert.ToUInt16(tempArray[256].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.LJD = Convert.ToUInt16(tempArray[257].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.LTA = Convert.ToUInt16(tempArray[258].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.LTD = Convert.ToUInt16(tempArray[259].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.LCA = Convert.ToUInt16(tempArray[260].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.LCD = Convert.ToUInt16(tempArray[261].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.LHA = Convert.ToUInt16(tempArray[262].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.LHD = Convert.ToUInt16(tempArray[263].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.LTO = Convert.ToUInt16(tempArray[264].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.LT = Convert.ToUInt16(tempArray[265].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.NS = Convert.ToUInt16(tempArray[266].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.SPA = Convert.ToUInt16(tempArray[267].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.SPD = Convert.ToUInt16(tempArray[268].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].statsSingleGameHigh.PR = Convert.ToSingle(tempArray[269].ToString());
                    // Columns 270-278 hold the training fractions and previous gains, the image
                    // file used for the avatar, the injury type, whose value above 0 shows the
                    // medic icon, and the injury weeks remaining.
                    ui.playerTable[tableSelectionIndex].players[i].uniqueTrainingFracPhysAtt = Convert.ToSingle(tempArray[270].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].uniqueTrainingFracSkills = Convert.ToSingle(tempArray[271].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].physicalpreviousgain = Convert.ToSingle(tempArray[272].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].physicalpreviousgainSetting = Convert.ToInt32(tempArray[273].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].skillpreviousgain = Convert.ToSingle(tempArray[274].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].skillpreviousgainSetting = Convert.ToInt32(tempArray[275].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].player_image_file = tempArray[276].ToString();
                    ui.playerTable[tableSelectionIndex].players[i].injurytype = Convert.ToInt32(tempArray[277].ToString());
                    ui.playerTable[tableSelectionIndex].players[i].injuryweeksremaining = Convert.ToSingle(tempArray[278].ToString());
                    // Offline players get empty hi and hf and are never marked tampered; only the
                    // live branch below can change those three fields.
                    ui.playerTable[tableSelectionIndex].players[i].hi = string.Empty;
                    ui.playerTable[tableSelectionIndex].players[i].hf = string.Empty;
                    ui.playerTable[tableSelectionIndex].players[i].tampered = false;
                    if (ui.isLiveGame)
                    {
                        ui.playerTable[tableSelectionIndex].players[i].hi = tempArray[279].ToString();
                        ui.playerTable[tableSelectionIndex].players[i].hf = tempArray[280].ToString();
                        // The freshly computed hash is compared with both stored strings, and the
                        // player is flagged only when it matches neither; for example a hash equal
                        // to hf but not hi still counts as untampered. Flagged players are skipped
                        // when hf is rewritten on leaving.
                        tempString = calcPlayerHash(ui.playerTable[tableSelectionIndex].players[i].ID);
                        if (tempString != ui.playerTable[tableSelectionIndex].players[i].hi &&
                            tempString != ui.playerTable[tableSelectionIndex].players[i].hf)
                        {
                            ui.playerTable[tableSelectionIndex].players[i].tampered = true;
                            Debug.Log("tamper players");
                        }
                    }
                    // The reserve price defaults to 100000 offline, where the query has no such
                    // column; live games overwrite it with column 281.
                    ui.playerTable[tableSelectionIndex].players[i].transferminofferaccept = 100000f;
                    if (ui.isLiveGame)
                    {
                        ui.playerTable[tableSelectionIndex].players[i].transferminofferaccept = Convert.ToSingle(tempArray[281].ToString());
                    }

                    // Each player gets two five-element int arrays set to zero.
                    ui.playerTable[tableSelectionIndex].players[i].tempintarray1 = new int[5];
                    for (j = 0; j < ui.playerTable[tableSelectionIndex].players[i].tempintarray1.Length; j++)
                    {
                        ui.playerTable[tableSelectionIndex].players[i].tempintarray1[j] = 0;
                    }
                    ui.playerTable[tableSelectionIndex].players[i].tempintarray2 = new int[5];
                    for (j = 0; j < ui.playerTable[tableSelectionIndex].players[i].tempintarray2.Length; j++)
                    {
                        ui.playerTable[tableSelectionIndex].players[i].tempintarray2[j] = 0;
                    }
                    


                }

                // do avatar
                curravatar = null;
                Resources.UnloadUnusedAssets();
                if (Resources.Load("playerimages/150x150/" + ui.playerTable[tableSelectionIndex].players[ui.playerTable[tableSelectionIndex].selectedRow].player_image_file) != null)
                {
                    curravatar = Resources.Load("playerimages/150x150/" + ui.playerTable[tableSelectionIndex].players[ui.playerTable[tableSelectionIndex].selectedRow].player_image_file) as Texture2D;
                }
                else
                {
                    curravatar = GenerateAvatarTexNew(ui.playerTable[tableSelectionIndex].players[ui.playerTable[tableSelectionIndex].selectedRow]);
                } // do avatar
            } // now have player team data

            // now collect other layout datatables
            gametableindex = 4; // shuffle everything along
            ui.dataTable[gametableindex].name = "transferlistingoptions";
            ui.dataTable[gametableindex].numrows = 2;
            ui.dataTable[gametableindex].selectedRow = 0;
            ui.dataTable[gametableindex].dataRow = new tableRow[ui.dataTable[gametableindex].numrows];
            for (i = 0; i < ui.dataTable[gametableindex].numrows; i++)
            {
                ui.dataTable[gametableindex].dataRow[i].intdata = new int[1];
                ui.dataTable[gametableindex].dataRow[i].stringdata = new string[1];

                if (i == 0)
                {
                    ui.dataTable[gametableindex].dataRow[i].intdata[0] = 0;
                    ui.dataTable[gametableindex].dataRow[i].stringdata[0] = getLocalisedString("Not listed");
                }
                if (i == 1)
                {
                    ui.dataTable[gametableindex].dataRow[i].intdata[0] = 1;
                    ui.dataTable[gametableindex].dataRow[i].stringdata[0] = getLocalisedString("Listed for Sale");
                }
            }


            // Looks up the team table so the squad number can be read from it.
            int selTeamTableIndex = -1; // allows for accessing dooplicary from other available tables, without changign to reference set etc
            for (i = 0; i < ui.dataTable.Length; i++)
            {
                if (ui.dataTable[i].name == "displayteams")
                {
                    selTeamTableIndex = i;
                    break;
                }
            }

            // Squad number 1 is used when no "displayteams" table exists; otherwise
            // selected_squad_num from the team's first row, intdata[32], picks which saved squad
            // to read.
            tableSelectionIndex = 1;
            if (selTeamTableIndex > -1)
            {
                tableSelectionIndex = ui.dataTable[selTeamTableIndex].dataRow[0].intdata[32];
            }

            // Reads the chosen squad for the user's team as 23 player ids: the captain, then
            // fifteen starting positions, then seven reserves.
            querystring = "SELECT captainID, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID FROM squadselection WHERE teamid = " + ui.userTeamID.ToString() + " AND squadnum = " + tableSelectionIndex.ToString() + "; ";
            queryResult = new ArrayList();
            queryResult = ui.db.BasicQueryReturnArrayList(querystring);
            if (queryResult.Count > 0)
            {
                // The squad becomes slot 5, "teamsselectedsquad", and only when a squad row
                // exists; without one slot 5 is not rewritten here.
                gametableindex++; // shuffle everything along
                ui.dataTable[gametableindex].name = "teamsselectedsquad";
                ui.dataTable[gametableindex].numrows = queryResult.Count;
                ui.dataTable[gametableindex].selectedRow = 0;
                ui.dataTable[gametableindex].dataRow = new tableRow[ui.dataTable[gametableindex].numrows];
                for (i = 0; i < queryResult.Count; i++)
                {
                    tempArray = new ArrayList();
                    tempArray = (ArrayList)queryResult[i];

                    // intdata[0] is captainID, intdata[1]-[15] the starting positions from prop1ID
                    // to fullbackID and intdata[16]-[22] the reserves res1ID to res7ID, in SELECT
                    // order.
                    ui.dataTable[gametableindex].dataRow[i].intdata = new int[23];
                    ui.dataTable[gametableindex].dataRow[i].intdata[0] = Convert.ToInt32(tempArray[0].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[1] = Convert.ToInt32(tempArray[1].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[2] = Convert.ToInt32(tempArray[2].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[3] = Convert.ToInt32(tempArray[3].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[4] = Convert.ToInt32(tempArray[4].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[5] = Convert.ToInt32(tempArray[5].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[6] = Convert.ToInt32(tempArray[6].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[7] = Convert.ToInt32(tempArray[7].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[8] = Convert.ToInt32(tempArray[8].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[9] = Convert.ToInt32(tempArray[9].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[10] = Convert.ToInt32(tempArray[10].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[11] = Convert.ToInt32(tempArray[11].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[12] = Convert.ToInt32(tempArray[12].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[13] = Convert.ToInt32(tempArray[13].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[14] = Convert.ToInt32(tempArray[14].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[15] = Convert.ToInt32(tempArray[15].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[16] = Convert.ToInt32(tempArray[16].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[17] = Convert.ToInt32(tempArray[17].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[18] = Convert.ToInt32(tempArray[18].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[19] = Convert.ToInt32(tempArray[19].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[20] = Convert.ToInt32(tempArray[20].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[21] = Convert.ToInt32(tempArray[21].ToString());
                    ui.dataTable[gametableindex].dataRow[i].intdata[22] = Convert.ToInt32(tempArray[22].ToString());
                }
                // now update players with correct squad pos key
                int srcPlayerTableIndex2 = -1; // allows for accessing dooplicary from other available tables, without changign to reference set etc
                for (i = 0; i < ui.playerTable.Length; i++)
                {
                    if (ui.playerTable[i].name == "playertable")
                    {
                        srcPlayerTableIndex2 = i;
                        break;
                    }
                }
                if (srcPlayerTableIndex2 > -1)
                {
                    int j2;
                    for (i = 0; i < ui.playerTable[srcPlayerTableIndex2].numPlayers; i++)
                    {
                        // -1 marks a player outside the squad; the row loop draws a position label
                        // only when the value is not -1.
                        ui.playerTable[srcPlayerTableIndex2].players[i].tempSquadPosInt = -1;
                        if (ui.playerTable[srcPlayerTableIndex2].players[i].ID > 0)
                        {
                            // Scans columns 1 to 22 of the first squad row, skipping the captain
                            // column 0, so a captain is labelled by playing position only. For
                            // example a player whose id sits in prop1ID gets 1, which
                            // intToFieldPosString turns into the label text. If an id appears in
                            // more than one column, the highest column wins.
                            for (j2 = 1; j2 <= 22; j2++)
                            {
                                if (ui.playerTable[srcPlayerTableIndex2].players[i].ID == ui.dataTable[gametableindex].dataRow[0].intdata[j2])
                                {
                                    ui.playerTable[srcPlayerTableIndex2].players[i].tempSquadPosInt = j2;
                                }
                            }
                        }
                    }
                }


            }

            // A full collection is forced once at the end of each load, after the textures and
            // arrays above were replaced.
            System.GC.Collect();
        } // clears on data load - i.e. once

        // now calc table indexes - INCLUDES ANY NEWY ADDED TABLES
        int teamSelectedTabIndex = -1;
        for (i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "displayteams")
            {
                teamSelectedTabIndex = i;
                break;
            }
        }

        int transTempIndex = -1;
        for (i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "transferlistingoptions")
            {
                transTempIndex = i;
                break;
            }
        }
        int playerTableIndex = -1;
        for (i = 0; i < ui.playerTable.Length; i++)
        {
            if (ui.playerTable[i].name == "playertable")
            {
                playerTableIndex = i;
                break;
            }
        }

        
        // The in-game background is drawn first, then bgTex1 at its own pixel size, centred
        // horizontally in ui.uiRect and pinned to the top.
        GUI.DrawTexture(ui.bgImageRect, bgImageInGame);
        Rect ripped = new Rect();
        ripped.width = bgTex1.width;
        ripped.height = bgTex1.height;
        // Centring example: with ui.uiRect.x 0, a width of 1000 and a texture 800 wide, x = 0 +
        // 500 - 400 = 100.
        ripped.x = ui.uiRect.x + 0.5f * ui.uiRect.width - 0.5f * ripped.width;
        ripped.y = 0.0f;
        GUI.DrawTexture(ripped, bgTex1);
        // The scroll viewport spans from ui.uiRect.x to ui_design_width, with ui.uiRect's top and
        // height.
        Rect scrollRect = ui.uiRect;
        scrollRect.width = ui_design_width - ui.uiRect.x;
        // ui.uiTotContentRect still holds the height measured at the end of the previous call, so
        // the scroll range matches the list as it was last drawn.
        ui.scrollViewVector = GUI.BeginScrollView(scrollRect, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");
        // ui.tempsingle is the running y cursor: each Draw helper takes the y to start at and
        // returns the y below what it drew.
        ui.tempsingle = DrawGameMenus(0.0f);
        ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);

        // do header
        tempint = 0;
        // The header shows the team logo when one was loaded (texture 1) and the flag otherwise
        // (texture 0); tempbool is true exactly when the flag is used and goes to
        // DrawPageTitleHeader as its last argument.
        if ((ui.dataTable[teamSelectedTabIndex].dataRow[ui.dataTable[teamSelectedTabIndex].selectedRow].textures[1] != null))
        {
            tempint = 1;
        }

        tempbool = false;
        if (tempint == 0)
        {
            tempbool = true;
        }

        // The header's team text is city and name joined by a space, taken from the selected team
        // row, with "Season" and the season number read on entry.
        ui.tempsingle = DrawPageTitleHeader(ui.tempsingle, ref iconsTex[14], true, getLocalisedString("List for Transfer"), ref ui.dataTable[teamSelectedTabIndex].dataRow[ui.dataTable[teamSelectedTabIndex].selectedRow].textures[tempint], true, ui.dataTable[teamSelectedTabIndex].dataRow[ui.dataTable[teamSelectedTabIndex].selectedRow].stringdata[0] + " " + ui.dataTable[teamSelectedTabIndex].dataRow[ui.dataTable[teamSelectedTabIndex].selectedRow].stringdata[1], getLocalisedString("Season") + " " + ui.currSeasonNum.ToString(), 10, false, tempbool);
        ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);

        DrawMenuShine();


        // A 35-pixel bar holding the player count, with a one-pixel red line on its bottom edge at
        // y = top + 35 - 1.
        ui.temprect.y = ui.tempsingle;
        ui.temprect.height = 35.0f;
        ui.temprect.width = ui.uiRect.width;
        ui.temprect.x = ui.uiRect.x;
        GUI.DrawTexture(ui.temprect, genTex15);

        ui.temprect2 = ui.temprect;
        ui.temprect2.height = 1.0f;
        ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
        GUI.DrawTexture(ui.temprect2, redTex);
        ui.temprect2 = ui.temprect;
        ui.temprect2.x = ui.temprect2.x + 5.0f;
        ui.temprect2.width = 200.0f;

        // The count shown is numPlayers, which is 0 when the player query returned no rows.
        GUI.Label(ui.temprect2, ui.playerTable[playerTableIndex].numPlayers.ToString() + " " + getLocalisedString("Contracted players"), "customStyle3");

        // The player rows start directly below the count bar.
        ui.temprect.y = ui.temprect.y + ui.temprect.height;

        // toggleRect is the 30-pixel row rectangle, moved down after each row by the row height
        // plus, under the selected row, the card height.
        Rect toggleRect = ui.temprect;
        toggleRect.width = ui.uiRect.width;
        toggleRect.height = 30.0f;
        toggleRect.x = ui.uiRect.x;
        Rect playerCardRect, playerCardRect1;

        // defined
        tempint = ui.playerTable[playerTableIndex].numPlayers;

        if (tempint < _MIN_TOT_FREE_AGENTS)
        {
            tempint = _MIN_TOT_FREE_AGENTS;
        }

        for (i = 0; i < tempint; i++)
        {
            tempbool = false;
            tempfloat = 225.0f;

            // draw the row rect
            if (IsOdd(i))
            {
                GUI.DrawTexture(toggleRect, genTex06);
            }
            else
            {
                GUI.DrawTexture(toggleRect, genTex05);
            }

            // hilite if selected
            if (i == ui.playerTable[playerTableIndex].selectedRow)
            {
                GUI.DrawTexture(toggleRect, genTex22);
            }
            // Only real player rows get text, icons and a click button; padding rows stop after
            // the stripe.
            if (i < ui.playerTable[playerTableIndex].numPlayers)
            {
                if (i == ui.playerTable[playerTableIndex].selectedRow) // player image
                {
                    // The selected row gets a small square image sized at 95% of the row height
                    // and centred vertically: with a 30-pixel row it is 28.5 pixels square, 4
                    // pixels in, offset down by 15 - 14.25 = 0.75.
                    playerCardRect = toggleRect;
                    playerCardRect.height = 0.95f * playerCardRect.height;
                    playerCardRect.width = playerCardRect.height;
                    playerCardRect.x = playerCardRect.x + 4.0f;
                    playerCardRect.y = playerCardRect.y + 0.5f * toggleRect.height - 0.5f * playerCardRect.height;
                    GUI.DrawTexture(playerCardRect, genTex16);
                }
                // Text columns start 37 pixels in (5 margin, 30 for the small image, 2 gap); each
                // next column starts at the previous x plus its width plus
                // _ABS_WEIGHT_TRAIN_EFFECT_RANGE, the gap used throughout this row.
                playerCardRect = toggleRect;
                playerCardRect.x = playerCardRect.x + 5.0f + 30.0f + 2.0f;
                playerCardRect.width = 125.0f;
                GUI.Label(playerCardRect, ui.playerTable[playerTableIndex].players[i].firstname + " " + ui.playerTable[playerTableIndex].players[i].lastname, "customStyle6");
                playerCardRect.x = playerCardRect.x + playerCardRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                playerCardRect.width = 52.0f;
                GUI.Label(playerCardRect, ui.playerTable[playerTableIndex].players[i].attributes.age.ToString() + " " + getLocalisedString("years"), "customStyle6");
                playerCardRect.x = playerCardRect.x + playerCardRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                playerCardRect.width = 45.0f;
                // Height and weight are formatted with "F0", so they are rounded to whole
                // centimetres and kilograms.
                GUI.Label(playerCardRect, ui.playerTable[playerTableIndex].players[i].attributes.height.ToString("F0") + " cm", "customStyle6");
                playerCardRect.x = playerCardRect.x + playerCardRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                playerCardRect.width = 37.0f;
                GUI.Label(playerCardRect, ui.playerTable[playerTableIndex].players[i].attributes.weight.ToString("F0") + " kg", "customStyle6");
                playerCardRect.x = playerCardRect.x + playerCardRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                playerCardRect.width = 50.0f;
                GUI.Label(playerCardRect, getLocalisedString("OVR") + ": " + ui.playerTable[playerTableIndex].players[i].ovr.ToString("F0"), "customStyle6");
                playerCardRect.x = playerCardRect.x + playerCardRect.width + 7.5f;
                // The injury and flag icons are squares of _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT
                // centred in the row; with a 30-pixel row and a 20-pixel icon the square sits 15 -
                // 10 = 5 pixels below the row top.
                playerCardRect.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
                playerCardRect1 = playerCardRect;
                playerCardRect1.height = playerCardRect1.width;
                playerCardRect1.y = playerCardRect1.y + 0.5f * playerCardRect.height - 0.5f * playerCardRect1.height;
                // The medic icon appears only when injurytype is above 0, but its slot is always
                // reserved so the flag and later labels stay in line.
                if (ui.playerTable[playerTableIndex].players[i].injurytype > 0)
                {
                    GUI.DrawTexture(playerCardRect1, medicIcon);
                }
                playerCardRect.x = playerCardRect.x + playerCardRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                playerCardRect.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
                playerCardRect1 = playerCardRect;
                playerCardRect1.height = playerCardRect1.width;
                playerCardRect1.y = playerCardRect1.y + 0.5f * playerCardRect.height - 0.5f * playerCardRect1.height;
                // The country flag is looked up in ui.countryFlagDictionary by the player's
                // country string.
                GUI.DrawTexture(playerCardRect1, ui.countryFlagDictionary[ui.playerTable[playerTableIndex].players[i].country]);

                // transfer status label
                tempbool2 = false;
                // Finds the option whose value equals the player's listedfortransfer and draws its
                // label in the next column.
                for (j = 0; j < ui.dataTable[transTempIndex].numrows; j++)
                {
                    if (ui.dataTable[transTempIndex].dataRow[j].intdata[0] == ui.playerTable[playerTableIndex].players[i].listedfortransfer)
                    {
                        tempbool2 = true;
                        playerCardRect.x = playerCardRect.x + playerCardRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                        playerCardRect.width = 100.0f;
                        GUI.Label(playerCardRect, ui.dataTable[transTempIndex].dataRow[j].stringdata[0], "customStyle27");
                        break;
                    }
                }
                // A value that matches no option is replaced in memory by row 0's value, "Not
                // listed"; this does not set the unsaved flag, but the replaced value is what gets
                // written back on leaving.
                if (!tempbool2)
                {
                    ui.playerTable[playerTableIndex].players[i].listedfortransfer = ui.dataTable[transTempIndex].dataRow[0].intdata[0]; // set to default;
                }

                // The squad position label goes after the status label; if no status label was
                // drawn, it takes that column's place.
                if (ui.playerTable[playerTableIndex].players[i].tempSquadPosInt != -1) // squad dispplay
                {
                    playerCardRect.x = playerCardRect.x + playerCardRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                    playerCardRect.width = 150.0f;
                    GUI.Label(playerCardRect, intToFieldPosString(ui.playerTable[playerTableIndex].players[i].tempSquadPosInt), "customStyle27");
                }
                
                // The invisible button covers the whole row and is drawn after the row's contents.
                // A click selects the row and rebuilds the avatar; rows after this one in the same
                // pass already see the new selection, while earlier rows catch up on the next
                // call.
                if (GUI.Button(toggleRect, GUIContent.none, "customStyle4"))
                {
                    ui.playerTable[playerTableIndex].selectedRow = i;

                    // draw player avatar here, only when it relevant
                    curravatar = null;
                    Resources.UnloadUnusedAssets();
                    if (Resources.Load("playerimages/150x150/" + ui.playerTable[playerTableIndex].players[ui.playerTable[playerTableIndex].selectedRow].player_image_file) != null)
                    {
                        curravatar = Resources.Load("playerimages/150x150/" + ui.playerTable[playerTableIndex].players[ui.playerTable[playerTableIndex].selectedRow].player_image_file) as Texture2D;
                    }
                    else
                    {
                        curravatar = GenerateAvatarTexNew(ui.playerTable[playerTableIndex].players[ui.playerTable[playerTableIndex].selectedRow]);
                    }
                } // fin sle button
            }
            // Under the selected row the player card is drawn and tempbool set, so the next row is
            // pushed down by the card height kept in tempfloat.
            if (i == ui.playerTable[playerTableIndex].selectedRow) // show player attributes
            {
                tempbool = true;
                // The card starts at the row's bottom edge and ui.uiRect.x; the rectangle it
                // returns is kept in ui.playerCardDrawnAtRect and drives the overlay layout below.
                ui.playerCardDrawnAtRect = DrawPlayerCard(toggleRect.y + toggleRect.height, ui.uiRect.x, ref ui.playerTable[playerTableIndex].players[ui.playerTable[playerTableIndex].selectedRow], ui.flipPlayerCard, ui.canflipPlayerCard, true, false);
                tempfloat = ui.playerCardDrawnAtRect.height;

                // playercard overlay
                hitexline = new Rect();
                hitexline.width = 265.0f;
                hitexline.height = ui.playerCardDrawnAtRect.height - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
                hitexline.x = ui.playerCardDrawnAtRect.x + ui.playerCardDrawnAtRect.width - hitexline.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                hitexline.y = ui.playerCardDrawnAtRect.y + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                GUI.DrawTexture(hitexline, blackTex);

                // Four one-pixel white strips along the top, bottom, left and right edges form the
                // box border, reusing hitexline1 for each.
                hitexline1 = hitexline;
                hitexline1.height = 1.0f;
                GUI.DrawTexture(hitexline1, whiteTex);
                hitexline1.y = hitexline.y + hitexline.height - hitexline1.height;
                GUI.DrawTexture(hitexline1, whiteTex);
                hitexline1 = hitexline;
                hitexline1.width = 1.0f;
                GUI.DrawTexture(hitexline1, whiteTex);
                hitexline1.x = hitexline.x + hitexline.width - hitexline1.width;
                GUI.DrawTexture(hitexline1, whiteTex);

                // sub
                hitexline2 = hitexline;
                hitexline2.height = 22.0f;
                GUI.DrawTexture(hitexline2, genTex02);

                hitexline1 = hitexline2;
                hitexline1.height = 1.0f;
                GUI.DrawTexture(hitexline1, whiteTex);
                hitexline1.y = hitexline2.y + hitexline2.height - hitexline1.height;
                GUI.DrawTexture(hitexline1, whiteTex);
                hitexline1 = hitexline2;
                hitexline1.width = 1.0f;
                GUI.DrawTexture(hitexline1, whiteTex);
                hitexline1.x = hitexline2.x + hitexline2.width - hitexline1.width;
                GUI.DrawTexture(hitexline1, whiteTex);

                // The picker is drawn only when the options table was found.
                if (transTempIndex >= 0)
                {
                    // Moves the option table's selection to the option matching this player's
                    // value, so the header text and the highlighted button reflect the player
                    // shown.
                    for (j = 0; j < ui.dataTable[transTempIndex].numrows; j++)
                    {
                        if (ui.dataTable[transTempIndex].dataRow[j].intdata[0] == ui.playerTable[playerTableIndex].players[i].listedfortransfer)
                        {
                            ui.dataTable[transTempIndex].selectedRow = j;
                            break;
                        }
                    }

                    hitexline1 = hitexline2;
                    hitexline1.x = hitexline1.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                    // The header reads "Transfer Status - " followed by the selected option's
                    // label.
                    GUI.Label(hitexline1, getLocalisedString("Transfer Status") + " - " + ui.dataTable[transTempIndex].dataRow[ui.dataTable[transTempIndex].selectedRow].stringdata[0], "customStyle6");

                    // The option list fills 85% of the space below the header strip, centred both
                    // ways. For example a 200-pixel box leaves 178 pixels, giving a list 151.3
                    // high offset by 13.35, and a width of 265 × 0.85 = 225.25 offset by 132.5 -
                    // 112.625 = 19.875.
                    hitexline2.y = hitexline.y + hitexline2.height;
                    tempfloat2 = (hitexline.y + hitexline.height - hitexline2.y);
                    hitexline2.height = 0.85f * tempfloat2;
                    hitexline2.y = hitexline2.y + 0.5f * (tempfloat2 - hitexline2.height);
                    hitexline2.width = 0.85f * hitexline2.width;
                    hitexline2.x = hitexline.x + 0.5f * hitexline.width - 0.5f * hitexline2.width;

                    // Each option button is 21 pixels high, 5 pixels in, and narrower than the
                    // list by the scrollbar width.
                    hitexline1 = hitexline2;
                    hitexline1.height = 21.0f;
                    hitexline1.width = hitexline2.width - ui.scrollBarwidth;
                    hitexline1.x = hitexline2.x + 5.0f;

                    // The inner content rectangle used here was measured at the end of the
                    // previous call, as for the outer scroll view.
                    ui.dataTable[transTempIndex].scrollViewVector = GUI.BeginScrollView(hitexline2, ui.dataTable[transTempIndex].scrollViewVector, ui.dataTable[transTempIndex].totConentRect);
                    for (j = 0; j < ui.dataTable[transTempIndex].dataRow.Length; j++)
                    {
                        // The selected option is drawn in customStyle28 and the others in
                        // customStyle7.
                        if (j == ui.dataTable[transTempIndex].selectedRow)
                        {
                            ui.tempStyleString = "customStyle28";
                        }
                        else
                        {
                            ui.tempStyleString = "customStyle7";
                        }
                        // A click marks unsaved changes, selects the option and stores its value
                        // in the player's listedfortransfer; nothing is written to the database
                        // until the screen is left.
                        if (GUI.Button(hitexline1, ui.dataTable[transTempIndex].dataRow[j].stringdata[0], ui.tempStyleString))
                        {
                            ui.livegameunsavedchanges = 1;
                            ui.dataTable[transTempIndex].selectedRow = j;
                            ui.playerTable[playerTableIndex].players[i].listedfortransfer = ui.dataTable[transTempIndex].dataRow[j].intdata[0];
                        }
                        hitexline1.y = hitexline1.y + hitexline1.height;
                    }
                    // The measured content height is the stacked button height plus 5: with two
                    // options it is 2 × 21 + 5 = 47. The width drops the scrollbar width and
                    // another 5 pixels.
                    ui.dataTable[transTempIndex].totConentRect = hitexline2;
                    ui.dataTable[transTempIndex].totConentRect.height = hitexline1.y - hitexline2.y + 5.0f; // now just (:)
                    ui.dataTable[transTempIndex].totConentRect.width = ui.dataTable[transTempIndex].totConentRect.width - ui.scrollBarwidth - 5.0f; // remove vertical scroll space
                    GUI.EndScrollView();

                    // max accetable trnasfer fee
                    if (ui.isLiveGame)
                    {
                        hitexline1.x = hitexline2.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                        hitexline1.y = hitexline1.y + _TICKET_PRICE;
                        hitexline1.width = 50.0f;
                        hitexline1.height = 21.0f;

                        GUI.Label(hitexline1, getLocalisedString("Reserve") + " ", "customStyle6");
                        hitexline1.x = hitexline1.x + hitexline1.width + 5.0f;
                        hitexline1.width = 100.0f;

                        // The value before editing is kept to decide afterwards whether the edit
                        // counts as a change.
                        tempfloat2 = ui.playerTable[playerTableIndex].players[i].transferminofferaccept;
                        tempstring = tempstring = floatToCurrencyString(ui.playerTable[playerTableIndex].players[i].transferminofferaccept, 0);
                        // The field text is rebuilt from the stored value on every call, so the
                        // typed text only persists because the parsed result is written straight
                        // back below.
                        tempstring = GUI.TextField(hitexline1, tempstring, "customStyle18");

                        // The input is reduced to digits, cut to 8 characters, set to "0" when
                        // empty, and stripped of leading zeros. For example "01a2,345" becomes
                        // "012345" and then "12345"; "000" is trimmed to empty and set back to
                        // "0"; nine digits keep only the first eight, so the largest value is
                        // 99999999.
                        tempstring = System.Text.RegularExpressions.Regex.Replace(tempstring, @"[^0-9]", String.Empty);
                        if (tempstring.Length > 8)
                        {
                            tempstring = tempstring.Substring(0, 8);
                        }
                        if (tempstring.Length <= 0)
                        {
                            tempstring = "0";
                        }
                        if (tempstring.Length > 1)
                        {
                            tempstring = tempstring.TrimStart(new Char[] { '0' });
                        }
                        if (tempstring.TrimStart(new Char[] { '0' }) == String.Empty)
                        {
                            tempstring = "0";
                        }
                        // By this point the string holds only digits, so the parse yields a whole
                        // number, stored as a float.
                        ui.playerTable[playerTableIndex].players[i].transferminofferaccept = (float)(double.Parse(tempstring, System.Globalization.NumberStyles.AllowDecimalPoint));

                        // Only a change of at least 1 sets the unsaved flag, so a difference
                        // smaller than one unit between the stored float and the parsed whole
                        // number does not.
                        if (Mathf.Abs(ui.playerTable[playerTableIndex].players[i].transferminofferaccept - tempfloat2) >= 1.0f)
                        {
                            ui.livegameunsavedchanges = 1;
                        }

                    }

                }
                // A one-pixel red line along the card's bottom edge, as wide as ui.uiRect.
                playerCardRect = ui.playerCardDrawnAtRect;
                playerCardRect.height = 1.0f;
                playerCardRect.y = playerCardRect.y + ui.playerCardDrawnAtRect.height - playerCardRect.height;
                playerCardRect.width = ui.uiRect.width;
                GUI.DrawTexture(playerCardRect, redTex);
            }

            // Every row, padding rows included, gets a one-pixel red divider on its bottom edge.
            playerCardRect = toggleRect;
            playerCardRect.height = 1.0f;
            playerCardRect.y = toggleRect.y + toggleRect.height - playerCardRect.height;
            GUI.DrawTexture(playerCardRect, redTex);

            // The next row starts one row height lower, plus the card height when this row showed
            // the card.
            if (!tempbool)
            {
                toggleRect.y = toggleRect.y + toggleRect.height;
            }
            else
            {
                toggleRect.y = toggleRect.y + toggleRect.height + tempfloat;
            }
        }

        // The final row position becomes the content height that the next call's scroll view uses.
        ui.temprect.y = toggleRect.y;
        ui.uiTotContentRect.height = ui.temprect.y;

        // DrawFooter draws from the content height and returns the new total; the footer shine is
        // placed 72.75 pixels above that total.
        ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
        DrawFooterShine(ui.uiTotContentRect.height - 72.75f);

        // Closes the outer scroll view opened before the menus.
        GUI.EndScrollView();

        // state change
        if ((ui.currState != ui.requestedState) || ui.inGameCustPopUpRequested)
        {
            // While a popup dialogue is open nothing is saved and the state is not changed, so
            // this test repeats on each call until the popup closes.
            if (!ui.popupDialogueEnabled) // fucking popups
            {
                // Switches to the requested state and sets ui.initialiseState so the next screen
                // runs its own one-time load.
                ui.currState = ui.requestedState;
                ui.initialiseState = true;

                // update player db records listed for transfer
                tempstring = string.Empty;
                // generic sql tableData result placeholders
                tempArray = new ArrayList();
                // The player table is found by name again; if it is missing nothing is written.
                tableSelectionIndex = -1;
                for (i = 0; i < ui.playerTable.Length; i++)
                {
                    if (ui.playerTable[i].name == "playertable")
                    {
                        tableSelectionIndex = i;
                        break;
                    }
                }
                if (tableSelectionIndex > -1)
                {
                    // All player updates run inside one transaction that is committed after the
                    // last player.
                    ui.db.BeginTransaction();
                    for (i = 0; i < ui.playerTable[tableSelectionIndex].numPlayers; i++)
                    {
                        // listedfortransfer is written for every player in the table, changed or
                        // not, keyed by playerid.
                        tempstring = "UPDATE players SET listedfortransfer = " + ui.playerTable[tableSelectionIndex].players[i].listedfortransfer.ToString() + " WHERE playerid = " + ui.playerTable[tableSelectionIndex].players[i].ID.ToString();
                        tempArray = new ArrayList();
                        tempArray = ui.db.BasicQueryReturnArrayList(tempstring);

                        if (ui.isLiveGame)
                        {
                            // The reserve price is formatted with the invariant culture so the
                            // number always uses a dot as the decimal mark inside the SQL text,
                            // whatever the user's locale.
                            tempstring = "UPDATE players SET transferminofferaccept = " + ui.playerTable[tableSelectionIndex].players[i].transferminofferaccept.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE playerid = " + ui.playerTable[tableSelectionIndex].players[i].ID.ToString();
                            tempArray = new ArrayList();
                            tempArray = ui.db.BasicQueryReturnArrayList(tempstring);
                        }

                        // Live games refresh hf only for players that passed the tamper check on
                        // load; flagged players keep their stored value.
                        if (ui.isLiveGame && (!ui.playerTable[tableSelectionIndex].players[i].tampered))
                        {
                            // The hash is computed after the two updates above and inside the same
                            // transaction, so it is taken after this screen's edits to the player.
                            tempstring2 = calcPlayerHash(ui.playerTable[tableSelectionIndex].players[i].ID);
                            tempstring = "UPDATE players SET hf = '" + tempstring2 + "' WHERE playerid = " + ui.playerTable[tableSelectionIndex].players[i].ID.ToString() + ";";
                            tempArray = ui.db.BasicQueryReturnArrayList(tempstring);
                        }
                    }
                    ui.db.CommitTransaction();
                }

                // deal with changing popups etc
                if (ui.inGameCustPopUpRequested)
                {
                    ui.inGameCustPopUpRequested = false;
                    ui.popupDialogueEnabled = true;
                    ui.initialisePopUp = true;
                    ui.popupID = 37; // TRANSFER LISTING CONFIRM
                    ui.uiCountUpTimer = 0.0f;
                    // Clearing ui.initialiseState, which was set just above, stops the next state
                    // from running its load while popup 37 is pending.
                    ui.initialiseState = false; // NEVER COMNTI LOAD UNLESS CONFIRMED POPUP
                }
            }
        }
    }

} // end partial class

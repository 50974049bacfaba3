/*
 * Simulates a match between two teams without playing it, by stitching together recorded
 * performances from matchplayeroutput. quickSimMatch reads 22 players per team from players.csv
 * and the team ratings. For each of the 15 starting slots it keeps the sampled row whose
 * attributes and team context lie closest to the player, gives eligible starters a bench
 * replacement, and samples short stints and replacements again. Those samples are rescaled to each
 * player's assigned seconds, and tries and kicks are placed into a shuffled minute table using
 * quickSimFindMinuteRow and quickSimOnField, then resolved from similar kickers' success rates.
 * Several passes reconcile totals that must agree within or across teams. The local tables iData,
 * dData, eData, fData and minuteData are filled in that order, since each pass reads what the
 * previous one wrote; the method ends by writing a player CSV, a team CSV, two placeholder files
 * and two marker files.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

public partial class uiMainLoop : MonoBehaviour
{
    /// <summary>
    /// Runs the whole simulation for one match and returns nothing; every result ends up in files
    /// under the output folder. theGameID reaches only the output file names, through
    /// createUniqueMatchFileString. theMatchID is stamped into every final player row. halflength,
    /// in minutes, sets the match length and filters the first round of samples. Team 0 and team 1
    /// are simply the first and second blocks of 22 data lines in players.csv, and a player's
    /// position inside a block becomes their lineup position.
    /// </summary>
    private void quickSimMatch(int theGameID, int theMatchID, int halflength)
    {
        // The last 7 of the 22 rows are the bench, rows 15 to 21. The first 15 are starters, and
        // this value sets both of those ranges.
        int sm_subsAllowed = 7;
        // A single query string is rebuilt before every database call in the method; no call reads
        // the text left by an earlier one.
        string myQuery = string.Empty;
        // Every query result is an ArrayList of rows. Each row is cast to an ArrayList of column
        // values, indexed in the order of the select list, and bList holds the current row while
        // its columns are converted.
        ArrayList aList = new ArrayList();
        ArrayList bList = new ArrayList();
        // The half length is kept as a float because the minute table later splits the match into
        // halves from it and compares it with float minute counts.
        float halfTimeInMinutes = halflength;
        // The match is doubled from the half length first and extended below. From then on
        // matchTimeInMinutes is never changed, and every timing rule in seconds, such as full
        // time, a quarter of the match and a replacement's remainder, derives from
        // matchTimeInMinutes * 60.
        float matchTimeInMinutes = halfTimeInMinutes * 2f;
        // A float Range includes both ends, so with 40-minute halves the match lasts 80 to 84
        // minutes.
        matchTimeInMinutes += UnityEngine.Random.Range(0f, 4f);

        //////////get data
        string myPath = Application.dataPath + "/../";
        // Everything below, including every output and marker file, runs only when players.csv
        // exists. Without it the method writes nothing.
        myPath += "/custdata/engine/csvinput/internetinit/players.csv";

        playerTable[] myPlayerTable = new playerTable[2];
        for (int i = 0; i < 2; i++)
        {
            // Both teams hold 22 rows. Team 0's count also marks where team 1's block starts in
            // the CSV, and most later loops over players take their bounds from this value.
            myPlayerTable[i].numPlayers = 22;
            myPlayerTable[i].players = new playerData[myPlayerTable[i].numPlayers];
        }

        // iData keeps one row per team: intdata[0] is the team id, intdata[1] the coach id, and
        // floatdata 0 to 4 the five ratings in the order team, forwards, backs, scrum, lineout.
        // The scoring, try drops, output rows and kicker searches all read from it.
        int matchFileTableSize = 2;
        dataTable iData = new dataTable();
        iData.numrows = matchFileTableSize;
        iData.dataRow = new tableRow[iData.numrows];
        // Both team rows are given the same defaults before the file and database are read.
        for (int j = 0; j < iData.numrows; j++)
        {
            iData.dataRow[j].intdata = new int[2];
            iData.dataRow[j].floatdata = new float[5];
            // -1 marks a value not yet known. The team id is replaced by the first positive teamid
            // read from the CSV block, and the coach id only by a successful teams query.
            iData.dataRow[j].intdata[0] = -1;
            iData.dataRow[j].intdata[1] = -1;
            // Ratings default to 50. A team with no teams row keeps these, so it is compared with
            // samples and with the other team as a team rated 50 throughout.
            iData.dataRow[j].floatdata[0] = 50f;
            iData.dataRow[j].floatdata[1] = 50f;
            iData.dataRow[j].floatdata[2] = 50f;
            iData.dataRow[j].floatdata[3] = 50f;
            iData.dataRow[j].floatdata[4] = 50f;
        }

        ////////get player data from file
        if (File.Exists(myPath))
        {
            ////////get latest player data from file.
            StreamReader sr1 = new StreamReader(myPath);
            // The file is read whole and the reader closed before any parsing, so nothing below
            // holds the file open.
            string inputData = sr1.ReadToEnd();
            sr1.Close();
            // Trim removes the carriage return left by splitting on '\n'. A trailing newline gives
            // an empty final line, which fails the column-count check.
            string[] individualCSVLines = inputData.Split('\n');

            // The header comes from the trimmed first line. Its names are compared exactly with
            // the names below, so spelling and case must match or the column is skipped.
            string myLine = individualCSVLines[0].Trim();
            string[] headerParts = myLine.Split(',');
            // This counter numbers every line, the header included, and alone decides which team
            // and which row a line fills.
            int individualCSVLinesIndex = 0;

            foreach (string individualCSVLine in individualCSVLines)
            {
                myLine = individualCSVLine.Trim();

                if (individualCSVLinesIndex > 0)
                {
                    int teamIndex = 0; int playerIndex = 0;
                    if (individualCSVLinesIndex <= myPlayerTable[0].numPlayers)
                    {
                        teamIndex = 0; playerIndex = (individualCSVLinesIndex - 1);
                    }
                    else
                    {
                        teamIndex = 1; playerIndex = (individualCSVLinesIndex - myPlayerTable[0].numPlayers - 1);
                    }

                    string[] attributesparts = myLine.Split(',');
                    // A line whose column count differs from the header fills nothing but still
                    // uses up its position, so the player at that position keeps the values their
                    // array entry was created with.
                    if (attributesparts.Length == headerParts.Length)
                    {
                        // Each cell is checked against every known name in turn. If the header
                        // lists a name twice, both columns write the same field and the later one
                        // wins.
                        for (int j = 0; j < headerParts.Length; j++)
                        {
                            // Columns are matched by exact header name, so their order in the file
                            // does not matter and unrecognised columns are ignored.
                            if (headerParts[j] == "teamid")
                            {
                                // Convert throws on a cell that is not a number. That ends the
                                // method before any output file is written.
                                myPlayerTable[teamIndex].players[playerIndex].leagueTeamID = Convert.ToInt32(attributesparts[j]);
                                // The first positive teamid in a team's block becomes the team id.
                                // Later players are not checked against it.
                                if (iData.dataRow[teamIndex].intdata[0] <= 0)
                                {
                                    iData.dataRow[teamIndex].intdata[0] = myPlayerTable[teamIndex].players[playerIndex].leagueTeamID;
                                } 
                            }
                            if (headerParts[j] == "playerid")
                            {
                                // playerid becomes the ID written to the player file and the one
                                // scoring events are matched against. Events are credited only to
                                // positive ids, so a player read as 0 here never receives points.
                                myPlayerTable[teamIndex].players[playerIndex].ID = Convert.ToInt32(attributesparts[j]);
                            }
                            if (headerParts[j] == "age")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.age = Convert.ToInt32(attributesparts[j]);
                            }
                            if (headerParts[j] == "height")
                            {
                                // The remaining attributes are parsed as floats. They feed the
                                // distance scores that choose samples, which subtract them
                                // directly from the sample's attribute values, so they must be on
                                // the same scale as those columns.
                                myPlayerTable[teamIndex].players[playerIndex].attributes.height = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "weight")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.weight = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "speed")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.speed = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "acceleration")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.acceleration = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "awareness")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.awareness = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "discipline")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.discipline = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "fitness")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.fitness = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "tackling")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.tackling = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "agility")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.agility = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "elusiveness")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.elusiveness = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "fend")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.fend = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "breaktackle")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.breaktackle = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "strength")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.strength = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "handling")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.handling = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "highball")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.highball = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "lineoutjumping")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.lineoutjumping = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "lineoutthrow")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.lineoutthrow = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "rucking")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.rucking = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "scrummaging")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.scrummaging = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "form")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.form = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "passing")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.passing = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "kicking")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.kicking = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "goalkicking")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.goalkicking = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "finesse")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.finesse = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "injury")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.injury = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "offloads")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.offloads = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "bodyfat")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.bodyfat = Convert.ToSingle(attributesparts[j]);
                            }
                            if (headerParts[j] == "leadership")
                            {
                                myPlayerTable[teamIndex].players[playerIndex].attributes.leadership = Convert.ToSingle(attributesparts[j]);
                            }
                        }
                    }
                }
                individualCSVLinesIndex++;
            }

            ////////get team ovr data for use in simulating user teams
            for (int j = 0; j < iData.numrows; j++)
            {
                // This lookup uses ui.db, while every sampling and success query below uses
                // ui.dbglobal. The id is concatenated as text, so a team whose id is still -1
                // queries teamid = -1.
                myQuery = "SELECT team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, coachid FROM teams WHERE teamid = " + iData.dataRow[j].intdata[0].ToString() + " LIMIT 1;";
                aList = new ArrayList();
                // The new ArrayList on the line before is immediately replaced by the query's own
                // result list.
                aList = ui.db.BasicQueryReturnArrayList(myQuery);

                // If the team row is missing, the five ratings stay at 50 and coachid stays at -1.
                if (aList.Count > 0)
                {
                    bList = new ArrayList();
                    bList = (ArrayList)aList[0];
                    // Select columns 0 to 4 are the five ratings in iData order, and column 5 is
                    // the coach id.
                    iData.dataRow[j].floatdata[0] = Convert.ToSingle(bList[0].ToString());
                    iData.dataRow[j].floatdata[1] = Convert.ToSingle(bList[1].ToString());
                    iData.dataRow[j].floatdata[2] = Convert.ToSingle(bList[2].ToString());
                    iData.dataRow[j].floatdata[3] = Convert.ToSingle(bList[3].ToString());
                    iData.dataRow[j].floatdata[4] = Convert.ToSingle(bList[4].ToString());
                    iData.dataRow[j].intdata[1] = Convert.ToInt32(bList[5].ToString());
                }
            }

            //////////figure out POSSESSION
            int sm_possessionTeamID = 0;
            // sm_pt1 and sm_pt2 are pack totals for team 0 and team 1. The winner is recorded by
            // its first player's CSV teamid, which the user-team try drop later compares with
            // iData's team id.
            float sm_pt1 = 0.0f;
            float sm_pt2 = 0.0f;
            // Only rows 0 to 7 count toward possession. Rows 0 to 2 weigh 1, rows 3 and 4 weigh
            // 0.5, and rows 5 to 7 weigh 0.25. For example, 140 per player gives 420 + 140 + 105 =
            // 665.
            for (int w = 0; w < 8; w++)
            {
                // pf is set afresh on every pass, so the weight depends only on the row w.
                float pf = 1.0f;
                if (w > 2) { pf = 0.5f; }
                if (w > 4) { pf = 0.25f; }

                int pa = 0;
                // Both teams are summed in the same pass, from the same row and with the same
                // weight, using strength plus scrummaging read from the CSV.
                sm_pt1 += pf * (myPlayerTable[pa].players[w].attributes.strength + myPlayerTable[pa].players[w].attributes.scrummaging);
                pa = 1;
                sm_pt2 += pf * (myPlayerTable[pa].players[w].attributes.strength + myPlayerTable[pa].players[w].attributes.scrummaging);
            }
            // A tie gives possession to team 1.
            if (sm_pt1 > sm_pt2) { sm_possessionTeamID = myPlayerTable[0].players[0].leagueTeamID; }
            else { sm_possessionTeamID = myPlayerTable[1].players[0].leagueTeamID; }

            //////////figure out which team is the dominant team
            int dominantTeamID = 0;
            // dominanceFactor is the gap in team_ovr alone, floatdata[0]. When the two ratings are
            // equal, neither branch below runs, dominantTeamID stays 0 and the gap stays 0.
            float dominanceFactor = 0.0f;
            // For example, 78 against 74.5 makes team 0 dominant with a factor of 3.5.
            if (iData.dataRow[0].floatdata[0] > iData.dataRow[1].floatdata[0])
            {
                dominantTeamID = iData.dataRow[0].intdata[0];
                dominanceFactor = iData.dataRow[0].floatdata[0] - iData.dataRow[1].floatdata[0];
            }
            // A strict comparison on both sides, so equal ratings leave the defaults in place.
            if (iData.dataRow[1].floatdata[0] > iData.dataRow[0].floatdata[0])
            {
                dominantTeamID = iData.dataRow[1].intdata[0];
                dominanceFactor = iData.dataRow[1].floatdata[0] - iData.dataRow[0].floatdata[0];
            }

            //////////grab a chunk of data; not entirely sure how big of a chunk I need
            int retireeLimit = 100;
            // cData is a scratch buffer for sampling results. It is reused by every query in both
            // sampling passes, and only its first numrows rows hold the current query's values.
            dataTable cData = new dataTable();
            // At most 100 rows are held, and the sample queries return at most 35.
            cData.numrows = retireeLimit;
            cData.dataRow = new tableRow[cData.numrows];
            for (int k = 0; k < cData.numrows; k++)
            {
                // 67 ints and 50 floats fit the select layout described below. dData and fData
                // take their row lengths from these arrays.
                cData.dataRow[k].intdata = new int[67];
                cData.dataRow[k].floatdata = new float[50];
                for (int z = 0; z < cData.dataRow[k].intdata.Length; z++)
                {
                    cData.dataRow[k].intdata[z] = 0;
                }
                for (int z = 0; z < cData.dataRow[k].floatdata.Length; z++)
                {
                    cData.dataRow[k].floatdata[z] = 0.0f;
                }
            }

            // dData holds, per team and per lineup row, the one sampled row chosen for that
            // player. A row that never receives a sample stays all zero, including its time
            // played.
            dataTable[] dData = new dataTable[2];
            for (int i = 0; i < dData.Length; i++)
            {
                dData[i].numrows = myPlayerTable[0].numPlayers;
                dData[i].dataRow = new tableRow[dData[i].numrows];
                for (int j = 0; j < dData[i].numrows; j++)
                {
                    // cData row j is read only for its array lengths, so every dData row gets the
                    // same 67 and 50 slot layout as the samples it copies.
                    dData[i].dataRow[j].intdata = new int[cData.dataRow[j].intdata.Length];
                    dData[i].dataRow[j].floatdata = new float[cData.dataRow[j].floatdata.Length];
                    for (int k = 0; k < dData[i].dataRow[j].intdata.Length; k++)
                    {
                        dData[i].dataRow[j].intdata[k] = 0;
                    }
                    for (int k = 0; k < dData[i].dataRow[j].floatdata.Length; k++)
                    {
                        dData[i].dataRow[j].floatdata[k] = 0.0f;
                    }
                }
            }

            //////main loop
            for (int i = 0; i < myPlayerTable.Length; i++)
            {
                // Only the 15 starters are matched here. Bench rows stay at zero until the re-pick
                // pass below.
                for (int w = 0; w < myPlayerTable[i].numPlayers - sm_subsAllowed; w++)
                {
                    /////////select random database row for this player, based on player's starting lineup index.
                    int r = w + 1;
                    // Candidates come from the same lineup slot, in matches with 40-minute halves
                    // or this half length, as 35 random rows.
                    myQuery = "SELECT matchid, playerid, teamid, points, tackles, missedtackles, tries, passes, genplaykicks, pengoalattempts, dropgoalattempts, convattempts, pengoalsuccess, dropgoalsuccess, convsuccess, offloadsthrown, turnovers, carries, tacklesbreaks, runningmeters, hitups, hitupmeters, penaltiesholdingon, penaltiesoffside, penaltiesdangeroustackle, penaltiesnotrollingaway, penaltiesmisconduct, penaltiesobstruction, penaltieshandsinruck, totpenalties, yellowcards, redcards, linebreaks, handlingerrors, marks, lineoutthrows, lineoutthrowsnotstraight, lineoutswon, scrumfeeds, scrumswon, substitutions, forwardpasses, injuries, timeplayed, assists, defendersbeaten, rucksjoined, rucksjoinedquickly, passeshittarget, interceptsthrown, tackleassists, lineoutjumps, lineoutcleantakes, lineouthandlingerr, scrumpenalties, lineoutjumpdef, lineoutcleantakesdef, lineouthandlingerrdef, scrumpenaltiesdef, lineoutthrowhitjumper, performancerating, performanceratingraw, turnoversconceded, penaltiesforced, startinglineupindex, lineoutwonagainstthrow, age, height, weight, speed, acceleration, awareness, discipline, fitness, tackling, agility, elusiveness, fend, breaktackle, strength, handling, highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form, passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership, ovr, emv, retirementage, prefposid, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, ownteam_team_ovr, ownteam_forwards_ovr, ownteam_backs_ovr, ownteam_scrum_ovr, ownteam_lineout_ovr, opponent_team_ovr, opponent_forwards_ovr, opponent_backs_ovr, opponent_scrum_ovr, opponent_lineout_ovr FROM matchplayeroutput WHERE startinglineupindex = " + r.ToString() + " AND (halflength = 40 OR halflength = " + halflength + ") ORDER BY RANDOM() LIMIT 35;";
                    aList = new ArrayList();
                    // Samples come from ui.dbglobal. ORDER BY RANDOM means each call returns a
                    // different candidate set, so two runs with the same input rarely pick the
                    // same samples.
                    aList = ui.dbglobal.BasicQueryReturnArrayList(myQuery);

                    // With no candidates the starter's dData row stays all zero. Its column 42 is
                    // then zero, so normalization gives the player the full match, but every
                    // scaled count is zero because the sampled counts are.
                    if (aList.Count > 0)
                    {
                        // numrows shrinks to the result count. Rows past it may still hold an
                        // earlier query's values, so loops must stay below numrows.
                        cData.numrows = aList.Count;
                        for (int k = 0; k < cData.numrows; k++)
                        {
                            bList = new ArrayList();
                            bList = (ArrayList)aList[k];
                            // Select columns 0 to 59 go to intdata 0 to 59. The two ratings (60,
                            // 61) go to floatdata 0 and 1. Columns 62 to 66 go to intdata 60 to
                            // 64, where 62 is startinglineupindex. The attributes height to
                            // leadership go to floatdata 2 to 29, then ovr and emv to 30 and 31.
                            // The next two columns go to intdata 65 and 66, the position ratings
                            // to floatdata 32 to 39, and the own/opponent team ratings to
                            // floatdata 40 to 49. The scoring and output code rely on this layout.
                            cData.dataRow[k].intdata[0] = Convert.ToInt32(bList[0].ToString());
                            cData.dataRow[k].intdata[1] = Convert.ToInt32(bList[1].ToString());
                            cData.dataRow[k].intdata[2] = Convert.ToInt32(bList[2].ToString());
                            cData.dataRow[k].intdata[3] = Convert.ToInt32(bList[3].ToString());
                            cData.dataRow[k].intdata[4] = Convert.ToInt32(bList[4].ToString());
                            cData.dataRow[k].intdata[5] = Convert.ToInt32(bList[5].ToString());
                            cData.dataRow[k].intdata[6] = Convert.ToInt32(bList[6].ToString());
                            cData.dataRow[k].intdata[7] = Convert.ToInt32(bList[7].ToString());
                            cData.dataRow[k].intdata[8] = Convert.ToInt32(bList[8].ToString());
                            cData.dataRow[k].intdata[9] = Convert.ToInt32(bList[9].ToString());
                            cData.dataRow[k].intdata[10] = Convert.ToInt32(bList[10].ToString());
                            cData.dataRow[k].intdata[11] = Convert.ToInt32(bList[11].ToString());
                            cData.dataRow[k].intdata[12] = Convert.ToInt32(bList[12].ToString());
                            cData.dataRow[k].intdata[13] = Convert.ToInt32(bList[13].ToString());
                            cData.dataRow[k].intdata[14] = Convert.ToInt32(bList[14].ToString());
                            // The same constant indexes both the column and the slot, so this pair
                            // stays aligned like its neighbours.
                            cData.dataRow[k].intdata[_NEW_FRAN_DEFAULT_HALF_LENGTH] = Convert.ToInt32(bList[_NEW_FRAN_DEFAULT_HALF_LENGTH].ToString());
                            cData.dataRow[k].intdata[16] = Convert.ToInt32(bList[16].ToString());
                            cData.dataRow[k].intdata[17] = Convert.ToInt32(bList[17].ToString());
                            cData.dataRow[k].intdata[18] = Convert.ToInt32(bList[18].ToString());
                            cData.dataRow[k].intdata[19] = Convert.ToInt32(bList[19].ToString());
                            cData.dataRow[k].intdata[20] = Convert.ToInt32(bList[20].ToString());
                            cData.dataRow[k].intdata[21] = Convert.ToInt32(bList[21].ToString());
                            cData.dataRow[k].intdata[22] = Convert.ToInt32(bList[22].ToString());
                            cData.dataRow[k].intdata[23] = Convert.ToInt32(bList[23].ToString());
                            cData.dataRow[k].intdata[24] = Convert.ToInt32(bList[24].ToString());
                            cData.dataRow[k].intdata[25] = Convert.ToInt32(bList[25].ToString());
                            cData.dataRow[k].intdata[26] = Convert.ToInt32(bList[26].ToString());
                            cData.dataRow[k].intdata[27] = Convert.ToInt32(bList[27].ToString());
                            cData.dataRow[k].intdata[28] = Convert.ToInt32(bList[28].ToString());
                            cData.dataRow[k].intdata[29] = Convert.ToInt32(bList[29].ToString());
                            cData.dataRow[k].intdata[30] = Convert.ToInt32(bList[30].ToString());
                            cData.dataRow[k].intdata[31] = Convert.ToInt32(bList[31].ToString());
                            cData.dataRow[k].intdata[32] = Convert.ToInt32(bList[32].ToString());
                            cData.dataRow[k].intdata[33] = Convert.ToInt32(bList[33].ToString());
                            cData.dataRow[k].intdata[34] = Convert.ToInt32(bList[34].ToString());
                            cData.dataRow[k].intdata[35] = Convert.ToInt32(bList[35].ToString());
                            cData.dataRow[k].intdata[36] = Convert.ToInt32(bList[36].ToString());
                            cData.dataRow[k].intdata[37] = Convert.ToInt32(bList[37].ToString());
                            cData.dataRow[k].intdata[38] = Convert.ToInt32(bList[38].ToString());
                            cData.dataRow[k].intdata[39] = Convert.ToInt32(bList[39].ToString());
                            cData.dataRow[k].intdata[40] = Convert.ToInt32(bList[40].ToString());
                            cData.dataRow[k].intdata[41] = Convert.ToInt32(bList[41].ToString());
                            cData.dataRow[k].intdata[42] = Convert.ToInt32(bList[42].ToString());
                            cData.dataRow[k].intdata[43] = Convert.ToInt32(bList[43].ToString());
                            cData.dataRow[k].intdata[44] = Convert.ToInt32(bList[44].ToString());
                            cData.dataRow[k].intdata[45] = Convert.ToInt32(bList[45].ToString());
                            cData.dataRow[k].intdata[46] = Convert.ToInt32(bList[46].ToString());
                            cData.dataRow[k].intdata[47] = Convert.ToInt32(bList[47].ToString());
                            cData.dataRow[k].intdata[48] = Convert.ToInt32(bList[48].ToString());
                            cData.dataRow[k].intdata[49] = Convert.ToInt32(bList[49].ToString());
                            cData.dataRow[k].intdata[50] = Convert.ToInt32(bList[50].ToString());
                            cData.dataRow[k].intdata[51] = Convert.ToInt32(bList[51].ToString());
                            cData.dataRow[k].intdata[52] = Convert.ToInt32(bList[52].ToString());
                            cData.dataRow[k].intdata[53] = Convert.ToInt32(bList[53].ToString());
                            cData.dataRow[k].intdata[54] = Convert.ToInt32(bList[54].ToString());
                            cData.dataRow[k].intdata[55] = Convert.ToInt32(bList[55].ToString());
                            cData.dataRow[k].intdata[56] = Convert.ToInt32(bList[56].ToString());
                            cData.dataRow[k].intdata[57] = Convert.ToInt32(bList[57].ToString());
                            cData.dataRow[k].intdata[58] = Convert.ToInt32(bList[58].ToString());
                            cData.dataRow[k].intdata[59] = Convert.ToInt32(bList[59].ToString());
                            // Both ratings are kept as floats and later written with one decimal.
                            cData.dataRow[k].floatdata[0] = Convert.ToSingle(bList[60].ToString());
                            cData.dataRow[k].floatdata[1] = Convert.ToSingle(bList[61].ToString());
                            // From here the select index runs two ahead of intdata, because select
                            // columns 60 and 61 went to floatdata.
                            cData.dataRow[k].intdata[60] = Convert.ToInt32(bList[62].ToString());
                            cData.dataRow[k].intdata[61] = Convert.ToInt32(bList[63].ToString());
                            cData.dataRow[k].intdata[62] = Convert.ToInt32(bList[64].ToString());
                            cData.dataRow[k].intdata[63] = Convert.ToInt32(bList[65].ToString());
                            cData.dataRow[k].intdata[64] = Convert.ToInt32(bList[66].ToString());
                            // Select column 67 onward goes to floatdata from index 2, so the score
                            // below compares the CSV's height to leadership with floatdata 2 to 29
                            // in that order.
                            cData.dataRow[k].floatdata[2] = Convert.ToSingle(bList[67].ToString());
                            cData.dataRow[k].floatdata[3] = Convert.ToSingle(bList[68].ToString());
                            cData.dataRow[k].floatdata[4] = Convert.ToSingle(bList[69].ToString());
                            cData.dataRow[k].floatdata[5] = Convert.ToSingle(bList[70].ToString());
                            cData.dataRow[k].floatdata[6] = Convert.ToSingle(bList[71].ToString());
                            cData.dataRow[k].floatdata[7] = Convert.ToSingle(bList[72].ToString());
                            cData.dataRow[k].floatdata[8] = Convert.ToSingle(bList[73].ToString());
                            cData.dataRow[k].floatdata[9] = Convert.ToSingle(bList[74].ToString());
                            cData.dataRow[k].floatdata[10] = Convert.ToSingle(bList[75].ToString());
                            cData.dataRow[k].floatdata[11] = Convert.ToSingle(bList[76].ToString());
                            cData.dataRow[k].floatdata[12] = Convert.ToSingle(bList[77].ToString());
                            cData.dataRow[k].floatdata[13] = Convert.ToSingle(bList[78].ToString());
                            cData.dataRow[k].floatdata[14] = Convert.ToSingle(bList[79].ToString());
                            cData.dataRow[k].floatdata[15] = Convert.ToSingle(bList[80].ToString());
                            cData.dataRow[k].floatdata[16] = Convert.ToSingle(bList[81].ToString());
                            cData.dataRow[k].floatdata[17] = Convert.ToSingle(bList[82].ToString());
                            cData.dataRow[k].floatdata[18] = Convert.ToSingle(bList[83].ToString());
                            cData.dataRow[k].floatdata[19] = Convert.ToSingle(bList[84].ToString());
                            cData.dataRow[k].floatdata[20] = Convert.ToSingle(bList[85].ToString());
                            cData.dataRow[k].floatdata[21] = Convert.ToSingle(bList[86].ToString());
                            cData.dataRow[k].floatdata[22] = Convert.ToSingle(bList[87].ToString());
                            cData.dataRow[k].floatdata[23] = Convert.ToSingle(bList[88].ToString());
                            cData.dataRow[k].floatdata[24] = Convert.ToSingle(bList[89].ToString());
                            cData.dataRow[k].floatdata[25] = Convert.ToSingle(bList[90].ToString());
                            cData.dataRow[k].floatdata[26] = Convert.ToSingle(bList[91].ToString());
                            cData.dataRow[k].floatdata[27] = Convert.ToSingle(bList[92].ToString());
                            cData.dataRow[k].floatdata[28] = Convert.ToSingle(bList[93].ToString());
                            cData.dataRow[k].floatdata[29] = Convert.ToSingle(bList[94].ToString());
                            cData.dataRow[k].floatdata[30] = Convert.ToSingle(bList[95].ToString());
                            cData.dataRow[k].floatdata[31] = Convert.ToSingle(bList[96].ToString());
                            // These two columns leave the float run, so the position ratings that
                            // follow start at floatdata[32].
                            cData.dataRow[k].intdata[65] = Convert.ToInt32(bList[97].ToString());
                            cData.dataRow[k].intdata[66] = Convert.ToInt32(bList[98].ToString());
                            cData.dataRow[k].floatdata[32] = Convert.ToSingle(bList[99].ToString());
                            cData.dataRow[k].floatdata[33] = Convert.ToSingle(bList[100].ToString());
                            cData.dataRow[k].floatdata[34] = Convert.ToSingle(bList[101].ToString());
                            cData.dataRow[k].floatdata[35] = Convert.ToSingle(bList[102].ToString());
                            cData.dataRow[k].floatdata[36] = Convert.ToSingle(bList[103].ToString());
                            cData.dataRow[k].floatdata[37] = Convert.ToSingle(bList[104].ToString());
                            cData.dataRow[k].floatdata[38] = Convert.ToSingle(bList[105].ToString());
                            cData.dataRow[k].floatdata[39] = Convert.ToSingle(bList[106].ToString());
                            // Own-team ratings land in floatdata 40 to 44 and opponent ratings in
                            // 45 to 49, in the same order as iData's five ratings, which the
                            // team-context terms rely on.
                            cData.dataRow[k].floatdata[40] = Convert.ToSingle(bList[107].ToString());
                            cData.dataRow[k].floatdata[41] = Convert.ToSingle(bList[108].ToString());
                            cData.dataRow[k].floatdata[42] = Convert.ToSingle(bList[109].ToString());
                            cData.dataRow[k].floatdata[43] = Convert.ToSingle(bList[110].ToString());
                            cData.dataRow[k].floatdata[44] = Convert.ToSingle(bList[111].ToString());
                            cData.dataRow[k].floatdata[45] = Convert.ToSingle(bList[112].ToString());
                            cData.dataRow[k].floatdata[46] = Convert.ToSingle(bList[113].ToString());
                            cData.dataRow[k].floatdata[47] = Convert.ToSingle(bList[114].ToString());
                            cData.dataRow[k].floatdata[48] = Convert.ToSingle(bList[115].ToString());
                            cData.dataRow[k].floatdata[49] = Convert.ToSingle(bList[116].ToString());
                        }

                        /////////grab each player from this database results that's a best fit, based on physical attributes (including position),
                        /////////plus our team strength attributes, minus opp team strength attributes
                        float bestSoFar = -100000.0f;
                        // Starting at -100000 makes almost any first candidate win. The strict
                        // comparison keeps the earlier of equal scores, and the rows are already
                        // in random order.
                        for (int k = 0; k < cData.numrows; k++)
                        {
                            // The score is rebuilt from zero for each candidate, so nothing
                            // carries over from the previous row.
                            float thisScore = 0f;
                            float lineoutJumpWeight = 0.0f;
                            float lineoutThrowWeight = 0.0f;
                            float scrumWeight = 0.0f;
                            // Slot-specific weights default to 0, which removes the lineout and
                            // scrum terms outside their slots, and strength defaults to weight 1.
                            float physicalAttributeWeight = 1.0f;
                            // intdata[62] is the lineup index, which the query fixes at r, so
                            // these weights depend on the slot being filled.
                            if (cData.dataRow[k].intdata[62] == 4 || cData.dataRow[k].intdata[62] == 5)
                            {
                                // Lineup 4 and 5 weigh lineout jumping twice and strength 1.5
                                // times.
                                lineoutJumpWeight = 2.0f;
                                physicalAttributeWeight = 1.5f;
                            }
                            if (cData.dataRow[k].intdata[62] == 2)
                            {
                                // Only lineup 2 weighs lineout throwing; every other slot ignores
                                // that attribute.
                                lineoutThrowWeight = 2.0f;
                            }
                            // Lineup 2 also gets the throw weight set above.
                            // physicalAttributeWeight ends at 2.0 for 1 to 3, 1.5 for 4 and 5, and
                            // 1.0 for all other slots.
                            if (cData.dataRow[k].intdata[62] == 1 || cData.dataRow[k].intdata[62] == 2 || cData.dataRow[k].intdata[62] == 3)
                            {
                                // Lineup 1 to 3 weigh scrummaging and strength twice. No slot
                                // takes both this and the 1.5 above, so the two assignments never
                                // compete.
                                scrumWeight = 2.0f;
                                physicalAttributeWeight = 2.0f;
                            }

                            // Each term subtracts a weighted distance, so 0 is a perfect match.
                            // Speed and acceleration count double, and discipline, form,
                            // goalkicking, bodyfat and leadership barely count. The lineout and
                            // scrum terms are zero outside their slots.
                            thisScore += +(-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.height - cData.dataRow[k].floatdata[2])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.weight - cData.dataRow[k].floatdata[3])) +
                                        (-2.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.speed - cData.dataRow[k].floatdata[4])) +
                                        (-2.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.acceleration - cData.dataRow[k].floatdata[5])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.awareness - cData.dataRow[k].floatdata[6])) +
                                        (-0.01f * Mathf.Abs(myPlayerTable[i].players[w].attributes.discipline - cData.dataRow[k].floatdata[7])) +  ///weight this low an underexperienced and tough person may be better than experienced, but pansy.
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.fitness - cData.dataRow[k].floatdata[8])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.tackling - cData.dataRow[k].floatdata[9])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.agility - cData.dataRow[k].floatdata[10])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.elusiveness - cData.dataRow[k].floatdata[11])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.fend - cData.dataRow[k].floatdata[12])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.breaktackle - cData.dataRow[k].floatdata[13])) +
                                        (-physicalAttributeWeight * Mathf.Abs(myPlayerTable[i].players[w].attributes.strength - cData.dataRow[k].floatdata[14])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.handling - cData.dataRow[k].floatdata[_NEW_FRAN_DEFAULT_HALF_LENGTH])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.highball - cData.dataRow[k].floatdata[16])) +
                                        (-lineoutJumpWeight * Mathf.Abs(myPlayerTable[i].players[w].attributes.lineoutjumping - cData.dataRow[k].floatdata[17])) +
                                        (-lineoutThrowWeight * Mathf.Abs(myPlayerTable[i].players[w].attributes.lineoutthrow - cData.dataRow[k].floatdata[18])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.rucking - cData.dataRow[k].floatdata[19])) +
                                        (-scrumWeight * Mathf.Abs(myPlayerTable[i].players[w].attributes.scrummaging - cData.dataRow[k].floatdata[20])) +
                                        (-0.01f * Mathf.Abs(myPlayerTable[i].players[w].attributes.form - cData.dataRow[k].floatdata[21])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.passing - cData.dataRow[k].floatdata[22])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.kicking - cData.dataRow[k].floatdata[23])) +
                                        (-0.01f * Mathf.Abs(myPlayerTable[i].players[w].attributes.goalkicking - cData.dataRow[k].floatdata[24])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.finesse - cData.dataRow[k].floatdata[25])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.injury - cData.dataRow[k].floatdata[26])) +
                                        (-1.0f * Mathf.Abs(myPlayerTable[i].players[w].attributes.offloads - cData.dataRow[k].floatdata[27])) +
                                        (-0.01f * Mathf.Abs(myPlayerTable[i].players[w].attributes.bodyfat - cData.dataRow[k].floatdata[28])) +
                                        (-0.01f * Mathf.Abs(myPlayerTable[i].players[w].attributes.leadership - cData.dataRow[k].floatdata[29]));

                            /////////team stats - attacking vs others
                            int partnerIndex = 0;
                            // partnerIndex is the opposing team's row in iData, whose ratings are
                            // compared with the sample's opponent columns.
                            if (i == 0) { partnerIndex = 1; }
                            else { partnerIndex = 0; }
                            // The team's own five ratings are compared with the sample's own-team
                            // ratings, and the opponent's with the sample's opponent ratings. A
                            // team without a teams row is compared at 50.
                            thisScore += +(-1f * Mathf.Abs(iData.dataRow[i].floatdata[0] - cData.dataRow[k].floatdata[40])) + 
                                        (-1f * Mathf.Abs(iData.dataRow[i].floatdata[1] - cData.dataRow[k].floatdata[41])) + 
                                        (-1f * Mathf.Abs(iData.dataRow[i].floatdata[2] - cData.dataRow[k].floatdata[42])) + 
                                        (-1f * Mathf.Abs(iData.dataRow[i].floatdata[3] - cData.dataRow[k].floatdata[43])) + 
                                        (-1f * Mathf.Abs(iData.dataRow[i].floatdata[4] - cData.dataRow[k].floatdata[44])) + 
                                        (-1f * Mathf.Abs(iData.dataRow[partnerIndex].floatdata[0] - cData.dataRow[k].floatdata[45])) + 
                                        (-1f * Mathf.Abs(iData.dataRow[partnerIndex].floatdata[1] - cData.dataRow[k].floatdata[46])) + 
                                        (-1f * Mathf.Abs(iData.dataRow[partnerIndex].floatdata[2] - cData.dataRow[k].floatdata[47])) + 
                                        (-1f * Mathf.Abs(iData.dataRow[partnerIndex].floatdata[3] - cData.dataRow[k].floatdata[48])) + 
                                        (-1f * Mathf.Abs(iData.dataRow[partnerIndex].floatdata[4] - cData.dataRow[k].floatdata[49]));

                            // A candidate only replaces the current best when it scores strictly
                            // higher.
                            if (thisScore > bestSoFar)
                            {
                                bestSoFar = thisScore;
                                // The whole sampled row is copied, including the timeplayed and
                                // column 42 that substitutions depend on.
                                for (int z = 0; z < dData[i].dataRow[w].intdata.Length; z++)
                                {
                                    dData[i].dataRow[w].intdata[z] = cData.dataRow[k].intdata[z];
                                }
                                for (int z = 0; z < dData[i].dataRow[w].floatdata.Length; z++)
                                {
                                    dData[i].dataRow[w].floatdata[z] = cData.dataRow[k].floatdata[z];
                                }
                            }
                        }
                    }
                }
            }

            /////////select subs
            dataTable eData = new dataTable();
            // eData has one row per team, and each row has one entry per starter.
            eData.numrows = 2;
            eData.dataRow = new tableRow[eData.numrows];
            for (int i = 0; i < eData.numrows; i++)
            {
                // One entry per starter, holding the bench row of that starter's replacement, or
                // -1.
                eData.dataRow[i].intdata = new int[myPlayerTable[0].numPlayers - sm_subsAllowed];
                // Length 22 - 7 = 15, one entry per starter, indexed by lineup position minus one.
                for (int j = 0; j < eData.dataRow[i].intdata.Length; j++)
                {
                    // Every entry starts as not replaced; only the walk below sets a bench row.
                    eData.dataRow[i].intdata[j] = -1;
                }
            }

            for (int i = 0; i < myPlayerTable.Length; i++)
            {
                // Each flag stands for one bench row, 15 to 21 in order, and keeps that row from
                // being given out twice within this team.
                bool subSlot1Used = false;
                bool subSlot2Used = false;
                bool subSlot3Used = false;
                bool subSlot4Used = false;
                bool subSlot5Used = false;
                bool subSlot6Used = false;
                bool subSlot7Used = false;

                // ii is the starter row being examined and jj the step, +1 or -1, chosen by the
                // roll below.
                int ii = 0;
                int jj = 1;

                // Rolls 1 to 499 (49.9%) walk from row 0 upward, and the rest walk from row 14
                // downward. Slots are given first come, first served, so the direction decides
                // which of two starters sharing a slot is replaced.
                int intChance = UnityEngine.Random.Range(1, 1001);
                // The roll is 1 to 1000 because the int Range excludes 1001.
                if (intChance < 500)
                {
                    ii = 0;
                    jj = 1;
                }
                else
                {
                    // For 22 players and 7 subs the downward walk starts at row 14, the last
                    // starter.
                    ii = myPlayerTable[i].numPlayers - sm_subsAllowed - 1;
                    jj = -1;
                }

                while (true)
                {
                    // The walk ends once ii steps past either end of the starter rows, so each
                    // starter is visited exactly once per team.
                    if (ii < 0 || ii >= myPlayerTable[i].numPlayers - sm_subsAllowed)
                    {
                        break;
                    }

                    // canSub only stays true for a starter who passes the test below and then
                    // finds a free bench row.
                    bool canSub = false;
                    // A starter can only be replaced if their sampled row has a positive column 42
                    // (injuries) and a timeplayed shorter than the match in seconds. A starter who
                    // is never replaced keeps an eData value of -1.
                    if (dData[i].dataRow[ii].intdata[42] > 0 && dData[i].dataRow[ii].intdata[43] < (matchTimeInMinutes * 60f))
                    {
                        canSub = true;
                    }
                    if (canSub == true)
                    {
                        // Lineup 1 and 3 take bench row 15, or 16 if 15 is taken. Each bench row
                        // is used at most once, so a team has at most 7 replacements.
                        if (ii + 1 == 1 || ii + 1 == 3)
                        {
                            if (subSlot1Used == false)
                            {
                                subSlot1Used = true;
                                // Bench row 15 is the first choice for lineup 1 and 3.
                                eData.dataRow[i].intdata[ii] = 15;
                            }
                            else if (subSlot2Used == false)
                            {
                                subSlot2Used = true;
                                eData.dataRow[i].intdata[ii] = 16;
                            }
                            else
                            {
                                canSub = false;
                            }
                        }

                        // Lineup 2 prefers row 16 and falls back to 15, the reverse of lineup 1
                        // and 3.
                        if (ii + 1 == 2)
                        {
                            if (subSlot2Used == false)
                            {
                                subSlot2Used = true;
                                eData.dataRow[i].intdata[ii] = 16;
                            }
                            else if (subSlot1Used == false)
                            {
                                subSlot1Used = true;
                                eData.dataRow[i].intdata[ii] = 15;
                            }
                            else
                            {
                                canSub = false;
                            }
                        }

                        // Lineup 4 and 5 share bench row 17 alone, with no fallback, so the second
                        // of them to qualify in walk order keeps playing.
                        if (ii + 1 == 4 || ii + 1 == 5)
                        {
                            if (subSlot3Used == false)
                            {
                                subSlot3Used = true;
                                eData.dataRow[i].intdata[ii] = 17;
                            }
                            else
                            {
                                canSub = false;
                            }
                        }

                        // Lineup 6, 7 and 8 share bench row 18 with no fallback.
                        if (ii + 1 == 6 || ii + 1 == 7 || ii + 1 == 8)
                        {
                            if (subSlot4Used == false)
                            {
                                subSlot4Used = true;
                                eData.dataRow[i].intdata[ii] = 18;
                            }
                            else
                            {
                                canSub = false;
                            }
                        }

                        // Lineup 9 and 10 share bench row 19 with no fallback.
                        if (ii + 1 == 9 || ii + 1 == 10)
                        {
                            if (subSlot5Used == false)
                            {
                                subSlot5Used = true;
                                eData.dataRow[i].intdata[ii] = 19;
                            }
                            else
                            {
                                canSub = false;
                            }
                        }

                        // Lineup 12 and 13 share row 20, and lineup 11, 14 and 15 share row 21.
                        // Only the first eligible starter in walk order gets each one.
                        if (ii + 1 == 12 || ii + 1 == 13)
                        {
                            if (subSlot6Used == false)
                            {
                                subSlot6Used = true;
                                eData.dataRow[i].intdata[ii] = 20;
                            }
                            else
                            {
                                canSub = false;
                            }
                        }

                        if (ii + 1 == 11 || ii + 1 == 14 || ii + 1 == 15)
                        {
                            if (subSlot7Used == false)
                            {
                                subSlot7Used = true;
                                eData.dataRow[i].intdata[ii] = 21;
                            }
                            else
                            {
                                canSub = false;
                            }
                        }
                    }

                    // Any starter left without a replacement, whether ineligible or beaten to the
                    // slot, has column 42 cleared. Later passes read a zero here as playing the
                    // full match, and as a candidate for sampling again when the sampled time is
                    // short.
                    if (canSub == false)
                    {
                        dData[i].dataRow[ii].intdata[42] = 0;
                    }

                    // Moves to the next starter in the walk direction; the bounds check at the top
                    // of the loop ends the walk.
                    ii += jj;
                }
            }

            //////final run through, re-pick rows for players subbed off early and for the subs coming on
            for (int i = 0; i < myPlayerTable.Length; i++)
            {
                // Bench rows are included so that replacements can be sampled. Bench players who
                // were not used match neither test and stay at zero.
                for (int k = 0; k < myPlayerTable[i].numPlayers; k++)
                {
                    // subbedOff decides whether this row is sampled again. Either the short-stint
                    // test or the bench lookup below can set it.
                    bool subbedOff = false;
                    // This catches starters whose sample shows a short stint but who were given no
                    // replacement. It only applies when the stint is at most a quarter of the
                    // match, e.g. 1237 s of a 4950 s match. Such a starter is sampled again from
                    // longer performances in the same slot.
                    if (dData[i].dataRow[k].intdata[43] > 0 && dData[i].dataRow[k].intdata[42] <= 0 && dData[i].dataRow[k].intdata[43] <= 0.25f * (matchTimeInMinutes * 60f))
                    {
                        subbedOff = true;
                    }

                    // -1 means row k is not a replacement for any starter.
                    int subFoundThis = -1;
                    // eData holds bench rows as values, so this loop asks whether any starter of
                    // this team was replaced by row k.
                    for (int x = 0; x < eData.dataRow[i].intdata.Length; x++)
                    {
                        // eData values are bench rows from 15 to 21, so only the row of a
                        // replacement can match here. subFoundThis then holds the lineup index of
                        // the starter who was replaced, so the replacement is sampled from
                        // performances in that starter's slot.
                        if (eData.dataRow[i].intdata[x] == k)
                        {
                            subbedOff = true;
                            subFoundThis = x + 1;
                            break;
                        }
                    }

                    // Rows not marked keep their first sample, and bench rows that replaced no one
                    // keep their zeros.
                    if (subbedOff == true)
                    {
                        // A re-picked starter samples their own slot, while a replacement samples
                        // the slot of the starter they replace.
                        int kPlus = k + 1;

                        ///////this guy has been subbed off
                        if (subFoundThis != -1)
                        {
                            kPlus = subFoundThis;
                        }

                        // No half-length filter is applied here. Time played must exceed a quarter
                        // of the match, e.g. 1230 s of an 82-minute match.
                        myQuery = "SELECT matchid, playerid, teamid, points, tackles, missedtackles, tries, passes, genplaykicks, pengoalattempts, dropgoalattempts, convattempts, pengoalsuccess, dropgoalsuccess, convsuccess, offloadsthrown, turnovers, carries, tacklesbreaks, runningmeters, hitups, hitupmeters, penaltiesholdingon, penaltiesoffside, penaltiesdangeroustackle, penaltiesnotrollingaway, penaltiesmisconduct, penaltiesobstruction, penaltieshandsinruck, totpenalties, yellowcards, redcards, linebreaks, handlingerrors, marks, lineoutthrows, lineoutthrowsnotstraight, lineoutswon, scrumfeeds, scrumswon, substitutions, forwardpasses, injuries, timeplayed, assists, defendersbeaten, rucksjoined, rucksjoinedquickly, passeshittarget, interceptsthrown, tackleassists, lineoutjumps, lineoutcleantakes, lineouthandlingerr, scrumpenalties, lineoutjumpdef, lineoutcleantakesdef, lineouthandlingerrdef, scrumpenaltiesdef, lineoutthrowhitjumper, performancerating, performanceratingraw, turnoversconceded, penaltiesforced, startinglineupindex, lineoutwonagainstthrow, age, height, weight, speed, acceleration, awareness, discipline, fitness, tackling, agility, elusiveness, fend, breaktackle, strength, handling, highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form, passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership, ovr, emv, retirementage, prefposid, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, ownteam_team_ovr, ownteam_forwards_ovr, ownteam_backs_ovr, ownteam_scrum_ovr, ownteam_lineout_ovr, opponent_team_ovr, opponent_forwards_ovr, opponent_backs_ovr, opponent_scrum_ovr, opponent_lineout_ovr FROM matchplayeroutput WHERE startinglineupindex = " + kPlus.ToString() + " AND timeplayed > " + (0.25f * (matchTimeInMinutes * 60f)).ToString(System.Globalization.CultureInfo.InvariantCulture) + " ORDER BY RANDOM() LIMIT 35;";
                        aList = new ArrayList();
                        // The second pass also samples from ui.dbglobal, again as 35 random rows.
                        aList = ui.dbglobal.BasicQueryReturnArrayList(myQuery);

                        // With no results, the row keeps its earlier sample. For a bench row that
                        // means all zeros, which later scale to zero stats.
                        if (aList.Count > 0)
                        {
                            // cData is overwritten from row 0. Rows beyond the new count still
                            // hold older values and are not read.
                            cData.numrows = aList.Count;
                            for (int j = 0; j < cData.numrows; j++)
                            {
                                bList = new ArrayList();
                                bList = (ArrayList)aList[j];
                                // Same column layout as the first pass, so floatdata 2 to 29 and
                                // 40 to 49 line up with the score below.
                                cData.dataRow[j].intdata[0] = Convert.ToInt32(bList[0].ToString());
                                cData.dataRow[j].intdata[1] = Convert.ToInt32(bList[1].ToString());
                                cData.dataRow[j].intdata[2] = Convert.ToInt32(bList[2].ToString());
                                cData.dataRow[j].intdata[3] = Convert.ToInt32(bList[3].ToString());
                                cData.dataRow[j].intdata[4] = Convert.ToInt32(bList[4].ToString());
                                cData.dataRow[j].intdata[5] = Convert.ToInt32(bList[5].ToString());
                                cData.dataRow[j].intdata[6] = Convert.ToInt32(bList[6].ToString());
                                cData.dataRow[j].intdata[7] = Convert.ToInt32(bList[7].ToString());
                                cData.dataRow[j].intdata[8] = Convert.ToInt32(bList[8].ToString());
                                cData.dataRow[j].intdata[9] = Convert.ToInt32(bList[9].ToString());
                                cData.dataRow[j].intdata[10] = Convert.ToInt32(bList[10].ToString());
                                cData.dataRow[j].intdata[11] = Convert.ToInt32(bList[11].ToString());
                                cData.dataRow[j].intdata[12] = Convert.ToInt32(bList[12].ToString());
                                cData.dataRow[j].intdata[13] = Convert.ToInt32(bList[13].ToString());
                                cData.dataRow[j].intdata[14] = Convert.ToInt32(bList[14].ToString());
                                cData.dataRow[j].intdata[_NEW_FRAN_DEFAULT_HALF_LENGTH] = Convert.ToInt32(bList[_NEW_FRAN_DEFAULT_HALF_LENGTH].ToString());
                                cData.dataRow[j].intdata[16] = Convert.ToInt32(bList[16].ToString());
                                cData.dataRow[j].intdata[17] = Convert.ToInt32(bList[17].ToString());
                                cData.dataRow[j].intdata[18] = Convert.ToInt32(bList[18].ToString());
                                cData.dataRow[j].intdata[19] = Convert.ToInt32(bList[19].ToString());
                                cData.dataRow[j].intdata[20] = Convert.ToInt32(bList[20].ToString());
                                cData.dataRow[j].intdata[21] = Convert.ToInt32(bList[21].ToString());
                                cData.dataRow[j].intdata[22] = Convert.ToInt32(bList[22].ToString());
                                cData.dataRow[j].intdata[23] = Convert.ToInt32(bList[23].ToString());
                                cData.dataRow[j].intdata[24] = Convert.ToInt32(bList[24].ToString());
                                cData.dataRow[j].intdata[25] = Convert.ToInt32(bList[25].ToString());
                                cData.dataRow[j].intdata[26] = Convert.ToInt32(bList[26].ToString());
                                cData.dataRow[j].intdata[27] = Convert.ToInt32(bList[27].ToString());
                                cData.dataRow[j].intdata[28] = Convert.ToInt32(bList[28].ToString());
                                cData.dataRow[j].intdata[29] = Convert.ToInt32(bList[29].ToString());
                                cData.dataRow[j].intdata[30] = Convert.ToInt32(bList[30].ToString());
                                cData.dataRow[j].intdata[31] = Convert.ToInt32(bList[31].ToString());
                                cData.dataRow[j].intdata[32] = Convert.ToInt32(bList[32].ToString());
                                cData.dataRow[j].intdata[33] = Convert.ToInt32(bList[33].ToString());
                                cData.dataRow[j].intdata[34] = Convert.ToInt32(bList[34].ToString());
                                cData.dataRow[j].intdata[35] = Convert.ToInt32(bList[35].ToString());
                                cData.dataRow[j].intdata[36] = Convert.ToInt32(bList[36].ToString());
                                cData.dataRow[j].intdata[37] = Convert.ToInt32(bList[37].ToString());
                                cData.dataRow[j].intdata[38] = Convert.ToInt32(bList[38].ToString());
                                cData.dataRow[j].intdata[39] = Convert.ToInt32(bList[39].ToString());
                                cData.dataRow[j].intdata[40] = Convert.ToInt32(bList[40].ToString());
                                cData.dataRow[j].intdata[41] = Convert.ToInt32(bList[41].ToString());
                                cData.dataRow[j].intdata[42] = Convert.ToInt32(bList[42].ToString());
                                cData.dataRow[j].intdata[43] = Convert.ToInt32(bList[43].ToString());
                                cData.dataRow[j].intdata[44] = Convert.ToInt32(bList[44].ToString());
                                cData.dataRow[j].intdata[45] = Convert.ToInt32(bList[45].ToString());
                                cData.dataRow[j].intdata[46] = Convert.ToInt32(bList[46].ToString());
                                cData.dataRow[j].intdata[47] = Convert.ToInt32(bList[47].ToString());
                                cData.dataRow[j].intdata[48] = Convert.ToInt32(bList[48].ToString());
                                cData.dataRow[j].intdata[49] = Convert.ToInt32(bList[49].ToString());
                                cData.dataRow[j].intdata[50] = Convert.ToInt32(bList[50].ToString());
                                cData.dataRow[j].intdata[51] = Convert.ToInt32(bList[51].ToString());
                                cData.dataRow[j].intdata[52] = Convert.ToInt32(bList[52].ToString());
                                cData.dataRow[j].intdata[53] = Convert.ToInt32(bList[53].ToString());
                                cData.dataRow[j].intdata[54] = Convert.ToInt32(bList[54].ToString());
                                cData.dataRow[j].intdata[55] = Convert.ToInt32(bList[55].ToString());
                                cData.dataRow[j].intdata[56] = Convert.ToInt32(bList[56].ToString());
                                cData.dataRow[j].intdata[57] = Convert.ToInt32(bList[57].ToString());
                                cData.dataRow[j].intdata[58] = Convert.ToInt32(bList[58].ToString());
                                cData.dataRow[j].intdata[59] = Convert.ToInt32(bList[59].ToString());
                                cData.dataRow[j].floatdata[0] = Convert.ToSingle(bList[60].ToString());
                                cData.dataRow[j].floatdata[1] = Convert.ToSingle(bList[61].ToString());
                                cData.dataRow[j].intdata[60] = Convert.ToInt32(bList[62].ToString());
                                cData.dataRow[j].intdata[61] = Convert.ToInt32(bList[63].ToString());
                                cData.dataRow[j].intdata[62] = Convert.ToInt32(bList[64].ToString());
                                cData.dataRow[j].intdata[63] = Convert.ToInt32(bList[65].ToString());
                                cData.dataRow[j].intdata[64] = Convert.ToInt32(bList[66].ToString());
                                cData.dataRow[j].floatdata[2] = Convert.ToSingle(bList[67].ToString());
                                cData.dataRow[j].floatdata[3] = Convert.ToSingle(bList[68].ToString());
                                cData.dataRow[j].floatdata[4] = Convert.ToSingle(bList[69].ToString());
                                cData.dataRow[j].floatdata[5] = Convert.ToSingle(bList[70].ToString());
                                cData.dataRow[j].floatdata[6] = Convert.ToSingle(bList[71].ToString());
                                cData.dataRow[j].floatdata[7] = Convert.ToSingle(bList[72].ToString());
                                cData.dataRow[j].floatdata[8] = Convert.ToSingle(bList[73].ToString());
                                cData.dataRow[j].floatdata[9] = Convert.ToSingle(bList[74].ToString());
                                cData.dataRow[j].floatdata[10] = Convert.ToSingle(bList[75].ToString());
                                cData.dataRow[j].floatdata[11] = Convert.ToSingle(bList[76].ToString());
                                cData.dataRow[j].floatdata[12] = Convert.ToSingle(bList[77].ToString());
                                cData.dataRow[j].floatdata[13] = Convert.ToSingle(bList[78].ToString());
                                cData.dataRow[j].floatdata[14] = Convert.ToSingle(bList[79].ToString());
                                cData.dataRow[j].floatdata[15] = Convert.ToSingle(bList[80].ToString());
                                cData.dataRow[j].floatdata[16] = Convert.ToSingle(bList[81].ToString());
                                cData.dataRow[j].floatdata[17] = Convert.ToSingle(bList[82].ToString());
                                cData.dataRow[j].floatdata[18] = Convert.ToSingle(bList[83].ToString());
                                cData.dataRow[j].floatdata[19] = Convert.ToSingle(bList[84].ToString());
                                cData.dataRow[j].floatdata[20] = Convert.ToSingle(bList[85].ToString());
                                cData.dataRow[j].floatdata[21] = Convert.ToSingle(bList[86].ToString());
                                cData.dataRow[j].floatdata[22] = Convert.ToSingle(bList[87].ToString());
                                cData.dataRow[j].floatdata[23] = Convert.ToSingle(bList[88].ToString());
                                cData.dataRow[j].floatdata[24] = Convert.ToSingle(bList[89].ToString());
                                cData.dataRow[j].floatdata[25] = Convert.ToSingle(bList[90].ToString());
                                cData.dataRow[j].floatdata[26] = Convert.ToSingle(bList[91].ToString());
                                cData.dataRow[j].floatdata[27] = Convert.ToSingle(bList[92].ToString());
                                cData.dataRow[j].floatdata[28] = Convert.ToSingle(bList[93].ToString());
                                cData.dataRow[j].floatdata[29] = Convert.ToSingle(bList[94].ToString());
                                cData.dataRow[j].floatdata[30] = Convert.ToSingle(bList[95].ToString());
                                cData.dataRow[j].floatdata[31] = Convert.ToSingle(bList[96].ToString());
                                cData.dataRow[j].intdata[65] = Convert.ToInt32(bList[97].ToString());
                                cData.dataRow[j].intdata[66] = Convert.ToInt32(bList[98].ToString());
                                cData.dataRow[j].floatdata[32] = Convert.ToSingle(bList[99].ToString());
                                cData.dataRow[j].floatdata[33] = Convert.ToSingle(bList[100].ToString());
                                cData.dataRow[j].floatdata[34] = Convert.ToSingle(bList[101].ToString());
                                cData.dataRow[j].floatdata[35] = Convert.ToSingle(bList[102].ToString());
                                cData.dataRow[j].floatdata[36] = Convert.ToSingle(bList[103].ToString());
                                cData.dataRow[j].floatdata[37] = Convert.ToSingle(bList[104].ToString());
                                cData.dataRow[j].floatdata[38] = Convert.ToSingle(bList[105].ToString());
                                cData.dataRow[j].floatdata[39] = Convert.ToSingle(bList[106].ToString());
                                cData.dataRow[j].floatdata[40] = Convert.ToSingle(bList[107].ToString());
                                cData.dataRow[j].floatdata[41] = Convert.ToSingle(bList[108].ToString());
                                cData.dataRow[j].floatdata[42] = Convert.ToSingle(bList[109].ToString());
                                cData.dataRow[j].floatdata[43] = Convert.ToSingle(bList[110].ToString());
                                cData.dataRow[j].floatdata[44] = Convert.ToSingle(bList[111].ToString());
                                cData.dataRow[j].floatdata[45] = Convert.ToSingle(bList[112].ToString());
                                cData.dataRow[j].floatdata[46] = Convert.ToSingle(bList[113].ToString());
                                cData.dataRow[j].floatdata[47] = Convert.ToSingle(bList[114].ToString());
                                cData.dataRow[j].floatdata[48] = Convert.ToSingle(bList[115].ToString());
                                cData.dataRow[j].floatdata[49] = Convert.ToSingle(bList[116].ToString());
                            }

                            /////////pick the best fit
                            float bestSoFar = -100000.0f;
                            // Only the rows filled by this query are scored, because numrows was
                            // just set to its size.
                            for (int j = 0; j < cData.numrows; j++)
                            {
                                // The score starts at zero for each candidate row.
                                float thisScore = 0f;
                                // Every attribute is weighted 1 here, with no slot-specific
                                // weights.
                                thisScore += +(-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.height - cData.dataRow[j].floatdata[2])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.weight - cData.dataRow[j].floatdata[3])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.speed - cData.dataRow[j].floatdata[4])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.acceleration - cData.dataRow[j].floatdata[5])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.awareness - cData.dataRow[j].floatdata[6])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.discipline - cData.dataRow[j].floatdata[7])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.fitness - cData.dataRow[j].floatdata[8])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.tackling - cData.dataRow[j].floatdata[9])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.agility - cData.dataRow[j].floatdata[10])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.elusiveness - cData.dataRow[j].floatdata[11])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.fend - cData.dataRow[j].floatdata[12])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.breaktackle - cData.dataRow[j].floatdata[13])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.strength - cData.dataRow[j].floatdata[14])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.handling - cData.dataRow[j].floatdata[_NEW_FRAN_DEFAULT_HALF_LENGTH])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.highball - cData.dataRow[j].floatdata[16])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.lineoutjumping - cData.dataRow[j].floatdata[17])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.lineoutthrow - cData.dataRow[j].floatdata[18])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.rucking - cData.dataRow[j].floatdata[19])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.scrummaging - cData.dataRow[j].floatdata[20])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.form - cData.dataRow[j].floatdata[21])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.passing - cData.dataRow[j].floatdata[22])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.kicking - cData.dataRow[j].floatdata[23])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.goalkicking - cData.dataRow[j].floatdata[24])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.finesse - cData.dataRow[j].floatdata[25])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.injury - cData.dataRow[j].floatdata[26])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.offloads - cData.dataRow[j].floatdata[27])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.bodyfat - cData.dataRow[j].floatdata[28])) +
                                            (-1.0f * Mathf.Abs(myPlayerTable[i].players[k].attributes.leadership - cData.dataRow[j].floatdata[29]));

                                /////////team stats - attacking vs others
                                int partnerIndex = 0;
                                if (i == 0) { partnerIndex = 1; }
                                else { partnerIndex = 0; }
                                // The team-context terms are the same as in the first pass: own
                                // ratings against the sample's own-team columns, opponent ratings
                                // against its opponent columns.
                                thisScore += +(-1f * Mathf.Abs(iData.dataRow[i].floatdata[0] - cData.dataRow[j].floatdata[40])) + 
                                            (-1f * Mathf.Abs(iData.dataRow[i].floatdata[1] - cData.dataRow[j].floatdata[41])) + 
                                            (-1f * Mathf.Abs(iData.dataRow[i].floatdata[2] - cData.dataRow[j].floatdata[42])) + 
                                            (-1f * Mathf.Abs(iData.dataRow[i].floatdata[3] - cData.dataRow[j].floatdata[43])) + 
                                            (-1f * Mathf.Abs(iData.dataRow[i].floatdata[4] - cData.dataRow[j].floatdata[44])) + 
                                            (-1f * Mathf.Abs(iData.dataRow[partnerIndex].floatdata[0] - cData.dataRow[j].floatdata[45])) + 
                                            (-1f * Mathf.Abs(iData.dataRow[partnerIndex].floatdata[1] - cData.dataRow[j].floatdata[46])) + 
                                            (-1f * Mathf.Abs(iData.dataRow[partnerIndex].floatdata[2] - cData.dataRow[j].floatdata[47])) + 
                                            (-1f * Mathf.Abs(iData.dataRow[partnerIndex].floatdata[3] - cData.dataRow[j].floatdata[48])) + 
                                            (-1f * Mathf.Abs(iData.dataRow[partnerIndex].floatdata[4] - cData.dataRow[j].floatdata[49]));

                                // A strict comparison, so among equal scores the earliest
                                // candidate in the random order is kept.
                                if (thisScore > bestSoFar)
                                {
                                    bestSoFar = thisScore;
                                    for (int w = 0; w < dData[i].dataRow[k].intdata.Length; w++)
                                    {
                                        // The chosen sample replaces the whole row, including its
                                        // column 42 and time played. Normalization below reads
                                        // both for a starter, and the scaling reads the time as a
                                        // replacement's sampled time.
                                        dData[i].dataRow[k].intdata[w] = cData.dataRow[j].intdata[w];
                                    }
                                    for (int w = 0; w < dData[i].dataRow[k].floatdata.Length; w++)
                                    {
                                        dData[i].dataRow[k].floatdata[w] = cData.dataRow[j].floatdata[w];
                                    }
                                }
                            }
                        }
                    }
                }
            }

            ////////final stat table
            dataTable[] fData = new dataTable[2];
            // fData holds the final per-player stats that the later passes adjust and the file
            // writers output. There is one table per team with 22 rows, zeroed before use.
            for (int i = 0; i < fData.Length; i++)
            {
                fData[i].numrows = myPlayerTable[0].numPlayers;
                fData[i].dataRow = new tableRow[fData[i].numrows];
                for (int j = 0; j < fData[i].numrows; j++)
                {
                    // Row lengths come from cData, giving the same 67 and 50 layout as dData, so
                    // columns can be copied across by index.
                    fData[i].dataRow[j].intdata = new int[cData.dataRow[j].intdata.Length];
                    fData[i].dataRow[j].floatdata = new float[cData.dataRow[j].floatdata.Length];
                    for (int k = 0; k < fData[i].dataRow[j].intdata.Length; k++)
                    {
                        fData[i].dataRow[j].intdata[k] = 0;
                    }
                    for (int k = 0; k < fData[i].dataRow[j].floatdata.Length; k++)
                    {
                        fData[i].dataRow[j].floatdata[k] = 0.0f;
                    }
                }
            }

            ////////normalize timeplayed of the starters against match length
            for (int i = 0; i < fData.Length; i++)
            {
                // Only starter rows get a time here. Bench rows keep zero unless the loop below
                // gives a replacement the remainder.
                for (int w = 0; w < fData[i].numrows - sm_subsAllowed; w++)
                {
                    // Column 42 of the chosen sample decides: zero means the full match, e.g. 4950
                    // s of 82.5 minutes.
                    if (dData[i].dataRow[w].intdata[42] <= 0)
                    {
                        // Convert.ToInt32 rounds the match seconds to the nearest whole second, so
                        // a fractional match length still gives a whole value.
                        fData[i].dataRow[w].intdata[43] = Convert.ToInt32(matchTimeInMinutes * 60f);
                    }
                    else {
                        // Dividing by the match seconds and multiplying back gives the sampled
                        // time unchanged. The only real effect is a cap at 99%, so the replacement
                        // always gets some time. For example, a sample of 5200 s in a 4950 s match
                        // becomes about 4900 s.
                        float fixValue = Convert.ToSingle(dData[i].dataRow[w].intdata[43]) / Convert.ToSingle(matchTimeInMinutes * 60f);
                        if (fixValue >= 1f)
                        {
                            fixValue = 0.99f;
                        }
                        // Convert.ToInt32 rounds to the nearest whole second, with halves going to
                        // the even value.
                        fData[i].dataRow[w].intdata[43] = Convert.ToInt32(fixValue * matchTimeInMinutes * 60f);
                    }
                }
            }

            ////////subs play the rest of the match
            for (int i = 0; i < eData.numrows; i++)
            {
                // Walks every starter entry of eData for team i; the entry index is the replaced
                // starter's row.
                for (int w = 0; w < eData.dataRow[i].intdata.Length; w++)
                {
                    if (eData.dataRow[i].intdata[w] >= 0) 
                    {
                        int z = eData.dataRow[i].intdata[w];
                        // The replacement in bench row z plays whatever is left of the starter's
                        // time. For example, 4950 - 3000 gives 1950 s. This must run after the
                        // starter times above are set.
                        fData[i].dataRow[z].intdata[43] = Convert.ToInt32(matchTimeInMinutes * 60f) - fData[i].dataRow[w].intdata[43];
                    }
                }
            }

            for (int i = 0; i < fData.Length; i ++)
            {
                for (int k = 0; k < fData[i].numrows; k++)
                {
                    /////normalize for match length
                    float f1 = dData[i].dataRow[k].intdata[43];
                    // f2 is the time this row is credited with in fData. It is zero for bench rows
                    // that replaced no one, which makes every scaled count zero.
                    float f2 = fData[i].dataRow[k].intdata[43];

                    // Each count is rescaled from the sampled time f1 to the assigned time f2. For
                    // example, 12 tackles over 2400 s become round(4950 × 12 / 2400) = 25. If f1
                    // is zero it becomes 1 to avoid dividing by zero, so a row that was never
                    // filled scales to zero.
                    if (f1 <= 0)
                    {
                        f1 = 1f;
                    }

                    // Every row is stamped with theMatchID, the CSV player ID and iData's team id,
                    // whatever ids the sample held.
                    fData[i].dataRow[k].intdata[0] = theMatchID;
                    fData[i].dataRow[k].intdata[1] = myPlayerTable[i].players[k].ID;
                    fData[i].dataRow[k].intdata[2] = iData.dataRow[i].intdata[0];
                    fData[i].dataRow[k].intdata[3] = 0;
                    // Only time-based counts are scaled. Points and conversions are cleared and
                    // rebuilt from placed events.
                    fData[i].dataRow[k].intdata[4] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[4] / f1));
                    // intdata divided by f1 is a float division because f1 is a float, so the
                    // per-second rate keeps its fraction until RoundToInt gives the nearest count.
                    fData[i].dataRow[k].intdata[5] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[5] / f1));

                    /////////tries: round randomly, then make them rarer for the user team and for the weaker team
                    float tryValue = f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[6] / f1);
                    // The try total is rounded down or up at random, 49.9% and 50.1%. For example,
                    // 1.65 becomes 1 or 2, and a whole number stays as it is.
                    if (UnityEngine.Random.Range(1, 1001) < 500)
                    {
                        // Rounding down.
                        fData[i].dataRow[k].intdata[6] = Mathf.FloorToInt(tryValue);
                    }
                    else
                    {
                        // Rounding up.
                        fData[i].dataRow[k].intdata[6] = Mathf.CeilToInt(tryValue);
                    }

                    // The user team can lose one try. There is a 4.9% roll, plus a second 4.9%
                    // roll when it lacks possession, about 9.6% in all. The change is never more
                    // than one try.
                    if (iData.dataRow[i].intdata[0] == ui.userTeamID)
                    {
                        // Only the user team, found by comparing iData's team id with
                        // ui.userTeamID, is subject to this drop.
                        bool dropTry = false;
                        // Both rolls are made only when the player has at least one try to lose.
                        if (fData[i].dataRow[k].intdata[6] > 0)
                        {
                            if (UnityEngine.Random.Range(1, 1001) < 50)
                            {
                                dropTry = true;
                            }
                            // The second roll only counts when the possession winner from the pack
                            // comparison has a different id from this team.
                            if (UnityEngine.Random.Range(1, 1001) < 50 && sm_possessionTeamID != iData.dataRow[i].intdata[0])
                            {
                                dropTry = true;
                            }
                        }
                        if (dropTry)
                        {
                            // Exactly one try is removed, however many rolls succeed.
                            fData[i].dataRow[k].intdata[6] = fData[i].dataRow[k].intdata[6] - 1;
                        }
                    }

                    // This runs for both teams, after any user drop, and only for players still
                    // holding tries.
                    if (fData[i].dataRow[k].intdata[6] > 0)
                    {
                        bool dominanceDrop = false;
                        // When team_ovr is tied dominantTeamID is 0, so both teams fall in here
                        // with the lowest chance, unless a team id is itself 0.
                        if (dominantTeamID != iData.dataRow[i].intdata[0])
                        {
                            // The ladder before doubling is 75, then 125 over 2, 200 over 3, 300
                            // over 4 and 400 over 5. After doubling, a gap over 2 up to 3 gives
                            // 250 and a gap over 4 up to 5 gives 600.
                            int dropChance = 75;
                            if (dominanceFactor > 2f) { dropChance = 125; }
                            if (dominanceFactor > 3f) { dropChance = 200; }
                            if (dominanceFactor > 4f) { dropChance = 300; }
                            if (dominanceFactor > 5f) { dropChance = 400; }
                            // After doubling, the chance out of 1000 runs from 150 (a gap of 2 or
                            // less) to 800 (over 5). For example, a gap of 3.5 gives 400, about
                            // 39.9%. A drop may be followed by a second one at 49.9%.
                            dropChance *= 2;
                            // The roll succeeds below dropChance, so a chance of 150 passes on 149
                            // of 1000 rolls.
                            if (UnityEngine.Random.Range(1, 1001) < dropChance)
                            {
                                dominanceDrop = true;
                            }
                            if (dominanceDrop)
                            {
                                fData[i].dataRow[k].intdata[6] = fData[i].dataRow[k].intdata[6] - 1;
                                // The second drop needs a try left, so a player holding one try
                                // never goes below zero.
                                if (fData[i].dataRow[k].intdata[6] > 0 && UnityEngine.Random.Range(1, 1001) < 500)
                                {
                                    fData[i].dataRow[k].intdata[6] = fData[i].dataRow[k].intdata[6] - 1;
                                }
                            }
                        }
                    }

                    fData[i].dataRow[k].intdata[7] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[7] / f1));
                    fData[i].dataRow[k].intdata[8] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[8] / f1));
                    fData[i].dataRow[k].intdata[9] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[9] / f1));
                    fData[i].dataRow[k].intdata[10] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[10] / f1));
                    // Conversion attempts and all three kinds of kick success are cleared here.
                    // Penalty and drop goal attempts, columns 9 and 10, are scaled above, because
                    // placement reads them as counts.
                    fData[i].dataRow[k].intdata[11] = 0;
                    fData[i].dataRow[k].intdata[12] = 0;
                    fData[i].dataRow[k].intdata[13] = 0;
                    fData[i].dataRow[k].intdata[14] = 0;
                    // Offloads and the columns after it scale the same way.
                    fData[i].dataRow[k].intdata[_NEW_FRAN_DEFAULT_HALF_LENGTH] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[_NEW_FRAN_DEFAULT_HALF_LENGTH] / f1));
                    fData[i].dataRow[k].intdata[16] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[16] / f1));
                    fData[i].dataRow[k].intdata[17] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[17] / f1));
                    fData[i].dataRow[k].intdata[18] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[18] / f1));
                    fData[i].dataRow[k].intdata[19] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[19] / f1));
                    fData[i].dataRow[k].intdata[20] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[20] / f1));
                    fData[i].dataRow[k].intdata[21] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[21] / f1));
                    fData[i].dataRow[k].intdata[22] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[22] / f1));
                    fData[i].dataRow[k].intdata[23] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[23] / f1));
                    fData[i].dataRow[k].intdata[24] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[24] / f1));
                    fData[i].dataRow[k].intdata[25] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[25] / f1));
                    fData[i].dataRow[k].intdata[26] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[26] / f1));
                    fData[i].dataRow[k].intdata[27] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[27] / f1));
                    fData[i].dataRow[k].intdata[28] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[28] / f1));
                    fData[i].dataRow[k].intdata[29] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[29] / f1));
                    fData[i].dataRow[k].intdata[30] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[30] / f1));
                    fData[i].dataRow[k].intdata[31] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[31] / f1));
                    fData[i].dataRow[k].intdata[32] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[32] / f1));
                    fData[i].dataRow[k].intdata[33] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[33] / f1));
                    fData[i].dataRow[k].intdata[34] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[34] / f1));
                    fData[i].dataRow[k].intdata[35] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[35] / f1));
                    fData[i].dataRow[k].intdata[36] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[36] / f1));
                    fData[i].dataRow[k].intdata[37] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[37] / f1));
                    fData[i].dataRow[k].intdata[38] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[38] / f1));
                    fData[i].dataRow[k].intdata[39] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[39] / f1));
                    // Substitutions and injuries are copied unscaled.
                    fData[i].dataRow[k].intdata[40] = dData[i].dataRow[k].intdata[40];
                    // Forward passes scale with time.
                    fData[i].dataRow[k].intdata[41] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[41] / f1));
                    // Column 42 keeps the sample's value, which the substitution walk may have
                    // cleared.
                    fData[i].dataRow[k].intdata[42] = dData[i].dataRow[k].intdata[42];
                    // Column 43 is not set in this loop, so the time assigned above is what gets
                    // written.
                    fData[i].dataRow[k].intdata[44] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[44] / f1));
                    fData[i].dataRow[k].intdata[45] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[45] / f1));
                    fData[i].dataRow[k].intdata[46] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[46] / f1));
                    fData[i].dataRow[k].intdata[47] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[47] / f1));
                    fData[i].dataRow[k].intdata[48] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[48] / f1));
                    fData[i].dataRow[k].intdata[49] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[49] / f1));
                    fData[i].dataRow[k].intdata[50] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[50] / f1));
                    fData[i].dataRow[k].intdata[51] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[51] / f1));
                    fData[i].dataRow[k].intdata[52] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[52] / f1));
                    fData[i].dataRow[k].intdata[53] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[53] / f1));
                    fData[i].dataRow[k].intdata[54] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[54] / f1));
                    fData[i].dataRow[k].intdata[55] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[55] / f1));
                    fData[i].dataRow[k].intdata[56] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[56] / f1));
                    fData[i].dataRow[k].intdata[57] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[57] / f1));
                    fData[i].dataRow[k].intdata[58] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[58] / f1));
                    fData[i].dataRow[k].intdata[59] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[59] / f1));
                    // Ratings are scaled by time like the counts, but are not rounded.
                    fData[i].dataRow[k].floatdata[0] = f2 * Convert.ToSingle(dData[i].dataRow[k].floatdata[0] / f1);
                    fData[i].dataRow[k].floatdata[1] = f2 * Convert.ToSingle(dData[i].dataRow[k].floatdata[1] / f1);
                    // turnoversconceded and penaltiesforced scale like the counts. The turnover
                    // pass below then brings column 60 into line with the other team's turnovers.
                    fData[i].dataRow[k].intdata[60] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[60] / f1));
                    fData[i].dataRow[k].intdata[61] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[61] / f1));
                    // The lineup index is always the row position plus one, whatever the sample
                    // held.
                    fData[i].dataRow[k].intdata[62] = k + 1;
                    // lineoutwonagainstthrow scales here and is adjusted again by the lineout
                    // pass.
                    fData[i].dataRow[k].intdata[63] = Mathf.RoundToInt(f2 * Convert.ToSingle(dData[i].dataRow[k].intdata[63] / f1));
                }
            }

            //////////penalty goal attempts cannot exceed the other team's penalties
            for (int i = 0; i < fData.Length; i++)
            {
                // otherTeam is the opposing fData table, whose penalties bound this team's
                // attempts.
                int otherTeam = 0;
                if (i == 0) { otherTeam = 1; }
                else { otherTeam = 0; }

                // penAttempts sums this team's penalty goal attempts, and oppPenalties sums the
                // opponent's total penalties.
                int penAttempts = 0;
                int oppPenalties = 0;
                for (int k = 0; k < fData[i].numrows; k++)
                {
                    // This cap runs before placement, so only capped attempts compete for minutes.
                    penAttempts += fData[i].dataRow[k].intdata[9]; //pengoalattempts
                }
                for (int k = 0; k < fData[otherTeam].numrows; k++)
                {
                    oppPenalties += fData[otherTeam].dataRow[k].intdata[29]; //totpenalties
                }

                // For example, 7 attempts against 5 opponent penalties removes one each from the
                // first two rows, in lineup order, that have attempts.
                if (penAttempts > oppPenalties)
                {
                    // n is the surplus of attempts over opponent penalties that must be removed.
                    int n = penAttempts - oppPenalties;
                    int nCount = 0;
                    // Each outer pass removes at most one attempt per row. nCount carries across
                    // passes, so both loops stop as soon as n attempts are gone.
                    for (int k = 0; k < n; k++)
                    {
                        for (int k2 = 0; k2 < fData[i].numrows; k2++)
                        {
                            if (fData[i].dataRow[k2].intdata[9] > 0)
                            {
                                fData[i].dataRow[k2].intdata[9] = fData[i].dataRow[k2].intdata[9] - 1;
                                nCount++;
                            }

                            if (nCount >= n)
                            {
                                break;
                            }
                        }

                        if (nCount >= n)
                        {
                            break;
                        }
                    }
                }
            }

            //////////build a shuffled list of match minutes:
            //////////0 = slot, 1 = minute, 2 = half, 3 = event type, 4 = success, 5 = teamid, 6 = playerid
            dataTable minuteData = new dataTable();
            // There is one row per whole match minute. Convert.ToInt32 rounds half to even, so
            // 82.5 gives 82 rows and 83.5 gives 84.
            minuteData.numrows = Convert.ToInt32(matchTimeInMinutes);
            // Each row later holds one slot's event fields.
            minuteData.dataRow = new tableRow[minuteData.numrows];
            // Extra minutes beyond two halves only affect the first half. Once one is present, the
            // first half gets one additional row that repeats its last minute. For example, with
            // 40-minute halves and 83 rows, the first half has 41 rows (minute 39 twice) and the
            // second half has 42 rows (minutes 40 to 81).
            int extraMinutes = minuteData.numrows - Convert.ToInt32(2f * halfTimeInMinutes);
            if (extraMinutes < 0)
            {
                extraMinutes = 0;
            }
            // Rows start in the first half, and half switches to 2 after the row that sets
            // switchHalf.
            int half = 1;
            // minute counts up by one per row and is held at the last first-half minute when extra
            // minutes exist.
            int minute = 0;
            for (int m = 0; m < minuteData.numrows; m++)
            {
                bool switchHalf = false;
                // Seven fields per row, in the order given by the legend above the table.
                minuteData.dataRow[m].intdata = new int[7];
                // Field 0 is the slot, the row's chronological position. It travels with the row
                // when the table is shuffled.
                minuteData.dataRow[m].intdata[0] = m;
                if (half == 1)
                {
                    // With no extra minutes the half switches after minute halfTime - 1. For
                    // 40-minute halves that gives exactly 40 first-half rows.
                    if (extraMinutes == 0 && minute >= halfTimeInMinutes - 1f)
                    {
                        switchHalf = true;
                    }
                    // This is only reached when extra minutes exist, because otherwise the half
                    // has already switched at the check above.
                    if (minute > Convert.ToInt32(halfTimeInMinutes - 1f))
                    {
                        minute = Convert.ToInt32(halfTimeInMinutes - 1f);
                        extraMinutes--;
                        switchHalf = true;
                    }
                }
                if (half == 2 && minute > Convert.ToInt32(matchTimeInMinutes))
                {
                    minute = Convert.ToInt32(matchTimeInMinutes);
                }
                minuteData.dataRow[m].intdata[1] = minute;
                minuteData.dataRow[m].intdata[2] = half;
                // Fields 3 to 6 start at zero, and a zero in field 3 marks a free minute.
                minuteData.dataRow[m].intdata[3] = 0;
                minuteData.dataRow[m].intdata[4] = 0;
                minuteData.dataRow[m].intdata[5] = 0;
                minuteData.dataRow[m].intdata[6] = 0;
                minute++;
                if (switchHalf)
                {
                    half = 2;
                }
            }

            // tempRow holds a copy of one row's values during each swap.
            tableRow tempRow = new tableRow();
            // Every row is swapped once with a randomly chosen row, possibly itself.
            for (int m = 0; m < minuteData.numrows; m++)
            {
                // Random.Range with int arguments excludes its maximum, so swapIndex covers every
                // row. After the shuffle, row position no longer matches the slot number. Scanning
                // rows in order therefore visits minutes in random order, and neighbouring minutes
                // have to be looked up by slot through quickSimFindMinuteRow.
                int swapIndex = UnityEngine.Random.Range(0, minuteData.numrows - 1 + 1);
                // Values are copied element by element, so each row keeps its own array and no two
                // rows ever share one.
                tempRow.intdata = new int[minuteData.dataRow[m].intdata.Length];
                for (int z = 0; z < tempRow.intdata.Length; z++)
                {
                    tempRow.intdata[z] = minuteData.dataRow[m].intdata[z];
                }
                for (int z = 0; z < minuteData.dataRow[m].intdata.Length; z++)
                {
                    // Row m receives row swapIndex's values.
                    minuteData.dataRow[m].intdata[z] = minuteData.dataRow[swapIndex].intdata[z];
                }
                for (int z = 0; z < minuteData.dataRow[swapIndex].intdata.Length; z++)
                {
                    // Row swapIndex receives row m's saved values, completing the swap.
                    minuteData.dataRow[swapIndex].intdata[z] = tempRow.intdata[z];
                }
            }

            //////////place tries (with their conversions), drop goals and penalty goals into free minutes while the player is on the field
            for (int k = 0; k < fData[0].numrows; k++)
            {
                // Teams alternate inside each lineup row, so both teams' row-k players claim
                // minutes before row k + 1. Earlier lineup rows get first choice of free minutes.
                for (int i = 0; i < fData.Length; i++)
                {
                    // Tries, then drop goals, then penalty goals are placed for this player. Each
                    // count is the number of minutes the player tries to claim.
                    if (fData[i].dataRow[k].intdata[6] > 0)
                    {
                        // Each try is placed on its own. A try that finds no acceptable minute is
                        // lost, because the count is cleared afterwards.
                        for (int t = 0; t < fData[i].dataRow[k].intdata[6]; t++)
                        {
                            // Rows are scanned in shuffled order and the first acceptable one is
                            // taken, which makes the chosen minute random.
                            for (int s = 0; s < minuteData.numrows; s++)
                            {
                                // The row must be free, and the player must be on the field at s *
                                // 60 seconds, with s the row's position in the shuffled table.
                                if (minuteData.dataRow[s].intdata[3] == 0 && quickSimOnField(fData[i], k, s * 60, sm_subsAllowed, matchTimeInMinutes))
                                {
                                    bool canPlace = false;
                                    // nextRow and afterRow are the rows holding the next two
                                    // slots, or -1 past the end. A try at the last slot therefore
                                    // never qualifies.
                                    int nextRow = quickSimFindMinuteRow(minuteData, minuteData.dataRow[s].intdata[0] + 1);
                                    int afterRow = quickSimFindMinuteRow(minuteData, minuteData.dataRow[s].intdata[0] + 2);
                                    // A try needs two later free slots: one for the conversion and
                                    // one for the restart. The conversion slot must be in the same
                                    // half as the try.
                                    if (nextRow >= 0 && afterRow >= 0 && minuteData.dataRow[s].intdata[2] == minuteData.dataRow[nextRow].intdata[2])
                                    {
                                        canPlace = true;
                                    }
                                    // In the last two minutes, a try can still be placed if its
                                    // conversion falls in the final slot.
                                    if (nextRow >= 0 && afterRow == -1 && minuteData.dataRow[nextRow].intdata[0] + 1 >= minuteData.numrows)
                                    {
                                        canPlace = true;
                                    }
                                    if (canPlace)
                                    {
                                        // Both following slots must also be free; a restart marker
                                        // or an event in either one blocks the try.
                                        if (nextRow >= 0 && minuteData.dataRow[nextRow].intdata[3] != 0)
                                        {
                                            canPlace = false;
                                        }
                                        if (afterRow >= 0 && minuteData.dataRow[afterRow].intdata[3] != 0)
                                        {
                                            canPlace = false;
                                        }
                                    }
                                    if (canPlace)
                                    {
                                        // Type 2 marks a try, already flagged as successful, with
                                        // the scoring team and player.
                                        minuteData.dataRow[s].intdata[3] = 2;
                                        minuteData.dataRow[s].intdata[4] = 1;
                                        minuteData.dataRow[s].intdata[5] = iData.dataRow[i].intdata[0];
                                        minuteData.dataRow[s].intdata[6] = myPlayerTable[i].players[k].ID;
                                        // Type 3 is the conversion, for the same team, in the slot
                                        // right after the try.
                                        minuteData.dataRow[nextRow].intdata[3] = 3;
                                        minuteData.dataRow[nextRow].intdata[4] = 1;
                                        minuteData.dataRow[nextRow].intdata[5] = iData.dataRow[i].intdata[0];
                                        // The conversion is stored without a kicker. During
                                        // resolution the best goalkicker on the field is credited
                                        // instead of the try scorer.
                                        minuteData.dataRow[nextRow].intdata[6] = 0;
                                        // Type 1 marks a minute as taken without being an event.
                                        // It stops another score landing straight after, but is
                                        // not set across half-time.
                                        if (afterRow >= 0 && minuteData.dataRow[nextRow].intdata[2] == minuteData.dataRow[afterRow].intdata[2])
                                        {
                                            minuteData.dataRow[afterRow].intdata[3] = 1;
                                        }
                                        // One minute per try; the next try starts its scan again
                                        // from the first row.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Counts are cleared after placement. Only events that found a free minute
                    // while the player was on the field get counted again during resolution.
                    // Events with no room are dropped.
                    fData[i].dataRow[k].intdata[6] = 0;

                    // Drop goal attempts, intdata[10], are placed the same way but need only one
                    // following slot.
                    if (fData[i].dataRow[k].intdata[10] > 0)
                    {
                        for (int t = 0; t < fData[i].dataRow[k].intdata[10]; t++)
                        {
                            for (int s = 0; s < minuteData.numrows; s++)
                            {
                                if (minuteData.dataRow[s].intdata[3] == 0 && quickSimOnField(fData[i], k, s * 60, sm_subsAllowed, matchTimeInMinutes))
                                {
                                    bool canPlace = false;
                                    int nextRow = quickSimFindMinuteRow(minuteData, minuteData.dataRow[s].intdata[0] + 1);
                                    // A drop goal or penalty goal needs only one free following
                                    // slot, for the restart marker.
                                    if (nextRow >= 0 || minuteData.dataRow[s].intdata[0] + 1 >= minuteData.numrows)
                                    {
                                        // Any slot with a following slot qualifies, and so does
                                        // the final slot, which has none.
                                        canPlace = true;
                                    }
                                    if (canPlace && nextRow >= 0 && minuteData.dataRow[nextRow].intdata[3] != 0)
                                    {
                                        canPlace = false;
                                    }
                                    if (canPlace)
                                    {
                                        // Type 5 marks a drop goal. Success is left to resolution.
                                        minuteData.dataRow[s].intdata[3] = 5;
                                        minuteData.dataRow[s].intdata[5] = iData.dataRow[i].intdata[0];
                                        minuteData.dataRow[s].intdata[6] = myPlayerTable[i].players[k].ID;
                                        // The restart marker is only set when the next slot lies
                                        // in the same half.
                                        if (nextRow >= 0 && minuteData.dataRow[s].intdata[2] == minuteData.dataRow[nextRow].intdata[2])
                                        {
                                            minuteData.dataRow[nextRow].intdata[3] = 1;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    fData[i].dataRow[k].intdata[10] = 0;

                    // Penalty goal attempts, intdata[9], are placed last, after the cap against
                    // the other team's penalties.
                    if (fData[i].dataRow[k].intdata[9] > 0)
                    {
                        for (int t = 0; t < fData[i].dataRow[k].intdata[9]; t++)
                        {
                            for (int s = 0; s < minuteData.numrows; s++)
                            {
                                if (minuteData.dataRow[s].intdata[3] == 0 && quickSimOnField(fData[i], k, s * 60, sm_subsAllowed, matchTimeInMinutes))
                                {
                                    bool canPlace = false;
                                    int nextRow = quickSimFindMinuteRow(minuteData, minuteData.dataRow[s].intdata[0] + 1);
                                    if (nextRow >= 0 || minuteData.dataRow[s].intdata[0] + 1 >= minuteData.numrows)
                                    {
                                        canPlace = true;
                                    }
                                    if (canPlace && nextRow >= 0 && minuteData.dataRow[nextRow].intdata[3] != 0)
                                    {
                                        canPlace = false;
                                    }
                                    if (canPlace)
                                    {
                                        // Type 4 marks a penalty goal. Resolution picks the kicker
                                        // again, so the placed player only decides whether a
                                        // minute was available.
                                        minuteData.dataRow[s].intdata[3] = 4;
                                        minuteData.dataRow[s].intdata[5] = iData.dataRow[i].intdata[0];
                                        minuteData.dataRow[s].intdata[6] = myPlayerTable[i].players[k].ID;
                                        if (nextRow >= 0 && minuteData.dataRow[s].intdata[2] == minuteData.dataRow[nextRow].intdata[2])
                                        {
                                            minuteData.dataRow[nextRow].intdata[3] = 1;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    fData[i].dataRow[k].intdata[9] = 0;
                }
            }

            //////////resolve each scoring event: 2 = try, 3 = conversion, 4 = penalty goal, 5 = drop goal
            for (int s = 0; s < minuteData.numrows; s++)
            {
                // Types 0 and 1 are skipped, since free minutes and restart markers carry no
                // event.
                if (minuteData.dataRow[s].intdata[3] > 1)
                {
                    int eventType = minuteData.dataRow[s].intdata[3];
                    int eventTeamID = minuteData.dataRow[s].intdata[5];
                    int eventPlayerID = minuteData.dataRow[s].intdata[6];
                    bool eventSuccess = false;
                    // 500 out of 1000 is the fallback chance when no similar kickers are found.
                    int successChance = 500;
                    int eventPoints = 0;
                    // attemptIndex and successIndex name the fData columns to credit; -1 means no
                    // column.
                    int attemptIndex = -1;
                    int successIndex = -1;
                    // kickerSkill defaults to 50 and is replaced by the kicker's attribute when a
                    // kicker is found.
                    float kickerSkill = 50f;
                    string successQuery = string.Empty;

                    if (eventType == 2)
                    {
                        eventPoints = 5;
                        attemptIndex = -1;
                        // Tries have no attempt column. Success adds to tries, column 6.
                        successIndex = 6;
                        // The success roll is at most 1000, so a chance of 1002 means a placed try
                        // always succeeds. It is always credited as 5 points and one try.
                        successChance = 1002;
                    }

                    if (eventType == 3 || eventType == 4)
                    {
                        ////////the best goalkicker on the field takes the kick
                        int kickerIndex = 0;
                        // The kicker is the on-field player with the highest goalkicking. Ties go
                        // to the lower row. If no one qualifies, row 0's player is credited and
                        // kickerSkill stays at 50.
                        float bestKicking = 0f;
                        // Only the scoring team's table is searched.
                        for (int i = 0; i < fData.Length; i++)
                        {
                            if (iData.dataRow[i].intdata[0] == eventTeamID)
                            {
                                for (int k = 0; k < fData[i].numrows; k++)
                                {
                                    // The same on-field test as placement, at s * 60 seconds.
                                    if (quickSimOnField(fData[i], k, s * 60, sm_subsAllowed, matchTimeInMinutes) && myPlayerTable[i].players[k].attributes.goalkicking > bestKicking)
                                    {
                                        bestKicking = myPlayerTable[i].players[k].attributes.goalkicking;
                                        kickerSkill = myPlayerTable[i].players[k].attributes.goalkicking;
                                        kickerIndex = k;
                                    }
                                }
                                // The minute row is rewritten with the kicker's ID, so a penalty
                                // goal is credited to this kicker rather than the player whose
                                // attempt placed it.
                                minuteData.dataRow[s].intdata[6] = myPlayerTable[i].players[kickerIndex].ID;
                            }
                        }
                        // eventPlayerID follows the rewrite, so crediting below uses the chosen
                        // kicker.
                        eventPlayerID = minuteData.dataRow[s].intdata[6];
                    }

                    if (eventType == 3)
                    {
                        eventPoints = 2;
                        // Conversions count in convattempts, column 11, and convsuccess, column
                        // 14, and score 2.
                        attemptIndex = 11;
                        successIndex = 14;
                        successChance = 500;
                        // This samples up to 30 conversion records from kickers whose goalkicking
                        // is strictly within 2 of this kicker's. For example, a skill of 70
                        // matches values from 68 to 72, exclusive.
                        successQuery = "SELECT convsuccess, convattempts FROM matchplayeroutput WHERE convattempts > 0 AND goalkicking >  " + (kickerSkill - 2f).ToString(System.Globalization.CultureInfo.InvariantCulture) + " AND goalkicking <  " + (kickerSkill + 2f).ToString(System.Globalization.CultureInfo.InvariantCulture) + " LIMIT 30;";
                    }

                    if (eventType == 4)
                    {
                        eventPoints = 3;
                        // Penalty goals count in columns 9 and 12 and score 3.
                        attemptIndex = 9;
                        successIndex = 12;
                        successChance = 500;
                        successQuery = "SELECT pengoalsuccess, pengoalattempts FROM matchplayeroutput WHERE pengoalattempts > 0 AND goalkicking >  " + (kickerSkill - 2f).ToString(System.Globalization.CultureInfo.InvariantCulture) + " AND goalkicking <  " + (kickerSkill + 2f).ToString(System.Globalization.CultureInfo.InvariantCulture) + " LIMIT 30;";
                    }

                    if (eventType == 5)
                    {
                        eventPoints = 3;
                        // Drop goals count in columns 10 and 13 and score 3. The player placed at
                        // the minute keeps the kick.
                        attemptIndex = 10;
                        successIndex = 13;
                        successChance = 500;
                        for (int i = 0; i < fData.Length; i++)
                        {
                            for (int k = 0; k < fData[i].numrows; k++)
                            {
                                if (eventTeamID == iData.dataRow[i].intdata[0] && eventPlayerID == myPlayerTable[i].players[k].ID)
                                {
                                    kickerSkill = myPlayerTable[i].players[k].attributes.kicking;
                                }
                            }
                        }
                        // Drop goals use the general kicking attribute of the player who was
                        // placed at that minute, not goalkicking. The skill stays at 50 if that
                        // player is not found.
                        successQuery = "SELECT dropgoalsuccess, dropgoalattempts FROM matchplayeroutput WHERE dropgoalattempts > 0 AND kicking >  " + (kickerSkill - 2f).ToString(System.Globalization.CultureInfo.InvariantCulture) + " AND kicking <  " + (kickerSkill + 2f).ToString(System.Globalization.CultureInfo.InvariantCulture) + " LIMIT 30;";
                    }

                    ////////success rate of similar kickers
                    if (successQuery != string.Empty)
                    {
                        // The query has no ORDER BY, so it takes the first 30 matching rows the
                        // database returns.
                        aList = new ArrayList();
                        aList = ui.dbglobal.BasicQueryReturnArrayList(successQuery);
                        float totSuccess = 0f;
                        float totAttempts = 0f;
                        if (aList.Count > 0)
                        {
                            for (int j = 0; j < aList.Count; j++)
                            {
                                bList = new ArrayList();
                                bList = (ArrayList)aList[j];
                                // Column 0 is successes and column 1 attempts. Both are summed
                                // over all returned rows before dividing, so players with many
                                // attempts weigh more.
                                totSuccess += Convert.ToSingle(bList[0].ToString());
                                totAttempts += Convert.ToSingle(bList[1].ToString());
                            }
                            if (totAttempts > 0f)
                            {
                                // The chance is scaled to 1000. For example, 40 successes from 55
                                // attempts gives 727, which succeeds when the 1 to 1000 roll is
                                // below 727, about 72.6%. With no records or no attempts it stays
                                // at 500, about 49.9%.
                                successChance = Mathf.RoundToInt(1000f * (totSuccess / totAttempts));
                            }
                        }
                    }

                    if (UnityEngine.Random.Range(1, 1001) < successChance)
                    {
                        eventSuccess = true;
                        // Field 4 records the outcome in the minute row; for a try it was already
                        // 1.
                        minuteData.dataRow[s].intdata[4] = 1;
                    }
                    else
                    {
                        eventSuccess = false;
                        minuteData.dataRow[s].intdata[4] = 0;
                    }

                    // Attempts, successes and points are credited only when both the team id and
                    // the player id are positive.
                    if (eventTeamID > 0 && eventPlayerID > 0)
                    {
                        for (int i = 0; i < fData.Length; i++)
                        {
                            for (int k = 0; k < fData[i].numrows; k++)
                            {
                                if (eventTeamID == iData.dataRow[i].intdata[0] && eventPlayerID == myPlayerTable[i].players[k].ID)
                                {
                                    if (attemptIndex >= 0)
                                    {
                                        // Attempts are counted whether or not the kick succeeds.
                                        fData[i].dataRow[k].intdata[attemptIndex] = fData[i].dataRow[k].intdata[attemptIndex] + 1;
                                    }
                                    if (successIndex >= 0 && eventSuccess)
                                    {
                                        fData[i].dataRow[k].intdata[successIndex] = fData[i].dataRow[k].intdata[successIndex] + 1;
                                        // Points accumulate into intdata[3], which scaling set to
                                        // zero, so a player's points are the sum of their
                                        // successful events.
                                        fData[i].dataRow[k].intdata[3] = fData[i].dataRow[k].intdata[3] + eventPoints;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //////////make sure assists are not more than twice the tries
            for (int i = 0; i < fData.Length; i++)
            {
                int triesTotal = 0;
                int assistsTotal = 0;

                for (int k = 0; k < fData[i].numrows; k++)
                {
                    // Tries here are only those credited during event resolution, since the scaled
                    // counts were cleared at placement.
                    triesTotal += fData[i].dataRow[k].intdata[6]; //tries
                    assistsTotal += fData[i].dataRow[k].intdata[44];  //assists
                }

                // For example, 3 tries allow at most 6 assists, so a total of 9 loses 3. With no
                // tries, every assist is removed.
                int assistsLimit = triesTotal * 2;
                if (assistsTotal > assistsLimit)
                {
                    // n is the surplus of assists to remove.
                    int n = assistsTotal - assistsLimit;
                    for (int k = 0; k < n; k++)
                    {
                        for (int k2 = 0; k2 < fData[i].numrows; k2++)
                        {
                            // Each pass removes at most one assist per row, in lineup order, so
                            // lower rows lose assists first.
                            if (fData[i].dataRow[k2].intdata[44] > 0)
                            {
                                fData[i].dataRow[k2].intdata[44] = fData[i].dataRow[k2].intdata[44] - 1;
                                n--;
                            }

                            if (n <= 0)
                            {
                                break;
                            }
                        }

                        if (n <= 0)
                        {
                            break;
                        }
                    }
                }
            }

            //////////lineouts: give the throws to the hooker or the replacement hooker, by time played,
            //////////then match the other team's lineouts won against the throw
            for (int i = 0; i < fData.Length; i ++)
            {
                for (int k = 0; k < fData[i].numrows; k++)
                {
                    // Throws, not-straight throws and throws that hit the jumper are all rebuilt
                    // from jumps. Sampled values are discarded.
                    fData[i].dataRow[k].intdata[35] = 0;
                    fData[i].dataRow[k].intdata[36] = 0;
                    // lineoutthrowsnotstraight is cleared and no later pass sets it, so it is
                    // written as zero.
                    fData[i].dataRow[k].intdata[59] = 0;
                }

                // sm_top is the team's total lineout jumps, used as its number of throws. sm_tcp
                // counts lineouts won on its own throw and is spent below as throws that hit the
                // jumper.
                int sm_top = 0;
                int sm_tcp = 0;
                int sm_ttcp = 0;

                for (int k = 0; k < fData[i].numrows; k++)
                {
                    sm_top += fData[i].dataRow[k].intdata[51];  //lineoutjumps
                    // Lineouts won minus lineouts won against the throw gives lineouts won on the
                    // team's own throw. For example, 12 won with 2 against the throw means 10 on
                    // its own throw.
                    sm_tcp += fData[i].dataRow[k].intdata[37] - fData[i].dataRow[k].intdata[63];  //lineoutswon minus lineoutwonagainstthrow
                }

                // sm_ttcp keeps the own-throw total, because sm_tcp is used up in the loop below.
                sm_ttcp = sm_tcp;

                // One pass per throw, each given to a hooker row.
                for (int k = 0; k < sm_top; k++)
                {
                    float time1 = 1f;
                    // Throws go to row 1 (lineup 2) or bench row 16 in proportion to their
                    // sampled, unscaled times. For example, 3600 s against 1350 s gives row 1
                    // about 73%.
                    float time2 = dData[i].dataRow[1].intdata[43] + dData[i].dataRow[16].intdata[43];
                    // time1 is row 1's share of the two sampled times. When both are zero it stays
                    // 1 and row 1 takes the throw.
                    if (time2 > 0f) { time1 = dData[i].dataRow[1].intdata[43] / time2; }

                    int throwerIndex = 1;
                    // If bench row 16 has no sampled time, row 1 takes every throw. A float Range
                    // includes 1, so a time1 of 1 always passes.
                    if (UnityEngine.Random.Range(0f, 1f) <= time1 || dData[i].dataRow[16].intdata[43] == 0)
                    {
                        throwerIndex = 1;
                    }
                    else
                    {
                        throwerIndex = 16;
                    }

                    // Column 35 is lineoutthrows.
                    fData[i].dataRow[throwerIndex].intdata[35] = fData[i].dataRow[throwerIndex].intdata[35] + 1;
                    // The first sm_tcp throws are also counted as hitting the jumper. That count
                    // never exceeds the own-throw wins or the throws.
                    if (sm_tcp > 0)
                    {
                        sm_tcp -= 1;
                        fData[i].dataRow[throwerIndex].intdata[59] = fData[i].dataRow[throwerIndex].intdata[59] + 1;
                    }
                }

                int kk = 0;
                // kk is the other team, whose steals and defensive jumps are adjusted against this
                // team's throws.
                if (i == 0) { kk = 1; }
                else { kk = 0; }

                // Throws the team did not win on its own throw become the other team's target for
                // lineouts won against the throw. For example, 14 throws with 10 own wins means 4
                // steals.
                int sm_totalManualAdjust = (sm_top - sm_ttcp);
                // The other team's current steals, summed from intdata[63].
                int sm_totalManualActual = 0;
                for (int k = 0; k < fData[kk].numrows; k++)
                {
                    sm_totalManualActual += fData[kk].dataRow[k].intdata[63];
                }

                if (sm_totalManualAdjust != sm_totalManualActual)
                {
                    // n changes, one per pass, bring the steals toward the target. When own-throw
                    // wins exceed jumps the target is negative, and the passes remove steals only
                    // while some remain.
                    int n = Mathf.Abs(sm_totalManualAdjust - sm_totalManualActual);
                    for (int k = 0; k < n; k++)
                    {
                        // Candidates are rows 3 and 4 (lineup 4 and 5, the slots weighted for
                        // lineout jumping), then bench row 17, which those two slots share. Each
                        // is chosen in proportion to sampled time.
                        int midOrWingCandidate = 3;
                        if (UnityEngine.Random.Range(1, 1001) < 500) { midOrWingCandidate = 3; } else { midOrWingCandidate = 4; }
                        float time1 = 1f;
                        // time1 here is row 3's share of rows 3 and 4's sampled times.
                        float time2 = dData[i].dataRow[3].intdata[43] + dData[i].dataRow[4].intdata[43];
                        if (time2 > 0f) { time1 = dData[i].dataRow[3].intdata[43] / time2; }

                        if (UnityEngine.Random.Range(0f, 1f) <= time1 || dData[i].dataRow[4].intdata[43] == 0)
                        {
                            midOrWingCandidate = 3;
                        }
                        else
                        {
                            midOrWingCandidate = 4;
                        }

                        time1 = 1f;
                        // A second share then decides between the chosen forward and bench row 17,
                        // using the same rule.
                        time2 = dData[i].dataRow[midOrWingCandidate].intdata[43] + dData[i].dataRow[17].intdata[43];
                        if (time2 > 0f) { time1 = dData[i].dataRow[midOrWingCandidate].intdata[43] / time2; }

                        // The empty branch keeps the forward chosen above.
                        if (UnityEngine.Random.Range(0f, 1f) <= time1 || dData[i].dataRow[17].intdata[43] == 0)
                        {
                        }
                        else
                        {
                            midOrWingCandidate = 17;
                        }

                        /////////make sure you are in a valid position for manual adjustment
                        if ((sm_totalManualAdjust < sm_totalManualActual) && (fData[kk].dataRow[midOrWingCandidate].intdata[63] <= 0))
                        {
                            // When removing steals, if the chosen row has none, the first row that
                            // does is used instead. If no row has any, the else-if below leaves
                            // everything unchanged for that pass.
                            for (int qq = 0; qq < fData[kk].numrows; qq++)
                            {
                                if (fData[kk].dataRow[qq].intdata[63] > 0)
                                {
                                    midOrWingCandidate = qq;
                                    break;
                                }
                            }
                        }

                        if (sm_totalManualAdjust > sm_totalManualActual)
                        {
                            // A steal raises lineoutswon and lineoutwonagainstthrow together, and
                            // removing one lowers both. This keeps lineoutswon minus
                            // lineoutwonagainstthrow fixed, so the own-throw counts worked out
                            // earlier remain valid.
                            fData[kk].dataRow[midOrWingCandidate].intdata[63] = fData[kk].dataRow[midOrWingCandidate].intdata[63] + 1;
                            fData[kk].dataRow[midOrWingCandidate].intdata[37] = fData[kk].dataRow[midOrWingCandidate].intdata[37] + 1;
                            // A steal also adds a defensive jump, column 55, followed by either a
                            // clean take or a handling error.
                            fData[kk].dataRow[midOrWingCandidate].intdata[55] = fData[kk].dataRow[midOrWingCandidate].intdata[55] + 1;
                            // Added defensive jumps are clean takes about 79.9% of the time and
                            // handling errors otherwise.
                            if (UnityEngine.Random.Range(1, 1001) < 800)
                            {
                                fData[kk].dataRow[midOrWingCandidate].intdata[56] = fData[kk].dataRow[midOrWingCandidate].intdata[56] + 1;
                            }
                            else
                            {
                                fData[kk].dataRow[midOrWingCandidate].intdata[57] = fData[kk].dataRow[midOrWingCandidate].intdata[57] + 1;
                            }
                        }
                        else if (fData[kk].dataRow[midOrWingCandidate].intdata[63] > 0 && fData[kk].dataRow[midOrWingCandidate].intdata[37] > 0)
                        {
                            // Removal needs the row to have both a steal and a lineout won, so
                            // neither count goes negative.
                            fData[kk].dataRow[midOrWingCandidate].intdata[63] = fData[kk].dataRow[midOrWingCandidate].intdata[63] - 1;
                            fData[kk].dataRow[midOrWingCandidate].intdata[37] = fData[kk].dataRow[midOrWingCandidate].intdata[37] - 1;
                            fData[kk].dataRow[midOrWingCandidate].intdata[55] = fData[kk].dataRow[midOrWingCandidate].intdata[55] - 1;
                            // A clean take is removed when clean takes outnumber handling errors.
                            // Otherwise an error is removed, if there is one.
                            if (fData[kk].dataRow[midOrWingCandidate].intdata[56] > fData[kk].dataRow[midOrWingCandidate].intdata[57])
                            {
                                fData[kk].dataRow[midOrWingCandidate].intdata[56] = fData[kk].dataRow[midOrWingCandidate].intdata[56] - 1;
                            }
                            else if (fData[kk].dataRow[midOrWingCandidate].intdata[57] > 0)
                            {
                                fData[kk].dataRow[midOrWingCandidate].intdata[57] = fData[kk].dataRow[midOrWingCandidate].intdata[57] - 1;
                            }
                        }
                    }
                }

                // The other team's defensive jumps are moved toward this team's throw count. Each
                // pass changes each eligible row by one, and the loop stops after mxy changes.
                int mx = sm_top;
                // mx is this team's throw count, and my the other team's total defensive jumps.
                int my = 0;
                for (int k = 0; k < fData[kk].numrows; k++)
                {
                    my += fData[kk].dataRow[k].intdata[55];
                }

                int mxy = Mathf.Abs(mx - my);

                int mcounter = 0;
                if (mxy > 0)
                {
                    // At most mxy passes run, so the loop ends even when no row can change.
                    for (int k = 0; k < mxy; k++)
                    {
                        for (int k2 = 0; k2 < fData[kk].numrows; k2++)
                        {
                            if (my > mx)
                            {
                                // This only lowers rows whose defensive jumps exceed their steals,
                                // so defensive jumps never drop below lineouts won against the
                                // throw.
                                if (fData[kk].dataRow[k2].intdata[55] > 0 && fData[kk].dataRow[k2].intdata[55] > fData[kk].dataRow[k2].intdata[63])
                                {
                                    fData[kk].dataRow[k2].intdata[55] = fData[kk].dataRow[k2].intdata[55] - 1;
                                    mcounter++;
                                }
                            }
                            else
                            {
                                // This only raises rows that already have defensive jumps. If no
                                // row does, the totals stay apart.
                                if (fData[kk].dataRow[k2].intdata[55] > 0)
                                {
                                    fData[kk].dataRow[k2].intdata[55] = fData[kk].dataRow[k2].intdata[55] + 1;
                                    mcounter++;
                                }
                            }

                            if (mcounter >= mxy)
                            {
                                break;
                            }
                        }

                        if (mcounter >= mxy)
                        {
                            break;
                        }
                    }
                }
            }

            ///////////match one team's turnovers to the other team's turnovers conceded
            for (int i = 0; i < fData.Length; i++)
            {
                // sm_totCon sums team i's turnovers, and sm_totGlk sums the other team's turnovers
                // conceded.
                int sm_totCon = 0;
                int sm_totGlk = 0;

                int otherTeam = 0;
                if (i == 1) { otherTeam = 0; }
                else { otherTeam = 1; }

                for (int k = 0; k < fData[i].numrows; k++)
                {
                    sm_totCon += fData[i].dataRow[k].intdata[16];   //turnovers
                    // Both tables have 22 rows, so one index walks both.
                    sm_totGlk += fData[otherTeam].dataRow[k].intdata[60]; //turnoversconceded for other team
                }

                if (sm_totCon != sm_totGlk)
                {
                    int addOrSubtractIndex = 1;
                    if (sm_totGlk < sm_totCon) { addOrSubtractIndex = 1; }
                    else { addOrSubtractIndex = -1; }

                    // The loop ends only when the totals meet. It needs a row of the other team
                    // with time played, and when lowering it also needs such a row with conceded
                    // turnovers left to remove.
                    while (sm_totCon != sm_totGlk)
                    {
                        // One random row of the other team is tried on each pass.
                        int k = UnityEngine.Random.Range(0, fData[otherTeam].numrows - 1 + 1);

                        // Only players with time played receive or lose conceded turnovers.
                        if (fData[otherTeam].dataRow[k].intdata[43] > 0)  ///first check timeplayed
                        {
                            if (addOrSubtractIndex >= 1)
                            {
                                ////////if sm_totGlk is less than sm_totCon, then in this case, we are adding
                                fData[otherTeam].dataRow[k].intdata[60] = fData[otherTeam].dataRow[k].intdata[60] + addOrSubtractIndex;
                            }
                            else
                            {
                                ///////if sm_totGlk is greater than sm_totCon, then in this case, we are subtracting
                                ///////check for negative numbers!!!
                                if (fData[otherTeam].dataRow[k].intdata[60] > 0)
                                {
                                    // Conceded turnovers are lowered only where they are positive,
                                    // so no row goes negative.
                                    fData[otherTeam].dataRow[k].intdata[60] = fData[otherTeam].dataRow[k].intdata[60] + addOrSubtractIndex;
                                }
                            }

                            // Both totals are recomputed from scratch after each change, and the
                            // while test compares them again.
                            sm_totCon = 0;
                            sm_totGlk = 0;
                            for (int k2 = 0; k2 < fData[i].numrows; k2++)
                            {
                                sm_totCon += fData[i].dataRow[k2].intdata[16];   //turnovers
                                sm_totGlk += fData[otherTeam].dataRow[k2].intdata[60]; //turnoversconceded
                            }
                        }
                    }
                }
            }

            /////////////make sure carries are not fewer than passes that hit the target
            for (int i = 0; i < fData.Length; i ++)
            {
                // temp1 is the team's carries and temp2 its passes that hit their target.
                int temp1 = 0;
                int temp2 = 0;
                for (int k = 0; k < fData[i].numrows; k++)
                {
                    temp1 += fData[i].dataRow[k].intdata[17]; //carries
                    temp2 += fData[i].dataRow[k].intdata[48]; //passeshittarget
                }

                ////just add carries, with their average running meters
                if (temp1 < temp2)
                {
                    int difference = temp2 - temp1;
                    // Extra carries are added: the shortfall plus 0 to 5 more, since the int Range
                    // excludes 6. For example, 80 carries against 95 passes on target gives 15 to
                    // 20 extra.
                    difference += UnityEngine.Random.Range(0, 6);

                    while (difference > 0)
                    {
                        // Random rows are tried until every extra carry is placed. Only rows with
                        // time played take one.
                        int k = UnityEngine.Random.Range(0, fData[i].numrows - 1 + 1);

                        if (fData[i].dataRow[k].intdata[43] > 0)  ///first check timeplayed
                        {
                            float changeValue = 0f;
                            if (fData[i].dataRow[k].intdata[17] > 0)
                            {
                                // Each added carry brings the row's current average meters per
                                // carry. For example, 60 m over 8 carries gives 7.5, which
                                // Convert.ToInt32 rounds to 8. A row with no carries gains no
                                // meters.
                                changeValue = Convert.ToSingle(fData[i].dataRow[k].intdata[19]) / Convert.ToSingle(fData[i].dataRow[k].intdata[17]);
                            }

                            // Meters are added before the carry count rises, so the average uses
                            // the row's carries before this one.
                            fData[i].dataRow[k].intdata[19] = fData[i].dataRow[k].intdata[19] + Convert.ToInt32(changeValue);
                            fData[i].dataRow[k].intdata[17] = fData[i].dataRow[k].intdata[17] + 1;
                            difference -= 1;                           
                        }
                    }
                }
            }

            /////////////////////////player match file
            List<string> linesPlayer = new List<string>();
            string line = string.Empty;
            // The header lists the names in the same order as the values below, starting at
            // playerid.
            line = "playerid,teamid,points,tackles,missedtackles,tries,passes,genplaykicks,pengoalattempts,dropgoalattempts,convattempts,pengoalsuccess,dropgoalsuccess,convsuccess,offloads,turnovers,carries,tacklesbreaks,runningmeters,hitups,hitupmeters,penaltiesholdingon,penaltiesoffside,penaltiesdangeroustackle,penaltiesnotrollingaway,penaltiesmisconduct,penaltiesobstruction,penaltieshandsinruck,totpenalties,yellowcards,redcards,linebreaks,handlingerrors,marks,lineoutthrows,lineoutthrowsnotstraight,lineoutswon,scrumfeeds,scrumswon,substitutions,forwardpasses,injuries,timeplayed,assists,defendersbeaten,rucksjoined,rucksjoinedquickly,passeshittarget,interceptsthrown,tackleassists,lineoutjumps,lineoutcleantakes,lineouthandlingerr,scrumpenalties,lineoutjumpdef,lineoutcleantakesdef,lineouthandlingerrdef,scrumpenaltiesdef,lineoutthrowhitjumper,performancerating,performanceratingraw,turnoversconceded,penaltiesforced,startinglineupindex,lineoutwonagainstthrow";
            linesPlayer.Add(line);

            for (int i = 0; i < fData.Length; i++)
            {
                line = string.Empty;
                for (int k = 0; k < fData[i].numrows; k++)
                {
                    // Values start at intdata[1], so intdata[0] is not written. Both ratings use
                    // one decimal and the invariant culture.
                    line =
                    fData[i].dataRow[k].intdata[1].ToString() + "," +//playerid
                    fData[i].dataRow[k].intdata[2].ToString() + "," +//teamid
                    fData[i].dataRow[k].intdata[3].ToString() + "," +//points
                    fData[i].dataRow[k].intdata[4].ToString() + "," +//tackles
                    fData[i].dataRow[k].intdata[5].ToString() + "," +//missedtackles
                    fData[i].dataRow[k].intdata[6].ToString() + "," +//tries
                    fData[i].dataRow[k].intdata[7].ToString() + "," +//passes
                    fData[i].dataRow[k].intdata[8].ToString() + "," +//genplaykicks
                    fData[i].dataRow[k].intdata[9].ToString() + "," +//pengoalattempts
                    fData[i].dataRow[k].intdata[10].ToString() + "," +//dropgoalattempts
                    fData[i].dataRow[k].intdata[11].ToString() + "," +//convattempts
                    fData[i].dataRow[k].intdata[12].ToString() + "," +//pengoalsuccess
                    fData[i].dataRow[k].intdata[13].ToString() + "," +//dropgoalsuccess
                    fData[i].dataRow[k].intdata[14].ToString() + "," +//convsuccess
                    fData[i].dataRow[k].intdata[15].ToString() + "," +//offloadsthrown
                    fData[i].dataRow[k].intdata[16].ToString() + "," +//turnovers
                    fData[i].dataRow[k].intdata[17].ToString() + "," +//carries
                    fData[i].dataRow[k].intdata[18].ToString() + "," +//tacklesbreaks
                    fData[i].dataRow[k].intdata[19].ToString() + "," +//runningmeters
                    fData[i].dataRow[k].intdata[20].ToString() + "," +//hitups
                    fData[i].dataRow[k].intdata[21].ToString() + "," +//hitupmeters
                    fData[i].dataRow[k].intdata[22].ToString() + "," +//penaltiesholdingon
                    fData[i].dataRow[k].intdata[23].ToString() + "," +//penaltiesoffside
                    fData[i].dataRow[k].intdata[24].ToString() + "," +//penaltiesdangeroustackle
                    fData[i].dataRow[k].intdata[25].ToString() + "," +//penaltiesnotrollingaway
                    fData[i].dataRow[k].intdata[26].ToString() + "," +//penaltiesmisconduct
                    fData[i].dataRow[k].intdata[27].ToString() + "," +//penaltiesobstruction
                    fData[i].dataRow[k].intdata[28].ToString() + "," +//penaltieshandsinruck
                    fData[i].dataRow[k].intdata[29].ToString() + "," +//totpenalties
                    fData[i].dataRow[k].intdata[30].ToString() + "," +//yellowcards
                    fData[i].dataRow[k].intdata[31].ToString() + "," +//redcards
                    fData[i].dataRow[k].intdata[32].ToString() + "," +//linebreaks
                    fData[i].dataRow[k].intdata[33].ToString() + "," +//handlingerrors
                    fData[i].dataRow[k].intdata[34].ToString() + "," +//marks
                    fData[i].dataRow[k].intdata[35].ToString() + "," +//lineoutthrows
                    fData[i].dataRow[k].intdata[36].ToString() + "," +//lineoutthrowsnotstraight
                    fData[i].dataRow[k].intdata[37].ToString() + "," +//lineoutswon
                    fData[i].dataRow[k].intdata[38].ToString() + "," +//scrumfeeds
                    fData[i].dataRow[k].intdata[39].ToString() + "," +//scrumswon
                    fData[i].dataRow[k].intdata[40].ToString() + "," +//substitutions
                    fData[i].dataRow[k].intdata[41].ToString() + "," +//forwardpasses
                    fData[i].dataRow[k].intdata[42].ToString() + "," +//injuries
                    fData[i].dataRow[k].intdata[43].ToString() + "," +//timeplayed
                    fData[i].dataRow[k].intdata[44].ToString() + "," +//assists
                    fData[i].dataRow[k].intdata[45].ToString() + "," +//defendersbeaten
                    fData[i].dataRow[k].intdata[46].ToString() + "," +//rucksjoined
                    fData[i].dataRow[k].intdata[47].ToString() + "," +//rucksjoinedquickly
                    fData[i].dataRow[k].intdata[48].ToString() + "," +//passeshittarget
                    fData[i].dataRow[k].intdata[49].ToString() + "," +//interceptsthrown
                    fData[i].dataRow[k].intdata[50].ToString() + "," +//tackleassists
                    fData[i].dataRow[k].intdata[51].ToString() + "," +//lineoutjumps
                    fData[i].dataRow[k].intdata[52].ToString() + "," +//lineoutcleantakes
                    fData[i].dataRow[k].intdata[53].ToString() + "," +//lineouthandlingerr
                    fData[i].dataRow[k].intdata[54].ToString() + "," +//scrumpenalties
                    fData[i].dataRow[k].intdata[55].ToString() + "," +//lineoutjumpdef
                    fData[i].dataRow[k].intdata[56].ToString() + "," +//lineoutcleantakesdef
                    fData[i].dataRow[k].intdata[57].ToString() + "," +//lineouthandlingerrdef
                    fData[i].dataRow[k].intdata[58].ToString() + "," +//scrumpenaltiesdef
                    fData[i].dataRow[k].intdata[59].ToString() + "," +//lineoutthrowhitjumper
                    fData[i].dataRow[k].floatdata[0].ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + "," +//performancerating
                    fData[i].dataRow[k].floatdata[1].ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + "," +//performanceratingraw
                    fData[i].dataRow[k].intdata[60].ToString() + "," +//turnoversconceded
                    fData[i].dataRow[k].intdata[61].ToString() + "," +//penaltiesforced
                    fData[i].dataRow[k].intdata[62].ToString() + "," +//startinglineupindex
                    fData[i].dataRow[k].intdata[63].ToString();//lineoutwonagainstthrow
                    // Rows are written team 0 first, then team 1, each in lineup order, 44 rows
                    // after the header.
                    linesPlayer.Add(line);
                }
            }
            // The same suffix names all six files of this match.
            string myFileMatchID = createUniqueMatchFileString(theGameID, theMatchID, false);

            myPath = Application.dataPath + "/../";
            myPath += "/custdata/engine/output/playerInternet_" + myFileMatchID + ".csv";
            // StreamWriter replaces an existing file of the same name, and throws if the output
            // folder does not exist.
            TextWriter twPlayer = new StreamWriter(myPath);
            foreach (string Line in linesPlayer)
            {
                twPlayer.WriteLine(Line);
            }
            // The player file is closed before the team file is opened.
            twPlayer.Close();

            ////////////now calculate the team stat file
            int myteamid = 0;
            // These accumulators are reset for each team inside the loop below.
            int myscore = 0;
            int mytimeinpossession = 0;
            int mytimeinownhalf = 0;
            int mypercentpossession = 0;
            int mypercentterritory = 0;
            int myredzonetime = 0;
            int myairucks = 0;
            int mymauls = 0;
            int mymaulm = 0;
            int mytackles = 0;
            int mymisstackles = 0;
            int mytries = 0;
            int mypasses = 0;
            int mygenpk = 0;
            int mypengattempts = 0;
            int mydropgattempts = 0;
            int myconv = 0;
            int mypeng = 0;
            int mydropg = 0;
            int myconvs = 0;
            int myoffloads = 0;
            int myto = 0;
            int mycarries = 0;
            int mytacklesbreaks = 0;
            int myrunmeters = 0;
            int myhitups = 0;
            int myhitupmeters = 0;
            int mypenholdon = 0;
            int mypenoffside = 0;
            int mypendangtack = 0;
            int mypenrollaway = 0;
            int mypenmiscon = 0;
            int mypenobst = 0;
            int mypenhands = 0;
            int mytotpen = 0;
            int myyellow = 0;
            int myred = 0;
            int mylb = 0;
            int myherr = 0;
            int mymarks = 0;
            int mylothrows = 0;
            int mylothrowsnot = 0;
            int mylw = 0;
            int myscrumfeeds = 0;
            int myscrumswon = 0;
            int mysubs = 0;
            int myforps = 0;
            int myinj = 0;
            int mywonatt = 0;
            int mytotmin = 0;
            int mydb = 0;
            int myph = 0;
            int myit = 0;
            int myfirstoruck = 0;
            int molj = 0;
            int molc = 0;
            int molhe = 0;
            int mospen = 0;
            int moljdef = 0;
            int molcdef = 0;
            int molhedef = 0;
            int mospendef = 0;
            int molth = 0;
            int mycoachid = 0;

            List<string> linesTeam = new List<string>();
            // Each team row follows this header's order.
            string linef = "teamid,score,timeinpossession,timeinownhalf,percentpossession,percentterritory,redzonetime,attackingrucks,mauls,maulmeters,tackles,missedtackles,tries,passes,genplaykicks,pengoalattempts,dropgoalattempts,convattempts,pengoalsuccess,dropgoalsuccess,convsuccess,offloads,turnovers,carries,tacklesbreaks,runningmeters,hitups,hitupmeters,penaltiesholdingon,penaltiesoffside,penaltiesdangeroustackle,penaltiesnotrollingaway,penaltiesmisconduct,penaltiesobstruction,penaltieshandsinruck,totpenalties,yellowcards,redcards,linebreaks,handlingerrors,marks,lineoutthrows,lineoutthrowsnotstraight,lineoutswon,scrumfeeds,scrumswon,substitutions,forwardpasses,injuries,lineoutwonagainstthrow,totmin,defendersbeaten,passeshittarget,interceptsthrown,firsttoruck,lineoutjumps,lineoutcleantakes,lineouthandlingerr,scrumpenalties,lineoutjumpdef,lineoutcleantakesdef,lineouthandlingerrdef,scrumpenaltiesdef,lineoutthrowhitjumper,coachid";
            linesTeam.Add(linef);

            // These match-level figures are worked out once and split between the two teams.
            float possessionTime0 = 0f;
            float possessionTime1 = 0f;
            float territoryTime0 = 0f;
            float territoryTime1 = 0f;
            float attackingRucks0 = 0f;
            float attackingRucks1 = 0f;
            float firstToRuck0 = 0f;
            float firstToRuck1 = 0f;
            float redZoneTime0 = 0f;
            float redZoneTime1 = 0f;

            //// check player with longest matchtime for min
            float maxMatchTime = 1f;
            // maxMatchTime starts at 1, so ballInPlayTime is never based on zero.
            for (int k = 0; k < fData.Length; k++)
            {
                for (int k2 = 0; k2 < fData[k].numrows; k2++)
                {
                    if (fData[k].dataRow[k2].intdata[43] > maxMatchTime)
                    {
                        maxMatchTime = fData[k].dataRow[k2].intdata[43];
                    }
                }
            }
            // ballInPlayTime is 25% to 40% of the longest player time in seconds. For example,
            // 4950 s gives 1237.5 to 1980.
            float ballInPlayFraction = UnityEngine.Random.Range(0.25f, 0.40f); //adjustment factor based on MAX player min
            float ballInPlayTime = ballInPlayFraction * maxMatchTime;

            float tackles0 = 0f;
            float tackles1 = 0f;
            float possessionPct1 = 0f;
            float possessionPct0 = 0f;
            // Team tackle totals drive both the possession split and the ruck count.
            for (int k = 0; k < fData.Length; k++)
            {
                for (int k2 = 0; k2 < fData[k].numrows; k2++)
                {
                    if (k == 0)
                    {
                        tackles0 += fData[k].dataRow[k2].intdata[4]; //tackles
                    }
                    if (k == 1)
                    {
                        tackles1 += fData[k].dataRow[k2].intdata[4]; //tackles
                    }
                }
            }

            // Both noise terms are drawn from 0 to _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT and
            // soften the tackle ratio.
            float ran1 = UnityEngine.Random.Range(0f, _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT);
            float ran2 = UnityEngine.Random.Range(0f, _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT);
            // The team that makes more tackles is taken to be defending, so team 0's possession
            // share comes from team 1's tackles. For example, 120 against 80 tackles, with no
            // noise, gives team 0 60% and team 1 40%.
            possessionPct0 = (tackles1 + ran2) / (tackles0 + ran1 + tackles1 + ran2);
            possessionPct0 = 100 * possessionPct0;
            // The two shares always sum to 100.
            possessionPct1 = 100 - possessionPct0;

            // Time in possession is that share of ballInPlayTime. For example, 60% of 1500 gives
            // 900 for team 0 and 600 for team 1.
            possessionTime0 = (possessionPct0 / 100) * ballInPlayTime;
            possessionTime1 = (possessionPct1 / 100) * ballInPlayTime;

            float points0 = 0f;
            float points1 = 0f;
            float territoryPct0 = 0f;
            float territoryPct1 = 0f;
            for (int k = 0; k < fData.Length; k++)
            {
                for (int k2 = 0; k2 < fData[k].numrows; k2++)
                {
                    if (k == 0)
                    {
                        points0 += fData[k].dataRow[k2].intdata[3]; //points
                    }
                    if (k == 1)
                    {
                        points1 += fData[k].dataRow[k2].intdata[3]; //points
                    }
                }
            }
            
            // The team with more points gets 40% to 80% territory. A tie counts as team 1 leading,
            // so team 0 gets 20% to 60%.
            if (points0 > points1)
            {
                // A float Range includes both ends.
                territoryPct0 = UnityEngine.Random.Range(40f, 80f);
            }
            else
            {
                // In this branch team 0's territory is 100 minus the draw, giving 20% to 60%.
                territoryPct0 = UnityEngine.Random.Range(40f, 80f);
                territoryPct0 = 100 - territoryPct0;
            }
            territoryPct1 = 100 - territoryPct0;

            // Territory time splits ballInPlayTime the same way as possession time.
            territoryTime0 = (territoryPct0 / 100) * ballInPlayTime;
            territoryTime1 = (territoryPct1 / 100) * ballInPlayTime;

            // Attacking rucks come from total tackles, less 1 to 5 when there are more than 7.
            float totalRucks = tackles0 + tackles1;
            if (totalRucks > 7)
            {
                // The reduction is a float from 1 to 5, inclusive.
                totalRucks -= UnityEngine.Random.Range(1f, 5f);
            }
            // Team 0 gets its possession share of the rucks, plus or minus 1, and team 1 gets the
            // rest. For example, 197 at 55% gives about 108 and 89.
            attackingRucks0 = (possessionPct0 / 100) * totalRucks;
            // The jitter is a float from -1 to 1.
            attackingRucks0 += UnityEngine.Random.Range(-1f, 1f);
            attackingRucks1 = totalRucks - attackingRucks0;
            // The floor of 1 is applied after the remainder is taken, so the two values can sum to
            // more than totalRucks.
            if (attackingRucks0 < 1)
            {
                attackingRucks0 = 1;
            }
            if (attackingRucks1 < 1)
            {
                attackingRucks1 = 1;
            }

            // First-to-ruck starts equal to attacking rucks and is then shifted between the teams.
            firstToRuck0 = attackingRucks0;
            firstToRuck1 = attackingRucks1;
            // The int Range gives -3 to 2. The shift between the two teams is applied only if both
            // values exceed it.
            ran1 = UnityEngine.Random.Range(-3, 3);
            if ((firstToRuck0 > ran1) && (firstToRuck1 > ran1))
            {
                firstToRuck0 = firstToRuck0 + ran1;
                firstToRuck1 = firstToRuck1 - ran1;
            }
            // Another 1 to 6 first-to-ruck moves toward team 0 when it has strictly more points,
            // and toward team 1 otherwise.
            ran1 = UnityEngine.Random.Range(1, 7);
            if ((firstToRuck0 > ran1) && (firstToRuck1 > ran1))
            {
                if (points0 > points1)
                {
                    firstToRuck0 = firstToRuck0 + ran1;
                    firstToRuck1 = firstToRuck1 - ran1;
                }
                else
                {
                    firstToRuck0 = firstToRuck0 - ran1;
                    firstToRuck1 = firstToRuck1 + ran1;
                }
            }

            // Red zone time is 15% to 25% of the team's territory time. For example, 975 gives
            // roughly 146 to 244.
            redZoneTime0 = UnityEngine.Random.Range(0.15f, 0.25f) * territoryTime0;
            // Each team draws its own fraction.
            redZoneTime1 = UnityEngine.Random.Range(0.15f, 0.25f) * territoryTime1;
            
            // One team row per table, team 0 first.
            for (int k = 0; k < fData.Length; k++)
            {
                linef = string.Empty;

                // myteamid and myscore restart at zero and are filled from iData and the player
                // rows below.
                myteamid = 0;
                myscore = 0;
                if (k == 0)
                {
                    mytimeinpossession = Mathf.RoundToInt(possessionTime0);
                }
                else
                {
                    mytimeinpossession = Mathf.RoundToInt(possessionTime1);
                }
                if (k == 0)
                {
                    // A team's time in its own half is the other team's territory share of
                    // ballInPlayTime. For example, with 65% territory team 0 spends 35% of
                    // ballInPlayTime in its own half.
                    mytimeinownhalf = Mathf.RoundToInt(territoryTime1);
                }
                else
                {
                    mytimeinownhalf = Mathf.RoundToInt(territoryTime0);
                }
                if (k == 0)
                {
                    mypercentpossession = Mathf.RoundToInt(possessionPct0);
                }
                else
                {
                    mypercentpossession = Mathf.RoundToInt(possessionPct1);
                }
                if (k == 0)
                {
                    mypercentterritory = Mathf.RoundToInt(territoryPct0);
                }
                else
                {
                    mypercentterritory = Mathf.RoundToInt(territoryPct1);
                }   
                if (k == 0)
                {
                    myredzonetime = Mathf.RoundToInt(redZoneTime0);
                }
                else
                {
                    myredzonetime = Mathf.RoundToInt(redZoneTime1);
                }
                if (k == 0)
                {
                    myairucks = Mathf.RoundToInt(attackingRucks0);
                }
                else
                {
                    myairucks = Mathf.RoundToInt(attackingRucks1);
                }
                // Mauls and maul meters have no source here and are written as zero.
                mymauls = 0;
                mymaulm = 0;
                mytackles = 0;
                mymisstackles = 0;
                mytries = 0;
                mypasses = 0;
                mygenpk = 0;
                mypengattempts = 0;
                mydropgattempts = 0;
                myconv = 0;
                mypeng = 0;
                mydropg = 0;
                myconvs = 0;
                myoffloads = 0;
                myto = 0;
                mycarries = 0;
                mytacklesbreaks = 0;
                myrunmeters = 0;
                myhitups = 0;
                myhitupmeters = 0;
                mypenholdon = 0;
                mypenoffside = 0;
                mypendangtack = 0;
                mypenrollaway = 0;
                mypenmiscon = 0;
                mypenobst = 0;
                mypenhands = 0;
                mytotpen = 0;
                myyellow = 0;
                myred = 0;
                mylb = 0;
                myherr = 0;
                mymarks = 0;
                mylothrows = 0;
                mylothrowsnot = 0;
                mylw = 0;
                myscrumfeeds = 0;
                myscrumswon = 0;
                mysubs = 0;
                myforps = 0;
                myinj = 0;
                mywonatt = 0;
                mytotmin = 0;
                mydb = 0;
                myph = 0;
                myit = 0;
                if (k == 0)
                {
                    myfirstoruck = Mathf.RoundToInt(firstToRuck0);
                }
                else
                {
                    myfirstoruck = Mathf.RoundToInt(firstToRuck1);
                }
                molj = 0;
                molc = 0;
                molhe = 0;
                mospen = 0;
                moljdef = 0;
                molcdef = 0;
                molhedef = 0;
                mospendef = 0;
                molth = 0;
                mycoachid = 0;

                // Every row is summed, bench included; bench rows that replaced no one contribute
                // zeros.
                for (int k2 = 0; k2 < fData[k].numrows; k2++)
                {
                    myscore += fData[k].dataRow[k2].intdata[3]; //points
                    mytackles += fData[k].dataRow[k2].intdata[4]; //tackles
                    mymisstackles += fData[k].dataRow[k2].intdata[5]; //missedtackles
                    mytries += fData[k].dataRow[k2].intdata[6]; //tries
                    mypasses += fData[k].dataRow[k2].intdata[7]; //passes
                    mygenpk += fData[k].dataRow[k2].intdata[8]; //genplaykicks
                    mypengattempts += fData[k].dataRow[k2].intdata[9]; //pengoalattempts
                    mydropgattempts += fData[k].dataRow[k2].intdata[10]; //dropgoalattempts
                    myconv += fData[k].dataRow[k2].intdata[11]; //convattempts
                    mypeng += fData[k].dataRow[k2].intdata[12]; //pengoalsuccess
                    mydropg += fData[k].dataRow[k2].intdata[13]; //dropgoalsuccess
                    myconvs += fData[k].dataRow[k2].intdata[14]; //convsuccess
                    myoffloads += fData[k].dataRow[k2].intdata[15]; //offloads
                    myto += fData[k].dataRow[k2].intdata[16]; //turnovers
                    mycarries += fData[k].dataRow[k2].intdata[17]; //carries
                    mytacklesbreaks += fData[k].dataRow[k2].intdata[18]; //tacklesbreaks
                    myrunmeters += fData[k].dataRow[k2].intdata[19]; //runningmeters
                    myhitups += fData[k].dataRow[k2].intdata[20]; //hitups
                    myhitupmeters += fData[k].dataRow[k2].intdata[21]; //hitupmeters
                    mypenholdon += fData[k].dataRow[k2].intdata[22]; //penaltiesholdingon
                    mypenoffside += fData[k].dataRow[k2].intdata[23]; //penaltiesoffside
                    mypendangtack += fData[k].dataRow[k2].intdata[24]; //penaltiesdangeroustackle
                    mypenrollaway += fData[k].dataRow[k2].intdata[25]; //penaltiesnotrollingaway
                    mypenmiscon += fData[k].dataRow[k2].intdata[26]; //penaltiesmisconduct
                    mypenobst += fData[k].dataRow[k2].intdata[27]; //penaltiesobstruction
                    mypenhands += fData[k].dataRow[k2].intdata[28]; //penaltieshandsinruck
                    mytotpen += fData[k].dataRow[k2].intdata[29]; //totpenalties
                    myyellow += fData[k].dataRow[k2].intdata[30]; //yellowcards
                    myred += fData[k].dataRow[k2].intdata[31]; //redcards
                    mylb += fData[k].dataRow[k2].intdata[32]; //linebreaks
                    myherr += fData[k].dataRow[k2].intdata[33]; //handlingerrors
                    mymarks += fData[k].dataRow[k2].intdata[34]; //marks
                    mylothrows += fData[k].dataRow[k2].intdata[35]; //lineoutthrows
                    mylothrowsnot += fData[k].dataRow[k2].intdata[36]; //lineoutthrowsnotstraight
                    mylw += fData[k].dataRow[k2].intdata[37]; //lineoutswon
                    myscrumfeeds += fData[k].dataRow[k2].intdata[38]; //scrumfeeds
                    myscrumswon += fData[k].dataRow[k2].intdata[39]; //scrumswon
                    mysubs += fData[k].dataRow[k2].intdata[40]; //substitutions
                    myforps += fData[k].dataRow[k2].intdata[41]; //forwardpasses
                    myinj += fData[k].dataRow[k2].intdata[42]; //injuries
                    // Steals come from column 63 as left by the lineout pass.
                    mywonatt += fData[k].dataRow[k2].intdata[63]; //lineoutwonagainstthrow
                    // totmin is the longest player time in seconds, rounded, and is the same for
                    // both teams.
                    mytotmin = Mathf.RoundToInt(maxMatchTime); //totmin
                    mydb += fData[k].dataRow[k2].intdata[45]; //defendersbeaten
                    myph += fData[k].dataRow[k2].intdata[48]; //passeshittarget
                    myit += fData[k].dataRow[k2].intdata[49]; //interceptsthrown
                    molj += fData[k].dataRow[k2].intdata[51]; //lineoutjumps
                    molc += fData[k].dataRow[k2].intdata[52]; //lineoutcleantakes
                    molhe += fData[k].dataRow[k2].intdata[53]; //lineouthandlingerr
                    mospen += fData[k].dataRow[k2].intdata[54]; //scrumpenalties
                    moljdef += fData[k].dataRow[k2].intdata[55]; //lineoutjumpdef
                    molcdef += fData[k].dataRow[k2].intdata[56]; //lineoutcleantakesdef
                    molhedef += fData[k].dataRow[k2].intdata[57]; //lineouthandlingerrdef
                    mospendef += fData[k].dataRow[k2].intdata[58]; //scrumpenaltiesdef
                    molth += fData[k].dataRow[k2].intdata[59]; //lineoutthrowhitjumper
                }

                // Team and coach id come from iData, so a team without a teams row has coach id
                // -1.
                myteamid = iData.dataRow[k].intdata[0];
                mycoachid = iData.dataRow[k].intdata[1];

                // Values follow the team header's order.
                linef =
                    myteamid.ToString() + "," +//teamid
                    myscore.ToString() + "," +//score
                    mytimeinpossession.ToString() + "," +//timeinpossession
                    mytimeinownhalf.ToString() + "," +//timeinownhalf
                    mypercentpossession.ToString() + "," +//percentpossession
                    mypercentterritory.ToString() + "," +//percentterritory
                    myredzonetime.ToString() + "," +//redzonetime
                    myairucks.ToString() + "," +//attackingrucks
                    mymauls.ToString() + "," +//mauls
                    mymaulm.ToString() + "," +//maulmeters
                    mytackles.ToString() + "," +//tackles
                    mymisstackles.ToString() + "," +//missedtackles
                    mytries.ToString() + "," +//tries
                    mypasses.ToString() + "," +//passes
                    mygenpk.ToString() + "," +//genplaykicks
                    mypengattempts.ToString() + "," +//pengoalattempts
                    mydropgattempts.ToString() + "," +//dropgoalattempts
                    myconv.ToString() + "," +//convattempts
                    mypeng.ToString() + "," +//pengoalsuccess
                    mydropg.ToString() + "," +//dropgoalsuccess
                    myconvs.ToString() + "," +//convsuccess
                    myoffloads.ToString() + "," +//offloads
                    myto.ToString() + "," +//turnovers
                    mycarries.ToString() + "," +//carries
                    mytacklesbreaks.ToString() + "," +//tacklesbreaks
                    myrunmeters.ToString() + "," +//runningmeters
                    myhitups.ToString() + "," +//hitups
                    myhitupmeters.ToString() + "," +//hitupmeters
                    mypenholdon.ToString() + "," +//penaltiesholdingon
                    mypenoffside.ToString() + "," +//penaltiesoffside
                    mypendangtack.ToString() + "," +//penaltiesdangeroustackle
                    mypenrollaway.ToString() + "," +//penaltiesnotrollingaway
                    mypenmiscon.ToString() + "," +//penaltiesmisconduct
                    mypenobst.ToString() + "," +//penaltiesobstruction
                    mypenhands.ToString() + "," +//penaltieshandsinruck
                    mytotpen.ToString() + "," +//totpenalties
                    myyellow.ToString() + "," +//yellowcards
                    myred.ToString() + "," +//redcards
                    mylb.ToString() + "," +//linebreaks
                    myherr.ToString() + "," +//handlingerrors
                    mymarks.ToString() + "," +//marks
                    mylothrows.ToString() + "," +//lineoutthrows
                    mylothrowsnot.ToString() + "," +//lineoutthrowsnotstraight
                    mylw.ToString() + "," +//lineoutswon
                    myscrumfeeds.ToString() + "," +//scrumfeeds
                    myscrumswon.ToString() + "," +//scrumswon
                    mysubs.ToString() + "," +//substitutions
                    myforps.ToString() + "," +//forwardpasses
                    myinj.ToString() + "," +//injuries
                    mywonatt.ToString() + "," +//lineoutwonagainstthrow
                    mytotmin.ToString() + "," +//totmin
                    mydb.ToString() + "," +//defendersbeaten
                    myph.ToString() + "," +//passeshittarget
                    myit.ToString() + "," +//interceptsthrown
                    myfirstoruck.ToString() + "," +//firsttoruck
                    molj.ToString() + "," +//lineoutjumps
                    molc.ToString() + "," +//lineoutcleantakes
                    molhe.ToString() + "," +//lineouthandlingerr
                    mospen.ToString() + "," +//scrumpenalties
                    moljdef.ToString() + "," +//lineoutjumpdef
                    molcdef.ToString() + "," +//lineoutcleantakesdef
                    molhedef.ToString() + "," +//lineouthandlingerrdef
                    mospendef.ToString() + "," +//scrumpenaltiesdef
                    molth.ToString() + "," +//lineoutthrowhitjumper
                    mycoachid.ToString();//coachid

                linesTeam.Add(linef);
            }

            myPath = Application.dataPath + "/../";
            myPath += "/custdata/engine/output/teamInternet_" + myFileMatchID + ".csv";
            // The same writer variable is reused for each file, and each writer is closed before
            // the next opens.
            twPlayer = new StreamWriter(myPath);
            foreach (string Line in linesTeam)
            {
                twPlayer.WriteLine(Line);
            }
            twPlayer.Close();

            ///////////////////////eventlist
            List<string> linesEvent = new List<string>();
            // This single line is the whole body of the event list, the game file and both
            // markers.
            line = "this file contains nothing";
            linesEvent.Add(line);

            myPath = Application.dataPath + "/../";
            myPath += "/custdata/engine/output/eventlist_" + myFileMatchID + ".csv";
            twPlayer = new StreamWriter(myPath);
            foreach (string Line in linesEvent)
            {
                twPlayer.WriteLine(Line);
            }
            twPlayer.Close();

            //////////////////////////game file (blank)
            myPath = Application.dataPath + "/../";
            myPath += "/custdata/engine/output/game_" + myFileMatchID + ".txt";
            twPlayer = new StreamWriter(myPath);
            foreach (string Line in linesEvent)
            {
                twPlayer.WriteLine(Line);
            }
            twPlayer.Close();

            ////////make sure write completed before running ui matchscoreupdate
            myPath = Application.dataPath + "/../";
            // The two marker files are written after all the data files, so their presence means
            // every output of this match has been written.
            myPath += "/custdata/engine/output/ThisSimFinished_" + myFileMatchID + ".txt";
            twPlayer = new StreamWriter(myPath);
            foreach (string Line in linesEvent)
            {
                twPlayer.WriteLine(Line);
            }
            twPlayer.Close();

            myPath = Application.dataPath + "/../";
            // ThisSimHasNoErrors is written last, after ThisSimFinished.
            myPath += "/custdata/engine/output/ThisSimHasNoErrors_" + myFileMatchID + ".txt";
            twPlayer = new StreamWriter(myPath);
            foreach (string Line in linesEvent)
            {
                twPlayer.WriteLine(Line);
            }
            twPlayer.Close();
        }
    }

    ////////is this row's player on the field at the given second of the match
    private bool quickSimOnField(dataTable teamData, int row, int second, int subsAllowed, float matchTimeInMinutes)
    {
        // A row with no time played is never on the field. This covers bench players who were not
        // used and starters whose time was set to zero.
        if (teamData.dataRow[row].intdata[43] <= 0)
        {
            return false;
        }
        // Rows below numrows minus subsAllowed are starters. They are on from kick-off until their
        // timeplayed second, inclusive.
        if (row < teamData.numrows - subsAllowed)
        {
            return second <= teamData.dataRow[row].intdata[43];
        }
        // A bench row is on the field only after the replaced starter's seconds run out. For
        // example, in a 4950 s match a replacement given 1950 s is on from second 3001, while the
        // starter who played 3000 s is on up to second 3000 inclusive. At any given second only
        // one of the two is on.
        return second > Convert.ToInt32(matchTimeInMinutes * 60f) - teamData.dataRow[row].intdata[43];
    }

    ////////row index holding the given minute slot, or -1
    private int quickSimFindMinuteRow(dataTable minuteData, int slot)
    {
        // found stays -1 when no row holds the slot.
        int found = -1;
        for (int m = 0; m < minuteData.numrows; m++)
        {
            // Slots are unique, so at most one row matches. The scan does not stop early, and it
            // returns -1 for a slot past the end, e.g. slot numrows.
            if (minuteData.dataRow[m].intdata[0] == slot)
            {
                found = m;
            }
        }
        // Each call scans every row, so each candidate minute in placement costs up to two full
        // scans.
        return found;
    }
}

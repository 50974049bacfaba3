/*
 * Fills in the right-hand overlay of the home screen from the match schedule for the current
 * league, season and round. The one method first hides the four sub-panels, then queries the
 * schedule to choose a state. When nothing is left unplayed in the round, it shows a champions
 * panel if a matchtype 3 game exists for the season, and an advance panel if not. When the round
 * is still going but the user's team has nothing left, it shows a sim-remaining panel with a bye
 * or finished message; otherwise it shows a next-fixture panel with both teams. Team images are a
 * bundled logo when one loads, else a flag read from the game folder or generated from the team's
 * three stored colours, and the class fields showTrophy and trophyGameResultsVisible carry the
 * outcome to the final tinting step.
 */
using UnityEngine;
using System;
using System.Collections;
using Ionic.Zip;
using System.IO;
using System.Security.Cryptography;
using System.Threading;

public partial class uiMainLoop : MonoBehaviour {

    /// <summary>
    /// Each call rebuilds the overlay from scratch: it resets the panels and trophy fields first,
    /// so no state from an earlier call leaks into the result. The query results are ArrayLists of
    /// row ArrayLists, and every cell is turned into a number through ToString and Convert.
    /// </summary>
    public void populateRightTeamOverlayImage() {
        // The parent is activated before its children are hidden, and each later branch switches
        // on exactly the panel it fills.
        GameObject.Find("UI/Canvas1/RightTeamOverlayImage").SetActive(true);
        GameObject.Find("UI/Canvas1/RightTeamOverlayImage/AdvancePanel").SetActive(false);
        GameObject.Find("UI/Canvas1/RightTeamOverlayImage/SimAllRemainingPanel").SetActive(false);
        GameObject.Find("UI/Canvas1/RightTeamOverlayImage/NextFixturePanel").SetActive(false);
        GameObject.Find("UI/Canvas1/RightTeamOverlayImage/ChampionsPanel").SetActive(false);

        // The exit button label is set on every call, whatever state the overlay ends up in.
        GameObject.Find("UI/Canvas1/RightTeamOverlayImage/InGameExitButton/Text").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Exit");

        //Check if next match for team

        string sqlQuery = "SELECT matchID FROM matchschedule WHERE played = 0 AND leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " AND roundnum = " + ui.currRoundNum.ToString() + ";";
        // This query checks every match in the round, not only the user's, so an empty result
        // means the whole round has been played.
        ArrayList dbarray = new ArrayList();
        dbarray = ui.db.BasicQueryReturnArrayList(sqlQuery);
        ArrayList temparray = new ArrayList();

        // isAlreadyTrophyRoundScreen records that the round is fully played and keeps the
        // sim-remaining and next-fixture blocks below from running. showTrophy and
        // trophyGameResultsVisible are class fields, reset here so the tint step at the end only
        // sees what this call found.
        bool isAlreadyTrophyRoundScreen = false;
        showTrophy = false;
        trophyGameResultsVisible = 0;
        // -1 stays in place only if no matchtype 3 row is found; in that case showTrophy also
        // stays false and the winner id is never read.
        int teamWinningTrophy = -1;
        if (dbarray.Count <= 0) {
            isAlreadyTrophyRoundScreen = true;

            // The season is searched for its matchtype 3 match, which the next-fixture labels
            // below call the Grand Final, with no round filter. Only the first returned row is
            // used.
            sqlQuery = "SELECT winnerifdrawid, resultsvisible, hometeamID, awayteamID, hometeam_score, awayteam_score FROM matchschedule WHERE matchtype = 3 AND leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + ";";
            dbarray = new ArrayList();
            dbarray = ui.db.BasicQueryReturnArrayList(sqlQuery);

            if (dbarray.Count > 0) {
                temparray = new ArrayList();
                temparray = (ArrayList)dbarray[0];
                // winnerifdrawid is the starting value, and the score checks below overwrite it
                // only when one side scored more. For example, home 3 and away 1 gives the home
                // id, while 2 and 2 with winnerifdrawid 7 gives team 7.
                teamWinningTrophy = Convert.ToInt32(temparray[0].ToString());
                trophyGameResultsVisible = Convert.ToInt32(temparray[1].ToString());
                int hometeamid = Convert.ToInt32(temparray[2].ToString());
                int awayteamid = Convert.ToInt32(temparray[3].ToString());
                int hometeamscore = Convert.ToInt32(temparray[4].ToString());
                int awayteamscore = Convert.ToInt32(temparray[5].ToString());

                if (hometeamscore > awayteamscore) {
                    teamWinningTrophy = hometeamid;
                }
                if (awayteamscore > hometeamscore) {
                    teamWinningTrophy = awayteamid;
                }


                // The champions panel is switched on here without checking resultsvisible; the
                // tint step at the end hides it again when trophyGameResultsVisible is not 1.
                showTrophy = true;
                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/ChampionsPanel").SetActive(true);

                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/ChampionsPanel/ChampionsText").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("World Champions");
                // The header text uses getTeamCity and getTeamName, while the image below comes
                // from a separate teams query on the same id.
                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/ChampionsPanel/TeamChampionsText").GetComponent<UnityEngine.UI.Text>().text = getTeamCity(teamWinningTrophy) + " " + getTeamName(teamWinningTrophy);

                //Select row for winning team

                sqlQuery = "SELECT  teamid, teamcity, teamname, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, conferenceID, team_logo_file, divisionID, leagueID FROM teams WHERE teamid = " + (teamWinningTrophy).ToString();
                dbarray = new ArrayList();
                dbarray = ui.db.BasicQueryReturnArrayList(sqlQuery);


                // If the winner id matches no team row, the champions text is still set but the
                // image sprite is left unchanged.
                if (dbarray.Count > 0) {

                    // Column layout of each row: intdata holds teamid, flagstyle, flagfromfile,
                    // conferenceID, userType, divisionID and leagueID. stringdata holds city,
                    // name, flag file, coach username, login name and logo file. floatdata holds
                    // primary, secondary and tertiary RGB in that order.
                    dataTable temptable;
                    temptable.numrows = dbarray.Count;
                    temptable.selectedRow = 0;
                    temptable.dataRow = new tableRow[temptable.numrows];
                    for (int j = 0; j < dbarray.Count; j++) {
                        temparray = new ArrayList();
                        temparray = (ArrayList)dbarray[j];

                        // The arrays are sized exactly to the slots filled below: 7 ints, 6
                        // strings, 9 floats, and 2 textures, with 0 for the flag and 1 for the
                        // logo.
                        temptable.dataRow[j].intdata = new int[7];
                        temptable.dataRow[j].stringdata = new string[6];
                        temptable.dataRow[j].floatdata = new float[9];
                        temptable.dataRow[j].textures = new Texture2D[2];
                        for (int k = 0; k < temptable.dataRow[j].textures.Length; k++) {
                            temptable.dataRow[j].textures[k] = null;
                            Resources.UnloadUnusedAssets();
                        }
                        temptable.dataRow[j].intdata[0] = Convert.ToInt32(temparray[0].ToString()); //teamid - 0
                        temptable.dataRow[j].stringdata[0] = temparray[1].ToString(); //teamcity  - 1
                        temptable.dataRow[j].stringdata[1] = temparray[2].ToString(); //teamname - 2
                        temptable.dataRow[j].intdata[1] = Convert.ToInt32(temparray[3].ToString()); //flagstyle - 3
                        temptable.dataRow[j].intdata[2] = Convert.ToInt32(temparray[4].ToString()); //flagfromfile - 4
                        temptable.dataRow[j].stringdata[2] = temparray[5].ToString(); //flagfile - 5
                        // floatdata 0 to 8 take the nine flag colour columns in query order
                        // (flagPrimR through flagTertB), three per colour.
                        temptable.dataRow[j].floatdata[0] = Convert.ToSingle(temparray[6].ToString());
                        temptable.dataRow[j].floatdata[1] = Convert.ToSingle(temparray[7].ToString());
                        temptable.dataRow[j].floatdata[2] = Convert.ToSingle(temparray[8].ToString());
                        temptable.dataRow[j].floatdata[3] = Convert.ToSingle(temparray[9].ToString());
                        temptable.dataRow[j].floatdata[4] = Convert.ToSingle(temparray[10].ToString());
                        temptable.dataRow[j].floatdata[5] = Convert.ToSingle(temparray[11].ToString());
                        temptable.dataRow[j].floatdata[6] = Convert.ToSingle(temparray[12].ToString());
                        temptable.dataRow[j].floatdata[7] = Convert.ToSingle(temparray[13].ToString());
                        temptable.dataRow[j].floatdata[8] = Convert.ToSingle(temparray[14].ToString());
                        temptable.dataRow[j].intdata[3] = Convert.ToInt32(temparray[15].ToString()); //conferenceID
                        temptable.dataRow[j].stringdata[5] = temparray[16].ToString(); //Team logo file
                        temptable.dataRow[j].intdata[5] = Convert.ToInt32(temparray[17].ToString()); //divisionID
                        temptable.dataRow[j].intdata[6] = Convert.ToInt32(temparray[18].ToString()); //leagueID


                        // The logo is looked up under the Resources "teamlogos/" folder by its
                        // stored file name. textures[1] stays null when nothing is found, and that
                        // null is what later makes the flag the fallback.
                        if (Resources.Load("teamlogos/" + temptable.dataRow[j].stringdata[5]) != null) {
                            temptable.dataRow[j].textures[1] = Resources.Load("teamlogos/" + temptable.dataRow[j].stringdata[5]) as Texture2D;
                        }

                        //Login Stuff (Live Game names)
                        int loginid = getCoachID(temptable.dataRow[j].intdata[0]);
                        // The coach username is filled only in a live game and stays empty
                        // otherwise; the coach id is looked up either way.
                        temptable.dataRow[j].stringdata[3] = "";
                        if (ui.isLiveGame) {
                            temptable.dataRow[j].stringdata[3] = getCoachUsername(loginid);
                        }

                        // The login name and userType slots always get fixed placeholder values
                        // here: an empty string and -1.
                        temptable.dataRow[j].stringdata[4] = ""; //Login Name - ONLINE FEATURE
                        temptable.dataRow[j].intdata[4] = -1; //userType - user or AI - ONLINE FEATURE
                        //0 is AI; 1 is local user; 2 is online user

                        bool generateUIFlag = false;
                        // The flag texture is built for every row, because the flag is forced on
                        // here.
                        generateUIFlag = true;
                        if (generateUIFlag) {
                            bool usingFlagFromFile = false;
                            // The path is built from ui.currGamePath plus "images/" plus the
                            // stored flag file name. It is only used when flagfromfile is 1.
                            string savepath = (ui.currGamePath + "images/" + (temptable.dataRow[j].stringdata[2]));
                            // A file flag is tried only when flagfromfile is 1 and the file
                            // exists; any other case goes straight to the generated flag.
                            if (temptable.dataRow[j].intdata[2] == 1) {
                                if (File.Exists(savepath)) {
                                    usingFlagFromFile = true;

                                    string imgdatapath = "file:///";
                                    WWW localFile = new WWW(imgdatapath + savepath);

                                    //HOPEFULLY (based on probabilistic load)!!
                                    Int32 timeOutInMilliseconds = 100;
                                    Int32 waitCounter = 0;
                                    // This blocks the calling thread, polling up to 100 times with
                                    // a 1 ms sleep each pass, so it waits at least about 100 ms
                                    // before giving up. If the load has not finished by then,
                                    // usingFlagFromFile is cleared and the generated flag is used
                                    // instead.
                                    while (!localFile.isDone && waitCounter < timeOutInMilliseconds) {
                                        Int32 waitDurationEachLoop = 1;
                                        System.Threading.Thread.Sleep(waitDurationEachLoop);
                                        waitCounter = waitCounter + waitDurationEachLoop;
                                    }

                                    if (localFile.isDone) {
                                        temptable.dataRow[j].textures[0] = localFile.texture;
                                    }
                                    else {
                                        //fail to load image from file
                                        usingFlagFromFile = false;
                                    }
                                }
                            }
                            // The generated flag covers three cases: flagfromfile is not 1, the
                            // file is missing, or the read timed out.
                            if (!usingFlagFromFile) {
                                int flagstyle = temptable.dataRow[j].intdata[1];
                                // Each colour is built from three stored floats with alpha fixed
                                // at 1, so the stored values are read as 0 to 1 components.
                                Color teamColour1 = new Color(temptable.dataRow[j].floatdata[0], temptable.dataRow[j].floatdata[1], temptable.dataRow[j].floatdata[2], 1f);
                                Color teamColour2 = new Color(temptable.dataRow[j].floatdata[3], temptable.dataRow[j].floatdata[4], temptable.dataRow[j].floatdata[5], 1f);
                                Color teamColour3 = new Color(temptable.dataRow[j].floatdata[6], temptable.dataRow[j].floatdata[7], temptable.dataRow[j].floatdata[8], 1f);
                                temptable.dataRow[j].textures[0] = GenerateTeamFlag(flagstyle, teamColour1, teamColour2, teamColour3, true);
                            }

                        }

                    }




                    // Only row 0 is shown, since the query filters on a single teamid. The logo in
                    // slot 1 is preferred over the flag in slot 0.
                    int currtextidx = 0;
                    if (temptable.dataRow[0].textures[1] != null) {
                        currtextidx = 1;
                    }    


                    // The sprite spans the whole texture with a centred pivot. It needs a non-null
                    // texture in the chosen slot, which the flag step above normally supplies.
                    GameObject.Find("UI/Canvas1/RightTeamOverlayImage/ChampionsPanel/TeamChampionsText/Image").GetComponent<UnityEngine.UI.Image>().sprite = Sprite.Create(temptable.dataRow[0].textures[currtextidx], new Rect(0f, 0f, temptable.dataRow[0].textures[currtextidx].width, temptable.dataRow[0].textures[currtextidx].height), new Vector2(0.5f, 0.5f));



                }


            }

            // The advance panel appears only on a fully played round with no matchtype 3 row for
            // the season.
            if (!showTrophy) {
                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/AdvancePanel").SetActive(true);

                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/AdvancePanel/AdvanceText").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Advance to next round");

                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/AdvancePanel/AdvanceButton/Text").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Advance");
            }
        }

        // This flag is set when the user's team has no unplayed match in a round that is still
        // going. It stops the next-fixture block from running.
        bool weMustPlayARemainingGameIfAny = false;
        // This block is skipped on a fully played round, which the earlier branch already handled.
        if (!isAlreadyTrophyRoundScreen) {
            sqlQuery = "SELECT matchID FROM matchschedule WHERE played = 0 AND leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " AND roundnum = " + ui.currRoundNum.ToString() +
                       " AND (hometeamID = " + ui.userTeamID.ToString() + " OR awayteamID = " + ui.userTeamID.ToString() + ");";
            dbarray = new ArrayList();
            dbarray = ui.db.BasicQueryReturnArrayList(sqlQuery);
            // No unplayed match for the user's team means it either finished its games in this
            // round or was not scheduled in it at all.
            if (dbarray.Count <= 0) {

                weMustPlayARemainingGameIfAny = true;

                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/SimAllRemainingPanel").SetActive(true);

                // A bye is only detected in rounds that contain pool matches (matchtype 0). In a
                // knockout-only round, a team with no fixture gets the "no more games" text
                // instead.
                bool atBye = false;

                sqlQuery = "SELECT matchID FROM matchschedule WHERE matchtype = 0 AND leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() +
                           " AND roundnum = " + ui.currRoundNum.ToString() + ";";
                dbarray = new ArrayList();
                dbarray = ui.db.BasicQueryReturnArrayList(sqlQuery);
                if (dbarray.Count > 0) {
                    // This second query drops the played filter. Having no match at all in the
                    // round, played or not, is what marks a bye.
                    sqlQuery = "SELECT matchID FROM matchschedule WHERE leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() +
                               " AND roundnum = " + ui.currRoundNum.ToString() + " AND (hometeamID = " + ui.userTeamID.ToString() + " OR awayteamID = " + ui.userTeamID.ToString() + ");";
                    dbarray = new ArrayList();
                    dbarray = ui.db.BasicQueryReturnArrayList(sqlQuery);
                    if (dbarray.Count <= 0) {
                        atBye = true;
                    }
                }

                // The message is the team's city and name, a line break, then the localised status
                // line.
                if (!atBye) {
                    GameObject.Find("UI/Canvas1/RightTeamOverlayImage/SimAllRemainingPanel/SimText1").GetComponent<UnityEngine.UI.Text>().text = getTeamCity(ui.userTeamID) + " " + getTeamName(ui.userTeamID) + "\n" + getLocalisedString("has no more games in this round");
                } else {
                    GameObject.Find("UI/Canvas1/RightTeamOverlayImage/SimAllRemainingPanel/SimText1").GetComponent<UnityEngine.UI.Text>().text = getTeamCity(ui.userTeamID) + " " + getTeamName(ui.userTeamID) + "\n" + getLocalisedString("has a bye this round");
                }
                // The prompt and button label are set for both the bye and finished cases.
                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/SimAllRemainingPanel/SimText2").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Sim remaining games in round");



                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/SimAllRemainingPanel/SimButton/Text").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Sim");
            }
        }

        // Runs only when the round is still in progress and the user's team still has an unplayed
        // match in it.
        if (!weMustPlayARemainingGameIfAny && !isAlreadyTrophyRoundScreen) {
            //Do we check next match facility?

            int nextmatchnextmatchID = -1;
            // All four values start at -1. A matchID of -1 after the query means no fixture was
            // found, and the panel stays hidden.
            int nextmatchhomeTeamID = -1;
            int nextmatchawayTeamID = -1;
            int nextmatchtype = -1;

            // This is the same filter as the check above, now also returning the teams and match
            // type. Only the first row is used if the team has several unplayed matches in the
            // round.
            sqlQuery = "SELECT matchID, hometeamID, awayteamID, matchtype FROM matchschedule WHERE played = 0 AND leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " AND roundnum = " + ui.currRoundNum.ToString() +
                       " AND (hometeamID = " + ui.userTeamID.ToString() + " OR awayteamID = " + ui.userTeamID.ToString() + ");";
            dbarray = new ArrayList();
            dbarray = ui.db.BasicQueryReturnArrayList(sqlQuery);
            if (dbarray.Count > 0) {
                temparray = new ArrayList();
                temparray = (ArrayList)dbarray[0];
                nextmatchnextmatchID = Convert.ToInt32(temparray[0].ToString());
                nextmatchhomeTeamID = Convert.ToInt32(temparray[1].ToString());
                nextmatchawayTeamID = Convert.ToInt32(temparray[2].ToString());
                nextmatchtype = Convert.ToInt32(temparray[3].ToString());
            }

            // The header always names the user's team, whether it plays at home or away.
            if (nextmatchnextmatchID != -1) { //Next match exists for this team

                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/NextFixturePanel").SetActive(true);

                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/NextFixturePanel/GoToFixtureButton/Text").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Play");

                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/NextFixturePanel/NextFixtureText").GetComponent<UnityEngine.UI.Text>().text = getTeamCity(ui.userTeamID) + " " + getTeamName(ui.userTeamID) + " - " + getLocalisedString("Next Fixture");
                // The label is chosen from the match type: 1 is Quarter Final, 2 is Semi Final, 3
                // is Grand Final, and 0 or any other value falls back to Pool Match.
                String matchtypetext = getLocalisedString("Pool Match");
                if (nextmatchtype == 1) {
                    matchtypetext = getLocalisedString("Quarter Final");
                }
                if (nextmatchtype == 2) {
                    matchtypetext = getLocalisedString("Semi Final");
                }
                if (nextmatchtype == 3) {
                    matchtypetext = getLocalisedString("Grand Final");
                }
                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/NextFixturePanel/MatchTypeText").GetComponent<UnityEngine.UI.Text>().text = matchtypetext;


                //Select rows for both hometeam and awayteam

                for (int i = 0; i < 2; i++) {

                    // Pass 0 loads the home team and pass 1 the away team. Each pass fills its own
                    // image and caption below.
                    int teamidtocheck = nextmatchhomeTeamID;
                    if (i == 1) {
                        teamidtocheck = nextmatchawayTeamID;
                    }


                    // This is the same team query and row layout as the champions block, so a
                    // change to either column list has to be made in both.
                    sqlQuery = "SELECT  teamid, teamcity, teamname, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, conferenceID, team_logo_file, divisionID, leagueID FROM teams WHERE teamid = " + (teamidtocheck).ToString();
                    dbarray = new ArrayList();
                    dbarray = ui.db.BasicQueryReturnArrayList(sqlQuery);


                    // If a team id matches no row, that side's caption and image are left as they
                    // were.
                    if (dbarray.Count > 0) {

                        dataTable temptable;
                        temptable.numrows = dbarray.Count;
                        temptable.selectedRow = 0;
                        temptable.dataRow = new tableRow[temptable.numrows];
                        for (int j = 0; j < dbarray.Count; j++) {
                            temparray = new ArrayList();
                            temparray = (ArrayList)dbarray[j];

                            temptable.dataRow[j].intdata = new int[7];
                            temptable.dataRow[j].stringdata = new string[6];
                            temptable.dataRow[j].floatdata = new float[9];
                            temptable.dataRow[j].textures = new Texture2D[2];
                            for (int k = 0; k < temptable.dataRow[j].textures.Length; k++) {
                                temptable.dataRow[j].textures[k] = null;
                                Resources.UnloadUnusedAssets();
                            }
                            temptable.dataRow[j].intdata[0] = Convert.ToInt32(temparray[0].ToString()); //teamid - 0
                            temptable.dataRow[j].stringdata[0] = temparray[1].ToString(); //teamcity  - 1
                            temptable.dataRow[j].stringdata[1] = temparray[2].ToString(); //teamname - 2
                            temptable.dataRow[j].intdata[1] = Convert.ToInt32(temparray[3].ToString()); //flagstyle - 3
                            temptable.dataRow[j].intdata[2] = Convert.ToInt32(temparray[4].ToString()); //flagfromfile - 4
                            temptable.dataRow[j].stringdata[2] = temparray[5].ToString(); //flagfile - 5
                            temptable.dataRow[j].floatdata[0] = Convert.ToSingle(temparray[6].ToString());
                            temptable.dataRow[j].floatdata[1] = Convert.ToSingle(temparray[7].ToString());
                            temptable.dataRow[j].floatdata[2] = Convert.ToSingle(temparray[8].ToString());
                            temptable.dataRow[j].floatdata[3] = Convert.ToSingle(temparray[9].ToString());
                            temptable.dataRow[j].floatdata[4] = Convert.ToSingle(temparray[10].ToString());
                            temptable.dataRow[j].floatdata[5] = Convert.ToSingle(temparray[11].ToString());
                            temptable.dataRow[j].floatdata[6] = Convert.ToSingle(temparray[12].ToString());
                            temptable.dataRow[j].floatdata[7] = Convert.ToSingle(temparray[13].ToString());
                            temptable.dataRow[j].floatdata[8] = Convert.ToSingle(temparray[14].ToString());
                            temptable.dataRow[j].intdata[3] = Convert.ToInt32(temparray[15].ToString()); //conferenceID
                            temptable.dataRow[j].stringdata[5] = temparray[16].ToString(); //Team logo file
                            temptable.dataRow[j].intdata[5] = Convert.ToInt32(temparray[17].ToString()); //divisionID
                            temptable.dataRow[j].intdata[6] = Convert.ToInt32(temparray[18].ToString()); //leagueID


                            // As above, the logo in textures[1] is left null when it is not found,
                            // so the flag is used in its place.
                            if (Resources.Load("teamlogos/" + temptable.dataRow[j].stringdata[5]) != null) {
                                temptable.dataRow[j].textures[1] = Resources.Load("teamlogos/" + temptable.dataRow[j].stringdata[5]) as Texture2D;
                            }

                            //Login Stuff (Live Game names)
                            int loginid = getCoachID(temptable.dataRow[j].intdata[0]);
                            // Same rule as before: the username is filled only in a live game and
                            // is otherwise empty.
                            temptable.dataRow[j].stringdata[3] = "";
                            if (ui.isLiveGame) {
                                temptable.dataRow[j].stringdata[3] = getCoachUsername(loginid);
                            }

                            temptable.dataRow[j].stringdata[4] = ""; //Login Name - ONLINE FEATURE
                            temptable.dataRow[j].intdata[4] = -1; //userType - user or AI - ONLINE FEATURE
                            //0 is AI; 1 is local user; 2 is online user

                            bool generateUIFlag = false;
                            // As above, the flag is always generated or loaded for every row.
                            generateUIFlag = true;
                            if (generateUIFlag) {
                                bool usingFlagFromFile = false;
                                // The flag file path is resolved under the current game folder,
                                // the same way as in the champions block.
                                string savepath = (ui.currGamePath + "images/" + (temptable.dataRow[j].stringdata[2]));
                                if (temptable.dataRow[j].intdata[2] == 1) {
                                    if (File.Exists(savepath)) {
                                        usingFlagFromFile = true;

                                        string imgdatapath = "file:///";
                                        WWW localFile = new WWW(imgdatapath + savepath);

                                        //HOPEFULLY (based on probabilistic load)!!
                                        Int32 timeOutInMilliseconds = 100;
                                        Int32 waitCounter = 0;
                                        // This is the same blocking wait as before: up to 100
                                        // passes of 1 ms. A load that has not finished falls back
                                        // to the generated flag.
                                        while (!localFile.isDone && waitCounter < timeOutInMilliseconds) {
                                            Int32 waitDurationEachLoop = 1;
                                            System.Threading.Thread.Sleep(waitDurationEachLoop);
                                            waitCounter = waitCounter + waitDurationEachLoop;
                                        }

                                        // The texture is read only once the request reports done;
                                        // otherwise the fallback flag is built.
                                        if (localFile.isDone) {
                                            temptable.dataRow[j].textures[0] = localFile.texture;
                                        }
                                        else {
                                            //fail to load image from file
                                            usingFlagFromFile = false;
                                        }
                                    }
                                }
                                // The fallback flag uses the stored style and the three team
                                // colours, each with alpha 1.
                                if (!usingFlagFromFile) {
                                    int flagstyle = temptable.dataRow[j].intdata[1];
                                    Color teamColour1 = new Color(temptable.dataRow[j].floatdata[0], temptable.dataRow[j].floatdata[1], temptable.dataRow[j].floatdata[2], 1f);
                                    Color teamColour2 = new Color(temptable.dataRow[j].floatdata[3], temptable.dataRow[j].floatdata[4], temptable.dataRow[j].floatdata[5], 1f);
                                    Color teamColour3 = new Color(temptable.dataRow[j].floatdata[6], temptable.dataRow[j].floatdata[7], temptable.dataRow[j].floatdata[8], 1f);
                                    temptable.dataRow[j].textures[0] = GenerateTeamFlag(flagstyle, teamColour1, teamColour2, teamColour3, true);
                                }

                            }

                        }




                        // Caption and sprite go to HomeTeamImage on pass 0. The logo is preferred
                        // when textures[1] is set.
                        if (i == 0) {
                            GameObject.Find("UI/Canvas1/RightTeamOverlayImage/NextFixturePanel/HomeTeamImage/Text").GetComponent<UnityEngine.UI.Text>().text = temptable.dataRow[0].stringdata[0] + " " + temptable.dataRow[0].stringdata[1];
                            int currtextidx = 0;
                            if (temptable.dataRow[0].textures[1] != null) {
                                currtextidx = 1;
                            }    


                            GameObject.Find("UI/Canvas1/RightTeamOverlayImage/NextFixturePanel/HomeTeamImage").GetComponent<UnityEngine.UI.Image>().sprite = Sprite.Create(temptable.dataRow[0].textures[currtextidx], new Rect(0f, 0f, temptable.dataRow[0].textures[currtextidx].width, temptable.dataRow[0].textures[currtextidx].height), new Vector2(0.5f, 0.5f));

                        }
                        // Pass 1 fills AwayTeamImage with the same rule.
                        if (i == 1) {
                            GameObject.Find("UI/Canvas1/RightTeamOverlayImage/NextFixturePanel/AwayTeamImage/Text").GetComponent<UnityEngine.UI.Text>().text = temptable.dataRow[0].stringdata[0] + " " + temptable.dataRow[0].stringdata[1];
                            int currtextidx = 0;
                            if (temptable.dataRow[0].textures[1] != null) {
                                currtextidx = 1;
                            }  
                            GameObject.Find("UI/Canvas1/RightTeamOverlayImage/NextFixturePanel/AwayTeamImage").GetComponent<UnityEngine.UI.Image>().sprite = Sprite.Create(temptable.dataRow[0].textures[currtextidx], new Rect(0f, 0f, temptable.dataRow[0].textures[currtextidx].width, temptable.dataRow[0].textures[currtextidx].height), new Vector2(0.5f, 0.5f));

                        }



                    }
                }
            }
        }





        // With no trophy shown, the tint always follows the user's team colour, looked up through
        // its city name.
        if (!showTrophy) {
            Color tCol = viewerMainLoop.getTeamUIColorFromName(getTeamCity(ui.userTeamID));
            // The alpha of 125/255, about 0.49, leaves the colour half transparent over the masked
            // image.
            tCol.a = 125.0f / 255.0f;
            GameObject.Find("UI/Canvas1/RightTeamOverlayImage/AngledMaskImage/ColorImage").GetComponent<UnityEngine.UI.Image>().color = tCol;
        } else {
            // With a trophy, the tint uses the winner's colour only when resultsvisible is 1.
            // Otherwise the champions panel is hidden and the user's colour is used.
            if (trophyGameResultsVisible == 1) {
                Color tCol = viewerMainLoop.getTeamUIColorFromName(getTeamCity(teamWinningTrophy));
                tCol.a = 125.0f / 255.0f;
                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/AngledMaskImage/ColorImage").GetComponent<UnityEngine.UI.Image>().color = tCol;
            } else {
                // Hiding the panel here keeps the winner's name off screen while the final's
                // results are not yet visible. The advance panel stays hidden too, because
                // showTrophy is still true.
                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/ChampionsPanel").SetActive(false);
                Color tCol = viewerMainLoop.getTeamUIColorFromName(getTeamCity(ui.userTeamID));
                tCol.a = 125.0f / 255.0f;
                GameObject.Find("UI/Canvas1/RightTeamOverlayImage/AngledMaskImage/ColorImage").GetComponent<UnityEngine.UI.Image>().color = tCol;
            }
        }



    }
}

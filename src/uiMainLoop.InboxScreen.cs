/*
 * Builds the inbox screen for the user's team and then watches each frame for a request to leave
 * it. On the first pass after entry it reads leagues, conferences, divisions and the user's team
 * row from the database into the shared ui.dataTable slots 0 to 3. It resolves the team's league,
 * conference and division names from those earlier slots, so the four loads must run in this
 * order. It then prepares the email tables in slots 4 and 5, locally or through a coroutine in
 * live games, and switches the canvas to the inbox panel. Later passes hand control to the
 * requested state once no popup is open.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Threading;

public partial class uiMainLoop : MonoBehaviour {
    /// <summary>
    /// Runs in two phases: a one-off initialisation while ui.initialiseState is true, then the
    /// per-iteration state check at the bottom, which also runs on the same pass straight after
    /// initialisation.
    /// </summary>
    private void InboxScreen() {
        //======================================================================
        // if this is the initialisation iteration of the screen.
        //======================================================================
        if (ui.initialiseState) {
            // Cleared at once so the initialisation block runs only once per entry to this state;
            // the logic at the bottom sets it again when control moves to another state.
            ui.initialiseState = false;
            //--------------------------------------------------------------------
            // need to read in here: the league values (of the appropriate league)
            // and this team's instant values. 
            //--------------------------------------------------------------------
            if (ui.isLiveGame) {
                ui.currLeagueID = ui.GRMuserLeagueID;
            }
            ui.currLeagueID = ui.userLeagueID;
            // Round and season are read for whatever currLeagueID holds after the two assignments
            // above.
            ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
            ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
            // Menu selections differ by mode: the second menu starts at index 0 offline and at
            // index 4 in a live game.
            ui.menu1SelectedItemIndex = 1;
            if (!ui.isLiveGame) {
                ui.menu2SelectedItemIndex = 0;
            }
            else {
                ui.menu2SelectedItemIndex = 4;
            }
            // Resets every scroll offset and the content height so the screen opens scrolled to
            // the top, whatever the previous screen left behind.
            ui.scrollViewVector = Vector2.zero;
            ui.uiTotContentRect.height = ui.uiRect.height;
            for (int i = 0; i < ui.dataTable.Length; i++) {
                ui.dataTable[i].scrollViewVector = Vector2.zero;
            }
            //  ALL COMPS
            int tableIndex = 0;
            string SQLquery = "SELECT leagueID, name FROM leaguedetials;";
            ArrayList alData = new ArrayList();
            // Each element of the result is itself an ArrayList of column values in SELECT order,
            // which is why the loops below cast rows to ArrayList and read columns by position.
            alData = ui.db.BasicQueryReturnArrayList(SQLquery);
            ArrayList lineData;
            // If the query returns no rows, slot 0 keeps whatever name and rows it held before,
            // and the team name lookup further down runs against that older content.
            if (alData.Count > 0) {
                tableIndex = 0;
                ui.dataTable[tableIndex].name = "allcomps";
                ui.dataTable[tableIndex].numrows = alData.Count;
                ui.dataTable[tableIndex].selectedRow = 0;
                // Rows are rebuilt from scratch, so any earlier rows in this slot are dropped and
                // numrows always matches dataRow.Length.
                ui.dataTable[tableIndex].dataRow = new tableRow[ui.dataTable[tableIndex].numrows];
                for (int i = 0; i < alData.Count; i++) {
                    lineData = new ArrayList();
                    lineData = (ArrayList)alData[i];
                    ui.dataTable[tableIndex].dataRow[i].intdata = new int[2];
                    ui.dataTable[tableIndex].dataRow[i].stringdata = new string[1];
                    // Convert.ToInt32 throws a FormatException if the column text is not a whole
                    // number, so a malformed id stops the whole initialisation.
                    ui.dataTable[tableIndex].dataRow[i].intdata[0] = System.Convert.ToInt32(lineData[0].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[1] = 1;// selected
                    ui.dataTable[tableIndex].dataRow[i].stringdata[0] = lineData[1].ToString();
                }
                // Makes the league whose id is 1 the selected row; if no league has id 1,
                // selectedRow stays 0.
                for (int i = 0; i < ui.dataTable[tableIndex].numrows; i++) {
                    if (ui.dataTable[tableIndex].dataRow[i].intdata[0] == 1) {
                        ui.dataTable[tableIndex].selectedRow = i;
                        break;
                    }
                }
            }
            //  CONFERENCES
            SQLquery = "SELECT leagueID, conferenceID, name FROM conferencenames;";
            alData = new ArrayList();
            alData = ui.db.BasicQueryReturnArrayList(SQLquery);
            if (alData.Count > 0) {
                tableIndex = 1;
                ui.dataTable[tableIndex].name = "allconferences";
                ui.dataTable[tableIndex].numrows = alData.Count;
                ui.dataTable[tableIndex].selectedRow = 0;
                ui.dataTable[tableIndex].dataRow = new tableRow[ui.dataTable[tableIndex].numrows];
                for (int i = 0; i < alData.Count; i++) {
                    lineData = new ArrayList();
                    lineData = (ArrayList)alData[i];
                    ui.dataTable[tableIndex].dataRow[i].intdata = new int[2];
                    ui.dataTable[tableIndex].dataRow[i].stringdata = new string[1];
                    ui.dataTable[tableIndex].dataRow[i].intdata[0] = System.Convert.ToInt32(lineData[0].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[1] = System.Convert.ToInt32(lineData[1].ToString());
                    ui.dataTable[tableIndex].dataRow[i].stringdata[0] = lineData[2].ToString();
                }
            }
            //  DIVISIONs
            SQLquery = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
            alData = new ArrayList();
            alData = ui.db.BasicQueryReturnArrayList(SQLquery);
            if (alData.Count > 0) {
                tableIndex = 2;
                ui.dataTable[tableIndex].name = "alldivisions";
                ui.dataTable[tableIndex].numrows = alData.Count;
                ui.dataTable[tableIndex].selectedRow = 0;
                ui.dataTable[tableIndex].dataRow = new tableRow[ui.dataTable[tableIndex].numrows];
                for (int i = 0; i < alData.Count; i++) {
                    lineData = new ArrayList();
                    lineData = (ArrayList)alData[i];
                    ui.dataTable[tableIndex].dataRow[i].intdata = new int[3];
                    ui.dataTable[tableIndex].dataRow[i].stringdata = new string[1];
                    ui.dataTable[tableIndex].dataRow[i].intdata[0] = System.Convert.ToInt32(lineData[0].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[1] = System.Convert.ToInt32(lineData[1].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[2] = System.Convert.ToInt32(lineData[2].ToString());
                    ui.dataTable[tableIndex].dataRow[i].stringdata[0] = lineData[3].ToString();
                }
            }
            //  team details
            SQLquery = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, "
                + "stad_level, members_level, "
                + "training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, "
                + "team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, "
                + "country, coachid, "
                + "flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, "
                + "flagTertR, flagTertG, flagTertB, team_logo_file "
                + "FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";
            alData = new ArrayList();
            alData = ui.db.BasicQueryReturnArrayList(SQLquery);
            if (alData.Count > 0) {
                tableIndex = 3;
                ui.dataTable[tableIndex].name = "displayteams";
                ui.dataTable[tableIndex].numrows = alData.Count;
                ui.dataTable[tableIndex].selectedRow = 0;
                ui.dataTable[tableIndex].dataRow = new tableRow[ui.dataTable[tableIndex].numrows];
                for (int i = 0; i < alData.Count; i++) {
                    lineData = new ArrayList();
                    lineData = (ArrayList)alData[i];
                    // Fixed sizes: 16 ints, 15 floats and 11 strings. The column-to-slot mapping
                    // below assumes exactly these lengths.
                    ui.dataTable[tableIndex].dataRow[i].intdata = new int[16];
                    ui.dataTable[tableIndex].dataRow[i].floatdata = new float[15];
                    ui.dataTable[tableIndex].dataRow[i].stringdata = new string[11];
                    // Slot 0 holds the team flag, built from a file or generated, and slot 1 holds
                    // the logo loaded from Resources.
                    ui.dataTable[tableIndex].dataRow[i].textures = new Texture2D[2];
                    for (int j = 0; j < ui.dataTable[tableIndex].dataRow[i].textures.Length; j++) {
                        ui.dataTable[tableIndex].dataRow[i].textures[j] = null;
                        Resources.UnloadUnusedAssets();
                    }
                    // Ints 0 to 3 hold teamid, leagueID, conferenceID and divisionID, and ints 4
                    // to 11 take columns 7 to 14 (stad_level to marketing_level). Column 6
                    // (init_funds) is skipped here and stored as a float.
                    ui.dataTable[tableIndex].dataRow[i].intdata[0] = System.Convert.ToInt32(lineData[0].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[1] = System.Convert.ToInt32(lineData[1].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[2] = System.Convert.ToInt32(lineData[2].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[3] = System.Convert.ToInt32(lineData[3].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[4] = System.Convert.ToInt32(lineData[7].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[5] = System.Convert.ToInt32(lineData[8].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[6] = System.Convert.ToInt32(lineData[9].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[7] = System.Convert.ToInt32(lineData[10].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[8] = System.Convert.ToInt32(lineData[11].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[9] = System.Convert.ToInt32(lineData[12].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[10] = System.Convert.ToInt32(lineData[13].ToString());
                    ui.dataTable[tableIndex].dataRow[i].intdata[11] = System.Convert.ToInt32(lineData[14].ToString());
                    // Ints 13 to 15 hold coachid, flagstyle and flagfromfile; int 15 must equal 1
                    // for the flag image file to be tried below.
                    ui.dataTable[tableIndex].dataRow[i].intdata[13] = System.Convert.ToInt32(lineData[21].ToString()); // COACH ID
                    ui.dataTable[tableIndex].dataRow[i].intdata[14] = System.Convert.ToInt32(lineData[22].ToString()); // FLAG STYLE
                    ui.dataTable[tableIndex].dataRow[i].intdata[15] = System.Convert.ToInt32(lineData[23].ToString()); // FLAG FROM FILE?
                    ui.dataTable[tableIndex].dataRow[i].intdata[12] = 1;// selected 
                    // Floats 0 to 4 hold team_ovr to lineout_ovr, float 5 holds the raw
                    // init_funds, and floats 6 to 14 hold the three RGB flag colours in primary,
                    // secondary, tertiary order.
                    ui.dataTable[tableIndex].dataRow[i].floatdata[0] = System.Convert.ToSingle(lineData[15].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[1] = System.Convert.ToSingle(lineData[16].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[2] = System.Convert.ToSingle(lineData[17].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[3] = System.Convert.ToSingle(lineData[18].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[4] = System.Convert.ToSingle(lineData[19].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[5] = System.Convert.ToSingle(lineData[6].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[6] = System.Convert.ToSingle(lineData[25].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[7] = System.Convert.ToSingle(lineData[26].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[8] = System.Convert.ToSingle(lineData[27].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[9] = System.Convert.ToSingle(lineData[28].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[10] = System.Convert.ToSingle(lineData[29].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[11] = System.Convert.ToSingle(lineData[30].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[12] = System.Convert.ToSingle(lineData[31].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[13] = System.Convert.ToSingle(lineData[32].ToString());
                    ui.dataTable[tableIndex].dataRow[i].floatdata[14] = System.Convert.ToSingle(lineData[33].ToString());
                    ui.dataTable[tableIndex].dataRow[i].stringdata[10] = lineData[34].ToString(); // team logo file

                    // get texture from team logos resources and assign to element 1
                    if (Resources.Load ("teamlogos/" + ui.dataTable[tableIndex].dataRow[i].stringdata[10]) != null) {
						ui.dataTable[tableIndex].dataRow[i].textures[1] = Resources.Load ("teamlogos/" + ui.dataTable[tableIndex].dataRow[i].stringdata[10]) as Texture2D;
                    }

                    ui.dataTable[tableIndex].dataRow[i].stringdata[0] = lineData[4].ToString();
                    ui.dataTable[tableIndex].dataRow[i].stringdata[1] = lineData[5].ToString();
                    // init_funds is parsed a second time only to build the display string in
                    // stringdata[2]; the numeric value already sits in floatdata[5].
                    float initFunds = System.Convert.ToSingle(lineData[6].ToString());
                    ui.dataTable[tableIndex].dataRow[i].stringdata[2] = floatToCurrencyString(initFunds, 2);
                    // League, conference and division names start empty and are filled by the
                    // lookups below; they stay empty when no match is found.
                    ui.dataTable[tableIndex].dataRow[i].stringdata[3] = string.Empty; // league
                    ui.dataTable[tableIndex].dataRow[i].stringdata[4] = string.Empty; // conference
                    ui.dataTable[tableIndex].dataRow[i].stringdata[5] = string.Empty; // division
                    ui.dataTable[tableIndex].dataRow[i].stringdata[6] = lineData[20].ToString();
                    // Coach name and personality are not filled anywhere in this method and remain
                    // empty strings.
                    ui.dataTable[tableIndex].dataRow[i].stringdata[7] = string.Empty; // coach name
                    ui.dataTable[tableIndex].dataRow[i].stringdata[8] = string.Empty; // coach personality
                    ui.dataTable[tableIndex].dataRow[i].stringdata[9] = lineData[24].ToString(); // flag file
                    // fill in league, conference, and division names
                    int tableLeagues = 0;
                    for (int j = 0; j < ui.dataTable.Length; j++) {
                        if (ui.dataTable[j].name == "allcomps") {
                            tableLeagues = j;
                            break;
                        }
                    }
                    for (int j = 0; j < ui.dataTable[tableLeagues].numrows; j++) {
                        // Matches on leagueID alone, since league ids are unique across the league
                        // table.
                        if (ui.dataTable[tableLeagues].dataRow[j].intdata[0] == ui.dataTable[tableIndex].dataRow[i].intdata[1]) {
                            ui.dataTable[tableIndex].dataRow[i].stringdata[3] = ui.dataTable[tableLeagues].dataRow[j].stringdata[0];
                            break;
                        }
                    }
                    int tableConfs = 0;
                    for (int j = 0; j < ui.dataTable.Length; j++) {
                        if (ui.dataTable[j].name == "allconferences") {
                            tableConfs = j;
                            break;
                        }
                    }
                    for (int j = 0; j < ui.dataTable[tableConfs].numrows; j++) {
                        // Needs both keys. For example, a team with league 2 and conference 1
                        // matches the row (2, 1, name) and not (1, 1, name).
                        if (ui.dataTable[tableConfs].dataRow[j].intdata[0] == ui.dataTable[tableIndex].dataRow[i].intdata[1] && ui.dataTable[tableConfs].dataRow[j].intdata[1] == ui.dataTable[tableIndex].dataRow[i].intdata[2]) {
                            ui.dataTable[tableIndex].dataRow[i].stringdata[4] = ui.dataTable[tableConfs].dataRow[j].stringdata[0];
                            break;
                        }
                    }
                    int tableDivs = 0;
                    for (int j = 0; j < ui.dataTable.Length; j++) {
                        if (ui.dataTable[j].name == "alldivisions") {
                            tableDivs = j;
                            break;
                        }
                    }
                    for (int j = 0; j < ui.dataTable[tableDivs].numrows; j++) {
                        // Matches on all three ids, because a division id repeats across
                        // conferences and leagues.
                        if (ui.dataTable[tableDivs].dataRow[j].intdata[0] == ui.dataTable[tableIndex].dataRow[i].intdata[1] && ui.dataTable[tableDivs].dataRow[j].intdata[1] == ui.dataTable[tableIndex].dataRow[i].intdata[2] && ui.dataTable[tableDivs].dataRow[j].intdata[2] == ui.dataTable[tableIndex].dataRow[i].intdata[3]) {
                            ui.dataTable[tableIndex].dataRow[i].stringdata[5] = ui.dataTable[tableDivs].dataRow[j].stringdata[0];
                            break;
                        }
                    } // j
                      ui.dataTable[tableIndex].dataRow[i].intdata[12] = 1;
                        
                    bool loadFromImageFile = false;
					loadFromImageFile = true;
                    if (loadFromImageFile) {
                        bool pass = false;
                        // The flag file is looked up under the current game's images folder, using
                        // the flagfile column stored in stringdata[9].
                        string finalImageFile = ui.currGamePath + "images/" + ui.dataTable[tableIndex].dataRow[i].stringdata[9];
                        // The file is tried only when the team's flag-from-file flag is 1 and the
                        // file exists on disk; otherwise pass stays false and a flag is generated.
                        if (ui.dataTable[tableIndex].dataRow[i].intdata[15] == 1 && System.IO.File.Exists(finalImageFile)) {
                            pass = true;
                            Debug.Log (finalImageFile);
                            string fullAddr = "file:///" + finalImageFile;
                            WWW testforCustomizedTeam = new WWW(fullAddr);
                            int iterCount = 100;
                            int yy = 0;
                            // This loop blocks the current thread with 1 ms sleeps and gives up
                            // after 100 of them, so the wait lasts at least about 100 ms when
                            // loading is slow.
                            while (!testforCustomizedTeam.isDone && yy < iterCount) {
                                int sleepbyms = 1;
                                Thread.Sleep(sleepbyms);
                                yy += sleepbyms;
                            }
                            if (testforCustomizedTeam.isDone) {
                                // add to array
                                ui.dataTable[tableIndex].dataRow[i].textures[0] = testforCustomizedTeam.texture;
                            }
                            else {
                                // A load that has not finished within the wait counts as a
                                // failure, and the generated flag below is used instead.
                                pass = false;
                            }
                        }
                        if (!pass) {
                            // Flag style picks the canvas type, and the three colours come from
                            // floats 6-8, 9-11 and 12-14; the three-argument Color constructor
                            // sets alpha to 1.
                            int canvasType = ui.dataTable[tableIndex].dataRow[i].intdata[14];
                            Color outerRingCol = new Color(ui.dataTable[tableIndex].dataRow[i].floatdata[6], ui.dataTable[tableIndex].dataRow[i].floatdata[7], ui.dataTable[tableIndex].dataRow[i].floatdata[8]);
                            Color centreCol = new Color(ui.dataTable[tableIndex].dataRow[i].floatdata[9], ui.dataTable[tableIndex].dataRow[i].floatdata[10], ui.dataTable[tableIndex].dataRow[i].floatdata[11]);
                            Color flagRingsCol = new Color(ui.dataTable[tableIndex].dataRow[i].floatdata[12], ui.dataTable[tableIndex].dataRow[i].floatdata[13], ui.dataTable[tableIndex].dataRow[i].floatdata[14]);
                          ui.dataTable[tableIndex].dataRow[i].textures[0] = GenerateTeamFlag(canvasType, outerRingCol, centreCol, flagRingsCol, true);
                        }
                    }
                }
                // Selects the row whose teamid equals userTeamID; since the query filters on that
                // id, this is normally row 0.
                for (int i = 0; i < ui.dataTable[tableIndex].numrows; i++) {
                    if (ui.dataTable[tableIndex].dataRow[i].intdata[0] == ui.userTeamID) {
                        ui.dataTable[tableIndex].selectedRow = i;
                        break;
                    }
                }
            }
            // The email tables use fixed slots 4 and 5 and are emptied first, so nothing from a
            // previous visit is shown before they are refilled.
            tableIndex = 4;
            int emailIDTab = tableIndex;
            ui.dataTable[tableIndex].name = "allemailids";
            ui.dataTable[tableIndex].numrows = 0;
            tableIndex = 5;
            int emailTab = tableIndex;
            ui.dataTable[tableIndex].name = "currentpageemails";
            ui.dataTable[tableIndex].numrows = 0;
            // The inbox always opens on page 1.
            ui.emailCurrPage = 1;
            if (!ui.isLiveGame) {
                // Offline games fill the email tables synchronously from the local data.
                updateEmails(ui.emailCurrPage);
            }
            else {
                // Live games start with an unread count of 0 and an empty id table, and wait for
                // the coroutine to fill both.
                ui.emailsTotUnread = 0;
                tableIndex = emailIDTab;
                ui.dataTable[tableIndex].numrows = 0;
                tableIndex = emailTab;
                // Gives the page table emailsPerPage blank rows so the list code has rows to draw
                // while the coroutine runs; each row has int 1 set to 1 and empty strings.
                ui.dataTable[tableIndex].numrows = ui.emailsPerPage;
                ui.dataTable[tableIndex].selectedRow = 0;
                ui.dataTable[tableIndex].dataRow = new tableRow[ui.dataTable[tableIndex].numrows];
                for (int i = 0; i < ui.dataTable[tableIndex].numrows; i++) {
                    ui.dataTable[tableIndex].dataRow[i].intdata = new int[2];
                    ui.dataTable[tableIndex].dataRow[i].stringdata = new string[2];
                    ui.dataTable[tableIndex].dataRow[i].intdata[0] = 0;
                    ui.dataTable[tableIndex].dataRow[i].intdata[1] = 1;
                    ui.dataTable[tableIndex].dataRow[i].stringdata[0] = string.Empty;
                    ui.dataTable[tableIndex].dataRow[i].stringdata[1] = string.Empty;
                }
                // Resets the progress fields and opens popup 31 before the coroutine starts, so
                // the popup starts from zero progress and an empty message.
                ui.generalPopupProgressFrac = 0f;
                ui.generalPopupProgressString = string.Empty;
                ui.popupDialogueEnabled = true;
                ui.initialisePopUp = true;
                ui.popupID = 31;
                ui.uiCountUpTimer = 0.0f;
                // The coroutine runs across later frames, so this method carries on setting up the
                // panels before the live emails arrive.
                StartCoroutine(COROUTINEupdateEmailsFromLiveDB(ui.emailCurrPage));
            }
            GameObject.Find("UI/Canvas1/MainBGImage").SetActive(true);
            Color newCol = GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color;
            // Forces the background image fully opaque, whatever alpha the previous screen left on
            // it.
            newCol.a = 1f;
            GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color = newCol;
            GameObject.Find("UI/Canvas1/MainBGImage2").SetActive(true);
            // Of the panels listed here, only the inbox panel stays active, along with the two
            // background images.
            GameObject.Find("UI/Canvas1/MainMenuPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/HomePanelRWC95").SetActive(false);
            GameObject.Find("UI/Canvas1/InboxPanel").SetActive(true);
            GameObject.Find("UI/Canvas1/SquadSelectionPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/PlayerStatsPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/TeamStatsPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/TopPlayersStatsPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/PlayMatchPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/BSMPanel").SetActive(false);
            GameObject.Find("UI/Canvas1/OptionsPanel").SetActive(false);
            string basePath = "UI/Canvas1/InboxPanel";
            GameObject.Find(basePath + "/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().text = getLocalisedString("Home");
            GameObject.Find(basePath + "/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().text = getLocalisedString("Inbox");
            GameObject.Find(basePath + "/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().text = getLocalisedString("Squad");
            GameObject.Find(basePath + "/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Team Statistics");
            GameObject.Find(basePath + "/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Player Statistics");
            GameObject.Find(basePath + "/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Top Players");
            GameObject.Find(basePath + "/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().text = getLocalisedString("Play Match");
            GameObject.Find(basePath + "/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().text = getLocalisedString("Options");
            // Only English and French get an explicit menu font size (26 and 18); any other
            // language keeps the size already set on each Text.
            if (ui.lastSetLanguage == "english") {
                GameObject.Find(basePath + "/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(basePath + "/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(basePath + "/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(basePath + "/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(basePath + "/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(basePath + "/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(basePath + "/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().fontSize = 26;
                GameObject.Find(basePath + "/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().fontSize = 26;
            }
            if (ui.lastSetLanguage == "french") {
                GameObject.Find(basePath + "/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(basePath + "/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(basePath + "/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(basePath + "/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(basePath + "/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(basePath + "/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(basePath + "/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().fontSize = 18;
                GameObject.Find(basePath + "/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().fontSize = 18;
            }



            // These calls run after the data tables and panel states are ready, since they fill
            // the overlays and message list from that shared state.
            populateLeftTeamOverlayImage();
            populateRightTeamOverlayImage();
            GameObject.Find("UI/Canvas1/InboxPanel/MessagesPanel/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Messages");
            GameObject.Find("UI/Canvas1/InboxPanel/SelectedMessagePanel/Scroll View/Viewport/Content/Panel1/HeaderImage/SubjectText").GetComponent<Text>().text = getLocalisedString("Subject") + ":";
            populateMessagesList();
            updateSelectedMessageText();
            // Called with 0 once the message list and selected message text have been filled.
            pageChangeClicked(0);
            // Forces a garbage collection after the bulk loading and texture work of
            // initialisation.
            System.GC.Collect();
        }
        //======================================================================
        // APPLICATION LOGIC, executed every iteration
        //======================================================================
        if (!ui.isLiveGame) {
            // Offline, a state change or a custom-popup request is acted on only once no popup
            // dialogue is open.
            if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested) {
                if (!ui.popupDialogueEnabled) {
                    // Switches state and sets initialiseState so the target state runs its own
                    // initialisation on its next pass.
                    ui.currState = ui.requestedState;
                    ui.initialiseState = true;
                    GameObject.Find("UI/Canvas1/InboxPanel").SetActive(false);
                    // Refreshes the emails for the current page before control leaves the inbox.
                    updateEmails(ui.emailCurrPage);
                    if (ui.inGameCustPopUpRequested) {
                        ui.inGameCustPopUpRequested = false;
                        ui.popupDialogueEnabled = true;
                        ui.initialisePopUp = true;
                        ui.popupID = 37;
                        ui.uiCountUpTimer = 0.0f;
                        // Clears the initialiseState set above, so the new state's initialisation
                        // does not run while popup 37 is open.
                        ui.initialiseState = false;
                    }
                }
            }
        }
        else {
            // In a live game the same request is checked, but only when no popup is open.
            if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested) {
                if (!ui.popupDialogueEnabled)  {
                // This branch does not assign currState; it only reopens popup 31 with reset
                // progress.
                ui.generalPopupProgressFrac = 0f;
                ui.generalPopupProgressString = string.Empty;
                ui.popupDialogueEnabled = true;
                ui.initialisePopUp = true;
                ui.popupID = 31;
                ui.uiCountUpTimer = 0.0f;
// Starts the live email coroutine again for the current page; the popup check above means it is
// not started a second time while popup 31 is still open.
StartCoroutine(COROUTINEupdateEmailsFromLiveDB(ui.emailCurrPage));
                }
            }
        }
    }
}

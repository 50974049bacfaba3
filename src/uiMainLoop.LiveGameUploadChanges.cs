/*
 * Saves the coach's edits for a live game by pushing a database snapshot to the server. A single
 * coroutine first asks the server which upload it last recorded for this coach. If that upload is
 * newer than the local copy and matches the current season and round, it only raises a sync popup.
 * Otherwise it writes the edits for the current screen into the local tables and refreshes each
 * row's hf value. It then copies the qualifying rows into a new database file named from the game,
 * team, season, round, coach and server time, uploads it with retries, records the file name on
 * the server and locally, and shows a success or failure popup.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using System.IO.Compression;

public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Runs as a coroutine, so it must be started with StartCoroutine; each yield hands control
	/// back to Unity until a request finishes or a frame passes. useruploadscript is the URL the
	/// snapshot file is posted to. Nothing is returned: every result is left in fields on ui (popup
	/// state, livegameunsavedchanges, localmostrecentdbUserUpload) and in the local
	/// franchisedetials table. The steps run strictly in order: server check, local writes,
	/// snapshot build, upload, server updates, popup. Each later step depends on values set by the
	/// earlier ones, such as gameID, secondsSinceEpoch and newDBname.
	/// </summary>
	private IEnumerator COROUTINEuploadUserChanges(string useruploadscript) {

        string mostrecentdbUserUpload = string.Empty;
        bool generaliseQueryError = false;
        bool needToSync = false;

            string phpScriptURL = ui.generalqueryscript;

            WWWForm postForm = new WWWForm();

            // The column list is kept as an array so that the same join loop can build the SELECT
            // list and the selectcolumns form field from one source.
            string[] selectColumns = new string[1];
            selectColumns[0] = "mostrecentdbUserUpload";

            string selectString = string.Empty;

                                    // Joins selectColumns with commas and puts no comma after the
                                    // last entry. Example: {"a","b"} gives "a,b", and the single
                                    // entry here gives just "mostrecentdbUserUpload".
                                    for(int sel=0; sel<selectColumns.Length; sel++) {
                                        if(sel == (selectColumns.Length - 1)) {
                                            selectString += selectColumns[sel];
                                        } else {
                                            selectString = selectString + selectColumns[sel] + ",";
                                        }
                                    }

            string query = string.Empty;
            // ui.userCoachID is formatted with int.ToString, so only digits and a possible minus
            // sign go into the query text.
            query = "SELECT " + selectString + " FROM teams WHERE coachid = " + ui.userCoachID.ToString() + ";";
            postForm.AddField("query",query);
            // The digest is taken over the exact query string placed in the "query" field, with
            // _LIVE_GAME_SALT appended. Both fields must therefore come from the same string:
            // changing query after this line without recomputing the digest would make the pair
            // disagree.
            postForm.AddField("saltedhashedquery", Md5Sum(query + _LIVE_GAME_SALT));
            // Sends the same comma-joined column list used in the SELECT, so the field list and
            // the query stay consistent.
            postForm.AddField("selectcolumns",selectString);

            WWW getresults = new WWW(phpScriptURL,postForm);
            // Yielding a WWW suspends the coroutine until the request completes, successfully or
            // not. Only after that are getresults.error and getresults.text read.
            yield return getresults;

                ArrayList liveResult = new ArrayList();

                // A transport or HTTP error leaves liveResult empty and sets the flag. The body is
                // logged because it may carry the server's explanation.
                if(getresults.error != null) {
                    Debug.Log(getresults.text);
                    generaliseQueryError = true;
                } else {
            
                    string returnedstring = getresults.text;
                    // The reply is treated as pieces separated by ";;;", with a "##totresults##"
                    // marker followed by the row count. A reply without any ";;;" is not parsed at
                    // all and is not flagged as an error, so mostrecentdbUserUpload stays empty.
                    if(returnedstring.Contains(";;;")) {
                
                        Debug.Log(returnedstring);
                        string[] stringSeparators = new string[] {";;;"};
                        string[] split = returnedstring.Split(stringSeparators,StringSplitOptions.None);

                                                // This first pass counts the data pieces that come
                                                // before the marker and reads the row count from the
                                                // piece right after it. If no marker appears,
                                                // totRows keeps its default of 1. Example:
                                                // "a;;;b;;;c;;;d;;;##totresults##;;;2" gives 4
                                                // pieces and totRows 2.
                                                int totRows = 1;
                                                int totalPiecesOfData = 0;
                                                for(int q=0; q<split.Length; q++) {
                                                    if(split[q] != "##totresults##") {
                                                        totalPiecesOfData ++;
                                                    } else {
                                                        totRows = Convert.ToInt32(split[q+1]);
                                                        break;
                                                    }
                                                }
                                                // Integer division gives the row width. In the
                                                // example, 4 pieces over 2 rows gives 2 per row.
                                                // With 5 pieces over 2 rows it gives 2, so the fifth
                                                // piece never completes a row and is dropped. When
                                                // totRows is 0 the width stays 1.
                                                int dataPiecesPerRow = 1;
                                                if(totRows > 0) {
                                                    dataPiecesPerRow = totalPiecesOfData / totRows;
                                                }
                                                Debug.Log("dataPiecesPerRow " + dataPiecesPerRow);

                                                int currRowIndex = 0;
                                                int dataAssignedThisRow = 0;
                                                ArrayList currRow = new ArrayList();
                                                // This second pass fills currRow until it holds
                                                // dataPiecesPerRow pieces, then appends it to
                                                // liveResult and starts a new row. The example
                                                // becomes [[a,b],[c,d]]. A partly filled row left
                                                // when the marker is reached is never appended.
                                                for(int q=0; q<split.Length; q++) {

                                                    // Only the first piece has newlines removed. This
                                                    // covers a reply body that starts with a line break
                                                    // before the first value.
                                                    if(q == 0) {
                                                        split[q] = split[q].Replace("\n",string.Empty);
                                                    }

                                                    // Parsing stops at the marker, so the row count and
                                                    // anything after it never enter liveResult.
                                                    if(split[q] != "##totresults##") {

                                                        currRow.Add(split[q]);
                                                        dataAssignedThisRow++;

                                                                    if(dataAssignedThisRow >= dataPiecesPerRow) {
                                                                        dataAssignedThisRow = 0;

                                                                                  liveResult.Add(currRow);
                                                                                  currRow = new ArrayList();
                                                                                  currRowIndex++;
                                                                    }

                                                    } else {
                                                        break;
                                                    }
                                                }

                    }
            
                }



        // Forces a full collection and then waits one frame before the local work starts. The same
        // pair appears between the later stages.
        System.GC.Collect();
        yield return null;

        ArrayList thisrow = new ArrayList();

                              // Only the first column of the first row is used. The query selects
                              // one column for one coach, so any further rows are ignored.
                              if(!generaliseQueryError && liveResult.Count > 0) {
                                  thisrow = new ArrayList();
                                  thisrow = (ArrayList)liveResult[0];
                                  mostrecentdbUserUpload = thisrow[0].ToString();
                              }

                              if(!generaliseQueryError) {

                                        if(mostrecentdbUserUpload != ui.localmostrecentdbUserUpload && mostrecentdbUserUpload != string.Empty) {
                                            needToSync =  true;
                                        }

                                        int filegameid = -1;
                                        int fileteamid = -1;
                                        int fileseasonnum = -1;
                                        int fileroundnum = -1;
                                        int filecoachid = -1;
                                        int filetimesinceepoch = -1;

                                        // Another forced collection and one-frame pause, taken
                                        // even when no sync is needed.
                                        System.GC.Collect();
                                        yield return null;

                                        if(needToSync) {

                                            string tempfilename = mostrecentdbUserUpload;
                                            tempfilename = tempfilename.Replace("GameDB_",string.Empty);
                                            string[] stringSeparators = new string[] {"-"};
                                            string[] split = tempfilename.Split(stringSeparators,StringSplitOptions.None);
                                            // Any name that does not yield exactly six
                                            // dash-separated parts is not trusted for syncing. A
                                            // part containing its own "-" would also change the
                                            // count.
                                            if(split.Length != 6) {
                                                needToSync = false;
                                            } else {

                                                // Each field is parsed on its own. A failure clears
                                                // needToSync but does not skip the remaining fields,
                                                // so the later checks still see whichever numbers
                                                // did parse. Convert.ToInt32 throws on non-numeric
                                                // text and on values outside the int range.
                                                try {
                                                    filegameid = Convert.ToInt32(split[0]);
                                                } catch {
                                                    needToSync = false;
                                                }
                                                try {
                                                    fileteamid = Convert.ToInt32(split[1]);
                                                } catch {
                                                    needToSync = false;
                                                }
                                                try {
                                                    fileseasonnum = Convert.ToInt32(split[2]);
                                                } catch {
                                                    needToSync = false;
                                                }
                                                try {
                                                    fileroundnum = Convert.ToInt32(split[3]);
                                                } catch {
                                                    needToSync = false;
                                                }
                                                try {
                                                    filecoachid = Convert.ToInt32(split[4]);
                                                } catch {
                                                    needToSync = false;
                                                }
                                                try {
                                                    filetimesinceepoch = Convert.ToInt32(split[5]);
                                                } catch {
                                                    needToSync = false;
                                                }
                
                                            }



                                            // All six fields stay at -1 only when the split was
                                            // rejected, so this also covers a name that parsed to
                                            // nothing.
                                            if(filegameid == -1 && fileteamid == -1 && fileseasonnum == -1 && fileroundnum == -1 && filecoachid == -1 && filetimesinceepoch == -1) {
                                                needToSync = false;
                                            }



                                            // An upload recorded under a different coach id never
                                            // triggers a sync for this user.
                                            if(filecoachid != ui.userCoachID) {
                                                needToSync = false;
                                            }

                                            // A sync is raised only for an upload from the season
                                            // and round currently open. Example: a name for season
                                            // 2 round 5 while ui.currRoundNum is 6 is ignored, and
                                            // the save goes ahead.
                                            if(fileseasonnum != ui.currSeasonNum || fileroundnum != ui.currRoundNum) {
                                                needToSync = false;
                                            }

                                        }

                              }

            // Raises the sync popup only when the server's newer upload passed every check. In
            // every other case, including a failed first request, the local save path runs.
            if(needToSync && !generaliseQueryError) {

            // Waits a quarter of a second before the popup fields are set.
            yield return new WaitForSeconds(0.25f);

            // Clears these two flags before the popup is requested, so that only this popup
            // request is pending.
            ui.forceSyncRequiredLogout = false;
            ui.inGameCustPopUpRequested = false;
                                      
            ui.popupDialogueEnabled = true;
            ui.initialisePopUp = true;
            // The sync popup id. This branch uploads nothing and changes no data; the coroutine
            // simply ends once these fields are set.
            ui.popupID = 47;
            ui.uiCountUpTimer = 0.0f;
                                       
            } else {

                // Shared result holder for all local queries in the save path. The UPDATE results
                // are assigned but never read.
                System.Collections.ArrayList result = new System.Collections.ArrayList();

                // Each screen state has its own block that writes that screen's edits.
                // ui.currState holds one value, so at most one block does any work. Each block
                // finds its table by name, writes rows inside a transaction, and in a live game
                // refreshes the hf value of every row it wrote unless that row is flagged.
                if(ui.currState == uiMainLoop.uiState.draftview) {

                    query = string.Empty;
                    result = new System.Collections.ArrayList();

                    int updatetableindex = -1;

                    // Linear search by table name. Setting i past the end stops the loop at the
                    // first match, so if two tables share the name the earlier one wins.
                    for(int i=0; i<ui.dataTable.Length; i++) {
                        if(ui.dataTable[i].name == "draftplayerviewings") {
                            updatetableindex = i;
                            i = ui.dataTable.Length +1;
                        }
                    }

                    // If no table has this name, nothing is written and no transaction is opened.
                    if(updatetableindex > -1) {

                                        ui.db.BeginTransaction();

                                        for(int i=0; i<ui.dataTable[updatetableindex].numrows; i++) {

                                            // A row is written only when its offer has changed:
                                            // the contract in intdata[3] differs from intdata[4],
                                            // or the value in floatdata[0] differs from
                                            // floatdata[1]. Example: contract 2 vs 2 and value 1.5
                                            // vs 1.5 skips the row, while 3 vs 2 writes it.
                                            if(ui.dataTable[updatetableindex].dataRow[i].intdata[3] != ui.dataTable[updatetableindex].dataRow[i].intdata[4]  ||  ui.dataTable[updatetableindex].dataRow[i].floatdata[0] != ui.dataTable[updatetableindex].dataRow[i].floatdata[1]) {

                                                // The float is formatted with InvariantCulture so
                                                // the SQL always uses "." as the decimal separator.
                                                // Under a culture that writes 1.5 as "1,5", the
                                                // value would otherwise split into two tokens. The
                                                // row is matched on the three key columns playerid,
                                                // listingteamid and viewingteamid.
                                                query = "UPDATE draftplayerviewings SET viewingteamoffercontract = " + ui.dataTable[updatetableindex].dataRow[i].intdata[3].ToString() + ", viewingteamoffervalue = " + ui.dataTable[updatetableindex].dataRow[i].floatdata[0].ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE playerid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[0].ToString() + " AND listingteamid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[1].ToString() + " AND viewingteamid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[2].ToString() + ";";
                                                result = new System.Collections.ArrayList();
                                                result = ui.db.BasicQueryReturnArrayList(query);


                                                                                        // The hf column is rewritten only in a live game,
                                                                                        // and only for rows whose intdata[42] is zero. Rows
                                                                                        // with any other value keep their stored hf.
                                                                                        if(ui.isLiveGame && ui.dataTable[updatetableindex].dataRow[i].intdata[42] == 0) {

                                                                                            // calcDraftViewingHash receives only the three key
                                                                                            // ids. It is called after the UPDATE above, so it
                                                                                            // runs once the row already holds its new offer.
                                                                                            string hashstring = calcDraftViewingHash(ui.dataTable[updatetableindex].dataRow[i].intdata[0], ui.dataTable[updatetableindex].dataRow[i].intdata[1], ui.dataTable[updatetableindex].dataRow[i].intdata[2]);
                                                                                            query = "UPDATE draftplayerviewings SET hf = '" + hashstring + "' WHERE playerid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[0].ToString() + " AND listingteamid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[1].ToString() + " AND viewingteamid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[2].ToString() + ";";
                                                                                            result = ui.db.BasicQueryReturnArrayList(query);

                                                                                        }

                                            }

                                        }

                                        ui.db.CommitTransaction();

                    }

                }



                // Saves the squad selections, the selected squad number for the team and, in a
                // live game, the team's hf value, all in one transaction.
                if(ui.currState == uiMainLoop.uiState.selection) {

                    query = string.Empty;
                    result = new System.Collections.ArrayList();

                    int updatetableindex = -1;

                    for(int i=0; i<ui.dataTable.Length; i++) {
                        if(ui.dataTable[i].name == "squads") {
                            updatetableindex = i;
                            i = ui.dataTable.Length +1;
                        }
                    }

                    ui.db.BeginTransaction();

                    string hashstring = string.Empty;

                    if(updatetableindex > -1) {

                                // Every squad row is written, whether or not it changed. The squad
                                // name has each single quote doubled so it stays inside the SQL
                                // string: O'Neil becomes O''Neil.
                                for(int i=0; i<ui.dataTable[updatetableindex].numrows; i++) {

                                            query = "UPDATE squadselection SET captainID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[3].ToString() + ", squadname = '" + ui.dataTable[updatetableindex].dataRow[i].stringdata[0].Replace("'", "''") + "', prop1ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[4].ToString() + ", hookerID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[5].ToString() + ", prop3ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[6].ToString() + ", lock4ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[7].ToString() + ", lock5ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[8].ToString() + ", loose6ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[9].ToString() + ", loose7ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[10].ToString() + ", loose8ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[11].ToString() + ", halfbackID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[12].ToString() + ", flayhalfID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[13].ToString() + ", wing11ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[14].ToString() + ", insidecenterID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[15].ToString() + ", outsidecenterID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[16].ToString() + ", wing14ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[17].ToString() + ", fullbackID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[18].ToString() + ", res1ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[19].ToString() + ", res2ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[20].ToString() + ", res3ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[21].ToString() + ", res4ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[22].ToString() + ", res5ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[23].ToString() + ", res6ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[24].ToString() + ", res7ID = " + ui.dataTable[updatetableindex].dataRow[i].intdata[25].ToString() + " WHERE squadid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[0].ToString() + ";";
                                            result = new System.Collections.ArrayList();
                                            result = ui.db.BasicQueryReturnArrayList(query);

                                            // The hf value is refreshed only for squads whose
                                            // intdata[26] is zero. The squad id in intdata[0] is
                                            // the only input to calcSquadSelectionHash, and the
                                            // call follows the row's UPDATE.
                                            if(ui.isLiveGame && ui.dataTable[updatetableindex].dataRow[i].intdata[26] == 0) {

                                                hashstring = calcSquadSelectionHash(ui.dataTable[updatetableindex].dataRow[i].intdata[0]);
                                                query = "UPDATE squadselection SET hf = '" + hashstring + "' WHERE squadid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[0].ToString() + ";";
                                                result = ui.db.BasicQueryReturnArrayList(query);

                                            }


                                }

                    }



                    // Looks up the "squads" table again so it can use its selectedRow. That row
                    // decides which team's selected_squad_num is written.
                    for(int i=0; i<ui.dataTable.Length; i++) {
                        if(ui.dataTable[i].name == "squads") {
                            // Outside a live game, the squad number in intdata[2] of the selected
                            // squad row is written to the team given by that row's intdata[1].
                            if(!ui.isLiveGame) {
                                query = "UPDATE teams SET selected_squad_num = " + ui.dataTable[i].dataRow[ui.dataTable[i].selectedRow].intdata[2].ToString() + " WHERE teamid = " + ui.dataTable[i].dataRow[ui.dataTable[i].selectedRow].intdata[1].ToString();
                                result = new System.Collections.ArrayList();
                                result = ui.db.BasicQueryReturnArrayList(query);

                            } else {

                                // In a live game, the number is taken from the "displayteams"
                                // table instead of from the squad row. If that table is missing,
                                // no selected_squad_num is written.
                                int tempteamstable = -1;

                                for(int j=0; j<ui.dataTable.Length; j++) {
                                    if(ui.dataTable[j].name == "displayteams") {
                                        tempteamstable = j;
                                        j = ui.dataTable.Length +1;
                                    }
                                }
                                if(tempteamstable > -1) {
                                    for(int j=0; j<ui.dataTable[tempteamstable].numrows; j++) {

                                                // Finds the displayteams row whose team id
                                                // (intdata[0]) matches the selected squad's team id,
                                                // and writes that row's intdata[32] as the selected
                                                // squad number.
                                                if(ui.dataTable[i].dataRow[ui.dataTable[i].selectedRow].intdata[1] == ui.dataTable[tempteamstable].dataRow[j].intdata[0]) {
                                                    query = "UPDATE teams SET selected_squad_num = " + ui.dataTable[tempteamstable].dataRow[j].intdata[32].ToString() + " WHERE teamid = " + ui.dataTable[tempteamstable].dataRow[j].intdata[0].ToString();
                                                    result = new System.Collections.ArrayList();
                                                    result = ui.db.BasicQueryReturnArrayList(query);
                                                }


                                    }
                                }

                            }




                                if(ui.isLiveGame) {

                                    // Decides whether the team's hf may be rewritten. It starts
                                    // false, and any matching displayteams row with intdata[33]
                                    // equal to 1 sets it true.
                                    bool tampered = false;

                                    int tableindextemp = -1;

                                    for(int j=0; j<ui.dataTable.Length; j++) {
                                        if(ui.dataTable[j].name == "displayteams") {
                                            tableindextemp = j;
                                            j = ui.dataTable.Length +1;
                                        }
                                    }

                                    if(tableindextemp > -1) {
                                            for(int j=0; j<ui.dataTable[tableindextemp].numrows; j++) {

                                                    // A team's row counts only when its id matches the
                                                    // selected squad's team and its intdata[33] is 1.
                                                    // Every row is scanned, with no early exit.
                                                    if(ui.dataTable[tableindextemp].dataRow[j].intdata[0] == ui.dataTable[i].dataRow[ui.dataTable[i].selectedRow].intdata[1] && ui.dataTable[tableindextemp].dataRow[j].intdata[33] == 1) {
                                                        tampered = true;
                                                    }

                                            }
                                    }

                                                // When no flag was found, calcTeamHash is called
                                                // with the team id and the result is written to that
                                                // team's hf. This happens after the
                                                // selected_squad_num update above.
                                                if(!tampered) {
                                                    hashstring = calcTeamHash(ui.dataTable[i].dataRow[ui.dataTable[i].selectedRow].intdata[1]);
                                                    query = "UPDATE teams SET hf = '" + hashstring + "' WHERE teamid = " + ui.dataTable[i].dataRow[ui.dataTable[i].selectedRow].intdata[1].ToString() + ";";
                                                    result = ui.db.BasicQueryReturnArrayList(query);
                                                }

                                }

                            // Stops the outer scan after the first "squads" table has been
                            // handled.
                            i = ui.dataTable.Length +1;
                        }
                    }



                    // Commits every squad, team and hf update from this screen together.
                    ui.db.CommitTransaction();

                }



                // Saves every strategy listed in the selection table, then the team's chosen
                // strategy numbers and hf, inside one transaction.
                if(ui.currState == uiMainLoop.uiState.strategy) {
                    query = string.Empty;
                    result = new System.Collections.ArrayList();
                    string hashstring = string.Empty;

                    int table1Index = -1;

                    for(int j=0; j<ui.dataTable.Length; j++) {


                        // The lookup uses the exact name "slectedStrat", so a table registered
                        // under any other spelling is not found.
                        if(ui.dataTable[j].name == "slectedStrat") {
                            table1Index = j;
                            j = ui.dataTable.Length +1;
                        }

                    }

                    if(table1Index > -1) {

                                        ui.db.BeginTransaction();

                                        // Each row of the selection table names one strategy to
                                        // save, so several strategies can be written in one pass.
                                        for(int i=0; i<ui.dataTable[table1Index].numrows; i++) {

                                        // The row's intdata[0] is used as an index into
                                        // ui.dataTable, not as a database id. That table's first
                                        // row holds the strategy being saved, so the value must be
                                        // a valid table index.
                                        int updatetableindex = ui.dataTable[table1Index].dataRow[i].intdata[0];

                                            // Every float below is formatted with
                                            // InvariantCulture, for the same decimal-separator
                                            // reason as the offer values.
                                            IFormatProvider inv = System.Globalization.CultureInfo.InvariantCulture;
                                            query = "UPDATE strategy SET stratname = '"
                                                + ui.dataTable[updatetableindex].dataRow[0].stringdata[0].Replace("'", "''") + "', "
                                                + "run_secure_pos_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[0].ToString(inv) + ", "
                                                + "run_secure_pos_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[1].ToString(inv) + ", "
                                                + "run_secure_pos_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[2].ToString(inv) + ", "
                                                + "run_secure_pos_rect78 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[3].ToString(inv) + ", "
                                                + "run_secure_pos_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[4].ToString(inv) + ", "
                                                + "run_secure_pos_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[5].ToString(inv) + ", "
                                                + "run_gain_ground_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[6].ToString(inv) + ", "
                                                + "run_gain_ground_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[7].ToString(inv) + ", "
                                                + "run_gain_ground_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[8].ToString(inv) + ", "
                                                + "run_gain_ground_rect78\t= "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[9].ToString(inv) + ", "
                                                + "run_gain_ground_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[10].ToString(inv) + ", "
                                                + "run_gain_ground_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[11].ToString(inv) + ", "
                                                + "def_kick_touch_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[12].ToString(inv) + ", "
                                                + "def_kick_touch_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[13].ToString(inv) + ", "
                                                + "def_kick_touch_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[14].ToString(inv) + ", "
                                                + "def_kick_touch_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[15].ToString(inv) + ", "
                                                + "def_kick_touch_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[16].ToString(inv) + ", "
                                                + "def_kick_touch_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[17].ToString(inv) + ", "
                                                + "def_kick_in_field_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[18].ToString(inv) + ", "
                                                + "def_kick_in_field_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[19].ToString(inv) + ", "
                                                + "def_kick_in_field_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[20].ToString(inv) + ", "
                                                + "def_kick_in_field_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[21].ToString(inv) + ", "
                                                + "def_kick_in_field_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[22].ToString(inv) + ", "
                                                + "def_kick_in_field_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[23].ToString(inv) + ", "
                                                + "attacking_kick_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[24].ToString(inv) + ", "
                                                + "attacking_kick_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[25].ToString(inv) + ", "
                                                + "attacking_kick_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[26].ToString(inv) + ", "
                                                + "attacking_kick_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[27].ToString(inv) + ", "
                                                + "attacking_kick_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[28].ToString(inv) + ", "
                                                + "attacking_kick_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[29].ToString(inv) + ", "
                                                + "drop_goal_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[30].ToString(inv) + ", "
                                                + "drop_goal_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[31].ToString(inv) + ", "
                                                + "drop_goal_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[32].ToString(inv) + ", "
                                                + "drop_goal_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[33].ToString(inv) + ", "
                                                + "drop_goal_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[34].ToString(inv) + ", "
                                                + "drop_goal_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[35].ToString(inv) + ", "
                                                + "backlinedepth_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[36].ToString(inv) + ", "
                                                + "backlinedepth_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[37].ToString(inv) + ", "
                                                + "backlinedepth_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[38].ToString(inv) + ", "
                                                + "backlinedepth_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[39].ToString(inv) + ", "
                                                + "backlinedepth_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[40].ToString(inv) + ", "
                                                + "backlinedepth_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[41].ToString(inv) + ", "
                                                + "linespeed_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[42].ToString(inv) + ", "
                                                + "linespeed_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[43].ToString(inv) + ", "
                                                + "linespeed_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[44].ToString(inv) + ", "
                                                + "linespeed_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[45].ToString(inv) + ", "
                                                + "linespeed_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[46].ToString(inv) + ", "
                                                + "linespeed_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[47].ToString(inv) + ", "
                                                + "rucknumattack_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[48].ToString(inv) + ", "
                                                + "rucknumattack_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[49].ToString(inv) + ", "
                                                + "rucknumattack_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[50].ToString(inv) + ", "
                                                + "rucknumattack_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[51].ToString(inv) + ", "
                                                + "rucknumattack_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[52].ToString(inv) + ", "
                                                + "rucknumattack_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[53].ToString(inv) + ", "
                                                + "rucknumdef_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[54].ToString(inv) + ", "
                                                + "rucknumdef_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[55].ToString(inv) + ", "
                                                + "rucknumdef_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[56].ToString(inv) + ", "
                                                + "rucknumdef_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[57].ToString(inv) + ", "
                                                + "rucknumdef_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[58].ToString(inv) + ", "
                                                + "rucknumdef_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[59].ToString(inv) + ", "
                                                + "kick_return_run_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[60].ToString(inv) + ", "
                                                + "kick_return_run_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[61].ToString(inv) + ", "
                                                + "kick_return_run_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[62].ToString(inv) + ", "
                                                + "kick_return_run_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[63].ToString(inv) + ", "
                                                + "kick_return_run_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[64].ToString(inv) + ", "
                                                + "kick_return_run_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[65].ToString(inv) + ", "
                                                + "kick_return_attacking_kick_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[66].ToString(inv) + ", "
                                                + "kick_return_attacking_kick_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[67].ToString(inv) + ", "
                                                + "kick_return_attacking_kick_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[68].ToString(inv) + ", "
                                                + "kick_return_attacking_kick_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[69].ToString(inv) + ", "
                                                + "kick_return_attacking_kick_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[70].ToString(inv) + ", "
                                                + "kick_return_attacking_kick_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[71].ToString(inv) + ", "
                                                + "kick_return_defensive_kick_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[72].ToString(inv) + ", "
                                                + "kick_return_defensive_kick_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[73].ToString(inv) + ", "
                                                + "kick_return_defensive_kick_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[74].ToString(inv) + ", "
                                                + "kick_return_defensive_kick_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[75].ToString(inv) + ", "
                                                + "kick_return_defensive_kick_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[76].ToString(inv) + ", "
                                                + "kick_return_defensive_kick_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[77].ToString(inv) + ", "
                                                + "penalty_kick_touch_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[78].ToString(inv) + ", "
                                                + "penalty_kick_touch_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[79].ToString(inv) + ", "
                                                + "penalty_kick_touch_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[80].ToString(inv) + ", "
                                                + "penalty_kick_touch_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[81].ToString(inv) + ", "
                                                + "penalty_kick_touch_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[82].ToString(inv) + ", "
                                                + "penalty_kick_touch_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[83].ToString(inv) + ", "
                                                + "penalty_kick_goal_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[84].ToString(inv) + ", "
                                                + "penalty_kick_goal_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[85].ToString(inv) + ", "
                                                + "penalty_kick_goal_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[86].ToString(inv) + ", "
                                                + "penalty_kick_goal_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[87].ToString(inv) + ", "
                                                + "penalty_kick_goal_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[88].ToString(inv) + ", "
                                                + "penalty_kick_goal_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[89].ToString(inv) + ", "
                                                + "penalty_tap_kick_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[90].ToString(inv) + ", "
                                                + "penalty_tap_kick_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[91].ToString(inv) + ", "
                                                + "penalty_tap_kick_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[92].ToString(inv) + ", "
                                                + "penalty_tap_kick_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[93].ToString(inv) + ", "
                                                + "penalty_tap_kick_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[94].ToString(inv) + ", "
                                                + "penalty_tap_kick_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[95].ToString(inv) + ", "
                                                + "penalty_scrum_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[96].ToString(inv) + ", "
                                                + "penalty_scrum_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[97].ToString(inv) + ", "
                                                + "penalty_scrum_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[98].ToString(inv) + ", "
                                                + "penalty_scrum_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[99].ToString(inv) + ", "
                                                + "penalty_scrum_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[100].ToString(inv) + ", "
                                                + "penalty_scrum_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[101].ToString(inv) + ", "
                                                + "kickoff_short_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[102].ToString(inv) + ", "
                                                + "kickoff_short_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[103].ToString(inv) + ", "
                                                + "kickoff_short_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[104].ToString(inv) + ", "
                                                + "kickoff_short_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[105].ToString(inv) + ", "
                                                + "kickoff_short_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[106].ToString(inv) + ", "
                                                + "kickoff_short_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[107].ToString(inv) + ", "
                                                + "kickoff_medium_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[108].ToString(inv) + ", "
                                                + "kickoff_medium_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[109].ToString(inv) + ", "
                                                + "kickoff_medium_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[110].ToString(inv) + ", "
                                                + "kickoff_medium_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[111].ToString(inv) + ", "
                                                + "kickoff_medium_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[112].ToString(inv) + ", "
                                                + "kickoff_medium_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[113].ToString(inv) + ", "
                                                + "kickoff_long_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[114].ToString(inv) + ", "
                                                + "kickoff_long_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[115].ToString(inv) + ", "
                                                + "kickoff_long_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[116].ToString(inv) + ", "
                                                + "kickoff_long_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[117].ToString(inv) + ", "
                                                + "kickoff_long_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[118].ToString(inv) + ", "
                                                + "kickoff_long_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[119].ToString(inv) + ", "
                                                + "dropout_short_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[120].ToString(inv) + ", "
                                                + "dropout_short_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[121].ToString(inv) + ", "
                                                + "dropout_short_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[122].ToString(inv) + ", "
                                                + "dropout_short_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[123].ToString(inv) + ", "
                                                + "dropout_short_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[124].ToString(inv) + ", "
                                                + "dropout_short_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[125].ToString(inv) + ", "
                                                + "dropout_medium_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[126].ToString(inv) + ", "
                                                + "dropout_medium_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[127].ToString(inv) + ", "
                                                + "dropout_medium_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[128].ToString(inv) + ", "
                                                + "dropout_medium_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[129].ToString(inv) + ", "
                                                + "dropout_medium_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[130].ToString(inv) + ", "
                                                + "dropout_medium_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[131].ToString(inv) + ", "
                                                + "dropout_long_rect22 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[132].ToString(inv) + ", "
                                                + "dropout_long_rect40 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[133].ToString(inv) + ", "
                                                + "dropout_long_rect60 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[134].ToString(inv) + ", "
                                                + "dropout_long_rect78\t = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[135].ToString(inv) + ", "
                                                + "dropout_long_rect100 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[136].ToString(inv) + ", "
                                                + "dropout_long_rect120 = "
                                                + ui.dataTable[updatetableindex].dataRow[0].floatdata[137].ToString(inv)
                                                + " WHERE stratid = " + ui.dataTable[updatetableindex].dataRow[0].intdata[0].ToString() + ";";
                                            // Sends the assembled strategy UPDATE as a single
                                            // statement. The result is not checked.
                                            result = new System.Collections.ArrayList();
                                            result = ui.db.BasicQueryReturnArrayList(query);



                                            // The hf value is refreshed only for strategies whose
                                            // intdata[3] is zero in that first row. The id is read
                                            // from the same row as the UPDATE's WHERE clause.
                                            if(ui.isLiveGame && ui.dataTable[updatetableindex].dataRow[0].intdata[3] == 0) {

                                                hashstring = calcStrategynHash(ui.dataTable[updatetableindex].dataRow[0].intdata[0]);
                                                query = "UPDATE strategy SET hf = '" + hashstring + "' WHERE stratid = " + ui.dataTable[updatetableindex].dataRow[0].intdata[0].ToString() + ";";
                                                result = ui.db.BasicQueryReturnArrayList(query);

                                            }

                                        }

                                        // After all strategies are written, the user's team row is
                                        // updated once, in a live game only.
                                        if(ui.isLiveGame) {

                                            bool tampered = false;

                                            int tableindextemp = -1;

                                            for(int j=0; j<ui.dataTable.Length; j++) {
                                                if(ui.dataTable[j].name == "displayteams") {
                                                    tableindextemp = j;
                                                    j = ui.dataTable.Length +1;
                                                }
                                            }

                                            if(tableindextemp > -1) {
                                                    for(int j=0; j<ui.dataTable[tableindextemp].numrows; j++) {

                                                            // Only the displayteams row of ui.userTeamID is
                                                            // considered. The loop keeps scanning after the
                                                            // match, but no other row can pass this test.
                                                            if(ui.dataTable[tableindextemp].dataRow[j].intdata[0] == ui.userTeamID) {

                                                                // When intdata[34] is 1, both the strategy numbers
                                                                // and the team hf update are skipped for this team.
                                                                if(ui.dataTable[tableindextemp].dataRow[j].intdata[34] == 1) {
                                                                    tampered = true;
                                                                }

                                                            if(!tampered) {
                                                                    // Writes intdata[32] and intdata[33] of the team's
                                                                    // display row as the selected strategy and its
                                                                    // catch-up alternative.
                                                                    query = "UPDATE teams SET selected_strat_num = " + ui.dataTable[tableindextemp].dataRow[j].intdata[32].ToString() + ", selected_strat_num_catchup = " + ui.dataTable[tableindextemp].dataRow[j].intdata[33].ToString() + " WHERE teamid = " + ui.dataTable[tableindextemp].dataRow[j].intdata[0].ToString() + ";";
                                                                    result = ui.db.BasicQueryReturnArrayList(query);

                                                                    // The team hf is computed after the strategy numbers
                                                                    // have been written.
                                                                    hashstring = calcTeamHash(ui.dataTable[tableindextemp].dataRow[j].intdata[0]);
                                                                    query = "UPDATE teams SET hf = '" + hashstring + "' WHERE teamid = " + ui.dataTable[tableindextemp].dataRow[j].intdata[0].ToString() + ";";
                                                                    result = ui.db.BasicQueryReturnArrayList(query);

                                                                }

                                                            }

                                                    }
                                            }

                                        }


                                        // Commits all strategy and team updates from this screen.
                                        ui.db.CommitTransaction();

                    }





                }



                // Saves each player's contract renewal setting from the "playertable" player
                // table. Like the training blocks below, it searches ui.playerTable rather than
                // ui.dataTable.
                if(ui.currState == uiMainLoop.uiState.contracts) {

                    query = string.Empty;
                    result = new System.Collections.ArrayList();

                    int updatetableindex = -1;

                    for(int i=0; i<ui.playerTable.Length; i++) {
                        if(ui.playerTable[i].name == "playertable") {
                            updatetableindex = i;
                            i = ui.playerTable.Length +1;
                        }
                    }

                    if(updatetableindex > -1) {

                                        ui.db.BeginTransaction();

                                        // Every listed player is written, with no change check.
                                        // The loop bound is numPlayers, so any array slots beyond
                                        // it are left alone.
                                        for(int i=0; i<ui.playerTable[updatetableindex].numPlayers; i++) {

                                            query = "UPDATE players SET contractrenewsetting = " + ui.playerTable[updatetableindex].players[i].contractrenewsetting.ToString() + " WHERE playerid = " + ui.playerTable[updatetableindex].players[i].ID.ToString();
                                            result = new System.Collections.ArrayList();
                                            result = ui.db.BasicQueryReturnArrayList(query);


                                            // A player's hf is refreshed only in a live game and
                                            // only if that player's tampered field is false.
                                            if(ui.isLiveGame && !ui.playerTable[updatetableindex].players[i].tampered) {

                                                string hashstring = calcPlayerHash(ui.playerTable[updatetableindex].players[i].ID);
                                                query = "UPDATE players SET hf = '" + hashstring + "' WHERE playerid = " + ui.playerTable[updatetableindex].players[i].ID.ToString() + ";";
                                                result = ui.db.BasicQueryReturnArrayList(query);

                                            }

                                        }

                                        ui.db.CommitTransaction();

                    }

                }

                // Saves each player's transfer listing. In a live game it also saves the minimum
                // offer they will accept.
                if(ui.currState == uiMainLoop.uiState.sell) {

                    query = string.Empty;
                    result = new System.Collections.ArrayList();

                    int updatetableindex = -1;

                    for(int i=0; i<ui.playerTable.Length; i++) {
                        if(ui.playerTable[i].name == "playertable") {
                            updatetableindex = i;
                            i = ui.playerTable.Length +1;
                        }
                    }

                    if(updatetableindex > -1) {

                                        ui.db.BeginTransaction();

                                        for(int i=0; i<ui.playerTable[updatetableindex].numPlayers; i++) {

                                            // Writes listedfortransfer for every player, whether
                                            // or not it changed.
                                            query = "UPDATE players SET listedfortransfer = " + ui.playerTable[updatetableindex].players[i].listedfortransfer.ToString() + " WHERE playerid = " + ui.playerTable[updatetableindex].players[i].ID.ToString();
                                            result = new System.Collections.ArrayList();
                                            result = ui.db.BasicQueryReturnArrayList(query);


                                            // The minimum accepted offer is saved only in a live
                                            // game, formatted with InvariantCulture so a decimal
                                            // comma cannot break the statement.
                                            if(ui.isLiveGame) {

                                                query = "UPDATE players SET transferminofferaccept = " + ui.playerTable[updatetableindex].players[i].transferminofferaccept.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE playerid = " + ui.playerTable[updatetableindex].players[i].ID.ToString();
                                                result = new System.Collections.ArrayList();
                                                result = ui.db.BasicQueryReturnArrayList(query);

                                            }



                                            // Runs after both updates, so the hash call comes
                                            // after the listing and the minimum offer have been
                                            // written.
                                            if(ui.isLiveGame && !ui.playerTable[updatetableindex].players[i].tampered) {

                                                string hashstring = calcPlayerHash(ui.playerTable[updatetableindex].players[i].ID);
                                                query = "UPDATE players SET hf = '" + hashstring + "' WHERE playerid = " + ui.playerTable[updatetableindex].players[i].ID.ToString() + ";";
                                                result = ui.db.BasicQueryReturnArrayList(query);

                                            }

                                        }

                                        ui.db.CommitTransaction();

                    }

                }



                // Saves the physical and skill training settings. It also records which player was
                // selected.
                if(ui.currState == uiMainLoop.uiState.traininggeneral) {
                    query = string.Empty;
                    result = new System.Collections.ArrayList();

                    int updatetableindex = -1;

                    for(int i=0; i<ui.playerTable.Length; i++) {
                        if(ui.playerTable[i].name == "playertable") {
                            updatetableindex = i;
                            i = ui.playerTable.Length +1;
                        }
                    }

                    // Reset to 0 first, so that 0 means "no player selected" whenever the table is
                    // missing or selectedRow is negative.
                    ui.lastTrainingPlayerIDselected = 0;
                    if(updatetableindex > -1 && ui.playerTable[updatetableindex].selectedRow >= 0) {
                        // Stores the selected player's ID, not the row index.
                        ui.lastTrainingPlayerIDselected = ui.playerTable[updatetableindex].players[ui.playerTable[updatetableindex].selectedRow].ID;
                    }

                    if(updatetableindex > -1) {

                                        ui.db.BeginTransaction();

                                        for(int i=0; i<ui.playerTable[updatetableindex].numPlayers; i++) {

                                            // Writes both training settings in a single UPDATE per
                                            // player.
                                            query = "UPDATE players SET physicaltrainingsetting = " + ui.playerTable[updatetableindex].players[i].physicaltrainingsetting.ToString() + ", skilltrainingsetting = " + ui.playerTable[updatetableindex].players[i].skilltrainingsetting.ToString() + " WHERE playerid = " + ui.playerTable[updatetableindex].players[i].ID.ToString();
                                            result = new System.Collections.ArrayList();
                                            result = ui.db.BasicQueryReturnArrayList(query);


                                            // The hf value is refreshed after that player's
                                            // settings are written, with the same tampered check
                                            // as the other player blocks.
                                            if(ui.isLiveGame && !ui.playerTable[updatetableindex].players[i].tampered) {

                                                string hashstring = calcPlayerHash(ui.playerTable[updatetableindex].players[i].ID);
                                                query = "UPDATE players SET hf = '" + hashstring + "' WHERE playerid = " + ui.playerTable[updatetableindex].players[i].ID.ToString() + ";";
                                                result = ui.db.BasicQueryReturnArrayList(query);

                                            }

                                        }

                                        ui.db.CommitTransaction();

                    }

                }
                 
                // Same pattern as the general training block, but it writes focustrainingsetting.
                if(ui.currState == uiMainLoop.uiState.trainingfocus) {
                    query = string.Empty;
                    result = new System.Collections.ArrayList();

                    int updatetableindex = -1;

                    for(int i=0; i<ui.playerTable.Length; i++) {
                        if(ui.playerTable[i].name == "playertable") {
                            updatetableindex = i;
                            i = ui.playerTable.Length +1;
                        }
                    }

                    // Reset to 0 here as well, then set from the selected row when one exists.
                    ui.lastTrainingPlayerIDselected = 0;
                    if(updatetableindex > -1 && ui.playerTable[updatetableindex].selectedRow >= 0) {
                        ui.lastTrainingPlayerIDselected = ui.playerTable[updatetableindex].players[ui.playerTable[updatetableindex].selectedRow].ID;
                    }

                    if(updatetableindex > -1) {

                                        ui.db.BeginTransaction();

                                        for(int i=0; i<ui.playerTable[updatetableindex].numPlayers; i++) {

                                            // Writes focustrainingsetting for every player, with
                                            // no change check.
                                            query = "UPDATE players SET focustrainingsetting = " + ui.playerTable[updatetableindex].players[i].focustrainingsetting.ToString() + " WHERE playerid = " + ui.playerTable[updatetableindex].players[i].ID.ToString();
                                            result = new System.Collections.ArrayList();
                                            result = ui.db.BasicQueryReturnArrayList(query);


                                            if(ui.isLiveGame && !ui.playerTable[updatetableindex].players[i].tampered) {

                                                string hashstring = calcPlayerHash(ui.playerTable[updatetableindex].players[i].ID);
                                                query = "UPDATE players SET hf = '" + hashstring + "' WHERE playerid = " + ui.playerTable[updatetableindex].players[i].ID.ToString() + ";";
                                                result = ui.db.BasicQueryReturnArrayList(query);

                                            }

                                        }

                                        ui.db.CommitTransaction();

                    }

                }



                // Same pattern as the general training block, but it writes weighttrainingsetting.
                if(ui.currState == uiMainLoop.uiState.trainingweight) {
                    query = string.Empty;
                    result = new System.Collections.ArrayList();

                    int updatetableindex = -1;

                    for(int i=0; i<ui.playerTable.Length; i++) {
                        if(ui.playerTable[i].name == "playertable") {
                            updatetableindex = i;
                            i = ui.playerTable.Length +1;
                        }
                    }

                    // The selected player's ID is recorded the same way as in the other training
                    // states.
                    ui.lastTrainingPlayerIDselected = 0;
                    if(updatetableindex > -1 && ui.playerTable[updatetableindex].selectedRow >= 0) {
                        ui.lastTrainingPlayerIDselected = ui.playerTable[updatetableindex].players[ui.playerTable[updatetableindex].selectedRow].ID;
                    }

                    if(updatetableindex > -1) {

                                        ui.db.BeginTransaction();

                                        for(int i=0; i<ui.playerTable[updatetableindex].numPlayers; i++) {

                                            // Writes weighttrainingsetting for every player, with
                                            // no change check.
                                            query = "UPDATE players SET weighttrainingsetting = " + ui.playerTable[updatetableindex].players[i].weighttrainingsetting.ToString() + " WHERE playerid = " + ui.playerTable[updatetableindex].players[i].ID.ToString();
                                            result = new System.Collections.ArrayList();
                                            result = ui.db.BasicQueryReturnArrayList(query);


                                            if(ui.isLiveGame && !ui.playerTable[updatetableindex].players[i].tampered) {

                                                string hashstring = calcPlayerHash(ui.playerTable[updatetableindex].players[i].ID);
                                                query = "UPDATE players SET hf = '" + hashstring + "' WHERE playerid = " + ui.playerTable[updatetableindex].players[i].ID.ToString() + ";";
                                                result = ui.db.BasicQueryReturnArrayList(query);

                                            }

                                        }

                                        ui.db.CommitTransaction();

                    }

                }



                // Saves changed transfer offers, with the same change test and key columns as the
                // draft block.
                if(ui.currState == uiMainLoop.uiState.buy) {

                    query = string.Empty;
                    result = new System.Collections.ArrayList();

                    int updatetableindex = -1;

                    for(int i=0; i<ui.dataTable.Length; i++) {
                        if(ui.dataTable[i].name == "transferviewings") {
                            updatetableindex = i;
                            i = ui.dataTable.Length +1;
                        }
                    }

                    if(updatetableindex > -1) {

                                        ui.db.BeginTransaction();

                                        for(int i=0; i<ui.dataTable[updatetableindex].numrows; i++) {

                                            // A row is written only if the contract (intdata[3] vs
                                            // intdata[4]) or the value (floatdata[0] vs
                                            // floatdata[1]) differs.
                                            if(ui.dataTable[updatetableindex].dataRow[i].intdata[3] != ui.dataTable[updatetableindex].dataRow[i].intdata[4]  ||  ui.dataTable[updatetableindex].dataRow[i].floatdata[0] != ui.dataTable[updatetableindex].dataRow[i].floatdata[1]) {

                                                query = "UPDATE transferviewings SET viewingteamoffercontract = " + ui.dataTable[updatetableindex].dataRow[i].intdata[3].ToString() + ", viewingteamoffervalue = " + ui.dataTable[updatetableindex].dataRow[i].floatdata[0].ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE playerid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[0].ToString() + " AND listingteamid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[1].ToString() + " AND viewingteamid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[2].ToString() + ";";
                                                result = new System.Collections.ArrayList();
                                                result = ui.db.BasicQueryReturnArrayList(query);



                                                                                            // In this table the hf refresh depends on intdata[5]
                                                                                            // being zero, not intdata[42] as in the draft table.
                                                                                            if(ui.isLiveGame && ui.dataTable[updatetableindex].dataRow[i].intdata[5] == 0) {

                                                                                                string hashstring = calcTransferViewingHash(ui.dataTable[updatetableindex].dataRow[i].intdata[0], ui.dataTable[updatetableindex].dataRow[i].intdata[1], ui.dataTable[updatetableindex].dataRow[i].intdata[2]);
                                                                                                query = "UPDATE transferviewings SET hf = '" + hashstring + "' WHERE playerid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[0].ToString() + " AND listingteamid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[1].ToString() + " AND viewingteamid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[2].ToString() + ";";
                                                                                                result = ui.db.BasicQueryReturnArrayList(query);

                                                                                            }

                                            }

                                        }

                                        ui.db.CommitTransaction();

                    }

                }


                // Saves changed free-agent offers, mirroring the transfer block.
                if(ui.currState == uiMainLoop.uiState.freeagents) {

                    query = string.Empty;
                    result = new System.Collections.ArrayList();

                    int updatetableindex = -1;

                    for(int i=0; i<ui.dataTable.Length; i++) {
                        if(ui.dataTable[i].name == "freeagentviewings") {
                            updatetableindex = i;
                            i = ui.dataTable.Length +1;
                        }
                    }

                    if(updatetableindex > -1) {

                                        ui.db.BeginTransaction();

                                        for(int i=0; i<ui.dataTable[updatetableindex].numrows; i++) {

                                            // The same change test on contract and value decides
                                            // which rows are written.
                                            if(ui.dataTable[updatetableindex].dataRow[i].intdata[3] != ui.dataTable[updatetableindex].dataRow[i].intdata[4]  ||  ui.dataTable[updatetableindex].dataRow[i].floatdata[0] != ui.dataTable[updatetableindex].dataRow[i].floatdata[1]) {

                                                query = "UPDATE freeagentviewings SET viewingteamoffercontract = " + ui.dataTable[updatetableindex].dataRow[i].intdata[3].ToString() + ", viewingteamoffervalue = " + ui.dataTable[updatetableindex].dataRow[i].floatdata[0].ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE playerid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[0].ToString() + " AND listingteamid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[1].ToString() + " AND viewingteamid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[2].ToString() + ";";
                                                result = new System.Collections.ArrayList();
                                                result = ui.db.BasicQueryReturnArrayList(query);



                                                                                            // The hf value is refreshed only in a live game and
                                                                                            // only when intdata[5] is zero, after the offer
                                                                                            // update.
                                                                                            if(ui.isLiveGame && ui.dataTable[updatetableindex].dataRow[i].intdata[5] == 0) {

                                                                                                string hashstring = calcFreeAgentViewingHash(ui.dataTable[updatetableindex].dataRow[i].intdata[0], ui.dataTable[updatetableindex].dataRow[i].intdata[1], ui.dataTable[updatetableindex].dataRow[i].intdata[2]);
                                                                                                query = "UPDATE freeagentviewings SET hf = '" + hashstring + "' WHERE playerid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[0].ToString() + " AND listingteamid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[1].ToString() + " AND viewingteamid = " + ui.dataTable[updatetableindex].dataRow[i].intdata[2].ToString() + ";";
                                                                                                result = ui.db.BasicQueryReturnArrayList(query);

                                                                                            }

                                            }

                                        }

                                        ui.db.CommitTransaction();

                    }

                }






                //save touched content to a new full local db
                int gameID = 101;
                //get game ID
                query = "SELECT gameid FROM franchisedetials;";
                // The game id is the first column of the first franchisedetials row. If there is
                // no row, the default of 101 goes into the file name.
                result = new System.Collections.ArrayList();
                result = ui.db.BasicQueryReturnArrayList(query);
                if(result.Count > 0) {
                    thisrow = new ArrayList();
                    thisrow = (ArrayList)result[0];
                    gameID = Convert.ToInt32(thisrow[0].ToString());
                }


                                string secondssinceepochscript = string.Empty;
                                bool secondsSinceEpochQueryError = false;



                                                //get server time via php query
                                                query = "SELECT secondssinceepochscript FROM franchisedetials;";
                                                // Reads the URL of the time script from the local
                                                // table. With no row the URL stays empty.
                                                result = new System.Collections.ArrayList();
                                                result = ui.db.BasicQueryReturnArrayList(query);
                                                if(result.Count > 0) {
                                                    thisrow = new ArrayList();
                                                    thisrow = (ArrayList)result[0];
                                                    secondssinceepochscript = thisrow[0].ToString();
                                                }



                // Stays 0 when the time request fails. The file name then ends in "-0", but the
                // error flag still marks the save as failed.
                double secondsSinceEpoch = 0.0f;

                                                phpScriptURL = secondssinceepochscript;

                                                postForm = new WWWForm();

                                                // The POST carries only this placeholder field; the
                                                // reply body is read as a plain number.
                                                postForm.AddField("nothing", "0");

                                                getresults = new WWW(phpScriptURL,postForm);
                                                yield return getresults;

                                                // On error the flag is set and secondsSinceEpoch
                                                // keeps its 0.
                                                if(getresults.error != null) {
                                                    Debug.Log(getresults.text);
                                                    secondsSinceEpochQueryError = true;
                                                } else {
            
                                                    string returnedstring = getresults.text;
                                                    returnedstring = returnedstring.Replace("\n",string.Empty);
                                                    secondsSinceEpoch = Convert.ToDouble(returnedstring);
            
                                                }



                System.GC.Collect();
                yield return null;

                string newDBname = "GameDB_" + gameID.ToString() + "-" + ui.userTeamID.ToString() + "-" + ui.currSeasonNum.ToString() + "-" + ui.currRoundNum.ToString() + "-" + ui.userCoachID.ToString() + "-" + Convert.ToInt32(secondsSinceEpoch).ToString();

                string newDBpathAndName = ui.currGamePath + newDBname;

								    // Opens a fresh database at the snapshot path. All eight
								    // tables below are created and filled there.
								    dbAccess theDB = new dbAccess();
								    theDB.OpenDB(newDBpathAndName);
	
								    string tablename = string.Empty;
								    string[] colnames = new string[1];
								    string[] coltypes = new string[1];
								
								    // Must equal the number of table blocks below, indices 0 to 7.
								    // Adding a table needs both a new block and a larger count.
								    int numTables = 8;
								
								    for(int i=0; i<numTables; i++) {
									      if(i==0) {
										        tablename = "teams";
										        colnames = new string[] {"teamid","teamcity","teamname","country","leagueID","conferenceID","divisionID","rd_rbn_wins","rd_rbn_losses","rd_rbn_draws","rd_rbn_ptsfor","rd_rbn_ptsagainst","rd_rbn_bonuspts","rd_rbn_comppts","init_funds","stad_level","members_level","training_level","gym_level","scouting_level","academy_level","medical_level","marketing_level","nutrition_level","team_ovr","forwards_ovr","backs_ovr","scrum_ovr","lineout_ovr","coachid","flagstyle","flagfromfile","flagfile","flagPrimR","flagPrimG","flagPrimB","flagSecR","flagSecG","flagSecB","flagTertR","flagTertG","flagTertB","stad_alter_time_rem","members_alter_time_rem","training_alter_time_rem","gym_alter_time_rem","scouting_alter_time_rem","academy_alter_time_rem","medical_alter_time_rem","marketing_alter_time_rem","nutrition_alter_time_rem","stad_alter_direction","members_alter_direction","training_alter_direction","gym_alter_direction","scouting_alter_direction","academy_alter_direction","medical_alter_direction","marketing_alter_direction","nutrition_alter_direction","focustrainbalancethresh","maxfocustrainers","financialtarget","defualtfinancialtarget","transfermarketfactor","freeagentmarketfactor","draftmarketfactor","selected_squad_num","selected_strat_num","selected_strat_num_catchup","selected_strat_num_traingame","selected_strat_num_catchup_traingame","currseas_played","currseas_playoffseasons","currseas_titles","currseas_wins","currseas_losses","currseas_draws","currseas_score","currseas_timeinpossession","currseas_timeinownhalf","currseas_percentpossession","currseas_percentterritory","currseas_redzonetime","currseas_attackingrucks","currseas_mauls","currseas_maulmeters","currseas_tackles","currseas_missedtackles","currseas_tries","currseas_passes","currseas_genplaykicks","currseas_pengoalattempts","currseas_dropgoalattempts","currseas_convattempts","currseas_pengoalsuccess","currseas_dropgoalsuccess","currseas_convsuccess","currseas_offloads","currseas_turnovers","currseas_carries","currseas_tacklesbreaks","currseas_runningmeters","currseas_hitups","currseas_hitupmeters","currseas_penaltiesholdingon","currseas_penaltiesoffside","currseas_penaltiesdangeroustackle","currseas_penaltiesnotrollingaway","currseas_penaltiesmisconduct","currseas_penaltiesobstruction","currseas_penaltieshandsinruck","currseas_totpenalties","currseas_yellowcards","currseas_redcards","currseas_linebreaks","currseas_handlingerrors","currseas_marks","currseas_lineoutthrows","currseas_lineoutthrowsnotstraight","currseas_lineoutswon","currseas_scrumfeeds","currseas_scrumswon","currseas_substitutions","currseas_forwardpasses","currseas_injuries","currseas_lineoutwonagainstthrow","currseas_totmin","currseas_defendersbeaten","currseas_passeshittarget","currseas_interceptsthrown","currseas_firsttoruck","currseas_lineoutjumps","currseas_lineoutcleantakes","currseas_lineouthandlingerr","currseas_scrumpenalties","currseas_lineoutjumpdef","currseas_lineoutcleantakesdef","currseas_lineouthandlingerrdef","currseas_scrumpenaltiesdef","currseas_lineoutthrowhitjumper","currseas_scoreagainst","alltime_played","alltime_playoffseasons","alltime_titles","alltime_wins","alltime_losses","alltime_draws","alltime_score","alltime_timeinpossession","alltime_timeinownhalf","alltime_percentpossession","alltime_percentterritory","alltime_redzonetime","alltime_attackingrucks","alltime_mauls","alltime_maulmeters","alltime_tackles","alltime_missedtackles","alltime_tries","alltime_passes","alltime_genplaykicks","alltime_pengoalattempts","alltime_dropgoalattempts","alltime_convattempts","alltime_pengoalsuccess","alltime_dropgoalsuccess","alltime_convsuccess","alltime_offloads","alltime_turnovers","alltime_carries","alltime_tacklesbreaks","alltime_runningmeters","alltime_hitups","alltime_hitupmeters","alltime_penaltiesholdingon","alltime_penaltiesoffside","alltime_penaltiesdangeroustackle","alltime_penaltiesnotrollingaway","alltime_penaltiesmisconduct","alltime_penaltiesobstruction","alltime_penaltieshandsinruck","alltime_totpenalties","alltime_yellowcards","alltime_redcards","alltime_linebreaks","alltime_handlingerrors","alltime_marks","alltime_lineoutthrows","alltime_lineoutthrowsnotstraight","alltime_lineoutswon","alltime_scrumfeeds","alltime_scrumswon","alltime_substitutions","alltime_forwardpasses","alltime_injuries","alltime_lineoutwonagainstthrow","alltime_totmin","alltime_defendersbeaten","alltime_passeshittarget","alltime_interceptsthrown","alltime_firsttoruck","alltime_lineoutjumps","alltime_lineoutcleantakes","alltime_lineouthandlingerr","alltime_scrumpenalties","alltime_lineoutjumpdef","alltime_lineoutcleantakesdef","alltime_lineouthandlingerrdef","alltime_scrumpenaltiesdef","alltime_lineoutthrowhitjumper","alltime_scoreagainst","clubrecord_singlegame_P","clubrecord_singlegame_MIN","clubrecord_singlegame_CR","clubrecord_singlegame_RM","clubrecord_singlegame_DB","clubrecord_singlegame_T","clubrecord_singlegame_TM","clubrecord_singlegame_TA","clubrecord_singlegame_PO","clubrecord_singlegame_PT","clubrecord_singlegame_IT","clubrecord_singlegame_FP","clubrecord_singlegame_O","clubrecord_singlegame_RJ","clubrecord_singlegame_RJQ","clubrecord_singlegame_TF","clubrecord_singlegame_TC","clubrecord_singlegame_PF","clubrecord_singlegame_PC","clubrecord_singlegame_HE","clubrecord_singlegame_CS","clubrecord_singlegame_CA","clubrecord_singlegame_PS","clubrecord_singlegame_PA","clubrecord_singlegame_DG","clubrecord_singlegame_TR","clubrecord_singlegame_A","clubrecord_singlegame_PTS","clubrecord_singlegame_LJA","clubrecord_singlegame_LJD","clubrecord_singlegame_LTA","clubrecord_singlegame_LTD","clubrecord_singlegame_LCA","clubrecord_singlegame_LCD","clubrecord_singlegame_LHA","clubrecord_singlegame_LHD","clubrecord_singlegame_LTO","clubrecord_singlegame_LT","clubrecord_singlegame_NS","clubrecord_singlegame_SPA","clubrecord_singlegame_SPD","clubrecord_singlegame_PR","clubrecord_singlegame_DGA","clubrecord_singlegame_PRraw","clubrecord_singlegame_P_playerid","clubrecord_singlegame_MIN_playerid","clubrecord_singlegame_CR_playerid","clubrecord_singlegame_RM_playerid","clubrecord_singlegame_DB_playerid","clubrecord_singlegame_T_playerid","clubrecord_singlegame_TM_playerid","clubrecord_singlegame_TA_playerid","clubrecord_singlegame_PO_playerid","clubrecord_singlegame_PT_playerid","clubrecord_singlegame_IT_playerid","clubrecord_singlegame_FP_playerid","clubrecord_singlegame_O_playerid","clubrecord_singlegame_RJ_playerid","clubrecord_singlegame_RJQ_playerid","clubrecord_singlegame_TF_playerid","clubrecord_singlegame_TC_playerid","clubrecord_singlegame_PF_playerid","clubrecord_singlegame_PC_playerid","clubrecord_singlegame_HE_playerid","clubrecord_singlegame_CS_playerid","clubrecord_singlegame_CA_playerid","clubrecord_singlegame_PS_playerid","clubrecord_singlegame_PA_playerid","clubrecord_singlegame_DG_playerid","clubrecord_singlegame_TR_playerid","clubrecord_singlegame_A_playerid","clubrecord_singlegame_PTS_playerid","clubrecord_singlegame_LJA_playerid","clubrecord_singlegame_LJD_playerid","clubrecord_singlegame_LTA_playerid","clubrecord_singlegame_LTD_playerid","clubrecord_singlegame_LCA_playerid","clubrecord_singlegame_LCD_playerid","clubrecord_singlegame_LHA_playerid","clubrecord_singlegame_LHD_playerid","clubrecord_singlegame_LTO_playerid","clubrecord_singlegame_LT_playerid","clubrecord_singlegame_NS_playerid","clubrecord_singlegame_SPA_playerid","clubrecord_singlegame_SPD_playerid","clubrecord_singlegame_PR_playerid","clubrecord_singlegame_DGA_playerid","clubrecord_singlegame_PRraw_playerid","hi","hf"};
										        // The first column is the autoincrement key, and the
										        // last two are the text columns hi and hf.
										        coltypes = new string[] {"INTEGER PRIMARY KEY AUTOINCREMENT","text","text","text","int","int","int","int","int","int","int","int","int","int","real","int","int","int","int","int","int","int","int","int","real","real","real","real","real","int","int","int","text","real","real","real","real","real","real","real","real","real","float","float","float","float","float","float","float","float","float","int","int","int","int","int","int","int","int","int","real","int","real","real","real","real","real","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","real","int","real","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","text","text"};
									      }

									      if(i==1) {
										        tablename = "squadselection";
										        // Squad selection columns, in the same order that
										        // the selection block writes them.
										        colnames = new string[] {"squadid","teamid","squadnum","captainID","squadname","prop1ID","hookerID","prop3ID","lock4ID","lock5ID","loose6ID","loose7ID","loose8ID","halfbackID","flayhalfID","wing11ID","insidecenterID","outsidecenterID","wing14ID","fullbackID","res1ID","res2ID","res3ID","res4ID","res5ID","res6ID","res7ID","hi","hf"};
										        coltypes = new string[] {"INTEGER PRIMARY KEY AUTOINCREMENT","int","int","int","text","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","text","text"};
									      }
									      if(i==2) {
										        tablename = "strategy";
										        colnames = new string[] {"stratid","teamid","stratnum","stratname","run_secure_pos_rect22","run_secure_pos_rect40","run_secure_pos_rect60","run_secure_pos_rect78","run_secure_pos_rect100","run_secure_pos_rect120","run_gain_ground_rect22","run_gain_ground_rect40","run_gain_ground_rect60","run_gain_ground_rect78","run_gain_ground_rect100","run_gain_ground_rect120","def_kick_touch_rect22","def_kick_touch_rect40","def_kick_touch_rect60","def_kick_touch_rect78","def_kick_touch_rect100","def_kick_touch_rect120","def_kick_in_field_rect22","def_kick_in_field_rect40","def_kick_in_field_rect60","def_kick_in_field_rect78","def_kick_in_field_rect100","def_kick_in_field_rect120","attacking_kick_rect22","attacking_kick_rect40","attacking_kick_rect60","attacking_kick_rect78","attacking_kick_rect100","attacking_kick_rect120","drop_goal_rect22","drop_goal_rect40","drop_goal_rect60","drop_goal_rect78","drop_goal_rect100","drop_goal_rect120","backlinedepth_rect22","backlinedepth_rect40","backlinedepth_rect60","backlinedepth_rect78","backlinedepth_rect100","backlinedepth_rect120","linespeed_rect22","linespeed_rect40","linespeed_rect60","linespeed_rect78","linespeed_rect100","linespeed_rect120","rucknumattack_rect22","rucknumattack_rect40","rucknumattack_rect60","rucknumattack_rect78","rucknumattack_rect100","rucknumattack_rect120","rucknumdef_rect22","rucknumdef_rect40","rucknumdef_rect60","rucknumdef_rect78","rucknumdef_rect100","rucknumdef_rect120","kick_return_run_rect22","kick_return_run_rect40","kick_return_run_rect60","kick_return_run_rect78","kick_return_run_rect100","kick_return_run_rect120","kick_return_attacking_kick_rect22","kick_return_attacking_kick_rect40","kick_return_attacking_kick_rect60","kick_return_attacking_kick_rect78","kick_return_attacking_kick_rect100","kick_return_attacking_kick_rect120","kick_return_defensive_kick_rect22","kick_return_defensive_kick_rect40","kick_return_defensive_kick_rect60","kick_return_defensive_kick_rect78","kick_return_defensive_kick_rect100","kick_return_defensive_kick_rect120","penalty_kick_touch_rect22","penalty_kick_touch_rect40","penalty_kick_touch_rect60","penalty_kick_touch_rect78","penalty_kick_touch_rect100","penalty_kick_touch_rect120","penalty_kick_goal_rect22","penalty_kick_goal_rect40","penalty_kick_goal_rect60","penalty_kick_goal_rect78","penalty_kick_goal_rect100","penalty_kick_goal_rect120","penalty_tap_kick_rect22","penalty_tap_kick_rect40","penalty_tap_kick_rect60","penalty_tap_kick_rect78","penalty_tap_kick_rect100","penalty_tap_kick_rect120","penalty_scrum_rect22","penalty_scrum_rect40","penalty_scrum_rect60","penalty_scrum_rect78","penalty_scrum_rect100","penalty_scrum_rect120","kickoff_short_rect22","kickoff_short_rect40","kickoff_short_rect60","kickoff_short_rect78","kickoff_short_rect100","kickoff_short_rect120","kickoff_medium_rect22","kickoff_medium_rect40","kickoff_medium_rect60","kickoff_medium_rect78","kickoff_medium_rect100","kickoff_medium_rect120","kickoff_long_rect22","kickoff_long_rect40","kickoff_long_rect60","kickoff_long_rect78","kickoff_long_rect100","kickoff_long_rect120","dropout_short_rect22","dropout_short_rect40","dropout_short_rect60","dropout_short_rect78","dropout_short_rect100","dropout_short_rect120","dropout_medium_rect22","dropout_medium_rect40","dropout_medium_rect60","dropout_medium_rect78","dropout_medium_rect100","dropout_medium_rect120","dropout_long_rect22","dropout_long_rect40","dropout_long_rect60","dropout_long_rect78","dropout_long_rect100","dropout_long_rect120","hi","hf"};
										        coltypes = new string[] {"INTEGER PRIMARY KEY AUTOINCREMENT","int","int","text","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","text","text"};
									      }
									      if(i==3) {
										        tablename = "jerseys";
										        // Jersey colour columns. Jersey rows are copied
										        // using calcJerseyHash only, since no block in this
										        // method edits them.
										        colnames = new string[] {"jerseyid","teamid","jerseynum","jerseyStyle","jerseyPrimR","jerseyPrimG","jerseyPrimB","jerseySecR","jerseySecG","jerseySecB","jerseyTertR","jerseyTertG","jerseyTertB","shortsStyle","shortsPrimR","shortsPrimG","shortsPrimB","shortsSecR","shortsSecG","shortsSecB","shortsTertR","shortsTertG","shortsTertB","socksStyle","socksPrimR","socksPrimG","socksPrimB","socksSecR","socksSecG","socksSecB","socksTertR","socksTertG","socksTertB","colarStyle","colarPrimR","colarPrimG","colarPrimB","colarSecR","colarSecG","colarSecB","colarTertR","colarTertG","colarTertB","sleveStyle","slevePrimR","slevePrimG","slevePrimB","sleveSecR","sleveSecG","sleveSecB","sleveTertR","sleveTertG","sleveTertB","numberStyle","numberPrimR","numberPrimG","numberPrimB","numberSecR","numberSecG","numberSecB","numberTertR","numberTertG","numberTertB","waisttrimStyle","waisttrimPrimR","waisttrimPrimG","waisttrimPrimB","sponsor_frontStyle","sponsor_frontPrimR","sponsor_frontPrimG","sponsor_frontPrimB","sponsor_lower_backStyle","sponsor_lower_backPrimR","sponsor_lower_backPrimG","sponsor_lower_backPrimB","sponsor_upper_backStyle","sponsor_upper_backPrimR","sponsor_upper_backPrimG","sponsor_upper_backPrimB","sponsor_shortsStyle","sponsor_shortsPrimR","sponsor_shortsPrimG","sponsor_shortsPrimB","hi","hf"};
										        coltypes = new string[] {"INTEGER PRIMARY KEY AUTOINCREMENT","int","int","int","real","real","real","real","real","real","real","real","real","int","real","real","real","real","real","real","real","real","real","int","real","real","real","real","real","real","real","real","real","int","real","real","real","real","real","real","real","real","real","int","real","real","real","real","real","real","real","real","real","int","real","real","real","real","real","real","real","real","real","int","real","real","real","int","real","real","real","int","real","real","real","int","real","real","real","int","real","real","real","text","text"};
									      }
									      if(i==4) {
										        tablename = "players";
										        // The player columns come from ui.allplayercolnames,
										        // with two extra slots for hi and hf.
										        colnames = new string[ui.allplayercolnames.Length + 2];

										        for(int j=0; j<ui.allplayercolnames.Length; j++) {
											          colnames[j] = ui.allplayercolnames[j];
										        }
										        // Length - 1 + 1 is simply Length. With 10 player
										        // columns, hi goes to index 10 and hf to 11. The
										        // index uses allplayercoltypes.Length, so the name
										        // and type arrays must be the same length.
										        colnames[ui.allplayercoltypes.Length -1+1] = "hi";
										        colnames[ui.allplayercoltypes.Length -1+2] = "hf";


										        coltypes = new string[ui.allplayercoltypes.Length + 2];

										        for(int j=0; j<ui.allplayercoltypes.Length; j++) {
											          coltypes[j] = ui.allplayercoltypes[j];
										        }
										        coltypes[ui.allplayercoltypes.Length -1+1] = "text";
										        coltypes[ui.allplayercoltypes.Length -1+2] = "text";
										        // The first player column is forced to a plain
										        // INTEGER PRIMARY KEY, without autoincrement,
										        // whatever type allplayercoltypes gives it.
										        coltypes[0] = "INTEGER PRIMARY KEY";

									      }
									      if(i==5) {
										        tablename = "transferviewings";
										        // The viewing tables have no primary key column.
										        // Rows are identified by the player, listing team
										        // and viewing team ids.
										        colnames = new string[] {"playerid","listingteamid","viewingteamid","viewingteamoffercontract","viewingteamoffervalue","hi","hf"};
										        coltypes = new string[] {"int","int","int","int","real","text","text"};
									      }
									      if(i==6) {
										        tablename = "freeagentviewings";
										        colnames = new string[] {"playerid","listingteamid","viewingteamid","viewingteamoffercontract","viewingteamoffervalue","hi","hf"};
										        coltypes = new string[] {"int","int","int","int","real","text","text"};
									      }
									      if(i==7) {
										        tablename = "draftplayerviewings";
										        // Forty-nine columns: the offer columns, fifteen
										        // test value and unlock pairs, three groups of four
										        // strength fields, then hi and hf. The coltypes
										        // array has the same 49 entries.
										        colnames = new string[] {"playerid","listingteamid","viewingteamid","viewingteamoffercontract","viewingteamoffervalue","test01","test01Unlocked","test02","test02Unlocked","test03","test03Unlocked","test04","test04Unlocked","test05","test05Unlocked","test06","test06Unlocked","test07","test07Unlocked","test08","test08Unlocked","test09","test09Unlocked","test10","test10Unlocked","test11","test11Unlocked","test12","test12Unlocked","test13","test13Unlocked","test14","test14Unlocked","test15","test15Unlocked","strengthName01","strengthValue01","strengthUnlocked01","strengthText01","strengthName02","strengthValue02","strengthUnlocked02","strengthText02","strengthName03","strengthValue03","strengthUnlocked03","strengthText03","hi","hf"};
										        coltypes = new string[] {"int","int","int","int","real","real","int","real","int","real","int","real","int","real","int","real","int","real","int","real","int","real","int","real","int","real","int","real","int","real","int","real","int","real","int","text","real","int","text","text","real","int","text","text","real","int","text","text","text"};
									      }

									      // CreateTable receives the table name and the two
									      // parallel arrays built above.
									      theDB.CreateTable(tablename,colnames,coltypes);



						                    // Reused for every row of this table. Each slot is
						                    // overwritten because the SELECT lists exactly these
						                    // columns in this order.
						                    string[] datarow = new string[colnames.Length];

						                    string selectcolumns = string.Empty;
						                    // Builds a comma-separated column list with a trailing
						                    // space instead of a final comma. Example: {"a","b"}
						                    // gives "a, b ".
						                    for(int j=0; j<colnames.Length; j++) {
							                      if(j<colnames.Length-1) {
								                        selectcolumns = selectcolumns + colnames[j] + ", ";
							                      } else {
								                        selectcolumns = selectcolumns + colnames[j] + " ";
							                      }
						                    }

						                    // Only rows whose hi and hf columns differ are copied
						                    // into the snapshot.
						                    string query2 = "SELECT " + selectcolumns + "FROM " + tablename + " WHERE hi != hf;";

                                            if(tablename == "teams") {
                                                // For teams the hi/hf filter is replaced: exactly
                                                // the user's team row is selected.
                                                query2 = "SELECT " + selectcolumns + "FROM " + tablename + " WHERE teamid = " + ui.userTeamID.ToString() + ";";
                                            }

						                    System.Collections.ArrayList result3 = new System.Collections.ArrayList();
						                    result3 = ui.db.BasicQueryReturnArrayList(query2);

						                    // A table with no qualifying rows is created but left
						                    // empty, and no transaction is opened for it.
						                    if(result3.Count > 0) {

								                        theDB.BeginTransaction();

								                        for(int k=0; k<result3.Count; k++) {

									                          System.Collections.ArrayList thisrow3 = new System.Collections.ArrayList();
									                          thisrow3 = (ArrayList)result3[k];

                                                              string hfDB = string.Empty;
                                                              string hfActual = string.Empty;
                                                              int playerid = -1;
                                                              int teamid = -1;
                                                              int squadid = -1;
                                                              int stratid = -1;
                                                              int listingteamid = -1;
                                                              int viewingteamid = -1;
                                                              int jerseyid = -1;

									                          // Converts every value to SQL text. Non-text columns
									                          // use InvariantCulture so decimals keep a ".", and
									                          // text columns are wrapped in single quotes.
									                          for(int l=0; l<thisrow3.Count; l++) {
                                                                        if(coltypes[l] != "text") {
										                                    datarow[l] = Convert.ToString(thisrow3[l], System.Globalization.CultureInfo.InvariantCulture);
                                                                        } else {
										                                    // Single quotes inside text are removed rather than
										                                    // doubled, so O'Neil is stored in the snapshot as
										                                    // 'ONeil'.
										                                    datarow[l] = "'" + thisrow3[l].ToString().Replace("'",string.Empty) + "'";
                                                                        }
                                                                        if(colnames[l] == "hf") {
                                                                            hfDB = thisrow3[l].ToString();
                                                                        }


                                                                        // Captures whichever key ids this table has, by
                                                                        // column name. Keys a table lacks stay -1, and the
                                                                        // hash call for that table never uses them.
                                                                        if(colnames[l] == "playerid") {
                                                                            playerid = Convert.ToInt32(thisrow3[l].ToString());
                                                                        }

                                                                        if(colnames[l] == "teamid") {
                                                                            teamid = Convert.ToInt32(thisrow3[l].ToString());
                                                                        }

                                                                        if(colnames[l] == "squadid") {
                                                                            squadid = Convert.ToInt32(thisrow3[l].ToString());
                                                                        }

                                                                        if(colnames[l] == "stratid") {
                                                                            stratid = Convert.ToInt32(thisrow3[l].ToString());
                                                                        }

                                                                        if(colnames[l] == "listingteamid") {
                                                                            listingteamid = Convert.ToInt32(thisrow3[l].ToString());
                                                                        }

                                                                        if(colnames[l] == "viewingteamid") {
                                                                            viewingteamid = Convert.ToInt32(thisrow3[l].ToString());
                                                                        }

                                                                        if(colnames[l] == "jerseyid") {
                                                                            jerseyid = Convert.ToInt32(thisrow3[l].ToString());
                                                                        }

									                          }

                                                              //find real hash and work out whether to perform the db insert command
                                                              bool canInsertRow = true;

                                                              // Picks the hash function by table name and feeds it
                                                              // the captured keys. A table not listed here would
                                                              // leave hfActual empty.
                                                              if(tablename == "teams") {
                                                                    hfActual = calcTeamHash(teamid);
                                                              }
                                                              if(tablename == "squadselection") {
                                                                    hfActual = calcSquadSelectionHash(squadid);
                                                              }
                                                              if(tablename == "strategy") {
                                                                    hfActual = calcStrategynHash(stratid);
                                                              }
                                                              if(tablename == "jerseys") {
                                                                    hfActual = calcJerseyHash(jerseyid);
                                                              }
                                                              if(tablename == "players") {
                                                                    hfActual = calcPlayerHash(playerid);
                                                              }
                                                              if(tablename == "transferviewings") {
                                                                    hfActual = calcTransferViewingHash(playerid, listingteamid, viewingteamid);
                                                              }
                                                              if(tablename == "freeagentviewings") {
                                                                    hfActual = calcFreeAgentViewingHash(playerid, listingteamid, viewingteamid);
                                                              }
                                                              if(tablename == "draftplayerviewings") {
                                                                    hfActual = calcDraftViewingHash(playerid, listingteamid, viewingteamid);
                                                              }


                                                              // A row is copied only when its stored hf equals the
                                                              // freshly computed value. For a row just edited on
                                                              // this screen, that holds if its hf was refreshed in
                                                              // the save blocks above.
                                                              if(hfDB != hfActual) {
                                                                    canInsertRow = false;
                                                              }

                                                                              if(canInsertRow) {

                                                                                                // A second guard so that only the user's own team
                                                                                                // row ever enters the snapshot.
                                                                                                if(tablename == "teams" && teamid != ui.userTeamID) {
                                                                                                    canInsertRow = false;
                                                                                                }

                                                              if(canInsertRow) {
									                          theDB.InsertIntoSpecific(tablename,colnames,datarow);
                                                              }
                                                              } else {
                                                                      // Rejected rows are only logged, with both hash
                                                                      // strings, and are left out of the snapshot.
                                                                      Debug.Log("ROW REJECTED from " + tablename);
                                                                      Debug.Log(hfDB);
                                                                      Debug.Log(hfActual);
                                                              }

								                        }

								                        // Commits this table's inserts before the next table
								                        // is created.
								                        theDB.CommitTransaction();

						                    }



					              }






								    // The snapshot is closed before it is read back as a file for
								    // upload.
								    theDB.CloseDB();
								    theDB = null;
                                    System.GC.Collect();
                                    yield return null;



                //send database
                string phpPostToURL = useruploadscript;
                // Set only by a reply containing "##No Error##". It controls both the remaining
                // attempts and the final outcome.
                bool uploaded = false;
                // At most five upload attempts. Once one succeeds, the remaining iterations do
                // nothing.
                int attemptsPerFile = 5;
                string basedir = ui.currGamePath;

                                // Each attempt reads the file again and builds a new form.
                                for(int i=0; i<attemptsPerFile; i++) {

                                        if(!uploaded) {

                                        string localFilePath = newDBpathAndName;
                                        string protocol = "file:///";

                                        WWW localFile = new WWW(protocol + localFilePath);
                                        yield return localFile;


                                            postForm = new WWWForm();
                                            // The whole file goes in the "fileToUpload" field,
                                            // with its local path as the file name and a
                                            // text/plain type.
                                            postForm.AddBinaryData ("fileToUpload", localFile.bytes, localFilePath,"text/plain");

                                            // Removes the ui.currGamePath prefix, which leaves
                                            // just newDBname. Example:
                                            // "…/saves/GameDB_12-3-2-5-77-900" becomes
                                            // "GameDB_12-3-2-5-77-900".
                                            string fileNameOnly = localFilePath.Remove(0,basedir.Length);

                                            postForm.AddField("filename",fileNameOnly);

                                        WWW upload = new WWW(phpPostToURL, postForm);
                                        yield return upload;
                                        // Success needs both a request with no error and the "##No
                                        // Error##" text in the reply. A clean HTTP reply without
                                        // that text is retried.
                                        if (upload.error == null) {

                                                if(upload.text.Contains("##No Error##")) {
                                                    uploaded = true;
                                                }
                                        }

                                        }

                                }



                                        // All later server queries use this URL from the local
                                        // table, not ui.generalqueryscript.
                                        string generalqueryscript = string.Empty;

                                                query = "SELECT generalqueryscript FROM franchisedetials;";
                                                result = new System.Collections.ArrayList();
                                                result = ui.db.BasicQueryReturnArrayList(query);
                                                if(result.Count > 0) {
                                                    thisrow = new ArrayList();
                                                    thisrow = (ArrayList)result[0];
                                                    generalqueryscript = thisrow[0].ToString();
                                                }


                bool generalQueryError = false;
                int numGenQueryAttempts = 3;


                int squadstratsampleminute = 0;






                                // Server records are changed only after a confirmed upload and a
                                // valid server time.
                                if(uploaded && !secondsSinceEpochQueryError) {

                                            // Up to three tries to read the squadstratsampleminute
                                            // value for this game, season and round.
                                            for(int x=0; x<numGenQueryAttempts; x++) {
                                                // Cleared at the start of each try, so a failed
                                                // earlier try cannot carry over into a later
                                                // success.
                                                generalQueryError = false;

                                                
                                                phpScriptURL = generalqueryscript;

                                                postForm = new WWWForm();

                                                        selectColumns = new string[1];
                                                        selectColumns[0] = "squadstratsampleminute";

                                                        selectString = string.Empty;
                                                        for(int sel=0; sel<selectColumns.Length; sel++) {
                                                            if(sel == (selectColumns.Length - 1)) {
                                                                selectString += selectColumns[sel];
                                                            } else {
                                                                selectString = selectString + selectColumns[sel] + ",";
                                                            }
                                                        }

                                                query = "SELECT " + selectString + " FROM timesettings WHERE gameid = " + gameID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " AND roundnum = " + ui.currRoundNum.ToString() + ";";

                                                postForm.AddField("query",query);
                                                postForm.AddField("saltedhashedquery", Md5Sum(query + _LIVE_GAME_SALT));
                                                postForm.AddField("selectcolumns",selectString);

                                                getresults = new WWW(phpScriptURL,postForm);
                                                yield return getresults;

                                                // The raw reply is always logged, before any error
                                                // check.
                                                Debug.Log(getresults.text);

                                                    liveResult =  new ArrayList();

                                                                        // A request error leaves liveResult empty and moves
                                                                        // on to the next try.
                                                                        if(getresults.error != null) {
                                                                            generalQueryError = true;
                                                                        } else {
            
                                                                            string returnedstring = getresults.text;
                                                                            if(returnedstring.Contains(";;;")) {
                
                                                                                string[] stringSeparators = new string[] {";;;"};
                                                                                string[] split = returnedstring.Split(stringSeparators,StringSplitOptions.None);

                                                                                            int totRows = 1;
                                                                                            int totalPiecesOfData = 0;
                                                                                            for(int q=0; q<split.Length; q++) {
                                                                                                if(split[q] != "##totresults##") {
                                                                                                    totalPiecesOfData ++;
                                                                                                } else {
                                                                                                    totRows = Convert.ToInt32(split[q+1]);
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                            int dataPiecesPerRow = 1;
                                                                                            if(totRows > 0) {
                                                                                                dataPiecesPerRow = totalPiecesOfData / totRows;
                                                                                            }

                                                                                            int currRowIndex = 0;
                                                                                            int dataAssignedThisRow = 0;
                                                                                            ArrayList currRow = new ArrayList();
                                                                                            for(int q=0; q<split.Length; q++) {

                                                                                                if(q == 0) {
                                                                                                    split[q] = split[q].Replace("\n",string.Empty);
                                                                                                }

                                                                                                if(split[q] != "##totresults##") {

                                                                                                    currRow.Add(split[q]);
                                                                                                    dataAssignedThisRow++;

                                                                                                                if(dataAssignedThisRow >= dataPiecesPerRow) {
                                                                                                                    dataAssignedThisRow = 0;

                                                                                                                              liveResult.Add(currRow);
                                                                                                                              currRow = new ArrayList();
                                                                                                                              currRowIndex++;
                                                                                                                }

                                                                                                } else {
                                                                                                    break;
                                                                                                }
                                                                                            }

                                                
                                                        

                                                            } else {
                
                                                       
                                                                // Ends the tries without setting the error flag.
                                                                break;


                                                            }
            
                                                        }

                                                                            // Reached only when the request did not report an
                                                                            // error.
                                                                            if(!generalQueryError) {

                                                                                            if(liveResult.Count > 0) {

                                                                                                    // Each parsed row overwrites squadstratsampleminute,
                                                                                                    // so the last row's first column is the value kept.
                                                                                                    for(int k=0; k<liveResult.Count; k++) {

                                                                                                            thisrow = new ArrayList();
                                                                                                            thisrow = (ArrayList)liveResult[k];

                                                                                                            // Convert.ToInt32 throws on a value that is not
                                                                                                            // numeric.
                                                                                                            squadstratsampleminute = Convert.ToInt32(thisrow[0].ToString());
                                                                                                    }
                                                                                            }

                                                                                // Stops retrying after the first request that did
                                                                                // not report an error.
                                                                                break;

                                                                            }
                                            }




                                            // Skips both server updates below if every try failed.
                                            if(!generalQueryError) {

                                                // Compares the server time, converted to minutes,
                                                // with the minute value. Example: 900 seconds is 15
                                                // minutes, and with squadstratsampleminute 20, 15 <
                                                // 20 so the pre-cutoff record is also written.
                                                if((secondsSinceEpoch / 60.0) < squadstratsampleminute) {




                                            // Each try resets the flag, so after the loop it
                                            // reflects the last request sent.
                                            for(int r=0; r<numGenQueryAttempts; r++) {
                                                generalQueryError = false;

                                                Debug.Log(generalqueryscript);
                                                phpScriptURL = generalqueryscript;

                                                postForm = new WWWForm();

                                                        selectColumns = new string[1];
                                                        // An UPDATE selects no columns, so selectcolumns is
                                                        // sent as an empty string.
                                                        selectColumns[0] = string.Empty;

                                                        selectString = string.Empty;
                                                        for(int sel=0; sel<selectColumns.Length; sel++) {
                                                            if(sel == (selectColumns.Length - 1)) {
                                                                selectString += selectColumns[sel];
                                                            } else {
                                                                selectString = selectString + selectColumns[sel] + ",";
                                                            }
                                                        }

                                                // Stores the snapshot name in a separate team column
                                                // that is written only when the time is before the
                                                // minute value.
                                                query = "UPDATE teams SET mostrecentdbUserUploadPreSquadStratCutoff = '" + newDBname + "' WHERE teamid = " + ui.userTeamID.ToString() + ";";

                                                postForm.AddField("query",query);
                                                // The digest again covers exactly this UPDATE text
                                                // plus the salt.
                                                postForm.AddField("saltedhashedquery", Md5Sum(query + _LIVE_GAME_SALT));
                                                postForm.AddField("selectcolumns",selectString);

                                                getresults = new WWW(phpScriptURL,postForm);
                                                yield return getresults;

                                                Debug.Log(getresults.text);

                                                    liveResult =  new ArrayList();

                                                                        if(getresults.error != null) {
                                                                            generalQueryError = true;
                                                                        } else {
            
                                                                            string returnedstring = getresults.text;
                                                                            if(returnedstring.Contains(";;;")) {
                
                                                                                string[] stringSeparators = new string[] {";;;"};
                                                                                string[] split = returnedstring.Split(stringSeparators,StringSplitOptions.None);

                                                                                            int totRows = 1;
                                                                                            int totalPiecesOfData = 0;
                                                                                            for(int q=0; q<split.Length; q++) {
                                                                                                if(split[q] != "##totresults##") {
                                                                                                    totalPiecesOfData ++;
                                                                                                } else {
                                                                                                    totRows = Convert.ToInt32(split[q+1]);
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                            int dataPiecesPerRow = 1;
                                                                                            if(totRows > 0) {
                                                                                                dataPiecesPerRow = totalPiecesOfData / totRows;
                                                                                            }

                                                                                            int currRowIndex = 0;
                                                                                            int dataAssignedThisRow = 0;
                                                                                            ArrayList currRow = new ArrayList();
                                                                                            for(int q=0; q<split.Length; q++) {

                                                                                                if(q == 0) {
                                                                                                    split[q] = split[q].Replace("\n",string.Empty);
                                                                                                }

                                                                                                if(split[q] != "##totresults##") {

                                                                                                    currRow.Add(split[q]);
                                                                                                    dataAssignedThisRow++;

                                                                                                                if(dataAssignedThisRow >= dataPiecesPerRow) {
                                                                                                                    dataAssignedThisRow = 0;

                                                                                                                              liveResult.Add(currRow);
                                                                                                                              currRow = new ArrayList();
                                                                                                                              currRowIndex++;
                                                                                                                }

                                                                                                } else {
                                                                                                    break;
                                                                                                }
                                                                                            }

                                                            }
            
                                                        }

                                            }

                                                }



                                                // The main server record is written only when the
                                                // earlier steps left no error.
                                                if(!generalQueryError) {
                                                    // Each try resets the flag, so only the last
                                                    // request's outcome survives the loop.
                                                    for(int r=0; r<numGenQueryAttempts; r++) {
                                                        generalQueryError = false;
                                                        phpScriptURL = generalqueryscript;

                                                        postForm = new WWWForm();

                                                        selectColumns = new string[1];
                                                        selectColumns[0] = string.Empty;

                                                        selectString = string.Empty;
                                                        for(int sel=0; sel<selectColumns.Length; sel++) {
                                                            if(sel == (selectColumns.Length - 1)) {
                                                                selectString += selectColumns[sel];
                                                            } else {
                                                                selectString = selectString + selectColumns[sel] + ",";
                                                            }
                                                        }

                                                        query = "UPDATE teams SET mostrecentdbUserUpload = '" + newDBname + "' WHERE teamid = " + ui.userTeamID.ToString() + ";";

                                                        postForm.AddField("query",query);
                                                        postForm.AddField("saltedhashedquery", Md5Sum(query + _LIVE_GAME_SALT));
                                                        postForm.AddField("selectcolumns",selectString);

                                                        getresults = new WWW(phpScriptURL,postForm);
                                                        yield return getresults;

                                                        // The reply is logged before the error check, as in
                                                        // the other server steps.
                                                        Debug.Log(getresults.text);

                                                            liveResult =  new ArrayList();

                                                                                if(getresults.error != null) {
                                                                                    generalQueryError = true;
                                                                                } else {
            
                                                                                    string returnedstring = getresults.text;
                                                                                    if(returnedstring.Contains(";;;")) {
                
                                                                                        string[] stringSeparators = new string[] {";;;"};
                                                                                        string[] split = returnedstring.Split(stringSeparators,StringSplitOptions.None);

                                                                                                    int totRows = 1;
                                                                                                    int totalPiecesOfData = 0;
                                                                                                    for(int q=0; q<split.Length; q++) {
                                                                                                        if(split[q] != "##totresults##") {
                                                                                                            totalPiecesOfData ++;
                                                                                                        } else {
                                                                                                            totRows = Convert.ToInt32(split[q+1]);
                                                                                                            break;
                                                                                                        }
                                                                                                    }
                                                                                                    int dataPiecesPerRow = 1;
                                                                                                    if(totRows > 0) {
                                                                                                        dataPiecesPerRow = totalPiecesOfData / totRows;
                                                                                                    }

                                                                                                    int currRowIndex = 0;
                                                                                                    int dataAssignedThisRow = 0;
                                                                                                    ArrayList currRow = new ArrayList();
                                                                                                    for(int q=0; q<split.Length; q++) {

                                                                                                        if(q == 0) {
                                                                                                            split[q] = split[q].Replace("\n",string.Empty);
                                                                                                        }

                                                                                                        if(split[q] != "##totresults##") {

                                                                                                            currRow.Add(split[q]);
                                                                                                            dataAssignedThisRow++;

                                                                                                                        if(dataAssignedThisRow >= dataPiecesPerRow) {
                                                                                                                            dataAssignedThisRow = 0;

                                                                                                                                      liveResult.Add(currRow);
                                                                                                                                      currRow = new ArrayList();
                                                                                                                                      currRowIndex++;
                                                                                                                        }

                                                                                                        } else {
                                                                                                            break;
                                                                                                        }
                                                                                                    }

                                                                    }
            
                                                                }

                                                    }

                                                                                                                            //save local sync file
                                                                                                    if(!generalQueryError) {
                                                                                                    query = "UPDATE franchisedetials SET mostrecentdbUserUpload = '" + newDBname + "';";
                                                                                                    result = new System.Collections.ArrayList();
                                                                                                    result = ui.db.BasicQueryReturnArrayList(query);
                                                                                                    ui.localmostrecentdbUserUpload = newDBname;
                                                                                                    }
                                                }
                                    }
                                }

                                // Counts as a success only when the upload was confirmed, the
                                // server time was read and the last server step reported no error.
                                if(uploaded && !secondsSinceEpochQueryError && !generalQueryError) {

                                        // Clears the unsaved-changes counter both in memory and in
                                        // the local table, so the two agree.
                                        ui.livegameunsavedchanges = 0;
                                        query = "UPDATE franchisedetials SET livegameunsavedchanges = 0;";
                                        result = new System.Collections.ArrayList();
                                        result = ui.db.BasicQueryReturnArrayList(query);

                                        // Reports success using popup id 15.
                                        ui.popupInputString = "Changes were saved successfully.";
                                        ui.popupDialogueEnabled = true;
                                        ui.initialisePopUp = true;
                                        ui.popupID = 15;
                                        ui.uiCountUpTimer = 0.0f;

                                } else {

                                        // Any failed step ends here with the same popup id and a
                                        // failure message. The local edits written above stay in
                                        // place, and the unsaved-changes counter is left
                                        // unchanged.
                                        ui.popupInputString = "There was a problem saving changes. Check the internet connection and try again.";
                                        ui.popupDialogueEnabled = true;
                                        ui.initialisePopUp = true;
                                        ui.popupID = 15;
                                        ui.uiCountUpTimer = 0.0f;
                                }


            }

    }
}

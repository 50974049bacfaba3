/*
 * Draws a league's standings, playoff brackets and round fixtures with Unity's immediate-mode GUI,
 * and rebuilds the data behind them from the local database whenever ui.initialiseState is set.
 * The rebuild picks the league to show and fills ui.dataTable slots with named tables: league
 * details, conferences, divisions, one standings table per division, rounds, fixtures, team
 * details and six playoff tables. It then links fixture and standings rows to team-detail rows by
 * index. Every later call finds those tables by name, draws them and reacts to buttons. Buttons
 * queue simulations, open numbered popups, fetch or unpack match files, or load scene 1, and the
 * call ends by switching to ui.requestedState once no popup is open.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using Ionic.Zlib;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour {
    /// <summary>
    /// The method has two parts. The first is a one-time rebuild guarded by ui.initialiseState. The
    /// second draws and handles input on every call. The draw part reads only ui.dataTable and ui
    /// fields that the rebuild sets, so the rebuild must have run for the current state before
    /// anything is drawn. The state switch at the bottom guarantees this: whenever it changes
    /// ui.currState it raises initialiseState, so the first call in a new state always rebuilds
    /// first.
    /// </summary>
    private void HomeScreenOld(){

        if(ui.initialiseState){

            // The flag is cleared before any work, so the rebuild runs on this call only and every
            // later call goes straight to the drawing code. It is raised again by the state switch
            // at the end of this method.
            ui.initialiseState = false;	

            // The unread email count is refreshed here only, during the rebuild. It does not
            // change while the screen stays open.
            ui.emailsTotUnread = getUnreadEmailCount();

            //determine leagueid to use
            ui.simNonUserLeagueGames=false;
            string querystring;
            // Results from ui.db.BasicQueryReturnArrayList come back as an ArrayList of rows. Each
            // row is itself an ArrayList of column values in SELECT order. Every read below casts
            // a row, takes a column by position and converts its ToString() text with Convert. The
            // column order in each query string must therefore match the indices used right after
            // it, or values land in the wrong fields or fail to convert.
            ArrayList matchup;
            ArrayList temparray1;
            // Scans every league except ui.userLeagueID for a scheduled match that is still
            // unplayed (played = 0) at or before that league's own current round and season. The
            // first league found becomes ui.currLeagueID and raises simNonUserLeagueGames, which
            // makes the end of this method queue those overdue matches for simulation. If no
            // league qualifies, ui.currLeagueID keeps the value it had on entry, so the page shows
            // whichever league was selected before.
            for(int i=0;i<ui.allLeagueIDs.Length;i++){
                if(ui.allLeagueIDs[i]!=ui.userLeagueID){
                    int tempcurrroundnum = getCurrentRoundOfLeague(ui.allLeagueIDs[i]);
                    int tempcurrseasonnum = getCurrentSeasonOfLeague(ui.allLeagueIDs[i]);
                    // Round and season are compared separately with <=, so overdue matches from
                    // earlier rounds or seasons also count. For a league at round 5 of season 2,
                    // an unplayed season 1 match in round 4 qualifies, but a season 1 match in
                    // round 10 does not, because its round number exceeds 5.
                    querystring = "SELECT matchID FROM matchschedule WHERE leagueID = " + ui.allLeagueIDs[i].ToString()+ " AND roundnum <= " + tempcurrroundnum.ToString() + " AND seasonnum <= " + tempcurrseasonnum.ToString() + " AND played = 0;";
			        matchup = new ArrayList();
					matchup = ui.db.BasicQueryReturnArrayList(querystring);
				    if(matchup.Count > 0){
                        // The break keeps the first qualifying league in allLeagueIDs order, so
                        // only one league's backlog is simulated per rebuild. Other leagues with a
                        // backlog are reached on later rebuilds, once this one has no unplayed
                        // matches left.
                        ui.currLeagueID = ui.allLeagueIDs[i];
                        ui.simNonUserLeagueGames=true;
					    break;
					}
                }
            }
            // This flag is considered only when no catch-up simulation is pending. If the user's
            // own league is no longer active while at least one other league still is, the flag is
            // raised. The end of this method then opens popup 18 once, so the remaining leagues
            // can keep advancing after the user's competition has ended.
            ui.advanceNonUserLeagueRounds=false;
            if(!ui.simNonUserLeagueGames){
                // Here the user's league comes from the team record through getTeamLeagueID, not
                // from ui.userLeagueID, which the scan above compares against.
                int tempuserleagueID = getTeamLeagueID(ui.userTeamID);
                if(!isLeagueActive(tempuserleagueID)){
                    for(int i=0;i<ui.allLeagueIDs.Length;i++){
                        if((ui.allLeagueIDs[i]!=tempuserleagueID)&&(isLeagueActive(ui.allLeagueIDs[i]))){
                            ui.advanceNonUserLeagueRounds=true;
                        }
                    }
                }
            }
            // Round and season are taken from ui.currLeagueID, which may be a non-user league
            // picked above. Every league-filtered query that follows uses these two values and the
            // same league ID, so all tables on the page describe one league and season.
            ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
            ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);

            // Reset during the rebuild only. The draw part sets it back to true on every call once
            // a live game's ui.minutesToGamesAvailable reaches zero, and it then stays true until
            // the next rebuild.
            ui.liveGameCurrRoundMatchesAvailForDownload = false;

            // Defaults used when the season has no rows of the matching type. With no matchtype 3
            // row, lastRegularPlayoffRound stays 100, so the round labels treat every round up to
            // 100 as a playoff round of this league, not of the Grand Championship. With no
            // regular rows, lastRegularSeasonRound stays 1.
            ui.lastRegularSeasonRound = 1;
            ui.lastRegularPlayoffRound = 100;

            // Half length shown on the half-length button in the open round header. It is read
            // only here, so a change made through that button's popup appears after the next
            // rebuild.
            ui.homePageDisplayHalfLength = getCurrFranchiseHalfLength();

            // Every slot is emptied and unnamed before refilling, so later name lookups cannot
            // find a table left by another screen or an earlier rebuild. Slots not refilled below
            // keep zero rows and an empty name. The playoff tables rely on this zero-length
            // dataRow when their query returns nothing.
            for(int i=0;i<ui.dataTable.Length;i++){
                ui.dataTable[i].dataRow = new tableRow[0];
                ui.dataTable[i].name = string.Empty;
            }
            // Unloading right after the row arrays are dropped lets Unity release textures that
            // only the old team-detail rows referenced.
            Resources.UnloadUnusedAssets();
            // Popup tables are cleared only when no popup is open, because an open popup may still
            // be drawing from them on this frame.
            if(!ui.popupDialogueEnabled){
                for(int i=0;i<ui.popupDataTable.Length;i++){
                    ui.popupDataTable[i].dataRow = new tableRow[0];
                }
                Resources.UnloadUnusedAssets();
            }

            // Menu selections restart at the first item. The results state instead preselects the
            // second item of menu 2, so the same method serves both the home and results states,
            // and ui.currState decides which tab looks selected.
            ui.menu1SelectedItemIndex = 0;
            ui.menu2SelectedItemIndex = 0;
            if(ui.currState == uiState.results){
                ui.menu2SelectedItemIndex = 1;
            }
            // Only in a live game whose rollover countdown has reached zero are the rollover menus
            // reset, following the same results-state rule as the main menus.
            if(ui.isLiveGame && (ui.minutesToRollover <= 0)){
                ui.rollovermenu1SelectedItemIndex = 0;
                ui.rollovermenu2SelectedItemIndex = 0;
                if(ui.currState == uiState.results){
                    ui.rollovermenu2SelectedItemIndex = 1;
                }
            }

            // The scroll position returns to the top. The content height shrinks to the visible
            // height until the draw part measures the real page length at its end.
            ui.scrollViewVector = Vector2.zero;

            ui.uiTotContentRect.height = ui.uiRect.height;

            // datatableindex holds the last slot written. Tables after the standings are placed
            // with ++ from wherever the standings ended, so their slot numbers vary with the
            // number of divisions, and the draw part has to find them by name.
            int datatableindex=0;
            // 101 is used only if franchisedetials has no row. The game ID is part of every match
            // output file name: game 101 and match 57 give "game_101-57comp".
            int gameID = 101;

            //get the game ID for the franchise
            querystring = "SELECT gameid FROM franchisedetials;";
            matchup = new ArrayList();
            matchup = ui.db.BasicQueryReturnArrayList(querystring);
            // Only the first column of the first row is read, so a franchise with several rows
            // uses the first one returned.
            if(matchup.Count > 0){
                ArrayList temparray2 = new ArrayList();
                temparray2 = (ArrayList)matchup[0];
                gameID = Convert.ToInt32(temparray2[0].ToString());
            }

            //get league info
            querystring = "SELECT name, seasonnum, roundnum, compstructure FROM leaguedetials WHERE leagueID = " + ui.currLeagueID.ToString() + ";";
            matchup = new ArrayList();
            matchup = ui.db.BasicQueryReturnArrayList(querystring);
            temparray1 = new ArrayList();
            // A leaguedetials row for ui.currLeagueID is required. Without one, matchup[0] throws
            // before any other table is built, and the page is left with the cleared slots.
            temparray1 = (ArrayList)matchup[0];
            // Slot 0 is fixed because the title code reads
            // ui.dataTable[0].dataRow[0].stringdata[0] directly for the league name. intdata holds
            // seasonnum, roundnum and compstructure, in that order. intdata[2] (compstructure)
            // later decides whether bracket panels are reordered by conference, and how many
            // quarter-final panels the league playoff shows.
            datatableindex=0;
            ui.dataTable[datatableindex].name = "leaguedetials";
            ui.dataTable[datatableindex].numrows = 1;
            ui.dataTable[datatableindex].selectedRow = 0;
            ui.dataTable[datatableindex].dataRow = new tableRow[ui.dataTable[datatableindex].numrows];
            ui.dataTable[datatableindex].dataRow[0].stringdata = new string[1];
            ui.dataTable[datatableindex].dataRow[0].intdata = new int[3];
            ui.dataTable[datatableindex].dataRow[0].stringdata[0] = temparray1[0].ToString();
            ui.dataTable[datatableindex].dataRow[0].intdata[0] = Convert.ToInt32(temparray1[1].ToString());
            ui.dataTable[datatableindex].dataRow[0].intdata[1] = Convert.ToInt32(temparray1[2].ToString());
            ui.dataTable[datatableindex].dataRow[0].intdata[2] = Convert.ToInt32(temparray1[3].ToString());

            //get conference info
            querystring = "SELECT conferenceID, name FROM conferencenames WHERE leagueID = " + ui.currLeagueID.ToString() + ";";
            matchup = new ArrayList();
            matchup = ui.db.BasicQueryReturnArrayList(querystring);
            if(matchup.Count > 0){
                // Slot 1 holds one row per conference: intdata[0] is the conferenceID and
                // stringdata[0] its name. The slot is written only when rows exist. Otherwise it
                // stays unnamed, and the standings section, which looks for "conferences", draws
                // no standings at all.
                datatableindex=1;
                ui.dataTable[datatableindex].name = "conferences";
                ui.dataTable[datatableindex].numrows = matchup.Count;
                ui.dataTable[datatableindex].selectedRow = 0;
                ui.dataTable[datatableindex].dataRow = new tableRow[ui.dataTable[datatableindex].numrows];
                for(int j=0;j<matchup.Count;j++){
                    temparray1 = new ArrayList();
                    temparray1 = (ArrayList)matchup[j];
                    ui.dataTable[datatableindex].dataRow[j].intdata = new int[1];
                    ui.dataTable[datatableindex].dataRow[j].stringdata = new string[1];
                    ui.dataTable[datatableindex].dataRow[j].intdata[0] = Convert.ToInt32(temparray1[0].ToString());
                    ui.dataTable[datatableindex].dataRow[j].stringdata[0] = temparray1[1].ToString();
                }
            }

            //get division info
            querystring = "SELECT conferenceID, divisionID, name FROM divisionnames WHERE leagueID = " + ui.currLeagueID.ToString() + ";";
            matchup = new ArrayList();
            matchup = ui.db.BasicQueryReturnArrayList(querystring);
            if(matchup.Count > 0){
                // Slot 2 holds one row per division: intdata[0] is the conferenceID, intdata[1]
                // the divisionID and stringdata[0] the division name. Slot 3 is never written,
                // because standings tables start at slot 4.
                datatableindex=2;
                ui.dataTable[datatableindex].name = "divisions";
                ui.dataTable[datatableindex].numrows = matchup.Count;
                ui.dataTable[datatableindex].selectedRow = 0;
                ui.dataTable[datatableindex].dataRow = new tableRow[ui.dataTable[datatableindex].numrows];
                for(int j=0;j<matchup.Count;j++){
                    temparray1 = new ArrayList();
                    temparray1 = (ArrayList)matchup[j];
                    ui.dataTable[datatableindex].dataRow[j].intdata = new int[2];
                    ui.dataTable[datatableindex].dataRow[j].stringdata = new string[1];
                    ui.dataTable[datatableindex].dataRow[j].intdata[0] = Convert.ToInt32(temparray1[0].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[1] = Convert.ToInt32(temparray1[1].ToString());
                    ui.dataTable[datatableindex].dataRow[j].stringdata[0] = temparray1[2].ToString();
                }
            }

            // Highest regular-season round (matchtype 0) of this league and season; rounds 1 to 18
            // give 18. It caps the initially selected round, limits bye rows to regular rounds,
            // and chooses between the regular-season and playoff windows for match of the week.
            querystring = "SELECT distinct roundnum FROM matchschedule WHERE matchtype = 0 AND leagueID = " + ui.currLeagueID.ToString() +  " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY roundnum DESC LIMIT 1;";
            matchup = new ArrayList();
			matchup = ui.db.BasicQueryReturnArrayList(querystring);
			if(matchup.Count > 0){
                temparray1 = new ArrayList();
                temparray1 = (ArrayList)matchup[0];
                ui.lastRegularSeasonRound = Convert.ToInt32(temparray1[0].ToString());
            }

            // Highest grand-final round (matchtype 3) of this league in the season. Rounds
            // numbered above it get a "(Grand Championship)" suffix in the round selector, so
            // rounds after the league's own grand final are labelled as part of the shared
            // knockout.
            querystring = "SELECT distinct roundnum FROM matchschedule WHERE matchtype = 3 AND leagueID = " + ui.currLeagueID.ToString() +  " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY roundnum DESC LIMIT 1;";
            matchup = new ArrayList();
			matchup = ui.db.BasicQueryReturnArrayList(querystring);
			if(matchup.Count > 0){
                temparray1 = new ArrayList();
                temparray1 = (ArrayList)matchup[0];
                ui.lastRegularPlayoffRound = Convert.ToInt32(temparray1[0].ToString());
            }

            // Locates the divisions table by name. One standings table is built for each of its
            // rows, and this index is also used to read each division's conference ID, division ID
            // and name for the query and header.
            int tempdivisionstableindex=-1;
            int tempdivisionstablenum=1;
            for(int k=0;k<ui.dataTable.Length;k++){
                if(ui.dataTable[k].name == "divisions"){
                    tempdivisionstableindex = k;
                    tempdivisionstablenum = ui.dataTable[k].dataRow.Length;
                    break;
                }
            }

            // Division i's standings go to slot 4 + i, so three divisions fill slots 4, 5 and 6. A
            // division with no teams leaves its slot unnamed. datatableindex ends on the last
            // standings slot actually written, and the rounds table is placed right after it.
            for(int i=0;i<tempdivisionstablenum;i++){

                // Teams of one division, sorted by competition points, wins, points difference,
                // bonus points, then teamid as the final tie-break so equal teams keep a stable
                // order. The row order is the displayed ranking. The league-wide ranking further
                // down uses the same sort.
                querystring = "SELECT teamid, teamcity, teamname, country, leagueID, conferenceID, divisionID, rd_rbn_wins, rd_rbn_losses, rd_rbn_draws, rd_rbn_ptsfor, rd_rbn_ptsagainst, rd_rbn_bonuspts, rd_rbn_comppts FROM teams WHERE leagueID = "+ ui.currLeagueID.ToString() +" AND conferenceID = "+ ui.dataTable[tempdivisionstableindex].dataRow[i].intdata[0] +" AND divisionID = "+ ui.dataTable[tempdivisionstableindex].dataRow[i].intdata[1] +" ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
                matchup = new ArrayList();
                matchup = ui.db.BasicQueryReturnArrayList(querystring);
                if(matchup.Count > 0){
                     datatableindex=4+i;
                     ui.dataTable[datatableindex].name = "standings";
                     ui.dataTable[datatableindex].numrows = matchup.Count;
                     ui.dataTable[datatableindex].selectedRow = 0;
                     ui.dataTable[datatableindex].dataRow = new tableRow[ui.dataTable[datatableindex].numrows];
                     for(int j=0;j<matchup.Count;j++){
                        temparray1 = new ArrayList();
                        temparray1 = (ArrayList)matchup[j];
                        // Standings row layout. intdata: [0] teamid, [1] leagueID, [2]
                        // conferenceID, [3] divisionID, [4] team-detail row index (−1 until
                        // linked). stringdata: [0] "city name", [1] played, [2] to [4] wins,
                        // losses and draws, [5] points for, [6] points against, [7] difference,
                        // [8] bonus points, [9] competition points, [10] coach username in live
                        // games.
                        ui.dataTable[datatableindex].dataRow[j].intdata = new int[5];
                        ui.dataTable[datatableindex].dataRow[j].stringdata = new string[11];
                        ui.dataTable[datatableindex].dataRow[j].intdata[0] = Convert.ToInt32(temparray1[0].ToString());
                        ui.dataTable[datatableindex].dataRow[j].intdata[1] = Convert.ToInt32(temparray1[4].ToString());
                        ui.dataTable[datatableindex].dataRow[j].intdata[2] = Convert.ToInt32(temparray1[5].ToString());
                        ui.dataTable[datatableindex].dataRow[j].intdata[3] = Convert.ToInt32(temparray1[6].ToString());
                        ui.dataTable[datatableindex].dataRow[j].intdata[4] = -1;
                        ui.dataTable[datatableindex].dataRow[j].stringdata[0] = temparray1[1].ToString() +" "+ temparray1[2].ToString();

                        // One coach lookup per team on every rebuild. The username is fetched only
                        // in live games; offline, column 10 stays empty and no coach line is
                        // drawn.
                        int tempcoachid = getCoachID(ui.dataTable[datatableindex].dataRow[j].intdata[0]);
                        ui.dataTable[datatableindex].dataRow[j].stringdata[10] = string.Empty;
                        if(ui.isLiveGame){
                            ui.dataTable[datatableindex].dataRow[j].stringdata[10] = getCoachUsername(tempcoachid);
                        }

                        // Played is wins plus losses plus draws; 7 + 3 + 1 gives 11.
                        int tempgames = Convert.ToInt32(temparray1[7].ToString()) + Convert.ToInt32(temparray1[8].ToString()) + Convert.ToInt32(temparray1[9].ToString());
                        ui.dataTable[datatableindex].dataRow[j].stringdata[1] = tempgames.ToString();
                        ui.dataTable[datatableindex].dataRow[j].stringdata[2] = temparray1[7].ToString();
                        ui.dataTable[datatableindex].dataRow[j].stringdata[3] = temparray1[8].ToString();
                        ui.dataTable[datatableindex].dataRow[j].stringdata[4] = temparray1[9].ToString();
                        ui.dataTable[datatableindex].dataRow[j].stringdata[5] = temparray1[10].ToString();
                        ui.dataTable[datatableindex].dataRow[j].stringdata[6] = temparray1[11].ToString();
                        // Despite the variable name, this is points for minus points against,
                        // shown under "+/-". 120 for and 95 against gives 25, and a team conceding
                        // more keeps its minus sign.
                        int tempptsagainst = Convert.ToInt32(temparray1[10].ToString()) - Convert.ToInt32(temparray1[11].ToString());
                        ui.dataTable[datatableindex].dataRow[j].stringdata[7] = tempptsagainst.ToString();
                        ui.dataTable[datatableindex].dataRow[j].stringdata[8] = temparray1[12].ToString();
                        ui.dataTable[datatableindex].dataRow[j].stringdata[9] = temparray1[13].ToString();

                        // The header arrays are sized from row 0 and rebuilt for every team in the
                        // loop, with the same result each time. They get 11 entries, but only 0 to
                        // 9 are set. Column 10, the coach name, therefore has zero padding and
                        // zero width and a null header, so it takes no space in the card; the
                        // live-game code prints it on a line of its own.
                        ui.dataTable[datatableindex].headerleftpadding = new float[ui.dataTable[datatableindex].dataRow[0].stringdata.Length];
                        ui.dataTable[datatableindex].headerwidths = new float[ui.dataTable[datatableindex].dataRow[0].stringdata.Length];
                        ui.dataTable[datatableindex].header = new string[ui.dataTable[datatableindex].dataRow[0].stringdata.Length];
                        // Despite the variable name, this is the division's name from the
                        // divisions row. It titles the first column of that division's card.
                        string conferencename = ui.dataTable[tempdivisionstableindex].dataRow[i].stringdata[0];
                        int tempindex = 0;
                        ui.dataTable[datatableindex].header[tempindex] = conferencename;
                        // The first column is 15 + 150 pixels and each of the nine number columns
                        // is 5 + 30, so a standings card is 165 + 9 × 35 = 480 pixels wide. The
                        // draw part sums these same arrays for card width and column positions, so
                        // changing a width here moves every later column.
                        ui.dataTable[datatableindex].headerleftpadding[tempindex] = 15f;
                        ui.dataTable[datatableindex].headerwidths[tempindex] = 150f;
                        tempindex = 1;
                        ui.dataTable[datatableindex].header[tempindex] = "P";
                        ui.dataTable[datatableindex].headerleftpadding[tempindex] = 5f;
                        ui.dataTable[datatableindex].headerwidths[tempindex] = 30f;
                        tempindex = 2;
                        ui.dataTable[datatableindex].header[tempindex] = "W";
                        ui.dataTable[datatableindex].headerleftpadding[tempindex] = 5f;
                        ui.dataTable[datatableindex].headerwidths[tempindex] = 30f;
                        tempindex = 3;
                        ui.dataTable[datatableindex].header[tempindex] = "L";
                        ui.dataTable[datatableindex].headerleftpadding[tempindex] = 5f;
                        ui.dataTable[datatableindex].headerwidths[tempindex] = 30f;
                        tempindex = 4;
                        ui.dataTable[datatableindex].header[tempindex] = "D";
                        ui.dataTable[datatableindex].headerleftpadding[tempindex] = 5f;
                        ui.dataTable[datatableindex].headerwidths[tempindex] = 30f;
                        tempindex = 5;
                        ui.dataTable[datatableindex].header[tempindex] = "F";
                        ui.dataTable[datatableindex].headerleftpadding[tempindex] = 5f;
                        ui.dataTable[datatableindex].headerwidths[tempindex] = 30f;
                        tempindex = 6;
                        ui.dataTable[datatableindex].header[tempindex] = "A";
                        ui.dataTable[datatableindex].headerleftpadding[tempindex] = 5f;
                        ui.dataTable[datatableindex].headerwidths[tempindex] = 30f;
                        tempindex = 7;
                        ui.dataTable[datatableindex].header[tempindex] = "+/-";
                        ui.dataTable[datatableindex].headerleftpadding[tempindex] = 5f;
                        ui.dataTable[datatableindex].headerwidths[tempindex] = 30f;
                        tempindex = 8;
                        ui.dataTable[datatableindex].header[tempindex] = "BP";
                        ui.dataTable[datatableindex].headerleftpadding[tempindex] = 5f;
                        ui.dataTable[datatableindex].headerwidths[tempindex] = 30f;
                        tempindex = 9;
                        ui.dataTable[datatableindex].header[tempindex] = "Pts";
                        ui.dataTable[datatableindex].headerleftpadding[tempindex] = 5f;
                        ui.dataTable[datatableindex].headerwidths[tempindex] = 30f;
                     }
                }

             }

             //round selector
             querystring = "SELECT distinct roundnum FROM matchschedule WHERE matchtype = 0 AND leagueID = " + ui.currLeagueID.ToString() +  " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY roundnum;";
             // Offline, the round selector lists only this league's regular-season rounds. In a
             // live game it lists rounds of all four match types, for this league and for leagueID
             // 0, so playoff and Grand Championship rounds can also be browsed.
             if(ui.isLiveGame){
                querystring = "SELECT distinct roundnum FROM matchschedule WHERE (matchtype = 0 OR matchtype = 1 OR matchtype = 2 OR matchtype = 3) AND (leagueID = " + ui.currLeagueID.ToString() + " OR leagueID = 0) AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY roundnum;";
             }
             matchup = new ArrayList();
             matchup = ui.db.BasicQueryReturnArrayList(querystring);
             if(matchup.Count > 0){
                // The rounds table takes the slot after the last standings table.
                datatableindex++;
                ui.dataTable[datatableindex].name = "rounds";
                ui.dataTable[datatableindex].numrows = matchup.Count;
                // Row r−1 is taken to hold round r, which holds when rounds are numbered from 1
                // without gaps. Pre-season rounds (0 or below) clamp to row 0. After the regular
                // season the selection rests on the last regular round: currRoundNum 20 with
                // lastRegularSeasonRound 18 selects row 17.
                ui.dataTable[datatableindex].selectedRow = ui.currRoundNum-1;
                if(ui.dataTable[datatableindex].selectedRow < 0){
                    ui.dataTable[datatableindex].selectedRow = 0;
                }
                if(ui.currRoundNum > ui.lastRegularSeasonRound){
                    ui.dataTable[datatableindex].selectedRow = ui.lastRegularSeasonRound-1;
                }
                ui.dataTable[datatableindex].dataRow = new tableRow[ui.dataTable[datatableindex].numrows];
                for(int j=0;j<matchup.Count;j++){
                    temparray1 = new ArrayList();
                    temparray1 = (ArrayList)matchup[j];
                    ui.dataTable[datatableindex].dataRow[j].intdata = new int[1];
                    // Rounds row: intdata[0] is the round number, stringdata[0] the label, and
                    // stringdata[1] the bye text, which starts empty and collects team names while
                    // team details load.
                    ui.dataTable[datatableindex].dataRow[j].stringdata = new string[2];
                    ui.dataTable[datatableindex].dataRow[j].intdata[0] = Convert.ToInt32(temparray1[0].ToString());
                    ui.dataTable[datatableindex].dataRow[j].stringdata[0] = getLocalisedString("Round") + " " + temparray1[0].ToString();

                    // Playoff rounds get a label suffix from getMatchTypeFromRoundNum: 1 for
                    // quarter finals, 2 for semi finals, 3 for the grand final. Rounds above
                    // lastRegularPlayoffRound also get "(Grand Championship)". With the league's
                    // grand final in round 21, round 22 of type 1 reads "Round 22 - Quarter finals
                    // (Grand Championship)". Other match types keep the plain "Round N".
                    int tempint = getMatchTypeFromRoundNum(ui.dataTable[datatableindex].dataRow[j].intdata[0]);
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[0] <= ui.lastRegularPlayoffRound){
                        if(tempint == 1){
                            ui.dataTable[datatableindex].dataRow[j].stringdata[0] = ui.dataTable[datatableindex].dataRow[j].stringdata[0]  + " - " + getLocalisedString("Quarter finals");
                        }
                        if(tempint == 2){
                            ui.dataTable[datatableindex].dataRow[j].stringdata[0]= ui.dataTable[datatableindex].dataRow[j].stringdata[0]  + " - " + getLocalisedString("Semi finals");
                        }
                        if(tempint == 3){
                            ui.dataTable[datatableindex].dataRow[j].stringdata[0] = ui.dataTable[datatableindex].dataRow[j].stringdata[0]  + " - " + getLocalisedString("Grand final");
                        }
                    }else{
                        if(tempint == 1){
                            ui.dataTable[datatableindex].dataRow[j].stringdata[0] = ui.dataTable[datatableindex].dataRow[j].stringdata[0]  + " - " + getLocalisedString("Quarter finals") + " (" + getLocalisedString("Grand Championship") + ")";
                        }
                        if(tempint == 2){
                            ui.dataTable[datatableindex].dataRow[j].stringdata[0]= ui.dataTable[datatableindex].dataRow[j].stringdata[0]  + " - " + getLocalisedString("Semi finals") + " (" + getLocalisedString("Grand Championship") + ")";
                        }
                        if(tempint == 3){
                            ui.dataTable[datatableindex].dataRow[j].stringdata[0] = ui.dataTable[datatableindex].dataRow[j].stringdata[0]  + " - " + getLocalisedString("Grand final") + " (" + getLocalisedString("Grand Championship") + ")";
                        }
                    }

                    // The bye text starts empty; the team-detail loop below appends names to it.
                    ui.dataTable[datatableindex].dataRow[j].stringdata[1] = string.Empty;
                }
             }

            //fixtures
            querystring = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score, crowdnumbers, groundcapacity FROM matchschedule WHERE matchtype = 0 AND leagueID = " + ui.currLeagueID.ToString() +  " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY roundnum, matchID;";
            // Uses the same live/offline split as the round selector, so every listed round has
            // its fixtures. Rows come sorted by round and then matchID, and the bye row in the
            // draw part depends on that order to detect where a round ends.
            if(ui.isLiveGame){
                querystring = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score, crowdnumbers, groundcapacity FROM matchschedule WHERE (matchtype = 0 OR matchtype = 1 OR matchtype = 2 OR matchtype = 3) AND (leagueID = " + ui.currLeagueID.ToString() + " OR leagueID = 0) AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY roundnum, matchID;";
            }
            matchup = new ArrayList();
			matchup = ui.db.BasicQueryReturnArrayList(querystring);
			if(matchup.Count > 0){
                datatableindex++;
                // miscbool starts true and is cleared by any current-round fixture that is still
                // unplayed, so it ends up meaning "all current-round matches are played". The open
                // round bar uses it to offer Advance to next round instead of Quick sim.
                ui.dataTable[datatableindex].name = "fixtures";
                ui.dataTable[datatableindex].numrows = matchup.Count;
                ui.dataTable[datatableindex].selectedRow = 0;
                ui.dataTable[datatableindex].dataRow = new tableRow[ui.dataTable[datatableindex].numrows];
                ui.dataTable[datatableindex].miscbool = true;
                for(int j=0;j<matchup.Count;j++){
                    temparray1 = new ArrayList();
                    temparray1 = (ArrayList)matchup[j];
                    // The fixture row layout follows the intdata comment given in the playoff
                    // tables, plus [13] crowd, [14] ground capacity and [16] the downloaded flag;
                    // [15] is not used for regular fixtures. stringdata[0] and [1] hold the home
                    // city and name, [2] and [3] the away city and name, [4] the full local path
                    // of the match output file and [5] its bare file name.
                    ui.dataTable[datatableindex].dataRow[j].intdata = new int[17];
                    ui.dataTable[datatableindex].dataRow[j].stringdata = new string[10];
                    // All ten strings start empty, so labels for a team never found in team
                    // details show nothing rather than failing on null.
                    for(int f=0;f<ui.dataTable[datatableindex].dataRow[j].stringdata.Length;f++){
                        ui.dataTable[datatableindex].dataRow[j].stringdata[f] = string.Empty;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[0] = Convert.ToInt32(temparray1[0].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[1] = Convert.ToInt32(temparray1[1].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[2] = Convert.ToInt32(temparray1[2].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[3] = Convert.ToInt32(temparray1[3].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[4] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[5] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[6] = Convert.ToInt32(temparray1[4].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[7] = Convert.ToInt32(temparray1[5].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[8] = Convert.ToInt32(temparray1[6].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[9] = Convert.ToInt32(temparray1[7].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[10] = Convert.ToInt32(temparray1[8].ToString());
                    // Only rows of the current round can clear miscbool; unplayed matches in later
                    // rounds do not.
                    if((ui.dataTable[datatableindex].dataRow[j].intdata[3]==ui.currRoundNum)&&(ui.dataTable[datatableindex].dataRow[j].intdata[6]==0)){
                        ui.dataTable[datatableindex].miscbool=false;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[11] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[12] = -1;
                    // Scores are copied only when they may be shown. Offline, that is once the
                    // match is played. In a live game it is only on the results state, where
                    // resultsvisible is also forced to 1 in memory but not in the database. In a
                    // live game's home state, intdata[11] and [12] therefore stay −1, which the
                    // draw code reads as hidden.
                    bool tempplayed = false;
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1){
                        tempplayed = true;
                    }
                    if(ui.isLiveGame){
                        tempplayed=false;
                        if((ui.currState == uiState.results)&&(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1)){
                            tempplayed = true;
                            ui.dataTable[datatableindex].dataRow[j].intdata[7] = 1;
                        }
                    }
                    if(tempplayed){
                        ui.dataTable[datatableindex].dataRow[j].intdata[11] = Convert.ToInt32(temparray1[9].ToString());
                        ui.dataTable[datatableindex].dataRow[j].intdata[12] = Convert.ToInt32(temparray1[10].ToString());
                    }
                    // Crowd and capacity are always copied. They are shown only next to a visible
                    // score, as attendance.
                    ui.dataTable[datatableindex].dataRow[j].intdata[13] = Convert.ToInt32(temparray1[11].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[14] = Convert.ToInt32(temparray1[12].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[16] = 0; //0 = local file not downloaded, 1 = local file downloaded
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = string.Empty;
                    // The path is dataPath plus "/../" plus "/custdata/engine/output/" and the
                    // file name, which gives a doubled separator that file APIs accept. The same
                    // pattern is rebuilt wherever the file is checked, downloaded or unpacked, so
                    // all of those places must agree on it.
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = Application.dataPath + "/../";
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = ui.dataTable[datatableindex].dataRow[j].stringdata[4] + "/custdata/engine/output/game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    // The bare name is kept separately because the download and the status refresh
                    // append it to their own folder prefix.
                    ui.dataTable[datatableindex].dataRow[j].stringdata[5] = "game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    // The downloaded flag is checked against the disk only in live games; offline
                    // rows keep 0.
                    if(ui.isLiveGame){
                        if(File.Exists(ui.dataTable[datatableindex].dataRow[j].stringdata[4])){
                            ui.dataTable[datatableindex].dataRow[j].intdata[16] = 1;
                        }
                    }
                }
            }

            // Team details cover this league's teams plus any team from any league with
            // currseas_titles > 0. That lets fixtures involving teams from other leagues, such as
            // the leagueID 0 playoff tables, find a row to link to.
            querystring = "SELECT  teamid, teamcity, teamname, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, conferenceID, team_logo_file FROM teams WHERE leagueID = " + ui.currLeagueID.ToString() + " OR currseas_titles > 0;";
            matchup = new ArrayList();
			matchup = ui.db.BasicQueryReturnArrayList(querystring);
			// The team-detail table follows the fixtures. Every fixture, standings and playoff row
			// points into it by row index rather than by teamid, so its row order must not change
			// between the rebuild and drawing.
			if(matchup.Count > 0){
                datatableindex++;
                ui.dataTable[datatableindex].name = "teamdetials";
                ui.dataTable[datatableindex].numrows = matchup.Count;
                ui.dataTable[datatableindex].selectedRow = 0;
                ui.dataTable[datatableindex].dataRow = new tableRow[ui.dataTable[datatableindex].numrows];
                for(int j=0;j<matchup.Count;j++){
                    temparray1 = new ArrayList();
                    temparray1 = (ArrayList)matchup[j];
                    // Team-detail row layout. intdata: [0] teamid, [1] flag style, [2]
                    // flagfromfile, [3] conferenceID, [4] league position (−1 until ranked).
                    // stringdata: [0] city, [1] name, [2] flag file, [3] coach username, [4]
                    // ordinal position text, [5] logo resource name. floatdata holds three RGB
                    // colours. textures[0] is the flag and textures[1] the logo or null.
                    ui.dataTable[datatableindex].dataRow[j].intdata = new int[5];
                    ui.dataTable[datatableindex].dataRow[j].stringdata = new string[6];
                    ui.dataTable[datatableindex].dataRow[j].floatdata = new float[9];
                    ui.dataTable[datatableindex].dataRow[j].textures = new Texture2D[2];
                    for(int n=0;n<ui.dataTable[datatableindex].dataRow[j].textures.Length;n++){
                        ui.dataTable[datatableindex].dataRow[j].textures[n] = null;
                        Resources.UnloadUnusedAssets();
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[0] = Convert.ToInt32(temparray1[0].ToString());
                    ui.dataTable[datatableindex].dataRow[j].stringdata[0] = temparray1[1].ToString();
                    ui.dataTable[datatableindex].dataRow[j].stringdata[1] = temparray1[2].ToString();
                    ui.dataTable[datatableindex].dataRow[j].intdata[1] = Convert.ToInt32(temparray1[3].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[2] = Convert.ToInt32(temparray1[4].ToString());
                    ui.dataTable[datatableindex].dataRow[j].stringdata[2] = temparray1[5].ToString();
                    ui.dataTable[datatableindex].dataRow[j].floatdata[0] = Convert.ToSingle(temparray1[6].ToString());
                    ui.dataTable[datatableindex].dataRow[j].floatdata[1] = Convert.ToSingle(temparray1[7].ToString());
                    ui.dataTable[datatableindex].dataRow[j].floatdata[2] = Convert.ToSingle(temparray1[8].ToString());
                    ui.dataTable[datatableindex].dataRow[j].floatdata[3] = Convert.ToSingle(temparray1[9].ToString());
                    ui.dataTable[datatableindex].dataRow[j].floatdata[4] = Convert.ToSingle(temparray1[10].ToString());
                    ui.dataTable[datatableindex].dataRow[j].floatdata[5] = Convert.ToSingle(temparray1[11].ToString());
                    ui.dataTable[datatableindex].dataRow[j].floatdata[6] = Convert.ToSingle(temparray1[12].ToString());
                    ui.dataTable[datatableindex].dataRow[j].floatdata[7] = Convert.ToSingle(temparray1[13].ToString());
                    ui.dataTable[datatableindex].dataRow[j].floatdata[8] = Convert.ToSingle(temparray1[14].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[3] = Convert.ToInt32(temparray1[15].ToString());
                    ui.dataTable[datatableindex].dataRow[j].stringdata[5] = temparray1[16].ToString();
                    // The logo comes from Resources under "teamlogos/"; textures[1] stays null
                    // when it is absent. Every draw site picks textures[1] when it is not null and
                    // otherwise textures[0], the flag, so each team always has one image to show.
                    if(Resources.Load("teamlogos/"+ui.dataTable[datatableindex].dataRow[j].stringdata[5]) != null){
                        ui.dataTable[datatableindex].dataRow[j].textures[1] = Resources.Load("teamlogos/"+ui.dataTable[datatableindex].dataRow[j].stringdata[5]) as Texture2D;
                    }

                    int tempcoachid = getCoachID(ui.dataTable[datatableindex].dataRow[j].intdata[0]);
                    ui.dataTable[datatableindex].dataRow[j].stringdata[3] = string.Empty;
                    // Coach usernames are fetched only in live games; offline, stringdata[3] stays
                    // empty.
                    if(ui.isLiveGame){
                        ui.dataTable[datatableindex].dataRow[j].stringdata[3] = getCoachUsername(tempcoachid);
                    }

                    //flag
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = string.Empty;
                    // The position stays −1 until the league-wide ranking below writes it, and
                    // teams outside this league keep −1.
                    ui.dataTable[datatableindex].dataRow[j].intdata[4] = -1;
                    bool tempoktorunflagcode=false;
                    // The guard is a constant true, so the flag code runs for every team.
                    if(true){
                        tempoktorunflagcode=true;
                    }
                    if(tempoktorunflagcode){
                        bool tempflagdone = false;
                        // A flag image from disk is used when flagfromfile is 1 and the file
                        // exists under ui.currGamePath + "images/". Otherwise, or if loading does
                        // not finish in time, a flag is generated from the style and the three
                        // colours.
                        string flagfullpath = ui.currGamePath + "images/" + ui.dataTable[datatableindex].dataRow[j].stringdata[2];
                        if((ui.dataTable[datatableindex].dataRow[j].intdata[2]==1)&&(File.Exists(flagfullpath))){
                            tempflagdone=true;
                            string extstring = "file:///";
                            WWW refImageFlag = new WWW(extstring + flagfullpath);
                            int maxMiliseconds = 100;
                            int currentMiliseconds = 0;
                            while(!refImageFlag.isDone && currentMiliseconds < maxMiliseconds){
                                int temptimeinc = 1;
                                System.Threading.Thread.Sleep(temptimeinc);
                                currentMiliseconds = currentMiliseconds + temptimeinc;
                            }
                            // If the load is still pending after the polls, tempflagdone is
                            // cleared and the generated flag below replaces it.
                            if(refImageFlag.isDone){
                                ui.dataTable[datatableindex].dataRow[j].textures[0] = refImageFlag.texture;
                            }else{
                                tempflagdone=false;
                            }
                        }
                        if(tempflagdone==false){
                            int temptype = ui.dataTable[datatableindex].dataRow[j].intdata[1];
                            // The colours are built from the stored floats, with alpha 1; each
                            // float is used directly as a 0 to 1 channel value.
                            Color tempcolour1 = new Color(ui.dataTable[datatableindex].dataRow[j].floatdata[0], ui.dataTable[datatableindex].dataRow[j].floatdata[1], ui.dataTable[datatableindex].dataRow[j].floatdata[2], 1.0f );
                            Color tempcolour2 = new Color(ui.dataTable[datatableindex].dataRow[j].floatdata[3], ui.dataTable[datatableindex].dataRow[j].floatdata[4], ui.dataTable[datatableindex].dataRow[j].floatdata[5], 1.0f);
                            Color tempcolour3 = new Color(ui.dataTable[datatableindex].dataRow[j].floatdata[6], ui.dataTable[datatableindex].dataRow[j].floatdata[7], ui.dataTable[datatableindex].dataRow[j].floatdata[8], 1.0f);
                            ui.dataTable[datatableindex].dataRow[j].textures[0] = GenerateTeamFlag(temptype, tempcolour1, tempcolour2, tempcolour3, true);
                        }
                    }


                    //teams with a bye in each round
                    int datatableround = -1;
                    // The rounds and fixtures tables are looked up again for each team. For each
                    // listed round, a team that appears neither as home nor away in any fixture of
                    // that round is appended to that round's bye text, with five spaces before
                    // "city name". A team absent from round 4 adds "     North City Hawks" to
                    // round 4's row. The nested loops cost teams × rounds × fixtures.
                    for(int d=0;d<ui.dataTable.Length;d++){
                        if(ui.dataTable[d].name == "rounds"){
                            datatableround = d;
                            break;
                        }
                    }
                    int datatablefixtures = -1;
                    for(int d=0;d<ui.dataTable.Length;d++){
                        if(ui.dataTable[d].name == "fixtures"){
                            datatablefixtures = d;
                            break;
                        }
                    }
                    // Both tables must exist. When the fixtures query returned nothing, no bye
                    // text is built at all.
                    if((datatableround!=-1)&&(datatablefixtures!=-1)){
                        for(int rnd=0;rnd<ui.dataTable[datatableround].numrows;rnd++){
                            int tempround = ui.dataTable[datatableround].dataRow[rnd].intdata[0];
                            bool tempidfound = false;
                            for(int f=0;f<ui.dataTable[datatablefixtures].numrows;f++){
                                if(ui.dataTable[datatablefixtures].dataRow[f].intdata[3]==tempround){
                                    if((ui.dataTable[datatablefixtures].dataRow[f].intdata[1]==ui.dataTable[datatableindex].dataRow[j].intdata[0]) || (ui.dataTable[datatablefixtures].dataRow[f].intdata[2]==ui.dataTable[datatableindex].dataRow[j].intdata[0])){
                                        tempidfound = true;
                                        break;
                                    }
                                }
                            }
                            if(tempidfound==false){
                                ui.dataTable[datatableround].dataRow[rnd].stringdata[1] = ui.dataTable[datatableround].dataRow[rnd].stringdata[1] + "     " + ui.dataTable[datatableindex].dataRow[j].stringdata[0] + " " + ui.dataTable[datatableindex].dataRow[j].stringdata[1];
                            }
                        }
                    }


                }
            }


            //fixture team details and league pos
            int tempindex1=-1;
            // Links every fixture to the team-detail rows of its two teams. The home and away city
            // and name are copied into stringdata[0..3], and the row indices go into intdata[4]
            // and [5]. The scan stops once both teams are found. A team missing from team details
            // keeps index −1: the draw code then skips its flag, and its name stays empty.
            int tempindex2=-1;
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "fixtures"){
                    tempindex1 = d;
                    break;
                }
            }
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "teamdetials"){
                    tempindex2 = d;
                    break;
                }
            }
            if((tempindex1!=-1)&&(tempindex2!=-1)){
                for(int i=0;i<ui.dataTable[tempindex1].dataRow.Length;i++){
                    bool tempidfound1 = false;
                    bool tempidfound2 = false;
                    for(int j=0;j<ui.dataTable[tempindex2].dataRow.Length;j++){
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[1]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound1 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[0] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[1] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];

                            ui.dataTable[tempindex1].dataRow[i].intdata[4] = j;
                        }
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[2]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound2 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[2] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[3] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];

                            ui.dataTable[tempindex1].dataRow[i].intdata[5] = j;
                        }
                        if((tempidfound1)&&(tempidfound2)){
                            break;
                        }
                    }

                }
            }



            //league leaders pos
            int tempstandingsnum=0;
            // Counts the standings tables, then visits them in slot order. Each pass searches from
            // tempstandingsstart for the next standings table and stores each team's team-detail
            // row index in intdata[4], which the standings draw uses for the flag. tempindex2
            // still holds the team-detail slot found for fixture linking above; it is −1 when no
            // team details were loaded, and then nothing is linked.
            for(int i=0;i<ui.dataTable.Length;i++){
                if(ui.dataTable[i].name == "standings"){
                    tempstandingsnum++;
                }
            }
            int tempstandingsstart=0;
            if(tempstandingsnum > 0){
                for(int i=0;i<tempstandingsnum;i++){
                    int tempindex=-1;
                    for(int j=tempstandingsstart;j<ui.dataTable.Length;j++){
                        if(ui.dataTable[j].name == "standings"){
                            tempindex = j;
                            break;
                        }
                    }
                    if((tempindex!=-1)&&(tempindex2!=-1)){
                        for(int t=0;t<ui.dataTable[tempindex].dataRow.Length;t++){
                            for(int j=0;j<ui.dataTable[tempindex2].dataRow.Length;j++){
                                if(ui.dataTable[tempindex].dataRow[t].intdata[0]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                                    ui.dataTable[tempindex].dataRow[t].intdata[4]=j;
                                    break;
                                }
                            }
                        }

                        // Moving the search start past the table just handled makes the next pass
                        // find the following standings table, not the same one again.
                        tempstandingsstart = tempindex + 1;
                    }
                }
            }





            //quarter final fixtures
            querystring = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score FROM matchschedule WHERE matchtype = 1 AND leagueID = " + ui.currLeagueID.ToString() +  " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY matchID;";
            // The playoff queries do not select crowd numbers, so intdata[13] and [14] stay 0 in
            // these rows.
            matchup = new ArrayList();
			matchup = ui.db.BasicQueryReturnArrayList(querystring);
            // Unlike the regular tables, each playoff table always claims the next slot and its
            // name, even when its query returns nothing, so lookups by name always succeed.
            // numrows 0, together with the zero-length dataRow left by the reset, then marks the
            // table as empty. miscbool ends true only when the table has rows and all of them are
            // played.
            datatableindex++;
            ui.dataTable[datatableindex].name = "quarterfinalfixtures";
            ui.dataTable[datatableindex].numrows = 0;
            ui.dataTable[datatableindex].miscbool = false;
			if(matchup.Count > 0){
                ui.dataTable[datatableindex].numrows = matchup.Count;
                ui.dataTable[datatableindex].selectedRow = 0;
                ui.dataTable[datatableindex].dataRow = new tableRow[ui.dataTable[datatableindex].numrows];
                ui.dataTable[datatableindex].miscbool = true;
                for(int j=0;j<matchup.Count;j++){
                    temparray1 = new ArrayList();
                    temparray1 = (ArrayList)matchup[j];
                    //intdata: 0=matchid, 1=hometeamid, 2=awayteamid, 3=roundnum, 4=hometeamdatatableindex, 5=awayteamdatatableindex, 6=played, 7=resultsvisible, 8=viewing, 9=fullsim, 10=dataimported, 11 = hometeam_score, 12 = awayteam_score
                    ui.dataTable[datatableindex].dataRow[j].intdata = new int[17];
                    ui.dataTable[datatableindex].dataRow[j].stringdata = new string[10];
                    for(int f=0;f<ui.dataTable[datatableindex].dataRow[j].stringdata.Length;f++){
                        ui.dataTable[datatableindex].dataRow[j].stringdata[f] = string.Empty;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[0] = Convert.ToInt32(temparray1[0].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[1] = Convert.ToInt32(temparray1[1].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[2] = Convert.ToInt32(temparray1[2].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[3] = Convert.ToInt32(temparray1[3].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[4] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[5] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[6] = Convert.ToInt32(temparray1[4].ToString());
                    // Any unplayed match clears miscbool. For the grand-final tables this flag
                    // shows the Advance to new Season button. For quarter and semi tables it
                    // enables the switch on the placeholder panels of the next stage.
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[6]==0){
                        ui.dataTable[datatableindex].miscbool=false;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[7] = Convert.ToInt32(temparray1[5].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[8] = Convert.ToInt32(temparray1[6].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[9] = Convert.ToInt32(temparray1[7].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[10] = Convert.ToInt32(temparray1[8].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[11] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[12] = -1;
                    bool tempplayed = false;
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1){
                        tempplayed = true;
                    }
                    // Same score-visibility rule as the regular fixtures: in a live game, scores
                    // appear only on the results state.
                    if(ui.isLiveGame){
                        tempplayed=false;
                        if((ui.currState == uiState.results)&&(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1)){   //set playoff results off on results tab only
                            tempplayed = true;
                            ui.dataTable[datatableindex].dataRow[j].intdata[7] = 1;
                        }
                    }
                    if(tempplayed){
                        ui.dataTable[datatableindex].dataRow[j].intdata[11] = Convert.ToInt32(temparray1[9].ToString());
                        ui.dataTable[datatableindex].dataRow[j].intdata[12] = Convert.ToInt32(temparray1[10].ToString());
                    }
                    // intdata[15] is the "already placed" marker. The bracket drawing resets and
                    // sets it on each call while it orders panels.
                    ui.dataTable[datatableindex].dataRow[j].intdata[15] = 0;
                    ui.dataTable[datatableindex].dataRow[j].intdata[16] = 0;    //0 = local file not downloaded, 1 = local file downloaded
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = string.Empty;
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = Application.dataPath + "/../";
                    // File path and name follow the same pattern as the regular fixtures, so
                    // playoff matches download and unpack the same way.
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = ui.dataTable[datatableindex].dataRow[j].stringdata[4] + "/custdata/engine/output/game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    ui.dataTable[datatableindex].dataRow[j].stringdata[5] = "game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    if(ui.isLiveGame){
                        if(File.Exists(ui.dataTable[datatableindex].dataRow[j].stringdata[4])){
                            ui.dataTable[datatableindex].dataRow[j].intdata[16] = 1;
                        }
                    }
                }
            }

            //finding the details for quarter final fixtures
            tempindex1=-1;
            tempindex2=-1;
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "quarterfinalfixtures"){
                    tempindex1 = d;
                    break;
                }
            }
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "teamdetials"){
                    tempindex2 = d;
                    break;
                }
            }
            if((tempindex1!=-1)&&(tempindex2!=-1)&&(ui.dataTable[tempindex1].numrows>0)){
                for(int i=0;i<ui.dataTable[tempindex1].dataRow.Length;i++){
                    bool tempidfound1 = false;
                    bool tempidfound2 = false;
                    for(int j=0;j<ui.dataTable[tempindex2].dataRow.Length;j++){
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[1]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound1 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[0] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[1] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];
                            ui.dataTable[tempindex1].dataRow[i].intdata[4] = j;
                        }
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[2]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound2 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[2] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[3] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];
                            ui.dataTable[tempindex1].dataRow[i].intdata[5] = j;
                        }
                        if((tempidfound1)&&(tempidfound2)){
                            break;
                        }
                    }

                }
            }


            //semi final fixtures
            querystring = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score FROM matchschedule WHERE matchtype = 2 AND leagueID = " + ui.currLeagueID.ToString() +  " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY matchID;";
            // Semi finals use matchtype 2, with the same layout, visibility rules and linking as
            // the quarter finals.
            matchup = new ArrayList();
			matchup = ui.db.BasicQueryReturnArrayList(querystring);
            datatableindex++;
            // This always claims the next slot, so its position is fixed relative to the
            // quarter-final table.
            ui.dataTable[datatableindex].name = "semifinalfixtures";
            ui.dataTable[datatableindex].numrows = 0;
            ui.dataTable[datatableindex].miscbool = false;
			if(matchup.Count > 0){
                ui.dataTable[datatableindex].numrows = matchup.Count;
                ui.dataTable[datatableindex].selectedRow = 0;
                ui.dataTable[datatableindex].dataRow = new tableRow[ui.dataTable[datatableindex].numrows];
                ui.dataTable[datatableindex].miscbool = true;
                for(int j=0;j<matchup.Count;j++){
                    temparray1 = new ArrayList();
                    temparray1 = (ArrayList)matchup[j];
                    //intdata: 0=matchid, 1=hometeamid, 2=awayteamid, 3=roundnum, 4=hometeamdatatableindex, 5=awayteamdatatableindex, 6=played, 7=resultsvisible, 8=viewing, 9=fullsim, 10=dataimported, 11 = hometeam_score, 12 = awayteam_score
                    ui.dataTable[datatableindex].dataRow[j].intdata = new int[17];
                    ui.dataTable[datatableindex].dataRow[j].stringdata = new string[10];
                    for(int f=0;f<ui.dataTable[datatableindex].dataRow[j].stringdata.Length;f++){
                        ui.dataTable[datatableindex].dataRow[j].stringdata[f] = string.Empty;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[0] = Convert.ToInt32(temparray1[0].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[1] = Convert.ToInt32(temparray1[1].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[2] = Convert.ToInt32(temparray1[2].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[3] = Convert.ToInt32(temparray1[3].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[4] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[5] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[6] = Convert.ToInt32(temparray1[4].ToString());
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[6]==0){
                        ui.dataTable[datatableindex].miscbool=false;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[7] = Convert.ToInt32(temparray1[5].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[8] = Convert.ToInt32(temparray1[6].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[9] = Convert.ToInt32(temparray1[7].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[10] = Convert.ToInt32(temparray1[8].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[11] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[12] = -1;
                    bool tempplayed = false;
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1){
                        tempplayed = true;
                    }
                    if(ui.isLiveGame){
                        tempplayed=false;
                        if((ui.currState == uiState.results)&&(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1)){   //set playoff results off on results tab only
                            tempplayed = true;
                            ui.dataTable[datatableindex].dataRow[j].intdata[7] = 1;
                        }
                    }
                    if(tempplayed){
                        ui.dataTable[datatableindex].dataRow[j].intdata[11] = Convert.ToInt32(temparray1[9].ToString());
                        ui.dataTable[datatableindex].dataRow[j].intdata[12] = Convert.ToInt32(temparray1[10].ToString());
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[15] = 0;
                    ui.dataTable[datatableindex].dataRow[j].intdata[16] = 0;    //0 = local file not downloaded, 1 = local file downloaded
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = string.Empty;
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = Application.dataPath + "/../";
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = ui.dataTable[datatableindex].dataRow[j].stringdata[4] + "/custdata/engine/output/game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    ui.dataTable[datatableindex].dataRow[j].stringdata[5] = "game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    if(ui.isLiveGame){
                        if(File.Exists(ui.dataTable[datatableindex].dataRow[j].stringdata[4])){
                            ui.dataTable[datatableindex].dataRow[j].intdata[16] = 1;
                        }
                    }
                }
            }

            //finding the details for semi final fixtures
            tempindex1=-1;
            tempindex2=-1;
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "semifinalfixtures"){
                    tempindex1 = d;
                    break;
                }
            }
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "teamdetials"){
                    tempindex2 = d;
                    break;
                }
            }
            // Links the semi-final teams to team details; without this their panels would have no
            // names or images.
            if((tempindex1!=-1)&&(tempindex2!=-1)&&(ui.dataTable[tempindex1].numrows>0)){
                for(int i=0;i<ui.dataTable[tempindex1].dataRow.Length;i++){
                    bool tempidfound1 = false;
                    bool tempidfound2 = false;
                    for(int j=0;j<ui.dataTable[tempindex2].dataRow.Length;j++){
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[1]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound1 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[0] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[1] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];
                            ui.dataTable[tempindex1].dataRow[i].intdata[4] = j;
                        }
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[2]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound2 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[2] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[3] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];
                            ui.dataTable[tempindex1].dataRow[i].intdata[5] = j;
                        }
                        if((tempidfound1)&&(tempidfound2)){
                            break;
                        }
                    }

                }
            }

            //grand final fixtures
            querystring = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score FROM matchschedule WHERE matchtype = 3 AND leagueID = " + ui.currLeagueID.ToString() +  " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY matchID;";
            // The grand final uses matchtype 3. The draw part reads only its row 0.
            matchup = new ArrayList();
			matchup = ui.db.BasicQueryReturnArrayList(querystring);
            datatableindex++;
            // An empty grand-final table leaves miscbool false, so no Advance to new Season button
            // appears until a grand final exists and is played.
            ui.dataTable[datatableindex].name = "grandfinalfixtures";
            ui.dataTable[datatableindex].numrows = 0;
            ui.dataTable[datatableindex].miscbool = false;
			if(matchup.Count > 0){
                ui.dataTable[datatableindex].numrows = matchup.Count;
                ui.dataTable[datatableindex].selectedRow = 0;
                ui.dataTable[datatableindex].dataRow = new tableRow[ui.dataTable[datatableindex].numrows];
                ui.dataTable[datatableindex].miscbool = true;
                for(int j=0;j<matchup.Count;j++){
                    temparray1 = new ArrayList();
                    temparray1 = (ArrayList)matchup[j];
                    //intdata: 0=matchid, 1=hometeamid, 2=awayteamid, 3=roundnum, 4=hometeamdatatableindex, 5=awayteamdatatableindex, 6=played, 7=resultsvisible, 8=viewing, 9=fullsim, 10=dataimported, 11 = hometeam_score, 12 = awayteam_score
                    ui.dataTable[datatableindex].dataRow[j].intdata = new int[17];
                    ui.dataTable[datatableindex].dataRow[j].stringdata = new string[10];
                    for(int f=0;f<ui.dataTable[datatableindex].dataRow[j].stringdata.Length;f++){
                        ui.dataTable[datatableindex].dataRow[j].stringdata[f] = string.Empty;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[0] = Convert.ToInt32(temparray1[0].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[1] = Convert.ToInt32(temparray1[1].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[2] = Convert.ToInt32(temparray1[2].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[3] = Convert.ToInt32(temparray1[3].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[4] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[5] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[6] = Convert.ToInt32(temparray1[4].ToString());
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[6]==0){
                        ui.dataTable[datatableindex].miscbool=false;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[7] = Convert.ToInt32(temparray1[5].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[8] = Convert.ToInt32(temparray1[6].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[9] = Convert.ToInt32(temparray1[7].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[10] = Convert.ToInt32(temparray1[8].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[11] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[12] = -1;
                    bool tempplayed = false;
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1){
                        tempplayed = true;
                    }
                    if(ui.isLiveGame){
                        tempplayed=false;
                        if((ui.currState == uiState.results)&&(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1)){   //set playoff results off on results tab only
                            tempplayed = true;
                            ui.dataTable[datatableindex].dataRow[j].intdata[7] = 1;
                        }
                    }
                    if(tempplayed){
                        ui.dataTable[datatableindex].dataRow[j].intdata[11] = Convert.ToInt32(temparray1[9].ToString());
                        ui.dataTable[datatableindex].dataRow[j].intdata[12] = Convert.ToInt32(temparray1[10].ToString());
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[15] = 0;
                    ui.dataTable[datatableindex].dataRow[j].intdata[16] = 0;    //0 = local file not downloaded, 1 = local file downloaded
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = string.Empty;
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = Application.dataPath + "/../";
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = ui.dataTable[datatableindex].dataRow[j].stringdata[4] + "/custdata/engine/output/game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    ui.dataTable[datatableindex].dataRow[j].stringdata[5] = "game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    if(ui.isLiveGame){
                        if(File.Exists(ui.dataTable[datatableindex].dataRow[j].stringdata[4])){
                            ui.dataTable[datatableindex].dataRow[j].intdata[16] = 1;
                        }
                    }
                }
            }

            //finding the details for grand final fixtures
            tempindex1=-1;
            tempindex2=-1;
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "grandfinalfixtures"){
                    tempindex1 = d;
                    break;
                }
            }
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "teamdetials"){
                    tempindex2 = d;
                    break;
                }
            }
            if((tempindex1!=-1)&&(tempindex2!=-1)&&(ui.dataTable[tempindex1].numrows>0)){
                for(int i=0;i<ui.dataTable[tempindex1].dataRow.Length;i++){
                    bool tempidfound1 = false;
                    bool tempidfound2 = false;
                    for(int j=0;j<ui.dataTable[tempindex2].dataRow.Length;j++){
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[1]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound1 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[0] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[1] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];
                            ui.dataTable[tempindex1].dataRow[i].intdata[4] = j;
                        }
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[2]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound2 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[2] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[3] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];
                            ui.dataTable[tempindex1].dataRow[i].intdata[5] = j;
                        }
                        if((tempidfound1)&&(tempidfound2)){
                            break;
                        }
                    }

                }
            }




            //quarter final fixtures grand championship
            querystring = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score FROM matchschedule WHERE matchtype = 1 AND leagueID = 0 AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY matchID;";
            // The Grand Championship tables query leagueID 0 for the current season whatever
            // ui.currLeagueID is, so every league's page shows the same knockout. Their teams come
            // from other leagues and are present in team details only through the currseas_titles
            // condition above.
            matchup = new ArrayList();
			matchup = ui.db.BasicQueryReturnArrayList(querystring);
            datatableindex++;
            // The GrandChamps names keep these tables apart from the league's own playoff tables
            // in name lookups.
            ui.dataTable[datatableindex].name = "quarterfinalfixturesGrandChamps";
            ui.dataTable[datatableindex].numrows = 0;
            ui.dataTable[datatableindex].miscbool = false;
			if(matchup.Count > 0){
                ui.dataTable[datatableindex].numrows = matchup.Count;
                ui.dataTable[datatableindex].selectedRow = 0;
                ui.dataTable[datatableindex].dataRow = new tableRow[ui.dataTable[datatableindex].numrows];
                ui.dataTable[datatableindex].miscbool = true;
                for(int j=0;j<matchup.Count;j++){
                    temparray1 = new ArrayList();
                    temparray1 = (ArrayList)matchup[j];
                    //intdata: 0=matchid, 1=hometeamid, 2=awayteamid, 3=roundnum, 4=hometeamdatatableindex, 5=awayteamdatatableindex, 6=played, 7=resultsvisible, 8=viewing, 9=fullsim, 10=dataimported, 11 = hometeam_score, 12 = awayteam_score
                    ui.dataTable[datatableindex].dataRow[j].intdata = new int[17];
                    ui.dataTable[datatableindex].dataRow[j].stringdata = new string[10];
                    for(int f=0;f<ui.dataTable[datatableindex].dataRow[j].stringdata.Length;f++){
                        ui.dataTable[datatableindex].dataRow[j].stringdata[f] = string.Empty;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[0] = Convert.ToInt32(temparray1[0].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[1] = Convert.ToInt32(temparray1[1].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[2] = Convert.ToInt32(temparray1[2].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[3] = Convert.ToInt32(temparray1[3].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[4] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[5] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[6] = Convert.ToInt32(temparray1[4].ToString());
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[6]==0){
                        ui.dataTable[datatableindex].miscbool=false;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[7] = Convert.ToInt32(temparray1[5].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[8] = Convert.ToInt32(temparray1[6].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[9] = Convert.ToInt32(temparray1[7].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[10] = Convert.ToInt32(temparray1[8].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[11] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[12] = -1;
                    bool tempplayed = false;
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1){
                        tempplayed = true;
                    }
                    if(ui.isLiveGame){
                        tempplayed=false;
                        if((ui.currState == uiState.results)&&(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1)){   //set playoff results off on results tab only
                            tempplayed = true;
                            ui.dataTable[datatableindex].dataRow[j].intdata[7] = 1;
                        }
                    }
                    if(tempplayed){
                        ui.dataTable[datatableindex].dataRow[j].intdata[11] = Convert.ToInt32(temparray1[9].ToString());
                        ui.dataTable[datatableindex].dataRow[j].intdata[12] = Convert.ToInt32(temparray1[10].ToString());
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[15] = 0;
                    ui.dataTable[datatableindex].dataRow[j].intdata[16] = 0;    //0 = local file not downloaded, 1 = local file downloaded
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = string.Empty;
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = Application.dataPath + "/../";
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = ui.dataTable[datatableindex].dataRow[j].stringdata[4] + "/custdata/engine/output/game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    ui.dataTable[datatableindex].dataRow[j].stringdata[5] = "game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    if(ui.isLiveGame){
                        if(File.Exists(ui.dataTable[datatableindex].dataRow[j].stringdata[4])){
                            ui.dataTable[datatableindex].dataRow[j].intdata[16] = 1;
                        }
                    }
                }
            }

            //finding the details for quarter final fixtures grand championship
            tempindex1=-1;
            tempindex2=-1;
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "quarterfinalfixturesGrandChamps"){
                    tempindex1 = d;
                    break;
                }
            }
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "teamdetials"){
                    tempindex2 = d;
                    break;
                }
            }
            // A Grand Championship team without a team-detail row keeps index −1 here.
            if((tempindex1!=-1)&&(tempindex2!=-1)&&(ui.dataTable[tempindex1].numrows>0)){
                for(int i=0;i<ui.dataTable[tempindex1].dataRow.Length;i++){
                    bool tempidfound1 = false;
                    bool tempidfound2 = false;
                    for(int j=0;j<ui.dataTable[tempindex2].dataRow.Length;j++){
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[1]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound1 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[0] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[1] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];
                            ui.dataTable[tempindex1].dataRow[i].intdata[4] = j;
                        }
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[2]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound2 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[2] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[3] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];
                            ui.dataTable[tempindex1].dataRow[i].intdata[5] = j;
                        }
                        if((tempidfound1)&&(tempidfound2)){
                            break;
                        }
                    }
                }
            }


            //semi final fixtures grand champ
            querystring = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score FROM matchschedule WHERE matchtype = 2 AND leagueID = 0 AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY matchID;";
            // Grand Championship semi finals, matchtype 2 under leagueID 0.
            matchup = new ArrayList();
			matchup = ui.db.BasicQueryReturnArrayList(querystring);
            datatableindex++;
            ui.dataTable[datatableindex].name = "semifinalfixturesGrandChamps";
            ui.dataTable[datatableindex].numrows = 0;
            ui.dataTable[datatableindex].miscbool = false;
			if(matchup.Count > 0){
                ui.dataTable[datatableindex].numrows = matchup.Count;
                ui.dataTable[datatableindex].selectedRow = 0;
                ui.dataTable[datatableindex].dataRow = new tableRow[ui.dataTable[datatableindex].numrows];
                ui.dataTable[datatableindex].miscbool = true;
                for(int j=0;j<matchup.Count;j++){
                    temparray1 = new ArrayList();
                    temparray1 = (ArrayList)matchup[j];
                    //intdata: 0=matchid, 1=hometeamid, 2=awayteamid, 3=roundnum, 4=hometeamdatatableindex, 5=awayteamdatatableindex, 6=played, 7=resultsvisible, 8=viewing, 9=fullsim, 10=dataimported, 11 = hometeam_score, 12 = awayteam_score
                    ui.dataTable[datatableindex].dataRow[j].intdata = new int[17];
                    ui.dataTable[datatableindex].dataRow[j].stringdata = new string[10];
                    for(int f=0;f<ui.dataTable[datatableindex].dataRow[j].stringdata.Length;f++){
                        ui.dataTable[datatableindex].dataRow[j].stringdata[f] = string.Empty;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[0] = Convert.ToInt32(temparray1[0].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[1] = Convert.ToInt32(temparray1[1].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[2] = Convert.ToInt32(temparray1[2].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[3] = Convert.ToInt32(temparray1[3].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[4] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[5] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[6] = Convert.ToInt32(temparray1[4].ToString());
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[6]==0){
                        ui.dataTable[datatableindex].miscbool=false;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[7] = Convert.ToInt32(temparray1[5].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[8] = Convert.ToInt32(temparray1[6].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[9] = Convert.ToInt32(temparray1[7].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[10] = Convert.ToInt32(temparray1[8].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[11] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[12] = -1;
                    bool tempplayed = false;
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1){
                        tempplayed = true;
                    }
                    if(ui.isLiveGame){
                        tempplayed=false;
                        if((ui.currState == uiState.results)&&(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1)){   //set playoff results off on results tab only
                            tempplayed = true;
                            ui.dataTable[datatableindex].dataRow[j].intdata[7] = 1;
                        }
                    }
                    if(tempplayed){
                        ui.dataTable[datatableindex].dataRow[j].intdata[11] = Convert.ToInt32(temparray1[9].ToString());
                        ui.dataTable[datatableindex].dataRow[j].intdata[12] = Convert.ToInt32(temparray1[10].ToString());
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[15] = 0;
                    ui.dataTable[datatableindex].dataRow[j].intdata[16] = 0;    //0 = local file not downloaded, 1 = local file downloaded
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = string.Empty;
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = Application.dataPath + "/../";
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = ui.dataTable[datatableindex].dataRow[j].stringdata[4] + "/custdata/engine/output/game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    ui.dataTable[datatableindex].dataRow[j].stringdata[5] = "game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    if(ui.isLiveGame){
                        if(File.Exists(ui.dataTable[datatableindex].dataRow[j].stringdata[4])){
                            ui.dataTable[datatableindex].dataRow[j].intdata[16] = 1;
                        }
                    }
                }
            }

            //finding the details for semi final fixtures grand champ
            tempindex1=-1;
            tempindex2=-1;
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "semifinalfixturesGrandChamps"){
                    tempindex1 = d;
                    break;
                }
            }
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "teamdetials"){
                    tempindex2 = d;
                    break;
                }
            }
            if((tempindex1!=-1)&&(tempindex2!=-1)&&(ui.dataTable[tempindex1].numrows>0)){
                for(int i=0;i<ui.dataTable[tempindex1].dataRow.Length;i++){
                    bool tempidfound1 = false;
                    bool tempidfound2 = false;
                    for(int j=0;j<ui.dataTable[tempindex2].dataRow.Length;j++){
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[1]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound1 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[0] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[1] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];
                            ui.dataTable[tempindex1].dataRow[i].intdata[4] = j;
                        }
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[2]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound2 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[2] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[3] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];
                            ui.dataTable[tempindex1].dataRow[i].intdata[5] = j;
                        }
                        if((tempidfound1)&&(tempidfound2)){
                            break;
                        }
                    }

                }
            }


            //grand final fixtures grand champ
            querystring = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score FROM matchschedule WHERE matchtype = 3 AND leagueID = 0 AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY matchID;";
            // Grand Championship grand final, matchtype 3 under leagueID 0; its miscbool controls
            // the new-season button in that bracket.
            matchup = new ArrayList();
			matchup = ui.db.BasicQueryReturnArrayList(querystring);
            datatableindex++;
            ui.dataTable[datatableindex].name = "grandfinalfixturesGrandChamps";
            ui.dataTable[datatableindex].numrows = 0;
            ui.dataTable[datatableindex].miscbool = false;
			if(matchup.Count > 0){
                ui.dataTable[datatableindex].numrows = matchup.Count;
                ui.dataTable[datatableindex].selectedRow = 0;
                ui.dataTable[datatableindex].dataRow = new tableRow[ui.dataTable[datatableindex].numrows];
                ui.dataTable[datatableindex].miscbool = true;
                for(int j=0;j<matchup.Count;j++){
                    temparray1 = new ArrayList();
                    temparray1 = (ArrayList)matchup[j];
                    //intdata: 0=matchid, 1=hometeamid, 2=awayteamid, 3=roundnum, 4=hometeamdatatableindex, 5=awayteamdatatableindex, 6=played, 7=resultsvisible, 8=viewing, 9=fullsim, 10=dataimported, 11 = hometeam_score, 12 = awayteam_score
                    ui.dataTable[datatableindex].dataRow[j].intdata = new int[17];
                    ui.dataTable[datatableindex].dataRow[j].stringdata = new string[10];
                    for(int f=0;f<ui.dataTable[datatableindex].dataRow[j].stringdata.Length;f++){
                        ui.dataTable[datatableindex].dataRow[j].stringdata[f] = string.Empty;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[0] = Convert.ToInt32(temparray1[0].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[1] = Convert.ToInt32(temparray1[1].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[2] = Convert.ToInt32(temparray1[2].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[3] = Convert.ToInt32(temparray1[3].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[4] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[5] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[6] = Convert.ToInt32(temparray1[4].ToString());
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[6]==0){
                        ui.dataTable[datatableindex].miscbool=false;
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[7] = Convert.ToInt32(temparray1[5].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[8] = Convert.ToInt32(temparray1[6].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[9] = Convert.ToInt32(temparray1[7].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[10] = Convert.ToInt32(temparray1[8].ToString());
                    ui.dataTable[datatableindex].dataRow[j].intdata[11] = -1;
                    ui.dataTable[datatableindex].dataRow[j].intdata[12] = -1;
                    bool tempplayed = false;
                    if(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1){
                        tempplayed = true;
                    }
                    if(ui.isLiveGame){
                        tempplayed=false;
                        if((ui.currState == uiState.results)&&(ui.dataTable[datatableindex].dataRow[j].intdata[6]==1)){   //set playoff results off on results tab only
                            tempplayed = true;
                            ui.dataTable[datatableindex].dataRow[j].intdata[7] = 1;
                        }
                    }
                    if(tempplayed){
                        ui.dataTable[datatableindex].dataRow[j].intdata[11] = Convert.ToInt32(temparray1[9].ToString());
                        ui.dataTable[datatableindex].dataRow[j].intdata[12] = Convert.ToInt32(temparray1[10].ToString());
                    }
                    ui.dataTable[datatableindex].dataRow[j].intdata[15] = 0;
                    ui.dataTable[datatableindex].dataRow[j].intdata[16] = 0;    //0 = local file not downloaded, 1 = local file downloaded
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = string.Empty;
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = Application.dataPath + "/../";
                    ui.dataTable[datatableindex].dataRow[j].stringdata[4] = ui.dataTable[datatableindex].dataRow[j].stringdata[4] + "/custdata/engine/output/game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    ui.dataTable[datatableindex].dataRow[j].stringdata[5] = "game_"+gameID.ToString()+"-"+ui.dataTable[datatableindex].dataRow[j].intdata[0].ToString()+"comp";
                    if(ui.isLiveGame){
                        if(File.Exists(ui.dataTable[datatableindex].dataRow[j].stringdata[4])){
                            ui.dataTable[datatableindex].dataRow[j].intdata[16] = 1;
                        }
                    }
                }
            }

            //finding the details for grand final fixtures grand champ
            tempindex1=-1;
            tempindex2=-1;
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "grandfinalfixturesGrandChamps"){
                    tempindex1 = d;
                    break;
                }
            }
            for(int d=0;d<ui.dataTable.Length;d++){
                if(ui.dataTable[d].name == "teamdetials"){
                    tempindex2 = d;
                    break;
                }
            }
            if((tempindex1!=-1)&&(tempindex2!=-1)&&(ui.dataTable[tempindex1].numrows>0)){
                for(int i=0;i<ui.dataTable[tempindex1].dataRow.Length;i++){
                    bool tempidfound1 = false;
                    bool tempidfound2 = false;
                    for(int j=0;j<ui.dataTable[tempindex2].dataRow.Length;j++){
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[1]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound1 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[0] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[1] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];
                            ui.dataTable[tempindex1].dataRow[i].intdata[4] = j;
                        }
                        if(ui.dataTable[tempindex1].dataRow[i].intdata[2]==ui.dataTable[tempindex2].dataRow[j].intdata[0]){
                            tempidfound2 = true;
                            ui.dataTable[tempindex1].dataRow[i].stringdata[2] = ui.dataTable[tempindex2].dataRow[j].stringdata[0];
                            ui.dataTable[tempindex1].dataRow[i].stringdata[3] = ui.dataTable[tempindex2].dataRow[j].stringdata[1];
                            ui.dataTable[tempindex1].dataRow[i].intdata[5] = j;
                        }
                        if((tempidfound1)&&(tempidfound2)){
                            break;
                        }
                    }

                }
            }



            //league leaders
            for(int d=0;d<ui.dataTable.Length;d++){
                // The team-detail table is found again. If it is missing, tempindex2 keeps its
                // earlier value.
                if(ui.dataTable[d].name == "teamdetials"){
                    tempindex2 = d;
                    break;
                }
            }
            // Ranks every team of the league across all divisions with the standings sort, then
            // writes rank i+1 into team details as an ordinal string (stringdata[4]) and as a
            // number (intdata[4]). Nothing is written while currRoundNum is 1 or less, so
            // positions appear only after the first round, and until then intdata[4] stays −1.
            querystring = "SELECT teamid FROM teams WHERE leagueID = " + ui.currLeagueID.ToString() + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
            matchup = new ArrayList();
            matchup = ui.db.BasicQueryReturnArrayList(querystring);
            if(matchup.Count > 0){
                for(int i=0;i<matchup.Count;i++){
                     temparray1 = new ArrayList();
                     temparray1 = (ArrayList)matchup[i];
                     int tempteamID = Convert.ToInt32(temparray1[0].ToString());
                     // The suffix comes from the last digit: 1, 2 and 3 give st, nd and rd unless
                     // the tens digit is 1, which gives th. Examples: 1st, 2nd, 3rd, 4th, 11th,
                     // 12th, 13th, 21st, 22nd, 112th.
                     string tempstring1 = (i+1).ToString();
                     string suffixstring = "th";
                     if(ui.currRoundNum > 1){
                         if(tempstring1[tempstring1.Length-1] == '1'){
                             suffixstring = "st";
                             if((tempstring1.Length > 1)&&(tempstring1[tempstring1.Length-2] == '1')){
                                 suffixstring = "th";
                             }
                         }
                         if(tempstring1[tempstring1.Length-1] == '2'){
                             suffixstring = "nd";
                             if((tempstring1.Length > 1)&&(tempstring1[tempstring1.Length-2] == '1')){
                                 suffixstring = "th";
                             }
                         }
                         if(tempstring1[tempstring1.Length-1] == '3'){
                             suffixstring = "rd";
                             if((tempstring1.Length > 1)&&(tempstring1[tempstring1.Length-2] == '1')){
                                 suffixstring = "th";
                             }
                         }
                         tempstring1 = tempstring1 + suffixstring;
                         // Linear search by teamid. Teams from other leagues in team details are
                         // not in this ranking and keep −1.
                         for(int t=0;t<ui.dataTable[tempindex2].numrows;t++){
                             if(ui.dataTable[tempindex2].dataRow[t].intdata[0]==tempteamID){
                                 ui.dataTable[tempindex2].dataRow[t].stringdata[4] = tempstring1;
                                 ui.dataTable[tempindex2].dataRow[t].intdata[4] = i+1;
                                 break;
                             }
                         }
                     }
                }
            }





            // Offline only: played but not yet imported current-round matches open popup 17, once,
            // during the rebuild.
            if(!ui.isLiveGame){
                querystring = "SELECT matchID FROM matchschedule WHERE leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " AND roundnum = " + ui.currRoundNum.ToString() + " AND played = 1 AND dataimported = 0 ORDER BY matchID;";
                matchup = new ArrayList();
                matchup = ui.db.BasicQueryReturnArrayList(querystring);
                if(matchup.Count > 0){
                    ui.popupDialogueEnabled = true;
                    ui.initialisePopUp = true;
                    ui.popupID = 17;
                    ui.uiCountUpTimer = 0.0f;
                }
            }



            // In a live game, viewing a league other than ui.GRMuserLeagueID restricts the stats
            // popup to team stats.
            ui.statsPopupTeamStatsOnly = false;
            if((ui.isLiveGame)&&(ui.currLeagueID != ui.GRMuserLeagueID)){
                ui.statsPopupTeamStatsOnly=true;
            }

            // The match-of-the-week ID is read only in live games. Offline it stays −1, so the
            // lookup below normally finds no row, and the league ID stays −1 too.
            ui.matchoftheweekmatchid=-1;
            if(ui.isLiveGame){
                querystring = "SELECT matchoftheweekmatchid, gameid FROM franchisedetials;";
                matchup = new ArrayList();
                matchup = ui.db.BasicQueryReturnArrayList(querystring);
                if(matchup.Count > 0){
                    temparray1 = new ArrayList();
                    temparray1 = (ArrayList)matchup[0];
                    ui.matchoftheweekmatchid = Convert.ToInt32(temparray1[0].ToString());
                    ui.matchoftheweekgameid = Convert.ToInt32(temparray1[1].ToString());
                    Debug.Log("match of the week id is "+ui.matchoftheweekmatchid);
                }
            }
            ui.matchoftheweekleagueid=-1;
            // Finds which league the match of the week belongs to, from its schedule row.
            querystring = "SELECT leagueID FROM matchschedule WHERE matchID = " + ui.matchoftheweekmatchid.ToString() + ";";
            matchup = new ArrayList();
            matchup = ui.db.BasicQueryReturnArrayList(querystring);
            if(matchup.Count > 0){
                temparray1 = new ArrayList();
                temparray1 = (ArrayList)matchup[0];
                ui.matchoftheweekleagueid = Convert.ToInt32(temparray1[0].ToString());
            }



            // A forced collection after the rebuild reclaims the temporary ArrayLists, strings and
            // dropped textures in one go.
            GC.Collect();

        }


        // From here the code runs on every call. In a live game, downloads and watching of
        // current-round matches open once the countdown reaches zero. Only the rebuild resets the
        // flag, so it stays true afterwards.
        if(ui.isLiveGame && (ui.minutesToGamesAvailable <= 0)){
           ui.liveGameCurrRoundMatchesAvailForDownload = true;
        }

        // Slots are looked up by name on every call, because their positions depend on how many
        // divisions had standings. Each index is −1 when its table is missing.
        int tempteamdetailsindex=-1;
        for(int d=0;d<ui.dataTable.Length;d++){
            if(ui.dataTable[d].name == "teamdetials"){
                tempteamdetailsindex = d;
                break;
            }
        }
        int tempfixturesleagueindex=-1;
        for(int d=0;d<ui.dataTable.Length;d++){
            if(ui.dataTable[d].name == "fixtures"){
                tempfixturesleagueindex = d;
                break;
            }
        }
        int tempquarterfinalfixturesindex=-1;
        for(int d=0;d<ui.dataTable.Length;d++){
            if(ui.dataTable[d].name == "quarterfinalfixtures"){
                tempquarterfinalfixturesindex = d;
                break;
            }
        }
        int tempsemifinalfixturesindex=-1;
        for(int d=0;d<ui.dataTable.Length;d++){
            if(ui.dataTable[d].name == "semifinalfixtures"){
                tempsemifinalfixturesindex = d;
                break;
            }
        }
        int tempgrandfinalfixturesindex=-1;
        for(int d=0;d<ui.dataTable.Length;d++){
            if(ui.dataTable[d].name == "grandfinalfixtures"){
                tempgrandfinalfixturesindex = d;
                break;
            }
        }
        int tempquarterfinalfixturesCindex=-1;
        for(int d=0;d<ui.dataTable.Length;d++){
            if(ui.dataTable[d].name == "quarterfinalfixturesGrandChamps"){
                tempquarterfinalfixturesCindex = d;
                break;
            }
        }
        int tempsemifinalfixturesCindex=-1;
        for(int d=0;d<ui.dataTable.Length;d++){
            if(ui.dataTable[d].name == "semifinalfixturesGrandChamps"){
                tempsemifinalfixturesCindex = d;
                break;
            }
        }
        int tempgrandfinalfixturesCindex=-1;
        for(int d=0;d<ui.dataTable.Length;d++){
            if(ui.dataTable[d].name == "grandfinalfixturesGrandChamps"){
                tempgrandfinalfixturesCindex = d;
                break;
            }
        }
        int templeaguedetails=-1;
        for(int d=0;d<ui.dataTable.Length;d++){
            if(ui.dataTable[d].name == "leaguedetials"){
                templeaguedetails = d;
                break;
            }
        }



        // When this flag is set, the fixture whose ID is ui.GRMliveLastDownloadMatchID (recorded
        // by the Download button) is found, and its downloaded flag is set if the file now exists,
        // which turns its button into Watch match. The flag is cleared first, so the check runs
        // once per request.
        if(ui.GRMliveForceDownloadMatchStatusUpdate){
            ui.GRMliveForceDownloadMatchStatusUpdate=false;

            //regular season
            int temptableindex=-1;
            // Regular-season fixtures are searched first; the playoff tables follow below with
            // their own search.
            int roundindex=-1;
            if(tempfixturesleagueindex>-1){
                for(int i=0;i<ui.dataTable[tempfixturesleagueindex].numrows;i++){
                    if(ui.dataTable[tempfixturesleagueindex].dataRow[i].intdata[0]==ui.GRMliveLastDownloadMatchID){
                        temptableindex = tempfixturesleagueindex;
                        roundindex=i;
                        break;
                    }
                }
            }
            if((temptableindex!=-1)&&(roundindex!=-1)){
                string tempstring = string.Empty;
                tempstring = Application.dataPath + "/../";
                // The path is rebuilt from the bare name in stringdata[5], which gives the same
                // path as stringdata[4].
                tempstring = tempstring + "/custdata/engine/output/" + ui.dataTable[temptableindex].dataRow[roundindex].stringdata[5];
                Debug.Log("ok");
                Debug.Log(tempstring);

                if(File.Exists(tempstring)){
                    ui.dataTable[temptableindex].dataRow[roundindex].intdata[16] = 1;
                }

            }




            //playoffs
            temptableindex=-1;
            roundindex=-1;
            if(tempquarterfinalfixturesindex>-1){
                for(int i=0;i<ui.dataTable[tempquarterfinalfixturesindex].numrows;i++){
                    if(ui.dataTable[tempquarterfinalfixturesindex].dataRow[i].intdata[0]==ui.GRMliveLastDownloadMatchID){
                        temptableindex = tempquarterfinalfixturesindex;
                        roundindex=i;
                        break;
                    }
                }
            }
            if(tempsemifinalfixturesindex>-1){
                for(int i=0;i<ui.dataTable[tempsemifinalfixturesindex].numrows;i++){
                    if(ui.dataTable[tempsemifinalfixturesindex].dataRow[i].intdata[0]==ui.GRMliveLastDownloadMatchID){
                        temptableindex = tempsemifinalfixturesindex;
                        roundindex=i;
                        break;
                    }
                }
            }
            if(tempgrandfinalfixturesindex>-1){
                for(int i=0;i<ui.dataTable[tempgrandfinalfixturesindex].numrows;i++){
                    if(ui.dataTable[tempgrandfinalfixturesindex].dataRow[i].intdata[0]==ui.GRMliveLastDownloadMatchID){
                        temptableindex = tempgrandfinalfixturesindex;
                        roundindex=i;
                        break;
                    }
                }
            }
            if(tempquarterfinalfixturesCindex>-1){
                for(int i=0;i<ui.dataTable[tempquarterfinalfixturesCindex].numrows;i++){
                    if(ui.dataTable[tempquarterfinalfixturesCindex].dataRow[i].intdata[0]==ui.GRMliveLastDownloadMatchID){
                        temptableindex = tempquarterfinalfixturesCindex;
                        roundindex=i;
                        break;
                    }
                }
            }
            if(tempsemifinalfixturesCindex>-1){
                for(int i=0;i<ui.dataTable[tempsemifinalfixturesCindex].numrows;i++){
                    if(ui.dataTable[tempsemifinalfixturesCindex].dataRow[i].intdata[0]==ui.GRMliveLastDownloadMatchID){
                        temptableindex = tempsemifinalfixturesCindex;
                        roundindex=i;
                        break;
                    }
                }
            }
            if(tempgrandfinalfixturesCindex>-1){
                for(int i=0;i<ui.dataTable[tempgrandfinalfixturesCindex].numrows;i++){
                    if(ui.dataTable[tempgrandfinalfixturesCindex].dataRow[i].intdata[0]==ui.GRMliveLastDownloadMatchID){
                        temptableindex = tempgrandfinalfixturesCindex;
                        roundindex=i;
                        break;
                    }
                }
            }

            if((temptableindex!=-1)&&(roundindex!=-1)){

                string tempstring = string.Empty;
                tempstring = Application.dataPath + "/../";
                tempstring = tempstring + "/custdata/engine/output/" + ui.dataTable[temptableindex].dataRow[roundindex].stringdata[5];
                Debug.Log("ok");
                Debug.Log(tempstring);

                if(File.Exists(tempstring)){
                    ui.dataTable[temptableindex].dataRow[roundindex].intdata[16] = 1;
                }

            }


        }


        // Drawing starts with the full background, then bgTex1 at native size, centred on the UI
        // rect at the top. A UI 1024 wide at x 0 with a texture 800 wide places it at x 112.
        GUI.DrawTexture(ui.bgImageRect, bgImageInGame);

        Rect tempbgrect;
        tempbgrect = new Rect();
        tempbgrect.width = bgTex1.width;
        tempbgrect.height = bgTex1.height;
        tempbgrect.x = ui.uiRect.x + 0.5f * ui.uiRect.width - 0.5f * tempbgrect.width;

        tempbgrect.y = 0f;
        GUI.DrawTexture(tempbgrect, bgTex1);

        Rect tempvisrect = ui.uiRect;
        // The visible area runs from the UI rect's x out to ui_design_width.
        tempvisrect.width = ui_design_width - ui.uiRect.x;



        // Everything up to EndScrollView is in content coordinates. The content rect's height
        // comes from the previous call's measurement at the end of this method, so a change in
        // page length takes effect on the following call.
        ui.scrollViewVector = GUI.BeginScrollView(tempvisrect, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");


        // ui.tempsingle carries the running y: each Draw helper takes the y to start at and
        // returns the y just below what it drew.
        ui.tempsingle = DrawGameMenus(0f);
        ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);


        // The title uses slot 0's league name and the season number, which is why the
        // league-details table must always be in slot 0.
        ui.tempsingle = DrawPageTitleHeader(ui.tempsingle, ref iconsTex[9], true, getLocalisedString("Home"), ref iconsTex[1], false, ui.dataTable[0].dataRow[0].stringdata[0]+" - "+getLocalisedString("Standings & Fixtures"), getLocalisedString("Season")+" "+ui.currSeasonNum.ToString(), 1, true, false);

        
        ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);


        DrawMenuShine();
        // The working area is two 1024-square textures stacked from the current y. Later sections
        // draw on top of them, starting at ui.temprect.y.
        ui.temprect.y = ui.tempsingle;
        ui.temprect.x = ui.uiRect.x;
        ui.temprect.height = 1024f;
        ui.temprect.width = ui.temprect.height;
        GUI.DrawTexture(ui.temprect, workingAreaImage);
        ui.temprect2 = ui.temprect;
        ui.temprect2.y = ui.temprect2.y + ui.temprect.height;
        GUI.DrawTexture(ui.temprect2, workingAreaImage);
        

        // In a live game's home state the brackets and standings are skipped and only the fixtures
        // are drawn. The results state and offline games show everything.
        bool tempoktodrawleaguestuff=true;
        if((ui.currState == uiState.home)&&(ui.isLiveGame)){
            tempoktodrawleaguestuff=false;
        }

        if(tempoktodrawleaguestuff){

            // The Grand Championship bracket is drawn when its quarter-final or semi-final table
            // has rows; a grand final on its own does not trigger it. The block takes 285 pixels,
            // starting with a 35-pixel title strip that has a red bottom line.
            bool tempokdrawgrandfinals=false;
            if((tempquarterfinalfixturesCindex!=-1) && (ui.dataTable[tempquarterfinalfixturesCindex].numrows > 0)){
                tempokdrawgrandfinals = true;
            }
            if((tempsemifinalfixturesCindex!=-1) && (ui.dataTable[tempsemifinalfixturesCindex].numrows > 0)){
                tempokdrawgrandfinals = true;
            }
            if(tempokdrawgrandfinals){

                Rect tempactionrect = ui.temprect;
                tempactionrect.height = 285;
                Rect templabelrect = tempactionrect;
                ui.tempstring = getLocalisedString("Grand Championship Knockout");
                templabelrect.height = 35;
                templabelrect.width = ui.uiRect.width;
                templabelrect.x = ui.uiRect.x;
                GUI.DrawTexture(templabelrect, genTex15);
                Rect tempborderrect = templabelrect;
                tempborderrect.height = 1;
                tempborderrect.y = templabelrect.y + templabelrect.height - tempborderrect.height;
                GUI.DrawTexture(tempborderrect, redTex);

                templabelrect.x = templabelrect.x + 10;
                templabelrect.width = 400;
                GUI.Label(templabelrect, ui.tempstring, "customStyle6");

                //reset competition button
                if(ui.dataTable[tempgrandfinalfixturesCindex].miscbool){ //this is grand final row
                    // The Advance to new Season button appears in the title strip only when every
                    // Grand Championship grand-final match is played, in an offline game, on the
                    // user's league, with multiple seasons allowed. GUI.Button is last in the &&
                    // chain, so it is neither drawn nor clicked unless the other conditions hold.
                    tempborderrect = templabelrect;
                    tempborderrect.height = 15.5f;
                    tempborderrect.width = 162.5f;
                    // The button is centred horizontally in the UI rect and vertically in the
                    // 35-pixel strip: at 15.5 pixels high it sits 9.75 below the strip's top.
                    tempborderrect.x = ui.uiRect.x + 0.5f*ui.uiRect.width - 0.5f*tempborderrect.width;
                    tempborderrect.y = templabelrect.y + 0.5f*templabelrect.height - 0.5f*tempborderrect.height;
                    if((!ui.isLiveGame) && (ui.currLeagueID == ui.userLeagueID) && (ui.allowMultipleSeasons) && (GUI.Button (tempborderrect, getLocalisedString("Advance to new Season"), "customStyle78"))){
                        // Outside the student version the button opens popup 18 directly. In the
                        // student version, seasons 1 and 2 do the same. From season 3 on, popup 15
                        // opens instead with a message in popupInputString: the stored student ID
                        // hash when the MD5 of the student ID plus _STUDENT_VERSION_SALT equals
                        // that hash, and a start-again message when it does not.
                        if(!ui.isStudentVersion){
                            ui.popupInputString = string.Empty;
                            ui.popupDialogueEnabled = true;
                            ui.initialisePopUp = true;
                            ui.popupID = 18;
                            ui.uiCountUpTimer = 0.0f;
                        }else{     //if student version
                            if(ui.currSeasonNum < 3){
                                ui.popupInputString = string.Empty;
                                ui.popupDialogueEnabled = true;
                                ui.initialisePopUp = true;
                                ui.popupID = 18;
                                ui.uiCountUpTimer = 0.0f;
                            }else{
                                bool tampered = false;
                                if(Md5Sum(getStudentID() + _STUDENT_VERSION_SALT) != getStudentIDHash()){
                                    tampered = true;
                                }
                                if(!tampered){
                                    ui.popupInputString = "You have completed the number of required seasons. Your code to pass in with your assignment is " + getStudentIDHash() + " for studentid " + getStudentID();
                                    ui.popupDialogueEnabled = true;
                                    ui.initialisePopUp = true;
                                    ui.popupID = 15;
                                    ui.uiCountUpTimer = 0.0f;
                                }else{
                                    ui.popupInputString = "You have completed the number of required seasons, but your studentid data has been tampered with. Please start again.";
                                    ui.popupDialogueEnabled = true;
                                    ui.initialisePopUp = true;
                                    ui.popupID = 15;
                                    ui.uiCountUpTimer = 0.0f;
                                }
                            }
                        }
                    }
                }

                // The trophy is 256 pixels square at the bracket's centre, 2.5 left of true centre
                // and 10 below the block's top.
                templabelrect = tempactionrect;
                templabelrect.width = 256f;
                templabelrect.height = templabelrect.width;
                templabelrect.y = templabelrect.y + 10;
                templabelrect.x = tempactionrect.x + 0.5f*tempactionrect.width - 0.5f*templabelrect.width - 2.5f;
                GUI.DrawTexture(templabelrect,trophyTex);

                
                bool tempdrotm=false;
                bool tempdrotmvote=false;
                string tempvideofolder=string.Empty;
                string tempvideofile=string.Empty;
                int tempshiftcounter=0;

                // Four quarter-final panels. When ordering by conference, at most two
                // (tempmaxcoachesquaterfinalsperteam) go in the left column. The loops index rows
                // 0 to 3 directly, so the table needs at least four rows.
                int tempnumqfmatches=4;
                int tempmaxcoachesquaterfinalsperteam=2;
                

                if((tempquarterfinalfixturesCindex!=-1) && (ui.dataTable[tempquarterfinalfixturesCindex].numrows > 0)){
                    for(int i=0;i<tempnumqfmatches;i++){
                        // The placement markers are reset on every call, because the ordering is
                        // redone each time.
                        ui.dataTable[tempquarterfinalfixturesCindex].dataRow[i].intdata[15] = 0;
                    }
                    for(int i=0;i<tempnumqfmatches;i++){
                        int tempmatchindex = i;

                        //order grand champs quarter finals
                        bool tempordercanproceed = true;
                        // Reordering applies only offline with compstructure 1. Despite its name,
                        // tempmaxrounds ends up holding the smallest conferenceID among the home
                        // teams of these matches.
                        int tempex = ui.dataTable[templeaguedetails].dataRow[0].intdata[2];
                        if(tempex != 1){
                            tempordercanproceed=false;
                        }
                        if(ui.isLiveGame){
                            tempordercanproceed=false;
                        }
                        if(tempordercanproceed){
                            int tempmaxrounds = 100000;
                            for(int j=0;j<ui.dataTable[tempquarterfinalfixturesCindex].numrows;j++){
                                if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[j].intdata[4]].intdata[3] < tempmaxrounds){
                                    tempmaxrounds = ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[j].intdata[4]].intdata[3];
                                }
                            }

                            // Slots 0 and 1 take the first unplaced matches whose home team is in
                            // that conference; slots 2 and 3 take the first unplaced ones whose
                            // home team is not. With matches A, B, C, D whose home conferences are
                            // 1, 2, 1, 2, the slots get A, C, B, D. If no match qualifies, slot i
                            // keeps row i.
                            for(int j=0;j<ui.dataTable[tempquarterfinalfixturesCindex].numrows;j++){
                                if(tempshiftcounter+1 <= tempmaxcoachesquaterfinalsperteam){
                                    if((ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[j].intdata[4]].intdata[3]==tempmaxrounds)&&(ui.dataTable[tempquarterfinalfixturesCindex].dataRow[j].intdata[15]==0)){
                                        ui.dataTable[tempquarterfinalfixturesCindex].dataRow[j].intdata[15]=1;
                                        tempmatchindex = j;
                                        break;
                                    }
                                }else{
                                    if((ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[j].intdata[4]].intdata[3]!=tempmaxrounds)&&(ui.dataTable[tempquarterfinalfixturesCindex].dataRow[j].intdata[15]==0)){
                                        ui.dataTable[tempquarterfinalfixturesCindex].dataRow[j].intdata[15]=1;
                                        tempmatchindex = j;
                                        break;
                                    }
                                }
                            }

                        }



                        // Panels are 180 × 105. Slots 0 and 1 form the left column at x + 10, at y
                        // + 50 and y + 165. Slots 2 and 3 form the right column at width − 210, at
                        // the same heights. Each lower panel sits 115 below the y of the panel
                        // before it.
                        templabelrect.width = 180;
                        templabelrect.height = 105;
                        if(tempshiftcounter==0){
                            templabelrect.x = tempactionrect.x + 10f;
                            templabelrect.y = tempactionrect.y + 50;
                        }
                        if(tempshiftcounter==1){
                            templabelrect.x = tempactionrect.x + 10f;
                            templabelrect.y = templabelrect.y + 105 + 10;
                        }
                        if(tempshiftcounter==2){
                            templabelrect.x = tempactionrect.x + tempactionrect.width - 170 - 40f;
                            templabelrect.y = tempactionrect.y + 50;
                        }
                        if(tempshiftcounter==3){
                            templabelrect.x = tempactionrect.x + tempactionrect.width - 170 - 40f;
                            templabelrect.y = templabelrect.y + 105 + 10;
                        }
                        tempdrotm=false;
                        tempdrotmvote=false;
                        tempvideofolder=string.Empty;
                        tempvideofile=string.Empty;
                        // tempdrotm is true when the match's round is past, or is the current
                        // round with downloads open. tempdrotmvote is true when the match's output
                        // file is downloaded. Both, along with the file name and path, go to
                        // drawMatchDisplayPanel, which decides what to offer.
                        if (ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[3]<ui.currRoundNum){
                            tempdrotm=true;
                        }
                        if((ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[3]==ui.currRoundNum)&&(ui.liveGameCurrRoundMatchesAvailForDownload)){
                            tempdrotm=true;
                        }
                        if(ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[16] == 1){
                            tempdrotmvote = true;
                        }
                        tempvideofolder = ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].stringdata[5];
                        tempvideofile = ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].stringdata[4];


                        // Each side's image is the logo when there is one (index 1), otherwise the
                        // flag (index 0). The second-choice flags tell the panel when it got the
                        // flag.
                        int temphometeamaccidef = 0;
                        if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[4]].textures[1] != null){
                            temphometeamaccidef = 1;
                        }
                        int tempawayteamaccidef = 0;
                        if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[5]].textures[1] != null){
                            tempawayteamaccidef = 1;
                        }


                        bool temphomesecondchoice = false;
                        if(temphometeamaccidef==0){
                            temphomesecondchoice = true;
                        }
                        bool tempawaysecondchoice = false;
                        if(tempawayteamaccidef==0){
                            tempawaysecondchoice = true;
                        }


                        // played, resultsvisible, viewing and fullsim are passed by ref, so any
                        // change the panel makes lands directly in this table row and persists for
                        // later calls until the next rebuild.
                        drawMatchDisplayPanel(templabelrect.x, templabelrect.y, getLocalisedString("Quarter final")+" "+(tempshiftcounter+1).ToString(), ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[4]].textures[temphometeamaccidef], ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].stringdata[0], ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].stringdata[1],ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[11],  ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[5]].textures[tempawayteamaccidef],ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].stringdata[2], ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].stringdata[3], ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[12], false, ref ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[6], ref ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[7], ref ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[8], ref ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[9], ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[3], ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[0], ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[1], ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[2],  false, ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[4]].stringdata[3], ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[5]].stringdata[3], tempdrotm, tempdrotmvote,tempvideofolder,tempvideofile, temphomesecondchoice, tempawaysecondchoice);

                        // The counter picks the next slot's position and its number in the label,
                        // e.g. "Quarter final 3" for the third panel.
                        tempshiftcounter = tempshiftcounter + 1;
                    }
                }

                // Semi finals: two panels, with at most one on the left when ordering. If the
                // semi-final table is empty, each slot shows a placeholder built from the
                // quarter-final row with the same index.
                tempshiftcounter=0;
                tempnumqfmatches=2;
                tempmaxcoachesquaterfinalsperteam=1;
                if(ui.dataTable[tempsemifinalfixturesCindex].numrows > 0){
                    for(int i=0;i<tempnumqfmatches;i++){
                        ui.dataTable[tempsemifinalfixturesCindex].dataRow[i].intdata[15] = 0;
                    }
                }
                for(int i=0;i<tempnumqfmatches;i++){
                    int tempmatchindex = i;
                    if(ui.dataTable[tempsemifinalfixturesCindex].numrows > 0){ //if semi final not empty

                        //order grand champs semi finals
                        bool tempordercanproceed = true;
                        int tempex = ui.dataTable[templeaguedetails].dataRow[0].intdata[2];
                        if(tempex != 1){
                            tempordercanproceed=false;
                        }
                        if(ui.isLiveGame){
                            tempordercanproceed=false;
                        }
                        if(tempordercanproceed){
                            int tempmaxrounds = 100000;
                            for(int j=0;j<ui.dataTable[tempsemifinalfixturesCindex].numrows;j++){
                                if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesCindex].dataRow[j].intdata[4]].intdata[3] < tempmaxrounds){
                                    tempmaxrounds = ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesCindex].dataRow[j].intdata[4]].intdata[3];
                                }
                            }

                            for(int j=0;j<ui.dataTable[tempsemifinalfixturesCindex].numrows;j++){
                                if(tempshiftcounter+1 <= tempmaxcoachesquaterfinalsperteam){
                                    if((ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesCindex].dataRow[j].intdata[4]].intdata[3]==tempmaxrounds)&&(ui.dataTable[tempsemifinalfixturesCindex].dataRow[j].intdata[15]==0)){
                                        ui.dataTable[tempsemifinalfixturesCindex].dataRow[j].intdata[15]=1;
                                        tempmatchindex = j;
                                        break;
                                    }
                                }else{
                                    if((ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesCindex].dataRow[j].intdata[4]].intdata[3]!=tempmaxrounds)&&(ui.dataTable[tempsemifinalfixturesCindex].dataRow[j].intdata[15]==0)){
                                        ui.dataTable[tempsemifinalfixturesCindex].dataRow[j].intdata[15]=1;
                                        tempmatchindex = j;
                                        break;
                                    }
                                }
                            }

                        }
                    }

                    templabelrect.width = 180;
                    templabelrect.height = 105;
                    if(tempshiftcounter==0){
                        // The semi-final panels sit between the columns, at x + 211 and at width −
                        // 411, both at y + 107.5.
                        templabelrect.x = tempactionrect.x + 10f + 201 ;
                        templabelrect.y = tempactionrect.y + 50 + 52.5f + 5;
                    }
                    if(tempshiftcounter==1){
                        templabelrect.x = tempactionrect.x + tempactionrect.width - 170 - 231 - 10f;
                        templabelrect.y = tempactionrect.y + 50 + 52.5f + 5;
                    }
                    tempdrotm=false;
                    tempdrotmvote=false;
                    tempvideofolder=string.Empty;
                    tempvideofile=string.Empty;
                    if(ui.dataTable[tempsemifinalfixturesCindex].numrows > 0){
                        tempvideofolder = ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].stringdata[5];
                        tempvideofile = ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].stringdata[4];
                        if (ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[3]<ui.currRoundNum){
                            tempdrotm=true;
                        }
                        if((ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[3]==ui.currRoundNum)&&(ui.liveGameCurrRoundMatchesAvailForDownload)){
                            tempdrotm=true;
                        }
                        if(ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[16] == 1){
                            tempdrotmvote = true;
                        }
                        int temphometeamaccidef = 0;
                        if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[4]].textures[1] != null){
                            temphometeamaccidef = 1;
                        }
                        int tempawayteamaccidef = 0;
                        if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[5]].textures[1] != null){
                            tempawayteamaccidef = 1;
                        }


                        bool temphomesecondchoice = false;
                        if(temphometeamaccidef==0){
                            temphomesecondchoice = true;
                        }
                        bool tempawaysecondchoice = false;
                        if(tempawayteamaccidef==0){
                            tempawaysecondchoice = true;
                        }


                        drawMatchDisplayPanel(templabelrect.x, templabelrect.y, getLocalisedString("Semi final")+" "+(tempshiftcounter+1).ToString(), ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[4]].textures[temphometeamaccidef], ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].stringdata[0], ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].stringdata[1],ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[11],  ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[5]].textures[tempawayteamaccidef],ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].stringdata[2], ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].stringdata[3], ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[12], false, ref ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[6], ref ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[7], ref ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[8], ref ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[9], ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[3], ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[0], ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[1], ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[2],  false, ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[4]].stringdata[3], ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesCindex].dataRow[tempmatchindex].intdata[5]].stringdata[3], tempdrotm, tempdrotmvote,tempvideofolder,tempvideofile, temphomesecondchoice, tempawaysecondchoice);

                    }else{
                        // The placeholder's switch is enabled only when every quarter final is
                        // played, offline, on the user's league. The placeholder has empty names,
                        // scores of −1 and its boolean argument set to true, and it uses the
                        // quarter-final row's team images and IDs.
                        bool tempokswitchupdown = ui.dataTable[tempquarterfinalfixturesCindex].miscbool;
                        if(ui.isLiveGame){
                            tempokswitchupdown = false;
                        }
                        if(ui.currLeagueID != ui.userLeagueID){
                            tempokswitchupdown = false;
                        }
                        int temphometeamaccidef = 0;
                        if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[4]].textures[1] != null){
                            temphometeamaccidef = 1;
                        }
                        int tempawayteamaccidef = 0;
                        if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[5]].textures[1] != null){
                            tempawayteamaccidef = 1;
                        }


                        bool temphomesecondchoice = false;
                        if(temphometeamaccidef==0){
                            temphomesecondchoice = true;
                        }
                        bool tempawaysecondchoice = false;
                        if(tempawayteamaccidef==0){
                            tempawaysecondchoice = true;
                        }


                        drawMatchDisplayPanel(templabelrect.x, templabelrect.y, getLocalisedString("Semi final")+" "+(tempshiftcounter+1).ToString(), ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[4]].textures[temphometeamaccidef], string.Empty, string.Empty, -1,  ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[5]].textures[tempawayteamaccidef],string.Empty, string.Empty, -1, true, ref ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[6], ref ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[7], ref ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[8], ref ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[9], ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[3], ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[0], ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[1], ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[2],  tempokswitchupdown, ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[4]].stringdata[3], ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesCindex].dataRow[tempmatchindex].intdata[5]].stringdata[3], false, false,string.Empty,string.Empty, temphomesecondchoice, tempawaysecondchoice);
                    }
                    tempshiftcounter = tempshiftcounter + 1;
                }


                // The grand-final panel goes at x + 412, y + 165, centred below the trophy. When
                // rows exist it shows row 0 of the grand-final table.
                templabelrect.width = 180;
                templabelrect.height = 105;
                templabelrect.x = tempactionrect.x + 412f;
                templabelrect.y = tempactionrect.y + 50 + 105 + 10;
                tempdrotm=false;
                tempdrotmvote=false;
                tempvideofolder=string.Empty;
                tempvideofile=string.Empty;
                if(ui.dataTable[tempgrandfinalfixturesCindex].numrows > 0){
                    int tempindex = 0;
                    tempvideofolder = ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].stringdata[5];
                    tempvideofile = ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].stringdata[4];
                    if (ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[3]<ui.currRoundNum){
                        tempdrotm=true;
                    }
                    if((ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[3]==ui.currRoundNum)&&(ui.liveGameCurrRoundMatchesAvailForDownload)){
                        tempdrotm=true;
                    }
                    if(ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[16] == 1){
                        tempdrotmvote = true;
                    }

                    int temphometeamaccidef = 0;
                    if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[4]].textures[1] != null){
                        temphometeamaccidef = 1;
                    }
                    int tempawayteamaccidef = 0;
                    if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[5]].textures[1] != null){
                        tempawayteamaccidef = 1;
                    }


                    bool temphomesecondchoice = false;
                    if(temphometeamaccidef==0){
                        temphomesecondchoice = true;
                    }
                    bool tempawaysecondchoice = false;
                    if(tempawayteamaccidef==0){
                        tempawaysecondchoice = true;
                    }

                    drawMatchDisplayPanel(templabelrect.x, templabelrect.y, getLocalisedString("Grand final"), ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[4]].textures[temphometeamaccidef], ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].stringdata[0], ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].stringdata[1],ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[11],  ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[5]].textures[tempawayteamaccidef],ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].stringdata[2], ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].stringdata[3], ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[12], false, ref ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[6], ref ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[7], ref ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[8], ref ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[9], ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[3], ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[0], ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[1], ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[2],  false, ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[4]].stringdata[3], ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempgrandfinalfixturesCindex].dataRow[tempindex].intdata[5]].stringdata[3], tempdrotm, tempdrotmvote,tempvideofolder,tempvideofile, temphomesecondchoice, tempawaysecondchoice);
                }else{
                    // Without a grand final, a placeholder is built from row 0 of the
                    // quarter-final table, or from the semi-final table when there are no quarter
                    // finals. Its switch needs every semi final played, offline, on the user's
                    // league.
                    bool tempokswitchupdown = ui.dataTable[tempsemifinalfixturesCindex].miscbool;
                    if(ui.isLiveGame){
                        tempokswitchupdown = false;
                    }
                    if(ui.currLeagueID != ui.userLeagueID){
                        tempokswitchupdown = false;
                    }
                    int tempindex = 0;
                    int temptableused = tempquarterfinalfixturesCindex;
                    if((tempquarterfinalfixturesCindex>=0) && (ui.dataTable[tempquarterfinalfixturesCindex].numrows > 0)){
                        temptableused = tempquarterfinalfixturesCindex;
                    }else{
                        temptableused = tempsemifinalfixturesCindex;
                    }
                    int temphometeamaccidef = 0;
                    if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[temptableused].dataRow[tempindex].intdata[4]].textures[1] != null){
                        temphometeamaccidef = 1;
                    }
                    int tempawayteamaccidef = 0;
                    if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[temptableused].dataRow[tempindex].intdata[5]].textures[1] != null){
                        tempawayteamaccidef = 1;
                    }


                    bool temphomesecondchoice = false;
                    if(temphometeamaccidef==0){
                        temphomesecondchoice = true;
                    }
                    bool tempawaysecondchoice = false;
                    if(tempawayteamaccidef==0){
                        tempawaysecondchoice = true;
                    }


                    drawMatchDisplayPanel(templabelrect.x, templabelrect.y, getLocalisedString("Grand final"), ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[temptableused].dataRow[tempindex].intdata[4]].textures[temphometeamaccidef], string.Empty, string.Empty, -1,  ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[temptableused].dataRow[tempindex].intdata[5]].textures[tempawayteamaccidef],string.Empty, string.Empty, -1, true, ref ui.dataTable[temptableused].dataRow[tempindex].intdata[6], ref ui.dataTable[temptableused].dataRow[tempindex].intdata[7], ref ui.dataTable[temptableused].dataRow[tempindex].intdata[8], ref ui.dataTable[temptableused].dataRow[tempindex].intdata[9], ui.dataTable[temptableused].dataRow[tempindex].intdata[3], ui.dataTable[temptableused].dataRow[tempindex].intdata[0], ui.dataTable[temptableused].dataRow[tempindex].intdata[1], ui.dataTable[temptableused].dataRow[tempindex].intdata[2],  tempokswitchupdown, ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[temptableused].dataRow[tempindex].intdata[4]].stringdata[3], ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[temptableused].dataRow[tempindex].intdata[5]].stringdata[3], false, false,string.Empty,string.Empty, temphomesecondchoice, tempawaysecondchoice);
                }


                // The following sections start below the bracket.
                ui.tempsingle = (tempactionrect.y + tempactionrect.height);
                ui.temprect.y = ui.tempsingle;
            }


            //playoffs
            tempoktodrawleaguestuff=false;
            // The flag is reused here to mean that league playoffs exist. Its final value also
            // decides whether the first standings header gets a black top line.
            if((tempquarterfinalfixturesindex!=-1) && (ui.dataTable[tempquarterfinalfixturesindex].numrows > 0)){
                tempoktodrawleaguestuff = true;
            }
            if((tempsemifinalfixturesindex!=-1) && (ui.dataTable[tempsemifinalfixturesindex].numrows > 0)){
                tempoktodrawleaguestuff = true;
            }
            if(tempoktodrawleaguestuff){
                Rect tempactionrect = ui.temprect;
                tempactionrect.height = 285;
                Rect templabelrect = tempactionrect;
                ui.tempstring = getLocalisedString("Playoffs");
                templabelrect.height = 35;
                templabelrect.width = ui.uiRect.width;
                templabelrect.x = ui.uiRect.x;
                GUI.DrawTexture(templabelrect, genTex15);
                Rect tempborderrect = templabelrect;
                tempborderrect.height = 1;
                tempborderrect.y = templabelrect.y + templabelrect.height - tempborderrect.height;
                GUI.DrawTexture(tempborderrect, redTex);



                templabelrect.x = templabelrect.x + 10;
                templabelrect.width = 400;
                GUI.Label(templabelrect, ui.tempstring, "customStyle6");


                //reset competition button
                if(ui.dataTable[tempgrandfinalfixturesindex].miscbool){ //this is grand final row
                    // Same button rules as in the Grand Championship strip, keyed on this league's
                    // own grand-final table.
                    tempborderrect = templabelrect;
                    tempborderrect.height = 15.5f;
                    tempborderrect.width = 165f;
                    tempborderrect.x = ui.uiRect.x + 0.5f*ui.uiRect.width - 0.5f*tempborderrect.width;
                    tempborderrect.y = templabelrect.y + 0.5f*templabelrect.height - 0.5f*tempborderrect.height;
                    if((!ui.isLiveGame) && (ui.currLeagueID == ui.userLeagueID) && (ui.allowMultipleSeasons) && (GUI.Button (tempborderrect, getLocalisedString("Advance to new Season"), "customStyle78"))){
                        if(!ui.isStudentVersion){
                            ui.popupInputString = string.Empty;
                            ui.popupDialogueEnabled = true;
                            ui.initialisePopUp = true;
                            ui.popupID = 18;
                            ui.uiCountUpTimer = 0.0f;
                        }else{     //if student version
                            if(ui.currSeasonNum < 3){
                                ui.popupInputString = string.Empty;
                                ui.popupDialogueEnabled = true;
                                ui.initialisePopUp = true;
                                ui.popupID = 18;
                                ui.uiCountUpTimer = 0.0f;
                            }else{
                                bool tampered = false;
                                if(Md5Sum(getStudentID() + _STUDENT_VERSION_SALT) != getStudentIDHash()){
                                    tampered = true;
                                }
                                if(!tampered){
                                    ui.popupInputString = "You have completed the number of required seasons. Your code to pass in with your assignment is " + getStudentIDHash() + " for studentid " + getStudentID();
                                    ui.popupDialogueEnabled = true;
                                    ui.initialisePopUp = true;
                                    ui.popupID = 15;
                                    ui.uiCountUpTimer = 0.0f;
                                }else{
                                    ui.popupInputString = "You have completed the number of required seasons, but your studentid data has been tampered with. Please start again.";
                                    ui.popupDialogueEnabled = true;
                                    ui.initialisePopUp = true;
                                    ui.popupID = 15;
                                    ui.uiCountUpTimer = 0.0f;
                                }
                            }
                        }
                    }
                }

                templabelrect = tempactionrect;
                templabelrect.width = 256f;
                templabelrect.height = templabelrect.width;
                templabelrect.y = templabelrect.y + 10;
                templabelrect.x = tempactionrect.x + 0.5f*tempactionrect.width - 0.5f*templabelrect.width - 2.5f;
                GUI.DrawTexture(templabelrect,trophyTex);

                
                bool tempdrotm=false;
                bool tempdrotmvote=false;
                string tempvideofolder=string.Empty;
                string tempvideofile=string.Empty;
                int tempshiftcounter=0;

                // The defaults of four panels and two per side apply unless the competition
                // structure below changes them.
                int tempnumqfmatches=4;

                int tempmaxcoachesquaterfinalsperteam=2;

                if((tempquarterfinalfixturesindex!=-1) && (ui.dataTable[tempquarterfinalfixturesindex].numrows > 0)){
                    // compstructure 4, 5 or 7 shows only two quarter-final panels (slots 0 and 1,
                    // in the left column), so the table then needs two rows rather than four.
                    // Ordering by conference again applies only to compstructure 1.
                    int temproundtype = ui.dataTable[templeaguedetails].dataRow[0].intdata[2];
                    if((temproundtype == 4)||(temproundtype == 5)||(temproundtype == 7)){
                        tempnumqfmatches = 2;
                        tempmaxcoachesquaterfinalsperteam=2;
                    }

                    for(int i=0;i<tempnumqfmatches;i++){
                        ui.dataTable[tempquarterfinalfixturesindex].dataRow[i].intdata[15] = 0;
                    }
                    for(int i=0;i<tempnumqfmatches;i++){
                        int tempmatchindex = i;

                        //order quarter finals
                        bool tempordercanproceed = true;
                        if(temproundtype != 1){
                            tempordercanproceed=false;
                        }
                        if(ui.isLiveGame){
                            tempordercanproceed=false;
                        }
                        if(tempordercanproceed){
                            int tempmaxrounds = 100000;
                            for(int j=0;j<ui.dataTable[tempquarterfinalfixturesindex].numrows;j++){
                                if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[j].intdata[4]].intdata[3] < tempmaxrounds){
                                    tempmaxrounds = ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[j].intdata[4]].intdata[3];
                                }
                            }

                            for(int j=0;j<ui.dataTable[tempquarterfinalfixturesindex].numrows;j++){
                                if(tempshiftcounter+1 <= tempmaxcoachesquaterfinalsperteam){
                                    if((ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[j].intdata[4]].intdata[3]==tempmaxrounds)&&(ui.dataTable[tempquarterfinalfixturesindex].dataRow[j].intdata[15]==0)){
                                        ui.dataTable[tempquarterfinalfixturesindex].dataRow[j].intdata[15]=1;
                                        tempmatchindex = j;
                                        break;
                                    }
                                }else{
                                    if((ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[j].intdata[4]].intdata[3]!=tempmaxrounds)&&(ui.dataTable[tempquarterfinalfixturesindex].dataRow[j].intdata[15]==0)){
                                        ui.dataTable[tempquarterfinalfixturesindex].dataRow[j].intdata[15]=1;
                                        tempmatchindex = j;
                                        break;
                                    }
                                }
                            }

                        }




                        templabelrect.width = 180;
                        templabelrect.height = 105;
                        if(tempshiftcounter==0){
                            templabelrect.x = tempactionrect.x + 10;
                            templabelrect.y = tempactionrect.y + 50;
                        }
                        if(tempshiftcounter==1){
                            templabelrect.x = tempactionrect.x + 10;
                            templabelrect.y = templabelrect.y + 105 + 10;
                        }
                        if(tempshiftcounter==2){
                            templabelrect.x = tempactionrect.x + tempactionrect.width - 170 - 40f;
                            templabelrect.y = tempactionrect.y + 50;
                        }
                        if(tempshiftcounter==3){
                            templabelrect.x = tempactionrect.x + tempactionrect.width - 170 - 40f;
                            templabelrect.y = templabelrect.y + 105 + 10;
                        }
                        tempdrotm=false;
                        tempdrotmvote=false;
                        tempvideofolder=string.Empty;
                        tempvideofile=string.Empty;
                        if (ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[3]<ui.currRoundNum){
                            tempdrotm=true;
                        }
                        if((ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[3]==ui.currRoundNum)&&(ui.liveGameCurrRoundMatchesAvailForDownload)){
                            tempdrotm=true;
                        }
                        if(ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[16] == 1){
                            tempdrotmvote = true;
                        }
                        tempvideofolder = ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].stringdata[5];
                        tempvideofile = ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].stringdata[4];
                        // Both branches build the same label.
                        string temproundstring;
                        if((temproundtype == 4)||(temproundtype == 5)||(temproundtype == 7)){
                            temproundstring = getLocalisedString("Quarter final")+" ";
                        }else{
                            temproundstring = getLocalisedString("Quarter final")+" ";
                        }


                        int temphometeamaccidef = 0;
                        if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[4]].textures[1] != null){
                            temphometeamaccidef = 1;
                        }
                        int tempawayteamaccidef = 0;
                        if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[5]].textures[1] != null){
                            tempawayteamaccidef = 1;
                        }


                        bool temphomesecondchoice = false;
                        if(temphometeamaccidef==0){
                            temphomesecondchoice = true;
                        }
                        bool tempawaysecondchoice = false;
                        if(tempawayteamaccidef==0){
                            tempawaysecondchoice = true;
                        }


                        drawMatchDisplayPanel(templabelrect.x, templabelrect.y, temproundstring+(tempshiftcounter+1).ToString(), ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[4]].textures[temphometeamaccidef], ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].stringdata[0], ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].stringdata[1],ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[11],  ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[5]].textures[tempawayteamaccidef],ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].stringdata[2], ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].stringdata[3], ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[12], false, ref ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[6], ref ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[7], ref ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[8], ref ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[9], ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[3], ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[0], ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[1], ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[2],  false, ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[4]].stringdata[3], ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[5]].stringdata[3], tempdrotm, tempdrotmvote,tempvideofolder,tempvideofile, temphomesecondchoice, tempawaysecondchoice);

                        tempshiftcounter = tempshiftcounter + 1;
                    }
                }

                // The semi finals and the grand final follow the same layout, ordering and
                // placeholder rules as in the Grand Championship bracket above.
                tempshiftcounter=0;
                tempnumqfmatches=2;
                tempmaxcoachesquaterfinalsperteam=1;
                if(ui.dataTable[tempsemifinalfixturesindex].numrows > 0){
                    for(int i=0;i<tempnumqfmatches;i++){
                        ui.dataTable[tempsemifinalfixturesindex].dataRow[i].intdata[15] = 0;
                    }
                }
                for(int i=0;i<tempnumqfmatches;i++){
                    int tempmatchindex = i;
                    if(ui.dataTable[tempsemifinalfixturesindex].numrows > 0){ //if semi final not empty

                        //order semi finals
                        bool tempordercanproceed = true;
                        int tempex = ui.dataTable[templeaguedetails].dataRow[0].intdata[2];
                        if(tempex != 1){
                            tempordercanproceed=false;
                        }
                        if(ui.isLiveGame){
                            tempordercanproceed=false;
                        }
                        if(tempordercanproceed){
                            int tempmaxrounds = 100000;
                            for(int j=0;j<ui.dataTable[tempsemifinalfixturesindex].numrows;j++){
                                if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesindex].dataRow[j].intdata[4]].intdata[3] < tempmaxrounds){
                                    tempmaxrounds = ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesindex].dataRow[j].intdata[4]].intdata[3];
                                }
                            }

                            for(int j=0;j<ui.dataTable[tempsemifinalfixturesindex].numrows;j++){
                                if(tempshiftcounter+1 <= tempmaxcoachesquaterfinalsperteam){
                                    if((ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesindex].dataRow[j].intdata[4]].intdata[3]==tempmaxrounds)&&(ui.dataTable[tempsemifinalfixturesindex].dataRow[j].intdata[15]==0)){
                                        ui.dataTable[tempsemifinalfixturesindex].dataRow[j].intdata[15]=1;
                                        tempmatchindex = j;
                                        break;
                                    }
                                }else{
                                    if((ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesindex].dataRow[j].intdata[4]].intdata[3]!=tempmaxrounds)&&(ui.dataTable[tempsemifinalfixturesindex].dataRow[j].intdata[15]==0)){
                                        ui.dataTable[tempsemifinalfixturesindex].dataRow[j].intdata[15]=1;
                                        tempmatchindex = j;
                                        break;
                                    }
                                }
                            }

                        }
                    }

                    templabelrect.width = 180;
                    templabelrect.height = 105;
                    if(tempshiftcounter==0){
                        templabelrect.x = tempactionrect.x + 10 + 201 ;
                        templabelrect.y = tempactionrect.y + 50 + 52.5f + 5;
                    }
                    if(tempshiftcounter==1){
                        templabelrect.x = tempactionrect.x + tempactionrect.width - 170 - 231 - 10;
                        templabelrect.y = tempactionrect.y + 50 + 52.5f + 5;
                    }
                    tempdrotm=false;
                    tempdrotmvote=false;
                    tempvideofolder=string.Empty;
                    tempvideofile=string.Empty;
                    if(ui.dataTable[tempsemifinalfixturesindex].numrows > 0){
                        tempvideofolder = ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].stringdata[5];
                        tempvideofile = ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].stringdata[4];
                        if (ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[3]<ui.currRoundNum){
                            tempdrotm=true;
                        }
                        if((ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[3]==ui.currRoundNum)&&(ui.liveGameCurrRoundMatchesAvailForDownload)){
                            tempdrotm=true;
                        }
                        if(ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[16] == 1){
                            tempdrotmvote = true;
                        }
                        int temphometeamaccidef = 0;
                        if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[4]].textures[1] != null){
                            temphometeamaccidef = 1;
                        }
                        int tempawayteamaccidef = 0;
                        if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[5]].textures[1] != null){
                            tempawayteamaccidef = 1;
                        }


                        bool temphomesecondchoice = false;
                        if(temphometeamaccidef==0){
                            temphomesecondchoice = true;
                        }
                        bool tempawaysecondchoice = false;
                        if(tempawayteamaccidef==0){
                            tempawaysecondchoice = true;
                        }


                        drawMatchDisplayPanel(templabelrect.x, templabelrect.y, getLocalisedString("Semi final")+" "+(tempshiftcounter+1).ToString(), ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[4]].textures[temphometeamaccidef], ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].stringdata[0], ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].stringdata[1],ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[11],  ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[5]].textures[tempawayteamaccidef],ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].stringdata[2], ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].stringdata[3], ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[12], false, ref ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[6], ref ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[7], ref ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[8], ref ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[9], ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[3], ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[0], ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[1], ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[2],  false, ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[4]].stringdata[3], ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempsemifinalfixturesindex].dataRow[tempmatchindex].intdata[5]].stringdata[3], tempdrotm, tempdrotmvote,tempvideofolder,tempvideofile, temphomesecondchoice, tempawaysecondchoice);


                    }else{
                        bool tempokswitchupdown = ui.dataTable[tempquarterfinalfixturesindex].miscbool;
                        if(ui.isLiveGame){
                            tempokswitchupdown = false;
                        }
                        if(ui.currLeagueID != ui.userLeagueID){
                            tempokswitchupdown = false;
                        }
                        int temphometeamaccidef = 0;
                        if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[4]].textures[1] != null){
                            temphometeamaccidef = 1;
                        }
                        int tempawayteamaccidef = 0;
                        if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[5]].textures[1] != null){
                            tempawayteamaccidef = 1;
                        }


                        bool temphomesecondchoice = false;
                        if(temphometeamaccidef==0){
                            temphomesecondchoice = true;
                        }
                        bool tempawaysecondchoice = false;
                        if(tempawayteamaccidef==0){
                            tempawaysecondchoice = true;
                        }


                        drawMatchDisplayPanel(templabelrect.x, templabelrect.y, getLocalisedString("Semi final")+" "+(tempshiftcounter+1).ToString(), ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[4]].textures[temphometeamaccidef], string.Empty, string.Empty, -1,  ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[5]].textures[tempawayteamaccidef],string.Empty, string.Empty, -1, true, ref ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[6], ref ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[7], ref ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[8], ref ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[9], ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[3], ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[0], ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[1], ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[2],  tempokswitchupdown, ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[4]].stringdata[3], ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempquarterfinalfixturesindex].dataRow[tempmatchindex].intdata[5]].stringdata[3], false, false,string.Empty,string.Empty, temphomesecondchoice, tempawaysecondchoice);
                    }
                    tempshiftcounter = tempshiftcounter + 1;
                }


                templabelrect.width = 180;
                templabelrect.height = 105;
                templabelrect.x = tempactionrect.x + 412;
                templabelrect.y = tempactionrect.y + 50 + 105 + 10;
                tempdrotm=false;
                tempdrotmvote=false;
                tempvideofolder=string.Empty;
                tempvideofile=string.Empty;
                if(ui.dataTable[tempgrandfinalfixturesindex].numrows > 0){
                    int tempindex = 0;
                    tempvideofolder = ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].stringdata[5];
                    tempvideofile = ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].stringdata[4];
                    if (ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[3]<ui.currRoundNum){
                        tempdrotm=true;
                    }
                    if((ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[3]==ui.currRoundNum)&&(ui.liveGameCurrRoundMatchesAvailForDownload)){
                        tempdrotm=true;
                    }
                    if(ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[16] == 1){
                        tempdrotmvote = true;
                    }

                    int temphometeamaccidef = 0;
                    if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[4]].textures[1] != null){
                        temphometeamaccidef = 1;
                    }
                    int tempawayteamaccidef = 0;
                    if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[5]].textures[1] != null){
                        tempawayteamaccidef = 1;
                    }


                    bool temphomesecondchoice = false;
                    if(temphometeamaccidef==0){
                        temphomesecondchoice = true;
                    }
                    bool tempawaysecondchoice = false;
                    if(tempawayteamaccidef==0){
                        tempawaysecondchoice = true;
                    }

                    drawMatchDisplayPanel(templabelrect.x, templabelrect.y, getLocalisedString("Grand final"), ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[4]].textures[temphometeamaccidef], ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].stringdata[0], ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].stringdata[1],ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[11],  ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[5]].textures[tempawayteamaccidef],ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].stringdata[2], ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].stringdata[3], ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[12], false, ref ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[6], ref ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[7], ref ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[8], ref ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[9], ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[3], ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[0], ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[1], ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[2],  false, ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[4]].stringdata[3], ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[tempgrandfinalfixturesindex].dataRow[tempindex].intdata[5]].stringdata[3], tempdrotm, tempdrotmvote,tempvideofolder,tempvideofile, temphomesecondchoice, tempawaysecondchoice);
                }else{
                    bool tempokswitchupdown = ui.dataTable[tempsemifinalfixturesindex].miscbool;
                    if(ui.isLiveGame){
                        tempokswitchupdown = false;
                    }
                    if(ui.currLeagueID != ui.userLeagueID){
                        tempokswitchupdown = false;
                    }
                    int tempindex = 0;
                    int temptableused = tempquarterfinalfixturesindex;
                    if((tempquarterfinalfixturesindex>=0) && (ui.dataTable[tempquarterfinalfixturesindex].numrows > 0)){
                        temptableused = tempquarterfinalfixturesindex;
                    }else{
                        temptableused = tempsemifinalfixturesindex;
                    }
                    int temphometeamaccidef = 0;
                    if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[temptableused].dataRow[tempindex].intdata[4]].textures[1] != null){
                        temphometeamaccidef = 1;
                    }
                    int tempawayteamaccidef = 0;
                    if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[temptableused].dataRow[tempindex].intdata[5]].textures[1] != null){
                        tempawayteamaccidef = 1;
                    }


                    bool temphomesecondchoice = false;
                    if(temphometeamaccidef==0){
                        temphomesecondchoice = true;
                    }
                    bool tempawaysecondchoice = false;
                    if(tempawayteamaccidef==0){
                        tempawaysecondchoice = true;
                    }


                    drawMatchDisplayPanel(templabelrect.x, templabelrect.y, getLocalisedString("Grand final"), ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[temptableused].dataRow[tempindex].intdata[4]].textures[temphometeamaccidef], string.Empty, string.Empty, -1,  ref ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[temptableused].dataRow[tempindex].intdata[5]].textures[tempawayteamaccidef],string.Empty, string.Empty, -1, true, ref ui.dataTable[temptableused].dataRow[tempindex].intdata[6], ref ui.dataTable[temptableused].dataRow[tempindex].intdata[7], ref ui.dataTable[temptableused].dataRow[tempindex].intdata[8], ref ui.dataTable[temptableused].dataRow[tempindex].intdata[9], ui.dataTable[temptableused].dataRow[tempindex].intdata[3], ui.dataTable[temptableused].dataRow[tempindex].intdata[0], ui.dataTable[temptableused].dataRow[tempindex].intdata[1], ui.dataTable[temptableused].dataRow[tempindex].intdata[2],  tempokswitchupdown, ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[temptableused].dataRow[tempindex].intdata[4]].stringdata[3], ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[temptableused].dataRow[tempindex].intdata[5]].stringdata[3], false, false,string.Empty,string.Empty, temphomesecondchoice, tempawaysecondchoice);
                }

                // ui.temprect.y is not moved here; the standings section sets it from
                // ui.tempsingle.
                ui.tempsingle = (tempactionrect.y + tempactionrect.height);
            }


            // Standings: for each conference, a 35-pixel header, then every standings table whose
            // first row has a matching conferenceID, laid out as cards, two per row.
            int tempconfindex=-1;
            for(int i=0;i<ui.dataTable.Length;i++){
                if(ui.dataTable[i].name == "conferences"){
                    tempconfindex = i;
                    break;
                }
            }
            if(tempconfindex!=-1){
                int conftotalnum = ui.dataTable[tempconfindex].dataRow.Length;
                ui.temprect.y = ui.tempsingle;
                for(int i=0;i<conftotalnum;i++){

                    // The header reads "<conference> Standings", or just "Standings" when the
                    // conference name is empty.
                    ui.tempstring = getLocalisedString("Standings");
                    if(ui.dataTable[tempconfindex].dataRow[i].stringdata[0]!=string.Empty){
                        ui.tempstring = ui.dataTable[tempconfindex].dataRow[i].stringdata[0]+" "+getLocalisedString("Standings");
                    }
                    if(i>0){
                        ui.temprect.y = ui.temprect.y + 10;
                    }
                    ui.temprect.height = 35;
                    ui.temprect.width = ui.uiRect.width;
                    ui.temprect.x = ui.uiRect.x;
                    GUI.DrawTexture(ui.temprect, genTex15);
                    ui.temprect2 = ui.temprect;
                    ui.temprect2.height = 1;
                    // The black top line is drawn for every conference after the first, and for
                    // the first only when a playoff bracket was drawn above it.
                    if((i>0) || tempoktodrawleaguestuff){
                        GUI.DrawTexture(ui.temprect2, blackTex);
                    }
                    ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
                    GUI.DrawTexture(ui.temprect2, redTex);
                    ui.temprect.x = ui.temprect.x + 10;
                    ui.temprect.width = 400;
                    GUI.Label(ui.temprect, ui.tempstring, "customStyle6");


                    ui.temprect.y = ui.temprect.y + ui.temprect.height;


                    int standingscounter=0;

                    // numbstand counts this conference's standings tables; when there is exactly
                    // one, the card is centred.
                    float topborderpointofcards = ui.temprect.y + 10;
                    int numbstand=0;
                    for(int j=0;j<ui.dataTable.Length;j++){
                        if((ui.dataTable[j].name == "standings") && (ui.dataTable[tempconfindex].dataRow[i].intdata[0]==ui.dataTable[j].dataRow[0].intdata[2])){
                            numbstand++;
                        }
                    }
                    for(int j=0;j<ui.dataTable.Length;j++){
                        if((ui.dataTable[j].name == "standings") && (ui.dataTable[tempconfindex].dataRow[i].intdata[0]==ui.dataTable[j].dataRow[0].intdata[2])){
                            standingscounter = standingscounter + 1;

                            // Odd-numbered cards start a new row at the left, 10 below the current
                            // y; even-numbered ones sit 10 to the right of the previous card, at
                            // the same top. Card 3 therefore starts 10 below where card 2 ended.
                            if(IsOdd(standingscounter)){
                                if(standingscounter!=1){
                                        topborderpointofcards = ui.temprect.y + 10;
                                }
                                ui.temprect.y = topborderpointofcards;
                                ui.temprect.x = ui.uiRect.x + 10;
                            }else{
                                ui.temprect.y = topborderpointofcards;
                                ui.temprect.x = ui.temprect.x + ui.temprect.width + 10;
                            }
                            // Card width is the sum of every column's padding and width, which is
                            // 480 for the standings tables built above.
                            ui.temprect.width = 0;
                            for(int k=0;k<ui.dataTable[j].header.Length;k++){
                                ui.temprect.width = ui.temprect.width + ui.dataTable[j].headerleftpadding[k] + ui.dataTable[j].headerwidths[k];
                            }
                            if(numbstand==1){
                                ui.temprect.x = ui.uiRect.x + 0.5f*ui.uiRect.width - 0.5f*ui.temprect.width - 10;
                            }
                            // A 15-pixel header strip with black lines top and bottom, then
                            // 20-pixel team rows.
                            ui.temprect.height = 15;
                            GUI.DrawTexture(ui.temprect, genTex11);
                            ui.temprect2 = ui.temprect;
                            ui.temprect2.height = 1;
                            GUI.DrawTexture(ui.temprect2, blackTex);
                            ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
                            GUI.DrawTexture(ui.temprect2, blackTex);
                            ui.temprect2 = ui.temprect;
                            for(int k=0;k<ui.dataTable[j].header.Length;k++){
                                ui.temprect2.x = ui.temprect2.x + ui.dataTable[j].headerleftpadding[k];
                                ui.temprect2.width = ui.dataTable[j].headerwidths[k];
                                GUI.Label(ui.temprect2, ui.dataTable[j].header[k], "customStyle6");
                                ui.temprect2.x = ui.temprect2.x + ui.temprect2.width;
                            }
                            ui.temprect.y = ui.temprect.y + ui.temprect.height;
                            ui.temprect.height = 20;
                            for(int k=0;k<ui.dataTable[j].dataRow.Length;k++){

                                // Row shades alternate by row index, and the user's team row gets
                                // an extra overlay on top.
                                if(IsOdd(k)){
                                    GUI.DrawTexture(ui.temprect,genTex06);
                                }else{
                                    GUI.DrawTexture(ui.temprect,genTex05);
                                }

                                //highlight my standing row
                                if(ui.dataTable[j].dataRow[k].intdata[0]==ui.userTeamID){
                                    // The highlight is drawn before the text, so the labels stay
                                    // on top of it.
                                    GUI.DrawTexture(ui.temprect, genTex21);
                                }


                                ui.temprect2 = ui.temprect;

                                // Each column starts after its padding, and the next one starts
                                // after its width, so text positions follow the arrays built
                                // during the rebuild.
                                for(int t=0;t<ui.dataTable[j].dataRow[k].stringdata.Length;t++){
                                    ui.temprect2.x = ui.temprect2.x + ui.dataTable[j].headerleftpadding[t];
                                    ui.temprect2.width = ui.dataTable[j].headerwidths[t];
                                    GUI.Label(ui.temprect2, ui.dataTable[j].dataRow[k].stringdata[t], "customStyle6");
                                    ui.temprect2.x = ui.temprect2.x + ui.temprect2.width;
                                }

                                //flag
                                if((ui.dataTable[j].dataRow[k].intdata[4]!=-1)&&(tempteamdetailsindex!=-1)){
                                    // The flag or logo is drawn 16 pixels square at x + 5 over the
                                    // first column, centred vertically; the border is added only
                                    // when the flag is used.
                                    int tempflagacceptdef=0;
                                    if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[j].dataRow[k].intdata[4]].textures[1] != null){
                                        tempflagacceptdef = 1;
                                    }
                                    ui.temprect2 = ui.temprect;
                                    ui.temprect2.x = ui.temprect2.x + 5f;
                                    ui.temprect2.width = 16f;
                                    ui.temprect2.height = ui.temprect2.width;
                                    ui.temprect2.y = ui.temprect.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
                                    GUI.DrawTexture(ui.temprect2, ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[j].dataRow[k].intdata[4]].textures[tempflagacceptdef]);
                                    if(tempflagacceptdef==0){
                                        GUI.DrawTexture(ui.temprect2, flagBorderTex);
                                    }
                                 }


                                 //if live game coach
                                 if(ui.isLiveGame){
                                     // Live games add a second row per team, with the league
                                     // position (highlighted style for positions up to 8) and the
                                     // coach name in brackets at x + 32.5.
                                     ui.temprect.y = ui.temprect.y + ui.temprect.height;
                                     if(IsOdd(k)){
                                         GUI.DrawTexture(ui.temprect,genTex06);
                                     }else{
                                         GUI.DrawTexture(ui.temprect,genTex05);
                                     }
                                    ui.temprect2 = ui.temprect;
                                    ui.temprect2.x = ui.temprect2.x + 2;
                                    for(int l=0;l<ui.dataTable[tempteamdetailsindex].numrows;l++){
                                        if(ui.dataTable[tempteamdetailsindex].dataRow[l].intdata[0]==ui.dataTable[j].dataRow[k].intdata[0]){
                                            if(ui.dataTable[tempteamdetailsindex].dataRow[l].intdata[4] <= 8){
                                                GUI.Label(ui.temprect2, ui.dataTable[tempteamdetailsindex].dataRow[l].stringdata[4], "customStyle61");
                                            }else{
                                                GUI.Label(ui.temprect2, ui.dataTable[tempteamdetailsindex].dataRow[l].stringdata[4], "customStyle6");
                                            }
                                            break;
                                        }
                                    }
                                    ui.temprect2 = ui.temprect;
                                    ui.temprect2.x = ui.temprect2.x + 20+10+2.5f;
                                    GUI.Label(ui.temprect2, "("+ui.dataTable[j].dataRow[k].stringdata[10]+")", "customStyle6");
                                }



                                ui.temprect.y = ui.temprect.y + ui.temprect.height;


                                //league logo
                                if(k==ui.dataTable[j].dataRow.Length-1){
                                    // After the last row, the card gets a one-pixel outline
                                    // running from topborderpointofcards down to the current y,
                                    // and the league logo is drawn as a square at the left edge.
                                    ui.temprect2 = ui.temprect;
                                    ui.temprect2.y = topborderpointofcards;
                                    ui.temprect2.height = ui.temprect.y - topborderpointofcards;
                                    ui.temprect3 = ui.temprect2;
                                    ui.temprect3.width = 1f;
                                    GUI.DrawTexture(ui.temprect3, blackTex);
                                    ui.temprect3.x = ui.temprect2.x + ui.temprect2.width - ui.temprect3.width;
                                    GUI.DrawTexture(ui.temprect3, blackTex);
                                    ui.temprect3 = ui.temprect2;
                                    ui.temprect3.height = 1f;
                                    ui.temprect3.y = ui.temprect2.y + ui.temprect2.height - ui.temprect3.height;
                                    GUI.DrawTexture(ui.temprect3, blackTex);

                                    ui.temprect3 = ui.temprect;
                                    // The logo's side is rows × row height, capped at ten rows: 8
                                    // rows × 20 gives 160, and 14 rows give 200.
                                    ui.temprect3.height = ui.dataTable[j].dataRow.Length*ui.temprect.height;
                                    if (ui.temprect3.height > 10*ui.temprect.height){
                                            ui.temprect3.height = 10*ui.temprect.height;
                                    }
                                    ui.temprect3.width = ui.temprect3.height;
                                    ui.temprect3.y = ui.temprect.y - ui.dataTable[j].dataRow.Length*ui.temprect.height;
                                    ui.temprect3.x = ui.uiRect.x + 10;

                                    // The logo is found by matching allLeagueIDs[w] against the
                                    // row's leagueID (intdata[1]), iterating over
                                    // allLeagueLogosTrans. A missing or null logo is simply not
                                    // drawn.
                                    int templeagueLogoIndex = -1;
                                    for(int w=0;w<this.allLeagueLogosTrans.Length;w++){
                                        if(this.ui.allLeagueIDs[w]==ui.dataTable[j].dataRow[k].intdata[1]){
                                            templeagueLogoIndex = w;
                                            break;
                                        }
                                    }
                                    if((templeagueLogoIndex>=0)&&(this.allLeagueLogosTrans[templeagueLogoIndex]!=null)){
                                        GUI.DrawTexture(ui.temprect3, this.allLeagueLogosTrans[templeagueLogoIndex]);
                                    }
                                 }

                            }

                        }
                    }

                }
            }


            ui.temprect.y = ui.temprect.y + 10;
        }


        //fixtures
        int datatablerounds = -1;
        // Fixtures: every round row is visited, but only the selected one draws its header and its
        // fixtures.
        for(int i=0;i<ui.dataTable.Length;i++){
            if(ui.dataTable[i].name == "rounds"){
                datatablerounds = i;
                break;
            }
        }
        for(int k=0;k<ui.dataTable[datatablerounds].dataRow.Length;k++){
            ui.temprect.width = ui.uiRect.width;
            ui.temprect.height = 35;
            ui.temprect.x = ui.uiRect.x;
            bool tempopen=false;
            if(ui.dataTable[datatablerounds].selectedRow==k){
                tempopen=true;
            }

            if(tempopen){
                GUI.DrawTexture(ui.temprect, genTex15);
                ui.temprect2 = ui.temprect;
                ui.temprect2.height = 1;
                GUI.DrawTexture(ui.temprect2, blackTex);
                ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
                GUI.DrawTexture(ui.temprect2, redTex);


                if(ui.dataTable[datatablerounds].selectedRow==k){
                    ui.temprect3 = ui.temprect;
                    ui.temprect3.x = ui.temprect.x + 10;
                    ui.temprect3.width = 0.95f*ui.temprect.height;
                    ui.temprect3.height = ui.temprect3.width;
                    ui.temprect3.y = ui.temprect3.y + 0.5f*(ui.temprect.height-ui.temprect3.height);
                    GUI.DrawTexture(ui.temprect3, genTex16);
                }


                ui.temprect2 = ui.temprect;
                ui.temprect2.x = ui.temprect2.x + 50;
                GUI.Label(ui.temprect2, getLocalisedString("Fixtures") + " - " +ui.dataTable[datatablerounds].dataRow[k].stringdata[0], "customStyle6");

                // "Current round" marks the round whose number equals ui.currRoundNum.
                if(ui.dataTable[datatablerounds].dataRow[k].intdata[0]==ui.currRoundNum){
                    ui.temprect2.x = ui.temprect2.x + 362;
                    GUI.Label(ui.temprect2, getLocalisedString("Current round"), "customStyle6");
                }

                ui.temprect2 = ui.temprect;
                ui.temprect2.x = ui.temprect2.x + 710;
                ui.temprect2.width = _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL_PLAYOFFS;
                ui.temprect2.height = 20;
                ui.temprect2.y = ui.temprect.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
                // Offline, on the user's league only. The half length can be edited only while no
                // current-round match of this league has been played; otherwise popup 15 opens
                // with the explanation, and when editing is allowed popup 27 opens.
                if( (!ui.isLiveGame) && (ui.currLeagueID == ui.userLeagueID) && (GUI.Button (ui.temprect2, ui.homePageDisplayHalfLength.ToString()+" "+getLocalisedString("min halves"), "customStyle7"))){

                    bool tempshc = true;
                    string tempquerystring = "SELECT matchid FROM matchschedule WHERE roundnum = " + ui.currRoundNum.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " AND leagueID = " + ui.currLeagueID.ToString() + " AND played = 1;";
                    ArrayList tempmatchup2 = new ArrayList();
                    tempmatchup2 = ui.db.BasicQueryReturnArrayList(tempquerystring);
                    if(tempmatchup2.Count > 0){
                        tempshc = false;
                    }

                    if(!tempshc){
                        ui.popupInputString = getLocalisedString("You can only edit the half length at the beginning of each round before any matches have been played.");
                        ui.popupDialogueEnabled = true;
                        ui.initialisePopUp = true;
                        ui.popupID = 15;
                        ui.uiCountUpTimer = 0.0f;
                    }else{
                        ui.popupInputString = string.Empty;
                        ui.popupDialogueEnabled = true;
                        ui.initialisePopUp = true;
                        ui.popupID = 27;
                        ui.uiCountUpTimer = 0.0f;
                    }
                }

                // Before the competition starts, the round-1 header shows how many rounds remain,
                // 1 − currRoundNum: 0 gives "1 round" and −2 gives "3 rounds".
                if(ui.dataTable[datatablerounds].dataRow[k].intdata[0]==1 && ui.currRoundNum < 1){
                    ui.temprect2.x = ui.temprect.x + 412;
                    ui.temprect2.width = 205f;
                    if(1-ui.currRoundNum==1){
                        GUI.Label(ui.temprect2, getLocalisedString("Competition starts in") +" "+ (1-ui.currRoundNum).ToString() +" "+getLocalisedString("round"), "customStyle6");
                    }else{
                        GUI.Label(ui.temprect2, getLocalisedString("Competition starts in") +" "+ (1-ui.currRoundNum).ToString() +" "+getLocalisedString("rounds"), "customStyle6");
                    }
                }


                // The previous and next arrows are square buttons sized from the header height.
                // The selection wraps: row 0 goes back to the last row, and the last row goes
                // forward to row 0.
                ui.temprect2 = ui.temprect;
                ui.temprect2.height = _HOUSE_FRACTIONAL_GAIN*ui.temprect2.height;
                ui.temprect2.width = ui.temprect2.height;
                ui.temprect2.y = ui.temprect.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
                ui.temprect2.x = ui.temprect2.x + 175;
                // When the selection moves forward, the loop reaches the new row later in this
                // call and draws it at once. When it moves back, that round appears from the next
                // call.
                if(GUI.Button (ui.temprect2, GUIContent.none, "customStyle81")){
                    ui.dataTable[datatablerounds].selectedRow = k-1;
                    if(ui.dataTable[datatablerounds].selectedRow < 0){
                        ui.dataTable[datatablerounds].selectedRow = ui.dataTable[datatablerounds].numrows-1;
                    }
                }
                ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + 5;
                if(GUI.Button (ui.temprect2, GUIContent.none, "customStyle82")){
                    ui.dataTable[datatablerounds].selectedRow = k+1;
                    if(ui.dataTable[datatablerounds].selectedRow > ui.dataTable[datatablerounds].numrows-1){
                        ui.dataTable[datatablerounds].selectedRow = 0;
                    }
                }

                ui.temprect.y = ui.temprect.y + ui.temprect.height;
            }
            if(ui.dataTable[datatablerounds].selectedRow==k){

                int datatablefixture = -1;
                for(int i=0;i<ui.dataTable.Length;i++){
                    if(ui.dataTable[i].name == "fixtures"){
                        datatablefixture = i;
                        break;
                    }
                }
                // Without a fixtures table only the round header is drawn.
                if(datatablefixture!=-1){

                    // tempcustwagersonarrow is never set true here, so fixture rows are 100 pixels
                    // high, flags are 90 wide and second buttons stack downward.
                    bool tempcustwagersonarrow=false;
                    ui.temprect.width = ui.uiRect.width;
                    ui.temprect.height = 30;
                    ui.temprect.x = ui.uiRect.x;
                    GUI.DrawTexture(ui.temprect, genTex06);


                    ui.temprect2 = ui.temprect;
                    ui.temprect2.height = 1;
                    ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
                    GUI.DrawTexture(ui.temprect2, redTex);


                    // The current-round bar offers Advance to next round when all its matches are
                    // played, and Quick sim all matches otherwise, both only offline on the user's
                    // league. In the demo, advancing past round 3 opens popup 25 instead of 18.
                    if(ui.dataTable[datatablerounds].dataRow[k].intdata[0]==ui.currRoundNum){
                        if(ui.dataTable[datatablefixture].miscbool){
                            ui.temprect2 = ui.temprect;
                            ui.temprect2.width = 152;
                            ui.temprect2.height = 20;
                            ui.temprect2.x = ui.temprect.x + ui.temprect.width - ui.temprect2.width - 55;
                            ui.temprect2.y = ui.temprect.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
                            if( (!ui.isLiveGame) && (ui.currLeagueID == ui.userLeagueID) && GUI.Button (ui.temprect2, getLocalisedString("Advance to next round"), "customStyle78")){
                                if(ui.isDemo && ui.currRoundNum > 3){
                                    ui.popupInputString = string.Empty;
                                    ui.popupDialogueEnabled = true;
                                    ui.initialisePopUp = true;
                                    ui.popupID = 25;
                                    ui.uiCountUpTimer = 0.0f;
                                }else{
                                    ui.popupInputString = string.Empty;
                                    ui.popupDialogueEnabled = true;
                                    ui.initialisePopUp = true;
                                    ui.popupID = 18;
                                    ui.uiCountUpTimer = 0.0f;
                                }
                            }
                        }else{
                            ui.temprect2 = ui.temprect;
                            ui.temprect2.width = 250;
                            ui.temprect2.height = 20;
                            ui.temprect2.x = ui.temprect.x + ui.temprect.width - ui.temprect2.width - 75;
                            ui.temprect2.y = ui.temprect.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
                            if((!ui.isLiveGame) && (ui.currLeagueID == ui.userLeagueID) && (GUI.Button (ui.temprect2, getLocalisedString("Quick sim all matches this round"), "customStyle7"))){
                                // Quick sim queues every unplayed current-round fixture into the
                                // parallel ui.toBeSimmed arrays, using the same index for each
                                // match: six fixtures with two played give arrays of four. Squad,
                                // strategy and catch-up numbers default to 1 and are replaced by
                                // each team's selected values when found. Jerseys are 1 for home
                                // and 2 for away, and no match is full 3D.
                                int num=0;
                                for(int f=0;f<ui.dataTable[datatablefixture].dataRow.Length;f++){
                                    if(ui.dataTable[datatablefixture].dataRow[f].intdata[3]==ui.currRoundNum && ui.dataTable[datatablefixture].dataRow[f].intdata[6]==0){
                                        num++;
                                    }
                                }
                                ui.toBeSimmedMatchIDs = new int[num];
                                ui.toBeSimmedFull3D = new bool[num];
                                ui.toBeSimmedIsUserGame = new bool[num];
                                ui.toBeSimmedSquadNumHT = new int[num];
                                ui.toBeSimmedSquadNumAT = new int[num];
                                ui.toBeSimmedStratNumHT = new int[num];
                                ui.toBeSimmedStratNumAT = new int[num];
                                ui.toBeSimmedStratNumCatchupHT = new int[num];
                                ui.toBeSimmedStratNumCatchupAT = new int[num];
                                ui.toBeSimmedJerseyNumHT = new int[num];
                                ui.toBeSimmedJerseyNumAT = new int[num];
                                int tempindex=0;
                                for(int f=0;f<ui.dataTable[datatablefixture].dataRow.Length;f++){
                                    if(ui.dataTable[datatablefixture].dataRow[f].intdata[3]==ui.currRoundNum && ui.dataTable[datatablefixture].dataRow[f].intdata[6]==0){
                                        ui.toBeSimmedMatchIDs[tempindex] = ui.dataTable[datatablefixture].dataRow[f].intdata[0];
                                        ui.toBeSimmedFull3D[tempindex] = false;
                                        ui.toBeSimmedIsUserGame[tempindex] = false;
                                        if(ui.dataTable[datatablefixture].dataRow[f].intdata[1]==ui.userTeamID || ui.dataTable[datatablefixture].dataRow[f].intdata[2]==ui.userTeamID){
                                            ui.toBeSimmedIsUserGame[tempindex] = true;
                                        }
                                        ui.toBeSimmedSquadNumHT[tempindex] = 1;
                                        ui.toBeSimmedSquadNumAT[tempindex] = 1;
                                        ui.toBeSimmedStratNumHT[tempindex] = 1;
                                        ui.toBeSimmedStratNumAT[tempindex] = 1;
                                        ui.toBeSimmedStratNumCatchupHT[tempindex] = 1;
                                        ui.toBeSimmedStratNumCatchupAT[tempindex] = 1;
                                        string tempstring;
                                        ArrayList temparray1;
                                        ArrayList temparray2;
                                        int hometeamID = ui.dataTable[datatablefixture].dataRow[f].intdata[1];
                                        int awayteamID = ui.dataTable[datatablefixture].dataRow[f].intdata[2];
                                        tempstring = "SELECT selected_squad_num FROM teams WHERE teamid = "+hometeamID.ToString();
                                        temparray1 = new ArrayList();
                                        temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                        if(temparray1.Count > 0){
                                            temparray2 = new ArrayList();
                                            temparray2 = (ArrayList)temparray1[0];
                                            ui.toBeSimmedSquadNumHT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                        }
                                        tempstring = "SELECT selected_squad_num FROM teams WHERE teamid = "+awayteamID.ToString();
                                        temparray1 = new ArrayList();
                                        temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                        if(temparray1.Count > 0){
                                            temparray2 = new ArrayList();
                                            temparray2 = (ArrayList)temparray1[0];
                                            ui.toBeSimmedSquadNumAT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                        }
                                        tempstring = "SELECT selected_strat_num FROM teams WHERE teamid = "+hometeamID.ToString();
                                        temparray1 = new ArrayList();
                                        temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                        if(temparray1.Count > 0){
                                            temparray2 = new ArrayList();
                                            temparray2 = (ArrayList)temparray1[0];
                                            ui.toBeSimmedStratNumHT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                        }
                                        tempstring = "SELECT selected_strat_num FROM teams WHERE teamid = "+awayteamID.ToString();
                                        temparray1 = new ArrayList();
                                        temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                        if(temparray1.Count > 0){
                                            temparray2 = new ArrayList();
                                            temparray2 = (ArrayList)temparray1[0];
                                            ui.toBeSimmedStratNumAT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                        }
                                        tempstring = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = "+hometeamID.ToString();
                                        temparray1 = new ArrayList();
                                        temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                        if(temparray1.Count > 0){
                                            temparray2 = new ArrayList();
                                            temparray2 = (ArrayList)temparray1[0];
                                            ui.toBeSimmedStratNumCatchupHT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                        }
                                        tempstring = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = "+awayteamID.ToString();
                                        temparray1 = new ArrayList();
                                        temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                        if(temparray1.Count > 0){
                                            temparray2 = new ArrayList();
                                            temparray2 = (ArrayList)temparray1[0];
                                            ui.toBeSimmedStratNumCatchupAT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                        }
                                        ui.toBeSimmedJerseyNumHT[tempindex] = 1;
                                        ui.toBeSimmedJerseyNumAT[tempindex] = 2;
                                        tempindex = tempindex + 1;
                                    }
                                }
                                // Redirect is off for the bulk sim. The friendly DB paths are
                                // cleared before popup 16 opens.
                                ui.toBeSimmedRedirectUserGame = false;


                                ui.popupInputString = string.Empty;
                                ui.popupDialogueEnabled = true;
                                ui.initialisePopUp = true;
                                ui.uiCountUpTimer = 0.0f;
                                ui.popupID = 16;

                                ui.friendly_hometeamDBpathAndName = string.Empty;
                                ui.friendly_awayteamDBpathAndName = string.Empty;
                            }


                        }
                    }
                    ui.temprect.y = ui.temprect.y + ui.temprect.height;
                    if(!tempcustwagersonarrow){
                        ui.temprect.height = 100;
                    }


                    // Once the user's first unplayed fixture has been drawn, later rows show no
                    // Sim buttons, so the user can only sim matches up to and including their own.
                    bool tempdoneuserteammatch=false;
                    for(int i=0;i<ui.dataTable[datatablefixture].dataRow.Length;i++){

                            // Only fixtures of round k are drawn. Shading uses the index in the
                            // whole table, not the position within the round.
                            if(ui.dataTable[datatablerounds].dataRow[k].intdata[0]==ui.dataTable[datatablefixture].dataRow[i].intdata[3]){

                                if(IsOdd(i)){
                                    GUI.DrawTexture(ui.temprect,genTex06);
                                }else{
                                    GUI.DrawTexture(ui.temprect,genTex05);
                                }


                                //highlight my fixture row
                                if(ui.dataTable[datatablefixture].dataRow[i].intdata[1]==ui.userTeamID || ui.dataTable[datatablefixture].dataRow[i].intdata[2]==ui.userTeamID){
                                    // The user's fixture gets the same overlay as the user's
                                    // standings row.
                                    GUI.DrawTexture(ui.temprect, genTex21);
                                }




                                ui.temprect2 = ui.temprect;
                                ui.temprect2.x = ui.temprect2.x + 12.5f;
                                // Attendance appears when both scores are known and results are
                                // visible. N0 adds group separators, so 12345 shows as "12,345"
                                // under an English culture. The icon button beside it opens popup
                                // 24 with this match as ui.popupStatsMatchID.
                                if(ui.dataTable[datatablefixture].dataRow[i].intdata[11]>=0 && ui.dataTable[datatablefixture].dataRow[i].intdata[12]>=0 && ui.dataTable[datatablefixture].dataRow[i].intdata[7] == 1){
                                    GUI.Label(ui.temprect2, getLocalisedString("Attendance") + " " +ui.dataTable[datatablefixture].dataRow[i].intdata[13].ToString("N0")+" ("+getLocalisedString("capacity") + " " +ui.dataTable[datatablefixture].dataRow[i].intdata[14].ToString("N0")+")", "customStyle6");
                                        ui.temprect2.x = ui.temprect2.x + 200;
                                        ui.temprect2.width = 17.5f;
                                        ui.temprect2.height = ui.temprect2.width;
                                        ui.temprect2.y = ui.temprect.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
                                        if(GUI.Button (ui.temprect2, iconsTex[_AI_RECRUTMENT_AGE_THRESH], "customStyle22")){
                                            ui.popupInputString = string.Empty;
                                            ui.popupDialogueEnabled = true;
                                            ui.initialisePopUp = true;
                                            ui.popupID = 24;
                                            ui.uiCountUpTimer = 0.0f;
                                            ui.popupStatsMatchID = ui.dataTable[datatablefixture].dataRow[i].intdata[0];
                                        }
                                }


                                //flag
                                ui.temprect2 = ui.temprect;
                                // Across the row: the home image at x + 260 (90 square, centred),
                                // the home name 150 wide, then the score, or "v" when hidden.
                                // After a 40-pixel gap come the away image, the away name and the
                                // away score, which is blank when hidden.
                                ui.temprect2.x = ui.temprect2.x + 260;
                                if(!tempcustwagersonarrow){
                                    ui.temprect2.width = 90;
                                }else{
                                    ui.temprect2.width = 0.8f*ui.temprect.height;
                                }
                                ui.temprect2.height = ui.temprect2.width;
                                ui.temprect2.y = ui.temprect2.y + 0.5f*(ui.temprect.height-ui.temprect2.height);
                                if((ui.dataTable[datatablefixture].dataRow[i].intdata[4]!=-1)&&(tempteamdetailsindex!=-1)){

                                    int tempflagacceptdef=0;
                                    if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[datatablefixture].dataRow[i].intdata[4]].textures[1] != null){
                                        tempflagacceptdef = 1;
                                    }

                                    GUI.DrawTexture(ui.temprect2, ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[datatablefixture].dataRow[i].intdata[4]].textures[tempflagacceptdef]);
                                    if(tempflagacceptdef==0){
                                        GUI.DrawTexture(ui.temprect2, flagBorderTex);
                                    }
                                }

                                ui.temprect2.y = ui.temprect.y;
                                ui.temprect2.height = ui.temprect.height;
                                ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + 10;
                                ui.temprect2.width = 150;
                                GUI.Label(ui.temprect2, ui.dataTable[datatablefixture].dataRow[i].stringdata[0] +" "+ ui.dataTable[datatablefixture].dataRow[i].stringdata[1], "customStyle6");

                                ui.tempstring = "v";
                                if(ui.dataTable[datatablefixture].dataRow[i].intdata[11]>=0 && ui.dataTable[datatablefixture].dataRow[i].intdata[7] == 1){
                                    ui.tempstring = ui.dataTable[datatablefixture].dataRow[i].intdata[11].ToString();
                                }

                                ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + 10;
                                ui.temprect2.width = 20;
                                GUI.Label(ui.temprect2, ui.tempstring, "customStyle6");


                                ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + 40;
                                if(!tempcustwagersonarrow){
                                    ui.temprect2.width = 90;
                                }else{
                                    ui.temprect2.width = 0.8f*ui.temprect.height;
                                }
                                ui.temprect2.height = ui.temprect2.width;
                                ui.temprect2.y = ui.temprect2.y + 0.5f*(ui.temprect.height-ui.temprect2.height);
                                if((ui.dataTable[datatablefixture].dataRow[i].intdata[5]!=-1)&&(tempteamdetailsindex!=-1)){

                                    int tempflagacceptdef=0;
                                     if(ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[datatablefixture].dataRow[i].intdata[5]].textures[1] != null){
                                            tempflagacceptdef = 1;
                                    }

                                    GUI.DrawTexture(ui.temprect2, ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[datatablefixture].dataRow[i].intdata[5]].textures[tempflagacceptdef]);
                                    if(tempflagacceptdef==0){
                                        GUI.DrawTexture(ui.temprect2, flagBorderTex);
                                    }
                                 }

                                ui.temprect2.y = ui.temprect.y;
                                ui.temprect2.height = ui.temprect.height;
                                ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + 10;
                                ui.temprect2.width = 150;
                                GUI.Label(ui.temprect2, ui.dataTable[datatablefixture].dataRow[i].stringdata[2] +" "+ ui.dataTable[datatablefixture].dataRow[i].stringdata[3], "customStyle6");


                                ui.tempstring = string.Empty;
                                if(ui.dataTable[datatablefixture].dataRow[i].intdata[12]>=0 && ui.dataTable[datatablefixture].dataRow[i].intdata[7] == 1){
                                    ui.tempstring = ui.dataTable[datatablefixture].dataRow[i].intdata[12].ToString();
                                }

                                ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + 10;
                                ui.temprect2.width = 20;
                                GUI.Label(ui.temprect2, ui.tempstring, "customStyle6");

                                // In live games each fixture gets a Download or Watch match button
                                // once its round is past, or is the current round with downloads
                                // open.
                                if(ui.isLiveGame){
                                    ui.temprect2.x = ui.temprect2.x + 40;
                                    ui.temprect2.width = 100;
                                    ui.temprect2.height = 20;
                                    ui.temprect2.y = ui.temprect.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
                                    bool tempokdodowload=false;
                                    if(ui.dataTable[datatablefixture].dataRow[i].intdata[3]<ui.currRoundNum){
                                        tempokdodowload=true;
                                    }
                                    if((ui.dataTable[datatablefixture].dataRow[i].intdata[3]==ui.currRoundNum)&&(ui.liveGameCurrRoundMatchesAvailForDownload)){
                                        tempokdodowload=true;
                                    }

                                    if(tempokdodowload){
                                        if(ui.dataTable[datatablefixture].dataRow[i].intdata[16]==0){
                                            if(GUI.Button (ui.temprect2, getLocalisedString("Download"), "customStyle7")){

                                                //popup
                                                ui.GRMliveMatchDownloadStatusString = string.Empty;
                                                // Download opens progress popup 34, records the
                                                // match ID for the status refresh at the top of this
                                                // method, and fetches the file to the local output
                                                // path.
                                                ui.generalPopupProgressFrac = 0.0f;
                                                ui.generalPopupProgressString = string.Empty;
                                                ui.popupDialogueEnabled = true;
                                                ui.initialisePopUp = true;
                                                ui.popupID = 34;
                                                ui.uiCountUpTimer = 0.0f;

                                                //get file
                                                string file_URL  = "http://matchfiles.example/adminupload/" + ui.dataTable[datatablefixture].dataRow[i].stringdata[5];
                                                string file_path = string.Empty;
                                                file_path = Application.dataPath + "/../";
                                                file_path = file_path + "/custdata/engine/output/"+ui.dataTable[datatablefixture].dataRow[i].stringdata[5];
                                                Debug.Log(file_URL);
                                                this.ui.GRMliveLastDownloadMatchID = ui.dataTable[datatablefixture].dataRow[i].intdata[0];
                                                this.DownloadGRMliveMatchFile(file_URL, file_path);

                                            }
                                        }else{


                                            // Watch match unpacks the gzip file once into
                                            // "<path>.txt" with Ionic.Zlib in 4096-byte chunks,
                                            // skipping this when the .txt exists. It then marks
                                            // viewing = 1, writes and copies the engine input
                                            // files, writes volume and difficulty, and loads scene
                                            // 1. All the files must be written before LoadLevel,
                                            // since loading replaces this scene.
                                            if(GUI.Button (ui.temprect2, getLocalisedString("Watch match"), "customStyle7")){
                                                if(!File.Exists(ui.dataTable[datatablefixture].dataRow[i].stringdata[4]+".txt")){
                                                    string gZipFileName = ui.dataTable[datatablefixture].dataRow[i].stringdata[4];
                                                    using (FileStream fs = new FileStream(@gZipFileName, FileMode.Open, FileAccess.Read)) {
                                                        using (GZipStream gs = new GZipStream(fs, CompressionMode.Decompress)) {
                                                            using (FileStream outFile = new FileStream(ui.dataTable[datatablefixture].dataRow[i].stringdata[4]+".txt", FileMode.Create, FileAccess.Write)) {
                                                                byte[] buffer = new byte[4096];
                                                                int bytesRead;
                                                                // Read returns 0 at end of stream, and only the
                                                                // bytes actually read are written.
                                                                while((bytesRead = gs.Read(buffer, 0, buffer.Length)) != 0) {
                                                                    outFile.Write(buffer, 0, bytesRead);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                string tempquery = "UPDATE matchschedule SET viewing = 1 WHERE matchID = " + ui.dataTable[datatablefixture].dataRow[i].intdata[0].ToString() + ";";
                                                ArrayList temparray = new ArrayList();
			                                    temparray = ui.db.BasicQueryReturnArrayList(tempquery);
			                                    // The game ID is read again here, defaulting to 101
			                                    // like the rebuild.
			                                    int gameIDfirst = 101;
			                                    tempquery = "SELECT gameid FROM franchisedetials;";
			                                    temparray = new ArrayList();
                                                temparray = ui.db.BasicQueryReturnArrayList(tempquery);
			                                    if(temparray.Count > 0){
                                                    ArrayList temparray2 = new ArrayList();
                                                    temparray2 = (ArrayList)temparray[0];
                                                    gameIDfirst = Convert.ToInt32(temparray2[0].ToString());
                                                }
                                                createFileIDTextFile(gameIDfirst, ui.dataTable[datatablefixture].dataRow[i].intdata[0], false);
                                                createGamePathTextFile(ui.currGamePath, ui.currGamePath);
                                                // true lets the copies overwrite those from an
                                                // earlier match.
                                                System.IO.File.Copy((ui.currGamePath+"engineinput/fileID.txt"), (ui.custDataPath+"engine/csvinput/internetinit/fileID.txt"),true);
                                                System.IO.File.Copy((ui.currGamePath+"engineinput/gamepath.txt"), (ui.custDataPath+"engine/csvinput/internetinit/gamepath.txt"),true);
                                                createUIVolumeLevelTextFile();
                                                createUIDifficultyLevelTextFile();
                                                Application.LoadLevel(1);
                                            }




                                        }


                                    }

                                    ui.temprect2.width = 115;
                                    ui.temprect2.height = 20;
                                    ui.temprect2.x = ui.temprect.x + ui.temprect.width - ui.temprect2.width - 40;
                                    ui.temprect2.y = ui.temprect.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
                                    // The Match of the week button appears on the matching
                                    // fixture, and only after the time settings are initialised.
                                    if((ui.dataTable[datatablefixture].dataRow[i].intdata[0]==ui.matchoftheweekmatchid)&&(ui.GRMTimeSettingsInitialised)&&(GUI.Button (ui.temprect2, getLocalisedString("Match of the week"), "customStyle7"))){

                                        bool tempstore=false;
                                        // The download window runs from 1860 down to 5 minutes
                                        // before games are available in the regular season, and
                                        // from 120 down to 5 in the playoffs.
                                        if(ui.currRoundNum<=ui.lastRegularSeasonRound){
                                            if( (ui.minutesToGamesAvailable <= 1860) && (ui.minutesToGamesAvailable >= 5) ){
                                                tempstore=true;
                                            }
                                        }else{
                                            if( (ui.minutesToGamesAvailable <= 120) && (ui.minutesToGamesAvailable >= 5) ){
                                                tempstore=true;
                                            }
                                        }
                                        if(tempstore){

                                            string tempquerystring = string.Empty;
                                            ArrayList temparray = new ArrayList();
			                                int tempgameid = 101;
			                                tempquerystring = "SELECT gameid FROM franchisedetials;";
			                                temparray = new ArrayList();
                                            temparray = ui.db.BasicQueryReturnArrayList(tempquerystring);
			                                if(temparray.Count > 0){
                                                ArrayList temparray2 = new ArrayList();
                                                temparray2 = (ArrayList)temparray[0];
                                                tempgameid = Convert.ToInt32(temparray2[0].ToString());
                                            }
                                            // The cached file is "motwDB_<gameid>_<matchid>" in
                                            // the custdata downloads folder. If it already exists,
                                            // popup 51 opens instead of downloading again.
                                            string strloc = ui.custDataPath + "downloads/motwDB_" + tempgameid.ToString() + "_" + ui.matchoftheweekmatchid;

                                            if(File.Exists(strloc)){

                                                ui.popupDialogueEnabled = true;
                                                ui.initialisePopUp = true;
                                                ui.popupID = 51;
                                                ui.uiCountUpTimer = 0.0f;
                                            }else{

                                                //popup
                                                ui.GRMliveDBDownloadStatusString = string.Empty;
                                                // When the file is missing, a progress popup opens
                                                // and the download goes to the same path that the
                                                // existence check above tests.
                                                ui.generalPopupProgressFrac = 0.0f;
                                                ui.generalPopupProgressString = string.Empty;
                                                ui.popupDialogueEnabled = true;
                                                ui.initialisePopUp = true;
                                                ui.popupID = _MIN_TOT_FREE_AGENTS;
                                                ui.uiCountUpTimer = 0.0f;

                                                //get file
                                                string file_leaf  = "motwDB_" + tempgameid.ToString() + "_" + ui.matchoftheweekmatchid;
                                                string file_URL  = "http://matchfiles.example/adminupload/" + file_leaf;
                                                Debug.Log("we are here about to download");
                                                Debug.Log(file_URL);
                                                this.DownloadGRMliveMatchOfTheWeekDBFile(file_URL, strloc);
                                            }
                                        }else{

                                            // Outside the window, the popup shows when wagering
                                            // opens: minutes × 60 minus threshold × 60 seconds,
                                            // floored at 0, shown as days, hours and minutes. 3000
                                            // minutes with a threshold of 1860 gives 68400
                                            // seconds, shown as "00d : 19h : 00m". At or below the
                                            // threshold, the closed message appears instead.
                                            float tempminsbefopens = _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL;
                                            if(ui.currRoundNum<=ui.lastRegularSeasonRound){
                                                tempminsbefopens=_WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL;
                                            }else{
                                                tempminsbefopens=_WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL_PLAYOFFS;
                                            }

                                            if( ui.minutesToGamesAvailable > tempminsbefopens){
                                                double tempsecs = ui.minutesToGamesAvailable*60.0;
                                                tempsecs = tempsecs - (double)tempminsbefopens*60.0;
                                                if(tempsecs < 0){
                                                    tempsecs = 0;
                                                }
                                                TimeSpan t = TimeSpan.FromSeconds( tempsecs );
                                                string answer = string.Format("{0:D2}d : {1:D2}h : {2:D2}m", t.Days, t.Hours, t.Minutes );
                                                ui.popupInputString = "Wagering on this match opens in " + answer + " and closes 5 min before kick off.";
                                            }else{
                                                ui.popupInputString = "Wagering on this match has closed. Wagering outcomes will be visible when wagring opens on the next match.";
                                            }
                                            ui.popupDialogueEnabled = true;
                                            ui.initialisePopUp = true;
                                            ui.popupID = 15;
                                            ui.uiCountUpTimer = 0.0f;
                                        }
                                    }

                                }else{

                                    // Offline, a played match offers Show result while results are
                                    // hidden, which also stores resultsvisible = 1. It offers
                                    // Watch match when fullsim is 1, which stores resultsvisible
                                    // and viewing and then loads scene 1 the same way as the live
                                    // path, without unpacking.
                                    if(ui.dataTable[datatablefixture].dataRow[i].intdata[6] == 1){
                                        ui.temprect2.x = ui.temprect2.x + 40;
                                        ui.temprect2.width = 100;
                                        ui.temprect2.height = 20;
                                        ui.temprect2.y = ui.temprect.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
                                        if(ui.dataTable[datatablefixture].dataRow[i].intdata[7] == 0){
                                            if(GUI.Button (ui.temprect2, getLocalisedString("Show result"), "customStyle7")){
                                                ui.dataTable[datatablefixture].dataRow[i].intdata[7] = 1;
                                                string tempquerystring = "UPDATE matchschedule SET resultsvisible = " + ui.dataTable[datatablefixture].dataRow[i].intdata[7].ToString() + " WHERE matchID = " + ui.dataTable[datatablefixture].dataRow[i].intdata[0].ToString() + ";";
                                                ArrayList temparray = new ArrayList();
			                                    temparray = ui.db.BasicQueryReturnArrayList(tempquerystring);
                                            }
                                        }
                                        if(!tempcustwagersonarrow){
                                             ui.temprect2.y = ui.temprect2.y + ui.temprect2.height + 10;
                                         }else{
                                            ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + 10;
                                         }
                                         ui.temprect2.width = 100;
                                         if(ui.dataTable[datatablefixture].dataRow[i].intdata[9] == 1){
                                            if(GUI.Button (ui.temprect2, getLocalisedString("Watch match"), "customStyle7")){
                                                string tempquerystring = "UPDATE matchschedule SET resultsvisible = 1,  viewing = 1 WHERE matchID = " + ui.dataTable[datatablefixture].dataRow[i].intdata[0].ToString() + ";";
                                                ArrayList temparray = new ArrayList();
			                                    temparray = ui.db.BasicQueryReturnArrayList(tempquerystring);
			                                    int gameIDfirst = 101;
			                                    tempquerystring = "SELECT gameid FROM franchisedetials;";
			                                    temparray = new ArrayList();
                                                temparray = ui.db.BasicQueryReturnArrayList(tempquerystring);
			                                    if(temparray.Count > 0){
                                                    ArrayList temparray2 = new ArrayList();
                                                    temparray2 = (ArrayList)temparray[0];
                                                    gameIDfirst = Convert.ToInt32(temparray2[0].ToString());
                                                }
                                                createFileIDTextFile(gameIDfirst, ui.dataTable[datatablefixture].dataRow[i].intdata[0], false);
                                                createGamePathTextFile(ui.currGamePath, ui.currGamePath);
                                                System.IO.File.Copy((ui.currGamePath+"engineinput/fileID.txt"), (ui.custDataPath+"engine/csvinput/internetinit/fileID.txt"),true);
                                                System.IO.File.Copy((ui.currGamePath+"engineinput/gamepath.txt"), (ui.custDataPath+"engine/csvinput/internetinit/gamepath.txt"),true);
                                                createUIVolumeLevelTextFile();
                                                createUIDifficultyLevelTextFile();
                                                Application.LoadLevel(1);
                                            }
                                        }
                                    }
                                    // Sim and 3D Sim appear on unplayed current-round fixtures of
                                    // the user's league, up to the user's own match.
                                    if((ui.dataTable[datatablefixture].dataRow[i].intdata[6] == 0)&&(ui.currLeagueID == ui.userLeagueID) && (ui.dataTable[datatablefixture].dataRow[i].intdata[3]==ui.currRoundNum) && (tempdoneuserteammatch==false) ){
                                        ui.temprect2.x = ui.temprect2.x + 40;
                                        ui.temprect2.width = 100;
                                        ui.temprect2.height = 20;
                                        ui.temprect2.y = ui.temprect.y + 0.5f*ui.temprect.height - 0.5f*ui.temprect2.height;
                                        if(GUI.Button (ui.temprect2, getLocalisedString("Sim"), "customStyle7")){

                                            // Both buttons queue every unplayed current-round
                                            // fixture from the top of the table through this row,
                                            // in table order, with redirect on. For current-round
                                            // rows 10 to 15 with row 11 played, Sim on row 13
                                            // queues rows 10, 12 and 13. One queued match opens
                                            // popup 16; more than one opens popup 19.
                                            int num=0;
                                            for(int f=0;f<=i;f++){
                                                if(ui.dataTable[datatablefixture].dataRow[f].intdata[3]==ui.currRoundNum && ui.dataTable[datatablefixture].dataRow[f].intdata[6]==0){
                                                    num++;
                                                }
                                            }
                                            ui.toBeSimmedMatchIDs = new int[num];
                                            ui.toBeSimmedFull3D = new bool[num];
                                            ui.toBeSimmedIsUserGame = new bool[num];
                                            ui.toBeSimmedSquadNumHT = new int[num];
                                            ui.toBeSimmedSquadNumAT = new int[num];
                                            ui.toBeSimmedStratNumHT = new int[num];
                                            ui.toBeSimmedStratNumAT = new int[num];
                                            ui.toBeSimmedStratNumCatchupHT = new int[num];
                                            ui.toBeSimmedStratNumCatchupAT = new int[num];
                                            ui.toBeSimmedJerseyNumHT = new int[num];
                                            ui.toBeSimmedJerseyNumAT = new int[num];
                                            int tempindex=0;
                                            for(int f=0;f<=i;f++){
                                                if(ui.dataTable[datatablefixture].dataRow[f].intdata[3]==ui.currRoundNum && ui.dataTable[datatablefixture].dataRow[f].intdata[6]==0){
                                                    ui.toBeSimmedMatchIDs[tempindex] = ui.dataTable[datatablefixture].dataRow[f].intdata[0];
                                                    ui.toBeSimmedFull3D[tempindex] = false;
                                                    ui.toBeSimmedIsUserGame[tempindex] = false;
                                                    if(ui.dataTable[datatablefixture].dataRow[f].intdata[1]==ui.userTeamID || ui.dataTable[datatablefixture].dataRow[f].intdata[2]==ui.userTeamID){
                                                        ui.toBeSimmedIsUserGame[tempindex] = true;
                                                    }
                                                    ui.toBeSimmedSquadNumHT[tempindex] = 1;
                                                    ui.toBeSimmedSquadNumAT[tempindex] = 1;
                                                    ui.toBeSimmedStratNumHT[tempindex] = 1;
                                                    ui.toBeSimmedStratNumAT[tempindex] = 1;
                                                    ui.toBeSimmedStratNumCatchupHT[tempindex] = 1;
                                                    ui.toBeSimmedStratNumCatchupAT[tempindex] = 1;
                                                    string tempstring;
                                                    ArrayList temparray1;
                                                    ArrayList temparray2;
                                                    int hometeamID = ui.dataTable[datatablefixture].dataRow[f].intdata[1];
                                                    int awayteamID = ui.dataTable[datatablefixture].dataRow[f].intdata[2];
                                                    tempstring = "SELECT selected_squad_num FROM teams WHERE teamid = "+hometeamID.ToString();
                                                    temparray1 = new ArrayList();
                                                    temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                                    if(temparray1.Count > 0){
                                                        temparray2 = new ArrayList();
                                                        temparray2 = (ArrayList)temparray1[0];
                                                        ui.toBeSimmedSquadNumHT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                                    }
                                                    tempstring = "SELECT selected_squad_num FROM teams WHERE teamid = "+awayteamID.ToString();
                                                    temparray1 = new ArrayList();
                                                    temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                                    if(temparray1.Count > 0){
                                                        temparray2 = new ArrayList();
                                                        temparray2 = (ArrayList)temparray1[0];
                                                        ui.toBeSimmedSquadNumAT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                                    }
                                                    tempstring = "SELECT selected_strat_num FROM teams WHERE teamid = "+hometeamID.ToString();
                                                    temparray1 = new ArrayList();
                                                    temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                                    if(temparray1.Count > 0){
                                                        temparray2 = new ArrayList();
                                                        temparray2 = (ArrayList)temparray1[0];
                                                        ui.toBeSimmedStratNumHT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                                    }
                                                    tempstring = "SELECT selected_strat_num FROM teams WHERE teamid = "+awayteamID.ToString();
                                                    temparray1 = new ArrayList();
                                                    temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                                    if(temparray1.Count > 0){
                                                        temparray2 = new ArrayList();
                                                        temparray2 = (ArrayList)temparray1[0];
                                                        ui.toBeSimmedStratNumAT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                                    }
                                                    tempstring = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = "+hometeamID.ToString();
                                                    temparray1 = new ArrayList();
                                                    temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                                    if(temparray1.Count > 0){
                                                        temparray2 = new ArrayList();
                                                        temparray2 = (ArrayList)temparray1[0];
                                                        ui.toBeSimmedStratNumCatchupHT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                                    }
                                                    tempstring = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = "+awayteamID.ToString();
                                                    temparray1 = new ArrayList();
                                                    temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                                    if(temparray1.Count > 0){
                                                        temparray2 = new ArrayList();
                                                        temparray2 = (ArrayList)temparray1[0];
                                                        ui.toBeSimmedStratNumCatchupAT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                                    }
                                                    ui.toBeSimmedJerseyNumHT[tempindex] = 1;
                                                    ui.toBeSimmedJerseyNumAT[tempindex] = 2;
                                                    tempindex = tempindex + 1;
                                                }
                                            }
                                            ui.toBeSimmedRedirectUserGame = true;

                                            if(num==1){
                                                ui.popupInputString = string.Empty;
                                                ui.popupDialogueEnabled = true;
                                                ui.initialisePopUp = true;
                                                ui.uiCountUpTimer = 0.0f;
                                                ui.popupID = 16;

                                                ui.friendly_hometeamDBpathAndName = string.Empty;
                                                ui.friendly_awayteamDBpathAndName = string.Empty;
                                            }else{
                                                ui.popupInputString = string.Empty;
                                                ui.popupDialogueEnabled = true;
                                                ui.initialisePopUp = true;
                                                ui.uiCountUpTimer = 0.0f;
                                                ui.popupID = 19;
                                            }
                                        }
                                         if(!tempcustwagersonarrow){
                                             ui.temprect2.y = ui.temprect2.y + ui.temprect2.height + 10;
                                         }else{
                                            ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + 10;
                                         }
                                         ui.temprect2.width = 100;
                                        if(GUI.Button (ui.temprect2, getLocalisedString("3D Sim"), "customStyle7")){

                                            int num=0;
                                            for(int f=0;f<=i;f++){
                                                if(ui.dataTable[datatablefixture].dataRow[f].intdata[3]==ui.currRoundNum && ui.dataTable[datatablefixture].dataRow[f].intdata[6]==0){
                                                    num++;
                                                }
                                            }
                                            ui.toBeSimmedMatchIDs = new int[num];
                                            ui.toBeSimmedFull3D = new bool[num];
                                            ui.toBeSimmedIsUserGame = new bool[num];
                                            ui.toBeSimmedSquadNumHT = new int[num];
                                            ui.toBeSimmedSquadNumAT = new int[num];
                                            ui.toBeSimmedStratNumHT = new int[num];
                                            ui.toBeSimmedStratNumAT = new int[num];
                                            ui.toBeSimmedStratNumCatchupHT = new int[num];
                                            ui.toBeSimmedStratNumCatchupAT = new int[num];
                                            ui.toBeSimmedJerseyNumHT = new int[num];
                                            ui.toBeSimmedJerseyNumAT = new int[num];
                                            int tempindex=0;
                                            for(int f=0;f<=i;f++){
                                                if(ui.dataTable[datatablefixture].dataRow[f].intdata[3]==ui.currRoundNum && ui.dataTable[datatablefixture].dataRow[f].intdata[6]==0){
                                                    ui.toBeSimmedMatchIDs[tempindex] = ui.dataTable[datatablefixture].dataRow[f].intdata[0];
                                                    ui.toBeSimmedFull3D[tempindex] = false;
                                                    // 3D Sim marks only the clicked row as full 3D;
                                                    // every earlier queued match is simulated without
                                                    // it.
                                                    if(f==i){
                                                        ui.toBeSimmedFull3D[tempindex] = true;
                                                    }
                                                    ui.toBeSimmedIsUserGame[tempindex] = false;
                                                    if(ui.dataTable[datatablefixture].dataRow[f].intdata[1]==ui.userTeamID || ui.dataTable[datatablefixture].dataRow[f].intdata[2]==ui.userTeamID){
                                                        ui.toBeSimmedIsUserGame[tempindex] = true;
                                                    }
                                                    ui.toBeSimmedSquadNumHT[tempindex] = 1;
                                                    ui.toBeSimmedSquadNumAT[tempindex] = 1;
                                                    ui.toBeSimmedStratNumHT[tempindex] = 1;
                                                    ui.toBeSimmedStratNumAT[tempindex] = 1;
                                                    string tempstring;
                                                    ArrayList temparray1;
                                                    ArrayList temparray2;
                                                    int hometeamID = ui.dataTable[datatablefixture].dataRow[f].intdata[1];
                                                    int awayteamID = ui.dataTable[datatablefixture].dataRow[f].intdata[2];
                                                    tempstring = "SELECT selected_squad_num FROM teams WHERE teamid = "+hometeamID.ToString();
                                                    temparray1 = new ArrayList();
                                                    temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                                    if(temparray1.Count > 0){
                                                        temparray2 = new ArrayList();
                                                        temparray2 = (ArrayList)temparray1[0];
                                                        ui.toBeSimmedSquadNumHT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                                    }
                                                    tempstring = "SELECT selected_squad_num FROM teams WHERE teamid = "+awayteamID.ToString();
                                                    temparray1 = new ArrayList();
                                                    temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                                    if(temparray1.Count > 0){
                                                        temparray2 = new ArrayList();
                                                        temparray2 = (ArrayList)temparray1[0];
                                                        ui.toBeSimmedSquadNumAT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                                    }
                                                    tempstring = "SELECT selected_strat_num FROM teams WHERE teamid = "+hometeamID.ToString();
                                                    temparray1 = new ArrayList();
                                                    temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                                    if(temparray1.Count > 0){
                                                        temparray2 = new ArrayList();
                                                        temparray2 = (ArrayList)temparray1[0];
                                                        ui.toBeSimmedStratNumHT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                                    }
                                                    tempstring = "SELECT selected_strat_num FROM teams WHERE teamid = "+awayteamID.ToString();
                                                    temparray1 = new ArrayList();
                                                    temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                                    if(temparray1.Count > 0){
                                                        temparray2 = new ArrayList();
                                                        temparray2 = (ArrayList)temparray1[0];
                                                        ui.toBeSimmedStratNumAT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                                    }
                                                    tempstring = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = "+hometeamID.ToString();
                                                    temparray1 = new ArrayList();
                                                    temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                                    if(temparray1.Count > 0){
                                                        temparray2 = new ArrayList();
                                                        temparray2 = (ArrayList)temparray1[0];
                                                        ui.toBeSimmedStratNumCatchupHT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                                    }
                                                    tempstring = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = "+awayteamID.ToString();
                                                    temparray1 = new ArrayList();
                                                    temparray1 = ui.db.BasicQueryReturnArrayList(tempstring);
                                                    if(temparray1.Count > 0){
                                                        temparray2 = new ArrayList();
                                                        temparray2 = (ArrayList)temparray1[0];
                                                        ui.toBeSimmedStratNumCatchupAT[tempindex] = Convert.ToInt32(temparray2[0].ToString());
                                                    }
                                                    // For 3D Sim, the catch-up strategies just read are
                                                    // reset to 1, so only the plain Sim and bulk paths
                                                    // pass the teams' chosen catch-up values.
                                                    ui.toBeSimmedStratNumCatchupHT[tempindex] = 1;
                                                    ui.toBeSimmedStratNumCatchupAT[tempindex] = 1;
                                                    ui.toBeSimmedJerseyNumHT[tempindex] = 1;
                                                    ui.toBeSimmedJerseyNumAT[tempindex] = 2;
                                                    tempindex = tempindex + 1;
                                                }
                                            }
                                            ui.toBeSimmedRedirectUserGame = true;

                                            if(num==1){
                                                ui.popupInputString = string.Empty;
                                                ui.popupDialogueEnabled = true;
                                                ui.initialisePopUp = true;
                                                ui.uiCountUpTimer = 0.0f;
                                                ui.popupID = 16;

                                                ui.friendly_hometeamDBpathAndName = string.Empty;
                                                ui.friendly_awayteamDBpathAndName = string.Empty;
                                            }else{
                                                ui.popupInputString = string.Empty;
                                                ui.popupDialogueEnabled = true;
                                                ui.initialisePopUp = true;
                                                ui.uiCountUpTimer = 0.0f;
                                                ui.popupID = 19;
                                            }
                                        }

                                    }
                                }

                                //check if user fixture
                                if(ui.dataTable[datatablefixture].dataRow[i].intdata[1]==ui.userTeamID || ui.dataTable[datatablefixture].dataRow[i].intdata[2]==ui.userTeamID){
                                    // Marks that the user's unplayed fixture has been drawn, so
                                    // later rows get no Sim buttons.
                                    if(ui.dataTable[datatablefixture].dataRow[i].intdata[6] == 0){
                                        tempdoneuserteammatch = true;
                                    }
                                }


                                // Live games add a row with the coach names in brackets, under the
                                // home team at x + 300 and under the away team at x + 550.
                                if(ui.isLiveGame){
                                    ui.temprect.y = ui.temprect.y + ui.temprect.height;
                                    if(IsOdd(i)){
                                        GUI.DrawTexture(ui.temprect,genTex06);
                                    }else{
                                        GUI.DrawTexture(ui.temprect,genTex05);
                                    }
                                    ui.temprect2 = ui.temprect;
                                    ui.temprect2.x = ui.temprect2.x + 300;
                                    if((ui.dataTable[datatablefixture].dataRow[i].intdata[4]!=-1)&&(tempteamdetailsindex!=-1)){
                                        GUI.Label(ui.temprect2, "("+ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[datatablefixture].dataRow[i].intdata[4]].stringdata[3]+")", "customStyle6");
                                    }
                                    ui.temprect2 = ui.temprect;
                                    ui.temprect2.x = ui.temprect2.x + 550;
                                    if((ui.dataTable[datatablefixture].dataRow[i].intdata[5]!=-1)&&(tempteamdetailsindex!=-1)){
                                        GUI.Label(ui.temprect2, "("+ui.dataTable[tempteamdetailsindex].dataRow[ui.dataTable[datatablefixture].dataRow[i].intdata[5]].stringdata[3]+")", "customStyle6");
                                    }
                                }


                                ui.temprect2 = ui.temprect;
                                ui.temprect2.height = 1;
                                ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
                                GUI.DrawTexture(ui.temprect2, redTex);
                                ui.temprect.y = ui.temprect.y + ui.temprect.height;

                                // After the last fixture of a round (end of table, or next row in
                                // another round) comes a 30-pixel byes row. Its text shows only
                                // for regular-season rounds and is empty when no team had a bye.
                                // This relies on fixtures being sorted by round.
                                if((i+1 >= ui.dataTable[datatablefixture].dataRow.Length || ui.dataTable[datatablefixture].dataRow[i].intdata[3] != ui.dataTable[datatablefixture].dataRow[i+1].intdata[3])){
                                    ui.temprect.height = 30;
                                    string tempbyesstring = getLocalisedString("Byes") +" : "+ ui.dataTable[datatablerounds].dataRow[k].stringdata[1];
                                    if(ui.dataTable[datatablerounds].dataRow[k].stringdata[1]==string.Empty){
                                        tempbyesstring = string.Empty;
                                    }
                                    if(IsOdd(i+1)){
                                        GUI.DrawTexture(ui.temprect,genTex06);
                                    }else{
                                        GUI.DrawTexture(ui.temprect,genTex05);
                                    }
                                    ui.temprect2 = ui.temprect;
                                    ui.temprect2.height = 1;
                                    ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
                                    GUI.DrawTexture(ui.temprect2, redTex);
                                    ui.temprect2 = ui.temprect;
                                    ui.temprect2.x = ui.temprect2.x + 15;
                                    if(ui.dataTable[datatablefixture].dataRow[i].intdata[3]<= ui.lastRegularSeasonRound){
                                        GUI.Label(ui.temprect2, tempbyesstring, "customStyle6");
                                    }
                                    ui.temprect.y = ui.temprect.y + ui.temprect.height;
                                }
                            }
                    }
                }
            }
        }


        // Content height becomes the final y. The footer then extends it, and the result sizes the
        // scroll area on the next call.
        ui.uiTotContentRect.height = ui.temprect.y;



        ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
        
        // The footer shine is placed 72.75 above the new bottom.
        DrawFooterShine(ui.uiTotContentRect.height-72.75f);

        GUI.EndScrollView ();





        // A pending advance runs once: popup 18 opens and the flag is cleared. It runs after
        // drawing, so the page is fully drawn on this call.
        if(ui.advanceNonUserLeagueRounds){
                ui.advanceNonUserLeagueRounds=false;
                ui.popupInputString = string.Empty;
                ui.popupDialogueEnabled = true;
                ui.initialisePopUp = true;
                ui.popupID = 18;
                ui.uiCountUpTimer = 0.0f;
        }



        // A catch-up simulation queued during the rebuild runs once. Every unplayed match of
        // ui.currLeagueID at or before its current round and season is queued with redirect off,
        // user games are flagged, and popup 16 opens.
        if(ui.simNonUserLeagueGames){
                ui.simNonUserLeagueGames = false;
                string tempstring = "SELECT matchID, fullsim, hometeamID, awayteamID FROM matchschedule WHERE leagueID = "+ui.currLeagueID + " AND roundnum <= " + ui.currRoundNum.ToString()+ " AND seasonnum <= " + ui.currSeasonNum.ToString()+" AND played = 0;";
                ArrayList matchups = new ArrayList();
                matchups = ui.db.BasicQueryReturnArrayList(tempstring);
                if(matchups.Count > 0){
                    ArrayList temparray;
                    int[] matchids = new int[matchups.Count];
                    int[] fullsims = new int[matchups.Count];
                    int[] hometeamids = new int[matchups.Count];
                    int[] awayteamids = new int[matchups.Count];
                    for(int i=0;i<matchups.Count;i++){
                        temparray = new ArrayList();
                        temparray = (ArrayList)matchups[i];
                        matchids[i] = Convert.ToInt32(temparray[0].ToString());
                        fullsims[i] = Convert.ToInt32(temparray[1].ToString());
                        hometeamids[i] = Convert.ToInt32(temparray[2].ToString());
                        awayteamids[i] = Convert.ToInt32(temparray[3].ToString());
                    }
                    // Each array is sized by the match count, and values are filled exactly as in
                    // Quick sim, so index f describes the same match in every array.
                    int tempnum = matchups.Count;
                    ui.toBeSimmedMatchIDs = new int[tempnum];
                    ui.toBeSimmedFull3D = new bool[tempnum];
                    ui.toBeSimmedIsUserGame = new bool[tempnum];
                    ui.toBeSimmedSquadNumHT = new int[tempnum];
                    ui.toBeSimmedSquadNumAT = new int[tempnum];
                    ui.toBeSimmedStratNumHT = new int[tempnum];
                    ui.toBeSimmedStratNumAT = new int[tempnum];
                    ui.toBeSimmedStratNumCatchupHT = new int[tempnum];
                    ui.toBeSimmedStratNumCatchupAT = new int[tempnum];
                    ui.toBeSimmedJerseyNumHT = new int[tempnum];
                    ui.toBeSimmedJerseyNumAT = new int[tempnum];
                    for(int f=0;f<matchids.Length;f++){
                        ui.toBeSimmedMatchIDs[f] = matchids[f];
                        ui.toBeSimmedFull3D[f] = false;
                        ui.toBeSimmedIsUserGame[f] = false;
                        if(hometeamids[f]==ui.userTeamID || awayteamids[f]==ui.userTeamID){
                            ui.toBeSimmedIsUserGame[f] = true;
                        }
                        ui.toBeSimmedSquadNumHT[f] = 1;
                        ui.toBeSimmedSquadNumAT[f] = 1;
                        ui.toBeSimmedStratNumHT[f] = 1;
                        ui.toBeSimmedStratNumAT[f] = 1;
                        ui.toBeSimmedStratNumCatchupHT[f] = 1;
                        ui.toBeSimmedStratNumCatchupAT[f] = 1;
                        string tempstring2;
                        ArrayList temparray1;
                        ArrayList temparray2;
                        int hometeamID = hometeamids[f];
                        int awayteamID = awayteamids[f];
                        tempstring2 = "SELECT selected_squad_num FROM teams WHERE teamid = "+hometeamID.ToString();
                        temparray1 = new ArrayList();
                        temparray1 = ui.db.BasicQueryReturnArrayList(tempstring2);
                        if(temparray1.Count > 0){
                            temparray2 = new ArrayList();
                            temparray2 = (ArrayList)temparray1[0];
                            ui.toBeSimmedSquadNumHT[f] = Convert.ToInt32(temparray2[0].ToString());
                        }
                        tempstring2 = "SELECT selected_squad_num FROM teams WHERE teamid = "+awayteamID.ToString();
                        temparray1 = new ArrayList();
                        temparray1 = ui.db.BasicQueryReturnArrayList(tempstring2);
                        if(temparray1.Count > 0){
                            temparray2 = new ArrayList();
                            temparray2 = (ArrayList)temparray1[0];
                            ui.toBeSimmedSquadNumAT[f] = Convert.ToInt32(temparray2[0].ToString());
                        }
                        tempstring2 = "SELECT selected_strat_num FROM teams WHERE teamid = "+hometeamID.ToString();
                        temparray1 = new ArrayList();
                        temparray1 = ui.db.BasicQueryReturnArrayList(tempstring2);
                        if(temparray1.Count > 0){
                            temparray2 = new ArrayList();
                            temparray2 = (ArrayList)temparray1[0];
                            ui.toBeSimmedStratNumHT[f] = Convert.ToInt32(temparray2[0].ToString());
                        }
                        tempstring2 = "SELECT selected_strat_num FROM teams WHERE teamid = "+awayteamID.ToString();
                        temparray1 = new ArrayList();
                        temparray1 = ui.db.BasicQueryReturnArrayList(tempstring2);
                        if(temparray1.Count > 0){
                            temparray2 = new ArrayList();
                            temparray2 = (ArrayList)temparray1[0];
                            ui.toBeSimmedStratNumAT[f] = Convert.ToInt32(temparray2[0].ToString());
                        }
                        tempstring2 = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = "+hometeamID.ToString();
                        temparray1 = new ArrayList();
                        temparray1 = ui.db.BasicQueryReturnArrayList(tempstring2);
                        if(temparray1.Count > 0){
                            temparray2 = new ArrayList();
                            temparray2 = (ArrayList)temparray1[0];
                            ui.toBeSimmedStratNumCatchupHT[f] = Convert.ToInt32(temparray2[0].ToString());
                        }
                        tempstring2 = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = "+awayteamID.ToString();
                        temparray1 = new ArrayList();
                        temparray1 = ui.db.BasicQueryReturnArrayList(tempstring2);
                        if(temparray1.Count > 0){
                            temparray2 = new ArrayList();
                            temparray2 = (ArrayList)temparray1[0];
                            ui.toBeSimmedStratNumCatchupAT[f] = Convert.ToInt32(temparray2[0].ToString());
                        }
                        ui.toBeSimmedJerseyNumHT[f] = 1;
                        ui.toBeSimmedJerseyNumAT[f] = 2;
                    }
                    ui.toBeSimmedRedirectUserGame = false;


                    ui.popupInputString = string.Empty;
                    ui.popupDialogueEnabled = true;
                    ui.initialisePopUp = true;
                    ui.uiCountUpTimer = 0.0f;
                    ui.popupID = 16;
                    ui.friendly_hometeamDBpathAndName = string.Empty;
                    ui.friendly_awayteamDBpathAndName = string.Empty;
                }
        }


		// When a state change is requested, or a custom in-game popup is pending, and no popup is
		// open, the requested state becomes current and the rebuild flag is raised. A pending
		// custom popup then opens popup 37 and clears the rebuild flag, so the next call draws
		// without rebuilding. Any popup opened earlier in this call delays the switch until it
		// closes.
		if((ui.currState != ui.requestedState) || (ui.inGameCustPopUpRequested)){
            if(!ui.popupDialogueEnabled){
                ui.currState = ui.requestedState;
                ui.initialiseState = true;
                if(ui.inGameCustPopUpRequested){
                    ui.inGameCustPopUpRequested = false;
                    ui.popupDialogueEnabled = true;
                    ui.initialisePopUp = true;
                    ui.popupID = 37;
                    ui.uiCountUpTimer = 0.0f;
                    ui.initialiseState = false;
                }
            }
		}





    }

}

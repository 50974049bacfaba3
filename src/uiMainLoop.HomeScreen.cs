using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using System.IO;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour 
{
/// <summary>
/// Rebuilds the home screen. Everything inside the initialiseState block runs once per entry into
/// this state, because initialiseState is cleared straight away. The checks after that block run on
/// every call. They raise any queued sim, round advance, end-of-competition or state-change popups
/// once the home tables exist.
/// </summary>
private void HomeScreen()
{
	if(ui.initialiseState)
	{
		Debug.Log("HomeScreen()");
		ui.initialiseState = false;
		// The unread count is refreshed on every rebuild, before any table is built.
		ui.emailsTotUnread = getUnreadEmailCount();
		///// check for rbn league games to sim as these will not be auto simmed by the engine when it sims, but needs sim so roundNum etc calcs
		///// if they are not simmed. also need to sim even if its not hosted by another GRM user to progress the seasons etc
		ui.simNonUserLeagueGames = false;
		// Only leagues other than the user's are checked here. The user's own league is assumed to
		// be simmed by the engine.
		for(int i = 0; i < ui.allLeagueIDs.Length; i++)
		{
			if(ui.allLeagueIDs[i] != ui.userLeagueID)
			{
				// Round and season are read per league, so each league is checked against its own
				// progress.
				int currRoundOfLeague = getCurrentRoundOfLeague(ui.allLeagueIDs[i]);
				int currSeasonOfLeague = getCurrentSeasonOfLeague(ui.allLeagueIDs[i]);
				// The filters are roundnum <= current and seasonnum <= current, so unplayed
				// matches from any earlier round or earlier season count as backlog. Example:
				// current round 5 of season 2 picks up an unplayed round 9 match of season 1.
				string queryString = "SELECT matchID FROM matchschedule WHERE leagueID = " + ui.allLeagueIDs[i].ToString() + " AND roundnum <= " + currRoundOfLeague.ToString() + " AND seasonnum <= " + currSeasonOfLeague.ToString() + " AND played = 0;";
				ArrayList unplayedList = new ArrayList();
				unplayedList = ui.db.BasicQueryReturnArrayList(queryString);
				if(unplayedList.Count > 0)
				{
					ui.currLeagueID = ui.allLeagueIDs[i];
					ui.simNonUserLeagueGames = true;
					// Only the first league in allLeagueIDs with a backlog is handled per visit.
					// Other leagues with unplayed matches are found on a later rebuild, after this
					// one has been simmed.
					break;
				}
			}
		}
		
		ui.advanceNonUserLeagueRounds = false;
		// Round advancing is only considered when no sim is pending, so a backlog sim always takes
		// priority over a round advance popup in the same visit.
		if(!ui.simNonUserLeagueGames)
		{
			// if gui clicked next round and this league is not active.  other leagues may be active and may need to advance there round num etc
			// because they are not hosted locally.  so client users sim games, round num doesnt change as the league they are in is not active
			int userTeamLeagueID = getTeamLeagueID(ui.userTeamID);
			// If the user's own league is active, no advance is flagged for the others. The flag
			// is raised only when the user's league is inactive and at least one other league is
			// active.
			if(!isLeagueActive(userTeamLeagueID))
			{
				for(int i = 0; i < ui.allLeagueIDs.Length; i++)
				{
					if(ui.allLeagueIDs[i] != userTeamLeagueID)
					{
						if(isLeagueActive(ui.allLeagueIDs[i]))
						{
							// There is no break, but the result is the same as stopping at the
							// first active league: one active league is enough to raise popup 18
							// further down.
							ui.advanceNonUserLeagueRounds = true;
						}
					}
				}
			}	
		}
	
		
		// These come from the league chosen above, which may no longer be the user's league when a
		// backlog was found.
		ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
		ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
		ui.liveGameCurrRoundMatchesAvailForDownload = false;
		ui.lastRegularSeasonRound = 1;
		ui.lastRegularPlayoffRound = 100;
	
		// The half length is read once per rebuild for the home page display.
		ui.homePageDisplayHalfLength = getCurrFranchiseHalfLength();

		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			// Cleared tables keep an empty array rather than null, so consumers of a table that is
			// not refilled see zero rows.
			ui.dataTable[i].dataRow = new tableRow[0];
			// Names are cleared because every later lookup finds tables by name. A name left over
			// from an earlier screen would be matched by those lookups.
			ui.dataTable[i].name = "";
		}
		// Unity frees assets only once nothing references them, so this follows dropping every row
		// and its textures.
		Resources.UnloadUnusedAssets();
	
		///// only reset if not in the middle of a popup
		if(!ui.popupDialogueEnabled)
		{
			// Popup tables are left alone while a popup is open, so the open popup keeps its rows.
			for(int i = 0; i < ui.popupDataTable.Length; i++)
			{
				ui.popupDataTable[i].dataRow = new tableRow[0];
			}
			Resources.UnloadUnusedAssets();
		}
		
		///// for use with ui scroll views, when the user changes the scroll view should then jump back to the top
		ui.menu1SelectedItemIndex = 0;
		ui.menu2SelectedItemIndex = 0;
		if(ui.currState == uiState.results)
		{
			// In the results state the second item of menu 2 is preselected instead of the first.
			ui.menu2SelectedItemIndex = 1;
		}
		
		// The rollover menu indices are reset only in live games once the rollover time has run
		// out.
		if(ui.isLiveGame && ui.minutesToRollover <= 0)
		{
			ui.rollovermenu1SelectedItemIndex = 0;
			ui.rollovermenu2SelectedItemIndex = 0;
			if(ui.currState == uiState.results)
			{
				ui.rollovermenu2SelectedItemIndex = 1;
			}
		}

		ui.scrollViewVector.x = 0;
		ui.scrollViewVector.y = 0;
		// The content height shrinks back to the view height, matching the scroll reset to the
		// top.
		ui.uiTotContentRect.height = ui.uiRect.height;
	
		
		int dataTableInd = 0;
		
		///// get franchise game id, for use later
		int gameID = 101;
		// gameID keeps 101 when franchisedetials has no row. It is only used to build the engine
		// output file names below.
		string queryString1 = "SELECT gameid FROM franchisedetials;";
		ArrayList dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		if(dataList1.Count > 0)
		{
			ArrayList dataRow1 = new ArrayList();
			dataRow1 = (ArrayList)dataList1[0];
			// Only the first franchisedetials row is used.
			gameID = Convert.ToInt32(dataRow1[0].ToString());
		}
		
		
		///// table 0
		queryString1 = "SELECT name, seasonnum, roundnum, compstructure FROM leaguedetials WHERE leagueID = " + ui.currLeagueID.ToString() + ";";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		ArrayList dataRow2 = new ArrayList();
		// The league row must exist. An empty result throws here, since no Count check guards
		// index 0.
		dataRow2 = (ArrayList)dataList1[0];
		dataTableInd = 0;
		ui.dataTable[dataTableInd].name = "leaguedetials";
		ui.dataTable[dataTableInd].numrows = 1;
		ui.dataTable[dataTableInd].selectedRow = 0;
		ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
		ui.dataTable[dataTableInd].dataRow[0].stringdata = new string[1];
		// intdata holds seasonnum, roundnum and compstructure, in that order.
		ui.dataTable[dataTableInd].dataRow[0].intdata = new int[3];
		ui.dataTable[dataTableInd].dataRow[0].stringdata[0] = dataRow2[0].ToString();
		ui.dataTable[dataTableInd].dataRow[0].intdata[0] = Convert.ToInt32(dataRow2[1].ToString());
		ui.dataTable[dataTableInd].dataRow[0].intdata[1] = Convert.ToInt32(dataRow2[2].ToString());
		ui.dataTable[dataTableInd].dataRow[0].intdata[2] = Convert.ToInt32(dataRow2[3].ToString());
		
		
		///// table 1 conferences list
		queryString1 = "SELECT conferenceID, name FROM conferencenames WHERE leagueID = " + ui.currLeagueID.ToString() + ";";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		if(dataList1.Count > 0)
		{
			dataTableInd = 1;
			ui.dataTable[dataTableInd].name = "conferences";
			ui.dataTable[dataTableInd].numrows = dataList1.Count;
			ui.dataTable[dataTableInd].selectedRow = 0;
			ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
			for(int i = 0; i < dataList1.Count; i++)
			{
				dataRow2 = new ArrayList();
				dataRow2 = (ArrayList)dataList1[i];
				ui.dataTable[dataTableInd].dataRow[i].intdata = new int[1];
				ui.dataTable[dataTableInd].dataRow[i].stringdata = new string[1];
				ui.dataTable[dataTableInd].dataRow[i].intdata[0] = Convert.ToInt32(dataRow2[0].ToString());
				ui.dataTable[dataTableInd].dataRow[i].stringdata[0] = dataRow2[1].ToString();
			}
		}
		
		
		///// table 2 divisions list
		queryString1 = "SELECT conferenceID, divisionID, name FROM divisionnames WHERE leagueID = " + ui.currLeagueID.ToString() + ";";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		if(dataList1.Count > 0)
		{
			dataTableInd = 2;
			ui.dataTable[dataTableInd].name = "divisions";
			ui.dataTable[dataTableInd].numrows = dataList1.Count;
			ui.dataTable[dataTableInd].selectedRow = 0;
			ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
			for(int i = 0; i < dataList1.Count; i++)
			{
				dataRow2 = new ArrayList();
				dataRow2 = (ArrayList)dataList1[i];
				ui.dataTable[dataTableInd].dataRow[i].intdata = new int[2];
				ui.dataTable[dataTableInd].dataRow[i].stringdata = new string[1];
				ui.dataTable[dataTableInd].dataRow[i].intdata[0] = Convert.ToInt32(dataRow2[0].ToString());
				ui.dataTable[dataTableInd].dataRow[i].intdata[1] = Convert.ToInt32(dataRow2[1].ToString());
				// Division names go through localisation, while conference names above are kept as
				// stored.
				ui.dataTable[dataTableInd].dataRow[i].stringdata[0] = getLocalisedString(dataRow2[2].ToString());
			}
		}
		
		///// work out last regular season round num of current league.  this to allow for sorting labels later.  NB this assumes competition order is by round number
		///// 0 = conference, 1 = divisional round, 2 = semi final, 3 = grand final, 4 = friendly
		queryString1 = "SELECT distinct roundnum FROM matchschedule WHERE matchtype = 0 AND leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY roundnum DESC LIMIT 1;";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		if(dataList1.Count > 0)
		{
			ArrayList dataRow1 = new ArrayList();
			dataRow1 = (ArrayList)dataList1[0];
			// This is the highest regular round of the current season, because of ORDER BY DESC
			// and LIMIT 1.
			ui.lastRegularSeasonRound = Convert.ToInt32(dataRow1[0].ToString());
		}
		///// and last regular playoff num (grand finals) of current leagues, needed for identifying the grand final, cf quarters and semis of the grand championship rolled into the same comp
		///// this is used for identifying round ui etc in the "home screen" when the play menu is activated in live games
		queryString1 = "SELECT distinct roundnum FROM matchschedule WHERE matchtype = 3 AND leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY roundnum DESC LIMIT 1;";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		if(dataList1.Count > 0)
		{
			ArrayList dataRow1 = new ArrayList();
			dataRow1 = (ArrayList)dataList1[0];
			// This is the highest grand final round of the current league this season.
			ui.lastRegularPlayoffRound = Convert.ToInt32(dataRow1[0].ToString());
		}
		
		///// store standings for each conf/div combos into own dataTable element
		int conferenceDataTableInd = -1;
		// This stays 0 when no divisions table was filled.
		int conferenceDataTableNumRows = 0;
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "divisions")
			{
				conferenceDataTableInd = i;
				conferenceDataTableNumRows = ui.dataTable[i].dataRow.Length;
				break;
			}
		}
		///// query to get teams in correctly sorted division order for each conf/div combo and attach team names to divisions table
		for(int i = 0; i < conferenceDataTableNumRows; i++)
		{
			queryString1 = "SELECT teamid, teamcity, teamname, country, leagueID, conferenceID, divisionID, rd_rbn_wins, rd_rbn_losses, rd_rbn_draws, rd_rbn_ptsfor, rd_rbn_ptsagainst, rd_rbn_bonuspts," +
							" rd_rbn_comppts FROM teams WHERE leagueID = " + ui.currLeagueID.ToString() + " AND conferenceID = " + ui.dataTable[conferenceDataTableInd].dataRow[i].intdata[0] + " AND divisionID = " + 
							ui.dataTable[conferenceDataTableInd].dataRow[i].intdata[1] + 
							" ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
			dataList1 = new ArrayList();
			dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
			if(dataList1.Count > 0)
			{
				dataTableInd = 4 + i;
				ui.dataTable[dataTableInd].name = "standings";
				ui.dataTable[dataTableInd].numrows = dataList1.Count;
				ui.dataTable[dataTableInd].selectedRow = 0;
				ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
				for(int j = 0; j < dataList1.Count; j++)
				{
					dataRow2 = new ArrayList();
					dataRow2 = (ArrayList)dataList1[j];
					ui.dataTable[dataTableInd].dataRow[j].intdata = new int[5];
					ui.dataTable[dataTableInd].dataRow[j].stringdata = new string[11];
					///// int data fields, unique team id, league id, conf id, div id
					ui.dataTable[dataTableInd].dataRow[j].intdata[0] = Convert.ToInt32(dataRow2[0].ToString());
					ui.dataTable[dataTableInd].dataRow[j].intdata[1] = Convert.ToInt32(dataRow2[4].ToString());
					ui.dataTable[dataTableInd].dataRow[j].intdata[2] = Convert.ToInt32(dataRow2[5].ToString());
					ui.dataTable[dataTableInd].dataRow[j].intdata[3] = Convert.ToInt32(dataRow2[6].ToString());
					ui.dataTable[dataTableInd].dataRow[j].intdata[4] = -1;	// -1 is init int for unique ref to divisions data table, to make referencing by other functions work 
															// sorted in this function in the code further down
					///// string data fields, team name, coach username
					ui.dataTable[dataTableInd].dataRow[j].stringdata[0] = dataRow2[1].ToString() + " " + dataRow2[2].ToString();
					// The coach username is looked up only in live games. Offline, slot 10 stays
					// empty.
					int coachID = getCoachID(ui.dataTable[dataTableInd].dataRow[j].intdata[0]);
					ui.dataTable[dataTableInd].dataRow[j].stringdata[10] = string.Empty;
					if(ui.isLiveGame)
					{
						ui.dataTable[dataTableInd].dataRow[j].stringdata[10] = getCoachUsername(coachID);
					}
					
					// Played is wins plus losses plus draws. Example: 5 wins, 2 losses and 1 draw
					// give 8.
					int totGames = Convert.ToInt32(dataRow2[7].ToString()) + Convert.ToInt32(dataRow2[8].ToString()) + Convert.ToInt32(dataRow2[9].ToString());
					ui.dataTable[dataTableInd].dataRow[j].stringdata[1] = totGames.ToString();	// hidden field, used in 2d controller objects
					ui.dataTable[dataTableInd].dataRow[j].stringdata[2] = dataRow2[7].ToString();	// hidden field, used in 2d controller objects
					ui.dataTable[dataTableInd].dataRow[j].stringdata[3] = dataRow2[8].ToString();	// hidden field, used in 2d controller objects
					ui.dataTable[dataTableInd].dataRow[j].stringdata[4] = dataRow2[9].ToString();	// hidden field, used in 2d controller objects
					ui.dataTable[dataTableInd].dataRow[j].stringdata[5] = dataRow2[10].ToString();	// hidden field, used in 2d controller objects
					ui.dataTable[dataTableInd].dataRow[j].stringdata[6] = dataRow2[11].ToString();	// hidden field, used in 2d controller objects
					// Points difference is points for minus points against. Example: 180 for and
					// 140 against give 40, and 120 for and 150 against give -30.
					int ptsdif = Convert.ToInt32(dataRow2[10].ToString()) - Convert.ToInt32(dataRow2[11].ToString());
					ui.dataTable[dataTableInd].dataRow[j].stringdata[7] = ptsdif.ToString();	// hidden field, used in 2d controller objects
					ui.dataTable[dataTableInd].dataRow[j].stringdata[8] = dataRow2[12].ToString();	// hidden field, used in 2d controller objects
					ui.dataTable[dataTableInd].dataRow[j].stringdata[9] = dataRow2[13].ToString();	// hidden field, used in 2d controller objects
					///// define headers for 2d controller, i can not do this in scenes from designer so it has to be done here.
					ui.dataTable[dataTableInd].headerleftpadding = new float[ui.dataTable[dataTableInd].dataRow[0].stringdata.Length];		// NB leave the other fields for the hidden strings, some are empty
                    // The headers are sized from the row's 11 strings but only 0 to 9 are
                    // labelled, so the coach username in slot 10 has no header. They are rebuilt
                    // identically for every team row. Widths total 150 plus nine columns of 30,
                    // which is 420.
                    ui.dataTable[dataTableInd].headerwidths = new float[ui.dataTable[dataTableInd].dataRow[0].stringdata.Length];
                    ui.dataTable[dataTableInd].header = new string[ui.dataTable[dataTableInd].dataRow[0].stringdata.Length];
					string divisionName = ui.dataTable[conferenceDataTableInd].dataRow[i].stringdata[0];
					int indStrings = 0;
					// The first header is the division's own name, taken from the divisions row
					// that selected these teams.
					ui.dataTable[dataTableInd].header[indStrings] = divisionName; 
					ui.dataTable[dataTableInd].headerleftpadding[indStrings] = 9;
					ui.dataTable[dataTableInd].headerwidths[indStrings] = 150;
					indStrings = 1;
					ui.dataTable[dataTableInd].header[indStrings] = "P"; 
					ui.dataTable[dataTableInd].headerleftpadding[indStrings] = 5;
					ui.dataTable[dataTableInd].headerwidths[indStrings] = 30;
					indStrings = 2;
					ui.dataTable[dataTableInd].header[indStrings] = "W"; 
					ui.dataTable[dataTableInd].headerleftpadding[indStrings] = 5;
					ui.dataTable[dataTableInd].headerwidths[indStrings] = 30;
					indStrings = 3;
					ui.dataTable[dataTableInd].header[indStrings] = "L"; 
					ui.dataTable[dataTableInd].headerleftpadding[indStrings] = 5;
					ui.dataTable[dataTableInd].headerwidths[indStrings] = 30;
					indStrings = 4;
					ui.dataTable[dataTableInd].header[indStrings] = "D"; 
					ui.dataTable[dataTableInd].headerleftpadding[indStrings] = 5;
					ui.dataTable[dataTableInd].headerwidths[indStrings] = 30;
					indStrings = 5;
					ui.dataTable[dataTableInd].header[indStrings] = "F"; 
					ui.dataTable[dataTableInd].headerleftpadding[indStrings] = 5;
					ui.dataTable[dataTableInd].headerwidths[indStrings] = 30;
					indStrings = 6;
					ui.dataTable[dataTableInd].header[indStrings] = "A"; 
					ui.dataTable[dataTableInd].headerleftpadding[indStrings] = 5;
					ui.dataTable[dataTableInd].headerwidths[indStrings] = 30;
					indStrings = 7;
					ui.dataTable[dataTableInd].header[indStrings] = "+/-"; 
					ui.dataTable[dataTableInd].headerleftpadding[indStrings] = 5;
					ui.dataTable[dataTableInd].headerwidths[indStrings] = 30;
					indStrings = 8;
					ui.dataTable[dataTableInd].header[indStrings] = "BP"; 
					ui.dataTable[dataTableInd].headerleftpadding[indStrings] = 5;
					ui.dataTable[dataTableInd].headerwidths[indStrings] = 30;
					indStrings = 9;
					ui.dataTable[dataTableInd].header[indStrings] = "Pts"; 
					ui.dataTable[dataTableInd].headerleftpadding[indStrings] = 5;
					ui.dataTable[dataTableInd].headerwidths[indStrings] = 30;
				}
			}
		}
		
		
		
		///// table rounds of current league, for fixtures
		queryString1 = "SELECT distinct roundnum, matchtype FROM matchschedule WHERE (matchtype = 0 OR matchtype = 1 OR matchtype = 2 OR matchtype = 3) AND leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY roundnum;";
		// if this is a live game, add the rbn league to the sql search, can then search fixture type not to find the grand championships rounds for relabelling
		if(ui.isLiveGame)
		{
			// In live games, leagueID 0 rows are included as well, so grand championship rounds
			// share this dropdown with the league's own rounds, ordered by round number.
			queryString1 = "SELECT distinct roundnum, matchtype  FROM matchschedule WHERE (matchtype = 0 OR matchtype = 1 OR matchtype = 2 OR matchtype = 3) AND (leagueID = " + ui.currLeagueID.ToString() + " OR leagueID = 0) AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY roundnum;";
		}
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		if(dataList1.Count > 0)
		{
			// Tables from here on are placed one after another, starting after whichever table was
			// filled last. With three divisions that all have teams, rounds goes to slot 7,
			// fixtures to 8 and teamdetials to 9. This is why later code finds tables by name,
			// never by a fixed slot.
			dataTableInd += 1;
			ui.dataTable[dataTableInd].name = "rounds";
			ui.dataTable[dataTableInd].numrows = dataList1.Count;
			// The row is the round number minus one, on the same assumption that rounds start at 1
			// with no gaps. Round 0 would give -1, which is clamped to the first row.
			ui.dataTable[dataTableInd].selectedRow = ui.currRoundNum - 1;	// set drop down to highlight current round
			if(ui.dataTable[dataTableInd].selectedRow < 0)
			{
				ui.dataTable[dataTableInd].selectedRow = 0;
			}
			ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
			for(int i = 0; i < dataList1.Count; i++)
			{
				dataRow2 = new ArrayList();
				dataRow2 = (ArrayList)dataList1[i];
				ui.dataTable[dataTableInd].dataRow[i].intdata = new int[2];
				ui.dataTable[dataTableInd].dataRow[i].stringdata = new string[2];
				ui.dataTable[dataTableInd].dataRow[i].intdata[0] = Convert.ToInt32(dataRow2[0].ToString());	// round num
				ui.dataTable[dataTableInd].dataRow[i].intdata[1] = Convert.ToInt32(dataRow2[1].ToString());	// match type, 0 = comp, 1 = quarters, 2 = semi, 3 = final, 4 = friendlies.
				ui.dataTable[dataTableInd].dataRow[i].stringdata[0] = getLocalisedString("Round") + " " + dataRow2[0].ToString();
				// The label is chosen from getMatchTypeFromRoundNum on the round number, not from
				// the matchtype column kept in intdata[1]. Match type 0 keeps the plain "Round N"
				// label in both branches.
				int matchType = getMatchTypeFromRoundNum(ui.dataTable[dataTableInd].dataRow[i].intdata[0]);
				// Rounds up to the current league's last grand final round get the plain playoff
				// label. Rounds beyond it can only come from leagueID 0, which live games add to
				// the query. They keep "Round N" and add the stage plus "(Grand Championship)".
				// Example: with the league grand final in round 15, a quarter final in round 17
				// reads "Round 17 - Quarter finals (Grand Championship)".
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[0] <= ui.lastRegularPlayoffRound)
				{
					if(matchType == 1)
					{
						ui.dataTable[dataTableInd].dataRow[i].stringdata[0] = getLocalisedString("Quarter finals");
					}
					if(matchType == 2)
					{
						ui.dataTable[dataTableInd].dataRow[i].stringdata[0] = getLocalisedString("Semi finals");
					}
					if(matchType == 3)
					{
						ui.dataTable[dataTableInd].dataRow[i].stringdata[0] = getLocalisedString("Grand final");
					}
				}
				else
				{
					if(matchType == 1)
					{
						ui.dataTable[dataTableInd].dataRow[i].stringdata[0] = ui.dataTable[dataTableInd].dataRow[i].stringdata[0] + " - " + getLocalisedString("Quarter finals") + " (" + getLocalisedString("Grand Championship") + ")";
					}
					if(matchType == 2)
					{
						ui.dataTable[dataTableInd].dataRow[i].stringdata[0] = ui.dataTable[dataTableInd].dataRow[i].stringdata[0] + " - " + getLocalisedString("Semi finals") + " (" + getLocalisedString("Grand Championship") + ")";
					}
					if(matchType == 3)
					{
						ui.dataTable[dataTableInd].dataRow[i].stringdata[0] = ui.dataTable[dataTableInd].dataRow[i].stringdata[0] + " - " + getLocalisedString("Grand final") + " (" + getLocalisedString("Grand Championship") + ")";
					}
				}
				ui.dataTable[dataTableInd].dataRow[i].stringdata[1] = string.Empty;	// get team names for current round
			}
		}
		
		
		///// table fixtures for current league, add in data for current season for looping in competition page, use selected drop down to isolate correct round
		///// first get the int data and string referneces to external data which may change, while the schedule etc doesnt, then among these references I can update live data every controller visit
		queryString1 = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score, crowdnumbers, groundcapacity, matchtype FROM matchschedule WHERE (matchtype = 0 OR matchtype = 1 OR matchtype = 2 OR matchtype = 3) AND leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY roundnum, matchID;";
		// In live games, leagueID 0 fixtures are listed with the league's own, ordered by round
		// and then matchID.
		if(ui.isLiveGame)
		{
			queryString1 = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score, crowdnumbers, groundcapacity, matchtype FROM matchschedule WHERE (matchtype = 0 OR matchtype = 1 OR matchtype = 2 OR matchtype = 3) AND (leagueID = " + ui.currLeagueID.ToString() + " OR leagueID = 0) AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY roundnum, matchID;";
		}
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		if(dataList1.Count > 0)
		{
			dataTableInd += 1;
			ui.dataTable[dataTableInd].name = "fixtures";
			ui.dataTable[dataTableInd].numrows = dataList1.Count;
			ui.dataTable[dataTableInd].selectedRow = 0;
			ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
			ui.dataTable[dataTableInd].miscbool = true;		///// default value to true, set to false if any match of the current round is not played yet
			for(int i = 0; i < dataList1.Count; i++)
			{
				dataRow2 = new ArrayList();
				dataRow2 = (ArrayList)dataList1[i];
				///// int and bool data fields
				ui.dataTable[dataTableInd].dataRow[i].intdata = new int[18];
				ui.dataTable[dataTableInd].dataRow[i].stringdata = new string[10];
				for(int j = 0; j < ui.dataTable[dataTableInd].dataRow[i].stringdata.Length; j++)
				{
					 ui.dataTable[dataTableInd].dataRow[i].stringdata[j] = string.Empty;
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[0] = Convert.ToInt32(dataRow2[0].ToString());	// matchID
				ui.dataTable[dataTableInd].dataRow[i].intdata[1] = Convert.ToInt32(dataRow2[1].ToString());	// hometeamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[2] = Convert.ToInt32(dataRow2[2].ToString());	// awayteamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[3] = Convert.ToInt32(dataRow2[3].ToString());	// roundnum
				ui.dataTable[dataTableInd].dataRow[i].intdata[4] = -1;	// -1 is init int for unique ref to teamdetials data table, to make referencing by other functions work 
														// hometeamDataTableInd, sorted in this function in the code further down.  sorted here becuase otherwise its a continual search
				ui.dataTable[dataTableInd].dataRow[i].intdata[5] = -1;	// awayteamDataTableInd, see above comment also
				ui.dataTable[dataTableInd].dataRow[i].intdata[6] = Convert.ToInt32(dataRow2[4].ToString());	// played
				ui.dataTable[dataTableInd].dataRow[i].intdata[7] = Convert.ToInt32(dataRow2[5].ToString());	// resultsvisible
				ui.dataTable[dataTableInd].dataRow[i].intdata[8] = Convert.ToInt32(dataRow2[6].ToString());	// viewing....
				ui.dataTable[dataTableInd].dataRow[i].intdata[9] = Convert.ToInt32(dataRow2[7].ToString());	// fullsim
				ui.dataTable[dataTableInd].dataRow[i].intdata[10] = Convert.ToInt32(dataRow2[8].ToString());	// dataimported
				// miscbool ends true only when every match of the current round is played. Matches
				// of other rounds do not affect it, and an empty fixtures result leaves the
				// previous table's value untouched.
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[3] == ui.currRoundNum && ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 0)
				{
					ui.dataTable[dataTableInd].miscbool = false;
				}
				// A score of -1 means no score is to be shown. It stays -1 unless useResults is
				// true below.
				ui.dataTable[dataTableInd].dataRow[i].intdata[11] = -1;	// homescore if exists init value
				ui.dataTable[dataTableInd].dataRow[i].intdata[12] = -1;	// awayscore if exists init value
				bool useResults = false;
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)
				{
					useResults = true;
				}
				if(ui.isLiveGame)
				{
					useResults = false;
					// In live games, scores are shown only in the results state and only for
					// played matches. Offline, any played match shows its score whatever
					// resultsvisible holds.
					if(ui.currState == uiState.results && ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)		///// if this game has been played and uiState is results then i can use results
					{																								///// doesnt crash if matches havent been played in current round
						useResults = true;
						// resultsvisible is forced to 1 only in this in-memory row. Nothing here
						// writes it back to the database.
						ui.dataTable[dataTableInd].dataRow[i].intdata[7] = 1;	///// this should always be visible as its been played have to raise to flag to 1 otherwise we can download match engine results
					}
				}
				if(useResults)
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[11] = Convert.ToInt32(dataRow2[9].ToString());	// hometeam_score if exists
					ui.dataTable[dataTableInd].dataRow[i].intdata[12] = Convert.ToInt32(dataRow2[10].ToString());	// awayteam_score if exists
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[13] = Convert.ToInt32(dataRow2[11].ToString());	// crowdnumbers if exists
				ui.dataTable[dataTableInd].dataRow[i].intdata[14] = Convert.ToInt32(dataRow2[12].ToString());	// groundcapacity if exists
				ui.dataTable[dataTableInd].dataRow[i].intdata[17] = Convert.ToInt32(dataRow2[13].ToString());	// matchtype
				ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 0;		// for live games if a designated match has downloaded i change this to 1, once its done this to avoid repeatedly checking the file exists and highlight box code
				
				///// string data fields, competition result 
				///// build URI to access latest match engine XML data for locla live games, with game id, match type and match id
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = string.Empty;	// init so the encompassing if statement evals correctly when not used
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = Application.dataPath + "/../";
				// The file name is game_ plus gameID, a dash, the matchID, then "comp", with no
				// extension. Example: gameID 101 and matchID 57 give
				// ".../custdata/engine/output/game_101-57comp".
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = ui.dataTable[dataTableInd].dataRow[i].stringdata[4] + "/custdata/engine/output/game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";
				ui.dataTable[dataTableInd].dataRow[i].stringdata[5] = "game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";		// store this on comp result specific stringdata[] element as it may not be downloaded
				// The existence check is made once here and stored in intdata[16], so the file
				// system is only checked on a rebuild. A file that arrives later is only noticed
				// on the next rebuild.
				if(ui.isLiveGame && System.IO.File.Exists(ui.dataTable[dataTableInd].dataRow[i].stringdata[4]))
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 1;		///// if the engine xml has downloaded then we can set the game has downloaded flag rather than repeatedly querying the file system
				}
			}
		}
		
		
		///// team data is rich and will change so i couldnt manage to get this stage right until now, the standings and fixtures tables exist now, so query team details and generate avatars
		///// at a minimum the home team avatars should be incl in drop down listings or svg stats pages.  will have to do away loading at the point the fixures call teams
		///// current season for franchise only but maybe add in the last 12 months of RBN to take advantage of the customisation of the team avatars, where i will base this loading
		///// NB what i will differentiate here is the teams in the league for the current franchise, vs. the teams off site that played in recent rbn games.
		///// http://answers.unity3d.com/questions/561798/loading-pictures-from-file-path-on-desktop.html stream loading files off the file system
		queryString1 = "SELECT  teamid, teamcity, teamname, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, conferenceID, team_logo_file FROM teams WHERE leagueID = " + ui.currLeagueID.ToString() + " OR currseas_titles > 0;";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		if(dataList1.Count > 0)
		{
			dataTableInd += 1;
			ui.dataTable[dataTableInd].name = "teamdetials";
			ui.dataTable[dataTableInd].numrows = dataList1.Count;
			ui.dataTable[dataTableInd].selectedRow = 0;
			ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
			for(int i = 0; i < dataList1.Count; i++)
			{
				dataRow2 = new ArrayList();
				dataRow2 = (ArrayList)dataList1[i];
				ui.dataTable[dataTableInd].dataRow[i].intdata = new int[5];
				ui.dataTable[dataTableInd].dataRow[i].stringdata = new string[6];
				ui.dataTable[dataTableInd].dataRow[i].floatdata = new float[9];
				ui.dataTable[dataTableInd].dataRow[i].textures = new Texture2D[2];
				// textures[0] holds the crest or generated flag and textures[1] the logo. Both
				// start null, so a missing logo stays null.
				for(int k = 0; k < ui.dataTable[dataTableInd].dataRow[i].textures.Length; k++)
				{
					ui.dataTable[dataTableInd].dataRow[i].textures[k] = null;
					Resources.UnloadUnusedAssets();
				}
				///// int data fields, unique team id, teamstyle, flagfromfile
				ui.dataTable[dataTableInd].dataRow[i].intdata[0] = Convert.ToInt32(dataRow2[0].ToString());	// unique teamDB index
				ui.dataTable[dataTableInd].dataRow[i].stringdata[0] = dataRow2[1].ToString();	// teamcity, use to disply stats team names for most recent fixtures
				ui.dataTable[dataTableInd].dataRow[i].stringdata[1] = dataRow2[2].ToString();	// teamname
				ui.dataTable[dataTableInd].dataRow[i].intdata[1] = Convert.ToInt32(dataRow2[3].ToString());	// fileflatstyle
				ui.dataTable[dataTableInd].dataRow[i].intdata[2] = Convert.ToInt32(dataRow2[4].ToString());	// flagfromfile
				ui.dataTable[dataTableInd].dataRow[i].stringdata[2] = dataRow2[5].ToString();	// flagfile
				ui.dataTable[dataTableInd].dataRow[i].floatdata[0] = Convert.ToSingle(dataRow2[6].ToString());	// flagPrimR
				ui.dataTable[dataTableInd].dataRow[i].floatdata[1] = Convert.ToSingle(dataRow2[7].ToString());	// flagPrimG
				ui.dataTable[dataTableInd].dataRow[i].floatdata[2] = Convert.ToSingle(dataRow2[8].ToString());	// flagPrimB
				ui.dataTable[dataTableInd].dataRow[i].floatdata[3] = Convert.ToSingle(dataRow2[9].ToString());	// flagSecR
				ui.dataTable[dataTableInd].dataRow[i].floatdata[4] = Convert.ToSingle(dataRow2[10].ToString());	// flagSecG
				ui.dataTable[dataTableInd].dataRow[i].floatdata[5] = Convert.ToSingle(dataRow2[11].ToString());	// flagSecB
				ui.dataTable[dataTableInd].dataRow[i].floatdata[6] = Convert.ToSingle(dataRow2[12].ToString());	// flagTertR
				ui.dataTable[dataTableInd].dataRow[i].floatdata[7] = Convert.ToSingle(dataRow2[13].ToString());	// flagTertG
				ui.dataTable[dataTableInd].dataRow[i].floatdata[8] = Convert.ToSingle(dataRow2[14].ToString());	// flagTertB
				ui.dataTable[dataTableInd].dataRow[i].intdata[3] = Convert.ToInt32(dataRow2[15].ToString());	// conferenceID, use to determine wild card teams in player statistics
				ui.dataTable[dataTableInd].dataRow[i].stringdata[5] = dataRow2[16].ToString();	// team_logo_file
				// The logo is looked up under Resources/teamlogos by team_logo_file. A name with
				// no resource leaves textures[1] null.
				if(Resources.Load("teamlogos/" + ui.dataTable[dataTableInd].dataRow[i].stringdata[5]) != null)
				{
					ui.dataTable[dataTableInd].dataRow[i].textures[1] = Resources.Load("teamlogos/" + ui.dataTable[dataTableInd].dataRow[i].stringdata[5]) as Texture2D;
				}
				int coachID = getCoachID(ui.dataTable[dataTableInd].dataRow[i].intdata[0]);
				ui.dataTable[dataTableInd].dataRow[i].stringdata[3] = string.Empty;
				if(ui.isLiveGame)
				{
					{
						ui.dataTable[dataTableInd].dataRow[i].stringdata[3] = getCoachUsername(coachID);
					}
				}
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = string.Empty;		// rank can only be determined when the standings table up, so set init string to empty and overwrite later
				ui.dataTable[dataTableInd].dataRow[i].intdata[4] = -1;		// unique standings data table index, again as above generated later when standings table is up
				
				///// NB downloading team flags here will make this section slow to update, i will have to gradually replace this with download on demand at some point.
				bool downloadFlagImages = false;
				///// NB turned on as shortRoll2D is updated to take avatar textures, was off because team images were being matched on data table indexes
				{
					// As written this is always true, so every team gets a crest or a generated
					// flag below.
					downloadFlagImages = true;
				}
				if(downloadFlagImages)
				{
					///// custom crest from file first, check if exists, if so use
					bool customCrestCoded = false;
					string path21_1 = ui.currGamePath + "images/" + ui.dataTable[dataTableInd].dataRow[i].stringdata[2];
					// A crest file is used only when flagfromfile is 1 and the file exists under
					// currGamePath/images.
					if(ui.dataTable[dataTableInd].dataRow[i].intdata[2] == 1 && System.IO.File.Exists(path21_1))
					{
						customCrestCoded = true;
						string path22 = "file:///" + path21_1;
						WWW www2 = new WWW(path22);
						int maxloop1 = 100;		///// max loop time to attempt download is 100ms
						int loop1 = 0;
						// The load is polled on the main thread. Each pass sleeps at least 1 ms
						// and there are at most 100 passes, so a crest that does not finish holds
						// up this rebuild for at least about 100 ms per team.
						while (!www2.isDone && loop1 < maxloop1)
						{
         				    int waitTimeMS1 = 1;
							System.Threading.Thread.Sleep(waitTimeMS1);
							loop1 += waitTimeMS1;
						}
						if(www2.isDone)
						{
							ui.dataTable[dataTableInd].dataRow[i].textures[0] = www2.texture;
						}
						else
						{
							// An unfinished load counts as no crest, so the team falls back to the
							// generated flag below.
							customCrestCoded = false;
						}
					}
					///// else generate avatar based on team flag colours and style
					if(!customCrestCoded)
					{
						
						int flagstyle = ui.dataTable[dataTableInd].dataRow[i].intdata[1];
						// The colour channels are passed as stored, with alpha fixed at 1. Unity
						// Color expects each channel in 0 to 1.
						Color PrimCol = new Color(ui.dataTable[dataTableInd].dataRow[i].floatdata[0], ui.dataTable[dataTableInd].dataRow[i].floatdata[1], ui.dataTable[dataTableInd].dataRow[i].floatdata[2],1f);
						Color SecCol = new Color(ui.dataTable[dataTableInd].dataRow[i].floatdata[3], ui.dataTable[dataTableInd].dataRow[i].floatdata[4], ui.dataTable[dataTableInd].dataRow[i].floatdata[5],1f);
						Color TertCol = new Color(ui.dataTable[dataTableInd].dataRow[i].floatdata[6], ui.dataTable[dataTableInd].dataRow[i].floatdata[7], ui.dataTable[dataTableInd].dataRow[i].floatdata[8],1f);
						ui.dataTable[dataTableInd].dataRow[i].textures[0] = GenerateTeamFlag(flagstyle, PrimCol, SecCol, TertCol, true);
					}
				}
				
				///// once team table is up i can attach avatars to fixture table, for the home and away teams.  index helps for these
				///// basically iterate over the total number of rounds in each outer loop, these are the outer of the nested loops, to the inner loop, the complete number of fixtures,
				///// in each inner loop filter by the team id's, if the outer round of the schedule does not correspond to any of the inner fixutres from the outer teamid then it must be a day off.
				int roundTableInd = -1;
				// These two lookups sit inside the team loop. They find the rounds and fixtures
				// tables by name, since their slots depend on how many tables were filled earlier.
				int fixturesTableInd = -1;
				for(int roundTableCount = 0; roundTableCount < ui.dataTable.Length; roundTableCount++)
				{
					if(ui.dataTable[roundTableCount].name == "rounds")
					{
						roundTableInd = roundTableCount;
						break;
					}
				}
				for(int fixturesTableCount = 0; fixturesTableCount < ui.dataTable.Length; fixturesTableCount++)
				{
					if(ui.dataTable[fixturesTableCount].name == "fixtures")
					{
						fixturesTableInd = fixturesTableCount;
						break;
					}
				}
				///// if both tables are up (dont assume order of tables, they may be moved if tables are edited (added/inserted)
				if(roundTableInd != -1 && fixturesTableInd != -1)
				{
					// Each round of the rounds table is checked in turn against all fixtures for
					// this team.
					for(int roundInd = 0; roundInd < ui.dataTable[roundTableInd].numrows; roundInd++)
					{
						int roundNum = ui.dataTable[roundTableInd].dataRow[roundInd].intdata[0];
						// qBye turns true when the team has a fixture in this round. Only teams
						// left false are added to the round's bye list.
						bool qBye = false;
						for(int fixInd = 0; fixInd < ui.dataTable[fixturesTableInd].numrows; fixInd++)
						{
							if(ui.dataTable[fixturesTableInd].dataRow[fixInd].intdata[3] == roundNum)
							{
								// Teams from other leagues loaded by the currseas_titles clause
								// have no fixture here, so they are appended to every round they
								// do not appear in.
								if(ui.dataTable[fixturesTableInd].dataRow[fixInd].intdata[1] == ui.dataTable[dataTableInd].dataRow[i].intdata[0] || 
								   ui.dataTable[fixturesTableInd].dataRow[fixInd].intdata[2] == ui.dataTable[dataTableInd].dataRow[i].intdata[0])
								{
									qBye = true;
									break;
								}
							}
						}
						if(!qBye)
						{
							ui.dataTable[roundTableInd].dataRow[roundInd].stringdata[1] = ui.dataTable[roundTableInd].dataRow[roundInd].stringdata[1] + "     " + ui.dataTable[dataTableInd].dataRow[i].stringdata[0] + " " + ui.dataTable[dataTableInd].dataRow[i].stringdata[1];
						}
					}
				}
			}
		}
		
		
		///// once the avatars are up, insert the objectsReferences into the competition fixture table
		int fixturesDataInd = -1;
		int teamDetailsDataInd = -1;
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "fixtures")
			{
				fixturesDataInd = i;
				break;
			}
		}
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "teamdetials")
			{
				teamDetailsDataInd = i;
				break;
			}
		}
		if(fixturesDataInd != -1 && teamDetailsDataInd != -1)
		{
			// Each fixture stores its teamdetials row numbers in intdata[4] and intdata[5], so
			// later code can reach names and crests without searching. A team with no teamdetials
			// row leaves -1 and empty names.
			for(int i = 0; i < ui.dataTable[fixturesDataInd].dataRow.Length; i++)
			{
				bool checkDone1 = false;
				bool checkDone2 = false;
				for(int j = 0; j < ui.dataTable[teamDetailsDataInd].dataRow.Length; j++)
				{
					///// query the team details data to set team names and flag images via the desinated inner teamdetails ids on each external match in the fixtures table
					///// this due to random order of team details after the first sort, to keep code clean i run it twice, 1 for home team 1 for away team
					if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[1] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
					{
						checkDone1 = true;
						ui.dataTable[fixturesDataInd].dataRow[i].stringdata[0] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
						ui.dataTable[fixturesDataInd].dataRow[i].stringdata[1] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
						ui.dataTable[fixturesDataInd].dataRow[i].intdata[4] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
					}
					if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[2] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
					{
						checkDone2 = true;
						ui.dataTable[fixturesDataInd].dataRow[i].stringdata[2] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
						ui.dataTable[fixturesDataInd].dataRow[i].stringdata[3] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
						ui.dataTable[fixturesDataInd].dataRow[i].intdata[5] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
					}	
					// The inner scan stops once both sides are found. A fixture whose two teams
					// are the same row is resolved in a single pass.
					if(checkDone1 == true && checkDone2 == true)
					{
						break;
					}	
				}
			}
		}
		
		
		///// sort standings table avatar data from team data in order to display in standings table
		int standingsCount = 0;
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "standings")
			{
				standingsCount += 1;
			}
		}
		int dataTableCount1 = 0;
		if(standingsCount > 0)
		{
			for(int i = 0; i < standingsCount; i++)
			{
				int standingsDataInd = -1;
				// Each pass starts searching after the previous standings table found, so the
				// standings tables are linked in slot order.
				for(int j = dataTableCount1; j < ui.dataTable.Length; j++)
				{
					if(ui.dataTable[j].name == "standings")
					{
						standingsDataInd = j;
						break;
					}
				}
				if(standingsDataInd != -1 && teamDetailsDataInd != -1)
				{
					for(int j = 0; j < ui.dataTable[standingsDataInd].dataRow.Length; j++)
					{
						for(int k = 0; k < ui.dataTable[teamDetailsDataInd].dataRow.Length; k++)
						{
							if(ui.dataTable[standingsDataInd].dataRow[j].intdata[0] == ui.dataTable[teamDetailsDataInd].dataRow[k].intdata[0])
							{
								// intdata[4] of a standings row becomes the teamdetials row of
								// that team. It stays -1 if the team is missing there.
								ui.dataTable[standingsDataInd].dataRow[j].intdata[4] = k;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
								break;
							}	
						}
					}
					dataTableCount1 = standingsDataInd + 1;
				}
			}
		}
		
		
		///// get any semi final or grand final needed columns etc for rendering on comp page, add them on to the existing list
		///// the quarters first
		queryString1 = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score FROM matchschedule WHERE matchtype = 1 AND leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY matchID;";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		dataTableInd += 1;
		ui.dataTable[dataTableInd].name = "quarterfinalfixtures";
		ui.dataTable[dataTableInd].numrows = 0;	// temp init required by nguis checkfixtures for null collection
		ui.dataTable[dataTableInd].miscbool = false;
		if(dataList1.Count > 0)
		{
			ui.dataTable[dataTableInd].numrows = dataList1.Count;
			ui.dataTable[dataTableInd].selectedRow = 0;
			ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
			ui.dataTable[dataTableInd].miscbool = true;		///// default value to true, set to false if any of these matches is not played yet
			for(int i = 0; i < dataList1.Count; i++)
			{
				dataRow2 = new ArrayList();
				dataRow2 = (ArrayList)dataList1[i];
				///// int data fields
				ui.dataTable[dataTableInd].dataRow[i].intdata = new int[17];
				ui.dataTable[dataTableInd].dataRow[i].stringdata = new string[10];
				for(int j = 0; j < ui.dataTable[dataTableInd].dataRow[i].stringdata.Length; j++)
				{
					 ui.dataTable[dataTableInd].dataRow[i].stringdata[j] = string.Empty;
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[0] = Convert.ToInt32(dataRow2[0].ToString());	// matchID
				ui.dataTable[dataTableInd].dataRow[i].intdata[1] = Convert.ToInt32(dataRow2[1].ToString());	// hometeamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[2] = Convert.ToInt32(dataRow2[2].ToString());	// awayteamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[3] = Convert.ToInt32(dataRow2[3].ToString());	// roundnum
				ui.dataTable[dataTableInd].dataRow[i].intdata[4] = -1;	// -1 is init int for unique ref to teamdetials data table, to make referencing by other functions work 
														// see above comments
				ui.dataTable[dataTableInd].dataRow[i].intdata[5] = -1;	// awayteamDataTableInd, see above comment also
				ui.dataTable[dataTableInd].dataRow[i].intdata[6] = Convert.ToInt32(dataRow2[4].ToString());	// played
				// For playoff stage tables, miscbool ends true only when every match of that stage
				// is played, whatever the round. A stage with no matches keeps the false set
				// before the query.
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 0)
				{
					ui.dataTable[dataTableInd].miscbool = false;
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[7] = Convert.ToInt32(dataRow2[5].ToString());	// resultsvisible
				ui.dataTable[dataTableInd].dataRow[i].intdata[8] = Convert.ToInt32(dataRow2[6].ToString());	// viewing....
				ui.dataTable[dataTableInd].dataRow[i].intdata[9] = Convert.ToInt32(dataRow2[7].ToString());	// fullsim
				ui.dataTable[dataTableInd].dataRow[i].intdata[10] = Convert.ToInt32(dataRow2[8].ToString());	// dataimported
				ui.dataTable[dataTableInd].dataRow[i].intdata[11] = -1;	// homescore if exists init value
				ui.dataTable[dataTableInd].dataRow[i].intdata[12] = -1;	// awayscore if exists init value
				bool useResults = false;
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)
				{
					useResults = true;
				}
				if(ui.isLiveGame)
				{
					useResults = false;
					if(ui.currState == uiState.results && ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)		///// if this game has been played and uiState is results then i can use results
					{																								///// doesnt crash if matches havent been played in current round
						useResults = true;
						ui.dataTable[dataTableInd].dataRow[i].intdata[7] = 1;	///// this should always be visible as its been played have to raise to flag to 1 otherwise we can download match engine results
					}
				}
				if(useResults)
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[11] = Convert.ToInt32(dataRow2[9].ToString());	// hometeam_score if exists
					ui.dataTable[dataTableInd].dataRow[i].intdata[12] = Convert.ToInt32(dataRow2[10].ToString());	// awayteam_score if exists
				}
				// intdata[15] starts at 0 in every playoff stage row.
				ui.dataTable[dataTableInd].dataRow[i].intdata[15] = 0;	// default, for later additions to the listings
				ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 0;	// for live games if a designated match has downloaded i change this to 1, once its done this to avoid repeatedly checking the file exists and highlight box code
				
				///// build URI to access latest match engine XML data for locla live games, with game id, match type and match id
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = string.Empty;	// init so the encompassing if statement evals correctly when not used
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = Application.dataPath + "/../";
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = ui.dataTable[dataTableInd].dataRow[i].stringdata[4] + "/custdata/engine/output/game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";
				ui.dataTable[dataTableInd].dataRow[i].stringdata[5] = "game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";		// store this on comp result specific stringdata[] element as it may not be downloaded
				if(ui.isLiveGame && System.IO.File.Exists(ui.dataTable[dataTableInd].dataRow[i].stringdata[4]))
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 1;		///// if the engine xml has downloaded then we can set the game has downloaded flag rather than repeatedly querying the file system
				}
			}
			///// once the avatars are up and the team details indices are set (same as in the main fixtures list) insert the objectsReferences into the competition fixture qtr and grand final tables
			for(int i = 0; i < ui.dataTable.Length; i++)
			{
				if(ui.dataTable[i].name == "quarterfinalfixtures")
				{
					fixturesDataInd = i;
					break;
				}
			}
			for(int i = 0; i < ui.dataTable.Length; i++)
			{
				if(ui.dataTable[i].name == "teamdetials")
				{
					teamDetailsDataInd = i;
					break;
				}
			}
			// The numrows test skips linking when the stage query was empty.
			if(fixturesDataInd != -1 && teamDetailsDataInd != -1 && ui.dataTable[fixturesDataInd].numrows > 0)
			{
				for(int i = 0; i < ui.dataTable[fixturesDataInd].dataRow.Length; i++)
				{
					bool checkDone1 = false;
					bool checkDone2 = false;
					for(int j = 0; j < ui.dataTable[teamDetailsDataInd].dataRow.Length; j++)
					{
						///// query the team details data to set team names and flag images via the desinated inner teamdetails ids on each external match in the fixtures table
						///// this due to random order of team details after the first sort, to keep code clean i run it twice, 1 for home team 1 for away team
						if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[1] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
						{
							checkDone1 = true;
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[0] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[1] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
							ui.dataTable[fixturesDataInd].dataRow[i].intdata[4] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
						}
						if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[2] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
						{
							checkDone2 = true;
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[2] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[3] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
							ui.dataTable[fixturesDataInd].dataRow[i].intdata[5] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
						}	
						if(checkDone1 == true && checkDone2 == true)
						{
							break;
						}	
					}
				}
			}
		}
		
		
		queryString1 = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score FROM matchschedule WHERE matchtype = 2 AND leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY matchID;";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		dataTableInd += 1;
		ui.dataTable[dataTableInd].name = "semifinalfixtures";
		ui.dataTable[dataTableInd].numrows = 0;	// temp init required by nguis checkfixtures for null collection
		ui.dataTable[dataTableInd].miscbool = false;
		if(dataList1.Count > 0)
		{
			ui.dataTable[dataTableInd].numrows = dataList1.Count;
			ui.dataTable[dataTableInd].selectedRow = 0;
			ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
			ui.dataTable[dataTableInd].miscbool = true;		///// default value to true, set to false if any of these matches is not played yet
			for(int i = 0; i < dataList1.Count; i++)
			{
				dataRow2 = new ArrayList();
				dataRow2 = (ArrayList)dataList1[i];
				///// int data fields
				ui.dataTable[dataTableInd].dataRow[i].intdata = new int[17];
				ui.dataTable[dataTableInd].dataRow[i].stringdata = new string[10];
				for(int j = 0; j < ui.dataTable[dataTableInd].dataRow[i].stringdata.Length; j++)
				{
					 ui.dataTable[dataTableInd].dataRow[i].stringdata[j] = string.Empty;
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[0] = Convert.ToInt32(dataRow2[0].ToString());	// matchID
				ui.dataTable[dataTableInd].dataRow[i].intdata[1] = Convert.ToInt32(dataRow2[1].ToString());	// hometeamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[2] = Convert.ToInt32(dataRow2[2].ToString());	// awayteamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[3] = Convert.ToInt32(dataRow2[3].ToString());	// roundnum
				ui.dataTable[dataTableInd].dataRow[i].intdata[4] = -1;	// -1 is init int for unique ref to teamdetials data table, to make referencing by other functions work 
														// see above comments
				ui.dataTable[dataTableInd].dataRow[i].intdata[5] = -1;	// awayteamDataTableInd, see above comment also
				ui.dataTable[dataTableInd].dataRow[i].intdata[6] = Convert.ToInt32(dataRow2[4].ToString());	// played
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 0)
				{
					ui.dataTable[dataTableInd].miscbool = false;
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[7] = Convert.ToInt32(dataRow2[5].ToString());	// resultsvisible
				ui.dataTable[dataTableInd].dataRow[i].intdata[8] = Convert.ToInt32(dataRow2[6].ToString());	// viewing....
				ui.dataTable[dataTableInd].dataRow[i].intdata[9] = Convert.ToInt32(dataRow2[7].ToString());	// fullsim
				ui.dataTable[dataTableInd].dataRow[i].intdata[10] = Convert.ToInt32(dataRow2[8].ToString());	// dataimported
				ui.dataTable[dataTableInd].dataRow[i].intdata[11] = -1;	// homescore if exists init value
				ui.dataTable[dataTableInd].dataRow[i].intdata[12] = -1;	// awayscore if exists init value
				bool useResults = false;
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)
				{
					useResults = true;
				}
				if(ui.isLiveGame)
				{
					useResults = false;
					if(ui.currState == uiState.results && ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)		///// if this game has been played and uiState is results then i can use results
					{																								///// doesnt crash if matches havent been played in current round
						useResults = true;
						ui.dataTable[dataTableInd].dataRow[i].intdata[7] = 1;	///// this should always be visible as its been played have to raise to flag to 1 otherwise we can download match engine results
					}
				}
				if(useResults)
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[11] = Convert.ToInt32(dataRow2[9].ToString());	// hometeam_score if exists
					ui.dataTable[dataTableInd].dataRow[i].intdata[12] = Convert.ToInt32(dataRow2[10].ToString());	// awayteam_score if exists
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[15] = 0;	// default, for later additions to the listings
				ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 0;	// for live games if a designated match has downloaded i change this to 1, once its done this to avoid repeatedly checking the file exists and highlight box code
				
				///// build URI to access latest match engine XML data for locla live games, with game id, match type and match id
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = string.Empty;	// init so the encompassing if statement evals correctly when not used
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = Application.dataPath + "/../";
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = ui.dataTable[dataTableInd].dataRow[i].stringdata[4] + "/custdata/engine/output/game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";
				ui.dataTable[dataTableInd].dataRow[i].stringdata[5] = "game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";		// store this on comp result specific stringdata[] element as it may not be downloaded
				if(ui.isLiveGame && System.IO.File.Exists(ui.dataTable[dataTableInd].dataRow[i].stringdata[4]))
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 1;		///// if the engine xml has downloaded then we can set the game has downloaded flag rather than repeatedly querying the file system
				}
			}
			///// once the avatars are up and the team details indices are set (same as in the main fixtures list) insert the objectsReferences into the competition fixture qtr and grand final tables
			for(int i = 0; i < ui.dataTable.Length; i++)
			{
				if(ui.dataTable[i].name == "semifinalfixtures")
				{
					fixturesDataInd = i;
					break;
				}
			}
			for(int i = 0; i < ui.dataTable.Length; i++)
			{
				if(ui.dataTable[i].name == "teamdetials")
				{
					teamDetailsDataInd = i;
					break;
				}
			}
			if(fixturesDataInd != -1 && teamDetailsDataInd != -1 && ui.dataTable[fixturesDataInd].numrows > 0)
			{
				for(int i = 0; i < ui.dataTable[fixturesDataInd].dataRow.Length; i++)
				{
					bool checkDone1 = false;
					bool checkDone2 = false;
					for(int j = 0; j < ui.dataTable[teamDetailsDataInd].dataRow.Length; j++)
					{
						///// query the team details data to set team names and flag images via the desinated inner teamdetails ids on each external match in the fixtures table
						///// this due to random order of team details after the first sort, to keep code clean i run it twice, 1 for home team 1 for away team
						if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[1] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
						{
							checkDone1 = true;
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[0] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[1] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
							ui.dataTable[fixturesDataInd].dataRow[i].intdata[4] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
						}
						if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[2] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
						{
							checkDone2 = true;
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[2] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[3] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
							ui.dataTable[fixturesDataInd].dataRow[i].intdata[5] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
						}		
						if(checkDone1 == true && checkDone2 == true)
						{
							break;
						}	
					}
				}
			}
		}
		
		queryString1 = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score FROM matchschedule WHERE matchtype = 3 AND leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY matchID;";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		dataTableInd += 1;
		ui.dataTable[dataTableInd].name = "grandfinalfixtures";
		ui.dataTable[dataTableInd].numrows = 0;	// temp init required by nguis checkfixtures for null collection
		ui.dataTable[dataTableInd].miscbool = false;
		if(dataList1.Count > 0)
		{
			ui.dataTable[dataTableInd].numrows = dataList1.Count;
			ui.dataTable[dataTableInd].selectedRow = 0;
			ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
			ui.dataTable[dataTableInd].miscbool = true;		///// default value to true, set to false if any of these matches is not played yet
			for(int i = 0; i < dataList1.Count; i++)
			{
				dataRow2 = new ArrayList();
				dataRow2 = (ArrayList)dataList1[i];
				///// int data fields
				ui.dataTable[dataTableInd].dataRow[i].intdata = new int[17];
				ui.dataTable[dataTableInd].dataRow[i].stringdata = new string[10];
				for(int j = 0; j < ui.dataTable[dataTableInd].dataRow[i].stringdata.Length; j++)
				{
					 ui.dataTable[dataTableInd].dataRow[i].stringdata[j] = string.Empty;
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[0] = Convert.ToInt32(dataRow2[0].ToString());	// matchID
				ui.dataTable[dataTableInd].dataRow[i].intdata[1] = Convert.ToInt32(dataRow2[1].ToString());	// hometeamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[2] = Convert.ToInt32(dataRow2[2].ToString());	// awayteamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[3] = Convert.ToInt32(dataRow2[3].ToString());	// roundnum
				ui.dataTable[dataTableInd].dataRow[i].intdata[4] = -1;	// -1 is init int for unique ref to teamdetials data table, to make referencing by other functions work 
														// see above comments
				ui.dataTable[dataTableInd].dataRow[i].intdata[5] = -1;	// awayteamDataTableInd, see above comment also
				ui.dataTable[dataTableInd].dataRow[i].intdata[6] = Convert.ToInt32(dataRow2[4].ToString());	// played
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 0)
				{
					ui.dataTable[dataTableInd].miscbool = false;
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[7] = Convert.ToInt32(dataRow2[5].ToString());	// resultsvisible
				ui.dataTable[dataTableInd].dataRow[i].intdata[8] = Convert.ToInt32(dataRow2[6].ToString());	// viewing....
				ui.dataTable[dataTableInd].dataRow[i].intdata[9] = Convert.ToInt32(dataRow2[7].ToString());	// fullsim
				ui.dataTable[dataTableInd].dataRow[i].intdata[10] = Convert.ToInt32(dataRow2[8].ToString());	// dataimported
				ui.dataTable[dataTableInd].dataRow[i].intdata[11] = -1;	// homescore if exists init value
				ui.dataTable[dataTableInd].dataRow[i].intdata[12] = -1;	// awayscore if exists init value
				bool useResults = false;
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)
				{
					useResults = true;
				}
				if(ui.isLiveGame)
				{
					useResults = false;
					if(ui.currState == uiState.results && ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)		///// if this game has been played and uiState is results then i can use results
					{																								///// doesnt crash if matches havent been played in current round
						useResults = true;
						ui.dataTable[dataTableInd].dataRow[i].intdata[7] = 1;	///// this should always be visible as its been played have to raise to flag to 1 otherwise we can download match engine results
					}
				}
				if(useResults)
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[11] = Convert.ToInt32(dataRow2[9].ToString());	// hometeam_score if exists
					ui.dataTable[dataTableInd].dataRow[i].intdata[12] = Convert.ToInt32(dataRow2[10].ToString());	// awayteam_score if exists
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[15] = 0;	// default, for later additions to the listings
				ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 0;	// for live games if a designated match has downloaded i change this to 1, once its done this to avoid repeatedly checking the file exists and highlight box code
				
				///// build URI to access latest match engine XML data for locla live games, with game id, match type and match id
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = string.Empty;	// init so the encompassing if statement evals correctly when not used
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = Application.dataPath + "/../";
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = ui.dataTable[dataTableInd].dataRow[i].stringdata[4] + "/custdata/engine/output/game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";
				ui.dataTable[dataTableInd].dataRow[i].stringdata[5] = "game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";		// store this on comp result specific stringdata[] element as it may not be downloaded
				if(ui.isLiveGame && System.IO.File.Exists(ui.dataTable[dataTableInd].dataRow[i].stringdata[4]))
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 1;		///// if the engine xml has downloaded then we can set the game has downloaded flag rather than repeatedly querying the file system
				}
			}
		}
		///// once the avatars are up and the team details indices are set (same as in the main fixtures list) insert the objectsReferences into the competition fixture qtr and grand final tables
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "grandfinalfixtures")
			{
				fixturesDataInd = i;
				break;
			}
		}
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "teamdetials")
			{
				teamDetailsDataInd = i;
				break;
			}
		}
		if(fixturesDataInd != -1 && teamDetailsDataInd != -1 && ui.dataTable[fixturesDataInd].numrows > 0)
		{
			for(int i = 0; i < ui.dataTable[fixturesDataInd].dataRow.Length; i++)
			{
				///// query the team details data to set team names and flag images via the desinated inner teamdetails ids on each external match in the fixtures table
				///// this due to random order of team details after the first sort, to keep code clean i run it twice, 1 for home team 1 for away team
				bool checkDone1 = false;
				bool checkDone2 = false;
				for(int j = 0; j < ui.dataTable[teamDetailsDataInd].dataRow.Length; j++)
				{
					if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[1] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
					{
						checkDone1 = true;
						ui.dataTable[fixturesDataInd].dataRow[i].stringdata[0] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
						ui.dataTable[fixturesDataInd].dataRow[i].stringdata[1] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
						ui.dataTable[fixturesDataInd].dataRow[i].intdata[4] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
					}
					if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[2] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
					{
						checkDone2 = true;
						ui.dataTable[fixturesDataInd].dataRow[i].stringdata[2] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
						ui.dataTable[fixturesDataInd].dataRow[i].stringdata[3] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
						ui.dataTable[fixturesDataInd].dataRow[i].intdata[5] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
					}			
					if(checkDone1 == true && checkDone2 == true)
					{
						break;
					}	
				}
			}
		}
		
		///// the grand championships
		queryString1 = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score FROM matchschedule WHERE matchtype = 1 AND leagueID = 0 AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY matchID;";
		// Grand championship stages are read from leagueID 0 for the current season, whatever the
		// current league and whether or not the game is live.
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		dataTableInd += 1;
		// Like the league stages, these tables always exist, with zero rows when no grand
		// championship match is scheduled.
		ui.dataTable[dataTableInd].name = "quarterfinalfixturesGrandChamps";
		ui.dataTable[dataTableInd].numrows = 0;	// temp init required by nguis checkfixtures for null collection
		ui.dataTable[dataTableInd].miscbool = false;
		if(dataList1.Count > 0)
		{
			ui.dataTable[dataTableInd].numrows = dataList1.Count;
			ui.dataTable[dataTableInd].selectedRow = 0;
			ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
			ui.dataTable[dataTableInd].miscbool = true;		///// default value to true, set to false if any of these matches is not played yet
			for(int i = 0; i < dataList1.Count; i++)
			{
				dataRow2 = new ArrayList();
				dataRow2 = (ArrayList)dataList1[i];
				///// int data fields
				ui.dataTable[dataTableInd].dataRow[i].intdata = new int[17];
				ui.dataTable[dataTableInd].dataRow[i].stringdata = new string[10];
				for(int j = 0; j < ui.dataTable[dataTableInd].dataRow[i].stringdata.Length; j++)
				{
					 ui.dataTable[dataTableInd].dataRow[i].stringdata[j] = string.Empty;
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[0] = Convert.ToInt32(dataRow2[0].ToString());	// matchID
				ui.dataTable[dataTableInd].dataRow[i].intdata[1] = Convert.ToInt32(dataRow2[1].ToString());	// hometeamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[2] = Convert.ToInt32(dataRow2[2].ToString());	// awayteamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[3] = Convert.ToInt32(dataRow2[3].ToString());	// roundnum
				ui.dataTable[dataTableInd].dataRow[i].intdata[4] = -1;	// -1 is init int for unique ref to teamdetials data table, to make referencing by other functions work 
														// see above comments
				ui.dataTable[dataTableInd].dataRow[i].intdata[5] = -1;	// awayteamDataTableInd, see above comment also
				ui.dataTable[dataTableInd].dataRow[i].intdata[6] = Convert.ToInt32(dataRow2[4].ToString());	// played
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 0)
				{
					ui.dataTable[dataTableInd].miscbool = false;
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[7] = Convert.ToInt32(dataRow2[5].ToString());	// resultsvisible
				ui.dataTable[dataTableInd].dataRow[i].intdata[8] = Convert.ToInt32(dataRow2[6].ToString());	// viewing....
				ui.dataTable[dataTableInd].dataRow[i].intdata[9] = Convert.ToInt32(dataRow2[7].ToString());	// fullsim
				ui.dataTable[dataTableInd].dataRow[i].intdata[10] = Convert.ToInt32(dataRow2[8].ToString());	// dataimported
				ui.dataTable[dataTableInd].dataRow[i].intdata[11] = -1;	// homescore if exists init value
				ui.dataTable[dataTableInd].dataRow[i].intdata[12] = -1;	// awayscore if exists init value
				bool useResults = false;
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)
				{
					useResults = true;
				}
				if(ui.isLiveGame)
				{
					useResults = false;
					if(ui.currState == uiState.results && ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)		///// if this game has been played and uiState is results then i can use results
					{																								///// doesnt crash if matches havent been played in current round
						useResults = true;
						ui.dataTable[dataTableInd].dataRow[i].intdata[7] = 1;	///// this should always be visible as its been played have to raise to flag to 1 otherwise we can download match engine results
					}
				}
				if(useResults)
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[11] = Convert.ToInt32(dataRow2[9].ToString());	// hometeam_score if exists
					ui.dataTable[dataTableInd].dataRow[i].intdata[12] = Convert.ToInt32(dataRow2[10].ToString());	// awayteam_score if exists
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[15] = 0;	// default, for later additions to the listings
				ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 0;	// for live games if a designated match has downloaded i change this to 1, once its done this to avoid repeatedly checking the file exists and highlight box code
				
				///// build URI to access latest match engine XML data for locla live games, with game id, match type and match id
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = string.Empty;	// init so the encompassing if statement evals correctly when not used
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = Application.dataPath + "/../";
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = ui.dataTable[dataTableInd].dataRow[i].stringdata[4] + "/custdata/engine/output/game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";
				ui.dataTable[dataTableInd].dataRow[i].stringdata[5] = "game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";		// store this on comp result specific stringdata[] element as it may not be downloaded
				if(ui.isLiveGame && System.IO.File.Exists(ui.dataTable[dataTableInd].dataRow[i].stringdata[4]))
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 1;		///// if the engine xml has downloaded then we can set the game has downloaded flag rather than repeatedly querying the file system
				}
			}
			///// once the avatars are up and the team details indices are set (same as in the main fixtures list) insert the objectsReferences into the competition fixture qtr and grand final tables
			for(int i = 0; i < ui.dataTable.Length; i++)
			{
				if(ui.dataTable[i].name == "quarterfinalfixturesGrandChamps")
				{
					fixturesDataInd = i;
					break;
				}
			}
			for(int i = 0; i < ui.dataTable.Length; i++)
			{
				if(ui.dataTable[i].name == "teamdetials")
				{
					teamDetailsDataInd = i;
					break;
				}
			}
			if(fixturesDataInd != -1 && teamDetailsDataInd != -1 && ui.dataTable[fixturesDataInd].numrows > 0)
			{
				for(int i = 0; i < ui.dataTable[fixturesDataInd].dataRow.Length; i++)
				{
					bool checkDone1 = false;
					bool checkDone2 = false;
					for(int j = 0; j < ui.dataTable[teamDetailsDataInd].dataRow.Length; j++)
					{
						///// query the team details data to set team names and flag images via the desinated inner teamdetails ids on each external match in the fixtures table
						///// this due to random order of team details after the first sort, to keep code clean i run it twice, 1 for home team 1 for away team
						if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[1] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
						{
							checkDone1 = true;
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[0] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[1] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
							ui.dataTable[fixturesDataInd].dataRow[i].intdata[4] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
						}
						if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[2] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
						{
							checkDone2 = true;
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[2] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[3] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
							ui.dataTable[fixturesDataInd].dataRow[i].intdata[5] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
						}	
						if(checkDone1 == true && checkDone2 == true)
						{
							break;
						}	
					}
				}
			}
		}
		
		queryString1 = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score FROM matchschedule WHERE matchtype = 2 AND leagueID = 0 AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY matchID;";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		dataTableInd += 1;
		ui.dataTable[dataTableInd].name = "semifinalfixturesGrandChamps";
		ui.dataTable[dataTableInd].numrows = 0;	// temp init required by nguis checkfixtures for null collection
		ui.dataTable[dataTableInd].miscbool = false;
		if(dataList1.Count > 0)
		{
			ui.dataTable[dataTableInd].numrows = dataList1.Count;
			ui.dataTable[dataTableInd].selectedRow = 0;
			ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
			ui.dataTable[dataTableInd].miscbool = true;		///// default value to true, set to false if any of these matches is not played yet
			for(int i = 0; i < dataList1.Count; i++)
			{
				dataRow2 = new ArrayList();
				dataRow2 = (ArrayList)dataList1[i];
				///// int data fields
				ui.dataTable[dataTableInd].dataRow[i].intdata = new int[17];
				ui.dataTable[dataTableInd].dataRow[i].stringdata = new string[10];
				for(int j = 0; j < ui.dataTable[dataTableInd].dataRow[i].stringdata.Length; j++)
				{
					 ui.dataTable[dataTableInd].dataRow[i].stringdata[j] = string.Empty;
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[0] = Convert.ToInt32(dataRow2[0].ToString());	// matchID
				ui.dataTable[dataTableInd].dataRow[i].intdata[1] = Convert.ToInt32(dataRow2[1].ToString());	// hometeamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[2] = Convert.ToInt32(dataRow2[2].ToString());	// awayteamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[3] = Convert.ToInt32(dataRow2[3].ToString());	// roundnum
				ui.dataTable[dataTableInd].dataRow[i].intdata[4] = -1;	// -1 is init int for unique ref to teamdetials data table, to make referencing by other functions work 
														// see above comments
				ui.dataTable[dataTableInd].dataRow[i].intdata[5] = -1;	// awayteamDataTableInd, see above comment also
				ui.dataTable[dataTableInd].dataRow[i].intdata[6] = Convert.ToInt32(dataRow2[4].ToString());	// played
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 0)
				{
					ui.dataTable[dataTableInd].miscbool = false;
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[7] = Convert.ToInt32(dataRow2[5].ToString());	// resultsvisible
				ui.dataTable[dataTableInd].dataRow[i].intdata[8] = Convert.ToInt32(dataRow2[6].ToString());	// viewing....
				ui.dataTable[dataTableInd].dataRow[i].intdata[9] = Convert.ToInt32(dataRow2[7].ToString());	// fullsim
				ui.dataTable[dataTableInd].dataRow[i].intdata[10] = Convert.ToInt32(dataRow2[8].ToString());	// dataimported
				ui.dataTable[dataTableInd].dataRow[i].intdata[11] = -1;	// homescore if exists init value
				ui.dataTable[dataTableInd].dataRow[i].intdata[12] = -1;	// awayscore if exists init value
				bool useResults = false;
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)
				{
					useResults = true;
				}
				if(ui.isLiveGame)
				{
					useResults = false;
					if(ui.currState == uiState.results && ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)		///// if this game has been played and uiState is results then i can use results
					{																								///// doesnt crash if matches havent been played in current round
						useResults = true;
						ui.dataTable[dataTableInd].dataRow[i].intdata[7] = 1;	///// this should always be visible as its been played have to raise to flag to 1 otherwise we can download match engine results
					}
				}
				if(useResults)
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[11] = Convert.ToInt32(dataRow2[9].ToString());	// hometeam_score if exists
					ui.dataTable[dataTableInd].dataRow[i].intdata[12] = Convert.ToInt32(dataRow2[10].ToString());	// awayteam_score if exists
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[15] = 0;	// default, for later additions to the listings
				ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 0;	// for live games if a designated match has downloaded i change this to 1, once its done this to avoid repeatedly checking the file exists and highlight box code
				
				///// build URI to access latest match engine XML data for locla live games, with game id, match type and match id
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = string.Empty;	// init so the encompassing if statement evals correctly when not used
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = Application.dataPath + "/../";
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = ui.dataTable[dataTableInd].dataRow[i].stringdata[4] + "/custdata/engine/output/game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";
				ui.dataTable[dataTableInd].dataRow[i].stringdata[5] = "game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";		// store this on comp result specific stringdata[] element as it may not be downloaded
				if(ui.isLiveGame && System.IO.File.Exists(ui.dataTable[dataTableInd].dataRow[i].stringdata[4]))
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 1;		///// if the engine xml has downloaded then we can set the game has downloaded flag rather than repeatedly querying the file system
				}
			}
			///// once the avatars are up and the team details indices are set (same as in the main fixtures list) insert the objectsReferences into the competition fixture qtr and grand final tables
			for(int i = 0; i < ui.dataTable.Length; i++)
			{
				if(ui.dataTable[i].name == "semifinalfixturesGrandChamps")
				{
					fixturesDataInd = i;
					break;
				}
			}
			for(int i = 0; i < ui.dataTable.Length; i++)
			{
				if(ui.dataTable[i].name == "teamdetials")
				{
					teamDetailsDataInd = i;
					break;
				}
			}
			if(fixturesDataInd != -1 && teamDetailsDataInd != -1 && ui.dataTable[fixturesDataInd].numrows > 0)
			{
				for(int i = 0; i < ui.dataTable[fixturesDataInd].dataRow.Length; i++)
				{
					bool checkDone1 = false;
					bool checkDone2 = false;
					for(int j = 0; j < ui.dataTable[teamDetailsDataInd].dataRow.Length; j++)
					{
						///// query the team details data to set team names and flag images via the desinated inner teamdetails ids on each external match in the fixtures table
						///// this due to random order of team details after the first sort, to keep code clean i run it twice, 1 for home team 1 for away team
						if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[1] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
						{
							checkDone1 = true;
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[0] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[1] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
							ui.dataTable[fixturesDataInd].dataRow[i].intdata[4] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
						}
						if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[2] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
						{
							checkDone2 = true;
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[2] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
							ui.dataTable[fixturesDataInd].dataRow[i].stringdata[3] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
							ui.dataTable[fixturesDataInd].dataRow[i].intdata[5] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
						}		
						if(checkDone1 == true && checkDone2 == true)
						{
							break;
						}	
					}
				}
			}
		}
		
		queryString1 = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score , awayteam_score FROM matchschedule WHERE matchtype = 3 AND leagueID = 0 AND seasonnum = " + ui.currSeasonNum.ToString() + " ORDER BY matchID;";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		dataTableInd += 1;
		ui.dataTable[dataTableInd].name = "grandfinalfixturesGrandChamps";
		ui.dataTable[dataTableInd].numrows = 0;	// temp init required by nguis checkfixtures for null collection
		ui.dataTable[dataTableInd].miscbool = false;		
		if(dataList1.Count > 0)
		{
			ui.dataTable[dataTableInd].numrows = dataList1.Count;
			ui.dataTable[dataTableInd].selectedRow = 0;
			ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
			ui.dataTable[dataTableInd].miscbool = true;		///// default value to true, set to false if any of these matches is not played yet
			for(int i = 0; i < dataList1.Count; i++)
			{
				dataRow2 = new ArrayList();
				dataRow2 = (ArrayList)dataList1[i];
				///// int data fields
				ui.dataTable[dataTableInd].dataRow[i].intdata = new int[17];
				ui.dataTable[dataTableInd].dataRow[i].stringdata = new string[10];
				for(int j = 0; j < ui.dataTable[dataTableInd].dataRow[i].stringdata.Length; j++)
				{
					 ui.dataTable[dataTableInd].dataRow[i].stringdata[j] = string.Empty;
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[0] = Convert.ToInt32(dataRow2[0].ToString());	// matchID
				ui.dataTable[dataTableInd].dataRow[i].intdata[1] = Convert.ToInt32(dataRow2[1].ToString());	// hometeamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[2] = Convert.ToInt32(dataRow2[2].ToString());	// awayteamID
				ui.dataTable[dataTableInd].dataRow[i].intdata[3] = Convert.ToInt32(dataRow2[3].ToString());	// roundnum
				ui.dataTable[dataTableInd].dataRow[i].intdata[4] = -1;	// -1 is init int for unique ref to teamdetials data table, to make referencing by other functions work 
														// see above comments
				ui.dataTable[dataTableInd].dataRow[i].intdata[5] = -1;	// awayteamDataTableInd, see above comment also
				ui.dataTable[dataTableInd].dataRow[i].intdata[6] = Convert.ToInt32(dataRow2[4].ToString());	// played
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 0)
				{
					ui.dataTable[dataTableInd].miscbool = false;
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[7] = Convert.ToInt32(dataRow2[5].ToString());	// resultsvisible
				ui.dataTable[dataTableInd].dataRow[i].intdata[8] = Convert.ToInt32(dataRow2[6].ToString());	// viewing....
				ui.dataTable[dataTableInd].dataRow[i].intdata[9] = Convert.ToInt32(dataRow2[7].ToString());	// fullsim
				ui.dataTable[dataTableInd].dataRow[i].intdata[10] = Convert.ToInt32(dataRow2[8].ToString());	// dataimported
				ui.dataTable[dataTableInd].dataRow[i].intdata[11] = -1;	// homescore if exists init value
				ui.dataTable[dataTableInd].dataRow[i].intdata[12] = -1;	// awayscore if exists init value
				bool useResults = false;
				if(ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)
				{
					useResults = true;
				}
				if(ui.isLiveGame)
				{
					useResults = false;
					if(ui.currState == uiState.results && ui.dataTable[dataTableInd].dataRow[i].intdata[6] == 1)		///// if this game has been played and uiState is results then i can use results
					{																								///// doesnt crash if matches havent been played in current round
						useResults = true;
						ui.dataTable[dataTableInd].dataRow[i].intdata[7] = 1;	///// this should always be visible as its been played have to raise to flag to 1 otherwise we can download match engine results
					}
				}
				if(useResults)
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[11] = Convert.ToInt32(dataRow2[9].ToString());	// hometeam_score if exists
					ui.dataTable[dataTableInd].dataRow[i].intdata[12] = Convert.ToInt32(dataRow2[10].ToString());	// awayteam_score if exists
				}
				ui.dataTable[dataTableInd].dataRow[i].intdata[15] = 0;	// default, for later additions to the listings
				ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 0;	// for live games if a designated match has downloaded i change this to 1, once its done this to avoid repeatedly checking the file exists and highlight box code
				
				///// build URI to access latest match engine XML data for locla live games, with game id, match type and match id
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = string.Empty;	// init so the encompassing if statement evals correctly when not used
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = Application.dataPath + "/../";
				ui.dataTable[dataTableInd].dataRow[i].stringdata[4] = ui.dataTable[dataTableInd].dataRow[i].stringdata[4] + "/custdata/engine/output/game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";
				ui.dataTable[dataTableInd].dataRow[i].stringdata[5] = "game_" + gameID.ToString() + "-" + ui.dataTable[dataTableInd].dataRow[i].intdata[0].ToString() + "comp";		// store this on comp result specific stringdata[] element as it may not be downloaded
				if(ui.isLiveGame && System.IO.File.Exists(ui.dataTable[dataTableInd].dataRow[i].stringdata[4]))
				{
					ui.dataTable[dataTableInd].dataRow[i].intdata[16] = 1;		///// if the engine xml has downloaded then we can set the game has downloaded flag rather than repeatedly querying the file system
				}
			}
		}
		///// once the avatars are up and the team details indices are set (same as in the main fixtures list) insert the objectsReferences into the competition fixture qtr and grand final tables
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "grandfinalfixturesGrandChamps")
			{
				fixturesDataInd = i;
				break;
			}
		}
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "teamdetials")
			{
				teamDetailsDataInd = i;
				break;
			}
		}
		if(fixturesDataInd != -1 && teamDetailsDataInd != -1 && ui.dataTable[fixturesDataInd].numrows > 0)
		{
			for(int i = 0; i < ui.dataTable[fixturesDataInd].dataRow.Length; i++)
			{
				///// query the team details data to set team names and flag images via the desinated inner teamdetails ids on each external match in the fixtures table
				///// this due to random order of team details after the first sort, to keep code clean i run it twice, 1 for home team 1 for away team
				bool checkDone1 = false;
				bool checkDone2 = false;
				for(int j = 0; j < ui.dataTable[teamDetailsDataInd].dataRow.Length; j++)
				{
					if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[1] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
					{
						checkDone1 = true;
						ui.dataTable[fixturesDataInd].dataRow[i].stringdata[0] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
						ui.dataTable[fixturesDataInd].dataRow[i].stringdata[1] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
						ui.dataTable[fixturesDataInd].dataRow[i].intdata[4] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
					}
					if(ui.dataTable[fixturesDataInd].dataRow[i].intdata[2] == ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0])
					{
						checkDone2 = true;
						ui.dataTable[fixturesDataInd].dataRow[i].stringdata[2] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[0];
						ui.dataTable[fixturesDataInd].dataRow[i].stringdata[3] = ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[1];
						ui.dataTable[fixturesDataInd].dataRow[i].intdata[5] = j;	///// set the unique team details table index to make looking up in referencing sisterfunctions faster, so i dont need to do ths again.
					}					
					if(checkDone1 == true && checkDone2 == true)
					{
						break;
					}	
				}
			}
		}
		
		///// team rank in the league, attached to the team details table
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "teamdetials")
			{
				teamDetailsDataInd = i;
				break;
			}
		}
		queryString1 = "SELECT teamid FROM teams WHERE leagueID = " + ui.currLeagueID.ToString() + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		if(dataList1.Count > 0)
		{
			for(int i = 0; i < dataList1.Count; i++)	
			{
				dataRow2 = new ArrayList();
				dataRow2 = (ArrayList)dataList1[i];
				int teamid = Convert.ToInt32(dataRow2[0].ToString());	// teamDB index
				// Rank is the one-based position in the ordered result. The first row is rank 1.
				string rankID = (i+1).ToString();
				string rankIDString = "th";
				if(ui.currRoundNum > 1)
				{
					// The suffix follows the last digit: 1 gives st, 2 gives nd, 3 gives rd, and
					// anything else keeps th. A tens digit of 1 forces th. Examples: 1st, 2nd,
					// 3rd, 4th, 11th, 12th, 13th, 21st, 22nd, 112th.
					if(rankID[rankID.Length - 1] == '1')
					{
						rankIDString = "st";
						if(rankID.Length > 1 && rankID[rankID.Length - 2] == '1')
						{
							rankIDString = "th";
						}
					}
					if(rankID[rankID.Length - 1] == '2')
					{
						rankIDString = "nd";
						if(rankID.Length > 1 && rankID[rankID.Length - 2] == '1')
						{
							rankIDString = "th";
						}
					}
					if(rankID[rankID.Length - 1] == '3')
					{
						rankIDString = "rd";
						if(rankID.Length > 1 && rankID[rankID.Length - 2] == '1')
						{
							rankIDString = "th";
						}
					}
					// The suffix is appended only inside the round check, so round 1 never shows a
					// rank text.
					rankID += rankIDString;	
					for(int j = 0; j < ui.dataTable[teamDetailsDataInd].numrows; j++)
					{
						if(ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[0] == teamid)
						{
							ui.dataTable[teamDetailsDataInd].dataRow[j].stringdata[4] = rankID;
							// A team in the league but missing from teamdetials gets no rank,
							// since only matching rows are written.
							ui.dataTable[teamDetailsDataInd].dataRow[j].intdata[4] = i+1;		///// rank, required by 2d controller tables for sorting
							break;
						}
					}
				}
			}
		}
		
		
		///// player tables: user team injuries, user team top players and tournament top players by points, tries, assists and tackles
		int playerTableInd = -1;
		for(int tableQueryNum = 0; tableQueryNum < 9; tableQueryNum++)
		{
			string whereClause = string.Empty;
			string playerTableName = string.Empty;
			if(tableQueryNum == 0)
			{
				// Slot 0 holds the whole user squad, not only injured players, with higher
				// injurytype values sorting first.
				whereClause = "WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY injurytype DESC, surname;";
				playerTableName = "Injuries";
			}
			if(tableQueryNum == 1)
			{
				whereClause = "WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY curr_seas_PTS DESC, surname LIMIT 10;";
				playerTableName = "Points";
			}
			if(tableQueryNum == 2)
			{
				whereClause = "WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY curr_seas_TR DESC, surname LIMIT 10;";
				playerTableName = "Tries";
			}
			if(tableQueryNum == 3)
			{
				whereClause = "WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY curr_seas_A DESC, surname LIMIT 10;";
				playerTableName = "Assists";
			}
			if(tableQueryNum == 4)
			{
				whereClause = "WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY curr_seas_T DESC, surname LIMIT 10;";
				playerTableName = "Tackles";
			}
			if(tableQueryNum == 5)
			{
				// Slots 5 to 8 have no team or league filter, so they rank every player row in the
				// save.
				whereClause = "ORDER BY curr_seas_PTS DESC, surname LIMIT 10;";
				playerTableName = "Points";
			}
			if(tableQueryNum == 6)
			{
				whereClause = "ORDER BY curr_seas_TR DESC, surname LIMIT 10;";
				playerTableName = "Tries";
			}
			if(tableQueryNum == 7)
			{
				whereClause = "ORDER BY curr_seas_A DESC, surname LIMIT 10;";
				playerTableName = "Assists";
			}
			if(tableQueryNum == 8)
			{
				whereClause = "ORDER BY curr_seas_T DESC, surname LIMIT 10;";
				playerTableName = "Tackles";
			}
			// The reads below take columns by position, 0 to 278, and the live query adds hi, hf
			// and transferminofferaccept at 279 to 281. A column inserted or removed in the middle
			// of either query shifts every later index, so both queries and the reads must change
			// together.
			queryString1 = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness," +
							"tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form," +
							"passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership," +
							"ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT," +
							"tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT," +
							"lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT," +
							"passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country," +
							"retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting," +
							"weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR," +
							"skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard," +
							"curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, " +
							"curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, " +
							"curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR," +
							"all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, " +
							"all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, " +
							"all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR," +
							"international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, " +
							"international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, " +
							"international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR," +
							"singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, " +
							"singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, " +
							"singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR," +
							"uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting" +
							", player_image_file, injurytype, injuryweeksremaining " +
							"FROM players " + whereClause;
			// In live games all nine player queries are replaced by one user-team query sorted by
			// surname, with no LIMIT. Every playerTable then holds the full squad in surname
			// order, while the names Injuries, Points, Tries, Assists and Tackles stay as set
			// above.
			if(ui.isLiveGame)
			{
				queryString1 = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness," +
								"tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form," +
								"passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership," +
								"ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT," +
								"tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT," +
								"lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT," +
								"passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country," +
								"retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting," +
								"weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR," +
								"skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard," +
								"curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, " +
								"curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, " +
								"curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR," +
								"all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, " +
								"all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, " +
								"all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR," +
								"international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, " +
								"international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, " +
								"international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR," +
								"singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, " +
								"singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, " +
								"singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR," +
								"uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting" +
								", player_image_file, injurytype, injuryweeksremaining,hi,hf,transferminofferaccept" +		///// hashing fields and min offer here, only used for online games
								" FROM players WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY surname;";
			}	
			dataList1 = new ArrayList();
			dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
			// The slot advances on every pass, even for an empty result, so slot numbers always
			// match tableQueryNum.
			playerTableInd += 1;
			ui.playerTable[playerTableInd].name = playerTableName;
			// An empty result leaves numPlayers 0 and selectedRow -1. Slots 1 to 8 still get their
			// names, which the dropdowns below read.
			ui.playerTable[playerTableInd].numPlayers = 0;	// temp init required by nguis checkfixtures for null collection
			ui.playerTable[playerTableInd].selectedRow = -1;	// temp init required by nguis checkfixtures for null collection
			if(dataList1.Count > 0)
			{
				ui.playerTable[playerTableInd].numPlayers = dataList1.Count;
				ui.playerTable[playerTableInd].players = new playerData[ui.playerTable[playerTableInd].numPlayers];
				ui.playerTable[playerTableInd].selectedRow = 0;
				for(int i = 0; i < ui.playerTable[playerTableInd].numPlayers; i++)
				{
					dataRow2 = new ArrayList();
					dataRow2 = (ArrayList)dataList1[i];
					ui.playerTable[playerTableInd].players[i].ID = Convert.ToInt32(dataRow2[0].ToString());	// player id, unique field
					ui.playerTable[playerTableInd].players[i].leagueTeamID = Convert.ToInt32(dataRow2[1].ToString());	// teamid
					ui.playerTable[playerTableInd].players[i].firstname = dataRow2[2].ToString();		// playername
					ui.playerTable[playerTableInd].players[i].lastname = dataRow2[3].ToString();		// playename
					ui.playerTable[playerTableInd].players[i].trycelebration = Convert.ToInt32(dataRow2[4].ToString());		// trycelebration
					ui.playerTable[playerTableInd].players[i].attributes.age = Convert.ToInt32(dataRow2[5].ToString());		// age
					ui.playerTable[playerTableInd].players[i].attributes.height = Convert.ToSingle(dataRow2[6].ToString());		// height
					ui.playerTable[playerTableInd].players[i].attributes.weight = Convert.ToSingle(dataRow2[7].ToString());		// weight
					ui.playerTable[playerTableInd].players[i].attributes.speed = Convert.ToSingle(dataRow2[8].ToString());		// speed
					ui.playerTable[playerTableInd].players[i].attributes.acceleration = Convert.ToSingle(dataRow2[9].ToString());		// acceleration
					ui.playerTable[playerTableInd].players[i].attributes.awareness = Convert.ToSingle(dataRow2[10].ToString());		// awareness
					ui.playerTable[playerTableInd].players[i].attributes.discipline = Convert.ToSingle(dataRow2[11].ToString());		// discipline
					ui.playerTable[playerTableInd].players[i].attributes.fitness = Convert.ToSingle(dataRow2[12].ToString());		// fitness
					ui.playerTable[playerTableInd].players[i].attributes.tackling = Convert.ToSingle(dataRow2[13].ToString());		// tackling
					ui.playerTable[playerTableInd].players[i].attributes.agility = Convert.ToSingle(dataRow2[14].ToString());		// agility
					ui.playerTable[playerTableInd].players[i].attributes.elusiveness = Convert.ToSingle(dataRow2[15].ToString());		// elusiveness
					ui.playerTable[playerTableInd].players[i].attributes.fend = Convert.ToSingle(dataRow2[16].ToString());		// fend
					ui.playerTable[playerTableInd].players[i].attributes.breaktackle = Convert.ToSingle(dataRow2[17].ToString());		// breaktackle
					ui.playerTable[playerTableInd].players[i].attributes.strength = Convert.ToSingle(dataRow2[18].ToString());		// strength
					ui.playerTable[playerTableInd].players[i].attributes.handling = Convert.ToSingle(dataRow2[19].ToString());		// handling
					ui.playerTable[playerTableInd].players[i].attributes.highball = Convert.ToSingle(dataRow2[20].ToString());		// highball
					ui.playerTable[playerTableInd].players[i].attributes.lineoutjumping = Convert.ToSingle(dataRow2[21].ToString());		// lineoutjumping
					ui.playerTable[playerTableInd].players[i].attributes.lineoutthrow = Convert.ToSingle(dataRow2[22].ToString());		// lineoutthrow
					ui.playerTable[playerTableInd].players[i].attributes.rucking = Convert.ToSingle(dataRow2[23].ToString());		// rucking
					ui.playerTable[playerTableInd].players[i].attributes.scrummaging = Convert.ToSingle(dataRow2[24].ToString());		// scrummaging
					ui.playerTable[playerTableInd].players[i].attributes.form = Convert.ToSingle(dataRow2[25].ToString());		// form
					ui.playerTable[playerTableInd].players[i].attributes.passing = Convert.ToSingle(dataRow2[26].ToString());		// passing
					ui.playerTable[playerTableInd].players[i].attributes.kicking = Convert.ToSingle(dataRow2[27].ToString());		// kicking
					ui.playerTable[playerTableInd].players[i].attributes.goalkicking = Convert.ToSingle(dataRow2[28].ToString());		// goalkicking
					ui.playerTable[playerTableInd].players[i].attributes.finesse = Convert.ToSingle(dataRow2[29].ToString());		// finesse
					ui.playerTable[playerTableInd].players[i].attributes.injury = Convert.ToSingle(dataRow2[30].ToString());		// injury
					ui.playerTable[playerTableInd].players[i].attributes.offloads = Convert.ToSingle(dataRow2[31].ToString());		// offloads
					ui.playerTable[playerTableInd].players[i].attributes.bodyfat = Convert.ToSingle(dataRow2[32].ToString());		// bodyfat
					ui.playerTable[playerTableInd].players[i].attributes.leadership = Convert.ToSingle(dataRow2[33].ToString());		// leadership
					ui.playerTable[playerTableInd].players[i].attributesInit.age = Convert.ToInt32(dataRow2[34].ToString());		// ageINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.height = Convert.ToSingle(dataRow2[35].ToString());		// heightINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.weight = Convert.ToSingle(dataRow2[36].ToString());		// weightINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.speed = Convert.ToSingle(dataRow2[37].ToString());		// speedINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.acceleration = Convert.ToSingle(dataRow2[38].ToString());		// accelerationINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.awareness = Convert.ToSingle(dataRow2[39].ToString());		// awarenessINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.discipline = Convert.ToSingle(dataRow2[40].ToString());		// disciplineINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.fitness = Convert.ToSingle(dataRow2[41].ToString());		// fitnessINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.tackling = Convert.ToSingle(dataRow2[42].ToString());		// tacklingINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.agility = Convert.ToSingle(dataRow2[43].ToString());		// agilityINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.elusiveness = Convert.ToSingle(dataRow2[44].ToString());		// elusivenessINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.fend = Convert.ToSingle(dataRow2[45].ToString());		// fendINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.breaktackle = Convert.ToSingle(dataRow2[46].ToString());		// breaktackleINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.strength = Convert.ToSingle(dataRow2[47].ToString());		// strengthINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.handling = Convert.ToSingle(dataRow2[48].ToString());		// handlingINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.highball = Convert.ToSingle(dataRow2[49].ToString());		// highballINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.lineoutjumping = Convert.ToSingle(dataRow2[50].ToString());		// lineoutjumpingINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.lineoutthrow = Convert.ToSingle(dataRow2[51].ToString());		// lineoutthrowINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.rucking = Convert.ToSingle(dataRow2[52].ToString());		// ruckingINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.scrummaging = Convert.ToSingle(dataRow2[53].ToString());		// scrummagingINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.form = Convert.ToSingle(dataRow2[54].ToString());		// formINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.passing = Convert.ToSingle(dataRow2[55].ToString());		// passingINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.kicking = Convert.ToSingle(dataRow2[56].ToString());		// kickingINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.goalkicking = Convert.ToSingle(dataRow2[57].ToString());		// goalkickingINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.finesse = Convert.ToSingle(dataRow2[58].ToString());		// finesseINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.injury = Convert.ToSingle(dataRow2[59].ToString());		// injuryINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.offloads = Convert.ToSingle(dataRow2[60].ToString());		// offloadsINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.bodyfat = Convert.ToSingle(dataRow2[61].ToString());		// bodyfatINIT
					ui.playerTable[playerTableInd].players[i].attributesInit.leadership = Convert.ToSingle(dataRow2[62].ToString());		// leadershipINIT
					ui.playerTable[playerTableInd].players[i].ovr = Convert.ToSingle(dataRow2[63].ToString());		// ovr
					ui.playerTable[playerTableInd].players[i].emv = Convert.ToSingle(dataRow2[64].ToString());		// emv
					ui.playerTable[playerTableInd].players[i].country = dataRow2[65].ToString();		// country
					ui.playerTable[playerTableInd].players[i].reitrementAge = Convert.ToInt32(dataRow2[66].ToString());		// retirementage
					ui.playerTable[playerTableInd].players[i].prefposID = Convert.ToInt32(dataRow2[67].ToString());		// prefposid
					ui.playerTable[playerTableInd].players[i].contractrenewsetting = Convert.ToInt32(dataRow2[68].ToString());		// contractrenewsetting
					ui.playerTable[playerTableInd].players[i].contractweeksremaining = Convert.ToInt32(dataRow2[69].ToString());		// contractweeksremaining
					ui.playerTable[playerTableInd].players[i].physicaltrainingsetting = Convert.ToInt32(dataRow2[70].ToString());		// physicaltrainingsetting
					ui.playerTable[playerTableInd].players[i].skilltrainingsetting = Convert.ToInt32(dataRow2[71].ToString());		// skilltrainingsetting
					ui.playerTable[playerTableInd].players[i].focustrainingsetting = Convert.ToInt32(dataRow2[72].ToString());		// focustrainingsetting
					ui.playerTable[playerTableInd].players[i].weighttrainingsetting = Convert.ToInt32(dataRow2[73].ToString());		// weighttrainingsetting
					ui.playerTable[playerTableInd].players[i].weeklypay = Convert.ToSingle(dataRow2[74].ToString());		// weeklypay
					ui.playerTable[playerTableInd].players[i].listedfortransfer = Convert.ToInt32(dataRow2[75].ToString());		// listedfortransfer
					ui.playerTable[playerTableInd].players[i].spaceAttackOVR = Convert.ToSingle(dataRow2[76].ToString());		// spaceAttackOVR
					ui.playerTable[playerTableInd].players[i].powerAttackOVR = Convert.ToSingle(dataRow2[77].ToString());		// powerAttackOVR
					ui.playerTable[playerTableInd].players[i].defenseOVR = Convert.ToSingle(dataRow2[78].ToString());		// defenseOVR
					ui.playerTable[playerTableInd].players[i].playmakerOVR = Convert.ToSingle(dataRow2[79].ToString());		// playmakerOVR
					ui.playerTable[playerTableInd].players[i].superbootOVR = Convert.ToSingle(dataRow2[80].ToString());		// superbootOVR
					ui.playerTable[playerTableInd].players[i].ruckOVR = Convert.ToSingle(dataRow2[81].ToString());		// ruckOVR
					ui.playerTable[playerTableInd].players[i].scrumOVR = Convert.ToSingle(dataRow2[82].ToString());		// scrumOVR
					ui.playerTable[playerTableInd].players[i].lineoutOVR = Convert.ToSingle(dataRow2[83].ToString());		// lineoutOVR
					ui.playerTable[playerTableInd].players[i].appearance.skinColor = Convert.ToInt32(dataRow2[84].ToString());		// skinColor
					ui.playerTable[playerTableInd].players[i].appearance.baseNum = Convert.ToInt32(dataRow2[85].ToString());		// baseNum
					ui.playerTable[playerTableInd].players[i].appearance.face = Convert.ToInt32(dataRow2[86].ToString());		// face
					ui.playerTable[playerTableInd].players[i].appearance.lips = Convert.ToInt32(dataRow2[87].ToString());		// lips
					ui.playerTable[playerTableInd].players[i].appearance.lipsPosVert = Convert.ToSingle(dataRow2[88].ToString());		// lipsPosVert
					ui.playerTable[playerTableInd].players[i].appearance.ears = Convert.ToInt32(dataRow2[89].ToString());		// ears
					ui.playerTable[playerTableInd].players[i].appearance.eyeColor = Convert.ToInt32(dataRow2[90].ToString());		// eyeColor
					ui.playerTable[playerTableInd].players[i].appearance.eyes = Convert.ToInt32(dataRow2[91].ToString());		// eyes
					ui.playerTable[playerTableInd].players[i].appearance.eyesPosVert = Convert.ToSingle(dataRow2[92].ToString());		// eyesPosVert
					ui.playerTable[playerTableInd].players[i].appearance.eyebrows = Convert.ToInt32(dataRow2[93].ToString());		// eyebrows
					ui.playerTable[playerTableInd].players[i].appearance.nose = Convert.ToInt32(dataRow2[94].ToString());		// nose
					ui.playerTable[playerTableInd].players[i].appearance.nosePosVert = Convert.ToSingle(dataRow2[95].ToString());		// nosePosVert
					ui.playerTable[playerTableInd].players[i].appearance.hasHair = Convert.ToInt32(dataRow2[96].ToString());		// hasHair
					ui.playerTable[playerTableInd].players[i].appearance.hairColor = Convert.ToInt32(dataRow2[97].ToString());		// hairColor
					ui.playerTable[playerTableInd].players[i].appearance.hair = Convert.ToInt32(dataRow2[98].ToString());		// hair
					ui.playerTable[playerTableInd].players[i].appearance.wrinkles = Convert.ToInt32(dataRow2[99].ToString());		// wrinkles
					ui.playerTable[playerTableInd].players[i].appearance.stubble = Convert.ToInt32(dataRow2[100].ToString());		// stubble
					ui.playerTable[playerTableInd].players[i].appearance.beard = Convert.ToInt32(dataRow2[101].ToString());		// beard
					// Convert.ToUInt16 throws an OverflowException for a negative value or one
					// above 65535. Every stat read this way must stay in 0 to 65535. RM is read as
					// Int32 and PR as a float.
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.P = Convert.ToUInt16(dataRow2[102].ToString());		// curr_seas_P
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.MIN = Convert.ToUInt16(dataRow2[103].ToString());		// curr_seas_MIN
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.CR = Convert.ToUInt16(dataRow2[104].ToString());		// curr_seas_CR
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.RM = Convert.ToInt32(dataRow2[105].ToString());		// curr_seas_RM
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.DB = Convert.ToUInt16(dataRow2[106].ToString());		// curr_seas_DB
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.T = Convert.ToUInt16(dataRow2[107].ToString());		// curr_seas_T
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.TM = Convert.ToUInt16(dataRow2[108].ToString());		// curr_seas_TM
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.TA = Convert.ToUInt16(dataRow2[109].ToString());		// curr_seas_TA
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.PO = Convert.ToUInt16(dataRow2[110].ToString());		// curr_seas_PO
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.PT = Convert.ToUInt16(dataRow2[111].ToString());		// curr_seas_PT
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.IT = Convert.ToUInt16(dataRow2[112].ToString());		// curr_seas_IT
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.FP = Convert.ToUInt16(dataRow2[113].ToString());		// curr_seas_FP
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.O = Convert.ToUInt16(dataRow2[114].ToString());		// curr_seas_O
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.RJ = Convert.ToUInt16(dataRow2[115].ToString());		// curr_seas_RJ
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.RJQ = Convert.ToUInt16(dataRow2[116].ToString());		// curr_seas_RJQ
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.TF = Convert.ToUInt16(dataRow2[117].ToString());		// curr_seas_TF
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.TC = Convert.ToUInt16(dataRow2[118].ToString());		// curr_seas_TC
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.PF = Convert.ToUInt16(dataRow2[119].ToString());		// curr_seas_PF
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.PC = Convert.ToUInt16(dataRow2[120].ToString());		// curr_seas_PC
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.HE = Convert.ToUInt16(dataRow2[121].ToString());		// curr_seas_HE
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.CS = Convert.ToUInt16(dataRow2[122].ToString());		// curr_seas_CS
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.CA = Convert.ToUInt16(dataRow2[123].ToString());		// curr_seas_CA
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.PS = Convert.ToUInt16(dataRow2[124].ToString());		// curr_seas_PS
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.PA = Convert.ToUInt16(dataRow2[125].ToString());		// curr_seas_PA
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.DG = Convert.ToUInt16(dataRow2[126].ToString());		// curr_seas_DG
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.TR = Convert.ToUInt16(dataRow2[127].ToString());		// curr_seas_TR
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.A = Convert.ToUInt16(dataRow2[128].ToString());		// curr_seas_A
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.PTS = Convert.ToUInt16(dataRow2[129].ToString());		// curr_seas_PTS
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.LJA = Convert.ToUInt16(dataRow2[130].ToString());		// curr_seas_LJA
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.LJD = Convert.ToUInt16(dataRow2[131].ToString());		// curr_seas_LJD
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.LTA = Convert.ToUInt16(dataRow2[132].ToString());		// curr_seas_LTA
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.LTD = Convert.ToUInt16(dataRow2[133].ToString());		// curr_seas_LTD
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.LCA = Convert.ToUInt16(dataRow2[134].ToString());		// curr_seas_LCA
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.LCD = Convert.ToUInt16(dataRow2[135].ToString());		// curr_seas_LCD
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.LHA = Convert.ToUInt16(dataRow2[136].ToString());		// curr_seas_LHA
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.LHD = Convert.ToUInt16(dataRow2[137].ToString());		// curr_seas_LHD
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.LTO = Convert.ToUInt16(dataRow2[138].ToString());		// curr_seas_LTO
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.LT = Convert.ToUInt16(dataRow2[139].ToString());		// curr_seas_LT
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.NS = Convert.ToUInt16(dataRow2[140].ToString());		// curr_seas_NS
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.SPA = Convert.ToUInt16(dataRow2[141].ToString());		// curr_seas_SPA
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.SPD = Convert.ToUInt16(dataRow2[142].ToString());		// curr_seas_SPD
					ui.playerTable[playerTableInd].players[i].statsCurrSeason.PR = Convert.ToSingle(dataRow2[143].ToString());		// curr_seas_PR
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.P = Convert.ToUInt16(dataRow2[144].ToString());		// all_seas_P
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.MIN = Convert.ToUInt16(dataRow2[145].ToString());		// all_seas_MIN
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.CR = Convert.ToUInt16(dataRow2[146].ToString());		// all_seas_CR
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.RM = Convert.ToInt32(dataRow2[147].ToString());		// all_seas_RM
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.DB = Convert.ToUInt16(dataRow2[148].ToString());		// all_seas_DB
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.T = Convert.ToUInt16(dataRow2[149].ToString());		// all_seas_T
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.TM = Convert.ToUInt16(dataRow2[150].ToString());		// all_seas_TM
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.TA = Convert.ToUInt16(dataRow2[151].ToString());		// all_seas_TA
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.PO = Convert.ToUInt16(dataRow2[152].ToString());		// all_seas_PO
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.PT = Convert.ToUInt16(dataRow2[153].ToString());		// all_seas_PT
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.IT = Convert.ToUInt16(dataRow2[154].ToString());		// all_seas_IT
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.FP = Convert.ToUInt16(dataRow2[155].ToString());		// all_seas_FP
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.O = Convert.ToUInt16(dataRow2[156].ToString());		// all_seas_O
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.RJ = Convert.ToUInt16(dataRow2[157].ToString());		// all_seas_RJ
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.RJQ = Convert.ToUInt16(dataRow2[158].ToString());		// all_seas_RJQ
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.TF = Convert.ToUInt16(dataRow2[159].ToString());		// all_seas_TF
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.TC = Convert.ToUInt16(dataRow2[160].ToString());		// all_seas_TC
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.PF = Convert.ToUInt16(dataRow2[161].ToString());		// all_seas_PF
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.PC = Convert.ToUInt16(dataRow2[162].ToString());		// all_seas_PC
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.HE = Convert.ToUInt16(dataRow2[163].ToString());		// all_seas_HE
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.CS = Convert.ToUInt16(dataRow2[164].ToString());		// all_seas_CS
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.CA = Convert.ToUInt16(dataRow2[165].ToString());		// all_seas_CA
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.PS = Convert.ToUInt16(dataRow2[166].ToString());		// all_seas_PS
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.PA = Convert.ToUInt16(dataRow2[167].ToString());		// all_seas_PA
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.DG = Convert.ToUInt16(dataRow2[168].ToString());		// all_seas_DG
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.TR = Convert.ToUInt16(dataRow2[169].ToString());		// all_seas_TR
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.A = Convert.ToUInt16(dataRow2[170].ToString());		// all_seas_A
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.PTS = Convert.ToUInt16(dataRow2[171].ToString());		// all_seas_PTS
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.LJA = Convert.ToUInt16(dataRow2[172].ToString());		// all_seas_LJA
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.LJD = Convert.ToUInt16(dataRow2[173].ToString());		// all_seas_LJD
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.LTA = Convert.ToUInt16(dataRow2[174].ToString());		// all_seas_LTA
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.LTD = Convert.ToUInt16(dataRow2[175].ToString());		// all_seas_LTD
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.LCA = Convert.ToUInt16(dataRow2[176].ToString());		// all_seas_LCA
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.LCD = Convert.ToUInt16(dataRow2[177].ToString());		// all_seas_LCD
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.LHA = Convert.ToUInt16(dataRow2[178].ToString());		// all_seas_LHA
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.LHD = Convert.ToUInt16(dataRow2[179].ToString());		// all_seas_LHD
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.LTO = Convert.ToUInt16(dataRow2[180].ToString());		// all_seas_LTO
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.LT = Convert.ToUInt16(dataRow2[181].ToString());		// all_seas_LT
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.NS = Convert.ToUInt16(dataRow2[182].ToString());		// all_seas_NS
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.SPA = Convert.ToUInt16(dataRow2[183].ToString());		// all_seas_SPA
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.SPD = Convert.ToUInt16(dataRow2[184].ToString());		// all_seas_SPD
					ui.playerTable[playerTableInd].players[i].statsAllSeasons.PR = Convert.ToSingle(dataRow2[185].ToString());		// all_seas_PR
					ui.playerTable[playerTableInd].players[i].statsInternational.P = Convert.ToUInt16(dataRow2[186].ToString());		// international_P
					ui.playerTable[playerTableInd].players[i].statsInternational.MIN = Convert.ToUInt16(dataRow2[187].ToString());		// international_MIN
					ui.playerTable[playerTableInd].players[i].statsInternational.CR = Convert.ToUInt16(dataRow2[188].ToString());		// international_CR
					ui.playerTable[playerTableInd].players[i].statsInternational.RM = Convert.ToInt32(dataRow2[189].ToString());		// international_RM
					ui.playerTable[playerTableInd].players[i].statsInternational.DB = Convert.ToUInt16(dataRow2[190].ToString());		// international_DB
					ui.playerTable[playerTableInd].players[i].statsInternational.T = Convert.ToUInt16(dataRow2[191].ToString());		// international_T
					ui.playerTable[playerTableInd].players[i].statsInternational.TM = Convert.ToUInt16(dataRow2[192].ToString());		// international_TM
					ui.playerTable[playerTableInd].players[i].statsInternational.TA = Convert.ToUInt16(dataRow2[193].ToString());		// international_TA
					ui.playerTable[playerTableInd].players[i].statsInternational.PO = Convert.ToUInt16(dataRow2[194].ToString());		// international_PO
					ui.playerTable[playerTableInd].players[i].statsInternational.PT = Convert.ToUInt16(dataRow2[195].ToString());		// international_PT
					ui.playerTable[playerTableInd].players[i].statsInternational.IT = Convert.ToUInt16(dataRow2[196].ToString());		// international_IT
					ui.playerTable[playerTableInd].players[i].statsInternational.FP = Convert.ToUInt16(dataRow2[197].ToString());		// international_FP
					ui.playerTable[playerTableInd].players[i].statsInternational.O = Convert.ToUInt16(dataRow2[198].ToString());		// international_O
					ui.playerTable[playerTableInd].players[i].statsInternational.RJ = Convert.ToUInt16(dataRow2[199].ToString());		// international_RJ
					ui.playerTable[playerTableInd].players[i].statsInternational.RJQ = Convert.ToUInt16(dataRow2[200].ToString());		// international_RJQ
					ui.playerTable[playerTableInd].players[i].statsInternational.TF = Convert.ToUInt16(dataRow2[201].ToString());		// international_TF
					ui.playerTable[playerTableInd].players[i].statsInternational.TC = Convert.ToUInt16(dataRow2[202].ToString());		// international_TC
					ui.playerTable[playerTableInd].players[i].statsInternational.PF = Convert.ToUInt16(dataRow2[203].ToString());		// international_PF
					ui.playerTable[playerTableInd].players[i].statsInternational.PC = Convert.ToUInt16(dataRow2[204].ToString());		// international_PC
					ui.playerTable[playerTableInd].players[i].statsInternational.HE = Convert.ToUInt16(dataRow2[205].ToString());		// international_HE
					ui.playerTable[playerTableInd].players[i].statsInternational.CS = Convert.ToUInt16(dataRow2[206].ToString());		// international_CS
					ui.playerTable[playerTableInd].players[i].statsInternational.CA = Convert.ToUInt16(dataRow2[207].ToString());		// international_CA
					ui.playerTable[playerTableInd].players[i].statsInternational.PS = Convert.ToUInt16(dataRow2[208].ToString());		// international_PS
					ui.playerTable[playerTableInd].players[i].statsInternational.PA = Convert.ToUInt16(dataRow2[209].ToString());		// international_PA
					ui.playerTable[playerTableInd].players[i].statsInternational.DG = Convert.ToUInt16(dataRow2[210].ToString());		// international_DG
					ui.playerTable[playerTableInd].players[i].statsInternational.TR = Convert.ToUInt16(dataRow2[211].ToString());		// international_TR
					ui.playerTable[playerTableInd].players[i].statsInternational.A = Convert.ToUInt16(dataRow2[212].ToString());		// international_A
					ui.playerTable[playerTableInd].players[i].statsInternational.PTS = Convert.ToUInt16(dataRow2[213].ToString());		// international_PTS
					ui.playerTable[playerTableInd].players[i].statsInternational.LJA = Convert.ToUInt16(dataRow2[214].ToString());		// international_LJA
					ui.playerTable[playerTableInd].players[i].statsInternational.LJD = Convert.ToUInt16(dataRow2[215].ToString());		// international_LJD
					ui.playerTable[playerTableInd].players[i].statsInternational.LTA = Convert.ToUInt16(dataRow2[216].ToString());		// international_LTA
					ui.playerTable[playerTableInd].players[i].statsInternational.LTD = Convert.ToUInt16(dataRow2[217].ToString());		// international_LTD
					ui.playerTable[playerTableInd].players[i].statsInternational.LCA = Convert.ToUInt16(dataRow2[218].ToString());		// international_LCA
					ui.playerTable[playerTableInd].players[i].statsInternational.LCD = Convert.ToUInt16(dataRow2[219].ToString());		// international_LCD
					ui.playerTable[playerTableInd].players[i].statsInternational.LHA = Convert.ToUInt16(dataRow2[220].ToString());		// international_LHA
					ui.playerTable[playerTableInd].players[i].statsInternational.LHD = Convert.ToUInt16(dataRow2[221].ToString());		// international_LHD
					ui.playerTable[playerTableInd].players[i].statsInternational.LTO = Convert.ToUInt16(dataRow2[222].ToString());		// international_LTO
					ui.playerTable[playerTableInd].players[i].statsInternational.LT = Convert.ToUInt16(dataRow2[223].ToString());		// international_LT
					ui.playerTable[playerTableInd].players[i].statsInternational.NS = Convert.ToUInt16(dataRow2[224].ToString());		// international_NS
					ui.playerTable[playerTableInd].players[i].statsInternational.SPA = Convert.ToUInt16(dataRow2[225].ToString());		// international_SPA
					ui.playerTable[playerTableInd].players[i].statsInternational.SPD = Convert.ToUInt16(dataRow2[226].ToString());		// international_SPD
					ui.playerTable[playerTableInd].players[i].statsInternational.PR = Convert.ToSingle(dataRow2[227].ToString());		// international_PR
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.P = Convert.ToUInt16(dataRow2[228].ToString());		// singlegamehigh_P
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.MIN = Convert.ToUInt16(dataRow2[229].ToString());		// singlegamehigh_MIN
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.CR = Convert.ToUInt16(dataRow2[230].ToString());		// singlegamehigh_CR
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.RM = Convert.ToInt32(dataRow2[231].ToString());		// singlegamehigh_RM
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.DB = Convert.ToUInt16(dataRow2[232].ToString());		// singlegamehigh_DB
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.T = Convert.ToUInt16(dataRow2[233].ToString());		// singlegamehigh_T
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.TM = Convert.ToUInt16(dataRow2[234].ToString());		// singlegamehigh_TM
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.TA = Convert.ToUInt16(dataRow2[235].ToString());		// singlegamehigh_TA
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.PO = Convert.ToUInt16(dataRow2[236].ToString());		// singlegamehigh_PO
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.PT = Convert.ToUInt16(dataRow2[237].ToString());		// singlegamehigh_PT
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.IT = Convert.ToUInt16(dataRow2[238].ToString());		// singlegamehigh_IT
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.FP = Convert.ToUInt16(dataRow2[239].ToString());		// singlegamehigh_FP
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.O = Convert.ToUInt16(dataRow2[240].ToString());		// singlegamehigh_O
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.RJ = Convert.ToUInt16(dataRow2[241].ToString());		// singlegamehigh_RJ
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.RJQ = Convert.ToUInt16(dataRow2[242].ToString());		// singlegamehigh_RJQ
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.TF = Convert.ToUInt16(dataRow2[243].ToString());		// singlegamehigh_TF
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.TC = Convert.ToUInt16(dataRow2[244].ToString());		// singlegamehigh_TC
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.PF = Convert.ToUInt16(dataRow2[245].ToString());		// singlegamehigh_PF
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.PC = Convert.ToUInt16(dataRow2[246].ToString());		// singlegamehigh_PC
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.HE = Convert.ToUInt16(dataRow2[247].ToString());		// singlegamehigh_HE
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.CS = Convert.ToUInt16(dataRow2[248].ToString());		// singlegamehigh_CS
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.CA = Convert.ToUInt16(dataRow2[249].ToString());		// singlegamehigh_CA
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.PS = Convert.ToUInt16(dataRow2[250].ToString());		// singlegamehigh_PS
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.PA = Convert.ToUInt16(dataRow2[251].ToString());		// singlegamehigh_PA
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.DG = Convert.ToUInt16(dataRow2[252].ToString());		// singlegamehigh_DG
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.TR = Convert.ToUInt16(dataRow2[253].ToString());		// singlegamehigh_TR
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.A = Convert.ToUInt16(dataRow2[254].ToString());		// singlegamehigh_A
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.PTS = Convert.ToUInt16(dataRow2[255].ToString());		// singlegamehigh_PTS
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.LJA = Convert.ToUInt16(dataRow2[256].ToString());		// singlegamehigh_LJA
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.LJD = Convert.ToUInt16(dataRow2[257].ToString());		// singlegamehigh_LJD
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.LTA = Convert.ToUInt16(dataRow2[258].ToString());		// singlegamehigh_LTA
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.LTD = Convert.ToUInt16(dataRow2[259].ToString());		// singlegamehigh_LTD
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.LCA = Convert.ToUInt16(dataRow2[260].ToString());		// singlegamehigh_LCA
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.LCD = Convert.ToUInt16(dataRow2[261].ToString());		// singlegamehigh_LCD
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.LHA = Convert.ToUInt16(dataRow2[262].ToString());		// singlegamehigh_LHA
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.LHD = Convert.ToUInt16(dataRow2[263].ToString());		// singlegamehigh_LHD
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.LTO = Convert.ToUInt16(dataRow2[264].ToString());		// singlegamehigh_LTO
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.LT = Convert.ToUInt16(dataRow2[265].ToString());		// singlegamehigh_LT
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.NS = Convert.ToUInt16(dataRow2[266].ToString());		// singlegamehigh_NS
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.SPA = Convert.ToUInt16(dataRow2[267].ToString());		// singlegamehigh_SPA
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.SPD = Convert.ToUInt16(dataRow2[268].ToString());		// singlegamehigh_SPD
					ui.playerTable[playerTableInd].players[i].statsSingleGameHigh.PR = Convert.ToSingle(dataRow2[269].ToString());		// singlegamehigh_PR
					ui.playerTable[playerTableInd].players[i].uniqueTrainingFracPhysAtt = Convert.ToSingle(dataRow2[270].ToString());		// uniqueTrainingFracPhysAtt
					ui.playerTable[playerTableInd].players[i].uniqueTrainingFracSkills = Convert.ToSingle(dataRow2[271].ToString());		// uniqueTrainingFracSkills
					ui.playerTable[playerTableInd].players[i].physicalpreviousgain = Convert.ToSingle(dataRow2[272].ToString());		// physicalpreviousgain
					ui.playerTable[playerTableInd].players[i].physicalpreviousgainSetting = Convert.ToInt32(dataRow2[273].ToString());		// physicalpreviousgainSetting
					ui.playerTable[playerTableInd].players[i].skillpreviousgain = Convert.ToSingle(dataRow2[274].ToString());		// skillpreviousgain
					ui.playerTable[playerTableInd].players[i].skillpreviousgainSetting = Convert.ToInt32(dataRow2[275].ToString());		// skillpreviousgainSetting	
					ui.playerTable[playerTableInd].players[i].player_image_file = dataRow2[276].ToString();		// player_image_file	
					ui.playerTable[playerTableInd].players[i].injurytype = Convert.ToInt32(dataRow2[277].ToString());		// injurytype	
					ui.playerTable[playerTableInd].players[i].injuryweeksremaining = Convert.ToSingle(dataRow2[278].ToString());		// injuryweeksremaining		
					
					ui.playerTable[playerTableInd].players[i].hi = string.Empty;
					ui.playerTable[playerTableInd].players[i].hf = string.Empty;
					ui.playerTable[playerTableInd].players[i].tampered = false;
					// Columns 279 to 281 exist only in the live query. Reading them offline would
					// go past the end of the row, so every read of them stays behind isLiveGame.
					if(ui.isLiveGame)
					{
						ui.playerTable[playerTableInd].players[i].hi = dataRow2[279].ToString();		// hi, only used for online games
						ui.playerTable[playerTableInd].players[i].hf = dataRow2[280].ToString();		// hf, only used for online games
						// The hash is computed from the stored player id, as calcPlayerHash does
						// it, and compared with both stored values.
						string newHashCode = calcPlayerHash(ui.playerTable[playerTableInd].players[i].ID);
						// A player is flagged tampered when the freshly computed hash matches
						// neither stored value, hi or hf. The player is still loaded; only the
						// flag is set.
						if(newHashCode != ui.playerTable[playerTableInd].players[i].hi && newHashCode != ui.playerTable[playerTableInd].players[i].hf)
						{
							ui.playerTable[playerTableInd].players[i].tampered = true;
							Debug.Log("tamper players");
						}
					}
					ui.playerTable[playerTableInd].players[i].transferminofferaccept = 100000f;
					if(ui.isLiveGame)
					{
						// transferminofferaccept is only selected in the live query. Offline
						// players keep the default of 100000 set just above.
						ui.playerTable[playerTableInd].players[i].transferminofferaccept = Convert.ToSingle(dataRow2[281].ToString());		// transferminofferaccept, only queried for online games, but player classes are shared between all and this value is always set anyway		
					}
					// A new int array is already all zeros in C#, so both loops only restate the
					// default.
					ui.playerTable[playerTableInd].players[i].tempintarray1 = new int[5];
					for(int j = 0; j < ui.playerTable[playerTableInd].players[i].tempintarray1.Length; j++)
					{
						ui.playerTable[playerTableInd].players[i].tempintarray1[j] = 0;
					}
					ui.playerTable[playerTableInd].players[i].tempintarray2 = new int[5];
					for(int j = 0; j < ui.playerTable[playerTableInd].players[i].tempintarray2.Length; j++)
					{
						ui.playerTable[playerTableInd].players[i].tempintarray2[j] = 0;
					}
					// The previous avatar reference is dropped first, so a table that no longer
					// loads a portrait does not keep an old texture.
					ui.playerTable[playerTableInd].players[i].player_avatar = null;
					Resources.UnloadUnusedAssets();
					bool tryDownloadPortrait = false;
					// Portraits are loaded or generated only for slot 0, the squad health list.
					// Players in the other slots keep a null player_avatar.
					if(tableQueryNum == 0)
					{
						tryDownloadPortrait = true;
					}
					if(tryDownloadPortrait)
					{
						///// get portrait from resources, NB if it doesnt exist yet generate one
						if(Resources.Load("playerimages/150x150/" + ui.playerTable[playerTableInd].players[i].player_image_file) != null)
						{
							ui.playerTable[playerTableInd].players[i].player_avatar = Resources.Load("playerimages/150x150/" + ui.playerTable[playerTableInd].players[i].player_image_file) as Texture2D;
						}
						else
						{
							// When no 150x150 resource exists for player_image_file, a texture is
							// generated from the player's appearance instead.
							ui.playerTable[playerTableInd].players[i].player_avatar = GenerateAvatarTexNew(ui.playerTable[playerTableInd].players[i]);
						}
					}
				}
			}
		}
		
		
		///// played matches of the current round whose data is not imported yet trigger the import popup
		if(!ui.isLiveGame)
		{
			// Offline only: played matches of the current round whose data is not yet imported
			// raise popup 17. Because this sets popupDialogueEnabled, the state switch and the
			// end-of-competition notice below wait until it closes.
			queryString1 = "SELECT matchID FROM matchschedule WHERE leagueID = " + ui.currLeagueID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " AND roundnum = " + ui.currRoundNum.ToString() + " AND played = 1 AND dataimported = 0 ORDER BY matchID;";
			dataList1 = new ArrayList();
			dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
			if(dataList1.Count > 0)
			{
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 17;
				ui.uiCountUpTimer = 0f;
			}
		}
		
		ui.statsPopupTeamStatsOnly = false;
		// In live games, viewing a league other than the GRM user league limits the stats popup to
		// team stats.
		if(ui.isLiveGame && ui.currLeagueID != ui.GRMuserLeagueID)
		{
			ui.statsPopupTeamStatsOnly = true;
		}
		
		///// match of the week
		ui.matchoftheweekmatchid = -1;
		// Offline, the match of the week stays -1, and the league lookup below then runs with
		// matchID -1.
		if(ui.isLiveGame)
		{
			queryString1 = "SELECT matchoftheweekmatchid, gameid FROM franchisedetials;";
			dataList1 = new ArrayList();
			dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
			if(dataList1.Count > 0)
			{
				ArrayList dataRow1 = new ArrayList();
				dataRow1 = (ArrayList)dataList1[0];
				ui.matchoftheweekmatchid = Convert.ToInt32(dataRow1[0].ToString());
				ui.matchoftheweekgameid = Convert.ToInt32(dataRow1[1].ToString());
				Debug.Log("match of the week id is " + ui.matchoftheweekmatchid);
			}
		}
		ui.matchoftheweekleagueid = -1;
		// A league is found only if a schedule row has this matchID. With -1 the league id
		// normally stays -1.
		queryString1 = "SELECT leagueID FROM matchschedule WHERE matchID = " + ui.matchoftheweekmatchid.ToString() + ";";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		if(dataList1.Count > 0)
		{
			ArrayList dataRow1 = new ArrayList();
			dataRow1 = (ArrayList)dataList1[0];
			ui.matchoftheweekleagueid = Convert.ToInt32(dataRow1[0].ToString());
		}
		
		
		///// table of the most recent inbox messages
		dataTableInd += 1;
		// The message table always has four rows. Fewer stored messages leave the rest at id 0,
		// marked unread, with empty text and season and round 0.
		int numRecentMessages = 4;
		ui.dataTable[dataTableInd].name = "recentinboxmessages";
		ui.dataTable[dataTableInd].numrows = numRecentMessages;
		ui.dataTable[dataTableInd].selectedRow = 0;
		ui.dataTable[dataTableInd].dataRow = new tableRow[ui.dataTable[dataTableInd].numrows];
		for(int i = 0; i < ui.dataTable[dataTableInd].numrows; i++)
		{
			ui.dataTable[dataTableInd].dataRow[i].intdata = new int[4];
			ui.dataTable[dataTableInd].dataRow[i].stringdata = new string[2];
			ui.dataTable[dataTableInd].dataRow[i].intdata[0] = 0;
			// Placeholder rows start marked unread, since unread is stored as 1.
			ui.dataTable[dataTableInd].dataRow[i].intdata[1] = 1;
			ui.dataTable[dataTableInd].dataRow[i].stringdata[0] = string.Empty;
			ui.dataTable[dataTableInd].dataRow[i].stringdata[1] = string.Empty;
		}
		// The newest four messages by id come first, so row 0 is the most recent.
		queryString1 = "SELECT inboxmsgid, unread, subject, body, seasonnum, roundnum FROM inboxmessages ORDER BY inboxmsgid DESC LIMIT " + numRecentMessages.ToString() + ";";
		dataList1 = new ArrayList();
		dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
		if(dataList1.Count > 0)
		{
			for(int i = 0; i < dataList1.Count; i++)
			{
				dataRow2 = new ArrayList();
				dataRow2 = (ArrayList)dataList1[i];
				ui.dataTable[dataTableInd].dataRow[i].intdata[0] = Convert.ToInt32(dataRow2[0].ToString());	// inboxmsgid
				ui.dataTable[dataTableInd].dataRow[i].intdata[1] = Convert.ToInt32(dataRow2[1].ToString());	// unread
				ui.dataTable[dataTableInd].dataRow[i].stringdata[0] = getLocalisedString(dataRow2[2].ToString());	// subject
				ui.dataTable[dataTableInd].dataRow[i].stringdata[1] = dataRow2[3].ToString();	// body
				ui.dataTable[dataTableInd].dataRow[i].intdata[2] = Convert.ToInt32(dataRow2[4].ToString());	// seasonnum
				ui.dataTable[dataTableInd].dataRow[i].intdata[3] = Convert.ToInt32(dataRow2[5].ToString());	// roundnum
				///// localise the body line by line, then flatten it to a short single line preview
				string[] bodyLines = ui.dataTable[dataTableInd].dataRow[i].stringdata[1].Split(new char[]{'\n'});
				// Split always returns at least one element, so this branch always runs, even for
				// an empty body.
				if(bodyLines.Length > 0)
				{
					ui.dataTable[dataTableInd].dataRow[i].stringdata[1] = string.Empty;
					for(int j = 0; j < bodyLines.Length; j++)
					{
						// Every localised line is followed by a newline, so after the replace
						// below the preview ends in a space.
						ui.dataTable[dataTableInd].dataRow[i].stringdata[1] = ui.dataTable[dataTableInd].dataRow[i].stringdata[1] + getLocalisedString(bodyLines[j]) + "\n";
					}
				}
				ui.dataTable[dataTableInd].dataRow[i].stringdata[1] = ui.dataTable[dataTableInd].dataRow[i].stringdata[1].Replace("\n", " ");
				// The preview is cut to 70 characters and ten dots are always added, even when
				// nothing was cut. A long body becomes exactly 80 characters. Example: "Hello"
				// becomes "Hello " plus ten dots.
				if(ui.dataTable[dataTableInd].dataRow[i].stringdata[1].Length > 70)
				{
					ui.dataTable[dataTableInd].dataRow[i].stringdata[1] = ui.dataTable[dataTableInd].dataRow[i].stringdata[1].Substring(0, 70);
				}
				ui.dataTable[dataTableInd].dataRow[i].stringdata[1] = ui.dataTable[dataTableInd].dataRow[i].stringdata[1] + "..........";
			}
		}
		
		
		///// show the home panel, hide the others
		GameObject.Find("UI/Canvas1/MainBGImage").SetActive(true);
		Color mainBGColor = GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color;
		mainBGColor.a = 1f;
		GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color = mainBGColor;
		GameObject.Find("UI/Canvas1/MainBGImage2").SetActive(true);
		GameObject.Find("UI/Canvas1/MainMenuPanel").SetActive(false);
		// This panel must stay active before the lookups under panelPath, since inactive objects
		// cannot be found by name.
		GameObject.Find("UI/Canvas1/HomePanelRWC95").SetActive(true);
		GameObject.Find("UI/Canvas1/InboxPanel").SetActive(false);
		GameObject.Find("UI/Canvas1/SquadSelectionPanel").SetActive(false);
		GameObject.Find("UI/Canvas1/PlayerStatsPanel").SetActive(false);
		GameObject.Find("UI/Canvas1/TeamStatsPanel").SetActive(false);
		GameObject.Find("UI/Canvas1/TopPlayersStatsPanel").SetActive(false);
		GameObject.Find("UI/Canvas1/PlayMatchPanel").SetActive(false);
		GameObject.Find("UI/Canvas1/BSMPanel").SetActive(false);
		GameObject.Find("UI/Canvas1/OptionsPanel").SetActive(false);
		
		///// Regenerate UI
		string panelPath = "UI/Canvas1/HomePanelRWC95";
		///// update shared text stuff here from contolller...
		GameObject.Find(panelPath + "/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().text = getLocalisedString("Home");
		GameObject.Find(panelPath + "/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().text = getLocalisedString("Inbox");
		GameObject.Find(panelPath + "/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().text = getLocalisedString("Squad");
		GameObject.Find(panelPath + "/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Team Statistics");
		GameObject.Find(panelPath + "/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Player Statistics");
		GameObject.Find(panelPath + "/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Top Players");
		GameObject.Find(panelPath + "/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().text = getLocalisedString("Play Match");
		GameObject.Find(panelPath + "/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().text = getLocalisedString("Options");
		// Only English and French set a font size. Any other language keeps whatever size the
		// buttons already had.
		if(ui.lastSetLanguage == "english")
		{
			GameObject.Find(panelPath + "/InGameMenuPanel/HomeButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
			GameObject.Find(panelPath + "/InGameMenuPanel/InboxButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
			GameObject.Find(panelPath + "/InGameMenuPanel/SquadButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
			GameObject.Find(panelPath + "/InGameMenuPanel/TeamStatsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
			GameObject.Find(panelPath + "/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
			GameObject.Find(panelPath + "/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
			GameObject.Find(panelPath + "/InGameMenuPanel/PlayMatchButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
			GameObject.Find(panelPath + "/InGameMenuPanel/optionsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 26;
		}
		if(ui.lastSetLanguage == "french")
		{
			GameObject.Find(panelPath + "/InGameMenuPanel/HomeButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
			GameObject.Find(panelPath + "/InGameMenuPanel/InboxButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
			GameObject.Find(panelPath + "/InGameMenuPanel/SquadButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
			GameObject.Find(panelPath + "/InGameMenuPanel/TeamStatsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
			GameObject.Find(panelPath + "/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
			GameObject.Find(panelPath + "/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
			GameObject.Find(panelPath + "/InGameMenuPanel/PlayMatchButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
			GameObject.Find(panelPath + "/InGameMenuPanel/optionsButton/Text").GetComponent<UnityEngine.UI.Text>().fontSize = 18;
		}
		populateLeftTeamOverlayImage();
		populateRightTeamOverlayImage();
		
		///// table 5, pools
		UnityEngine.UI.Dropdown nextDropDown3 = GameObject.Find("UI/Canvas1/HomePanelRWC95/PoolsPanel/TitlePanel/Dropdown").GetComponent<UnityEngine.UI.Dropdown>();
		// Options are cleared first so repeated rebuilds do not add duplicates.
		nextDropDown3.ClearOptions();
		List<string> dropdownOptions1 = new List<string>();
		// The pools options come from the divisions table in row order, matching the standings
		// slots 4 + i.
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "divisions")
			{
				for(int j = 0; j < ui.dataTable[i].dataRow.Length; j++)
				{
					dropdownOptions1.Add (ui.dataTable[i].dataRow[j].stringdata[0]);
				}
				break;
			}
		}
		nextDropDown3.AddOptions(dropdownOptions1);
		int selectedItemInd = -1;
		bool qBreak1 = false;
		// The dropdown index is the position of the standings table holding the user's team,
		// counted in table order. This matches the divisions dropdown only while every division
		// row produced a standings table. If the user's team is in none of them, the index ends on
		// the last standings table.
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "standings")
			{
				if(selectedItemInd == -1)
				{
					selectedItemInd = 0;
				}
				else
				{
					selectedItemInd += 1;
				}
				for(int j = 0; j < ui.dataTable[i].numrows; j++)
				{
					if(ui.dataTable[i].dataRow[j].intdata[0] == ui.userTeamID)
					{
						qBreak1 = true;
						break;
					}
				}
			}
			if(qBreak1)
			{
				break;
			}
		}
		// With no standings tables at all, the pools dropdown falls back to its first option.
		if(selectedItemInd == -1)
		{
			selectedItemInd = 0;
		}
		nextDropDown3.value = selectedItemInd;
		// This is called directly rather than relying on the value change. Dropdown only raises
		// onValueChanged when the value actually changes, and the pools panel must be filled even
		// when the value was already the same.
		poolsDropDownChanged(nextDropDown3.value);
		
		///// table 3, fixtures
		GameObject.Find("UI/Canvas1/HomePanelRWC95/FixturesPanel/TitlePanel/TableNameText").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Fixtures");
		UnityEngine.UI.Dropdown nextDropDown1 = GameObject.Find("UI/Canvas1/HomePanelRWC95/FixturesPanel/TitlePanel/Dropdown").GetComponent<UnityEngine.UI.Dropdown>();
		nextDropDown1.ClearOptions();
		List<string> dropdownOptions = new List<string>();
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "rounds")
			{
				for(int j = 0; j < ui.dataTable[i].dataRow.Length; j++)
				{
					dropdownOptions.Add(ui.dataTable[i].dataRow[j].stringdata[0]);
				}
				break;
			}
		}
		nextDropDown1.AddOptions(dropdownOptions);
		// The dropdown row for a round is its round number minus one, so round 1 is row 0. This
		// matches the rounds table only when rounds start at 1 and have no gaps.
		nextDropDown1.value = ui.currRoundNum - 1;
		// Called directly for the same reason as the pools dropdown: the fixtures panel must be
		// filled even if the dropdown value did not change.
		fixturesDropDownChanged(nextDropDown1.value);
		
		
		///// table 6, most recent messages
		GameObject.Find("UI/Canvas1/HomePanelRWC95/RecentMessagesPanel/TitlePanel/TableNameText").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Most recent messages");
		populateMostRecentMessages();
		
		
		///// table 7, your team top players
		GameObject.Find("UI/Canvas1/HomePanelRWC95/YourTeamTopPlayersPanel/TitlePanel/TableNameText").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Your team top players");
		nextDropDown1 = GameObject.Find("UI/Canvas1/HomePanelRWC95/YourTeamTopPlayersPanel/TitlePanel/Dropdown").GetComponent<UnityEngine.UI.Dropdown>();
		nextDropDown1.ClearOptions();
		dropdownOptions = new List<string>();
		// These four options must stay in the same order as slots 1 to 4 of playerTable, because
		// the selected index is passed straight to the change handler.
		dropdownOptions.Add(getLocalisedString(ui.playerTable[1].name));
		dropdownOptions.Add(getLocalisedString(ui.playerTable[2].name));
		dropdownOptions.Add(getLocalisedString(ui.playerTable[3].name));
		dropdownOptions.Add(getLocalisedString(ui.playerTable[4].name));
		nextDropDown1.AddOptions(dropdownOptions);
		nextDropDown1.value = 0;
		ownTeamTopPlayersDropDownChanged(nextDropDown1.value);
		
		
		///// table 8, tournament top players, collated by the player table queries above
		GameObject.Find("UI/Canvas1/HomePanelRWC95/TournamentTopPlayersPanel/TitlePanel/TableNameText").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Tournament top players");
		nextDropDown1 = GameObject.Find("UI/Canvas1/HomePanelRWC95/TournamentTopPlayersPanel/TitlePanel/Dropdown").GetComponent<UnityEngine.UI.Dropdown>();
		nextDropDown1.ClearOptions();
		dropdownOptions = new List<string>();
		// These four options must stay in the same order as slots 5 to 8 of playerTable, for the
		// same reason.
		dropdownOptions.Add(getLocalisedString(ui.playerTable[5].name));
		dropdownOptions.Add(getLocalisedString(ui.playerTable[6].name));
		dropdownOptions.Add(getLocalisedString(ui.playerTable[7].name));
		dropdownOptions.Add(getLocalisedString(ui.playerTable[8].name));
		nextDropDown1.AddOptions(dropdownOptions);
		nextDropDown1.value = 0;
		allTeamTopPlayersDropDownChanged(nextDropDown1.value);
		
		
		///// table 9, injured players
		GameObject.Find("UI/Canvas1/HomePanelRWC95/InjuredPlayersPanel/TitlePanel/TableNameText").GetComponent<UnityEngine.UI.Text>().text = getLocalisedString("Squad Health");
		// The squad health list reads playerTable slot 0, filled with portraits above.
		populateSquadHealthInjuryList();
		// This forces a collection after the large one-off allocations above, so the cost falls on
		// this rebuild rather than later frames.
		System.GC.Collect();
	}

	///// check if a match is going to be player and sim it
	///// NB i have to have these at the end of the homesceen update routine so any changes above to batchSim test array register, it was being overwritten otherwise.
	if(ui.simAllRemainingFixturesTriggered)
	{
		// The fixtures table is found by name because its slot depends on how many standings
		// tables were filled. See the dataTableInd increments above.
		int fixturesDataTableInd = -1;
		for(int i = 0; i < ui.dataTable.Length; i++)
		{
			if(ui.dataTable[i].name == "fixtures")
			{
				fixturesDataTableInd = i;
				break;
			}
		}
		
		// This is outside the one-off block, so it runs on every call while
		// simAllRemainingFixturesTriggered stays set. It passes the last row index of the fixtures
		// table.
		sim2DClicked(fixturesDataTableInd, ui.dataTable[fixturesDataTableInd].numrows - 1);

	}
	
	// Both round-advance paths raise the same popup 18 and clear their own flag. If both are set
	// in one call, the second just sets the same popup again.
	if(ui.triggerRoundAdvance)
	{
		ui.triggerRoundAdvance = false;
		ui.popupInputString = string.Empty;	
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = 18;
		ui.uiCountUpTimer = 0f;
	}
	if(ui.advanceNonUserLeagueRounds)
	{
		ui.advanceNonUserLeagueRounds = false;
		ui.popupInputString = string.Empty;	
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = 18;
		ui.uiCountUpTimer = 0f;
	}
	
	///// trigger popup if required to quick sim the current round match
    if(ui.simNonUserLeagueGames)
	{
		// The flag is cleared before querying, so popup 16 is queued at most once per rebuild. If
		// the backlog is already empty, nothing is queued and no popup is raised.
		ui.simNonUserLeagueGames = false;
		string queryString8000 = "SELECT matchID, fullsim, hometeamID, awayteamID FROM matchschedule WHERE leagueID = " + ui.currLeagueID + " AND roundnum <= " + ui.currRoundNum.ToString() + " AND seasonnum <= " + ui.currSeasonNum.ToString() + " AND played = 0;";
		ArrayList dataList8000 = new ArrayList();
		dataList8000 = ui.db.BasicQueryReturnArrayList(queryString8000);
		if(dataList8000.Count > 0)
		{
			// homeIDs receives column 0, the matchID, and is what toBeSimmedMatchIDs is filled
			// from. homeIDs_2 and awayIDs_2 receive the home and away team ids, columns 2 and 3.
			int[] homeIDs = new int[dataList8000.Count];
			int[] awayIDs = new int[dataList8000.Count];
			int[] homeIDs_2 = new int[dataList8000.Count];
			int[] awayIDs_2 = new int[dataList8000.Count];
			for(int i = 0; i < dataList8000.Count; i++)
			{
				ArrayList dataRow8000 = new ArrayList();
				dataRow8000 = (ArrayList)dataList8000[i];
				homeIDs[i] = Convert.ToInt32(dataRow8000[0].ToString());
				awayIDs[i] = Convert.ToInt32(dataRow8000[1].ToString());
				homeIDs_2[i] = Convert.ToInt32(dataRow8000[2].ToString());
				awayIDs_2[i] = Convert.ToInt32(dataRow8000[3].ToString());
			}
			int listLen = dataList8000.Count;
			ui.toBeSimmedMatchIDs = new int[listLen];
			ui.toBeSimmedFull3D = new bool[listLen];
			ui.toBeSimmedIsUserGame = new bool[listLen];
			ui.toBeSimmedSquadNumHT = new int[listLen];
			ui.toBeSimmedSquadNumAT = new int[listLen];
			ui.toBeSimmedStratNumHT = new int[listLen];
			ui.toBeSimmedStratNumAT = new int[listLen];
			ui.toBeSimmedStratNumCatchupHT = new int[listLen];
			ui.toBeSimmedStratNumCatchupAT = new int[listLen];
			ui.toBeSimmedJerseyNumHT = new int[listLen];
			ui.toBeSimmedJerseyNumAT = new int[listLen];
			for(int i = 0; i < homeIDs.Length; i++)
			{
				ui.toBeSimmedMatchIDs[i] = homeIDs[i];
				ui.toBeSimmedFull3D[i] = false;		////// non user teams are always csim, so false here always, the popu routine will only select the two for the user team
				ui.toBeSimmedIsUserGame[i] = false;
				
				// A queued match is marked as the user's game when either side is the user's team.
				// Everything else in the batch is queued as a non-user match.
				if(homeIDs_2[i] == ui.userTeamID || awayIDs_2[i] == ui.userTeamID)
				{
					ui.toBeSimmedIsUserGame[i] = true;
				}
				
				// Squad, strategy and catch-up strategy default to 1. A default is kept when the
				// team row is missing from teams, so a batch never holds an unset 0 from a failed
				// lookup.
				ui.toBeSimmedSquadNumHT[i] = 1;
				ui.toBeSimmedSquadNumAT[i] = 1;
				ui.toBeSimmedStratNumHT[i] = 1;
				ui.toBeSimmedStratNumAT[i] = 1;
				ui.toBeSimmedStratNumCatchupHT[i] = 1;
				ui.toBeSimmedStratNumCatchupAT[i] = 1;
				
				// selected squads and strategies of both teams
				string queryString1;
				ArrayList dataList1, dataRow1;
				int homeTeamid = homeIDs_2[i];
				int awayTeamid = awayIDs_2[i];
				queryString1 = "SELECT selected_squad_num FROM teams WHERE teamid = " + homeTeamid.ToString();
				dataList1 = new ArrayList();
				dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
				if(dataList1.Count > 0)
				{
					dataRow1 = new ArrayList();
					dataRow1 = (ArrayList)dataList1[0];
					ui.toBeSimmedSquadNumHT[i] = Convert.ToInt32(dataRow1[0].ToString());
				}
				queryString1 = "SELECT selected_squad_num FROM teams WHERE teamid = " + awayTeamid.ToString();
				dataList1 = new ArrayList();
				dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
				if(dataList1.Count > 0)
				{
					dataRow1 = new ArrayList();
					dataRow1 = (ArrayList)dataList1[0];
					ui.toBeSimmedSquadNumAT[i] = Convert.ToInt32(dataRow1[0].ToString());
				}
				queryString1 = "SELECT selected_strat_num FROM teams WHERE teamid = " + homeTeamid.ToString();
				dataList1 = new ArrayList();
				dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
				if(dataList1.Count > 0)
				{
					dataRow1 = new ArrayList();
					dataRow1 = (ArrayList)dataList1[0];
					ui.toBeSimmedStratNumHT[i] = Convert.ToInt32(dataRow1[0].ToString());
				}
				queryString1 = "SELECT selected_strat_num FROM teams WHERE teamid = " + awayTeamid.ToString();
				dataList1 = new ArrayList();
				dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
				if(dataList1.Count > 0)
				{
					dataRow1 = new ArrayList();
					dataRow1 = (ArrayList)dataList1[0];
					ui.toBeSimmedStratNumAT[i] = Convert.ToInt32(dataRow1[0].ToString());
				}
				queryString1 = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = " + homeTeamid.ToString();
				dataList1 = new ArrayList();
				dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
				if(dataList1.Count > 0)
				{
					dataRow1 = new ArrayList();
					dataRow1 = (ArrayList)dataList1[0];
					ui.toBeSimmedStratNumCatchupHT[i] = Convert.ToInt32(dataRow1[0].ToString());
				}
				queryString1 = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = " + awayTeamid.ToString();
				dataList1 = new ArrayList();
				dataList1 = ui.db.BasicQueryReturnArrayList(queryString1);
				if(dataList1.Count > 0)
				{
					dataRow1 = new ArrayList();
					dataRow1 = (ArrayList)dataList1[0];
					ui.toBeSimmedStratNumCatchupAT[i] = Convert.ToInt32(dataRow1[0].ToString());
				}
				// Home always wears jersey 1 and away jersey 2 for these queued sims. No per-team
				// jersey is read here.
				ui.toBeSimmedJerseyNumHT[i] = 1;
				ui.toBeSimmedJerseyNumAT[i] = 2; 
			}
			// Popup 16 consumes the toBeSimmed arrays filled above. All those arrays must have the
			// same length, listLen, one entry per unplayed match.
			ui.toBeSimmedRedirectUserGame = false;
			ui.popupInputString = string.Empty;
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.uiCountUpTimer = 0f;
			// Popup 16 is the quick sim popup that takes the queued batch.
			ui.popupID = 16;
			// Friendly team paths are blanked so popup 16 does not pick up a friendly set up
			// earlier.
			ui.friendly_hometeamDBpathAndName = string.Empty;
			ui.friendly_awayteamDBpathAndName = string.Empty;
		}
	}
	
	///// popup for when all games are played on a comp page
	if(showTrophy)
	{
		// The end-of-competition notice is shown once per allGamesFinishedPopupShown. It waits
		// while another popup is open, and because this runs on every call, it appears as soon as
		// that popup closes.
		if(!ui.allGamesFinishedPopupShown)
		{
			if(!ui.popupDialogueEnabled)
			{
				ui.allGamesFinishedPopupShown = true;
				ui.popupInputString = getLocalisedString("All games have been played.") + "\n"; 
				ui.popupInputString = ui.popupInputString + getLocalisedString("You can start a new game by exiting this one using the exit button at the top right of the screen.") + "\n";
				// The extra line is added only while trophyGameResultsVisible is 0.
				if(trophyGameResultsVisible == 0)
				{
					ui.popupInputString = ui.popupInputString + getLocalisedString("To view the result of the final click the show result button on the fixtures panel.");
				}
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				// Popup 15 carries the text built above in popupInputString.
				ui.popupID = 15;
				ui.uiCountUpTimer = 0f;
			}
		}
	}
	
	// A state change, or a requested custom popup, is held back while any popup is open. This
	// check runs on every call, so the switch happens on the first call after the popup closes.
	if(ui.currState != ui.requestedState || ui.inGameCustPopUpRequested)
	{
		if(!ui.popupDialogueEnabled)
		{
			ui.currState = ui.requestedState;
			// Setting this makes the handler of the requested state run its own one-off setup on
			// its next call, the same way this method's block above does.
			ui.initialiseState = true;			// new view/controller simulation
			// The home panel is hidden before leaving. This is also why the state must be
			// re-entered with initialiseState set: the block above is what turns the panel back
			// on.
			GameObject.Find("UI/Canvas1/HomePanelRWC95").SetActive(false);
			if(ui.inGameCustPopUpRequested)
			{
				ui.inGameCustPopUpRequested = false;
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				// Popup 37 opens after the home panel is hidden, with the state already switched.
				ui.popupID = 37;
				ui.uiCountUpTimer = 0f;
				// initialiseState was just set true for the new state and is put back to false
				// here. A state handler that tests initialiseState as this one does will not
				// rebuild while popup 37 is open.
				ui.initialiseState = false;			// new view/controller simulation
			}
		}
	}
}
}

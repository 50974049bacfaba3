/*
 * Loads one match's downloaded database when the popup opens, then draws a wagering screen for
 * that match on every OnGUI call. The screen holds the user's submitted wagers, an editable bet
 * slip, a leaderboard, three team-market boxes and a player list with try markets. The load step
 * fills ui.leaderWageringboardTable, ui.teamWageringTable and ui.playerWageringTable, closes the
 * database and starts COROUTINEgetSubmittedWagers, whose status string then gates every box's
 * controls and the submitted list. Every market turns a stored count over played games into a
 * rate, prices it with getPriceFromProbability, and on a click appends a wager row to
 * ui.unsubmittedWagersTable by regrowing its array. The slip's Submit button hands the rows to
 * COROUTINEsubmitUnsubmittedWagers, and the footer's Ok button closes the popup through
 * ui.popupIteration and ui.uiCountDownTimer.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

using UnityEngine;

using Image = UnityEngine.UI.Image;
using Button = UnityEngine.UI.Button;
using Text = UnityEngine.UI.Text;
using Font = UnityEngine.Font;

using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour
{
	/// <summary>
	/// Draws the Match of the Week popup on every OnGUI pass. On the pass after ui.initialisePopUp
	/// is set, it also opens the downloaded match database. It then loads the leaderboard, both
	/// teams, their odds counts, both squads and each player's odds, and starts fetching submitted
	/// wagers. Every price shown is a past-result rate (count over played) passed through
	/// getPriceFromProbability. Pressing a market button appends an unsubmitted wager to
	/// ui.unsubmittedWagersTable.
	/// </summary>
	private void DrawGameOfTheWeekPopUp ()
	{
		// Loading runs once per opening because the flag is cleared just below. Setting
		// ui.initialisePopUp again repeats the whole load, including the leaderboard check and the
		// coroutine start.
		if (ui.initialisePopUp) {
			// ui.userCoachID has to be set before the popup opens. It decides which leaderboard
			// row is looked up or inserted, which row becomes userRowIndex, and the coachid
			// stamped on every wager added in this popup.
			Debug.Log ("user coachid is " + ui.userCoachID);
			// Both wager lists start at the top each time the popup opens, instead of keeping the
			// offset from a previous opening.
			ui.unsubmittedWagersTable.ScrollViewVector = Vector2.zero;
			ui.submittedWagersTable.ScrollViewVector = Vector2.zero;
			// The flag is cleared before any database work starts, so the load is attempted once
			// per opening. If a step throws partway, it is not retried on later passes, which then
			// draw from whatever the tables already hold.
			ui.initialisePopUp = false;
			// Iteration 0 is the interactive state. Every box below enables its controls only
			// while this is 0, and Ok sets it to 1.
			ui.popupIteration = 0;
			// Makes the avatar block after the scroll view rebuild curravatar on the first drawn
			// pass.
			ui.forceCustAvatarUpdate = true;
			// Each opening starts with flipPlayerCard false, whatever it was when the popup last
			// closed.
			ui.flipPlayerCard = false;
			// Both values are passed straight to DrawPlayerCard for the selected player.
			ui.canflipPlayerCard = true;
			
			// The popup is as wide as the ui area, as tall as the design height, and centred
			// horizontally. For example, a design width of 1280 with a ui width of 1200 gives x =
			// 640 - 600 = 40.
			ui.popupRect.width = ui.uiRect.width;
			// Height comes from ui_design_height, not ui.uiRect.height, so the popup covers the
			// full design height even when the ui area is shorter. The footer is placed against
			// that full height on every pass.
			ui.popupRect.height = ui_design_height;
			ui.popupRect.x = ui_design_width * 0.5f - ui.popupRect.width * 0.5f;
			// The popup's top edge is taken from ui.uiRect.y, so the header, viewport and footer
			// all shift with the ui area's vertical offset.
			ui.popupRect.y = ui.uiRect.y;
			
			// Both heights are fixed at 40 and used twice: once here to carve the viewport out of
			// the popup, and again on every pass to place the header strip and the footer.
			ui.popupHeaderHeight = 40;
			ui.popupFooterHeight = 40;

			// The viewport starts as a copy of the popup rect and only its y and height change, so
			// it keeps the popup's x and full width.
			ui.popupViewPortRect = ui.popupRect;
			ui.popupViewPortRect.y += ui.popupHeaderHeight;
			// The viewport is the popup minus header and footer. A design height of 720 gives 720
			// - 40 - 40 = 640, starting 40 below the popup top.
			ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;
			
			// The content rect keeps the viewport's x and y, so every box drawn inside the outer
			// scroll view can be placed in popup coordinates. The first boxes, placed 45 below the
			// popup top, land 5 pixels below the viewport's top edge.
			ui.popupTotContentRect = ui.popupViewPortRect;
			// GUI.BeginScrollView adds a horizontal bar only when content is wider than the
			// viewport, so keeping the content narrower by the flag size stops one from appearing.
			// The height is set at the end of each pass.
			ui.popupTotContentRect.width = ui.popupViewPortRect.width - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

			// The outer scroll position goes back to the top on each opening, like the two wager
			// lists above.
			ui.popupScrollViewVector = Vector2.zero;

			// sqlQueryString and readResults are reused by every query in the load. Each query
			// replaces readResults with the list it returns, in which every element is one row
			// held as an ArrayList of column values.
			string sqlQueryString;
			ArrayList readResults = new ArrayList ();
			
			// There is one database file per game and match id. Both match-of-the-week ids must be
			// set before this popup initialises, or a different file is opened.
			string downloadedUpdateDBPath = ui.custDataPath + "downloads/motwDB_" + ui.matchoftheweekgameid.ToString () + "_" + ui.matchoftheweekmatchid;
			// This one dbAccess instance serves every read and the single insert of the load, so
			// all of them see the same downloaded file.
			dbAccess db = new dbAccess ();
			// Every query up to CloseDB uses this one connection. The leaderboard insert is its
			// only write.
			db.OpenDB (downloadedUpdateDBPath); // open the downloaded db...
			// The username is looked up first because a missing leaderboard row is inserted with
			// it.
			ui.currUserName = getCoachUsername (ui.userCoachID);
			
			// This puts the user on the leaderboard even before any wager. The row goes into this
			// downloaded database.
			sqlQueryString = "SELECT coachid FROM wageringleaderboard WHERE coachid = " + ui.userCoachID.ToString () + ";";
			// The fresh ArrayList assigned first is replaced at once by the query's result, so
			// only the returned list matters. A Count of zero means the user has no leaderboard
			// row yet.
			readResults = new ArrayList ();
			readResults = db.BasicQueryReturnArrayList (sqlQueryString);
			if (readResults.Count <= 0) { // create a new row in wageringleaderboard if there isn't one for this user
				string tableName = "wageringleaderboard";
				// Names and values are positional: dataToInsert[k] fills columnNames[k].
				string[] columnNames = new string[]{"coachid", "username", "wageringbalance"};
				string[] columnTypes = new string[]{"int", "text", "real"};
				
				// The value array is sized from columnNames, which keeps names and values the same
				// length and in matching positions.
				string[] dataToInsert = new string[columnNames.Length];
				
				// coachid is inserted as bare integer text and needs no quoting.
				dataToInsert [0] = ui.userCoachID.ToString ();
				// Text goes in as a SQL literal, so the name is single-quoted with any inner quote
				// doubled: O'Neil becomes 'O''Neil'. A null name is stored as ''.
				dataToInsert [1] = "'" + (ui.currUserName ?? string.Empty).Replace ("'", "''") + "'";
				// Numbers go in unquoted. The starting balance is the in-memory
				// ui.wageringbalance.
				dataToInsert [2] = ui.wageringbalance.ToString (System.Globalization.CultureInfo.InvariantCulture);
				
				// The values are already SQL literals when passed here: the username is quoted and
				// escaped above, and the numbers are bare.
				db.InsertIntoSpecific (tableName, columnNames, dataToInsert);
				
			}
			
			// Highest balance comes first. Equal balances fall back to coachid order, so ranks do
			// not swap between openings.
			sqlQueryString = "SELECT coachid, username, wageringbalance FROM wageringleaderboard ORDER BY wageringbalance DESC, coachid;";
			// This query runs after the insert, so a user added a moment ago already appears in
			// the results and can be found for userRowIndex.
			readResults = new ArrayList ();
			readResults = db.BasicQueryReturnArrayList (sqlQueryString);
			// The leaderboard is reset before reading, so an empty result leaves no stale rows.
			// userRowIndex falls back to 0, the leader's row, when the user's coachid is not among
			// the rows.
			ui.leaderWageringboardTable.numRows = 0;
			ui.leaderWageringboardTable.userRowIndex = 0;
			if (readResults.Count > 0) {
				// The rows array is reallocated at exactly the result count on each opening. Every
				// index below numRows therefore holds a row read in this load and none from an
				// earlier opening.
				ui.leaderWageringboardTable.numRows = readResults.Count;
				ui.leaderWageringboardTable.rows = new leaderboardWageringRow[ui.leaderWageringboardTable.numRows];
				for (int i = 0; i < ui.leaderWageringboardTable.numRows; ++i) {
					// Each result row is an ArrayList in the SELECT's column order: coachid,
					// username, wageringbalance.
					ArrayList thisRowData = new ArrayList ();
					thisRowData = (ArrayList)readResults [i];
					// Each cell is turned into text and then converted, so the conversion works
					// the same whether the database returned a number or a string. Text that is
					// not a whole number makes Convert.ToInt32 throw FormatException, which stops
					// the load at this point.
					ui.leaderWageringboardTable.rows [i].coachid = System.Convert.ToInt32 (thisRowData [0].ToString ());;
					// username is taken as the cell's text form and shown unchanged in the
					// leaderboard rows.
					ui.leaderWageringboardTable.rows [i].username = thisRowData [1].ToString ();
					// Convert.ToSingle on a string parses with the current culture, so the decimal
					// separator it expects follows the device's culture settings.
					ui.leaderWageringboardTable.rows [i].wageringbalance = System.Convert.ToSingle (thisRowData [2].ToString ());;
					// Position is 1-based and follows row order strictly, so tied balances still
					// get different positions.
					ui.leaderWageringboardTable.rows [i].position = (i + 1);
					// The scan does not stop at a match. If a coachid appears on more than one
					// row, userRowIndex ends on the last of them.
					if (ui.leaderWageringboardTable.rows [i].coachid == ui.userCoachID) {
						ui.leaderWageringboardTable.userRowIndex = i;
					}
				}
			}
			
			// One schedule row is expected. The home team goes to index 0 and the away team to
			// index 1, and every market, flag and display string below depends on that order.
			sqlQueryString = "SELECT hometeamID, awayteamID, seasonnum, roundnum FROM matchschedule WHERE matchID = " + ui.matchoftheweekmatchid.ToString () + ";";
			readResults = new ArrayList ();
			readResults = db.BasicQueryReturnArrayList (sqlQueryString);
			// numTeams stays 0 when the match is not found. That skips the team, odds and squad
			// loading entirely.
			ui.teamWageringTable.numTeams = 0;
			// Only the first schedule row is read, and any further rows for the same matchID are
			// ignored.
			if (readResults.Count > 0) {
				// The array always holds exactly two teams, home and away.
				ui.teamWageringTable.numTeams = 2;
				// The team array is allocated fresh on each opening. Any field not filled below,
				// such as the odds counts when teamodds has no row, holds its default value: 0 for
				// numbers and null for references.
				ui.teamWageringTable.teams = new teamWageringData[ui.teamWageringTable.numTeams];
				Debug.Log ("ui.teamWageringTable.numTeams " + ui.teamWageringTable.numTeams);
				ArrayList thisRowData = new ArrayList ();
				// The schedule row's columns follow the SELECT: hometeamID, awayteamID, seasonnum,
				// roundnum.
				thisRowData = (ArrayList)readResults [0];
				ui.teamWageringTable.teams [0].ID = System.Convert.ToInt32 (thisRowData [0].ToString ());
				ui.teamWageringTable.teams [1].ID = System.Convert.ToInt32 (thisRowData [1].ToString ());
				
				// Season and round are copied into every wager created in this popup.
				ui.matchoftheweekseasonnum = System.Convert.ToInt32 (thisRowData [2].ToString ());
				ui.matchoftheweekroundnum = System.Convert.ToInt32 (thisRowData [3].ToString ());
				Debug.Log ("ui.teamWageringTable.teams[0].ID " + ui.teamWageringTable.teams [0].ID);
				Debug.Log ("ui.teamWageringTable.teams[1].ID " + ui.teamWageringTable.teams [1].ID);
				
			}
			
			// numTeams is 2 only when the schedule row was found. This gate therefore skips every
			// team, odds, coach, squad and player query for an unknown match id.
			if (ui.teamWageringTable.numTeams > 0) {
				// For each team the reads run in a fixed order: the teams row and its flag, then
				// the teamodds counts, then the coaches row. The squad loop further down needs
				// selected_squad_num, which comes from the first of these.
				for (int i = 0; i < ui.teamWageringTable.numTeams; ++i) {
					// The reads below walk this column list with a running index j. A column added
					// here must be read at the same place further down; nothing matches by name.
					sqlQueryString = "SELECT teamcity, teamname, country, leagueID, conferenceID , divisionID, rd_rbn_wins, rd_rbn_losses, rd_rbn_draws, rd_rbn_ptsfor, rd_rbn_ptsagainst " +
						", rd_rbn_bonuspts, rd_rbn_comppts, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, selected_squad_num" +
							", currseas_played, currseas_playoffseasons, currseas_titles, currseas_wins, currseas_losses, currseas_draws, currseas_score, currseas_timeinpossession, currseas_timeinownhalf" +
							", currseas_percentpossession, currseas_percentterritory, currseas_redzonetime, currseas_attackingrucks, currseas_mauls, currseas_maulmeters, currseas_tackles, currseas_missedtackles" +
							", currseas_tries, currseas_passes, currseas_genplaykicks, currseas_pengoalattempts, currseas_dropgoalattempts, currseas_convattempts, currseas_pengoalsuccess, currseas_dropgoalsuccess" +
							", currseas_convsuccess, currseas_offloads, currseas_turnovers, currseas_carries, currseas_tacklesbreaks, currseas_runningmeters, currseas_hitups, currseas_hitupmeters" +
							", currseas_penaltiesholdingon, currseas_penaltiesoffside, currseas_penaltiesdangeroustackle, currseas_penaltiesnotrollingaway, currseas_penaltiesmisconduct" +
							", currseas_penaltiesobstruction, currseas_penaltieshandsinruck, currseas_totpenalties, currseas_yellowcards, currseas_redcards, currseas_linebreaks, currseas_handlingerrors" +
							", currseas_marks, currseas_lineoutthrows, currseas_lineoutthrowsnotstraight, currseas_lineoutswon, currseas_scrumfeeds, currseas_scrumswon, currseas_substitutions" +
							", currseas_forwardpasses, currseas_injuries, currseas_lineoutwonagainstthrow, currseas_totmin, currseas_defendersbeaten, currseas_passeshittarget, currseas_interceptsthrown" +
							", currseas_firsttoruck, currseas_lineoutjumps, currseas_lineoutcleantakes, currseas_lineouthandlingerr, currseas_scrumpenalties, currseas_lineoutjumpdef" +
							", currseas_lineoutcleantakesdef, currseas_lineouthandlingerrdef, currseas_scrumpenaltiesdef, currseas_lineoutthrowhitjumper, currseas_scoreagainst" +
							" FROM teams WHERE teamid = " + ui.teamWageringTable.teams [i].ID.ToString () + ";";
					readResults = new ArrayList ();
					readResults = db.BasicQueryReturnArrayList (sqlQueryString);
					// Without a teams row, this team keeps its default fields, including no name
					// text and no generated flag texture. The odds and coach queries still run for
					// it.
					if (readResults.Count > 0) {
						ArrayList thisRowData = new ArrayList ();
						thisRowData = (ArrayList)readResults [0];
						// j is the column cursor. After the last read it equals the number of
						// selected columns.
						int j = 0;
						// teamcity and teamname are later joined with a space in every team button
						// and in every wager's display string.
						ui.teamWageringTable.teams [i].teamcity = thisRowData [j].ToString ();
						j++;
						ui.teamWageringTable.teams [i].teamname = thisRowData [j].ToString ();
						j++;
						ui.teamWageringTable.teams [i].country = thisRowData [j].ToString ();
						j++;
						ui.teamWageringTable.teams [i].leagueID = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].conferenceID = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].divisionID = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						// The rd_rbn_ columns are whole-number counts read as Int32 in SELECT
						// order.
						ui.teamWageringTable.teams [i].rd_rbn_wins = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].rd_rbn_losses = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].rd_rbn_draws = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].rd_rbn_ptsfor = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].rd_rbn_ptsagainst = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].rd_rbn_bonuspts = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].rd_rbn_comppts = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].coachid = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						// flagstyle is later passed to GenerateTeamFlag as its style argument,
						// together with the three colours built from the floats below.
						ui.teamWageringTable.teams [i].flagstyle = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].flagfromfile = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].flagfile = thisRowData [j].ToString ();
						j++;
						// Flag colour components are read as floats and used directly as Color
						// channels below.
						ui.teamWageringTable.teams [i].flagPrimR = System.Convert.ToSingle (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].flagPrimG = System.Convert.ToSingle (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].flagPrimB = System.Convert.ToSingle (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].flagSecR = System.Convert.ToSingle (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].flagSecG = System.Convert.ToSingle (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].flagSecB = System.Convert.ToSingle (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].flagTertR = System.Convert.ToSingle (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].flagTertG = System.Convert.ToSingle (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].flagTertB = System.Convert.ToSingle (thisRowData [j].ToString ());
						j++;
						// This picks which squadselection row is loaded for this team further
						// down.
						ui.teamWageringTable.teams [i].selected_squad_num = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						// From currseas_played on, every column up to currseas_scoreagainst is
						// read as Int32 in SELECT order. A column holding a decimal value would
						// make Convert.ToInt32 throw FormatException.
						ui.teamWageringTable.teams [i].currseas_played = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_playoffseasons = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_titles = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						// These season win, loss and draw totals come from the teams row. The
						// market prices use the separate counts from teamodds, loaded next.
						ui.teamWageringTable.teams [i].currseas_wins = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_losses = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_draws = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_score = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_timeinpossession = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_timeinownhalf = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_percentpossession = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_percentterritory = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_redzonetime = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_attackingrucks = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_mauls = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_maulmeters = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_tackles = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_missedtackles = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_tries = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_passes = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_genplaykicks = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_pengoalattempts = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_dropgoalattempts = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_convattempts = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_pengoalsuccess = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_dropgoalsuccess = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_convsuccess = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_offloads = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_turnovers = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_carries = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_tacklesbreaks = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_runningmeters = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_hitups = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_hitupmeters = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_penaltiesholdingon = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_penaltiesoffside = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_penaltiesdangeroustackle = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_penaltiesnotrollingaway = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_penaltiesmisconduct = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_penaltiesobstruction = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_penaltieshandsinruck = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_totpenalties = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_yellowcards = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_redcards = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_linebreaks = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_handlingerrors = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_marks = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_lineoutthrows = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_lineoutthrowsnotstraight = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_lineoutswon = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_scrumfeeds = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_scrumswon = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_substitutions = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_forwardpasses = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_injuries = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_lineoutwonagainstthrow = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_totmin = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_defendersbeaten = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_passeshittarget = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_interceptsthrown = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_firsttoruck = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_lineoutjumps = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_lineoutcleantakes = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_lineouthandlingerr = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_scrumpenalties = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_lineoutjumpdef = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_lineoutcleantakesdef = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_lineouthandlingerrdef = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_scrumpenaltiesdef = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						ui.teamWageringTable.teams [i].currseas_lineoutthrowhitjumper = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						
						ui.teamWageringTable.teams [i].currseas_scoreagainst = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						
						// The old flag reference is dropped before UnloadUnusedAssets, so Unity
						// can release the previous texture before a new one is generated.
						ui.teamWageringTable.teams [i].flagtex = null;
						
						Resources.UnloadUnusedAssets ();
						
						int fstyle = ui.teamWageringTable.teams [i].flagstyle;
						// The Color constructor does not clamp, so each channel reaches
						// GenerateTeamFlag as stored, with alpha fixed at 1.
						Color primcol = new Color (ui.teamWageringTable.teams [i].flagPrimR, ui.teamWageringTable.teams [i].flagPrimG, ui.teamWageringTable.teams [i].flagPrimB, 1.0f);
						Color seccol = new Color (ui.teamWageringTable.teams [i].flagSecR, ui.teamWageringTable.teams [i].flagSecG, ui.teamWageringTable.teams [i].flagSecB, 1.0f);
						Color tertcol = new Color (ui.teamWageringTable.teams [i].flagTertR, ui.teamWageringTable.teams [i].flagTertG, ui.teamWageringTable.teams [i].flagTertB, 1.0f);

						// The flag is rebuilt from the stored style and three colours, all with
						// alpha 1.
						ui.teamWageringTable.teams [i].flagtex = GenerateTeamFlag (fstyle, primcol, seccol, tertcol, true);
						

					}
					
					// teamodds holds raw counts, not prices. Each market divides one count by
					// played; for example, wins 6 over played 10 gives 0.6.
					sqlQueryString = "SELECT played, wins, losses, draws, winsBy12OrLess, winsBy13OrMore, lossesBy12OrLess, lossesBy13OrMore, scoredAnyPointsFirstMatches, score FROM teamodds WHERE teamid = " + ui.teamWageringTable.teams [i].ID.ToString () + ";";
					readResults = new ArrayList ();
					readResults = db.BasicQueryReturnArrayList (sqlQueryString);
					// Without a teamodds row, the counts keep the values the freshly allocated
					// array started with.
					if (readResults.Count > 0) {
						ArrayList thisRowData = new ArrayList ();
						thisRowData = (ArrayList)readResults [0];
						
						// The odds row gets its own cursor j starting at 0 and is read in this
						// SELECT's order: played, the eight outcome counts, then score.
						int j = 0;
						
						// played is the denominator of every team market rate. The pricing code
						// wraps it in Mathf.Max(1, played), so a count of 0 games is treated as 1
						// and the division never has a zero divisor.
						ui.teamWageringTable.teams [i].played = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						
						// Head To Head prices each team's wins over that team's own played count.
						ui.teamWageringTable.teams [i].wins = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						
						ui.teamWageringTable.teams [i].losses = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						
						ui.teamWageringTable.teams [i].draws = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						
						// The two winning-margin counts feed the Big Win Little Win box:
						// winsBy12OrLess for the 1 to 12 buttons and winsBy13OrMore for the 13+
						// buttons.
						ui.teamWageringTable.teams [i].winsBy12OrLess = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						
						ui.teamWageringTable.teams [i].winsBy13OrMore = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						
						ui.teamWageringTable.teams [i].lossesBy12OrLess = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						
						ui.teamWageringTable.teams [i].lossesBy13OrMore = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						
						// scoredAnyPointsFirstMatches is the count behind each team's Team to
						// Score First price.
						ui.teamWageringTable.teams [i].scoredAnyPointsFirstMatches = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						
						ui.teamWageringTable.teams [i].score = System.Convert.ToInt32 (thisRowData [j].ToString ());
						j++;
						
					}
					
					sqlQueryString = "SELECT firstname, surname FROM coaches WHERE coachid = " + ui.teamWageringTable.teams [i].ID.ToString () + ";";
					readResults = new ArrayList ();
					readResults = db.BasicQueryReturnArrayList (sqlQueryString);
					if (readResults.Count > 0) {
						ArrayList thisRowData = new ArrayList ();
						thisRowData = (ArrayList)readResults [0];
						
						int j = 0;
						
						// The coach names are set only when the coaches query returns a row.
						// Otherwise they keep their default values.
						ui.teamWageringTable.teams [i].coachfirstname = thisRowData [j].ToString ();
						j++;
						ui.teamWageringTable.teams [i].coachsurname = thisRowData [j].ToString ();
						j++;
						
					}
					
				}
				// 100 slots is an upper bound. Two squads of 22 fill at most 44, and numPlayers is
				// cut to the filled count after the squad loop.
				ui.playerWageringTable.numPlayers = 100;
				// playerData and playersWageringData are parallel arrays: index i in both
				// describes the same squad slot. They are allocated at the same size and always
				// indexed together.
				ui.playerWageringTable.playerData = new playerData[ui.playerWageringTable.numPlayers];
				ui.playerWageringTable.playersWageringData = new playerWageringData[ui.playerWageringTable.numPlayers];
				ui.playerWageringTable.selectedRow = -1;
				// Every slot is cleared so that unfilled slots and empty squad positions read as
				// ID 0 with no team.
				for (int i = 0; i < ui.playerWageringTable.numPlayers; ++i) {
					// ID 0 marks a slot with no player. Such rows are listed but cannot be
					// selected or wagered on.
					ui.playerWageringTable.playerData [i].ID = 0;
					ui.playerWageringTable.playerData [i].leagueTeamID = 0;
				}
				Debug.Log ("ui.teamWageringTable.numTeams " + ui.teamWageringTable.numTeams);
				// rownum is the next free slot. After the loop it is the number of slots filled
				// across both teams.
				int rownum = 0;
				for (int i = 0; i < ui.teamWageringTable.numTeams; ++i) {
					// Column 0 is the captain's playerid. Columns 1 to 22 are the fifteen starting
					// positions in jersey order, followed by seven reserves. The column number
					// becomes tempSquadPosInt: 2 for hooker, 15 for fullback, 16 to 22 for the
					// reserves.
					sqlQueryString = "SELECT captainID, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID" +
						", outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID FROM squadselection WHERE teamid = " + ui.teamWageringTable.teams [i].ID.ToString () + " AND squadnum = " + ui.teamWageringTable.teams [i].selected_squad_num.ToString () + "; ";
					readResults = new ArrayList ();
					readResults = db.BasicQueryReturnArrayList (sqlQueryString);
					// The captain position defaults to 1 when the captain is not found in the
					// selection.
					ui.teamWageringTable.teams [i].posIntOfCaptain = 1;
					// With no squadselection row for this team, no slots are added for it and its
					// captain position stays at the default.
					if (readResults.Count > 0) {
						ArrayList thisRowData = new ArrayList ();
						thisRowData = (ArrayList)readResults [0];
						// captainid is read from column 0 before any position column is handled,
						// so every captain comparison below already sees it.
						int captainid = 0;
						// rownum runs across both teams. Team 0's 22 rows come first (0 to 21) and
						// team 1's follow (22 to 43).
						for (int j = 0; j < thisRowData.Count; ++j) {
							// Column 0 is used only for the captain and takes no slot, so a full
							// row adds thisRowData.Count - 1 slots, which is 22 with this SELECT.
							if (j == 0) {
								captainid = System.Convert.ToInt32 (thisRowData [j].ToString ());
							} else {
								// The squad's playerid fills the slot. A 0 in the column leaves
								// the slot as an empty position that still takes a row in the
								// list.
								ui.playerWageringTable.playerData [rownum].ID = System.Convert.ToInt32 (thisRowData [j].ToString ());
								// leagueTeamID records which team's squad the slot came from. The
								// players query below can overwrite it.
								ui.playerWageringTable.playerData [rownum].leagueTeamID = ui.teamWageringTable.teams [i].ID;
								ui.playerWageringTable.playerData [rownum].tempSquadPosInt = j;
								
								// An empty position has ID 0 and never counts as the captain, so a
								// captain column of 0 leaves posIntOfCaptain at 1.
								if ((captainid == ui.playerWageringTable.playerData [rownum].ID) && (ui.playerWageringTable.playerData [rownum].ID != 0)) {
									ui.teamWageringTable.teams [i].posIntOfCaptain = j;
								}
								
								if ((ui.playerWageringTable.selectedRow < 0) && (ui.playerWageringTable.playerData [rownum].ID != 0)) {
									ui.playerWageringTable.selectedRow = i;
								}
								rownum = rownum + 1;
							}
						}
						
					}
					
				}
				// For example, two full squads give 44.
				ui.playerWageringTable.numPlayers = rownum;
				// When no slot was filled, the players and playerodds queries and the avatar step
				// are all skipped.
				if (ui.playerWageringTable.numPlayers > 0) {
					// Each filled slot, empty positions included, gets a players query and a
					// playerodds query, both keyed by the slot's ID.
					for (int i = 0; i < ui.playerWageringTable.numPlayers; ++i) {
						// The reads below use fixed indices 0 to 278 into this list. A new column
						// can go at the end; inserting one anywhere else shifts every later index.
						sqlQueryString = "SELECT playerid, teamid, firstname, surname, trycelebration" +
							",age, height, weight, speed, acceleration, awareness, discipline, fitness" +
							",tackling, agility, elusiveness, fend, breaktackle, strength, handling" +
							",highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form" +
							",passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership" +
							",ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT" +
							",tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT" +
							",highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT" +
							",passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT" +
							", ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining" +
							", physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay" +
							", listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR" +
							", lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose" +
							", nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard" +
							", curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA" +
							", curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF" +
							", curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA" +
							", curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD" +
							", curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA" +
							", curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA" +
							", all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF" +
							", all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS" +
							", all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO" +
							", all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM" +
							", international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT" +
							", international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF" +
							", international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG" +
							", international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD" +
							", international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS" +
							", international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM" +
							", singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT" +
							", singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF" +
							", singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG" +
							", singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD" +
							", singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS" +
							", singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain" +
							", physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining" +
							" FROM players WHERE playerid = " + ui.playerWageringTable.playerData [i].ID + ";";
						readResults = new ArrayList ();
						readResults = db.BasicQueryReturnArrayList (sqlQueryString);
						// A found row overwrites the slot's fields by fixed column index rather
						// than a running cursor, so every index here must match the SELECT list
						// exactly.
						if (readResults.Count > 0) {
							ArrayList thisRowData = new ArrayList ();
							thisRowData = (ArrayList)readResults [0];
							
							// The squad's id and team are overwritten with the players table
							// values.
							ui.playerWageringTable.playerData [i].ID = System.Convert.ToInt32 (thisRowData [0].ToString ());
							// leagueTeamID is replaced with the teamid from the players row. This
							// is the value later compared with team 0's id to choose the player's
							// flag and the team id on player wagers.
							ui.playerWageringTable.playerData [i].leagueTeamID = System.Convert.ToInt32 (thisRowData [1].ToString ());
							// The first and last names are shown joined by a space in the player
							// list and in each player wager's display string.
							ui.playerWageringTable.playerData [i].firstname = thisRowData [2].ToString ();
							ui.playerWageringTable.playerData [i].lastname = thisRowData [3].ToString ();
							ui.playerWageringTable.playerData [i].trycelebration = System.Convert.ToInt32 (thisRowData [4].ToString ());
							// age is read as Int32 while the other attributes are floats, so a
							// decimal age throws FormatException.
							ui.playerWageringTable.playerData [i].attributes.age = System.Convert.ToInt32 (thisRowData [5].ToString ());
							ui.playerWageringTable.playerData [i].attributes.height = System.Convert.ToSingle (thisRowData [6].ToString ());
							ui.playerWageringTable.playerData [i].attributes.weight = System.Convert.ToSingle (thisRowData [7].ToString ());
							ui.playerWageringTable.playerData [i].attributes.speed = System.Convert.ToSingle (thisRowData [8].ToString ());
							ui.playerWageringTable.playerData [i].attributes.acceleration = System.Convert.ToSingle (thisRowData [9].ToString ());
							ui.playerWageringTable.playerData [i].attributes.awareness = System.Convert.ToSingle (thisRowData [10].ToString ());
							ui.playerWageringTable.playerData [i].attributes.discipline = System.Convert.ToSingle (thisRowData [11].ToString ());
							ui.playerWageringTable.playerData [i].attributes.fitness = System.Convert.ToSingle (thisRowData [12].ToString ());
							ui.playerWageringTable.playerData [i].attributes.tackling = System.Convert.ToSingle (thisRowData [13].ToString ());
							ui.playerWageringTable.playerData [i].attributes.agility = System.Convert.ToSingle (thisRowData [14].ToString ());
							ui.playerWageringTable.playerData [i].attributes.elusiveness = System.Convert.ToSingle (thisRowData [15].ToString ());
							ui.playerWageringTable.playerData [i].attributes.fend = System.Convert.ToSingle (thisRowData [16].ToString ());
							ui.playerWageringTable.playerData [i].attributes.breaktackle = System.Convert.ToSingle (thisRowData [17].ToString ());
							ui.playerWageringTable.playerData [i].attributes.strength = System.Convert.ToSingle (thisRowData [18].ToString ());
							ui.playerWageringTable.playerData [i].attributes.handling = System.Convert.ToSingle (thisRowData [19].ToString ());
							ui.playerWageringTable.playerData [i].attributes.highball = System.Convert.ToSingle (thisRowData [20].ToString ());
							ui.playerWageringTable.playerData [i].attributes.lineoutjumping = System.Convert.ToSingle (thisRowData [21].ToString ());
							ui.playerWageringTable.playerData [i].attributes.lineoutthrow = System.Convert.ToSingle (thisRowData [22].ToString ());
							ui.playerWageringTable.playerData [i].attributes.rucking = System.Convert.ToSingle (thisRowData [23].ToString ());
							ui.playerWageringTable.playerData [i].attributes.scrummaging = System.Convert.ToSingle (thisRowData [24].ToString ());
							ui.playerWageringTable.playerData [i].attributes.form = System.Convert.ToSingle (thisRowData [25].ToString ());
							ui.playerWageringTable.playerData [i].attributes.passing = System.Convert.ToSingle (thisRowData [26].ToString ());
							ui.playerWageringTable.playerData [i].attributes.kicking = System.Convert.ToSingle (thisRowData [27].ToString ());
							ui.playerWageringTable.playerData [i].attributes.goalkicking = System.Convert.ToSingle (thisRowData [28].ToString ());
							ui.playerWageringTable.playerData [i].attributes.finesse = System.Convert.ToSingle (thisRowData [29].ToString ());
							ui.playerWageringTable.playerData [i].attributes.injury = System.Convert.ToSingle (thisRowData [30].ToString ());
							ui.playerWageringTable.playerData [i].attributes.offloads = System.Convert.ToSingle (thisRowData [31].ToString ());
							ui.playerWageringTable.playerData [i].attributes.bodyfat = System.Convert.ToSingle (thisRowData [32].ToString ());
							ui.playerWageringTable.playerData [i].attributes.leadership = System.Convert.ToSingle (thisRowData [33].ToString ());
							// attributesInit repeats the attributes layout at indices 34 to 62, in
							// the same field order, with age again read as Int32.
							ui.playerWageringTable.playerData [i].attributesInit.age = System.Convert.ToInt32 (thisRowData [34].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.height = System.Convert.ToSingle (thisRowData [35].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.weight = System.Convert.ToSingle (thisRowData [36].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.speed = System.Convert.ToSingle (thisRowData [37].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.acceleration = System.Convert.ToSingle (thisRowData [38].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.awareness = System.Convert.ToSingle (thisRowData [39].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.discipline = System.Convert.ToSingle (thisRowData [40].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.fitness = System.Convert.ToSingle (thisRowData [41].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.tackling = System.Convert.ToSingle (thisRowData [42].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.agility = System.Convert.ToSingle (thisRowData [43].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.elusiveness = System.Convert.ToSingle (thisRowData [44].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.fend = System.Convert.ToSingle (thisRowData [45].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.breaktackle = System.Convert.ToSingle (thisRowData [46].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.strength = System.Convert.ToSingle (thisRowData [47].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.handling = System.Convert.ToSingle (thisRowData [48].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.highball = System.Convert.ToSingle (thisRowData [49].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.lineoutjumping = System.Convert.ToSingle (thisRowData [50].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.lineoutthrow = System.Convert.ToSingle (thisRowData [51].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.rucking = System.Convert.ToSingle (thisRowData [52].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.scrummaging = System.Convert.ToSingle (thisRowData [53].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.form = System.Convert.ToSingle (thisRowData [54].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.passing = System.Convert.ToSingle (thisRowData [55].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.kicking = System.Convert.ToSingle (thisRowData [56].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.goalkicking = System.Convert.ToSingle (thisRowData [57].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.finesse = System.Convert.ToSingle (thisRowData [58].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.injury = System.Convert.ToSingle (thisRowData [59].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.offloads = System.Convert.ToSingle (thisRowData [60].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.bodyfat = System.Convert.ToSingle (thisRowData [61].ToString ());
							ui.playerWageringTable.playerData [i].attributesInit.leadership = System.Convert.ToSingle (thisRowData [62].ToString ());
							// Indices 63 to 83 hold the overall ratings, contract and training
							// settings, pay, transfer listing and the role OVR values.
							ui.playerWageringTable.playerData [i].ovr = System.Convert.ToSingle (thisRowData [63].ToString ());
							ui.playerWageringTable.playerData [i].emv = System.Convert.ToSingle (thisRowData [64].ToString ());
							ui.playerWageringTable.playerData [i].country = thisRowData [65].ToString ();
							ui.playerWageringTable.playerData [i].reitrementAge = System.Convert.ToInt32 (thisRowData [66].ToString ());
							ui.playerWageringTable.playerData [i].prefposID = System.Convert.ToInt32 (thisRowData [67].ToString ());
							ui.playerWageringTable.playerData [i].contractrenewsetting = System.Convert.ToInt32 (thisRowData [68].ToString ());
							ui.playerWageringTable.playerData [i].contractweeksremaining = System.Convert.ToInt32 (thisRowData [69].ToString ());
							ui.playerWageringTable.playerData [i].physicaltrainingsetting = System.Convert.ToInt32 (thisRowData [70].ToString ());
							ui.playerWageringTable.playerData [i].skilltrainingsetting = System.Convert.ToInt32 (thisRowData [71].ToString ());
							ui.playerWageringTable.playerData [i].focustrainingsetting = System.Convert.ToInt32 (thisRowData [72].ToString ());
							ui.playerWageringTable.playerData [i].weighttrainingsetting = System.Convert.ToInt32 (thisRowData [73].ToString ());
							// weeklypay is a float parsed with the current culture, like every
							// other Convert.ToSingle read here.
							ui.playerWageringTable.playerData [i].weeklypay = System.Convert.ToSingle (thisRowData [74].ToString ());
							ui.playerWageringTable.playerData [i].listedfortransfer = System.Convert.ToInt32 (thisRowData [75].ToString ());
							ui.playerWageringTable.playerData [i].spaceAttackOVR = System.Convert.ToSingle (thisRowData [76].ToString ());
							ui.playerWageringTable.playerData [i].powerAttackOVR = System.Convert.ToSingle (thisRowData [77].ToString ());
							ui.playerWageringTable.playerData [i].defenseOVR = System.Convert.ToSingle (thisRowData [78].ToString ());
							ui.playerWageringTable.playerData [i].playmakerOVR = System.Convert.ToSingle (thisRowData [79].ToString ());
							ui.playerWageringTable.playerData [i].superbootOVR = System.Convert.ToSingle (thisRowData [80].ToString ());
							ui.playerWageringTable.playerData [i].ruckOVR = System.Convert.ToSingle (thisRowData [81].ToString ());
							ui.playerWageringTable.playerData [i].scrumOVR = System.Convert.ToSingle (thisRowData [82].ToString ());
							ui.playerWageringTable.playerData [i].lineoutOVR = System.Convert.ToSingle (thisRowData [83].ToString ());
							// Indices 84 to 101 are appearance values. They travel with the whole
							// record into GenerateAvatarTexNew and DrawPlayerCard.
							ui.playerWageringTable.playerData [i].appearance.skinColor = System.Convert.ToInt32 (thisRowData [84].ToString ());
							ui.playerWageringTable.playerData [i].appearance.baseNum = System.Convert.ToInt32 (thisRowData [85].ToString ());
							ui.playerWageringTable.playerData [i].appearance.face = System.Convert.ToInt32 (thisRowData [86].ToString ());
							ui.playerWageringTable.playerData [i].appearance.lips = System.Convert.ToInt32 (thisRowData [87].ToString ());
							// lipsPosVert, eyesPosVert and nosePosVert, at 88, 92 and 95, are
							// floats. The other appearance fields are Int32.
							ui.playerWageringTable.playerData [i].appearance.lipsPosVert = System.Convert.ToSingle (thisRowData [88].ToString ());
							ui.playerWageringTable.playerData [i].appearance.ears = System.Convert.ToInt32 (thisRowData [89].ToString ());
							ui.playerWageringTable.playerData [i].appearance.eyeColor = System.Convert.ToInt32 (thisRowData [90].ToString ());
							ui.playerWageringTable.playerData [i].appearance.eyes = System.Convert.ToInt32 (thisRowData [91].ToString ());
							ui.playerWageringTable.playerData [i].appearance.eyesPosVert = System.Convert.ToSingle (thisRowData [92].ToString ());
							ui.playerWageringTable.playerData [i].appearance.eyebrows = System.Convert.ToInt32 (thisRowData [93].ToString ());
							ui.playerWageringTable.playerData [i].appearance.nose = System.Convert.ToInt32 (thisRowData [94].ToString ());
							ui.playerWageringTable.playerData [i].appearance.nosePosVert = System.Convert.ToSingle (thisRowData [95].ToString ());
							ui.playerWageringTable.playerData [i].appearance.hasHair = System.Convert.ToInt32 (thisRowData [96].ToString ());
							ui.playerWageringTable.playerData [i].appearance.hairColor = System.Convert.ToInt32 (thisRowData [97].ToString ());
							ui.playerWageringTable.playerData [i].appearance.hair = System.Convert.ToInt32 (thisRowData [98].ToString ());
							ui.playerWageringTable.playerData [i].appearance.wrinkles = System.Convert.ToInt32 (thisRowData [99].ToString ());
							ui.playerWageringTable.playerData [i].appearance.stubble = System.Convert.ToInt32 (thisRowData [100].ToString ());
							ui.playerWageringTable.playerData [i].appearance.beard = System.Convert.ToInt32 (thisRowData [101].ToString ());
							// Convert.ToUInt16 throws OverflowException for values below 0 or
							// above 65535, so a stat outside that range stops the load. RM is read
							// as Int32 in every stats block and can hold larger or negative
							// values.
							ui.playerWageringTable.playerData [i].statsCurrSeason.P = System.Convert.ToUInt16 (thisRowData [102].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.MIN = System.Convert.ToUInt16 (thisRowData [103].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.CR = System.Convert.ToUInt16 (thisRowData [104].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.RM = System.Convert.ToInt32 (thisRowData [105].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.DB = System.Convert.ToUInt16 (thisRowData [106].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.T = System.Convert.ToUInt16 (thisRowData [107].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.TM = System.Convert.ToUInt16 (thisRowData [108].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.TA = System.Convert.ToUInt16 (thisRowData [109].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.PO = System.Convert.ToUInt16 (thisRowData [110].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.PT = System.Convert.ToUInt16 (thisRowData [111].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.IT = System.Convert.ToUInt16 (thisRowData [112].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.FP = System.Convert.ToUInt16 (thisRowData [113].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.O = System.Convert.ToUInt16 (thisRowData [114].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.RJ = System.Convert.ToUInt16 (thisRowData [115].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.RJQ = System.Convert.ToUInt16 (thisRowData [116].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.TF = System.Convert.ToUInt16 (thisRowData [117].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.TC = System.Convert.ToUInt16 (thisRowData [118].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.PF = System.Convert.ToUInt16 (thisRowData [119].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.PC = System.Convert.ToUInt16 (thisRowData [120].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.HE = System.Convert.ToUInt16 (thisRowData [121].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.CS = System.Convert.ToUInt16 (thisRowData [122].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.CA = System.Convert.ToUInt16 (thisRowData [123].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.PS = System.Convert.ToUInt16 (thisRowData [124].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.PA = System.Convert.ToUInt16 (thisRowData [125].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.DG = System.Convert.ToUInt16 (thisRowData [126].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.TR = System.Convert.ToUInt16 (thisRowData [127].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.A = System.Convert.ToUInt16 (thisRowData [128].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.PTS = System.Convert.ToUInt16 (thisRowData [129].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.LJA = System.Convert.ToUInt16 (thisRowData [130].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.LJD = System.Convert.ToUInt16 (thisRowData [131].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.LTA = System.Convert.ToUInt16 (thisRowData [132].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.LTD = System.Convert.ToUInt16 (thisRowData [133].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.LCA = System.Convert.ToUInt16 (thisRowData [134].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.LCD = System.Convert.ToUInt16 (thisRowData [135].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.LHA = System.Convert.ToUInt16 (thisRowData [136].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.LHD = System.Convert.ToUInt16 (thisRowData [137].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.LTO = System.Convert.ToUInt16 (thisRowData [138].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.LT = System.Convert.ToUInt16 (thisRowData [139].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.NS = System.Convert.ToUInt16 (thisRowData [140].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.SPA = System.Convert.ToUInt16 (thisRowData [141].ToString ());
							ui.playerWageringTable.playerData [i].statsCurrSeason.SPD = System.Convert.ToUInt16 (thisRowData [142].ToString ());
							// PR closes each stats block and is the only float in it. Each block
							// is 42 columns wide, so the current season runs from 102 to 143, all
							// seasons from 144 to 185, international from 186 to 227 and
							// single-game high from 228 to 269.
							ui.playerWageringTable.playerData [i].statsCurrSeason.PR = System.Convert.ToSingle (thisRowData [143].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.P = System.Convert.ToUInt16 (thisRowData [144].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.MIN = System.Convert.ToUInt16 (thisRowData [145].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.CR = System.Convert.ToUInt16 (thisRowData [146].ToString ());
							// RM at 147 is read as Int32, as in the current-season block.
							ui.playerWageringTable.playerData [i].statsAllSeasons.RM = System.Convert.ToInt32 (thisRowData [147].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.DB = System.Convert.ToUInt16 (thisRowData [148].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.T = System.Convert.ToUInt16 (thisRowData [149].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.TM = System.Convert.ToUInt16 (thisRowData [150].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.TA = System.Convert.ToUInt16 (thisRowData [151].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.PO = System.Convert.ToUInt16 (thisRowData [152].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.PT = System.Convert.ToUInt16 (thisRowData [153].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.IT = System.Convert.ToUInt16 (thisRowData [154].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.FP = System.Convert.ToUInt16 (thisRowData [155].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.O = System.Convert.ToUInt16 (thisRowData [156].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.RJ = System.Convert.ToUInt16 (thisRowData [157].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.RJQ = System.Convert.ToUInt16 (thisRowData [158].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.TF = System.Convert.ToUInt16 (thisRowData [159].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.TC = System.Convert.ToUInt16 (thisRowData [160].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.PF = System.Convert.ToUInt16 (thisRowData [161].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.PC = System.Convert.ToUInt16 (thisRowData [162].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.HE = System.Convert.ToUInt16 (thisRowData [163].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.CS = System.Convert.ToUInt16 (thisRowData [164].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.CA = System.Convert.ToUInt16 (thisRowData [165].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.PS = System.Convert.ToUInt16 (thisRowData [166].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.PA = System.Convert.ToUInt16 (thisRowData [167].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.DG = System.Convert.ToUInt16 (thisRowData [168].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.TR = System.Convert.ToUInt16 (thisRowData [169].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.A = System.Convert.ToUInt16 (thisRowData [170].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.PTS = System.Convert.ToUInt16 (thisRowData [171].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.LJA = System.Convert.ToUInt16 (thisRowData [172].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.LJD = System.Convert.ToUInt16 (thisRowData [173].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.LTA = System.Convert.ToUInt16 (thisRowData [174].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.LTD = System.Convert.ToUInt16 (thisRowData [175].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.LCA = System.Convert.ToUInt16 (thisRowData [176].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.LCD = System.Convert.ToUInt16 (thisRowData [177].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.LHA = System.Convert.ToUInt16 (thisRowData [178].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.LHD = System.Convert.ToUInt16 (thisRowData [179].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.LTO = System.Convert.ToUInt16 (thisRowData [180].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.LT = System.Convert.ToUInt16 (thisRowData [181].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.NS = System.Convert.ToUInt16 (thisRowData [182].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.SPA = System.Convert.ToUInt16 (thisRowData [183].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.SPD = System.Convert.ToUInt16 (thisRowData [184].ToString ());
							ui.playerWageringTable.playerData [i].statsAllSeasons.PR = System.Convert.ToSingle (thisRowData [185].ToString ());
							// The international block starts at 186 with the same 42-column
							// layout.
							ui.playerWageringTable.playerData [i].statsInternational.P = System.Convert.ToUInt16 (thisRowData [186].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.MIN = System.Convert.ToUInt16 (thisRowData [187].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.CR = System.Convert.ToUInt16 (thisRowData [188].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.RM = System.Convert.ToInt32 (thisRowData [189].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.DB = System.Convert.ToUInt16 (thisRowData [190].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.T = System.Convert.ToUInt16 (thisRowData [191].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.TM = System.Convert.ToUInt16 (thisRowData [192].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.TA = System.Convert.ToUInt16 (thisRowData [193].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.PO = System.Convert.ToUInt16 (thisRowData [194].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.PT = System.Convert.ToUInt16 (thisRowData [195].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.IT = System.Convert.ToUInt16 (thisRowData [196].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.FP = System.Convert.ToUInt16 (thisRowData [197].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.O = System.Convert.ToUInt16 (thisRowData [198].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.RJ = System.Convert.ToUInt16 (thisRowData [199].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.RJQ = System.Convert.ToUInt16 (thisRowData [200].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.TF = System.Convert.ToUInt16 (thisRowData [201].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.TC = System.Convert.ToUInt16 (thisRowData [202].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.PF = System.Convert.ToUInt16 (thisRowData [203].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.PC = System.Convert.ToUInt16 (thisRowData [204].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.HE = System.Convert.ToUInt16 (thisRowData [205].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.CS = System.Convert.ToUInt16 (thisRowData [206].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.CA = System.Convert.ToUInt16 (thisRowData [207].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.PS = System.Convert.ToUInt16 (thisRowData [208].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.PA = System.Convert.ToUInt16 (thisRowData [209].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.DG = System.Convert.ToUInt16 (thisRowData [210].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.TR = System.Convert.ToUInt16 (thisRowData [211].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.A = System.Convert.ToUInt16 (thisRowData [212].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.PTS = System.Convert.ToUInt16 (thisRowData [213].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.LJA = System.Convert.ToUInt16 (thisRowData [214].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.LJD = System.Convert.ToUInt16 (thisRowData [215].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.LTA = System.Convert.ToUInt16 (thisRowData [216].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.LTD = System.Convert.ToUInt16 (thisRowData [217].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.LCA = System.Convert.ToUInt16 (thisRowData [218].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.LCD = System.Convert.ToUInt16 (thisRowData [219].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.LHA = System.Convert.ToUInt16 (thisRowData [220].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.LHD = System.Convert.ToUInt16 (thisRowData [221].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.LTO = System.Convert.ToUInt16 (thisRowData [222].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.LT = System.Convert.ToUInt16 (thisRowData [223].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.NS = System.Convert.ToUInt16 (thisRowData [224].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.SPA = System.Convert.ToUInt16 (thisRowData [225].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.SPD = System.Convert.ToUInt16 (thisRowData [226].ToString ());
							ui.playerWageringTable.playerData [i].statsInternational.PR = System.Convert.ToSingle (thisRowData [227].ToString ());
							// The single-game-high block starts at 228 and ends with PR at 269.
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.P = System.Convert.ToUInt16 (thisRowData [228].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.MIN = System.Convert.ToUInt16 (thisRowData [229].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.CR = System.Convert.ToUInt16 (thisRowData [230].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.RM = System.Convert.ToInt32 (thisRowData [231].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.DB = System.Convert.ToUInt16 (thisRowData [232].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.T = System.Convert.ToUInt16 (thisRowData [233].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.TM = System.Convert.ToUInt16 (thisRowData [234].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.TA = System.Convert.ToUInt16 (thisRowData [235].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.PO = System.Convert.ToUInt16 (thisRowData [236].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.PT = System.Convert.ToUInt16 (thisRowData [237].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.IT = System.Convert.ToUInt16 (thisRowData [238].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.FP = System.Convert.ToUInt16 (thisRowData [239].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.O = System.Convert.ToUInt16 (thisRowData [240].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.RJ = System.Convert.ToUInt16 (thisRowData [241].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.RJQ = System.Convert.ToUInt16 (thisRowData [242].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.TF = System.Convert.ToUInt16 (thisRowData [243].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.TC = System.Convert.ToUInt16 (thisRowData [244].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.PF = System.Convert.ToUInt16 (thisRowData [245].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.PC = System.Convert.ToUInt16 (thisRowData [246].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.HE = System.Convert.ToUInt16 (thisRowData [247].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.CS = System.Convert.ToUInt16 (thisRowData [248].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.CA = System.Convert.ToUInt16 (thisRowData [249].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.PS = System.Convert.ToUInt16 (thisRowData [250].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.PA = System.Convert.ToUInt16 (thisRowData [251].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.DG = System.Convert.ToUInt16 (thisRowData [252].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.TR = System.Convert.ToUInt16 (thisRowData [253].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.A = System.Convert.ToUInt16 (thisRowData [254].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.PTS = System.Convert.ToUInt16 (thisRowData [255].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.LJA = System.Convert.ToUInt16 (thisRowData [256].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.LJD = System.Convert.ToUInt16 (thisRowData [257].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.LTA = System.Convert.ToUInt16 (thisRowData [258].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.LTD = System.Convert.ToUInt16 (thisRowData [259].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.LCA = System.Convert.ToUInt16 (thisRowData [260].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.LCD = System.Convert.ToUInt16 (thisRowData [261].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.LHA = System.Convert.ToUInt16 (thisRowData [262].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.LHD = System.Convert.ToUInt16 (thisRowData [263].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.LTO = System.Convert.ToUInt16 (thisRowData [264].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.LT = System.Convert.ToUInt16 (thisRowData [265].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.NS = System.Convert.ToUInt16 (thisRowData [266].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.SPA = System.Convert.ToUInt16 (thisRowData [267].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.SPD = System.Convert.ToUInt16 (thisRowData [268].ToString ());
							ui.playerWageringTable.playerData [i].statsSingleGameHigh.PR = System.Convert.ToSingle (thisRowData [269].ToString ());
							// Indices 270 to 278 close the row with the training fractions,
							// previous gains, the image file name and the injury fields.
							ui.playerWageringTable.playerData [i].uniqueTrainingFracPhysAtt = System.Convert.ToSingle (thisRowData [270].ToString ());
							ui.playerWageringTable.playerData [i].uniqueTrainingFracSkills = System.Convert.ToSingle (thisRowData [271].ToString ());
							ui.playerWageringTable.playerData [i].physicalpreviousgain = System.Convert.ToSingle (thisRowData [272].ToString ());
							// The two previousgainSetting values are Int32, while the gains
							// themselves are floats.
							ui.playerWageringTable.playerData [i].physicalpreviousgainSetting = System.Convert.ToInt32 (thisRowData [273].ToString ());
							ui.playerWageringTable.playerData [i].skillpreviousgain = System.Convert.ToSingle (thisRowData [274].ToString ());
							ui.playerWageringTable.playerData [i].skillpreviousgainSetting = System.Convert.ToInt32 (thisRowData [275].ToString ());
							// player_image_file is appended to playerimages/150x150/ when looking
							// up the selected player's bundled avatar.
							ui.playerWageringTable.playerData [i].player_image_file = thisRowData [276].ToString ();
							ui.playerWageringTable.playerData [i].injurytype = System.Convert.ToInt32 (thisRowData [277].ToString ());
							// injuryweeksremaining at 278 is the last selected column and is
							// parsed as a float.
							ui.playerWageringTable.playerData [i].injuryweeksremaining = System.Convert.ToSingle (thisRowData [278].ToString ());
						} else {
							// These names are shown when the players table has no row for this id.
							// The id stays as the squad gave it.
							ui.playerWageringTable.playerData [i].firstname = "Local";
							ui.playerWageringTable.playerData [i].lastname = "Volunteer";
						}
						// Player odds are queried for every row, including ID 0. Without a
						// playerodds row, the counts stay at their starting values.
						sqlQueryString = "SELECT played, firstTryMatches, firstTryOwnTeamMatches, twoOrMoreTryMatches, threeOrMoreTryMatches" +
							",lastTryMatches, scoredATryMatches, tries FROM playerodds WHERE playerid = " + ui.playerWageringTable.playerData [i].ID + ";";
						readResults = new ArrayList ();
						readResults = db.BasicQueryReturnArrayList (sqlQueryString);
						// A slot with no playerodds row keeps all its counts at 0. Every rate for
						// that player is then 0 / Mathf.Max(1, 0) = 0, which the one-game floor
						// raises to 1 / 1 = 1.0 before pricing.
						if (readResults.Count > 0) {
							ArrayList thisRowData = new ArrayList ();
							thisRowData = (ArrayList)readResults [0];
							
							// played is the denominator of all six player markets and is read
							// first, as the SELECT lists it.
							ui.playerWageringTable.playersWageringData [i].played = System.Convert.ToInt32 (thisRowData [0].ToString ());
							ui.playerWageringTable.playersWageringData [i].firstTryMatches = System.Convert.ToInt32 (thisRowData [1].ToString ());
							ui.playerWageringTable.playersWageringData [i].firstTryOwnTeamMatches = System.Convert.ToInt32 (thisRowData [2].ToString ());
							ui.playerWageringTable.playersWageringData [i].twoOrMoreTryMatches = System.Convert.ToInt32 (thisRowData [3].ToString ());
							ui.playerWageringTable.playersWageringData [i].threeOrMoreTryMatches = System.Convert.ToInt32 (thisRowData [4].ToString ());
							ui.playerWageringTable.playersWageringData [i].lastTryMatches = System.Convert.ToInt32 (thisRowData [5].ToString ());
							ui.playerWageringTable.playersWageringData [i].scoredATryMatches = System.Convert.ToInt32 (thisRowData [6].ToString ());
							ui.playerWageringTable.playersWageringData [i].tries = System.Convert.ToInt32 (thisRowData [7].ToString ());
							
						}
					}
					
					// The selection resets to the first row on every opening.
					ui.playerWageringTable.selectedRow = 0;
					// The old avatar reference is dropped before unloading so its texture can be
					// released.
					curravatar = null;
					Resources.UnloadUnusedAssets ();
					// A bundled 150x150 image under Resources takes priority, otherwise an avatar
					// is generated from the player's data. Resources.Load returns null when no
					// asset exists at that path.
					if (Resources.Load ("playerimages/150x150/" + ui.playerWageringTable.playerData [ui.playerWageringTable.selectedRow].player_image_file) != null) {
						// The cast with as gives null if the asset at that path is not a
						// Texture2D.
						curravatar = Resources.Load ("playerimages/150x150/" + ui.playerWageringTable.playerData [ui.playerWageringTable.selectedRow].player_image_file) as Texture2D;
					} else {
						// The generated avatar is built from the selected slot's whole playerData
						// record.
						curravatar = GenerateAvatarTexNew (ui.playerWageringTable.playerData [ui.playerWageringTable.selectedRow]);
					}

				}
				
			}
			
			
			
			// The connection closes before the coroutine starts, and the coroutine does not
			// receive db.
			db.CloseDB ();
			// Dropping the reference leaves nothing in this method holding the closed connection.
			db = null;

			// The coroutine fills ui.submittedWagersTable and ui.submittedWagersStatusString,
			// which the submitted box reads on later passes.
			StartCoroutine (COROUTINEgetSubmittedWagers ());
			
		}
		
		
		// From here on, everything runs on every OnGUI call. Positions are recomputed each time,
		// and a button press is handled within the pass that draws it.
		Rect rectToFill = new Rect (ui.popupRect);
		
		// These rects are scratch values reassigned box by box. boxRect2 holds the current box's
		// outer frame, and boxRect holds a border strip or the current row.
		Rect boxRect;
		boxRect = new Rect ();
		
		Rect boxRect2;
		boxRect2 = new Rect ();
		
		// buyRect is used only for the footer's Ok button.
		Rect buyRect;
		buyRect = new Rect ();
		
		// tempString is reused for the header title and for each submitted wager's status label.
		string tempString = string.Empty;
		
		// positioning variables
		Rect titleRect;
		// titleRect draws each box's title strip borders and label. descRect places prices, stake
		// fields, flags and wager buttons inside a row.
		titleRect = new Rect ();
		Rect descRect;
		descRect = new Rect ();
		
		// draws the popup and also creates the title header
		GUI.DrawTexture (rectToFill, blackTex);
		// The header is the popup's top popupHeaderHeight pixels, drawn over the black fill of the
		// whole popup.
		boxRect = rectToFill;
		boxRect.height = ui.popupHeaderHeight;
		GUI.DrawTexture (boxRect, genTex10);
		// boxRect2 copies the header so the rule drawn below inherits the header's x and width.
		boxRect2 = boxRect;
		boxRect2.y = boxRect2.y + boxRect2.height;
		boxRect2.height = 1;
		// This draws a 1-pixel red rule on the header's bottom edge: y moves to the header bottom,
		// then back up by the 1-pixel height.
		boxRect2.y = boxRect2.y - boxRect2.height;
		GUI.DrawTexture (boxRect2, redTex);
		// The title goes through getLocalisedString, as most labels in this popup do.
		tempString = getLocalisedString ("Match of the Week");
		
		// boxRect2 is reset to the header rect, which undoes the rule's 1-pixel height before the
		// title is placed.
		boxRect2 = boxRect;
		// The title is inset 5 pixels from the header corner.
		boxRect2.y = boxRect2.y + 5;
		boxRect2.x = boxRect2.x + 5;
		// A style name passed as a string is converted to a GUIStyle by looking it up in the
		// current GUI skin, so each customStyle name must exist in that skin.
		GUI.Label (boxRect2, tempString, "customStyle14");
		
		// draws the scollview with stuff in it - note that this is a scene ui thing and not part of the popup/lightbox code above
		
		ui.popupScrollViewVector = GUI.BeginScrollView (ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);
		
		// start of main ui stuff
		
		bool UIbuttonIsEnabledforIteration = false;
		// Controls in each box are enabled only before Ok is pressed, and never while a submission
		// is processing. The same check is repeated before each box because GUI.enabled is reset
		// to true after every box.
		if (ui.popupIteration == 0) {
			UIbuttonIsEnabledforIteration = true;
		}
		// The status is compared as exact text, so only the literal value "processing" disables
		// the controls here.
		if (ui.submittedWagersStatusString == "processing") {
			UIbuttonIsEnabledforIteration = false;
		}
		
		
		
		// box of submitted wagers for this particular wag
		// displays summary text of priorly submitted wagers, if any exist
		
		boxRect2.x = rectToFill.x + 230;
		// The submitted box sits right of the 220-wide leaderboard column (5 + 220 + 5 = 230),
		// just under the header.
		boxRect2.y = rectToFill.y + ui.popupHeaderHeight + 5;
		// The submitted box is 767.5 wide, and the slip box below keeps the same x and width.
		boxRect2.width = 767.5f;
		boxRect2.height = 222.5f;
		
		// Each box is drawn the same way: a black fill, a 1-pixel white border from four thin
		// textures, then a 22-high title strip with its own border.
		GUI.DrawTexture (boxRect2, blackTex);
		
		// Each border line is a copy of the box with one dimension cut to 1 pixel. It is drawn
		// once at the near edge and once moved to the far edge.
		boxRect = boxRect2;
		boxRect.height = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		// The bottom edge sits at box y plus height minus 1, so the line stays inside the box.
		boxRect.y = boxRect2.y + boxRect2.height - boxRect.height;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.width = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		// The right line sits at x plus width minus 1, inside the box, mirroring the bottom line.
		boxRect.x = boxRect2.x + boxRect2.width - boxRect.width;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.height = 22;
		GUI.DrawTexture (boxRect, genTex02);
		titleRect = boxRect;
		
		titleRect.height = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		// The title strip's bottom line falls on its last pixel row, 21 below the strip's top.
		titleRect.y = boxRect.y + boxRect.height - titleRect.height;
		GUI.DrawTexture (titleRect, whiteTex);
		
		titleRect = boxRect;
		titleRect.width = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		titleRect.x = boxRect.x + boxRect.width - titleRect.width;
		GUI.DrawTexture (titleRect, whiteTex);
		
		
		titleRect = boxRect;
		// The label keeps the strip's height and starts 5 pixels in from the strip's left edge.
		titleRect.x = titleRect.x + 5;
		GUI.Label (titleRect, getLocalisedString ("Submitted Bets"), "customStyle6");
		
		// Controls drawn after this inherit the enabled state. The border and title above were
		// drawn fully enabled.
		GUI.enabled = UIbuttonIsEnabledforIteration;
		
		// Rows are 455 wide and 23 high, and they step 28 pixels: 23 plus a 5-pixel gap.
		boxRect.width = 455;
		boxRect.height = 23;
		// The first row starts 40 below the box top, leaving room for the title strip and a gap.
		boxRect.y = boxRect2.y + 40;
		boxRect.x = boxRect2.x + 5;
		
		// Rows are listed only when the fetch reported "ok" and returned at least one wager.
		// "processing" shows a placeholder, "error" hands over to a message dialogue, and any
		// other status draws nothing in the box.
		if ((ui.submittedWagersTable.numWagers <= 0) || (ui.submittedWagersStatusString != "ok")) {
			if (ui.submittedWagersStatusString != "ok") { // error occured fetching wagers
				if (ui.submittedWagersStatusString == "processing") {
					// The placeholder is a styled button with an empty body, so clicking it does
					// nothing.
					if (GUI.Button (boxRect, getLocalisedString ("Processing, please wait."), "customStyle72")) {
					}
				}
				if (ui.submittedWagersStatusString == "error") {
					// The next pass draws dialogue 15 instead of this popup. Setting
					// initialisePopUp lets that popup run its own setup.
					ui.popupInputString = getLocalisedString ("An error ocurred processing wager submission. Please check your internet connection and try again.");
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 15;
					ui.uiCountUpTimer = 0;
				}
			} else {
				// This message shows only when the status is "ok" but the fetch returned no
				// wagers.
				if (GUI.Button (boxRect, getLocalisedString ("No wagers submitted yet"), "customStyle72")) {
				}
			}
		} else {
			// totContentRect is the visible viewport for the list, starting at the first row's
			// position.
			Rect totContentRect = boxRect;
			totContentRect.width = totContentRect.width + 300;
			// The visible area holds five rows: 5 × (23 + 5) = 140 pixels. The extra 300 pixels of
			// width fit the price, bet, win and status columns past the 455-wide description.
			totContentRect.height = 5 * (totContentRect.height + 5);
			// The content rect passed here is the one stored at the end of the previous pass. A
			// change in the number of rows therefore reaches the scroll range one frame later.
			ui.submittedWagersTable.ScrollViewVector = GUI.BeginScrollView (totContentRect, ui.submittedWagersTable.ScrollViewVector, ui.submittedWagersTable.TotConentRect);
			// Each pass redraws every submitted wager from row 0, and the scroll view clips the
			// rows that fall outside its viewport.
			for (int q = 0; q < ui.submittedWagersTable.numWagers; ++q) {
				// Rows are buttons only for the look; clicking does nothing.
				if (GUI.Button (boxRect, ui.submittedWagersTable.wagers [q].wagerDisplayString, "customStyle75")) {
				}
				descRect = boxRect;
				descRect.width = 45;
				// The price sits in the last 45 pixels of the 455-wide description button.
				descRect.x = boxRect.x + boxRect.width - descRect.width;
				GUI.Label (descRect, "@ " + floatToCurrencyString (ui.submittedWagersTable.wagers [q].wageredPriceOffered, 2), "customStyle73");
				// The Bet column starts 5 pixels past the price label, whose right edge is also
				// the description's right edge.
				descRect.x = descRect.x + descRect.width + 5;
				descRect.width = 110;
				// The stake shown here is display only, and the button has no click action.
				if (GUI.Button (descRect, getLocalisedString ("Bet") + ": " + floatToCurrencyString (ui.submittedWagersTable.wagers [q].wageredDollars, 2), "customStyle75")) {
				}
				descRect.x = descRect.x + descRect.width + 5;
				descRect.width = 115;
				// Win is the total return, price times stake, with the stake included. For
				// example, 2.50 × 10.00 = 25.00.
				if (GUI.Button (descRect, getLocalisedString ("Win") + ": " + floatToCurrencyString (ui.submittedWagersTable.wagers [q].wageredPriceOffered * ui.submittedWagersTable.wagers [q].wageredDollars, 2), "customStyle75")) {
				}
				descRect.x = descRect.x + descRect.width + 5;
				descRect.width = 80;
				// Status codes other than 0, 1 and 2 show as Active.
				tempString = getLocalisedString ("Active");
				if (ui.submittedWagersTable.wagers [q].wagerStatus == 0) { // active
					tempString = getLocalisedString ("Active");
				}
				if (ui.submittedWagersTable.wagers [q].wagerStatus == 1) { // loss
					tempString = getLocalisedString ("Loss");
				}
				if (ui.submittedWagersTable.wagers [q].wagerStatus == 2) { // win
					tempString = getLocalisedString ("Win");
				}
				// The status cell shows the label chosen just above.
				if (GUI.Button (descRect, tempString, "customStyle75")) {
				}
				// Advancing y after the last row leaves it one step past the list, and the content
				// height below is measured from that position.
				boxRect.y = boxRect.y + boxRect.height + 5;
			}
			
			// The content rect is copied from the viewport, so its x and y match the rows'
			// coordinates. The first row then sits at the top of the list when the scroll position
			// is 0.
			ui.submittedWagersTable.TotConentRect = totContentRect;
			// For example, 3 wagers leave boxRect.y at 3 × 28 past the start, so the content
			// height is 84 + 5 = 89.
			ui.submittedWagersTable.TotConentRect.height = boxRect.y - totContentRect.y + 5;
			// Content is narrower than the viewport by the scrollbar width plus 5, so the vertical
			// bar does not force a horizontal one.
			ui.submittedWagersTable.TotConentRect.width = ui.submittedWagersTable.TotConentRect.width - ui.scrollBarwidth - 5;
			// This closes the inner list's scroll view, which is nested inside the popup's outer
			// one.
			GUI.EndScrollView ();
		}
		
		
		// The enabled state is restored so the next box's border and title are not greyed out.
		GUI.enabled = true;
		
		// end of box of submitted wagers.
		
		// box of unsubmitted wagers for this particular wager
		
		UIbuttonIsEnabledforIteration = false;
		if (ui.popupIteration == 0) {
			UIbuttonIsEnabledforIteration = true;
		}
		if (ui.submittedWagersStatusString == "processing") {
			UIbuttonIsEnabledforIteration = false;
		}
		
		// The slip box sits directly below the submitted box, 222.5 + 5 further down.
		boxRect2.y = boxRect2.y + boxRect2.height + 5;
		// The slip box sits 45 + 222.5 + 5 = 272.5 below the popup top and ends at 495, level with
		// the bottom of the leaderboard column.
		boxRect2.height = 222.5f;
		
		GUI.DrawTexture (boxRect2, blackTex);
		
		boxRect = boxRect2;
		boxRect.height = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		boxRect.y = boxRect2.y + boxRect2.height - boxRect.height;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.width = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		boxRect.x = boxRect2.x + boxRect2.width - boxRect.width;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.height = 22;
		GUI.DrawTexture (boxRect, genTex02);
		titleRect = boxRect;
		
		titleRect.height = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		titleRect.y = boxRect.y + boxRect.height - titleRect.height;
		GUI.DrawTexture (titleRect, whiteTex);
		
		titleRect = boxRect;
		titleRect.width = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		titleRect.x = boxRect.x + boxRect.width - titleRect.width;
		GUI.DrawTexture (titleRect, whiteTex);
		
		
		titleRect = boxRect;
		titleRect.x = titleRect.x + 5;
		// The available funds shown here are the same ui.wageringbalance that the submit check
		// compares against.
		GUI.Label (titleRect, getLocalisedString ("Bet slip (unsubmitted wagers)") + " - " + getLocalisedString ("Available funds") + " " + floatToCurrencyString (ui.wageringbalance, 2), "customStyle6");
		
		// The stake fields and the Submit button follow this enabled state. Nothing in the slip
		// can be edited or sent while a submission is processing, or after Ok is pressed.
		GUI.enabled = UIbuttonIsEnabledforIteration;
		
		// Slip rows use the same 455 × 23 geometry and 40-pixel top offset as the submitted list.
		boxRect.width = 455;
		boxRect.height = 23;
		boxRect.y = boxRect2.y + 40;
		boxRect.x = boxRect2.x + 5;
		
		// An empty slip draws only this message. The Submit row and totals appear once a wager has
		// been added.
		if (ui.unsubmittedWagersTable.numWagers <= 0) {
			if (GUI.Button (boxRect, getLocalisedString ("No wagers selected yet"), "customStyle72")) {
			}
		} else {
			Rect totContentRect = boxRect;
			totContentRect.width = totContentRect.width + 300;
			// Four rows are visible (4 × 28 = 112), ending about 152 below the box top. That
			// leaves room for the submit row near the 222.5 bottom.
			totContentRect.height = 4 * (totContentRect.height + 5);
			// Like the submitted list, this scroll view is given the content rect stored on the
			// previous pass.
			ui.unsubmittedWagersTable.ScrollViewVector = GUI.BeginScrollView (totContentRect, ui.unsubmittedWagersTable.ScrollViewVector, ui.unsubmittedWagersTable.TotConentRect);
			// Totals are rebuilt from the current stakes on every pass, so they always match what
			// is typed.
			float grandTotalOfWager = 0;
			float grandTotalOfReturn = 0;
			for (int q = 0; q < ui.unsubmittedWagersTable.numWagers; ++q) {
				// The description is a styled button, and clicking it does nothing.
				if (GUI.Button (boxRect, ui.unsubmittedWagersTable.wagers [q].wagerDisplayString, "customStyle75")) {
				}
				descRect = boxRect;
				descRect.width = 45;
				descRect.x = boxRect.x + boxRect.width - descRect.width;
				// The price shown is the one stored when the market button added the row.
				GUI.Label (descRect, "@ " + floatToCurrencyString (ui.unsubmittedWagersTable.wagers [q].wageredPriceOffered, 2), "customStyle73");
				descRect.x = descRect.x + descRect.width + 5;
				// The stake field is 110 wide, the same slot the Bet column takes in the submitted
				// list.
				descRect.width = 110;
				// Stake text must be digits with an optional fractional part, such as "25" or
				// "12.50". Signs, spaces, letters and a lone "." all fail the match.
				Regex reg = new Regex(@"^[0-9]+(\.[0-9]+)?$");
				// The field is seeded from the stored stake on every pass. Whatever the user types
				// is parsed back into wageredDollars later in the same pass, and that write-back
				// is the only thing that keeps the edit.
				string changingWagerVal = floatToCurrencyString (ui.unsubmittedWagersTable.wagers [q].wageredDollars, 2);
				changingWagerVal = GUI.TextField (descRect, changingWagerVal, "customStyle18");
				changingWagerVal = GUI.TextField (descRect, changingWagerVal, "customStyle18");
				// The currency symbol and thousands separators are stripped before validation. For
				// example, "$1,250.00" becomes "1250.00".
				changingWagerVal = changingWagerVal.Replace("$", string.Empty);
				changingWagerVal = changingWagerVal.Replace(",", string.Empty);
				if (!reg.IsMatch(changingWagerVal) || !reg.IsMatch(changingWagerVal))
				{
					// Text that fails validation resets the stake to zero. The last valid value is
					// not kept.
					ui.unsubmittedWagersTable.wagers [q].wageredDollars = 0;
					// The zero stake is reformatted and stripped like typed text, so the steps
					// below handle it the same way.
					changingWagerVal = floatToCurrencyString (ui.unsubmittedWagersTable.wagers [q].wageredDollars, 2);
					changingWagerVal = changingWagerVal.Replace("$", string.Empty);
					changingWagerVal = changingWagerVal.Replace(",", string.Empty);
				}
				// The 7-character cap is applied after validation. "1234567.89" becomes "1234567",
				// and "123456.75" becomes "123456.", which AllowDecimalPoint still parses as
				// 123456.
				if(changingWagerVal.Length > 7)
		        {
		             changingWagerVal = changingWagerVal.Substring(0, 7);
		        }
				
				// An empty string is replaced with "0" so the parse below always gets a number.
				if(changingWagerVal.Length <= 0)
		         {
		             changingWagerVal = "0";
		         }
		
		        // Leading zeros are removed from anything longer than one character. "007" becomes
		        // "7", and "0.5" becomes ".5", which still parses as 0.5. A single "0" is left as
		        // is.
		        if(changingWagerVal.Length > 1)
		        {
		             changingWagerVal = changingWagerVal.TrimStart(new Char[]{'0'});
		        }
		        
		        // A string of only zeros, such as "000", is trimmed to empty by the step above, so
		        // it is set back to "0" here.
		        if(changingWagerVal.TrimStart(new Char[]{'0'}) == string.Empty)
		        {
		             changingWagerVal = "0";
		        }
				// AllowDecimalPoint permits no sign, exponent or group separator, which is why "$"
				// and "," had to be stripped first. double.Parse reads the decimal separator from
				// the current culture.
				ui.unsubmittedWagersTable.wagers [q].wageredDollars = (float)(double.Parse(changingWagerVal, System.Globalization.NumberStyles.AllowDecimalPoint));
				// The Win column follows the stake field and uses the stake parsed earlier in this
				// pass.
				descRect.x = descRect.x + descRect.width + 5;
				descRect.width = 115;
				if (GUI.Button (descRect, getLocalisedString ("Win") + ": " + floatToCurrencyString (ui.unsubmittedWagersTable.wagers [q].wageredPriceOffered * ui.unsubmittedWagersTable.wagers [q].wageredDollars, 2), "customStyle75")) {
				}
				// Stakes and returns from every slip row are summed for the affordability check
				// and the totals label.
				grandTotalOfWager = grandTotalOfWager + ui.unsubmittedWagersTable.wagers [q].wageredDollars;
				// The return total matches the Win column summed. For example, stakes of 10 at
				// 2.50 and 20 at 1.80 give 25 + 36 = 61.00.
				grandTotalOfReturn = grandTotalOfReturn + ui.unsubmittedWagersTable.wagers [q].wageredPriceOffered * ui.unsubmittedWagersTable.wagers [q].wageredDollars;
				boxRect.y = boxRect.y + boxRect.height + 5;
			}
			
			ui.unsubmittedWagersTable.TotConentRect = totContentRect;
			// For example, 2 slip rows leave y at 2 × 28 past the start, giving a content height
			// of 56 + 5 = 61.
			ui.unsubmittedWagersTable.TotConentRect.height = boxRect.y - totContentRect.y + 5;
			ui.unsubmittedWagersTable.TotConentRect.width = ui.unsubmittedWagersTable.TotConentRect.width - ui.scrollBarwidth - 5;
			GUI.EndScrollView ();
						
			// send wagers button here
			boxRect.width = 450;
			boxRect.height = 23;
			// The submit row is pinned 5 pixels above the slip box bottom and 230 in from its left
			// edge.
			boxRect.y = boxRect2.y + boxRect2.height - boxRect.height - 5;
			boxRect.x = boxRect2.x + 230;
			
			// The label starts as the submit text and is swapped for a warning below when the
			// stakes exceed the available funds.
			string buttontext = getLocalisedString ("Submit Wager(s)");
			// The label warns when the total stake exceeds the balance. For example, a balance of
			// 100 with stakes of 60 and 50 (110 in total) shows this.
			if (grandTotalOfWager > ui.wageringbalance) {
				buttontext = getLocalisedString ("Insufficient funds");
			}
			// The button takes the slip's enabled state, so it cannot be pressed while a
			// submission is processing.
			if (GUI.Button (boxRect, buttontext, "customStyle72")) {
				// The balance is checked again on click, so this button never starts a submission
				// the balance cannot cover.
				if (grandTotalOfWager <= ui.wageringbalance) {
					// Which wagers are sent and how the balance changes are left to
					// COROUTINEsubmitUnsubmittedWagers. This pass only starts it.
					StartCoroutine (COROUTINEsubmitUnsubmittedWagers ());
				}
			}
			
			descRect = boxRect;
			descRect.width = 325;
			descRect.x = boxRect.x + boxRect.width - descRect.width;
			// The totals are right-aligned in the last 325 pixels of the submit row.
			GUI.Label (descRect, getLocalisedString ("Total Wager") + " : " + floatToCurrencyString (grandTotalOfWager, 2) + " " + getLocalisedString ("Total Return") + " " + floatToCurrencyString (grandTotalOfReturn, 2), "customStyle73");
		}
		
		
		GUI.enabled = true;
		
		// end of box of unsubmitted wagers.
		
		// start of leaderboard box
		
		UIbuttonIsEnabledforIteration = false;
		if (ui.popupIteration == 0) {
			UIbuttonIsEnabledforIteration = true;
		}
		if (ui.submittedWagersStatusString == "processing") {
			UIbuttonIsEnabledforIteration = false;
		}
		
		// The leaderboard column runs down the left edge, 220 wide and 450 tall. The head-to-head
		// box stacks under it.
		boxRect2.x = rectToFill.x + 5;
		boxRect2.y = rectToFill.y + ui.popupHeaderHeight + 5;
		boxRect2.width = 220;
		// The column's 450 height equals the two stacked wager boxes, 222.5 + 5 + 222.5, so their
		// bottoms line up at the same y.
		boxRect2.height = 450;
		
		GUI.DrawTexture (boxRect2, blackTex);
		
		boxRect = boxRect2;
		boxRect.height = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		boxRect.y = boxRect2.y + boxRect2.height - boxRect.height;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.width = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		boxRect.x = boxRect2.x + boxRect2.width - boxRect.width;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.height = 22;
		GUI.DrawTexture (boxRect, genTex02);
		titleRect = boxRect;
		
		titleRect.height = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		titleRect.y = boxRect.y + boxRect.height - titleRect.height;
		GUI.DrawTexture (titleRect, whiteTex);
		
		titleRect = boxRect;
		titleRect.width = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		titleRect.x = boxRect.x + boxRect.width - titleRect.width;
		GUI.DrawTexture (titleRect, whiteTex);
		
		
		titleRect = boxRect;
		titleRect.x = titleRect.x + 5;
		
		// This builds the ordinal for the user's rank. A last digit of 1, 2 or 3 gives st, nd or
		// rd unless the tens digit is 1, so 1st, 2nd, 3rd, 11th, 12th, 13th, 21st, 112th; every
		// other ending gives th.
		string posSuffix = ui.leaderWageringboardTable.rows[ui.leaderWageringboardTable.userRowIndex].position.ToString ();
		// th is the default and covers every last digit except 1, 2 and 3.
		string posSuffixEnd = "th";
		// A one-digit position has no tens digit to test, so 1 gives 1st.
		if (posSuffix[posSuffix.Length-1] == '1') {
			posSuffixEnd = "st";
			if (posSuffix.Length > 1) {
				// A tens digit of 1 turns the ending back to th, so 11 gives 11th and 111 gives
				// 111th.
				if (posSuffix[posSuffix.Length-2] == '1') {
					posSuffixEnd = "th";
				}
			}
		}
		if (posSuffix[posSuffix.Length-1] == '2') {
			posSuffixEnd = "nd";
			if (posSuffix.Length > 1) {
				if (posSuffix[posSuffix.Length-2] == '1') {
					posSuffixEnd = "th";
				}
			}
		}
		if (posSuffix[posSuffix.Length-1] == '3') {
			posSuffixEnd = "rd";
			if (posSuffix.Length > 1) {
				if (posSuffix[posSuffix.Length-2] == '1') {
					posSuffixEnd = "th";
				}
			}
		}
		// For example, position 22 ends in 2 with tens digit 2 and becomes 22nd.
		posSuffix = posSuffix + posSuffixEnd;
		
		
		GUI.Label (titleRect, getLocalisedString ("Leaderboard"), "customStyle6");
		
		// Leaderboard rows follow this enabled state, even though clicking them does nothing.
		GUI.enabled = UIbuttonIsEnabledforIteration;
		
		// At most one page of rows is drawn, even when the table holds more. With fewer rows, all
		// of them are drawn.
		int maxRowsToDraw = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
		// Rows past _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE are loaded but not drawn. A user ranked
		// beyond that page appears only in the position line.
		if (ui.leaderWageringboardTable.numRows < maxRowsToDraw) {
			maxRowsToDraw = ui.leaderWageringboardTable.numRows;
		}
		
		if (maxRowsToDraw > 0) {
			// Leaderboard rows are 200 wide, start 40 below the box top and step 28 pixels.
			boxRect.width = 200;
			boxRect.height = 23;
			boxRect.y = boxRect2.y + 40;
			boxRect.x = boxRect2.x + 5;
			
			// Rows are drawn from index 0 in the query's order, so the page always starts with the
			// highest balance.
			for (int i = 0; i < maxRowsToDraw; ++i) {
				// Leaderboard rows are buttons that do nothing when clicked.
				if (GUI.Button (boxRect, ui.leaderWageringboardTable.rows[i].position.ToString () + ". " + ui.leaderWageringboardTable.rows[i].username + " - " + floatToCurrencyString (ui.leaderWageringboardTable.rows[i].wageringbalance, 2), "customStyle75")) {
				}
				boxRect.y = boxRect.y + boxRect.height + 5;
			}
		}
		
		// The user's line goes under the last drawn row, or over the title strip when no rows were
		// drawn.
		descRect = boxRect;
		// The position line is 150 wide and inset 15 pixels from the box's left edge.
		descRect.width = 150;
		descRect.x = boxRect2.x + 15;
		// The balance shown is the one read from the leaderboard table, not ui.wageringbalance.
		GUI.Label (descRect, getLocalisedString ("Your position") + " " + posSuffix + " - " + floatToCurrencyString (ui.leaderWageringboardTable.rows[ui.leaderWageringboardTable.userRowIndex].wageringbalance, 2), "customStyle73");
		
		GUI.enabled = true;
		
		// end of box of leaderboard.
		
		// start of head to head box
		
		UIbuttonIsEnabledforIteration = false;
		if (ui.popupIteration == 0) {
			UIbuttonIsEnabledforIteration = true;
		}
		if (ui.submittedWagersStatusString == "processing") {
			UIbuttonIsEnabledforIteration = false;
		}
		
		// The head-to-head box sits 5 pixels under the 450-tall leaderboard.
		boxRect2.x = rectToFill.x + 5;
		boxRect2.y = boxRect2.y + boxRect2.height + 5;
		boxRect2.width = 220;
		// At 137.5 high, this box matches the two market boxes to its right. All three sit 500
		// below the popup top (45 + 450 + 5).
		boxRect2.height = 137.5f;
		
		GUI.DrawTexture (boxRect2, blackTex);
		
		boxRect = boxRect2;
		boxRect.height = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		boxRect.y = boxRect2.y + boxRect2.height - boxRect.height;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.width = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		boxRect.x = boxRect2.x + boxRect2.width - boxRect.width;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.height = 22;
		GUI.DrawTexture (boxRect, genTex02);
		titleRect = boxRect;
		
		titleRect.height = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		titleRect.y = boxRect.y + boxRect.height - titleRect.height;
		GUI.DrawTexture (titleRect, whiteTex);
		
		titleRect = boxRect;
		titleRect.width = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		titleRect.x = boxRect.x + boxRect.width - titleRect.width;
		GUI.DrawTexture (titleRect, whiteTex);
		
		
		titleRect = boxRect;
		titleRect.x = titleRect.x + 5;
		
		GUI.Label (titleRect, getLocalisedString ("Head To Head"), "customStyle6");
		
		GUI.enabled = UIbuttonIsEnabledforIteration;
		
		// Each team's button is 205 wide, and the two buttons stack 28 pixels apart.
		boxRect.width = 205;
		boxRect.height = 23;
		boxRect.y = boxRect2.y + 40;
		boxRect.x = boxRect2.x + 5;
		
		// Every rate is floored at one game in played. With played 10 and wins 0 the probability
		// is 0.1 rather than 0, so every market still gets a finite price. With wins 6 it stays at
		// 0.6.
		float probTemp = System.Convert.ToSingle (ui.teamWageringTable.teams [0].wins) / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played));// odds of a win by team 0 in a H2H
		// Counts are whole numbers, so count / played falls below 1 / played only when the count
		// is 0 or less. Any positive count already clears the floor, so the floor never changes
		// its rate.
		if (probTemp < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played))) {
			probTemp = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played));
		}
		// Clicking adds a team 0 win wager at the price displayed beside the button.
		if (GUI.Button (boxRect, ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname, "customStyle72")) {
			
			// This grows the slip by one. The current rows are copied to a temporary table, the
			// array is reallocated at numWagers + 1, the rows are copied back, and the last slot
			// is filled. For example, 3 rows become 4 and the new wager sits at index 3.
			wagerTable currentSubmittedWagers;
			// The local table holds the old slip rows only while the array is regrown.
			currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
			currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
			}
			// numWagers grows before the array is reallocated, so both the new array and the loop
			// below cover the extra slot.
			ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
			// A new array replaces the old one. Any reference to the old slip array held elsewhere
			// will not see the added row.
			ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
					ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
				} else {
					// The new row is stamped with the user, the match-of-the-week ids, and the
					// season and round read from the schedule during loading.
					ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
					ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
					ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
					ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
					ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
					
					// wagerType is the name of the teamodds column this market is priced from. The
					// player markets below use playerodds column names in the same way.
					ui.unsubmittedWagersTable.wagers[rowz].wagerType = "wins"; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = 0; // 0 if not used in this wager
					// wageredOnTeamid holds the team this market backs, here team 0's id from the
					// schedule.
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [0].ID; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; // 0 if not used as wager val
					ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; // 0 if not used as wager val
					// New wagers start with a zero stake. The amount is typed into the slip
					// afterwards.
					ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
					// The price is captured when the wager is added. Odds computed on later passes
					// do not change this row.
					ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
					// -1 marks a wager that has not been submitted. The submitted list reads 0, 1
					// and 2.
					ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1;
					// The display string always names team 0 first, then the team backed.
					ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
						ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " to win";
				}
			}
		}
		
		descRect = boxRect;
		descRect.width = 45;
		// The price label overlays the button's last 45 pixels.
		descRect.x = boxRect.x + boxRect.width - descRect.width;
		// This uses the same probTemp as the click handler, so the label matches the stored price.
		GUI.Label (descRect, floatToCurrencyString (getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
		
		descRect = boxRect;
		// The flag is a square 85% of the row height, vertically centred and inset 3 pixels. 23 ×
		// 0.85 = 19.55 high, offset (23 - 19.55) / 2 ≈ 1.7 from the row top.
		descRect.height = 0.85f * descRect.height;
		descRect.width = descRect.height;
		descRect.y = boxRect.y + 0.5f * boxRect.height - 0.5f * descRect.height;
		descRect.x = descRect.x + 3f;
		// GUI.DrawTexture stretches the flag texture to fill the square by default.
		GUI.DrawTexture (descRect, ui.teamWageringTable.teams [0].flagtex);
		
		// Each row sits 28 pixels below the previous one (23 + 5).
		boxRect.y = boxRect.y + boxRect.height + 5;
		
		// Team 1's win rate is floored in the same way, at one game in played.
		probTemp = System.Convert.ToSingle (ui.teamWageringTable.teams [1].wins) / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [1].played));
		if (probTemp < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [1].played))) {
			probTemp = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [1].played));
		}
		// Team 1's button grows the slip in the same steps as team 0's, changing only the team id
		// and the side named in the display string.
		if (GUI.Button (boxRect, ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname, "customStyle72")) {
			
			wagerTable currentSubmittedWagers;
			currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
			currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
			}
			ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
			ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
					ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
				} else {
					ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
					ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
					ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
					ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
					ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
					
					ui.unsubmittedWagersTable.wagers[rowz].wagerType = "wins"; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [1].ID; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
					// probTemp still holds team 1's rate, computed just before the button.
					ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
					ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
					// The display string still lists team 0 first, then names team 1 as the side
					// to win.
					ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
						ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " " + getLocalisedString ("to win");
				}
			}
		}
		
		// The label reads the same team 1 probTemp, so the price shown equals the one stored on a
		// click.
		descRect = boxRect;
		descRect.width = 45;
		descRect.x = boxRect.x + boxRect.width - descRect.width;
		GUI.Label (descRect, floatToCurrencyString (getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
		
		descRect = boxRect;
		descRect.height = 0.85f * descRect.height;
		descRect.width = descRect.height;
		// descRect's width equals its height here, so this centres the flag the same way as team
		// 0's row.
		descRect.y = boxRect.y + 0.5f * boxRect.height - 0.5f * descRect.width;
		descRect.x = descRect.x + 3f;
		GUI.DrawTexture (descRect, ui.teamWageringTable.teams [1].flagtex);
		
		
		GUI.enabled = true;
		
		// end of head to head box.
		
		// start of big win little win box
		
		UIbuttonIsEnabledforIteration = false;
		if (ui.popupIteration == 0) {
			UIbuttonIsEnabledforIteration = true;
		}
		if (ui.submittedWagersStatusString == "processing") {
			UIbuttonIsEnabledforIteration = false;
		}
		
		// The margin box sits right of head-to-head (5 + 220 + 5 along) and is 507.5 wide.
		boxRect2.x = boxRect2.x + boxRect2.width + 5;
		boxRect2.width = 507.5f;
		// All three market boxes keep the head-to-head box's y.
		boxRect2.height = 137.5f;
		
		GUI.DrawTexture (boxRect2, blackTex);
		
		boxRect = boxRect2;
		boxRect.height = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		boxRect.y = boxRect2.y + boxRect2.height - boxRect.height;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.width = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		boxRect.x = boxRect2.x + boxRect2.width - boxRect.width;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.height = 22;
		GUI.DrawTexture (boxRect, genTex02);
		titleRect = boxRect;
		
		titleRect.height = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		titleRect.y = boxRect.y + boxRect.height - titleRect.height;
		GUI.DrawTexture (titleRect, whiteTex);
		
		titleRect = boxRect;
		titleRect.width = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		titleRect.x = boxRect.x + boxRect.width - titleRect.width;
		GUI.DrawTexture (titleRect, whiteTex);
		
		
		titleRect = boxRect;
		titleRect.x = titleRect.x + 5;
		
		GUI.Label (titleRect, getLocalisedString ("Big Win Little Win"), "customStyle6");
		
		GUI.enabled = UIbuttonIsEnabledforIteration;
		
		// There are two 235-wide columns: team 0 on the left and team 1 on the right.
		boxRect.width = 235f;
		boxRect.height = 23;
		boxRect.y = boxRect2.y + 40;
		boxRect.x = boxRect2.x + 5;
		
		// This rate uses winsBy12OrLess over played, with the same one-game floor.
		probTemp = System.Convert.ToSingle (ui.teamWageringTable.teams [0].winsBy12OrLess) / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played));
		if (probTemp < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played))) {
			probTemp = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played));
		}
		// This market records wagerType winsBy12OrLess against team 0.
		if (GUI.Button (boxRect, ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " " + getLocalisedString ("1 to 12"), "customStyle72")) {
			
			wagerTable currentSubmittedWagers;
			currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
			currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
			}
			ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
			ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
					ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
				} else {
					ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
					ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
					ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
					ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
					ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
					
					ui.unsubmittedWagersTable.wagers[rowz].wagerType = "winsBy12OrLess"; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [0].ID; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
					// The price comes from winsBy12OrLess over played. For example, 3 narrow wins
					// in 10 games gives 0.3.
					ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
					ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
					// The display text names team 0 as the side to win by 12 or less.
					ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
						ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " " + getLocalisedString ("to win by 12 or less");
				}
			}
		}
		
		descRect = boxRect;
		descRect.width = 45;
		descRect.x = boxRect.x + boxRect.width - descRect.width;
		GUI.Label (descRect, floatToCurrencyString (getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
		
		descRect = boxRect;
		descRect.height = 0.85f * descRect.height;
		descRect.width = descRect.height;
		descRect.y = boxRect.y + 0.5f * boxRect.height - 0.5f * descRect.height;
		descRect.x = descRect.x + 3f;
		GUI.DrawTexture (descRect, ui.teamWageringTable.teams [0].flagtex);
		
		// The next row in the same column holds team 0's 13+ market.
		boxRect.y = boxRect.y + boxRect.height + 5;
		
		// This rate uses winsBy13OrMore over played.
		probTemp = System.Convert.ToSingle (ui.teamWageringTable.teams [0].winsBy13OrMore) / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played));
		if (probTemp < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played))) {
			probTemp = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played));
		}
		// The 13+ suffix is appended as raw text, not through getLocalisedString.
		if (GUI.Button (boxRect, ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " 13+", "customStyle72")) {
			
			wagerTable currentSubmittedWagers;
			currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
			currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
			}
			ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
			ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
					ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
				} else {
					ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
					ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
					ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
					ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
					ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
					
					ui.unsubmittedWagersTable.wagers[rowz].wagerType = "winsBy13OrMore"; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [0].ID; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
					// The price comes from winsBy13OrMore over played. For example, 0 such wins in
					// 8 games is floored to 1 / 8 = 0.125.
					ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
					ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
						ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " " + getLocalisedString ("to win by 13 or more");
				}
			}
		}
		
		descRect = boxRect;
		descRect.width = 45;
		descRect.x = boxRect.x + boxRect.width - descRect.width;
		GUI.Label (descRect, floatToCurrencyString (getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
		
		descRect = boxRect;
		descRect.height = 0.85f * descRect.height;
		descRect.width = descRect.height;
		descRect.y = boxRect.y + 0.5f * boxRect.height - 0.5f * descRect.height;
		descRect.x = descRect.x + 3f;
		GUI.DrawTexture (descRect, ui.teamWageringTable.teams [0].flagtex);
		
		// Team 1's column starts back at the first row, shifted 235 + 5 = 240 to the right.
		boxRect.y = boxRect2.y + 40;
		boxRect.x = boxRect.x + boxRect.width + 5;
		
		// Team 1's 1 to 12 rate mirrors team 0's, using team 1's own counts and played.
		probTemp = System.Convert.ToSingle (ui.teamWageringTable.teams [1].winsBy12OrLess) / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [1].played));
		if (probTemp < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [1].played))) {
			probTemp = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [1].played));
		}
		// The 1 to 12 suffix is localised on its own and joined after the team name.
		if (GUI.Button (boxRect, ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " " + getLocalisedString ("1 to 12"), "customStyle72")) {
			
			wagerTable currentSubmittedWagers;
			currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
			currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
			}
			ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
			ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
					ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
				} else {
					ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
					ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
					ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
					ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
					ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
					
					ui.unsubmittedWagersTable.wagers[rowz].wagerType = "winsBy12OrLess"; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [1].ID; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
					ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
					ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
						ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " " + getLocalisedString ("to win by 12 or less");
				}
			}
		}
		
		descRect = boxRect;
		descRect.width = 45;
		descRect.x = boxRect.x + boxRect.width - descRect.width;
		GUI.Label (descRect, floatToCurrencyString (getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
		
		descRect = boxRect;
		descRect.height = 0.85f * descRect.height;
		descRect.width = descRect.height;
		descRect.y = boxRect.y + 0.5f * boxRect.height - 0.5f * descRect.height;
		descRect.x = descRect.x + 3f;
		GUI.DrawTexture (descRect, ui.teamWageringTable.teams [1].flagtex);
		
		boxRect.y = boxRect.y + boxRect.height + 5;
		
		// Team 1's 13+ rate sits below its 1 to 12 row in the right-hand column.
		probTemp = System.Convert.ToSingle (ui.teamWageringTable.teams [1].winsBy13OrMore) / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [1].played));
		if (probTemp < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [1].played))) {
			probTemp = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [1].played));
		}
		// As with team 0, the 13+ suffix is raw text.
		if (GUI.Button (boxRect, ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " 13+", "customStyle72")) {
			
			wagerTable currentSubmittedWagers;
			currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
			currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
			}
			ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
			ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
					ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
				} else {
					ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
					ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
					ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
					ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
					ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
					
					ui.unsubmittedWagersTable.wagers[rowz].wagerType = "winsBy13OrMore"; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = 0;
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [1].ID;
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
					ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
					ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
						ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " " + getLocalisedString ("to win by 13 or more");
				}
			}
		}
		
		descRect = boxRect;
		descRect.width = 45;
		descRect.x = boxRect.x + boxRect.width - descRect.width;
		GUI.Label (descRect, floatToCurrencyString (getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
		
		descRect = boxRect;
		descRect.height = 0.85f * descRect.height;
		descRect.width = descRect.height;
		descRect.y = boxRect.y + 0.5f * boxRect.height - 0.5f * descRect.height;
		descRect.x = descRect.x + 3f;
		GUI.DrawTexture (descRect, ui.teamWageringTable.teams [1].flagtex);
		
		// This moves down to a third row, 96 below the box top (40 + 2 × 28).
		boxRect.y = boxRect.y + boxRect.height + 5;
		// The Draw button goes on a third row straddling both columns, starting half a column left
		// of column 2. With columns at 5 and 245 it spans 127.5 to 362.5.
		boxRect.x = boxRect.x - 0.5f * boxRect.width;
		
		// The draw rate comes from team 0's record only.
		probTemp = System.Convert.ToSingle (ui.teamWageringTable.teams [0].draws) / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played));
		if (probTemp < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played))) {
			probTemp = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played));
		}
		// The Draw button keeps the 235 width and has no flag drawn beside it.
		if (GUI.Button (boxRect, getLocalisedString ("Draw"), "customStyle72")) {
			
			wagerTable currentSubmittedWagers;
			currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
			currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
			}
			ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
			ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
					ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
				} else {
					ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
					ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
					ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
					ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
					ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
					
					ui.unsubmittedWagersTable.wagers[rowz].wagerType = "draws"; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = 0; 
					// Draw wagers record team 0's id.
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [0].ID;
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
					// The price comes from team 0's draws over team 0's played. For example, 2
					// draws in 10 games gives 0.2.
					ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
					ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
						ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " -  " + getLocalisedString ("draw");
				}
			}
		}
		
		// The price label sits at the right end of the Draw button.
		descRect = boxRect;
		descRect.width = 45;
		descRect.x = boxRect.x + boxRect.width - descRect.width;
		GUI.Label (descRect, floatToCurrencyString (getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
		
		GUI.enabled = true;
		
		// end of big win little win box.
		
		// start of team scoring first box.
		
		UIbuttonIsEnabledforIteration = false;
		if (ui.popupIteration == 0) {
			UIbuttonIsEnabledforIteration = true;
		}
		if (ui.submittedWagersStatusString == "processing") {
			UIbuttonIsEnabledforIteration = false;
		}
		
		// The scoring-first box sits right of the margin box and is 255 wide.
		boxRect2.x = boxRect2.x + boxRect2.width + 5;
		// The box starts at 742.5 and ends at 742.5 + 255 = 997.5 from the popup's left. That is
		// the same right edge as the submitted and slip boxes.
		boxRect2.width = 255;
		boxRect2.height = 137.5f;
		
		GUI.DrawTexture (boxRect2, blackTex);
		
		boxRect = boxRect2;
		boxRect.height = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		boxRect.y = boxRect2.y + boxRect2.height - boxRect.height;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.width = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		boxRect.x = boxRect2.x + boxRect2.width - boxRect.width;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.height = 22;
		GUI.DrawTexture (boxRect, genTex02);
		titleRect = boxRect;
		
		titleRect.height = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		titleRect.y = boxRect.y + boxRect.height - titleRect.height;
		GUI.DrawTexture (titleRect, whiteTex);
		
		titleRect = boxRect;
		titleRect.width = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		titleRect.x = boxRect.x + boxRect.width - titleRect.width;
		GUI.DrawTexture (titleRect, whiteTex);
		
		
		titleRect = boxRect;
		titleRect.x = titleRect.x + 5;
		GUI.Label (titleRect, getLocalisedString ("Team to Score First"), "customStyle6");
		
		GUI.enabled = UIbuttonIsEnabledforIteration;
		
		// There are two 230-wide rows inside the 255-wide box, one per team.
		boxRect.width = 230;
		boxRect.height = 23;
		boxRect.y = boxRect2.y + 40;
		boxRect.x = boxRect2.x + 5;
		
		// This rate uses scoredAnyPointsFirstMatches over played.
		probTemp = System.Convert.ToSingle (ui.teamWageringTable.teams [0].scoredAnyPointsFirstMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played));
		if (probTemp < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played))) {
			probTemp = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [0].played));
		}
		// This button adds team 0's first-scorer wager with wagerType scoredAnyPointsFirstMatches.
		if (GUI.Button (boxRect, ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname, "customStyle72")) {
			
			wagerTable currentSubmittedWagers;
			currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
			currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
			}
			ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
			ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
					ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
				} else {
					ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
					ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
					ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
					ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
					ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
					
					ui.unsubmittedWagersTable.wagers[rowz].wagerType = "scoredAnyPointsFirstMatches"; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [0].ID; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
					// For example, scoring first in 4 of 10 games gives a rate of 0.4.
					ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
					ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
						ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " " + getLocalisedString ("to score first");
				}
			}
		}
		
		descRect = boxRect;
		descRect.width = 45;
		descRect.x = boxRect.x + boxRect.width - descRect.width;
		GUI.Label (descRect, floatToCurrencyString (getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
		
		descRect = boxRect;
		descRect.height = 0.85f * descRect.height;
		descRect.width = descRect.height;
		descRect.y = boxRect.y + 0.5f * boxRect.height - 0.5f * descRect.height;
		descRect.x = descRect.x + 3f;
		GUI.DrawTexture (descRect, ui.teamWageringTable.teams [0].flagtex);
		
		boxRect.y = boxRect.y + boxRect.height + 5;
		
		// Team 1's rate is computed from its own counts alone, so the two teams' rates need not
		// add up to 1.
		probTemp = System.Convert.ToSingle (ui.teamWageringTable.teams [1].scoredAnyPointsFirstMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [1].played));
		if (probTemp < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [1].played))) {
			probTemp = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.teamWageringTable.teams [1].played));
		}
		if (GUI.Button (boxRect, ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname, "customStyle72")) {
			
			wagerTable currentSubmittedWagers;
			currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
			currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
			}
			ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
			ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
			for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
				if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
					ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
				} else {
					ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
					ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
					ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
					ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
					ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
					
					ui.unsubmittedWagersTable.wagers[rowz].wagerType = "scoredAnyPointsFirstMatches"; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [1].ID; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
					ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
					ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
					ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
					ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
						ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " " + getLocalisedString ("to score first");
				}
			}
		}
		
		descRect = boxRect;
		descRect.width = 45;
		descRect.x = boxRect.x + boxRect.width - descRect.width;
		GUI.Label (descRect, floatToCurrencyString (getPriceFromProbability (probTemp, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
		
		descRect = boxRect;
		descRect.height = 0.85f * descRect.height;
		descRect.width = descRect.height;
		descRect.y = boxRect.y + 0.5f * boxRect.height - 0.5f * descRect.width;
		descRect.x = descRect.x + 3f;
		GUI.DrawTexture (descRect, ui.teamWageringTable.teams [1].flagtex);
		
		
		
		GUI.enabled = true;
		
		// end of team scoring first box.
		
		// start of team player scoring box.
		
		UIbuttonIsEnabledforIteration = false;
		if (ui.popupIteration == 0) {
			UIbuttonIsEnabledforIteration = true;
		}
		if (ui.submittedWagersStatusString == "processing") {
			UIbuttonIsEnabledforIteration = false;
		}
		
		// The player box spans the popup width minus the scrollbar, below the other boxes. Its
		// 1800 height is fixed.
		boxRect2.x = rectToFill.x + 5;
		// The player box starts 500 + 137.5 + 5 = 642.5 below the popup top, under the row of
		// market boxes.
		boxRect2.y = boxRect2.y + boxRect2.height + 5;
		boxRect2.width = rectToFill.width - ui.scrollBarwidth;
		boxRect2.height = 1800;
		
		GUI.DrawTexture (boxRect2, blackTex);
		
		boxRect = boxRect2;
		boxRect.height = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		boxRect.y = boxRect2.y + boxRect2.height - boxRect.height;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.width = 1;
		GUI.DrawTexture (boxRect, whiteTex);
		boxRect.x = boxRect2.x + boxRect2.width - boxRect.width;
		GUI.DrawTexture (boxRect, whiteTex);
		
		boxRect = boxRect2;
		boxRect.height = 22;
		GUI.DrawTexture (boxRect, genTex02);
		titleRect = boxRect;
		
		titleRect.height = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		titleRect.y = boxRect.y + boxRect.height - titleRect.height;
		GUI.DrawTexture (titleRect, whiteTex);
		
		titleRect = boxRect;
		titleRect.width = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		titleRect.x = boxRect.x + boxRect.width - titleRect.width;
		GUI.DrawTexture (titleRect, whiteTex);
		
		
		titleRect = boxRect;
		titleRect.x = titleRect.x + 5;
		GUI.Label (titleRect, getLocalisedString ("Player Scoring"), "customStyle6");
		
		// Player names, summary labels, the card and its wager buttons all follow this enabled
		// state.
		GUI.enabled = UIbuttonIsEnabledforIteration;
		
		// Player rows span the box width: the name button at the left, the position label at 160,
		// and prices from 320.
		boxRect.width = boxRect2.width - 5;
		boxRect.height = 23;
		boxRect.y = boxRect2.y + 40;
		boxRect.x = boxRect2.x + 5;
		
		// probNew is reused for each price in turn, and each label or button reads it right after
		// it is set.
		float probNew;
		// The loop walks every slot, empty positions included, in squad order: team 0's slots
		// first, then team 1's.
		for (int i = 0; i < ui.playerWageringTable.numPlayers; ++i) {
		
			if (GUI.Button (boxRect, ui.playerWageringTable.playerData [i].firstname + " " + ui.playerWageringTable.playerData [i].lastname, "customStyle72")) {
				// ID 0 rows cannot become the selection, so the card and wager buttons never open
				// for them.
				if (ui.playerWageringTable.playerData [i].ID != 0) {
					// The card and its wager buttons are drawn under whichever row equals
					// selectedRow when the loop reaches it.
					ui.playerWageringTable.selectedRow = i;
					// This asks the block after EndScrollView to rebuild the avatar for the newly
					// selected player.
					ui.forceCustAvatarUpdate = true;
				}
			}
			descRect = boxRect;
			descRect.width = 150;
			// The position label starts 160 pixels into the row and is drawn over the name button.
			descRect.x = boxRect.x + 160;
			// tempSquadPosInt is the squadselection column number, from 1 to 22.
			GUI.Label (descRect, intToFieldPosString (ui.playerWageringTable.playerData [i].tempSquadPosInt), "customStyle73");
			
			if (ui.playerWageringTable.playerData [i].ID == 0) {// local volunteers can't currently be wagered on.
				descRect = boxRect;
				// The notice takes the place of all six price labels for an empty position.
				descRect.width = 200;
				descRect.x = boxRect.x + 320;
				GUI.Label (descRect, getLocalisedString ("Wagering on this player is not permitted"), "customStyle73");
			} else {
				descRect = boxRect;
				// Summary labels run first try, last try, anytime, first own team, 2+ and 3+.
				// Their widths are 85, 85, 102.5, 137.5, 85 and 85, with 5-pixel gaps.
				descRect.width = 85f;
				descRect.x = boxRect.x + 320;
				
				// Summary prices use the same rate and floor as the buttons under the selected
				// player's card.
				probNew = System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].firstTryMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				if (probNew < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played))) {
					probNew = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				}
				// Like every price in the popup, this one is shown to two places through
				// floatToCurrencyString.
				GUI.Label (descRect, getLocalisedString ("First Try") + ": " + floatToCurrencyString (getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
				
				descRect.x = descRect.x + descRect.width + 5;
				descRect.width = 85f;
				
				probNew = System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].lastTryMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				if (probNew < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played))) {
					probNew = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				}
				GUI.Label (descRect, getLocalisedString ("Last Try") + ": " + floatToCurrencyString (getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
				
				descRect.x = descRect.x + descRect.width + 5;
				descRect.width = 102.5f;
				
				// Anytime is scoredATryMatches over played. For example, 5 of 12 matches gives
				// about 0.417.
				probNew = System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].scoredATryMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				if (probNew < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played))) {
					probNew = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				}
				GUI.Label (descRect, getLocalisedString ("Anytime Try") + ": " + floatToCurrencyString (getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
				
				descRect.x = descRect.x + descRect.width + 5;
				descRect.width = 137.5f;
				
				// This rate uses firstTryOwnTeamMatches over played.
				probNew = System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].firstTryOwnTeamMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				if (probNew < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played))) {
					probNew = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				}
				GUI.Label (descRect, getLocalisedString ("First Try Own Team") + ": " + floatToCurrencyString (getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
				
				descRect.x = descRect.x + descRect.width + 5;
				descRect.width = 85f;
				
				// 2+ and 3+ use separate counts, each over the same played.
				probNew = System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].twoOrMoreTryMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				if (probNew < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played))) {
					probNew = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				}
				GUI.Label (descRect, getLocalisedString ("2+ Tries") + ": " + floatToCurrencyString (getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
				
				descRect.x = descRect.x + descRect.width + 5;
				descRect.width = 85f;
				
				probNew = System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].threeOrMoreTryMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				if (probNew < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played))) {
					probNew = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				}
				GUI.Label (descRect, getLocalisedString ("3+ Tries") + ": " + floatToCurrencyString (getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle73");
			}
			
			// inserts flags
			
			descRect = boxRect;
			descRect.height = 0.85f * descRect.height;
			descRect.width = descRect.height;
			descRect.y = boxRect.y + 0.5f * boxRect.height - 0.5f * descRect.height;
			// descRect.x, the row's x plus 3, is also passed to DrawPlayerCard as the card's left
			// position.
			descRect.x = descRect.x + 3f;
			// Any player not on team 0 gets team 1's flag.
			if (ui.playerWageringTable.playerData [i].leagueTeamID == ui.teamWageringTable.teams [0].ID) {
				GUI.DrawTexture (descRect, ui.teamWageringTable.teams [0].flagtex);
			} else {
				GUI.DrawTexture (descRect, ui.teamWageringTable.teams [1].flagtex);
			}
			
			
			//end inserts flags
			
			// displays player card + win buttons for wagering
			
			boxRect.y = boxRect.y + boxRect.height + 5;
			
			//displays player card here
			if (i == ui.playerWageringTable.selectedRow) {
				// The card is drawn just below the selected player's row. The returned rect's
				// height is added to boxRect.y after the buttons, pushing the following rows down.
				ui.playerCardDrawnAtRect = DrawPlayerCard (boxRect.y, descRect.x, ref ui.playerWageringTable.playerData [i], ui.flipPlayerCard, ui.canflipPlayerCard, false, false);
				//end displays player card here
				
				// inserts buttons for wagering
				descRect = boxRect;
				// The wager buttons form a 180-wide column ending 45 pixels before the row's right
				// edge. They start 35 pixels below the card top, each 28 below the previous.
				descRect.width = 180;
				descRect.x = boxRect.x + boxRect.width - descRect.width - 45;
				descRect.y = descRect.y + 35;
				
				
				// start of first try
				probNew = System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].firstTryMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				if (probNew < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played))) {
					probNew = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				}
				// The label shows the same price that is stored if this button is clicked in the
				// same pass.
				if (GUI.Button (descRect, getLocalisedString ("First Try") + ": " + floatToCurrencyString (getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle72")) {
			
					wagerTable currentSubmittedWagers;
					currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
					currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
					for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
						currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
					}
					ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
					ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
					for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
						if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
							ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
						} else {
							// The wager is tagged with the player's team: team 0's id when it
							// matches, otherwise team 1's.
							int teamindextobet = 0;
							// The match is by team id, so any leagueTeamID other than team 0's
							// maps to team 1, including one replaced by the players table.
							if (ui.playerWageringTable.playerData[i].leagueTeamID == ui.teamWageringTable.teams[0].ID) {
								teamindextobet = 0;
							} else {
								teamindextobet = 1;
							}
							ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
							ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
							ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
							ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
							ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
							
							ui.unsubmittedWagersTable.wagers[rowz].wagerType = "firstTryMatches"; 
							// Player markets record both the player id and the player's team id.
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = ui.playerWageringTable.playerData[i].ID; 
							// teams[teamindextobet].ID is the id of the team chosen just above.
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [teamindextobet].ID; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
							ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
							ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
							ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
							ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
								ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.playerWageringTable.playerData[i].firstname + " " + ui.playerWageringTable.playerData[i].lastname + 
									" " + getLocalisedString ("to score first try");
						}
					}
				}
				
				// start of last try
				
				descRect.y = descRect.y + descRect.height + 5;
				descRect.width = 180;
				
				// Last try is lastTryMatches over played. For example, 1 in 4 matches gives 0.25.
				probNew = System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].lastTryMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				if (probNew < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played))) {
					probNew = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				}
				if (GUI.Button (descRect, getLocalisedString ("Last Try") + ": " + floatToCurrencyString (getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle72")) {
			
					wagerTable currentSubmittedWagers;
					currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
					currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
					for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
						currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
					}
					ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
					ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
					for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
						if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
							ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
						} else {
							int teamindextobet = 0;
							if (ui.playerWageringTable.playerData[i].leagueTeamID == ui.teamWageringTable.teams[0].ID) {
								teamindextobet = 0;
							} else {
								teamindextobet = 1;
							}
							ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
							ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
							ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
							ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
							ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
							
							ui.unsubmittedWagersTable.wagers[rowz].wagerType = "lastTryMatches"; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = ui.playerWageringTable.playerData[i].ID; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [teamindextobet].ID; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
							ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
							ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
							ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
							ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
								ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.playerWageringTable.playerData[i].firstname + " " + ui.playerWageringTable.playerData[i].lastname + 
									" " + getLocalisedString ("to score last try");
						}
					}
				}
				
				// start of any try
				
				descRect.y = descRect.y + descRect.height + 5;
				descRect.width = 180;
				
				probNew = System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].scoredATryMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				if (probNew < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played))) {
					probNew = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				}
				if (GUI.Button (descRect, getLocalisedString ("Anytime Try") + ": " + floatToCurrencyString (getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle72")) {
			
					wagerTable currentSubmittedWagers;
					currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
					currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
					for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
						currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
					}
					ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
					ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
					for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
						if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
							ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
						} else {
							int teamindextobet = 0;
							if (ui.playerWageringTable.playerData[i].leagueTeamID == ui.teamWageringTable.teams[0].ID) {
								teamindextobet = 0;
							} else {
								teamindextobet = 1;
							}
							ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
							ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
							ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
							ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
							ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
							
							ui.unsubmittedWagersTable.wagers[rowz].wagerType = "scoredATryMatches"; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = ui.playerWageringTable.playerData[i].ID;
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [teamindextobet].ID; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
							ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
							ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
							ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
							ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
								ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.playerWageringTable.playerData[i].firstname + " " + ui.playerWageringTable.playerData[i].lastname + 
									" " + getLocalisedString ("to score a try");
						}
					}
				}
				
				// start of first try own team
				
				descRect.y = descRect.y + descRect.height + 5;
				descRect.width = 180;
				
				// Own-team first try uses firstTryOwnTeamMatches over the same played.
				probNew = System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].firstTryOwnTeamMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				if (probNew < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played))) {
					probNew = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				}
				if (GUI.Button (descRect, getLocalisedString ("First Try Own Team") + ": " + floatToCurrencyString (getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle72")) {
			
					wagerTable currentSubmittedWagers;
					currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
					currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
					for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
						currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
					}
					ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
					ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
					for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
						if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
							ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
						} else {
							int teamindextobet = 0;
							if (ui.playerWageringTable.playerData[i].leagueTeamID == ui.teamWageringTable.teams[0].ID) {
								teamindextobet = 0;
							} else {
								teamindextobet = 1;
							}
							ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
							ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
							ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
							ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
							ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
							
							ui.unsubmittedWagersTable.wagers[rowz].wagerType = "firstTryOwnTeamMatches"; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = ui.playerWageringTable.playerData[i].ID; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [teamindextobet].ID; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
							ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
							ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
							ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
							ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
								ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.playerWageringTable.playerData[i].firstname + " " + ui.playerWageringTable.playerData[i].lastname + 
									" " + getLocalisedString ("first try own team");
						}
					}
				}
				
				// start of two or more
				
				descRect.y = descRect.y + descRect.height + 5;
				descRect.width = 180;
				
				probNew = System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].twoOrMoreTryMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				if (probNew < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played))) {
					probNew = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				}
				// For example, 3 matches with two or more tries in 12 gives 0.25.
				if (GUI.Button (descRect, getLocalisedString ("2+ Tries") + ": " + floatToCurrencyString (getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle72")) {
			
					wagerTable currentSubmittedWagers;
					currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
					currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
					for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
						currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
					}
					ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
					ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
					for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
						if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
							ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
						} else {
							int teamindextobet = 0;
							if (ui.playerWageringTable.playerData[i].leagueTeamID == ui.teamWageringTable.teams[0].ID) {
								teamindextobet = 0;
							} else {
								teamindextobet = 1;
							}
							ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
							ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
							ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
							ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
							ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
							
							ui.unsubmittedWagersTable.wagers[rowz].wagerType = "twoOrMoreTryMatches"; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = ui.playerWageringTable.playerData[i].ID; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [teamindextobet].ID; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
							ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
							ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
							ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
							ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
								ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.playerWageringTable.playerData[i].firstname + " " + ui.playerWageringTable.playerData[i].lastname + 
									" " + getLocalisedString ("to score 2+ tries");
						}
					}
				}
				
				// start of three or more
				
				descRect.y = descRect.y + descRect.height + 5;
				descRect.width = 180;
				
				// The six buttons start at 35, 63, 91, 119, 147 and 175 below the card's top.
				probNew = System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].threeOrMoreTryMatches) / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				if (probNew < 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played))) {
					probNew = 1f / Mathf.Max (1f, System.Convert.ToSingle (ui.playerWageringTable.playersWageringData [i].played));
				}
				// For example, 0 matches with three or more tries in 12 is floored to 1 / 12,
				// about 0.083.
				if (GUI.Button (descRect, getLocalisedString ("3+ Tries") + ": " + floatToCurrencyString (getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE), 2), "customStyle72")) {
			
					wagerTable currentSubmittedWagers;
					currentSubmittedWagers.numWagers = ui.unsubmittedWagersTable.numWagers;
					currentSubmittedWagers.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
					for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
						currentSubmittedWagers.wagers[rowz] = ui.unsubmittedWagersTable.wagers[rowz];
					}
					ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers + 1;
					ui.unsubmittedWagersTable.wagers = new wagerData[ui.unsubmittedWagersTable.numWagers];
					for (int rowz = 0; rowz < ui.unsubmittedWagersTable.numWagers; ++rowz) {
						if (rowz != (ui.unsubmittedWagersTable.numWagers - 1)) {
							ui.unsubmittedWagersTable.wagers[rowz] = currentSubmittedWagers.wagers[rowz];
						} else {
							int teamindextobet = 0;
							if (ui.playerWageringTable.playerData[i].leagueTeamID == ui.teamWageringTable.teams[0].ID) {
								teamindextobet = 0;
							} else {
								teamindextobet = 1;
							}
							ui.unsubmittedWagersTable.wagers[rowz].coachid = ui.userCoachID;
							ui.unsubmittedWagersTable.wagers[rowz].gameid = ui.matchoftheweekgameid;
							ui.unsubmittedWagersTable.wagers[rowz].matchid = ui.matchoftheweekmatchid;
							ui.unsubmittedWagersTable.wagers[rowz].seasonnum = ui.matchoftheweekseasonnum;
							ui.unsubmittedWagersTable.wagers[rowz].roundnum = ui.matchoftheweekroundnum;
							
							ui.unsubmittedWagersTable.wagers[rowz].wagerType = "threeOrMoreTryMatches"; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnPlayerid = ui.playerWageringTable.playerData[i].ID; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnTeamid = ui.teamWageringTable.teams [teamindextobet].ID; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredOnAdditionalInt = 0; 
							ui.unsubmittedWagersTable.wagers[rowz].wagerOnAdditionalFloat = 0f; 
							ui.unsubmittedWagersTable.wagers[rowz].wageredDollars = 0f;
							ui.unsubmittedWagersTable.wagers[rowz].wageredPriceOffered = getPriceFromProbability (probNew, _HOUSE_FRACTIONAL_GAIN, _MIN_HOUSE_OFFER_PRICE);
							ui.unsubmittedWagersTable.wagers[rowz].wagerStatus =  -1; 
							ui.unsubmittedWagersTable.wagers[rowz].wagerDisplayString = ui.teamWageringTable.teams [0].teamcity + " " + ui.teamWageringTable.teams [0].teamname + " v " + 
								ui.teamWageringTable.teams [1].teamcity + " " + ui.teamWageringTable.teams [1].teamname + " - " + ui.playerWageringTable.playerData[i].firstname + " " + ui.playerWageringTable.playerData[i].lastname + 
									" " + getLocalisedString ("to score 3+ tries");
						}
					}
				}
				
				// This skips past the card so the next player's row starts below it.
				boxRect.y = boxRect.y + ui.playerCardDrawnAtRect.height;
			}
			
			// end displays player card + win buttons for wagering
			
		}
		
		// Re-enabling GUI here keeps the footer's Ok button clickable even while a submission is
		// processing.
		GUI.enabled = true;
		
		// Total scroll height is measured to the bottom of the fixed-height player box, not to the
		// last player row. The next pass's BeginScrollView uses it.
		boxRect.y = boxRect2.y + boxRect2.height;
		// For example, with the popup top at 0, the player box ends at 642.5 + 1800 = 2442.5 and
		// the viewport starts at 40. The content height is then 2442.5 - 40 + 5 = 2407.5.
		ui.popupTotContentRect.height = boxRect.y - ui.popupViewPortRect.y + 5;
		
		// This closes the outer scroll view opened after the header.
		GUI.EndScrollView ();
		
		// recreates current player avatar if outside scene listed this as necessary (via global ui.forceCustAvatarUpdate flag - or on first popup display)
		if (ui.forceCustAvatarUpdate) {
			// The flag is cleared before rebuilding, so the avatar is rebuilt once per request
			// rather than on every pass.
			ui.forceCustAvatarUpdate = false;
			
			curravatar = null;
			Resources.UnloadUnusedAssets ();
			// This guards against an empty player list or no selection.
			if ((ui.playerWageringTable.numPlayers > 0) && (ui.playerWageringTable.selectedRow >= 0)) {
				// A bundled image is preferred over a generated avatar, in the same order as the
				// load step.
				if (Resources.Load ("playerimages/150x150/" + ui.playerWageringTable.playerData [ui.playerWageringTable.selectedRow].player_image_file) != null) {
					curravatar = Resources.Load ("playerimages/150x150/" + ui.playerWageringTable.playerData [ui.playerWageringTable.selectedRow].player_image_file) as Texture2D;
				} else {
					curravatar = GenerateAvatarTexNew (ui.playerWageringTable.playerData [ui.playerWageringTable.selectedRow]);
				}
			}
		}
		
		// boxRect restarts from the whole popup rect, outside any scroll view, to place the
		// footer.
		boxRect = rectToFill;
		
		// draws the popup footer
		boxRect.height = ui.popupFooterHeight;
		// The footer runs along the popup bottom, with a red rule on its top edge.
		boxRect.y = rectToFill.y + rectToFill.height - boxRect.height;
		GUI.DrawTexture (boxRect, genTex10);
		boxRect2 = boxRect;
		boxRect2.height = 1;
		GUI.DrawTexture (boxRect2, redTex);
		
		// buyRect starts as the footer rect, and its size and position are then replaced.
		buyRect = boxRect;
		buyRect.height = _TICKET_PRICE;
		buyRect.width = 80;
		// The Ok button is right-aligned with a 5-pixel margin inside the footer.
		buyRect.x = boxRect.x + boxRect.width - buyRect.width - 5;
		// The button sits 5 pixels below the footer's top edge.
		buyRect.y = boxRect.y + 5;
		
		// Ok starts a 0.25-second countdown and sets iteration 1, which greys out every control
		// above from the next pass. initialiseState is set alongside, and the popup stays drawn
		// until the countdown ends.
		if (GUI.Button (buyRect, "Ok", "customStyle1")) {
			ui.uiCountDownTimer = 0.25f;
			ui.popupIteration = 1;
			ui.initialiseState = true;
		}
		// The popup closes only once the countdown has reached zero. Nothing in this method
		// decrements the timer.
		if ((ui.popupIteration == 1) && (ui.uiCountDownTimer <= 0f)) {
			// Only the dialogue flag is cleared here. Neither this close nor the load step empties
			// ui.unsubmittedWagersTable, so unsubmitted wagers are still there on the next
			// opening.
			ui.popupDialogueEnabled = false;
		}
		
		boxRect2 = buyRect;
		// This draws a 1-pixel white underline directly under the Ok button.
		boxRect2.y = buyRect.y + buyRect.height;
		boxRect2.height = 1;
		
		GUI.DrawTexture (boxRect2, whiteTex);
		
	}
}

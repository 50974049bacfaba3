/*
 * Decides whether the user must log out to sync. The coroutine posts a signed query to the live
 * server for the team's most recent uploaded game file name, splits the ";;;"-delimited reply into
 * rows and compares that name with ui.localmostrecentdbUserUpload. When they differ, it parses the
 * name into six numbers, and it sets ui.forceSyncRequiredLogout only if the file belongs to this
 * coach and to the current season and round. The other methods read single values from the local
 * database through ui.db, start two async file downloads that report through
 * ui.GRMliveDBDownloadStatusString, and insert a new coach row with zeroed statistics.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour
{
	//--- COROUTINES ---

	IEnumerator COROUTINEseeIfSyncRequired ()
	{
		//check cloud live server to see if sync required		
		
		string mostrecentdbUserUpload = System.String.Empty;
		// Set only when the request itself fails; a reply without the ";;;" marker leaves this
		// false but produces no rows, so the check ends with no sync.
		bool generaliseQueryError = false;
		
		// Any failed filename check below clears this again, and at the end it is copied into
		// ui.forceSyncRequiredLogout.
		bool needToSync = false;
		
		string phpScriptURL = ui.generalqueryscript;
		
		var postForm = new WWWForm ();
		
		//--SELECT--
		string[] selectColumns = {"mostrecentdbUserUpload"};
		string selectString = System.String.Empty;
		
		// Joins selectColumns with commas and no trailing comma; with the single column here the
		// result is just "mostrecentdbUserUpload". The same string is also sent as selectcolumns,
		// so adding a column changes both fields together.
		for (int i = 0; i < selectColumns.Length; i++) {
			if (i == selectColumns.Length - 1) {
				selectString += selectColumns [i];
			} else {
				selectString = selectString + selectColumns [i] + ",";
			}
		}
		
		string query = "SELECT " + selectString + " FROM teams WHERE coachid = " + ui.userCoachID.ToString () + ";";
		
		postForm.AddField ("query", query);
		// The hash is built from the exact query text, so any edit to query after this line would
		// no longer match the hash that is sent.
		postForm.AddField ("saltedhashedquery", Md5Sum (query + _LIVE_GAME_SALT)); //pass a saltedhashedquery so that this is the only query accepted by the live database
		postForm.AddField ("selectcolumns", selectString);
		
		WWW getresults = new WWW (phpScriptURL, postForm);
		
		// Suspends only this coroutine until the WWW request finishes; other frames keep running
		// meanwhile.
		yield return getresults; //this means wait for results here, but not entire game is frozen (if we used WaitForSeconds or, WaitUntil, we'd freeze the whole thing instead of just waiting for results here)
		
		//interpret results
		ArrayList liveResult = new ArrayList ();
		
		
		// On a transport error the body is printed and generaliseQueryError is set, which later
		// skips the filename checks and leaves forceSyncRequiredLogout false.
		if (getresults.error != null) { //some error
			print (getresults.text);
			generaliseQueryError = true;
		} else {
			string returnedstring = getresults.text; //can treat teh output from the php script as a regular string
			
			// Without the marker nothing is parsed and liveResult stays empty.
			if (returnedstring.Contains (";;;")) { //if the result actually came from our php script (just as an extra check)
				print (returnedstring);
				
				string[] stringSeparators = new string[] {";;;"};
				// Example: the reply "\nGameDB_12-3-2-5-7-900;;;##totresults##;;;1" splits into
				// three pieces: the file name, the marker and the row count "1".
				var split = returnedstring.Split (stringSeparators, System.StringSplitOptions.None);//split the dataPieces apart from eachother
				
				
				// The first pass counts data pieces before the "##totresults##" marker and reads
				// the row count from the piece after it; with no marker totRows stays 1 and every
				// piece counts as data. In the example totalPiecesOfData is 1 and totRows is 1.
				int totRows = 1;
				int totalPiecesOfData = 0;
				for (int i = 0; i < split.Length; i++) {
					if (split [i] != "##totresults##") {
						totalPiecesOfData++;
					} else {
						totRows = System.Convert.ToInt32 (split [i + 1]);
						break;//break out of for loop
					}
				}
				
				
				// Integer division gives pieces per row, 1 / 1 = 1 in the example; a row count of
				// 0 leaves it at 1 so there is no division by zero.
				int dataPiecesPerRow = 1;
				if (totRows > 0) {
					dataPiecesPerRow = totalPiecesOfData / totRows;
				}
				
				print ("dataPiecesPerRow " + dataPiecesPerRow.ToString ());
				
				int currRowIndex = 0;
				int dataAssignedThisRow = 0;
				ArrayList currRow = new ArrayList ();
				
				// The second pass deals pieces into rows of dataPiecesPerRow, closing a row each
				// time the count is reached and stopping at the marker; a partly filled last row
				// is never added to liveResult.
				for (int i = 0; i < split.Length; i++) {
					if (i == 0) {
						// Only the first piece is cleaned; later pieces are kept exactly as
						// returned.
						split [i] = split [i].Replace ("\n", System.String.Empty);//for some reason, the " character always added \n" before the start of a string, remove that here
					}
					
					if (split [i] != "##totresults##") {
						currRow.Add (split [i]);
						dataAssignedThisRow++;
					
						if (dataAssignedThisRow >= dataPiecesPerRow) {
							dataAssignedThisRow = 0;
							
							liveResult.Add (currRow);
							currRow = new ArrayList ();
							currRowIndex++;
						}
					
					} else {
						break;
					}
				}
			}
		}
		
		// Forces a collection and waits one frame before the comparison, so the rest of the check
		// runs on a later frame.
		System.GC.Collect();
		yield return null;
		
		// Only the first column of the first row is read; with no rows mostrecentdbUserUpload
		// stays empty and no sync is asked for.
		if (generaliseQueryError == false && liveResult.Count > 0) {
			ArrayList thisrow = new ArrayList ();
			thisrow = (ArrayList)liveResult [0];
			
			mostrecentdbUserUpload = thisrow [0].ToString ();
		}
		
		if (generaliseQueryError == false) {
			// A sync is wanted when the server name is non-empty and differs in any way from the
			// local one; the names are not ordered, only compared.
			if (mostrecentdbUserUpload != ui.localmostrecentdbUserUpload && mostrecentdbUserUpload != System.String.Empty) { 
				needToSync = true;
				print ("Need to sync ");
				print ("mostrecentdbUserUpload " + mostrecentdbUserUpload);
				print ("ui.localmostrecentdbUserUpload " + ui.localmostrecentdbUserUpload);
			}
		
		
			// Each field starts at -1, so a part that fails to parse leaves that value in place
			// for the checks below.
			int filegameid = -1;
			int fileteamid = -1;
			int fileseasonnum = -1;
			int fileroundnum = -1;
			int filecoachid = -1;
			int filetimesinceepoch = -1;		
		
		
		
			System.GC.Collect();
			yield return null;
		
		
		
			if (needToSync == true) {
				//parse the filename
				string tempfilename = mostrecentdbUserUpload;
				// Example: "GameDB_12-3-2-5-7-900" loses its prefix to "12-3-2-5-7-900" and splits
				// on "-" into six parts, giving game 12, team 3, season 2, round 5, coach 7 and
				// time 900.
				tempfilename = tempfilename.Replace ("GameDB_", System.String.Empty);
				
				string[] stringSeparators = new string[] {"-"};
				var split = tempfilename.Split (stringSeparators, System.StringSplitOptions.None);//split the dataPieces apart from eachother
				// A name with any other number of dash-separated parts is rejected before parsing,
				// so all six fields stay -1.
				if (split.Length != 6) {
					needToSync = false;
				} else {
					// Each field is parsed in its own try, so one bad part does not stop the rest
					// from being read; any failure still clears needToSync.
					try {
						filegameid = System.Convert.ToInt32 (split [0]);
					} catch {
						needToSync = false;
					}
				
					try {
						fileteamid = System.Convert.ToInt32 (split [1]);
					} catch {
						needToSync = false;
					}
					try {
						fileseasonnum = System.Convert.ToInt32 (split [2]);
					} catch {
						needToSync = false;
					}
					try {
						fileroundnum = System.Convert.ToInt32 (split [3]);
					} catch {
						needToSync = false;
					}
					try {
						filecoachid = System.Convert.ToInt32 (split [4]);
					} catch {
						needToSync = false;
					}
					try {
						filetimesinceepoch = System.Convert.ToInt32 (split [5]);
					} catch {
						needToSync = false;
					}
				
				
				}
			
				if (filegameid == -1 && fileteamid == -1 && fileseasonnum == -1 && fileroundnum == -1 && filecoachid == -1 && filetimesinceepoch == -1) { //all were toggled to -1 becuase file incorrect, don't update
					needToSync = false;
				}
			
				// In the example the file names coach 7, so a user whose ui.userCoachID is not 7
				// is never asked to sync.
				if (filecoachid != ui.userCoachID) {
					needToSync = false; //don't update coaches games that they're not a coach of
				}
			
				
			
				// Season and round must both equal the current ones; in the example, season 2
				// round 5 passes only while ui.currSeasonNum is 2 and ui.currRoundNum is 5.
				if (fileseasonnum != ui.currSeasonNum || fileroundnum != ui.currRoundNum) { //don't update a game from a previous season
					needToSync = false;
				}
			
				print ("fileseasonnum " + fileseasonnum);
				print ("ui.currSeasonNum " + ui.currSeasonNum);
				print ("fileroundnum " + fileroundnum);
				print ("ui.currSeasonNum " + ui.currRoundNum);
			
				if (needToSync) {
					print ("need to sync");
				} else {
					print ("don't need to sync");
				}
			}
		}
		
		// The flag is written on every run, so an earlier true is cleared when a later check finds
		// no sync needed or the request fails.
		if (needToSync == true && generaliseQueryError == false) {
			ui.forceSyncRequiredLogout = true;
		} else {
			ui.forceSyncRequiredLogout = false;
		}
		
	}
	
	
	
	/// <summary>
	/// Reads currseas_playoffseasons for one team from the first column of the first row, and
	/// returns 0 when there is no row or the value is empty.
	/// </summary>
	int getTeamCurrSeasonPlaoffSeasons (int teamID)
	{
		string query = "SELECT currseas_playoffseasons FROM teams WHERE teamid = " + teamID.ToString () + ";";
		
		ArrayList queryResult = new ArrayList ();
		queryResult = ui.db.BasicQueryReturnArrayList (query);
		
		int toReturn = 0;
		if (queryResult.Count > 0) {
			ArrayList thisRow = new ArrayList ();
			thisRow = (ArrayList)queryResult [0];
			if (thisRow [0].ToString () != System.String.Empty) {
				toReturn = System.Convert.ToInt32 (thisRow [0].ToString ());
			}
		}
		return toReturn;
	}
	
	/// <summary>
	/// Starts a WebClient download of fileurl to the given path and returns at once. The completion
	/// handler is attached before the download starts, so the outcome is always seen, and a new
	/// client is made on each call.
	/// </summary>
	void DownloadGRMliveMatchOfTheWeekDBFile (string fileurl, string downloadToPathAndFileName)
	{
		System.Net.WebClient client = new System.Net.WebClient ();
		var uri = new System.Uri (fileurl);
		client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler (DownloadGRMliveMatchOfTheWeekDBFileCompleted);
		client.DownloadFileAsync (uri, downloadToPathAndFileName);
	}
	
	/// <summary>
	/// Sets ui.GRMliveDBDownloadStatusString to "Success" when the download finished without error,
	/// and to "Error" with the error printed otherwise; this string is the only completion signal
	/// this code gives.
	/// </summary>
	void DownloadGRMliveMatchOfTheWeekDBFileCompleted (object sender, System.ComponentModel.AsyncCompletedEventArgs e)
	{
		if (e.Error == null) {
			print ("file downloaded successfully");
			try {
				ui.GRMliveDBDownloadStatusString = "Success";
			} catch {
				ui.GRMliveDBDownloadStatusString = "Error";
			}
		} else {
			print ("file NOT downloaded successfully" + e.Error);
			ui.GRMliveDBDownloadStatusString = "Error";
		}
	}
	
	/// <summary>
	/// Same flow as the match-of-the-week download but with its own handler. Both handlers write
	/// the same status string, so the value shows whichever download finished last.
	/// </summary>
	void DownloadGRMliveUserDBFileForSyncing (string fileurl, string downloadToPathAndFileName)
	{
		System.Net.WebClient client = new System.Net.WebClient ();
		var uri = new System.Uri (fileurl);
		client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler (DownloadGRMliveUserDBFileCompletedForSyncing);
		client.DownloadFileAsync (uri, downloadToPathAndFileName);
	}

	/// <summary>
	/// Reports the user database download outcome as "Success" or "Error" in
	/// ui.GRMliveDBDownloadStatusString.
	/// </summary>
	void DownloadGRMliveUserDBFileCompletedForSyncing (object sender, System.ComponentModel.AsyncCompletedEventArgs e)
	{
		if (e.Error == null) {
			print ("file downloaded successfully");
			try {
				ui.GRMliveDBDownloadStatusString = "Success";
			} catch {
				ui.GRMliveDBDownloadStatusString = "Error";
			}
		} else {
			print ("file NOT downloaded successfully" + e.Error);
			ui.GRMliveDBDownloadStatusString = "Error";
		}
	}
	 
	/// <summary>
	/// Returns studentid from the first row of franchisedetials, or an empty string when there is
	/// no row or the value is empty.
	/// </summary>
	string getStudentID ()
	{
		string query = "SELECT studentid FROM franchisedetials;";
		
		ArrayList queryResult = new ArrayList ();
		queryResult = ui.db.BasicQueryReturnArrayList (query);
		
		string toReturn = System.String.Empty;
		if (queryResult.Count > 0) {
			ArrayList thisRow = new ArrayList ();
			thisRow = (ArrayList)queryResult [0];
			if (thisRow [0].ToString () != System.String.Empty) {
				toReturn = thisRow [0].ToString ();
			}
		}
		return toReturn;
	}
	
	/// <summary>
	/// Same lookup as getStudentID but for the studentidhash column, with the same empty-string
	/// fallback.
	/// </summary>
	string getStudentIDHash ()
	{
		string query = "SELECT studentidhash FROM franchisedetials;";
		
		ArrayList queryResult = new ArrayList ();
		queryResult = ui.db.BasicQueryReturnArrayList (query);
		
		string toReturn = System.String.Empty;
		
		if (queryResult.Count > 0) {
			ArrayList thisRow = new ArrayList ();
			thisRow = (ArrayList)queryResult [0];
			if (thisRow [0].ToString () != System.String.Empty) {
				toReturn = thisRow [0].ToString ();
			}
		}
		
		return toReturn;
	}
	
	/// <summary>
	/// Returns the team's leagueID, or -1 when no row or an empty value is found, so -1 means
	/// unknown to the caller.
	/// </summary>
	int getTeamLeagueID (int teamID)
	{
		string query = "SELECT leagueID FROM teams WHERE teamid = " + teamID.ToString () + ";";
			
		ArrayList queryResult = new ArrayList ();
		queryResult = ui.db.BasicQueryReturnArrayList (query);
			
		int toReturn = -1;
		if (queryResult.Count > 0) {
			ArrayList thisRow = new ArrayList ();
			thisRow = (ArrayList)queryResult [0];
			if (thisRow [0].ToString () != System.String.Empty) {
				toReturn = System.Convert.ToInt32 (thisRow [0].ToString ());
			}
		}
		return toReturn;
	}
	
	/// <summary>
	/// Same pattern as getTeamLeagueID for conferenceID, again with -1 when nothing is found.
	/// </summary>
	int getTeamConferenceID (int teamID)
	{
		string query = "SELECT conferenceID FROM teams WHERE teamid = " + teamID.ToString () + ";";
			
		ArrayList queryResult = new ArrayList ();
		queryResult = ui.db.BasicQueryReturnArrayList (query);
			
		int toReturn = -1;
		if (queryResult.Count > 0) {
			ArrayList thisRow = new ArrayList ();
			thisRow = (ArrayList)queryResult [0];
			if (thisRow [0].ToString () != System.String.Empty) {
				toReturn = System.Convert.ToInt32 (thisRow [0].ToString ());
			}
		}
		return toReturn;
	}
		
			
	/// <summary>
	/// Same pattern for divisionID, returning -1 on no row or an empty value.
	/// </summary>
	int getTeamDivisionID (int teamID)
	{
		string query = "SELECT divisionID FROM teams WHERE teamid = " + teamID.ToString () + ";";
				
		ArrayList queryResult = new ArrayList ();
		queryResult = ui.db.BasicQueryReturnArrayList (query);
				
		int toReturn = -1;
		if (queryResult.Count > 0) {
			ArrayList thisRow = new ArrayList ();
			thisRow = (ArrayList)queryResult [0];
			if (thisRow [0].ToString () != System.String.Empty) {
				toReturn = System.Convert.ToInt32 (thisRow [0].ToString ());
			}
		}
		return toReturn;
	}
	
	/// <summary>
	/// Makes a value fit inside a single-quoted SQL text literal by doubling each single quote, so
	/// O'Neil becomes O''Neil; null becomes an empty string, so the quotes still enclose valid
	/// text.
	/// </summary>
	static string escapeCoachSqlText (string value)
	{
		if (value == null) {
			return System.String.Empty;
		}
		return value.Replace ("'", "''");
	}
					
					
	/// <summary>
	/// Builds a coaches row for one coach with every statistic at zero and inserts it into the
	/// local database through ui.db.
	/// </summary>
	void insertCoachIntoGRMLiveLocalDB (int coachid, string firstname, string surname, string country, int isusercoach, string username)
	{
		// The 220 names are six identity columns, then three groups of 70 statistics prefixed
		// currseas, alltime and international in the same order, then username and three
		// grandtitles columns. valueArray is matched by position, so adding or moving a name
		// shifts every index after it.
		string[] columnNames = {
			"coachid",
			"firstname",
			"surname",
			"country",
			"age",
			"isusercoach",
			"currseas_played",
			"currseas_playoffseasons",
			"currseas_titles",
			"currseas_wins",
			"currseas_losses",
			"currseas_draws",
			"currseas_score",
			"currseas_timeinpossession",
			"currseas_timeinownhalf",
			"currseas_percentpossession",
			"currseas_percentterritory",
			"currseas_redzonetime",
			"currseas_attackingrucks",
			"currseas_mauls",
			"currseas_maulmeters",
			"currseas_tackles",
			"currseas_missedtackles",
			"currseas_tries",
			"currseas_passes",
			"currseas_genplaykicks",
			"currseas_pengoalattempts",
			"currseas_dropgoalattempts",
			"currseas_convattempts",
			"currseas_pengoalsuccess",
			"currseas_dropgoalsuccess",
			"currseas_convsuccess",
			"currseas_offloads",
			"currseas_turnovers",
			"currseas_carries",
			"currseas_tacklesbreaks",
			"currseas_runningmeters",
			"currseas_hitups",
			"currseas_hitupmeters",
			"currseas_penaltiesholdingon",
			"currseas_penaltiesoffside",
			"currseas_penaltiesdangeroustackle",
			"currseas_penaltiesnotrollingaway",
			"currseas_penaltiesmisconduct",
			"currseas_penaltiesobstruction",
			"currseas_penaltieshandsinruck",
			"currseas_totpenalties",
			"currseas_yellowcards",
			"currseas_redcards",
			"currseas_linebreaks",
			"currseas_handlingerrors",
			"currseas_marks",
			"currseas_lineoutthrows",
			"currseas_lineoutthrowsnotstraight",
			"currseas_lineoutswon",
			"currseas_scrumfeeds",
			"currseas_scrumswon",
			"currseas_substitutions",
			"currseas_forwardpasses",
			"currseas_injuries",
			"currseas_lineoutwonagainstthrow",
			"currseas_totmin",
			"currseas_defendersbeaten",
			"currseas_passeshittarget",
			"currseas_interceptsthrown",
			"currseas_firsttoruck",
			"currseas_lineoutjumps",
			"currseas_lineoutcleantakes",
			"currseas_lineouthandlingerr",
			"currseas_scrumpenalties",
			"currseas_lineoutjumpdef",
			"currseas_lineoutcleantakesdef",
			"currseas_lineouthandlingerrdef",
			"currseas_scrumpenaltiesdef",
			"currseas_lineoutthrowhitjumper",
			"currseas_scoreagainst",
			"alltime_played",
			"alltime_playoffseasons",
			"alltime_titles",
			"alltime_wins",
			"alltime_losses",
			"alltime_draws",
			"alltime_score",
			"alltime_timeinpossession",
			"alltime_timeinownhalf",
			"alltime_percentpossession",
			"alltime_percentterritory",
			"alltime_redzonetime",
			"alltime_attackingrucks",
			"alltime_mauls",
			"alltime_maulmeters",
			"alltime_tackles",
			"alltime_missedtackles",
			"alltime_tries",
			"alltime_passes",
			"alltime_genplaykicks",
			"alltime_pengoalattempts",
			"alltime_dropgoalattempts",
			"alltime_convattempts",
			"alltime_pengoalsuccess",
			"alltime_dropgoalsuccess",
			"alltime_convsuccess",
			"alltime_offloads",
			"alltime_turnovers",
			"alltime_carries",
			"alltime_tacklesbreaks",
			"alltime_runningmeters",
			"alltime_hitups",
			"alltime_hitupmeters",
			"alltime_penaltiesholdingon",
			"alltime_penaltiesoffside",
			"alltime_penaltiesdangeroustackle",
			"alltime_penaltiesnotrollingaway",
			"alltime_penaltiesmisconduct",
			"alltime_penaltiesobstruction",
			"alltime_penaltieshandsinruck",
			"alltime_totpenalties",
			"alltime_yellowcards",
			"alltime_redcards",
			"alltime_linebreaks",
			"alltime_handlingerrors",
			"alltime_marks",
			"alltime_lineoutthrows",
			"alltime_lineoutthrowsnotstraight",
			"alltime_lineoutswon",
			"alltime_scrumfeeds",
			"alltime_scrumswon",
			"alltime_substitutions",
			"alltime_forwardpasses",
			"alltime_injuries",
			"alltime_lineoutwonagainstthrow",
			"alltime_totmin",
			"alltime_defendersbeaten",
			"alltime_passeshittarget",
			"alltime_interceptsthrown",
			"alltime_firsttoruck",
			"alltime_lineoutjumps",
			"alltime_lineoutcleantakes",
			"alltime_lineouthandlingerr",
			"alltime_scrumpenalties",
			"alltime_lineoutjumpdef",
			"alltime_lineoutcleantakesdef",
			"alltime_lineouthandlingerrdef",
			"alltime_scrumpenaltiesdef",
			"alltime_lineoutthrowhitjumper",
			"alltime_scoreagainst",
			"international_played",
			"international_playoffseasons",
			"international_titles",
			"international_wins",
			"international_losses",
			"international_draws",
			"international_score",
			"international_timeinpossession",
			"international_timeinownhalf",
			"international_percentpossession",
			"international_percentterritory",
			"international_redzonetime",
			"international_attackingrucks",
			"international_mauls",
			"international_maulmeters",
			"international_tackles",
			"international_missedtackles",
			"international_tries",
			"international_passes",
			"international_genplaykicks",
			"international_pengoalattempts",
			"international_dropgoalattempts",
			"international_convattempts",
			"international_pengoalsuccess",
			"international_dropgoalsuccess",
			"international_convsuccess",
			"international_offloads",
			"international_turnovers",
			"international_carries",
			"international_tacklesbreaks",
			"international_runningmeters",
			"international_hitups",
			"international_hitupmeters",
			"international_penaltiesholdingon",
			"international_penaltiesoffside",
			"international_penaltiesdangeroustackle",
			"international_penaltiesnotrollingaway",
			"international_penaltiesmisconduct",
			"international_penaltiesobstruction",
			"international_penaltieshandsinruck",
			"international_totpenalties",
			"international_yellowcards",
			"international_redcards",
			"international_linebreaks",
			"international_handlingerrors",
			"international_marks",
			"international_lineoutthrows",
			"international_lineoutthrowsnotstraight",
			"international_lineoutswon",
			"international_scrumfeeds",
			"international_scrumswon",
			"international_substitutions",
			"international_forwardpasses",
			"international_injuries",
			"international_lineoutwonagainstthrow",
			"international_totmin",
			"international_defendersbeaten",
			"international_passeshittarget",
			"international_interceptsthrown",
			"international_firsttoruck",
			"international_lineoutjumps",
			"international_lineoutcleantakes",
			"international_lineouthandlingerr",
			"international_scrumpenalties",
			"international_lineoutjumpdef",
			"international_lineoutcleantakesdef",
			"international_lineouthandlingerrdef",
			"international_scrumpenaltiesdef",
			"international_lineoutthrowhitjumper",
			"international_scoreagainst",
			"username",
			"currseas_grandtitles",
			"alltime_grandtitles",
			"international_grandtitles"
		};
			
		// Sized from columnNames so both arrays have the same length; any index left unassigned
		// would stay null.
		string[] valueArray = new string[columnNames.Length];
			
		valueArray [0] = coachid.ToString ();
		// Text columns are escaped and wrapped in single quotes, while numeric columns are written
		// bare.
		valueArray [1] = "'" + escapeCoachSqlText (firstname) + "'";
		valueArray [2] = "'" + escapeCoachSqlText (surname) + "'";
		valueArray [3] = "'" + escapeCoachSqlText (country) + "'";
		// Every coach inserted here starts at age 35.
		valueArray [4] = "35";
		valueArray [5] = isusercoach.ToString ();
		// Indices 6 to 215 hold the 210 statistics of the three groups, all starting at zero.
		valueArray [6] = "0";
		valueArray [7] = "0";
		valueArray [8] = "0";
		valueArray [9] = "0";
		valueArray [10] = "0";
		valueArray [11] = "0";
		valueArray [12] = "0";
		valueArray [13] = "0";
		valueArray [14] = "0";
		valueArray [15] = "0";
		valueArray [16] = "0";
		valueArray [17] = "0";
		valueArray [18] = "0";
		valueArray [19] = "0";
		valueArray [20] = "0";
		valueArray [21] = "0";
		valueArray [22] = "0";
		valueArray [23] = "0";
		valueArray [24] = "0";
		valueArray [25] = "0";
		valueArray [26] = "0";
		valueArray [27] = "0";
		valueArray [28] = "0";
		valueArray [29] = "0";
		valueArray [30] = "0";
		valueArray [31] = "0";
		valueArray [32] = "0";
		valueArray [33] = "0";
		valueArray [34] = "0";
		valueArray [35] = "0";
		valueArray [36] = "0";
		valueArray [37] = "0";
		valueArray [38] = "0";
		valueArray [39] = "0";
		valueArray [40] = "0";
		valueArray [41] = "0";
		valueArray [42] = "0";
		valueArray [43] = "0";
		valueArray [44] = "0";
		valueArray [45] = "0";
		valueArray [46] = "0";
		valueArray [47] = "0";
		valueArray [48] = "0";
		valueArray [49] = "0";
		valueArray [50] = "0";
		valueArray [51] = "0";
		valueArray [52] = "0";
		valueArray [53] = "0";
		valueArray [54] = "0";
		valueArray [55] = "0";
		valueArray [56] = "0";
		valueArray [57] = "0";
		valueArray [58] = "0";
		valueArray [59] = "0";
		valueArray [60] = "0";
		valueArray [61] = "0";
		valueArray [62] = "0";
		valueArray [63] = "0";
		valueArray [64] = "0";
		valueArray [65] = "0";
		valueArray [66] = "0";
		valueArray [67] = "0";
		valueArray [68] = "0";
		valueArray [69] = "0";
		valueArray [70] = "0";
		valueArray [71] = "0";
		valueArray [72] = "0";
		valueArray [73] = "0";
		valueArray [74] = "0";
		valueArray [75] = "0";
		valueArray [76] = "0";
		valueArray [77] = "0";
		valueArray [78] = "0";
		valueArray [79] = "0";
		valueArray [80] = "0";
		valueArray [81] = "0";
		valueArray [82] = "0";
		valueArray [83] = "0";
		valueArray [84] = "0";
		valueArray [85] = "0";
		valueArray [86] = "0";
		valueArray [87] = "0";
		valueArray [88] = "0";
		valueArray [89] = "0";
		valueArray [90] = "0";
		valueArray [91] = "0";
		valueArray [92] = "0";
		valueArray [93] = "0";
		valueArray [94] = "0";
		valueArray [95] = "0";
		valueArray [96] = "0";
		valueArray [97] = "0";
		valueArray [98] = "0";
		valueArray [99] = "0";
		valueArray [100] = "0";
		valueArray [101] = "0";
		valueArray [102] = "0";
		valueArray [103] = "0";
		valueArray [104] = "0";
		valueArray [105] = "0";
		valueArray [106] = "0";
		valueArray [107] = "0";
		valueArray [108] = "0";
		valueArray [109] = "0";
		valueArray [110] = "0";
		valueArray [111] = "0";
		valueArray [112] = "0";
		valueArray [113] = "0";
		valueArray [114] = "0";
		valueArray [115] = "0";
		valueArray [116] = "0";
		valueArray [117] = "0";
		valueArray [118] = "0";
		valueArray [119] = "0";
		valueArray [120] = "0";
		valueArray [121] = "0";
		valueArray [122] = "0";
		valueArray [123] = "0";
		valueArray [124] = "0";
		valueArray [125] = "0";
		valueArray [126] = "0";
		valueArray [127] = "0";
		valueArray [128] = "0";
		valueArray [129] = "0";
		valueArray [130] = "0";
		valueArray [131] = "0";
		valueArray [132] = "0";
		valueArray [133] = "0";
		valueArray [134] = "0";
		valueArray [135] = "0";
		valueArray [136] = "0";
		valueArray [137] = "0";
		valueArray [138] = "0";
		valueArray [139] = "0";
		valueArray [140] = "0";
		valueArray [141] = "0";
		valueArray [142] = "0";
		valueArray [143] = "0";
		valueArray [144] = "0";
		valueArray [145] = "0";
		valueArray [146] = "0";
		valueArray [147] = "0";
		valueArray [148] = "0";
		valueArray [149] = "0";
		valueArray [150] = "0";
		valueArray [151] = "0";
		valueArray [152] = "0";
		valueArray [153] = "0";
		valueArray [154] = "0";
		valueArray [155] = "0";
		valueArray [156] = "0";
		valueArray [157] = "0";
		valueArray [158] = "0";
		valueArray [159] = "0";
		valueArray [160] = "0";
		valueArray [161] = "0";
		valueArray [162] = "0";
		valueArray [163] = "0";
		valueArray [164] = "0";
		valueArray [165] = "0";
		valueArray [166] = "0";
		valueArray [167] = "0";
		valueArray [168] = "0";
		valueArray [169] = "0";
		valueArray [170] = "0";
		valueArray [171] = "0";
		valueArray [172] = "0";
		valueArray [173] = "0";
		valueArray [174] = "0";
		valueArray [175] = "0";
		valueArray [176] = "0";
		valueArray [177] = "0";
		valueArray [178] = "0";
		valueArray [179] = "0";
		valueArray [180] = "0";
		valueArray [181] = "0";
		valueArray [182] = "0";
		valueArray [183] = "0";
		valueArray [184] = "0";
		valueArray [185] = "0";
		valueArray [186] = "0";
		valueArray [187] = "0";
		valueArray [188] = "0";
		valueArray [189] = "0";
		valueArray [190] = "0";
		valueArray [191] = "0";
		valueArray [192] = "0";
		valueArray [193] = "0";
		valueArray [194] = "0";
		valueArray [195] = "0";
		valueArray [196] = "0";
		valueArray [197] = "0";
		valueArray [198] = "0";
		valueArray [199] = "0";
		valueArray [200] = "0";
		valueArray [201] = "0";
		valueArray [202] = "0";
		valueArray [203] = "0";
		valueArray [204] = "0";
		valueArray [205] = "0";
		valueArray [206] = "0";
		valueArray [207] = "0";
		valueArray [208] = "0";
		valueArray [209] = "0";
		valueArray [210] = "0";
		valueArray [211] = "0";
		valueArray [212] = "0";
		valueArray [213] = "0";
		valueArray [214] = "0";
		valueArray [215] = "0";
		// Index 216 is username, the first column after the three statistic groups (6 + 3 × 70 =
		// 216).
		valueArray [216] = "'" + escapeCoachSqlText (username) + "'";
		// Indices 217 to 219 are the currseas, alltime and international grandtitles counters, all
		// starting at zero.
		valueArray [217] = "0";
		valueArray [218] = "0";
		valueArray [219] = "0";
			
		// Columns and values go to the coaches table as two parallel arrays.
		ui.db.InsertIntoSpecific ("coaches", columnNames, valueArray);


	}

}

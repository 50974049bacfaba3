/*
 * Prepares one friendly match between two team database files and reads user-team details from a
 * database file given by its path. setToBeSimmedFriendlyData stores both paths and runs
 * makeGameCompatable on each file. It then writes one matchschedule row into the home file and
 * fills the one-element toBeSimmed arrays with the match id and both sides' squad, strategy and
 * catch-up strategy numbers, plus each side's logo file. It moves the shared ui.db connection back
 * and forth between the two files through the two small set…DB helpers, so each query runs against
 * whichever file was opened last. The …FromSpecifiedDB readers each open their own dbAccess and
 * leave ui.db alone; most find the user team through the coach flagged isusercoach = 1 and fall
 * back to fixed defaults when the file or a row is missing.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Net.Sockets;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Ionic.Zip;
using System.IO;

public partial class uiMainLoop : MonoBehaviour {

//--------------------------------------------------------------------------------------------------------------
//------------------------------------------------- NEW FUNCS --------------------------------------------------

	void setCurrGameAndDBAsFriendlyHomeTeamDB() {
		// Both friendly helpers set the same imported folder as the current game path; only the
		// database file they open differs.
		ui.currGamePath = ui.custDataPath + "friendly/imported/";
		// Closing first releases the previous connection before ui.db is replaced; the empty catch
		// swallows any failure, including a null ui.db on first use, so switching files never
		// throws at this step.
		try{ ui.db.CloseDB();}catch{}
		ui.db = new dbAccess();
		// Opens the path stored by setToBeSimmedFriendlyData, so that method must have set the
		// field first or this opens whatever path the field held before.
		ui.db.OpenDB(ui.friendly_hometeamDBpathAndName);
	}
	/// <summary>
	/// Away-side twin of the helper above; after it runs, every ui.db query reads the away team
	/// file until the home helper is called again.
	/// </summary>
	void setCurrGameAndDBAsFriendlyAwayTeamDB() {
		ui.currGamePath = ui.custDataPath + "friendly/imported/";
		try{ ui.db.CloseDB();}catch{}
		ui.db = new dbAccess();
		ui.db.OpenDB(ui.friendly_awayteamDBpathAndName);
	}
	
	/// <summary>
	/// Order matters here. The paths are stored first because the switching helpers read them, and
	/// both files are made compatible before any query. The match row is inserted into the home
	/// file before its id is read back, and each per-team setting is read from its own file. On
	/// return, ui.db is left open on the away file and currGamePath points at the imported friendly
	/// folder.
	/// </summary>
	void setToBeSimmedFriendlyData(string hometeamDBpathAndName, string awayteamDBpathAndName) {
		
		ui.friendly_hometeamDBpathAndName = hometeamDBpathAndName;
		ui.friendly_awayteamDBpathAndName = awayteamDBpathAndName;
		
		try{ ui.db.CloseDB();}catch{}
		ui.db = new dbAccess();
		// Each file is opened in turn on the shared connection so that makeGameCompatable, which
		// is called with no arguments and relies on ui.db, works on that file; the away file is
		// still open when this block ends.
		ui.db.OpenDB(hometeamDBpathAndName);
		makeGameCompatable(); //make sure this is compat
		
		try{ ui.db.CloseDB();}catch{}
		ui.db = new dbAccess();
		ui.db.OpenDB(awayteamDBpathAndName);
		makeGameCompatable(); //make sure this is compat
		
		// Exactly one match is queued, so every toBeSimmed array is sized 1 and only index 0 is
		// filled below.
		int howMany = 1;
		ui.toBeSimmedMatchIDs = new int[howMany];
		ui.toBeSimmedFull3D = new bool[howMany];
		ui.toBeSimmedIsUserGame = new bool[howMany];
		ui.toBeSimmedSquadNumHT = new int[howMany];
		ui.toBeSimmedSquadNumAT = new int[howMany];
		ui.toBeSimmedStratNumHT = new int[howMany];
		ui.toBeSimmedStratNumAT = new int[howMany];
		ui.toBeSimmedStratNumCatchupHT = new int[howMany];
		ui.toBeSimmedStratNumCatchupAT = new int[howMany];
		ui.toBeSimmedJerseyNumHT = new int[howMany];
		ui.toBeSimmedJerseyNumAT = new int[howMany];
		
		//insertIntoSpecific
		string table = "matchschedule";
		string[] fieldsArr =
		{"matchID","leagueID","hometeamID","awayteamID","matchtype","seasonnum","roundnum","played","resultsvisible","viewing",
		"fullsim","dataimported"

		,"hometeam_score","hometeam_timeinpossession","hometeam_timeinownhalf","hometeam_percentpossession","hometeam_percentterritory","hometeam_redzonetime"
		,"hometeam_attackingrucks","hometeam_mauls","hometeam_maulmeters","hometeam_tackles","hometeam_missedtackles","hometeam_tries","hometeam_passes",
		"hometeam_genplaykicks","hometeam_pengoalattempts","hometeam_dropgoalattempts","hometeam_convattempts",
		"hometeam_pengoalsuccess","hometeam_dropgoalsuccess","hometeam_convsuccess",
		"hometeam_offloads","hometeam_turnovers","hometeam_carries","hometeam_tacklesbreaks","hometeam_runningmeters",
		"hometeam_hitups","hometeam_hitupmeters",
		"hometeam_penaltiesholdingon","hometeam_penaltiesoffside","hometeam_penaltiesdangeroustackle","hometeam_penaltiesnotrollingaway","hometeam_penaltiesmisconduct","hometeam_penaltiesobstruction","hometeam_penaltieshandsinruck","hometeam_totpenalties",
		"hometeam_yellowcards","hometeam_redcards",
		"hometeam_linebreaks","hometeam_handlingerrors","hometeam_marks",
		"hometeam_lineoutthrows","hometeam_lineoutthrowsnotstraight","hometeam_lineoutswon","hometeam_scrumfeeds","hometeam_scrumswon",
		"hometeam_substitutions","hometeam_forwardpasses","hometeam_injuries","hometeam_lineoutwonagainstthrow","hometeam_totmin","hometeam_defendersbeaten",
		"hometeam_passeshittarget","hometeam_interceptsthrown","hometeam_firsttoruck",
		"hometeam_lineoutjumps","hometeam_lineoutcleantakes","hometeam_lineouthandlingerr","hometeam_scrumpenalties",
		"hometeam_lineoutjumpdef","hometeam_lineoutcleantakesdef","hometeam_lineouthandlingerrdef","hometeam_scrumpenaltiesdef",
		"hometeam_lineoutthrowhitjumper","hometeam_coachid"

		,"awayteam_score","awayteam_timeinpossession","awayteam_timeinownhalf","awayteam_percentpossession","awayteam_percentterritory","awayteam_redzonetime"
		,"awayteam_attackingrucks","awayteam_mauls","awayteam_maulmeters","awayteam_tackles","awayteam_missedtackles","awayteam_tries","awayteam_passes",
		"awayteam_genplaykicks","awayteam_pengoalattempts","awayteam_dropgoalattempts","awayteam_convattempts",
		"awayteam_pengoalsuccess","awayteam_dropgoalsuccess","awayteam_convsuccess",
		"awayteam_offloads","awayteam_turnovers","awayteam_carries","awayteam_tacklesbreaks","awayteam_runningmeters",
		"awayteam_hitups","awayteam_hitupmeters",
		"awayteam_penaltiesholdingon","awayteam_penaltiesoffside","awayteam_penaltiesdangeroustackle","awayteam_penaltiesnotrollingaway","awayteam_penaltiesmisconduct","awayteam_penaltiesobstruction","awayteam_penaltieshandsinruck","awayteam_totpenalties",
		"awayteam_yellowcards","awayteam_redcards",
		"awayteam_linebreaks","awayteam_handlingerrors","awayteam_marks",
		"awayteam_lineoutthrows","awayteam_lineoutthrowsnotstraight","awayteam_lineoutswon","awayteam_scrumfeeds","awayteam_scrumswon",
		"awayteam_substitutions","awayteam_forwardpasses","awayteam_injuries","awayteam_lineoutwonagainstthrow","awayteam_totmin","awayteam_defendersbeaten",
		"awayteam_passeshittarget","awayteam_interceptsthrown","awayteam_firsttoruck",
		"awayteam_lineoutjumps","awayteam_lineoutcleantakes","awayteam_lineouthandlingerr","awayteam_scrumpenalties",
		"awayteam_lineoutjumpdef","awayteam_lineoutcleantakesdef","awayteam_lineouthandlingerrdef","awayteam_scrumpenaltiesdef",
		"awayteam_lineoutthrowhitjumper","awayteam_coachid",

		"senttoglobaldb", "crowdnumbers", "groundcapacity", "winnerifdrawid", "halflength"
		};
		// Values line up with fieldsArr by position, so valuesArr[i] is written to column
		// fieldsArr[i]; adding or removing a field means shifting every later index by hand.
		string[] valuesArr = new string[fieldsArr.Length];
		// Both counters are 1, so seasonnum and roundnum are both written as 1 whichever counter
		// feeds which column.
		int intSS = 1;
		int intRR = 1;
		// These lookups open each file on a separate dbAccess and return 0 when no user team is
		// found, in which case the match row refers to team id 0.
		int userTeamID = getUserTeamIDFromSpecifiedDB (hometeamDBpathAndName);
		int userTeamAwayTeamID = getUserTeamIDFromSpecifiedDB (awayteamDBpathAndName);

		// The league comes only from the home file; a missing file or row leaves that method's
		// default of 1.
		int uTeamLeagueId = getUserTeamLeagueIDFromSpecifiedDB(hometeamDBpathAndName);

		// matchID is sent as the text NULL rather than a number; the id used for the simulation is
		// read back after the insert from the highest matchID in the table.
		valuesArr[0] = "NULL";
		valuesArr[1] = uTeamLeagueId.ToString();
		valuesArr[2] = userTeamID.ToString();
		valuesArr[3] = userTeamAwayTeamID.ToString();
		valuesArr[4] = "0";//matchtype
		valuesArr[5] = intRR.ToString();//seasonnum
		valuesArr[6] = intSS.ToString();//roundnum
		valuesArr[7] = "0";//played
		valuesArr[8] = "0";//resultsvisible
		valuesArr[9] = "0";//viewing

		// fullsim is set to 1 here, in step with toBeSimmedFull3D[0] = true further down.
		valuesArr[10] = "1";//fullsim

		valuesArr[11] = "0";//dataimported

		// Every home and away statistic from here to index 139 starts at zero, since the match has
		// not been played yet.
		valuesArr[12] = "0";//,"hometeam_score"
		valuesArr[13] = "0";//,"hometeam_timeinpossession"
		valuesArr[14] = "0";//,"hometeam_timeinownhalf"
		valuesArr[15] = "0";//,"hometeam_percentpossession"
		valuesArr[16] = "0";//,"hometeam_percentterritory"
		valuesArr[17] = "0";//,"hometeam_redzonetime"
		valuesArr[18] = "0";//,"hometeam_attackingrucks"
		valuesArr[19] = "0";//,"hometeam_mauls"
		valuesArr[20] = "0";//,"hometeam_maulmeters"
		valuesArr[21] = "0";//,"hometeam_tackles"
		valuesArr[22] = "0";//,"hometeam_missedtackles"
		valuesArr[23] = "0";//,"hometeam_tries"
		valuesArr[24] = "0";//,"hometeam_passes"
		valuesArr[25] = "0";//,"hometeam_genplaykicks"
		valuesArr[26] = "0";//,"hometeam_pengoalattempts"
		valuesArr[27] = "0";//,"hometeam_dropgoalattempts"
		valuesArr[28] = "0";//,"hometeam_convattempts"
		valuesArr[29] = "0";//,"hometeam_pengoalsuccess"
		valuesArr[30] = "0";//,"hometeam_dropgoalsuccess"
		valuesArr[31] = "0";//,"hometeam_convsuccess"
		valuesArr[32] = "0";//,"hometeam_offloads"
		valuesArr[33] = "0";//,"hometeam_turnovers"
		valuesArr[34] = "0";//,"hometeam_carries"
		valuesArr[35] = "0";//,"hometeam_tacklesbreaks"
		valuesArr[36] = "0";//,"hometeam_runningmeters"
		valuesArr[37] = "0";//,"hometeam_hitups"
		valuesArr[38] = "0";//,"hometeam_hitupmeters"
		valuesArr[39] = "0";//,"hometeam_penaltiesholdingon"
		valuesArr[40] = "0";//,"hometeam_penaltiesoffside"
		valuesArr[41] = "0";//,"hometeam_penaltiesdangeroustackle"
		valuesArr[42] = "0";//,"hometeam_penaltiesnotrollingaway"
		valuesArr[43] = "0";//,"hometeam_penaltiesmisconduct"
		valuesArr[44] = "0";//,"hometeam_penaltiesobstruction"
		valuesArr[45] = "0";//,"hometeam_penaltieshandsinruck"
		valuesArr[46] = "0";//,"hometeam_totpenalties"
		valuesArr[47] = "0";//,"hometeam_yellowcards"
		valuesArr[48] = "0";//,"hometeam_redcards"
		valuesArr[49] = "0";//,"hometeam_linebreaks"
		valuesArr[50] = "0";//,"hometeam_handlingerrors"
		valuesArr[51] = "0";//,"hometeam_marks"
		valuesArr[52] = "0";//,"hometeam_lineoutthrows"
		valuesArr[53] = "0";//,"hometeam_lineoutthrowsnotstraight"
		valuesArr[54] = "0";//,"hometeam_lineoutswon"
		valuesArr[55] = "0";//,"hometeam_scrumfeeds"
		valuesArr[56] = "0";//,"hometeam_scrumswon"
		valuesArr[57] = "0";//,"hometeam_substitutions"
		valuesArr[58] = "0";//,"hometeam_forwardpasses"
		valuesArr[59] = "0";//,"hometeam_injuries"
		valuesArr[60] = "0";//,"hometeam_lineoutwonagainstthrow"
		valuesArr[61] = "0";//,"hometeam_totmin"
		valuesArr[62] = "0";//,"hometeam_defendersbeaten"
		valuesArr[63] = "0";//,"hometeam_passeshittarget"
		valuesArr[64] = "0";//,"hometeam_interceptsthrown"
		valuesArr[65] = "0";//,"hometeam_firsttoruck"
		valuesArr[66] = "0";//,"hometeam_lineoutjumps"
		valuesArr[67] = "0";//,"hometeam_lineoutcleantakes"
		valuesArr[68] = "0";//,"hometeam_lineouthandlingerr"
		valuesArr[69] = "0";//,"hometeam_scrumpenalties"
		valuesArr[70] = "0";//,"hometeam_lineoutjumpdef"
		valuesArr[71] = "0";//,"hometeam_lineoutcleantakesdef"
		valuesArr[72] = "0";//,"hometeam_lineouthandlingerrdef"
		valuesArr[73] = "0";//,"hometeam_scrumpenaltiesdef"
		valuesArr[74] = "0";//,"hometeam_lineoutthrowhitjumper"
		valuesArr[75] = "0";//,"hometeam_coachid"

		valuesArr[76] = "0";//,"awayteam_score"
		valuesArr[77] = "0";//,"awayteam_timeinpossession"
		valuesArr[78] = "0";//,"awayteam_timeinownhalf"
		valuesArr[79] = "0";//,"awayteam_percentpossession"
		valuesArr[80] = "0";//,"awayteam_percentterritory"
		valuesArr[81] = "0";//,"awayteam_redzonetime"
		valuesArr[82] = "0";//,"awayteam_attackingrucks"
		valuesArr[83] = "0";//,"awayteam_mauls"
		valuesArr[84] = "0";//,"awayteam_maulmeters"
		valuesArr[85] = "0";//,"awayteam_tackles"
		valuesArr[86] = "0";//,"awayteam_missedtackles"
		valuesArr[87] = "0";//,"awayteam_tries"
		valuesArr[88] = "0";//,"awayteam_passes"
		valuesArr[89] = "0";//,"awayteam_genplaykicks"
		valuesArr[90] = "0";//,"awayteam_pengoalattempts"
		valuesArr[91] = "0";//,"awayteam_dropgoalattempts"
		valuesArr[92] = "0";//,"awayteam_convattempts"
		valuesArr[93] = "0";//,"awayteam_pengoalsuccess"
		valuesArr[94] = "0";//,"awayteam_dropgoalsuccess"
		valuesArr[95] = "0";//,"awayteam_convsuccess"
		valuesArr[96] = "0";//,"awayteam_offloads"
		valuesArr[97] = "0";//,"awayteam_turnovers"
		valuesArr[98] = "0";//,"awayteam_carries"
		valuesArr[99] = "0";//,"awayteam_tacklesbreaks"
		valuesArr[100] = "0";//,"awayteam_runningmeters"
		valuesArr[101] = "0";//,"awayteam_hitups"
		valuesArr[102] = "0";//,"awayteam_hitupmeters"
		valuesArr[103] = "0";//,"awayteam_penaltiesholdingon"
		valuesArr[104] = "0";//,"awayteam_penaltiesoffside"
		valuesArr[105] = "0";//,"awayteam_penaltiesdangeroustackle"
		valuesArr[106] = "0";//,"awayteam_penaltiesnotrollingaway"
		valuesArr[107] = "0";//,"awayteam_penaltiesmisconduct"
		valuesArr[108] = "0";//,"awayteam_penaltiesobstruction"
		valuesArr[109] = "0";//,"awayteam_penaltieshandsinruck"
		valuesArr[110] = "0";//,"awayteam_totpenalties"
		valuesArr[111] = "0";//,"awayteam_yellowcards"
		valuesArr[112] = "0";//,"awayteam_redcards"
		valuesArr[113] = "0";//,"awayteam_linebreaks"
		valuesArr[114] = "0";//,"awayteam_handlingerrors"
		valuesArr[115] = "0";//,"awayteam_marks"
		valuesArr[116] = "0";//,"awayteam_lineoutthrows"
		valuesArr[117] = "0";//,"awayteam_lineoutthrowsnotstraight"
		valuesArr[118] = "0";//,"awayteam_lineoutswon"
		valuesArr[119] = "0";//,"awayteam_scrumfeeds"
		valuesArr[120] = "0";//,"awayteam_scrumswon"
		valuesArr[121] = "0";//,"awayteam_substitutions"
		valuesArr[122] = "0";//,"awayteam_forwardpasses"
		valuesArr[123] = "0";//,"awayteam_injuries"
		valuesArr[124] = "0";//,"awayteam_lineoutwonagainstthrow"
		valuesArr[125] = "0";//,"awayteam_totmin"
		valuesArr[126] = "0";//,"awayteam_defendersbeaten"
		valuesArr[127] = "0";//,"awayteam_passeshittarget"
		valuesArr[128] = "0";//,"awayteam_interceptsthrown"
		valuesArr[129] = "0";//,"awayteam_firsttoruck"
		valuesArr[130] = "0";//,"awayteam_lineoutjumps"
		valuesArr[131] = "0";//,"awayteam_lineoutcleantakes"
		valuesArr[132] = "0";//,"awayteam_lineouthandlingerr"
		valuesArr[133] = "0";//,"awayteam_scrumpenalties"
		valuesArr[134] = "0";//,"awayteam_lineoutjumpdef"
		valuesArr[135] = "0";//,"awayteam_lineoutcleantakesdef"
		valuesArr[136] = "0";//,"awayteam_lineouthandlingerrdef"
		valuesArr[137] = "0";//,"awayteam_scrumpenaltiesdef"
		valuesArr[138] = "0";//,"awayteam_lineoutthrowhitjumper"
		valuesArr[139] = "0";//,"awayteam_coachid"

		valuesArr[140] = "0";//,"senttoglobaldb"
		// Crowd and ground capacity are fixed figures for every friendly: 10000 out of 20000.
		valuesArr[141] = "10000"; //"crowdnumbers"
		valuesArr[142] = "20000"; //"groundcapacity"
		valuesArr[143] = "0";//winnerifdrawid
		
		// Half length is the only match setting taken from shared UI state rather than a constant.
		valuesArr[144] = ui.friendly_halflength.ToString();//halflength
		
		// The row must go into the home file, so ui.db is switched back from the away file left
		// open by the compatibility step.
		setCurrGameAndDBAsFriendlyHomeTeamDB();
		ui.db.InsertIntoSpecific(table, fieldsArr, valuesArr);
		
		// The same fixed value is written into franchisedetials.gameid and passed to
		// createUniqueMatchFileString below, so a change here reaches both.
		int tempGid = -12345;
		// The UPDATE has no WHERE clause, so it sets gameid on every row of franchisedetials in
		// the home file.
		string setGameIDSQL = "UPDATE franchisedetials SET gameid = " + tempGid.ToString() + ";";
		ArrayList setGameIDReturnedAL = new ArrayList();
		setGameIDReturnedAL = ui.db.BasicQueryReturnArrayList(setGameIDSQL);
		
		// These are the index 0 defaults kept when a query below finds no row: match 1, squad 1,
		// strategies 1, and jersey number 1 for home and 2 for away.
		ui.toBeSimmedMatchIDs[0] = 1;
		ui.toBeSimmedFull3D[0] = true;
		ui.toBeSimmedIsUserGame[0] = true;
		ui.toBeSimmedSquadNumHT[0] = 1;
		ui.toBeSimmedSquadNumAT[0] = 1;
		ui.toBeSimmedStratNumHT[0] = 1;
		ui.toBeSimmedStratNumAT[0] = 1;
		ui.toBeSimmedStratNumCatchupHT[0] = 1;
		ui.toBeSimmedStratNumCatchupAT[0] = 1;
		ui.toBeSimmedJerseyNumHT[0] = 1;
		ui.toBeSimmedJerseyNumAT[0] = 2;
		
		//GameDB
		string getLastAddedMatchIDSQL = "SELECT matchID FROM matchschedule ORDER BY matchID DESC LIMIT 1;";
		ArrayList matchIDsReturnedAL = new ArrayList();
		// Sorting by matchID descending with LIMIT 1 returns the single highest id. If the new row
		// holds the highest id, for example 10 beside existing rows 4 and 9, toBeSimmedMatchIDs[0]
		// becomes 10.
		matchIDsReturnedAL = ui.db.BasicQueryReturnArrayList(getLastAddedMatchIDSQL);
		// With no rows returned, the default match id of 1 set above stays in place.
		if (matchIDsReturnedAL.Count > 0) {
			ArrayList matchRowAL = new ArrayList();
			matchRowAL = (ArrayList) matchIDsReturnedAL[0];
			//we are jsut getting the last and only matchid in thsi section, dont care about the rest
			ui.toBeSimmedMatchIDs[0] = System.Convert.ToInt32 ( matchRowAL[0].ToString() );
		}
		
		//delete all game files if any currenty hang around by that name
		string matchFileString = createUniqueMatchFileString(tempGid, ui.toBeSimmedMatchIDs[0], false);
		// The name is built from tempGid and the match id just read back; it is used to clear any
		// leftover "engine" output files for this match before the new simulation runs.
		deleteAllOutputFilesThisMatch(matchFileString, "engine");
		
		//GameDB
		string hometeamSQL = "SELECT selected_squad_num FROM teams WHERE teamid = " + userTeamID.ToString();
		ArrayList hometeamRowsReturnedAL = new ArrayList();
		// ui.db is still on the home file here, so the home team's selected squad is read with the
		// home user team id.
		hometeamRowsReturnedAL = ui.db.BasicQueryReturnArrayList(hometeamSQL);
		if (hometeamRowsReturnedAL.Count > 0) {
			ArrayList hometeamRowAL = new ArrayList();
			hometeamRowAL = (ArrayList) hometeamRowsReturnedAL[0];
			//we are jsut getting the last and only value in thsi section, dont care about the rest
			ui.toBeSimmedSquadNumHT[0] = System.Convert.ToInt32 ( hometeamRowAL[0].ToString() );
		}
		
		//GameFriendlyAwayDB
		setCurrGameAndDBAsFriendlyAwayTeamDB();
		// Each setting is read as a pair, home file then away file, with ui.db reopened at each
		// switch because both files hold a teams table and each team id is looked up only in its
		// own file. Despite the hometeam variable names, this query reads the away team.
		hometeamSQL = "SELECT selected_squad_num FROM teams WHERE teamid = " + userTeamAwayTeamID.ToString();
		hometeamRowsReturnedAL = new ArrayList();
		hometeamRowsReturnedAL = ui.db.BasicQueryReturnArrayList(hometeamSQL);
		if (hometeamRowsReturnedAL.Count > 0) {
			ArrayList hometeamRowAL = new ArrayList();
			hometeamRowAL = (ArrayList) hometeamRowsReturnedAL[0];
			//we are jsut getting the last and only value in thsi section, dont care about the rest
			ui.toBeSimmedSquadNumAT[0] = System.Convert.ToInt32 ( hometeamRowAL[0].ToString() );
		}
		
		//GameDB
		setCurrGameAndDBAsFriendlyHomeTeamDB();
		// Home strategy number; if no row matches, the default of 1 stays.
		hometeamSQL = "SELECT selected_strat_num FROM teams WHERE teamid = " + userTeamID.ToString();
		hometeamRowsReturnedAL = new ArrayList();
		hometeamRowsReturnedAL = ui.db.BasicQueryReturnArrayList(hometeamSQL);
		if (hometeamRowsReturnedAL.Count > 0) {
			ArrayList hometeamRowAL = new ArrayList();
			hometeamRowAL = (ArrayList) hometeamRowsReturnedAL[0];
			//we are jsut getting the last and only value in thsi section, dont care about the rest
			ui.toBeSimmedStratNumHT[0] = System.Convert.ToInt32 ( hometeamRowAL[0].ToString() );
		}
		
		//GameFriendlyAwayDB
		setCurrGameAndDBAsFriendlyAwayTeamDB();
		// Away strategy number, read from the away file with the away user team id.
		hometeamSQL = "SELECT selected_strat_num FROM teams WHERE teamid = " + userTeamAwayTeamID.ToString();
		hometeamRowsReturnedAL = new ArrayList();
		hometeamRowsReturnedAL = ui.db.BasicQueryReturnArrayList(hometeamSQL);
		if (hometeamRowsReturnedAL.Count > 0) {
			ArrayList hometeamRowAL = new ArrayList();
			hometeamRowAL = (ArrayList) hometeamRowsReturnedAL[0];
			//we are jsut getting the last and only value in thsi section, dont care about the rest
			ui.toBeSimmedStratNumAT[0] = System.Convert.ToInt32 ( hometeamRowAL[0].ToString() );
		}
		
		//GameDB
		setCurrGameAndDBAsFriendlyHomeTeamDB();
		// Catch-up strategy for the home side, read after switching back to the home file.
		hometeamSQL = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = " + userTeamID.ToString();
		hometeamRowsReturnedAL = new ArrayList();
		hometeamRowsReturnedAL = ui.db.BasicQueryReturnArrayList(hometeamSQL);
		if (hometeamRowsReturnedAL.Count > 0) {
			ArrayList hometeamRowAL = new ArrayList();
			hometeamRowAL = (ArrayList) hometeamRowsReturnedAL[0];
			//we are jsut getting the last and only value in thsi section, dont care about the rest
			ui.toBeSimmedStratNumCatchupHT[0] = System.Convert.ToInt32 ( hometeamRowAL[0].ToString() );
		}
		
		//GameFriendlyAwayDB
		setCurrGameAndDBAsFriendlyAwayTeamDB();
		// Catch-up strategy for the away side, with the same fallback of 1.
		hometeamSQL = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = " + userTeamAwayTeamID.ToString();
		hometeamRowsReturnedAL = new ArrayList();
		hometeamRowsReturnedAL = ui.db.BasicQueryReturnArrayList(hometeamSQL);
		if (hometeamRowsReturnedAL.Count > 0) {
			ArrayList hometeamRowAL = new ArrayList();
			hometeamRowAL = (ArrayList) hometeamRowsReturnedAL[0];
			//we are jsut getting the last and only value in thsi section, dont care about the rest
			ui.toBeSimmedStratNumCatchupAT[0] = System.Convert.ToInt32 ( hometeamRowAL[0].ToString() );
		}
		
		//GameDB
		setCurrGameAndDBAsFriendlyHomeTeamDB();
		// getTeamLogoFile is called only with a team id, so each call is made right after the
		// matching file is opened on ui.db; the second call leaves the away file as the open
		// connection.
		ui.friendly_homeTeamLogoFile = getTeamLogoFile(userTeamID);
		setCurrGameAndDBAsFriendlyAwayTeamDB();
		ui.friendly_awayTeamLogoFile = getTeamLogoFile(userTeamAwayTeamID);
	}

//------------------------------------------------------------------------------------------------------------------------
//--------------------------------------------- GET TEAM INFO ------------------------------------------------------------

	int getUserTeamIDFromSpecifiedDB (string DBpathAndName) {
		// Returns 0 when the file is absent, when no coach has isusercoach = 1, or when that coach
		// has no team.
		int retInt = 0;
		
		if (File.Exists(DBpathAndName)) {
			// Uses its own dbAccess rather than ui.db, so calling this does not disturb the shared
			// connection.
			dbAccess myDB = new dbAccess();
			myDB.OpenDB (DBpathAndName);
			
		string sql;
		ArrayList rowsReturnedAL;
		ArrayList rowAL;
		
		// -1 marks "not found", so a stored id of -1 would be treated the same as a missing row.
		int coachid = -1;
		int teamid = -1;
		
		// The user team is found in two steps: the first flagged user coach, then the first team
		// whose coachid matches. For example, if coach 5 is flagged and team 12 has coachid 5, the
		// result is 12.
		sql = "SELECT coachid FROM coaches WHERE isusercoach = 1 LIMIT 1;";
		rowsReturnedAL = new ArrayList();
		rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
		if (rowsReturnedAL.Count > 0) {
			rowAL = new ArrayList();
			rowAL = (ArrayList) rowsReturnedAL[0];
			// Convert.ToInt32 throws on a non-numeric stored value, and nothing in this method
			// catches it.
			coachid = Convert.ToInt32(rowAL[0].ToString());
		}

		if (coachid != -1) {
			sql = "SELECT teamid FROM teams WHERE coachid = " + coachid.ToString() + " LIMIT 1;";
			rowsReturnedAL = new ArrayList();
			rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
			if (rowsReturnedAL.Count > 0) {
				rowAL = new ArrayList();
				rowAL = (ArrayList) rowsReturnedAL[0];
				teamid = Convert.ToInt32(rowAL[0].ToString());
			}
		}

		if (teamid != -1) {
			retInt = teamid;
		}
		// Closing happens only on the branch where the file existed and was opened.
		myDB.CloseDB();
		myDB = null;
		
	}
		
		return retInt;
	}
	
	/// <summary>
	/// Same coach-then-team lookup, followed by a read of that team's leagueID; the default is 1
	/// rather than 0, so a missing file or user team yields league 1.
	/// </summary>
	int getUserTeamLeagueIDFromSpecifiedDB (string DBpathAndName) {
		int retInt = 1;
		
		if (File.Exists(DBpathAndName)) {
			dbAccess myDB = new dbAccess();
			myDB.OpenDB (DBpathAndName);
			
			string sql;
			ArrayList rowsReturnedAL;
			ArrayList rowAL;
		
			int coachid = -1;
			int teamid = -1;
		
			sql = "SELECT coachid FROM coaches WHERE isusercoach = 1 LIMIT 1;";
			rowsReturnedAL = new ArrayList();
			rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
			if (rowsReturnedAL.Count > 0) {
				rowAL = new ArrayList();
				rowAL = (ArrayList) rowsReturnedAL[0];
				coachid = Convert.ToInt32(rowAL[0].ToString());
			}

			if (coachid != -1) {
				sql = "SELECT teamid FROM teams WHERE coachid = " + coachid.ToString() + " LIMIT 1;";
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					teamid = Convert.ToInt32(rowAL[0].ToString());
				}
			}

			if (teamid != -1) {
				// The third query fetches leagueID for the found team; with no row, the default of
				// 1 is kept.
				sql = "SELECT leagueID FROM teams WHERE teamid = " + teamid.ToString();
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					retInt = Convert.ToInt32(rowAL[0].ToString());
				}
			}
			myDB.CloseDB();
			myDB = null;
		
		}
		
		return retInt;
	}
	
	/// <summary>
	/// Same lookup, returning the user team's team_logo_file text, or an empty string when any step
	/// finds nothing.
	/// </summary>
	string getUserTeamLogoStringFromSpecifiedDB (string DBpathAndName) {
		string retString = "";
		
		if (File.Exists(DBpathAndName)) {
			dbAccess myDB = new dbAccess();
			myDB.OpenDB (DBpathAndName);
			
			string sql;
			ArrayList rowsReturnedAL;
			ArrayList rowAL;
		
			int coachid = -1;
			int teamid = -1;
		
			sql = "SELECT coachid FROM coaches WHERE isusercoach = 1 LIMIT 1;";
			rowsReturnedAL = new ArrayList();
			rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
			if (rowsReturnedAL.Count > 0) {
				rowAL = new ArrayList();
				rowAL = (ArrayList) rowsReturnedAL[0];
				coachid = Convert.ToInt32(rowAL[0].ToString());
			}

			if (coachid != -1) {
				sql = "SELECT teamid FROM teams WHERE coachid = " + coachid.ToString() + " LIMIT 1;";
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					teamid = Convert.ToInt32(rowAL[0].ToString());
				}
			}

			if (teamid != -1) {
				sql = "SELECT team_logo_file FROM teams WHERE teamid = " + teamid.ToString() ;
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					// The stored value is returned as text through ToString, with no check of its
					// form.
					retString = rowAL[0].ToString();
				}
			}
			myDB.CloseDB();
			myDB = null;
		
		}
		
		return retString;
	}	


	/// <summary>
	/// Returns the league, conference and division names in slots 0, 1 and 2, each left empty when
	/// not found.
	/// </summary>
	string[] getUserTeamLeagueConfAndDivNamesFromSpecifiedDB(string DBpathAndName) {
		// The ids default to 1 and the name queries run whenever a team is found, so a missing
		// leagueID, conferenceID or divisionID row falls back to id 1 in the later name lookups.
		int retLeagueInt = 1;
		int retConfInt = 1;
		int retDivInt = 1;
		string[] retStringArr = new string[3];
		retStringArr[0] = "";
		retStringArr[1] = "";
		retStringArr[2] = "";
		
		if (File.Exists(DBpathAndName)) {
			dbAccess myDB = new dbAccess();
			myDB.OpenDB (DBpathAndName);
			
			string sql;
			ArrayList rowsReturnedAL;
			ArrayList rowAL;
		
			int coachid = -1;
			int teamid = -1;
		
			sql = "SELECT coachid FROM coaches WHERE isusercoach = 1 LIMIT 1;";
			rowsReturnedAL = new ArrayList();
			rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
			if (rowsReturnedAL.Count > 0) {
				rowAL = new ArrayList();
				rowAL = (ArrayList) rowsReturnedAL[0];
				coachid = Convert.ToInt32(rowAL[0].ToString());
			}

			if (coachid != -1) {
				sql = "SELECT teamid FROM teams WHERE coachid = " + coachid.ToString() + " LIMIT 1;";
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					teamid = Convert.ToInt32(rowAL[0].ToString());
				}
			}

			// The three id queries are separate, and each one overwrites its default above only if
			// its row exists.
			if (teamid != -1) {
				sql = "SELECT leagueID FROM teams WHERE teamid = " + teamid.ToString();
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					retLeagueInt = Convert.ToInt32(rowAL[0].ToString());
				}
				
				sql = "SELECT conferenceID FROM teams WHERE teamid = " + teamid.ToString();
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					retConfInt = Convert.ToInt32(rowAL[0].ToString());
				}
				
				sql = "SELECT divisionID FROM teams WHERE teamid = " + teamid.ToString();
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					retDivInt = Convert.ToInt32(rowAL[0].ToString());
				}
				
				
				// Names are keyed by hierarchy: the league by leagueID, the conference by league
				// and conference, and the division by all three ids. For example, league 2,
				// conference 1 and division 3 look up divisionnames where leagueID = 2,
				// conferenceID = 1 and divisionID = 3.
				sql = "SELECT name FROM leaguedetials WHERE leagueID = " + retLeagueInt.ToString();
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					retStringArr[0] = rowAL[0].ToString();
				}
				
				sql = "SELECT name FROM conferencenames WHERE leagueID = " + retLeagueInt.ToString() + " AND conferenceID = " + retConfInt.ToString() + ";";
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					retStringArr[1] = rowAL[0].ToString();
				}
				
				sql = "SELECT name FROM divisionnames WHERE leagueID = " + retLeagueInt.ToString() + " AND conferenceID = " + retConfInt.ToString() + " AND divisionID = " + retDivInt.ToString() + ";";
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					retStringArr[2] = rowAL[0].ToString();
				}
				
			}
			myDB.CloseDB();
			myDB = null;
		
		}
		
		return retStringArr;
	}
	
	/// <summary>
	/// Both shared flags start false. Each is turned on only if its bundled default database exists
	/// and league 1 there has the expected compstructure value; a missing file or row leaves that
	/// flag false.
	/// </summary>
	void setRosterSharingPermissions() {
		ui.canShareEuroRosters = false;
		ui.canShareSouthernRosters = false;
		
		string defaultDBpath = ui.custDataPath + "initgames/default (Celtic League)/GameDB";
		if (File.Exists(defaultDBpath)) {
			dbAccess myDB = new dbAccess();
			myDB.OpenDB (defaultDBpath);
			
				string sql;
				ArrayList rowsReturnedAL;
				ArrayList rowAL;
				
				// compstructure is parsed as an integer, so a non-numeric value makes
				// Convert.ToInt32 throw out of this method.
				sql = "SELECT compstructure FROM leaguedetials WHERE leagueID = 1;";
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList (sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					if ( (System.Convert.ToInt32 ( rowAL[0].ToString() )) == 7 ) { //Eutope
						ui.canShareEuroRosters = true;
					}
				}

			myDB.CloseDB();
			myDB = null;
		}
		
		
		// Same test on the second default database, comparing against 8 instead of 7. The two
		// checks are independent, so both flags can end up true.
		string southern15DBpath = ui.custDataPath + "initgames/default (Southern 15)/GameDB";
		if (File.Exists(southern15DBpath)) {
			dbAccess myDB = new dbAccess();
			myDB.OpenDB (southern15DBpath);
			
				string sql;
				ArrayList rowsReturnedAL;
				ArrayList rowAL;
				
				sql = "SELECT compstructure FROM leaguedetials WHERE leagueID = 1;";
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList (sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					if ( (System.Convert.ToInt32 ( rowAL[0].ToString() )) == 8 ) {
						ui.canShareSouthernRosters = true;
					}
				}

			myDB.CloseDB();
			myDB = null;
		}
		
		
		// Logging only; both flags are already set by this point.
		if (ui.canShareEuroRosters) {
			Debug.Log("canShareEuroRosters is TRUE");
		} else {
			Debug.Log("canShareEuroRosters is FALSE");
		}
		
		if (ui.canShareSouthernRosters) {
			Debug.Log("canShareSouthernRosters is TRUE");
		} else {
			Debug.Log("canShareSouthernRosters is FALSE");
		}
		
	}
	

/// <summary>
/// Builds the user team's flag texture from flagstyle and three RGB colours in the given file.
/// Without the file or a user team, style 1 with all three colours white is used.
/// </summary>
Texture2D getUserTeamFlagFromSpecifiedDB(string DBpathAndName) {
		int flagStyleInt = 1;
		// Alpha starts at 1 and is never changed below, since only r, g and b are read from the
		// database.
		Color primcol = new Color( 1f, 1f, 1f, 1f);
		Color secCol = new Color( 1f, 1f, 1f, 1f);
		Color tertCol = new Color( 1f, 1f, 1f, 1f);
		
		// Passed unchanged as true to GenerateTeamFlag on every call.
		bool playerEditable = true;
		
		if (File.Exists(DBpathAndName)) {
			dbAccess myDB = new dbAccess();
			myDB.OpenDB (DBpathAndName);
			
			string sql;
			ArrayList rowsReturnedAL;
			ArrayList rowAL;
		
			int coachid = -1;
			int teamid = -1;
		
			sql = "SELECT coachid FROM coaches WHERE isusercoach = 1 LIMIT 1;";
			rowsReturnedAL = new ArrayList();
			rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
			if (rowsReturnedAL.Count > 0) {
				rowAL = new ArrayList();
				rowAL = (ArrayList) rowsReturnedAL[0];
				coachid = Convert.ToInt32(rowAL[0].ToString());
			}

			if (coachid != -1) {
				sql = "SELECT teamid FROM teams WHERE coachid = " + coachid.ToString() + " LIMIT 1;";
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					teamid = Convert.ToInt32(rowAL[0].ToString());
				}
			}

			if (teamid != -1) {
				// Columns come back in the order listed, so rowAL[0] is the style and rowAL[1] to
				// rowAL[9] are the primary, secondary and tertiary r, g and b in turn.
				sql = "SELECT flagstyle, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB FROM teams WHERE teamid = " + teamid.ToString();
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					flagStyleInt = Convert.ToInt32(rowAL[0].ToString());
					// Convert.ToSingle parses with the current culture, so the stored text must
					// parse under it; the channel values are used as stored, with no clamping in
					// this method.
					primcol.r = Convert.ToSingle(rowAL[1].ToString());
					primcol.g = Convert.ToSingle(rowAL[2].ToString());
					primcol.b = Convert.ToSingle(rowAL[3].ToString());
					secCol.r = Convert.ToSingle(rowAL[4].ToString());
					secCol.g = Convert.ToSingle(rowAL[5].ToString());
					secCol.b = Convert.ToSingle(rowAL[6].ToString());
					tertCol.r = Convert.ToSingle(rowAL[7].ToString());
					tertCol.g = Convert.ToSingle(rowAL[8].ToString());
					tertCol.b = Convert.ToSingle(rowAL[9].ToString());
				}
			}
			myDB.CloseDB();
			myDB = null;
		
		}
		
		int logoRes = 64;
		Texture2D flagTex = new Texture2D(logoRes, logoRes, TextureFormat.ARGB32, false);
		// The returned texture is the one GenerateTeamFlag builds from the style, the three
		// colours and playerEditable.
		flagTex = GenerateTeamFlag(flagStyleInt, primcol, secCol, tertCol, playerEditable);
		
	return flagTex;
	}
	
/// <summary>
/// Reads name, creators and description from friendlyteamdetials and keeps only the first row,
/// since the query has no filter; three empty strings are returned when the file or row is missing.
/// </summary>
string[] getNameCreatorAndDescripFromSpecifiedDB(string DBpathAndName) {
		string[] retStringArr = new string[3];
		retStringArr[0] = "";
		retStringArr[1] = "";
		retStringArr[2] = "";
		
		if (File.Exists(DBpathAndName)) {
			dbAccess myDB = new dbAccess();
			myDB.OpenDB (DBpathAndName);
			
			string sql;
			ArrayList rowsReturnedAL;
			ArrayList rowAL;
		
			sql = "SELECT name, creators, description FROM friendlyteamdetials;";
			retStringArr[0] = "";
			retStringArr[1] = "";
			retStringArr[2] = "";
			
			rowsReturnedAL = new ArrayList();
			rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
			if (rowsReturnedAL.Count > 0) {
				rowAL = new ArrayList();
				rowAL = (ArrayList) rowsReturnedAL[0];
				
				// Slots follow the SELECT order: 0 is name, 1 is creators and 2 is description.
				retStringArr[0] = rowAL[0].ToString();
				retStringArr[1] = rowAL[1].ToString();
				retStringArr[2] = rowAL[2].ToString();
				
			}
			myDB.CloseDB();
			myDB = null;
		
		}
		
		return retStringArr;
	}



/// <summary>
/// Same user-team lookup, returning the city followed by the team name with one space between. For
/// example, city "Port" and name "Lions" give "Port Lions", while an empty name gives just "Port".
/// </summary>
string getUserTeamCityAndNameFromSpecifiedDB (string DBpathAndName) {
		string retString = "";
		
		if (File.Exists(DBpathAndName)) {
			dbAccess myDB = new dbAccess();
			myDB.OpenDB (DBpathAndName);
			
			string sql;
			ArrayList rowsReturnedAL;
			ArrayList rowAL;
	
			int coachid = -1;
			int teamid = -1;
		
			sql = "SELECT coachid FROM coaches WHERE isusercoach = 1 LIMIT 1;";
			rowsReturnedAL = new ArrayList();
			rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
			if (rowsReturnedAL.Count > 0) {
				rowAL = new ArrayList();
				rowAL = (ArrayList) rowsReturnedAL[0];
				coachid = Convert.ToInt32(rowAL[0].ToString());
			}

			if (coachid != -1) {
				sql = "SELECT teamid FROM teams WHERE coachid = " + coachid.ToString() + " LIMIT 1;";
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					teamid = Convert.ToInt32(rowAL[0].ToString());
				}
			}

			if (teamid != -1) {
				sql = "SELECT teamcity, teamname FROM teams WHERE teamid = " + teamid.ToString() ;
				rowsReturnedAL = new ArrayList();
				rowsReturnedAL = myDB.BasicQueryReturnArrayList(sql);
				if (rowsReturnedAL.Count > 0) {
					rowAL = new ArrayList();
					rowAL = (ArrayList) rowsReturnedAL[0];
					retString = rowAL[0].ToString();
					// The space is added only when the name is non-empty, so a team with only a
					// city gets no trailing space.
					if ( rowAL[1].ToString() != "" ) {
						retString = retString + " " + rowAL[1].ToString();
					}
				}
			}
			myDB.CloseDB();
			myDB = null;
			
		}
		
		return retString;
	}	

}

/*
 * Builds the fixed training-team data in the database file at the given path. It creates a
 * trainingteams table and inserts four teams graded D, C, B and A. It then creates a
 * trainingplayers table and generates 30 players for each team, with target ratings that rise from
 * team to team. Next it reads each team's players back to compute the team's ratings and writes
 * them onto the team row. Last, it deletes any team, and its players, whose city is not 'Training
 * Team'. The order matters: team ids come from the database after insertion, players need those
 * ids, and the ratings need the stored players.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Globalization;
using System.Security.Cryptography;
using System.IO.Compression;
using UnityEngine.UI;
using Ionic.Zip;
using Random = UnityEngine.Random;

public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Everything runs through one dbAccess connection opened on pathAndName, and the method
	/// returns nothing. Its only result is what it leaves in the trainingteams and trainingplayers
	/// tables.
	/// </summary>
	void addTrainingTeamsToDB (string pathAndName) {//ADD TRAINING TEAMS TO FIXED DB
		string currTable;
		string[] headers;
		string[] headertypes;
		string indexstr;
		// Query results are read as an ArrayList of rows, where each row is itself an ArrayList of
		// column values; the casts below depend on that shape.
		System.Collections.ArrayList az;
		System.Collections.ArrayList temparraylist;
		int i;
		string[] values;
		int currteamIndex;
		int currplayerIndex;
		playerTable tempPlayerTable;
		// Team ids are kept as strings because they are concatenated straight into SQL text, and
		// they are parsed to int only when a player row needs them.
		string[] teamIDstring;


		// This one object is used for every CreateTable, insert, select, update and delete below.
		dbAccess dbaccessScript = new dbAccess ();//db access obj
		
		dbaccessScript.OpenDB (pathAndName);

		currTable = "trainingteams";
		// Positions in this array are the indexes used in values below, for example 14 is
		// init_funds, 30 is flagstyle, 33 to 41 are the three flag colours, and 60 to 71 are the
		// training, market and selection settings.
		headers = new string[] { "teamid", "teamcity", "teamname", "country", "leagueID", "conferenceID", "divisionID", "rd_rbn_wins", "rd_rbn_losses", "rd_rbn_draws", "rd_rbn_ptsfor", "rd_rbn_ptsagainst", "rd_rbn_bonuspts", "rd_rbn_comppts", "init_funds", "stad_level", "members_level", "training_level", "gym_level", "scouting_level", "academy_level", "medical_level", "marketing_level", "nutrition_level", "team_ovr", "forwards_ovr", "backs_ovr", "scrum_ovr", "lineout_ovr", "coachid", "flagstyle", "flagfromfile", "flagfile", "flagPrimR", "flagPrimG", "flagPrimB", "flagSecR", "flagSecG", "flagSecB", "flagTertR", "flagTertG", "flagTertB", "stad_alter_time_rem", "members_alter_time_rem", "training_alter_time_rem", "gym_alter_time_rem", "scouting_alter_time_rem", "academy_alter_time_rem", "medical_alter_time_rem", "marketing_alter_time_rem", "nutrition_alter_time_rem", "stad_alter_direction", "members_alter_direction", "training_alter_direction", "gym_alter_direction", "scouting_alter_direction", "academy_alter_direction", "medical_alter_direction", "marketing_alter_direction", "nutrition_alter_direction", "focustrainbalancethresh", "maxfocustrainers", "financialtarget", "defualtfinancialtarget", "transfermarketfactor", "freeagentmarketfactor", "draftmarketfactor", "selected_squad_num", "selected_strat_num", "selected_strat_num_catchup", "selected_strat_num_traingame", "selected_strat_num_catchup_traingame", "currseas_played", "currseas_playoffseasons", "currseas_titles", "currseas_wins", "currseas_losses", "currseas_draws", "currseas_score", "currseas_timeinpossession", "currseas_timeinownhalf", "currseas_percentpossession", "currseas_percentterritory", "currseas_redzonetime", "currseas_attackingrucks", "currseas_mauls", "currseas_maulmeters", "currseas_tackles", "currseas_missedtackles", "currseas_tries", "currseas_passes", "currseas_genplaykicks", "currseas_pengoalattempts", "currseas_dropgoalattempts", "currseas_convattempts", "currseas_pengoalsuccess", "currseas_dropgoalsuccess", "currseas_convsuccess", "currseas_offloads", "currseas_turnovers", "currseas_carries", "currseas_tacklesbreaks", "currseas_runningmeters", "currseas_hitups", "currseas_hitupmeters", "currseas_penaltiesholdingon", "currseas_penaltiesoffside", "currseas_penaltiesdangeroustackle", "currseas_penaltiesnotrollingaway", "currseas_penaltiesmisconduct", "currseas_penaltiesobstruction", "currseas_penaltieshandsinruck", "currseas_totpenalties", "currseas_yellowcards", "currseas_redcards", "currseas_linebreaks", "currseas_handlingerrors", "currseas_marks", "currseas_lineoutthrows", "currseas_lineoutthrowsnotstraight", "currseas_lineoutswon", "currseas_scrumfeeds", "currseas_scrumswon", "currseas_substitutions", "currseas_forwardpasses", "currseas_injuries", "currseas_lineoutwonagainstthrow", "currseas_totmin", "currseas_defendersbeaten", "currseas_passeshittarget", "currseas_interceptsthrown", "currseas_firsttoruck", "currseas_lineoutjumps", "currseas_lineoutcleantakes", "currseas_lineouthandlingerr", "currseas_scrumpenalties", "currseas_lineoutjumpdef", "currseas_lineoutcleantakesdef", "currseas_lineouthandlingerrdef", "currseas_scrumpenaltiesdef", "currseas_lineoutthrowhitjumper", "currseas_scoreagainst", "alltime_played", "alltime_playoffseasons", "alltime_titles", "alltime_wins", "alltime_losses", "alltime_draws", "alltime_score", "alltime_timeinpossession", "alltime_timeinownhalf", "alltime_percentpossession", "alltime_percentterritory", "alltime_redzonetime", "alltime_attackingrucks", "alltime_mauls", "alltime_maulmeters", "alltime_tackles", "alltime_missedtackles", "alltime_tries", "alltime_passes", "alltime_genplaykicks", "alltime_pengoalattempts", "alltime_dropgoalattempts", "alltime_convattempts", "alltime_pengoalsuccess", "alltime_dropgoalsuccess", "alltime_convsuccess", "alltime_offloads", "alltime_turnovers", "alltime_carries", "alltime_tacklesbreaks", "alltime_runningmeters", "alltime_hitups", "alltime_hitupmeters", "alltime_penaltiesholdingon", "alltime_penaltiesoffside", "alltime_penaltiesdangeroustackle", "alltime_penaltiesnotrollingaway", "alltime_penaltiesmisconduct", "alltime_penaltiesobstruction", "alltime_penaltieshandsinruck", "alltime_totpenalties", "alltime_yellowcards", "alltime_redcards", "alltime_linebreaks", "alltime_handlingerrors", "alltime_marks", "alltime_lineoutthrows", "alltime_lineoutthrowsnotstraight", "alltime_lineoutswon", "alltime_scrumfeeds", "alltime_scrumswon", "alltime_substitutions", "alltime_forwardpasses", "alltime_injuries", "alltime_lineoutwonagainstthrow", "alltime_totmin", "alltime_defendersbeaten", "alltime_passeshittarget", "alltime_interceptsthrown", "alltime_firsttoruck", "alltime_lineoutjumps", "alltime_lineoutcleantakes", "alltime_lineouthandlingerr", "alltime_scrumpenalties", "alltime_lineoutjumpdef", "alltime_lineoutcleantakesdef", "alltime_lineouthandlingerrdef", "alltime_scrumpenaltiesdef", "alltime_lineoutthrowhitjumper", "alltime_scoreagainst", "clubrecord_singlegame_P", "clubrecord_singlegame_MIN", "clubrecord_singlegame_CR", "clubrecord_singlegame_RM", "clubrecord_singlegame_DB", "clubrecord_singlegame_T", "clubrecord_singlegame_TM", "clubrecord_singlegame_TA", "clubrecord_singlegame_PO", "clubrecord_singlegame_PT", "clubrecord_singlegame_IT", "clubrecord_singlegame_FP", "clubrecord_singlegame_O", "clubrecord_singlegame_RJ", "clubrecord_singlegame_RJQ", "clubrecord_singlegame_TF", "clubrecord_singlegame_TC", "clubrecord_singlegame_PF", "clubrecord_singlegame_PC", "clubrecord_singlegame_HE", "clubrecord_singlegame_CS", "clubrecord_singlegame_CA", "clubrecord_singlegame_PS", "clubrecord_singlegame_PA", "clubrecord_singlegame_DG", "clubrecord_singlegame_TR", "clubrecord_singlegame_A", "clubrecord_singlegame_PTS", "clubrecord_singlegame_LJA", "clubrecord_singlegame_LJD", "clubrecord_singlegame_LTA", "clubrecord_singlegame_LTD", "clubrecord_singlegame_LCA", "clubrecord_singlegame_LCD", "clubrecord_singlegame_LHA", "clubrecord_singlegame_LHD", "clubrecord_singlegame_LTO", "clubrecord_singlegame_LT", "clubrecord_singlegame_NS", "clubrecord_singlegame_SPA", "clubrecord_singlegame_SPD", "clubrecord_singlegame_PR", "clubrecord_singlegame_DGA", "clubrecord_singlegame_PRraw", "clubrecord_singlegame_P_playerid", "clubrecord_singlegame_MIN_playerid", "clubrecord_singlegame_CR_playerid", "clubrecord_singlegame_RM_playerid", "clubrecord_singlegame_DB_playerid", "clubrecord_singlegame_T_playerid", "clubrecord_singlegame_TM_playerid", "clubrecord_singlegame_TA_playerid", "clubrecord_singlegame_PO_playerid", "clubrecord_singlegame_PT_playerid", "clubrecord_singlegame_IT_playerid", "clubrecord_singlegame_FP_playerid", "clubrecord_singlegame_O_playerid", "clubrecord_singlegame_RJ_playerid", "clubrecord_singlegame_RJQ_playerid", "clubrecord_singlegame_TF_playerid", "clubrecord_singlegame_TC_playerid", "clubrecord_singlegame_PF_playerid", "clubrecord_singlegame_PC_playerid", "clubrecord_singlegame_HE_playerid", "clubrecord_singlegame_CS_playerid", "clubrecord_singlegame_CA_playerid", "clubrecord_singlegame_PS_playerid", "clubrecord_singlegame_PA_playerid", "clubrecord_singlegame_DG_playerid", "clubrecord_singlegame_TR_playerid", "clubrecord_singlegame_A_playerid", "clubrecord_singlegame_PTS_playerid", "clubrecord_singlegame_LJA_playerid", "clubrecord_singlegame_LJD_playerid", "clubrecord_singlegame_LTA_playerid", "clubrecord_singlegame_LTD_playerid", "clubrecord_singlegame_LCA_playerid", "clubrecord_singlegame_LCD_playerid", "clubrecord_singlegame_LHA_playerid", "clubrecord_singlegame_LHD_playerid", "clubrecord_singlegame_LTO_playerid", "clubrecord_singlegame_LT_playerid", "clubrecord_singlegame_NS_playerid", "clubrecord_singlegame_SPA_playerid", "clubrecord_singlegame_SPD_playerid", "clubrecord_singlegame_PR_playerid", "clubrecord_singlegame_DGA_playerid", "clubrecord_singlegame_PRraw_playerid", "currseas_grandtitles", "alltime_grandtitles" };

		// Types are paired with headers by position. The first entry makes teamid an
		// autoincrementing primary key, which is why each row passes NULL for it and the ids are
		// queried back afterwards.
		headertypes = new string[] { "INTEGER PRIMARY KEY AUTOINCREMENT", "text", "text", "text", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "real", "int", "int", "int", "int", "int", "int", "int", "int", "int", "real", "real", "real", "real", "real", "int", "int", "int", "text", "real", "real", "real", "real", "real", "real", "real", "real", "real", "float", "float", "float", "float", "float", "float", "float", "float", "float", "int", "int", "int", "int", "int", "int", "int", "int", "int", "real", "int", "real", "real", "real", "real", "real", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "real", "int", "real", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int", "int" };

		// The table has to exist before the insert loop below; trainingplayers is created the same
		// way further down.
		dbaccessScript.CreateTable (currTable, headers, headertypes);
		
		// One array is reused for all four rows. Every pass reassigns indices 0 to 74 and zeroes
		// 75 to 301, so no value carries over from the previous row.
		values = new string[headers.Length];
		
		// Each pass first fills a base row, then the block matching i overrides the identity and
		// flag fields. i = 0, 1, 2, 3 gives the names D, C, B, A, in that insertion order.
		for (i = 0; i < 4; i++) { // 4 TRAINING TEAMS
			
			// Entries are SQL literals: text is wrapped in single quotes, numbers are bare, and
			// NULL lets the database assign the next teamid.
			values [0] = "NULL";
			
			// The base city and name are replaced in every pass, because i is always 0 to 3 and
			// each value has its own override block.
			values [1] = "'London'";
			
			values [2] = "'Wolves'";
			
			values [3] = "'France'";
			
			// leagueID 0, conferenceID 1 and divisionID 1 are written again with the same values
			// in each block below.
			values [4] = "0";
			
			values [5] = "1";
			
			values [6] = "1";
			
			// Round-robin wins, losses, draws, points and bonus points all start at zero.
			values [7] = "0";
			
			values [8] = "0";
			
			values [9] = "0";
			
			values [10] = "0";
			
			values [11] = "0";
			
			values [12] = "0";
			
			values [13] = "0";
			
			// Every team starts with the same funds.
			values [14] = "450000"; //14 INIT FUNDS
			
			// The nine facility levels at indices 15 to 23 all start at 1.
			values [15] = "1";
			
			values [16] = "1";
			
			values [17] = "1";
			
			values [18] = "1";
			
			values [19] = "1";
			
			values [20] = "1";
			
			values [21] = "1";
			
			values [22] = "1";
			
			values [23] = "1";
			
			// Team, forwards, backs, scrum and lineout ratings start as 50.0 placeholders. The
			// UPDATE further down overwrites them once players exist; a team whose player query
			// returns no rows keeps 50.0.
			values [24] = "50.0";
			
			values [25] = "50.0";
			
			values [26] = "50.0";
			
			values [27] = "50.0";
			
			values [28] = "50.0";
			
			// coachid 0; flagfromfile 0 and an empty quoted flagfile follow.
			values [29] = "0";
			
			values [30] = "1"; //30 FLAG STYLE
			
			values [31] = "0";
			
			values [32] = "''";
			
			// Nine random channels in the 0 to 1 range, formatted with the current culture. All
			// nine are replaced by fixed values in whichever i block runs, so these random values
			// never reach the insert.
			values [33] = Random.Range (0.0f, 1.0f).ToString (); //flag prim r
			
			values [34] = Random.Range (0.0f, 1.0f).ToString (); //flag prim g
			
			values [35] = Random.Range (0.0f, 1.0f).ToString (); //flag prim b
			
			values [36] = Random.Range (0.0f, 1.0f).ToString (); //flag sec r
			
			values [37] = Random.Range (0.0f, 1.0f).ToString (); //flag sec g
			
			values [38] = Random.Range (0.0f, 1.0f).ToString (); //flag sec b
			
			values [39] = Random.Range (0.0f, 1.0f).ToString (); //flag tert r
			
			values [40] = Random.Range (0.0f, 1.0f).ToString (); //flag tert g
			
			values [41] = Random.Range (0.0f, 1.0f).ToString (); //flag tert b
			
			// Indices 42 to 50 (alter_time_rem) and 51 to 59 (alter_direction) start at zero for
			// all nine facilities.
			values [42] = "0";
			
			values [43] = "0";
			
			values [44] = "0";
			
			values [45] = "0";
			
			values [46] = "0";
			
			values [47] = "0";
			
			values [48] = "0";
			
			values [49] = "0";
			
			values [50] = "0";
			
			values [51] = "0";
			
			values [52] = "0";
			
			values [53] = "0";
			
			values [54] = "0";
			
			values [55] = "0";
			
			values [56] = "0";
			
			values [57] = "0";
			
			values [58] = "0";
			
			values [59] = "0";
			
			// focustrainbalancethresh is a random float from 100 to 1000. Invariant culture keeps
			// a point as the decimal separator so the SQL text parses as a number.
			values [60] = Random.Range(100.0f, 1000.0f).ToString(CultureInfo.InvariantCulture);
			
			// The int overload of Random.Range excludes its upper bound, so maxfocustrainers is 0
			// to 5.
			values [61] = Random.Range(0, 6).ToString();
			
			// financialtarget starts at 0, while the default target below is a random value from 1
			// to 1,000,000.
			values [62] = "0";
			
			values [63] = Random.Range(1.0f, 1000000.0f).ToString(CultureInfo.InvariantCulture);
			
			// Each of the three market factors at 64 to 66 is an independent random float from 0.1
			// to 3.0.
			values [64] = Random.Range(0.1f, 3.0f).ToString(CultureInfo.InvariantCulture);
			
			values [65] = Random.Range(0.1f, 3.0f).ToString(CultureInfo.InvariantCulture);
			
			values [66] = Random.Range(0.1f, 3.0f).ToString(CultureInfo.InvariantCulture);
			
			// Indices 67 to 71 pick squad 1 and strategy 1 for normal and training games, and 5
			// for both catch-up strategy columns.
			values [67] = "1";
			
			values [68] = "1";
			
			values [69] = "5";
			
			values [70] = "1";
			
			values [71] = "5";
			
			// Indices 72 to 74 zero the season played, playoff and title counts; the loop below
			// zeroes the rest.
			values [72] = "0";
			
			values [73] = "0";
			
			values [74] = "0";
			
			
			
			//MATCH STATS AND CLUB RECORDS ZEROED
			
			for (int j = 75; j < 302; j++) {
				
				// Every index from 75 up to 301 is set to "0", covering season stats, all-time
				// stats and club records; the array must be at least 302 long for this loop.
				values [j] = "0";
				
			}
			
			
			//TRAINING TEAMS SPECIFIC DETAILS
			
			
			if (i == 0) {
				
				// Team D. The city 'Training Team' set here and in the other three blocks is the
				// exact text the cleanup at the end keeps.
				values [0] = "NULL";
				
				
				values [1] = "'Training Team'";
				
				values [2] = "'D'";
				
				values [3] = "'France'";
				
				values [4] = "0";
				
				values [5] = "1";
				
				values [6] = "1";
				
				
				// Flag style 2 with fixed colours. All four blocks use the same nine channel
				// values, so the teams differ only by their name letter.
				values [30] = "2"; //30 FLAG STYLE
				
				values [31] = "0";
				
				values [32] = "''";
				
				values [33] = "0.145"; //flag prim r
				
				values [34] = "0.149"; //flag prim g
				
				values [35] = "0.157"; //flag prim b
				
				values [36] = "0.145"; //flag sec r
				
				values [37] = "0.149"; //flag sec g
				
				values [38] = "0.157"; //flag sec b
				
				values [39] = "0.882"; //flag tert r
				
				values [40] = "0.157"; //flag tert g
				
				values [41] = "0.212"; //flag tert b
				
			}
			
			
			// Team C, same overrides as D apart from the name.
			if (i == 1) {
				
				values [0] = "NULL";
				
				
				values [1] = "'Training Team'";
				
				values [2] = "'C'";
				
				values [3] = "'France'";
				
				values [4] = "0";
				
				values [5] = "1";
				
				values [6] = "1";
				
				values [30] = "2"; //30 FLAG STYLE
				
				values [31] = "0";
				
				values [32] = "''";
				
				values [33] = "0.145"; //flag prim r
				
				values [34] = "0.149"; //flag prim g
				
				values [35] = "0.157"; //flag prim b
				
				values [36] = "0.145"; //flag sec r
				
				values [37] = "0.149"; //flag sec g
				
				values [38] = "0.157"; //flag sec b
				
				values [39] = "0.882"; //flag tert r
				
				values [40] = "0.157"; //flag tert g
				
				values [41] = "0.212"; //flag tert b
				
			}
			
			
			// Team B, same overrides apart from the name.
			if (i == 2) {
				
				values [0] = "NULL";
				
				
				values [1] = "'Training Team'";
				
				values [2] = "'B'";
				
				values [3] = "'France'";
				
				values [4] = "0";
				
				values [5] = "1";
				
				values [6] = "1";
				
				values [30] = "2"; //30 FLAG STYLE
				
				values [31] = "0";
				
				values [32] = "''";
				
				values [33] = "0.145"; //flag prim r
				
				values [34] = "0.149"; //flag prim g
				
				values [35] = "0.157"; //flag prim b
				
				values [36] = "0.145"; //flag sec r
				
				values [37] = "0.149"; //flag sec g
				
				values [38] = "0.157"; //flag sec b
				
				values [39] = "0.882"; //flag tert r
				
				values [40] = "0.157"; //flag tert g
				
				values [41] = "0.212"; //flag tert b
				
			}
			
			// Team A, same overrides apart from the name.
			if (i == 3) {
				
				values [0] = "NULL";
				
				
				values [1] = "'Training Team'";
				
				values [2] = "'A'";
				
				values [3] = "'France'";
				
				values [4] = "0";
				
				values [5] = "1";
				
				values [6] = "1";
				
				values [30] = "2"; //30 FLAG STYLE
				
				values [31] = "0";
				
				values [32] = "''";
				
				values [33] = "0.145"; //flag prim r
				
				values [34] = "0.149"; //flag prim g
				
				values [35] = "0.157"; //flag prim b
				
				values [36] = "0.145"; //flag sec r
				
				values [37] = "0.149"; //flag sec g
				
				values [38] = "0.157"; //flag sec b
				
				values [39] = "0.882"; //flag tert r
				
				values [40] = "0.157"; //flag tert g
				
				values [41] = "0.212"; //flag tert b
				
			}
			
			
			//insert row with values
			
			dbaccessScript.InsertIntoSpecific (currTable, headers, values);
			
		}

		// Player table. Its column names and types are copied element by element from
		// ui.allplayercolnames and ui.allplayercoltypes, so its schema follows those arrays, and
		// each insert below passes these same headers.
		currTable = "trainingplayers";

		headers = new string[ui.allplayercolnames.Length];

		for (i = 0; i < ui.allplayercolnames.Length; i++) {

			headers[i] = ui.allplayercolnames[i];

		}

		headertypes = new string[ui.allplayercoltypes.Length];

		for (i = 0; i < ui.allplayercoltypes.Length; i++) {

			headertypes[i] = ui.allplayercoltypes[i];

		}

		dbaccessScript.CreateTable (currTable, headers, headertypes);

		// Reads back the ids the database assigned. With only these four rows present, ascending
		// order puts D (inserted first) at index 0 and A at index 3, which the rating grades below
		// rely on.
		indexstr = "SELECT teamid FROM trainingteams ORDER BY teamid;";
		
		az = new System.Collections.ArrayList ();
		
		az = dbaccessScript.BasicQueryReturnArrayList (indexstr);
		
		// A single empty entry stands in when no ids come back; the cleanup section uses the same
		// pattern and skips empty entries.
		teamIDstring = new string[1] { string.Empty };
		
		if (az.Count > 0) { //if there has been a result get all the team id values for further basic query
			
			teamIDstring = new string[az.Count];
			
			for (currteamIndex = 0; currteamIndex < az.Count; currteamIndex++) {
				
				temparraylist = new System.Collections.ArrayList ();
				
				// Each row is an ArrayList, and column 0 is teamid, the only column selected.
				temparraylist = (System.Collections.ArrayList)az [currteamIndex];
				
				teamIDstring [currteamIndex] = temparraylist [0].ToString ();
				
			}
			
		}

		//create a team
		for (currteamIndex = 0; currteamIndex < teamIDstring.Length; currteamIndex++) { 

			// The id string is used both for the player rows (parsed to int) and, in the next
			// loop, directly in SQL text.
			string currTeamID = teamIDstring[currteamIndex];

			//insert 30 players for each team
			
			for (currplayerIndex = 0; currplayerIndex < 30; currplayerIndex++) {

				playerData newPlayer;
				
				// A new playerData each pass, replaced by genPlayer's result below.
				newPlayer = new playerData();

				// Random.Range(int, int) excludes the max, so Length - 1 + 1 = Length yields any
				// index from 0 to Length - 1.
				int tempcountryindex = Random.Range(0, ui.countries.Length - 1 + 1);

				// These 50s are used only when a team's position in the id list is past 3.
				float tempheightcm = 50;
				float tempkgpercm = 50;
				float tempovr = 50;

				// The position in the sorted id list picks the grade: 0 gives 60/65/60, 1 gives
				// 70/75/70, 2 gives 78/83/78 and 3 gives 83/88/83 for height, kg-per-cm and ovr
				// targets, so D is weakest and A strongest.
				if (currteamIndex == 0) {
					tempheightcm = 60;
					tempkgpercm = 65;
					tempovr = 60;
				}
				if (currteamIndex == 1) {
					tempheightcm = 70;
					tempkgpercm = 75;
					tempovr = 70;
				}
				if (currteamIndex == 2) {
					tempheightcm = 78;
					tempkgpercm = 83;
					tempovr = 78;
				}
				if (currteamIndex == 3) {
					tempheightcm = 83;
					tempkgpercm = 88;
					tempovr = 83;
				}

				// Age comes from the int overload, so 18 to 31. The chosen country's name and
				// freeAgentGen height and kg-per-cm averages go in with this team's three targets;
				// the last three arguments are the same for every player.
				newPlayer = genPlayer(ui.countries[tempcountryindex].name, Random.Range(18, 32), ui.countries[tempcountryindex].freeAgentGen.aveHeightcm, ui.countries[tempcountryindex].freeAgentGen.kgPercm, tempheightcm, tempkgpercm, tempovr, false, 0, 0.5f);
				
				// values is replaced by a row built from the player and the numeric team id, which
				// links the player to this team row.
				values = wireInPlayerDBDataRow (newPlayer, Convert.ToInt32(currTeamID));

				// 30 inserts per team, so 120 players when all four teams are present.
				dbaccessScript.InsertIntoSpecific(currTable, headers, values);

			}
			
		}

		//for each team
		for (currteamIndex = 0; currteamIndex < teamIDstring.Length; currteamIndex++) { 

			// A fresh table per team. numPlayers starts at 0 so a team whose query returns nothing
			// is left without a rating update.
			tempPlayerTable = new playerTable(); //get tmp player table
			tempPlayerTable.numPlayers = 0;
			
			// The explicit column list fixes the positions read below. 0 is playerid, 1 is teamid
			// (not read), 2 and 3 are the names, 4 is trycelebration, 5 to 33 are current
			// attributes, 34 to 62 are the INIT copies, and 63 to 75 are ovr through
			// listedfortransfer.
			indexstr = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer FROM trainingplayers WHERE teamid = " + teamIDstring [currteamIndex] + ";";
			
			az = new System.Collections.ArrayList ();
			
			az = dbaccessScript.BasicQueryReturnArrayList (indexstr);
			
			if (az.Count > 0) { //if there has been a result, convert and return that back to players using a playerTable var
				
				// The array is sized from the rows actually returned, 30 for a team just filled
				// above.
				tempPlayerTable.numPlayers = az.Count;
				
				tempPlayerTable.players = new playerData[tempPlayerTable.numPlayers];
				
				for (i = 0; i < tempPlayerTable.numPlayers; i++) {
					
					temparraylist = new System.Collections.ArrayList ();
					
					// One player row; its columns are read by position, following the SELECT
					// order.
					temparraylist = (System.Collections.ArrayList)az [i];
					
					//set attributes
					
					tempPlayerTable.players [i].ID = Convert.ToInt32 (temparraylist [0].ToString ());
					
					// Column 1 (teamid) is skipped, so the names start at column 2.
					tempPlayerTable.players [i].firstname = temparraylist [2].ToString ();
					
					tempPlayerTable.players [i].lastname = temparraylist [3].ToString ();
					
					tempPlayerTable.players [i].trycelebration = Convert.ToInt32 (temparraylist [4].ToString ());
					
					// Columns 5 to 33 are the current attributes, in the same order as the SELECT;
					// age is parsed as int and the rest as float.
					tempPlayerTable.players [i].attributes.age = Convert.ToInt32 (temparraylist [5].ToString ());
					
					tempPlayerTable.players [i].attributes.height = Convert.ToSingle (temparraylist [6].ToString ());
					
					tempPlayerTable.players [i].attributes.weight = Convert.ToSingle (temparraylist [7].ToString ());
					
					tempPlayerTable.players [i].attributes.speed = Convert.ToSingle (temparraylist [8].ToString ());
					
					tempPlayerTable.players [i].attributes.acceleration = Convert.ToSingle (temparraylist [9].ToString ());
					
					tempPlayerTable.players [i].attributes.awareness = Convert.ToSingle (temparraylist [10].ToString ());
					
					tempPlayerTable.players [i].attributes.discipline = Convert.ToSingle (temparraylist [11].ToString ());
					
					tempPlayerTable.players [i].attributes.fitness = Convert.ToSingle (temparraylist [12].ToString ());
					
					tempPlayerTable.players [i].attributes.tackling = Convert.ToSingle (temparraylist [13].ToString ());
					
					tempPlayerTable.players [i].attributes.agility = Convert.ToSingle (temparraylist [14].ToString ());
					
					tempPlayerTable.players [i].attributes.elusiveness = Convert.ToSingle (temparraylist [15].ToString ());
					
					tempPlayerTable.players [i].attributes.fend = Convert.ToSingle (temparraylist [16].ToString ());
					
					tempPlayerTable.players [i].attributes.breaktackle = Convert.ToSingle (temparraylist [17].ToString ());
					
					tempPlayerTable.players [i].attributes.strength = Convert.ToSingle (temparraylist [18].ToString ());
					
					tempPlayerTable.players [i].attributes.handling = Convert.ToSingle (temparraylist [19].ToString ());
					
					tempPlayerTable.players [i].attributes.highball = Convert.ToSingle (temparraylist [20].ToString ());
					
					tempPlayerTable.players [i].attributes.lineoutjumping = Convert.ToSingle (temparraylist [21].ToString ());
					
					tempPlayerTable.players [i].attributes.lineoutthrow = Convert.ToSingle (temparraylist [22].ToString ());
					
					tempPlayerTable.players [i].attributes.rucking = Convert.ToSingle (temparraylist [23].ToString ());
					
					tempPlayerTable.players [i].attributes.scrummaging = Convert.ToSingle (temparraylist [24].ToString ());
					
					tempPlayerTable.players [i].attributes.form = Convert.ToSingle (temparraylist [25].ToString ());
					
					tempPlayerTable.players [i].attributes.passing = Convert.ToSingle (temparraylist [26].ToString ());
					
					tempPlayerTable.players [i].attributes.kicking = Convert.ToSingle (temparraylist [27].ToString ());
					
					tempPlayerTable.players [i].attributes.goalkicking = Convert.ToSingle (temparraylist [28].ToString ());
					
					tempPlayerTable.players [i].attributes.finesse = Convert.ToSingle (temparraylist [29].ToString ());
					
					tempPlayerTable.players [i].attributes.injury = Convert.ToSingle (temparraylist [30].ToString ());
					
					tempPlayerTable.players [i].attributes.offloads = Convert.ToSingle (temparraylist [31].ToString ());
					
					tempPlayerTable.players [i].attributes.bodyfat = Convert.ToSingle (temparraylist [32].ToString ());
					
					tempPlayerTable.players [i].attributes.leadership = Convert.ToSingle (temparraylist [33].ToString ());
					
					
					
					// Columns 34 to 62 mirror the current block in the same order for the INIT
					// values, again with age as int.
					tempPlayerTable.players [i].attributesInit.age = Convert.ToInt32 (temparraylist [34].ToString ());
					
					tempPlayerTable.players [i].attributesInit.height = Convert.ToSingle (temparraylist [35].ToString ());
					
					tempPlayerTable.players [i].attributesInit.weight = Convert.ToSingle (temparraylist [36].ToString ());
					
					tempPlayerTable.players [i].attributesInit.speed = Convert.ToSingle (temparraylist [37].ToString ());
					
					tempPlayerTable.players [i].attributesInit.acceleration = Convert.ToSingle (temparraylist [38].ToString ());
					
					tempPlayerTable.players [i].attributesInit.awareness = Convert.ToSingle (temparraylist [39].ToString ());
					
					tempPlayerTable.players [i].attributesInit.discipline = Convert.ToSingle (temparraylist [40].ToString ());
					
					tempPlayerTable.players [i].attributesInit.fitness = Convert.ToSingle (temparraylist [41].ToString ());
					
					tempPlayerTable.players [i].attributesInit.tackling = Convert.ToSingle (temparraylist [42].ToString ());
					
					tempPlayerTable.players [i].attributesInit.agility = Convert.ToSingle (temparraylist [43].ToString ());
					
					tempPlayerTable.players [i].attributesInit.elusiveness = Convert.ToSingle (temparraylist [44].ToString ());
					
					tempPlayerTable.players [i].attributesInit.fend = Convert.ToSingle (temparraylist [45].ToString ());
					
					tempPlayerTable.players [i].attributesInit.breaktackle = Convert.ToSingle (temparraylist [46].ToString ());
					
					tempPlayerTable.players [i].attributesInit.strength = Convert.ToSingle (temparraylist [47].ToString ());
					
					tempPlayerTable.players [i].attributesInit.handling = Convert.ToSingle (temparraylist [48].ToString ());
					
					tempPlayerTable.players [i].attributesInit.highball = Convert.ToSingle (temparraylist [49].ToString ());
					
					tempPlayerTable.players [i].attributesInit.lineoutjumping = Convert.ToSingle (temparraylist [50].ToString ());
					
					tempPlayerTable.players [i].attributesInit.lineoutthrow = Convert.ToSingle (temparraylist [51].ToString ());
					
					tempPlayerTable.players [i].attributesInit.rucking = Convert.ToSingle (temparraylist [52].ToString ());
					
					tempPlayerTable.players [i].attributesInit.scrummaging = Convert.ToSingle (temparraylist [53].ToString ());
					
					tempPlayerTable.players [i].attributesInit.form = Convert.ToSingle (temparraylist [54].ToString ());
					
					tempPlayerTable.players [i].attributesInit.passing = Convert.ToSingle (temparraylist [55].ToString ());
					
					tempPlayerTable.players [i].attributesInit.kicking = Convert.ToSingle (temparraylist [56].ToString ());
					
					tempPlayerTable.players [i].attributesInit.goalkicking = Convert.ToSingle (temparraylist [57].ToString ());
					
					tempPlayerTable.players [i].attributesInit.finesse = Convert.ToSingle (temparraylist [58].ToString ());
					
					tempPlayerTable.players [i].attributesInit.injury = Convert.ToSingle (temparraylist [59].ToString ());
					
					tempPlayerTable.players [i].attributesInit.offloads = Convert.ToSingle (temparraylist [60].ToString ());
					
					tempPlayerTable.players [i].attributesInit.bodyfat = Convert.ToSingle (temparraylist [61].ToString ());
					
					tempPlayerTable.players [i].attributesInit.leadership = Convert.ToSingle (temparraylist [62].ToString ());
					
					// Columns 63 to 75 are the remaining player fields; country stays text, ovr,
					// emv and weeklypay are floats, and the rest are ints.
					tempPlayerTable.players [i].ovr = Convert.ToSingle (temparraylist [63].ToString ());
					
					tempPlayerTable.players [i].emv = Convert.ToSingle (temparraylist [64].ToString ());
					
					tempPlayerTable.players [i].country = temparraylist [65].ToString ();
					
					tempPlayerTable.players [i].reitrementAge = Convert.ToInt32 (temparraylist [66].ToString ());
					
					tempPlayerTable.players [i].prefposID = Convert.ToInt32 (temparraylist [67].ToString ());
					
					tempPlayerTable.players [i].contractrenewsetting = Convert.ToInt32 (temparraylist [68].ToString ());
					
					tempPlayerTable.players [i].contractweeksremaining = Convert.ToInt32 (temparraylist [69].ToString ());
					
					tempPlayerTable.players [i].physicaltrainingsetting = Convert.ToInt32 (temparraylist [70].ToString ());
					
					tempPlayerTable.players [i].skilltrainingsetting = Convert.ToInt32 (temparraylist [71].ToString ());
					
					tempPlayerTable.players [i].focustrainingsetting = Convert.ToInt32 (temparraylist [72].ToString ());
					
					tempPlayerTable.players [i].weighttrainingsetting = Convert.ToInt32 (temparraylist [73].ToString ());
					
					tempPlayerTable.players [i].weeklypay = Convert.ToSingle (temparraylist [74].ToString ());
					
					tempPlayerTable.players [i].listedfortransfer = Convert.ToInt32 (temparraylist [75].ToString ());
					
				}

				// The team is rated from the table selectTeam returns, not from the raw query
				// order.
				playerTable sortedTeamPlayerTable = selectTeam (tempPlayerTable, false, false);

				// One slot for each of the five rating columns written below.
				float[] updatedOVRs = new float[5];

				// Selectors 1 to 5 map, in setstr order, to team_ovr, forwards_ovr, backs_ovr,
				// scrum_ovr and lineout_ovr.
				updatedOVRs[0] = calcTeamOVR(sortedTeamPlayerTable, 1);
				
				updatedOVRs[1] = calcTeamOVR(sortedTeamPlayerTable, 2);

				updatedOVRs[2] = calcTeamOVR(sortedTeamPlayerTable, 3);

				updatedOVRs[3] = calcTeamOVR(sortedTeamPlayerTable, 4);

				updatedOVRs[4] = calcTeamOVR(sortedTeamPlayerTable, 5);

				// Invariant culture keeps SQL-readable numbers, for example 72.5 instead of 72,5
				// under a comma-decimal locale.
				string setstr = "team_ovr = " + updatedOVRs[0].ToString(CultureInfo.InvariantCulture) + ", forwards_ovr = " + updatedOVRs[1].ToString(CultureInfo.InvariantCulture) + ", backs_ovr = " + updatedOVRs[2].ToString(CultureInfo.InvariantCulture) + ", scrum_ovr = " + updatedOVRs[3].ToString(CultureInfo.InvariantCulture) + ", lineout_ovr = " + updatedOVRs[4].ToString(CultureInfo.InvariantCulture);
				
				// The update is limited to this team's row and replaces the 50.0 placeholders set
				// at insert.
				indexstr = "UPDATE trainingteams SET " + setstr + " WHERE teamid = " + teamIDstring [currteamIndex] + ";";

				az = new System.Collections.ArrayList ();
				
				// The UPDATE is sent through the query method, and the returned list is not used.
				az = dbaccessScript.BasicQueryReturnArrayList (indexstr);
				
			}

		}
		
		//remove any teams that are not training teams
		
		indexstr = "SELECT teamid FROM trainingteams WHERE teamcity != 'Training Team';";
		
		// Runs after all inserts and updates. All four new rows carry the 'Training Team' city, so
		// this selects only other rows, such as rows already present in the table.
		az = new System.Collections.ArrayList ();
		
		az = dbaccessScript.BasicQueryReturnArrayList (indexstr);
		
		// Reset to the single empty placeholder so a query with no matches leaves nothing to
		// delete; the check in the loop skips it.
		teamIDstring = new string[1] { string.Empty };
		
		if (az.Count > 0) { //if there has been a result get all the team id values for further basic query
			
			teamIDstring = new string[az.Count];
			
			for (i = 0; i < az.Count; i++) {
				
				temparraylist = new System.Collections.ArrayList ();
				
				temparraylist = (System.Collections.ArrayList)az [i];
				
				teamIDstring [i] = temparraylist [0].ToString ();
				
			}
			
		}
		
		// Walks every id collected above, including the placeholder when nothing matched.
		for (i = 0; i < teamIDstring.Length; i++) {
			
			// Skips the empty placeholder, so no DELETE runs with a blank id.
			if (teamIDstring[i] != string.Empty) {
				
				// The team row is removed first, then its players by the same id, so no players
				// remain for a deleted team.
				indexstr = "DELETE FROM trainingteams WHERE teamid = " + teamIDstring [i] + ";";

				az = new System.Collections.ArrayList ();
				
				az = dbaccessScript.BasicQueryReturnArrayList (indexstr);

				// Player rows are matched by the teamid column written by wireInPlayerDBDataRow.
				indexstr = "DELETE FROM trainingplayers WHERE teamid = " + teamIDstring [i] + ";";

				az = new System.Collections.ArrayList ();
				
				az = dbaccessScript.BasicQueryReturnArrayList (indexstr);
			
			}
			
		}

	}

}

/*
 * Runs two popups in the UI loop that each handle one match per frame, counting with
 * ui.popupIteration. The first builds each queued match's engine input: it reads teams, coaches,
 * the squad, the kit and the strategy from the database, writes the engine files and copies them
 * to the engine's input folder. It then quick-sims the match, or loads scene 1 for a full 3D
 * match. The second popup reads the engine's team and player CSVs for played, unimported matches.
 * It writes them into matchschedule, teams, coaches and players inside one transaction. Both
 * popups share ui.initialisePopUp and ui.popupIteration, so initialisePopUp must be set before
 * their first frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

public partial class uiMainLoop : MonoBehaviour {

	// the 23 strategy situations in the order createStrategyCSV writes them, six field rectangles each
	static readonly string[] matchStrategySituations = {"run_secure_pos", "run_gain_ground", "def_kick_touch", "def_kick_in_field", "attacking_kick", "drop_goal", "backlinedepth", "linespeed", "rucknumattack", "rucknumdef", "kick_return_run", "kick_return_attacking_kick", "kick_return_defensive_kick", "penalty_kick_touch", "penalty_kick_goal", "penalty_tap_kick", "penalty_scrum", "kickoff_short", "kickoff_medium", "kickoff_long", "dropout_short", "dropout_medium", "dropout_long"};
	/// <summary>
	/// Each rectangle suffix is appended to each situation name to give a strategy column name,
	/// such as run_secure_pos_rect22. getMatchStrategy selects them situation by situation, so
	/// value index = situation * 6 + rectangle. For example, linespeed (situation 7) in _rect60
	/// (rectangle 2) is value 44, out of 23 × 6 = 138.
	/// </summary>
	static readonly string[] matchStrategyRects = {"_rect22", "_rect40", "_rect60", "_rect78", "_rect100", "_rect120"};

	// players stat suffixes (curr_seas_, all_seas_, singlegamehigh_, clubrecord_singlegame_)
	static readonly string[] matchPlayerStatNames = {"P", "MIN", "CR", "RM", "DB", "T", "TM", "TA", "PO", "PT", "IT", "FP", "O", "RJ", "RJQ", "TF", "TC", "PF", "PC", "HE", "CS", "CA", "PS", "PA", "DG", "TR", "A", "PTS", "LJA", "LJD", "LTA", "LTD", "LCA", "LCD", "LHA", "LHD", "LTO", "LT", "NS", "SPA", "SPD", "PR", "DGA", "PRraw"};

	/// <summary>
	/// Works through the queued matches, one a frame. Each gets its engine input (players, field
	/// strategy, file id and game path, copied to engine/csvinput/internetinit/). A match not
	/// marked full 3D is quick simmed and marked played. A match marked full 3D is handed to the
	/// match viewer (scene 1), or, for the user's own match queued from the fixtures list, the user
	/// is sent to the match screen to pick the line-up first. When the queue is done the home screen
	/// is rebuilt, which raises the import of the results.
	/// </summary>
	void DrawSimNonUserGamesPopup(int[] matchIDs, bool[] full3D, bool redirectUserGame, bool[] isUserGame, int[] squadNumHT, int[] squadNumAT, int[] stratNumHT, int[] stratNumAT, int[] stratNumCatchupHT, int[] stratNumCatchupAT, int[] jerseyNumHT, int[] jerseyNumAT) {
		string dialoguename = "UI/Canvas2/SimNonUserGamesPopup";
		// Only the first call after initialisePopUp is set resets the counter, the message and the
		// bar. Later frames skip this block, so popupIteration keeps counting across calls.
		if(ui.initialisePopUp) {
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			GameObject.Find(dialoguename + "/MainPanel/MessageText").GetComponent<Text>().text = string.Empty;
			GameObject.Find(dialoguename + "/ProgressBarSlider").GetComponent<Slider>().value = 0;
			enableThisPopUp(dialoguename);
		}

		// With no matches the bar shows full at once and the method goes straight to teardown.
		float progressVal = 1f;
		if(matchIDs.Length > 0) {
			// Progress counts the matches already started. On the third frame of a four-match
			// queue, popupIteration is 2 and the bar shows 2 / 4 = 0.5 before that match is
			// handled.
			progressVal = (float)ui.popupIteration / (float)matchIDs.Length;
		}
		GameObject.Find(dialoguename + "/ProgressBarSlider").GetComponent<Slider>().value = progressVal;

		if(ui.popupIteration < matchIDs.Length) {
			int i = ui.popupIteration;
			// The counter advances before any work, so every return below moves on to the next
			// match on the next frame, even when this one is skipped.
			ui.popupIteration++;
			GameObject.Find(dialoguename + "/MainPanel/MessageText").GetComponent<Text>().text = getLocalisedString("Simulating matches") + " " + (i + 1).ToString() + " / " + matchIDs.Length.ToString();

			ArrayList matchRows = ui.db.BasicQueryReturnArrayList("SELECT played FROM matchschedule WHERE matchID = @p0;", matchIDs[i]);
			// A match missing from the schedule, or already marked played, is skipped without
			// being simmed again.
			if(matchRows.Count == 0 || Convert.ToInt32(((ArrayList)matchRows[0])[0].ToString()) == 1) {
				return;
			}

			if(full3D[i] && isUserGame[i] && redirectUserGame) {
				// the user's own match goes through the match screen, where line-up and kit are chosen
				ui.popupIteration = matchIDs.Length;
				disableAllPopups();
				ui.popupDialogueEnabled = false;
				ui.requestedState = uiState.matchcomp;
				return;
			}

			// Falls back to 101 when franchisedetials has no row. The id becomes part of the match
			// file names, both when they are written here and when they are checked at import.
			int gameid = 101;
			ArrayList gameRows = ui.db.BasicQueryReturnArrayList("SELECT gameid FROM franchisedetials;");
			if(gameRows.Count > 0) {
				gameid = Convert.ToInt32(((ArrayList)gameRows[0])[0].ToString());
			}

			// matchInfo holds half length, crowd and ground capacity, in that order; [1] and [2]
			// are stored in the schedule below.
			int[] matchInfo = createMatchEngineInput(gameid, matchIDs[i], squadNumHT[i], squadNumAT[i], stratNumHT[i], stratNumAT[i], stratNumCatchupHT[i], stratNumCatchupAT[i], jerseyNumHT[i], jerseyNumAT[i]);

			if(full3D[i]) {
				// hand over as watchMatchClicked does; the viewer plays the match and the start-up after it marks it played
				ui.db.BasicQueryReturnArrayList("UPDATE matchschedule SET fullsim = 1, viewing = 1, resultsvisible = 1, crowdnumbers = @p0, groundcapacity = @p1 WHERE matchID = @p2;", matchInfo[1], matchInfo[2], matchIDs[i]);
				// Loading scene 1 ends this loop, so only one full 3D match is handed over per
				// pass, and the matches after it in the queue are not simmed in this pass. played
				// is not set here.
				ui.popupIteration = matchIDs.Length;
				createUIVolumeLevelTextFile();
				createUIDifficultyLevelTextFile();
				disableAllPopups();
				ui.popupDialogueEnabled = false;
				SceneManager.LoadScene(1);
				return;
			}

			// a quick sim leaves nothing to watch
			quickSimMatch(gameid, matchIDs[i], matchInfo[0]);
			// The match is marked played only when the engine output passes the check under the
			// same file string. Otherwise it stays unplayed, and its crowd and capacity are not
			// stored.
			if(wasThisMatchSimmedSuccessfully(createUniqueMatchFileString(gameid, matchIDs[i], false), "engine")) {
				ui.db.BasicQueryReturnArrayList("UPDATE matchschedule SET played = 1, fullsim = 0, crowdnumbers = @p0, groundcapacity = @p1 WHERE matchID = @p2;", matchInfo[1], matchInfo[2], matchIDs[i]);
			}
			return;
		}

		// The queue is finished or empty. If home is already showing, initialiseState rebuilds it
		// in place; otherwise a change to home is requested.
		disableAllPopups();
		ui.popupDialogueEnabled = false;
		if(ui.currState == uiState.home) {
			ui.initialiseState = true;
		} else {
			ui.requestedState = uiState.home;
		}
	}

	/// <summary>
	/// Writes the engine input of one match into the game's engineinput folder and copies it to
	/// engine/csvinput/internetinit/, where quickSimMatch and the match viewer read it. Returns the
	/// half length, crowd and ground capacity of the match.
	/// </summary>
	private int[] createMatchEngineInput(int gameid, int matchID, int squadNumHT, int squadNumAT, int stratNumHT, int stratNumAT, int stratNumCatchupHT, int stratNumCatchupAT, int jerseyNumHT, int jerseyNumAT) {
		// Indexing [0] needs the match row to exist; the caller has already checked it.
		ArrayList row = (ArrayList)ui.db.BasicQueryReturnArrayList("SELECT leagueID, hometeamID, awayteamID, matchtype, winnerifdrawid, halflength FROM matchschedule WHERE matchID = @p0;", matchID)[0];
		int leagueID = Convert.ToInt32(row[0].ToString());
		int[] teamIDs = {Convert.ToInt32(row[1].ToString()), Convert.ToInt32(row[2].ToString())};
		int matchtype = Convert.ToInt32(row[3].ToString());
		int winnerIfDrawID = Convert.ToInt32(row[4].ToString());
		int halflength = Convert.ToInt32(row[5].ToString());

		// Per-side arrays use 0 for home and 1 for away, so the loop below fetches both teams the
		// same way.
		int[] squadNums = {squadNumHT, squadNumAT};
		int[] stratNums = {stratNumHT, stratNumAT};
		int[] stratNumsCatchup = {stratNumCatchupHT, stratNumCatchupAT};
		int[] jerseyNums = {jerseyNumHT, jerseyNumAT};

		playerTable[] players = new playerTable[2];
		int[] captainIDs = new int[2];
		int[] coachIDs = new int[2];
		int[] stadLevels = new int[2];
		int marketingLevel = 1;
		string[] coachFirstNames = new string[2];
		string[] coachSurnames = new string[2];
		string[] cities = new string[2];
		string[] names = new string[2];
		string[] logoFiles = new string[2];
		string[] flagStrings = new string[2];
		string[] flagFiles = new string[2];
		string[][] kitStrings = new string[2][];
		tableRow[] strats = new tableRow[2];
		tableRow[] stratsCatchup = new tableRow[2];

		for(int t = 0; t < 2; t++) {
			ArrayList teamRow = (ArrayList)ui.db.BasicQueryReturnArrayList("SELECT teamcity, teamname, coachid, stad_level, marketing_level, team_logo_file, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB FROM teams WHERE teamid = @p0;", teamIDs[t])[0];
			cities[t] = teamRow[0].ToString();
			names[t] = teamRow[1].ToString();
			coachIDs[t] = Convert.ToInt32(teamRow[2].ToString());
			stadLevels[t] = Convert.ToInt32(teamRow[3].ToString());
			// Only the home team's marketing level is kept, and only that level feeds the crowd
			// figure.
			if(t == 0) {
				marketingLevel = Convert.ToInt32(teamRow[4].ToString());
			}
			logoFiles[t] = teamRow[5].ToString();
			// Flag colours sit in columns 9-17 as three RGB triples. matchRowColour reads three
			// consecutive columns from its index, so 9, 12 and 15 give the primary, secondary and
			// tertiary colours.
			flagStrings[t] = GenerateJerseyString(Convert.ToInt32(teamRow[6].ToString()), matchRowColour(teamRow, 9), matchRowColour(teamRow, 12), matchRowColour(teamRow, 15));
			flagFiles[t] = string.Empty;
			// A flag file name is passed only when flagfromfile is 1; otherwise the engine gets an
			// empty string.
			if(Convert.ToInt32(teamRow[7].ToString()) == 1) {
				flagFiles[t] = teamRow[8].ToString();
			}

			// A missing coach row leaves both names empty instead of failing.
			coachFirstNames[t] = string.Empty;
			coachSurnames[t] = string.Empty;
			ArrayList coachRows = ui.db.BasicQueryReturnArrayList("SELECT firstname, surname FROM coaches WHERE coachid = @p0;", coachIDs[t]);
			if(coachRows.Count > 0) {
				coachFirstNames[t] = ((ArrayList)coachRows[0])[0].ToString();
				coachSurnames[t] = ((ArrayList)coachRows[0])[1].ToString();
			}

			// The squad and strategy numbers given by the caller fall back to the team's first
			// rows inside these helpers when the team lacks them.
			players[t] = getMatchSquadPlayers(teamIDs[t], squadNums[t], out captainIDs[t]);
			kitStrings[t] = getMatchKitStrings(teamIDs[t], jerseyNums[t]);
			strats[t] = getMatchStrategy(teamIDs[t], stratNums[t]);
			stratsCatchup[t] = getMatchStrategy(teamIDs[t], stratNumsCatchup[t]);
		}

		// Capacity depends only on the match type and the home stadium level. The crowd is then
		// derived from the capacity and the home marketing level.
		int groundcapacity = getGroundCapacity(matchtype, stadLevels[0]);
		int crowd = getMatchCrowd(matchID, matchtype, teamIDs[0], teamIDs[1], marketingLevel, groundcapacity);
		// Random.Range with int bounds excludes the upper bound, so this picks home or away with
		// equal chance.
		int kickoffteamid = teamIDs[UnityEngine.Random.Range(0, 2)];

		// Kit strings are passed home then away for each piece, in createPlayersCSV's argument
		// order, not in the index order of getMatchKitStrings. Waist trim (6) comes after the
		// sleeves, and the number (5) comes after the sponsors.
		createPlayersCSV(matchID, matchtype, teamIDs[0], teamIDs[1], winnerIfDrawID, players[0], players[1], coachIDs[0], coachFirstNames[0], coachSurnames[0],
			coachIDs[1], coachFirstNames[1], coachSurnames[1], cities[0], names[0], cities[1], names[1], teamIDs[0], stadLevels[0], stadLevels[1], leagueID, captainIDs[0], captainIDs[1], kitStrings[0][0],
			kitStrings[1][0], kitStrings[0][1], kitStrings[1][1], kitStrings[0][2], kitStrings[1][2], kitStrings[0][3], kitStrings[1][3],
			kitStrings[0][4], kitStrings[1][4], kitStrings[0][6], kitStrings[1][6], kitStrings[0][7], kitStrings[1][7],
			kitStrings[0][8], kitStrings[1][8], kitStrings[0][9], kitStrings[1][9], kitStrings[0][10],
			kitStrings[1][10], kitStrings[0][5], kitStrings[1][5], flagStrings[0], flagStrings[1], flagFiles[0],
			flagFiles[1], crowd, groundcapacity, halflength, ui.updatePlayerInjuries, determinLeaguelogostring(matchID), logoFiles[0], logoFiles[1], kitStrings[0][11], kitStrings[1][11],
			kitStrings[0][12], kitStrings[1][12], kitStrings[0][13], kitStrings[1][13], kickoffteamid);
		createStrategyCSV(teamIDs[0], teamIDs[1], strats[0], strats[1], stratsCatchup[0], stratsCatchup[1]);
		// Uses the same gameid, matchID and false flag that the result check and the import later
		// pass to createUniqueMatchFileString.
		createFileIDTextFile(gameid, matchID, false);
		createGamePathTextFile(ui.currGamePath, ui.currGamePath);
		createUserTeamIDTextFile(ui.userTeamID);

		// Only these four files are copied; the user team id file written above is not in the
		// list.
		string[] engineFiles = {"players.csv", "fieldstrat.csv", "fileID.txt", "gamepath.txt"};
		for(int f = 0; f < engineFiles.Length; f++) {
			// The true argument allows overwriting, so each match replaces the previous match's
			// input.
			File.Copy(ui.currGamePath + "engineinput/" + engineFiles[f], ui.custDataPath + "engine/csvinput/internetinit/" + engineFiles[f], true);
		}

		return new int[] {halflength, crowd, groundcapacity};
	}

	/// <summary>
	/// Builds an opaque colour from three consecutive columns read as floats (R, G, B), starting at
	/// index.
	/// </summary>
	private Color matchRowColour(ArrayList row, int index) {
		return new Color(Convert.ToSingle(row[index].ToString()), Convert.ToSingle(row[index + 1].ToString()), Convert.ToSingle(row[index + 2].ToString()), 1f);
	}

	/// <summary>
	/// The 22 players of a team's selected squad in line-up order (15 starters, 7 reserves). An
	/// empty slot takes the team's fit player outside the 22 whom calcPlayerPosFitness rates best
	/// for it, with the weights selectTeam gives that slot; the saved squad stays as it is.
	/// </summary>
	private playerTable getMatchSquadPlayers(int teamid, int squadnum, out int captainID) {
		// Column 0 is the captain, then the 15 starters by position and the 7 reserves. The row
		// therefore holds 23 ids, and player slot i sits at column i + 1.
		string squadColumns = "captainID, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID";
		ArrayList squadRows = ui.db.BasicQueryReturnArrayList("SELECT " + squadColumns + " FROM squadselection WHERE teamid = @p0 AND squadnum = @p1;", teamid, squadnum);
		// A squad number the team lacks falls back to its lowest-numbered squad.
		if(squadRows.Count == 0) {
			squadRows = ui.db.BasicQueryReturnArrayList("SELECT " + squadColumns + " FROM squadselection WHERE teamid = @p0 ORDER BY squadnum;", teamid);
		}
		ArrayList squad = (ArrayList)squadRows[0];
		captainID = Convert.ToInt32(squad[0].ToString());
		// where a slot of the 22 is empty, the team's fit players outside them follow, as its candidates
		if(squad.IndexOf(0L, 1) >= 0) {
			// Candidates are the team's players with injurytype zero or less that are not already
			// in the 22. They are appended after column 22 in query order.
			foreach(ArrayList spare in ui.db.BasicQueryReturnArrayList("SELECT playerid FROM players WHERE teamid = @p0 AND injurytype <= 0;", teamid)) {
				if(squad.IndexOf(spare[0], 1) < 0) {squad.Add(spare[0]);}
			}
		}

		playerTable squadPlayers = new playerTable();
		squadPlayers.name = "matchsquad";
		squadPlayers.numPlayers = 22;
		// The array is sized to every id after the captain: slots 0-21 are the 22, and any further
		// entries are candidates.
		squadPlayers.players = new playerData[squad.Count - 1];
		for(int i = 0; i < squad.Count - 1; i++) {
			// Names start empty, so a slot whose id finds no player row keeps empty strings and
			// its ID stays unset for the filling pass.
			squadPlayers.players[i].firstname = string.Empty;
			squadPlayers.players[i].lastname = string.Empty;
			squadPlayers.players[i].player_image_file = string.Empty;
			ArrayList playerRows = ui.db.BasicQueryReturnArrayList("SELECT playerid, teamid, firstname, surname, trycelebration, age, height, weight, speed, acceleration, awareness, discipline, fitness, tackling, agility, elusiveness, fend, breaktackle, strength, handling, highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form, passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership, prefposid, skinColor, hairColor, hasHair, hair, beard, headgear, wristtape, legtape, player_image_file FROM players WHERE playerid = @p0;", Convert.ToInt32(squad[i + 1].ToString()));
			if(playerRows.Count == 0) {
				continue;
			}
			ArrayList p = (ArrayList)playerRows[0];
			squadPlayers.players[i].ID = Convert.ToInt32(p[0].ToString());
			squadPlayers.players[i].leagueTeamID = Convert.ToInt32(p[1].ToString());
			squadPlayers.players[i].firstname = p[2].ToString();
			squadPlayers.players[i].lastname = p[3].ToString();
			squadPlayers.players[i].trycelebration = Convert.ToInt32(p[4].ToString());
			squadPlayers.players[i].attributes.age = Convert.ToInt32(p[5].ToString());
			squadPlayers.players[i].attributes.height = Convert.ToSingle(p[6].ToString());
			squadPlayers.players[i].attributes.weight = Convert.ToSingle(p[7].ToString());
			squadPlayers.players[i].attributes.speed = Convert.ToSingle(p[8].ToString());
			squadPlayers.players[i].attributes.acceleration = Convert.ToSingle(p[9].ToString());
			squadPlayers.players[i].attributes.awareness = Convert.ToSingle(p[10].ToString());
			squadPlayers.players[i].attributes.discipline = Convert.ToSingle(p[11].ToString());
			squadPlayers.players[i].attributes.fitness = Convert.ToSingle(p[12].ToString());
			squadPlayers.players[i].attributes.tackling = Convert.ToSingle(p[13].ToString());
			squadPlayers.players[i].attributes.agility = Convert.ToSingle(p[14].ToString());
			squadPlayers.players[i].attributes.elusiveness = Convert.ToSingle(p[15].ToString());
			squadPlayers.players[i].attributes.fend = Convert.ToSingle(p[16].ToString());
			squadPlayers.players[i].attributes.breaktackle = Convert.ToSingle(p[17].ToString());
			squadPlayers.players[i].attributes.strength = Convert.ToSingle(p[18].ToString());
			squadPlayers.players[i].attributes.handling = Convert.ToSingle(p[19].ToString());
			squadPlayers.players[i].attributes.highball = Convert.ToSingle(p[20].ToString());
			squadPlayers.players[i].attributes.lineoutjumping = Convert.ToSingle(p[21].ToString());
			squadPlayers.players[i].attributes.lineoutthrow = Convert.ToSingle(p[22].ToString());
			squadPlayers.players[i].attributes.rucking = Convert.ToSingle(p[23].ToString());
			squadPlayers.players[i].attributes.scrummaging = Convert.ToSingle(p[24].ToString());
			squadPlayers.players[i].attributes.form = Convert.ToSingle(p[25].ToString());
			squadPlayers.players[i].attributes.passing = Convert.ToSingle(p[26].ToString());
			squadPlayers.players[i].attributes.kicking = Convert.ToSingle(p[27].ToString());
			squadPlayers.players[i].attributes.goalkicking = Convert.ToSingle(p[28].ToString());
			squadPlayers.players[i].attributes.finesse = Convert.ToSingle(p[29].ToString());
			squadPlayers.players[i].attributes.injury = Convert.ToSingle(p[30].ToString());
			squadPlayers.players[i].attributes.offloads = Convert.ToSingle(p[31].ToString());
			squadPlayers.players[i].attributes.bodyfat = Convert.ToSingle(p[32].ToString());
			squadPlayers.players[i].attributes.leadership = Convert.ToSingle(p[33].ToString());
			squadPlayers.players[i].prefposID = Convert.ToInt32(p[34].ToString());
			squadPlayers.players[i].appearance.skinColor = Convert.ToInt32(p[35].ToString());
			squadPlayers.players[i].appearance.hairColor = Convert.ToInt32(p[36].ToString());
			squadPlayers.players[i].appearance.hasHair = Convert.ToInt32(p[37].ToString());
			squadPlayers.players[i].appearance.hair = Convert.ToInt32(p[38].ToString());
			squadPlayers.players[i].appearance.beard = Convert.ToInt32(p[39].ToString());
			squadPlayers.players[i].appearance.headgear = Convert.ToInt32(p[40].ToString());
			squadPlayers.players[i].appearance.wristtape = Convert.ToInt32(p[41].ToString());
			squadPlayers.players[i].appearance.legtape = Convert.ToInt32(p[42].ToString());
			squadPlayers.players[i].player_image_file = p[43].ToString();
		}
		// an empty slot takes the candidate with the best fitness for it, each slot weighted as selectTeam weights it
		attributes[] slotWeights = {ui.propSelWeights, ui.hookerSelWeights, ui.propSelWeights, ui.lockSelWeights, ui.lockSelWeights, ui.flankerSelWeights, ui.flankerSelWeights, ui.flankerSelWeights,
			ui.halfbackSelWeights, ui.flyhalfSelWeights, ui.wingSelWeights, ui.insideCenterSelWeights, ui.outsideCenterSelWeights, ui.wingSelWeights, ui.fullbackSelWeights,
			ui.propSelWeights, ui.hookerSelWeights, ui.lockSelWeights, ui.flankerSelWeights, ui.flyhalfSelWeights, ui.insideCenterSelWeights, ui.fullbackSelWeights};
		// Only slots 0-21 are filled, each from the candidates at index 22 onward. The inner loop
		// runs only while slot i still has ID 0.
		for(int i = 0; i < squadPlayers.numPlayers; i++) {
			int best = -1;
			for(int j = squadPlayers.numPlayers; j < squadPlayers.players.Length && squadPlayers.players[i].ID == 0; j++) {
				// The strict > keeps the earliest candidate on a tie. For example, with candidate
				// fitnesses 60, 72 and 72 for a slot, the first 72 wins.
				if(squadPlayers.players[j].ID != 0 && (best < 0 || calcPlayerPosFitness(slotWeights[i], squadPlayers.players[j].attributes) > calcPlayerPosFitness(slotWeights[i], squadPlayers.players[best].attributes))) {best = j;}
			}
			if(best >= 0) {
				// Clearing the ID at best stops that candidate from filling a second empty slot.
				squadPlayers.players[i] = squadPlayers.players[best];
				squadPlayers.players[best].ID = 0;
			}
		}
		// Cutting the array to 22 drops every candidate, used or not.
		Array.Resize(ref squadPlayers.players, squadPlayers.numPlayers);
		return squadPlayers;
	}

	/// <summary>
	/// The engine strings of a team's kit: 0 jersey, 1 shorts, 2 socks, 3 collar, 4 sleeves, 5
	/// number, 6 waist trim, 7-10 sponsors (front, lower back, upper back, shorts), 11 other, 12
	/// sleeve sponsor, 13 logo. A kit number the team lacks falls back to its first kits in order.
	/// </summary>
	private string[] getMatchKitStrings(int teamid, int jerseynum) {
		// Each piece is a style column followed by nine colour columns (three RGB triples), ten
		// columns per piece: jersey at 0, shorts at 10, and so on to the sleeve sponsor at 110.
		// Waist trim has its style at 120 and one colour at 121-123; the logo style is 124.
		string q = "SELECT jerseyStyle, jerseyPrimR, jerseyPrimG, jerseyPrimB, jerseySecR, jerseySecG, jerseySecB, jerseyTertR, jerseyTertG, jerseyTertB, " +
			"shortsStyle, shortsPrimR, shortsPrimG, shortsPrimB, shortsSecR, shortsSecG, shortsSecB, shortsTertR, shortsTertG, shortsTertB, " +
			"socksStyle, socksPrimR, socksPrimG, socksPrimB, socksSecR, socksSecG, socksSecB, socksTertR, socksTertG, socksTertB, " +
			"colarStyle, colarPrimR, colarPrimG, colarPrimB, colarSecR, colarSecG, colarSecB, colarTertR, colarTertG, colarTertB, " +
			"sleveStyle, slevePrimR, slevePrimG, slevePrimB, sleveSecR, sleveSecG, sleveSecB, sleveTertR, sleveTertG, sleveTertB, " +
			"numberStyle, numberPrimR, numberPrimG, numberPrimB, numberSecR, numberSecG, numberSecB, numberTertR, numberTertG, numberTertB, " +
			"sponsor_frontStyle, sponsor_frontPrimR, sponsor_frontPrimG, sponsor_frontPrimB, sponsor_frontSecR, sponsor_frontSecG, sponsor_frontSecB, sponsor_frontTertR, sponsor_frontTertG, sponsor_frontTertB, " +
			"sponsor_lower_backStyle, sponsor_lower_backPrimR, sponsor_lower_backPrimG, sponsor_lower_backPrimB, sponsor_lower_backSecR, sponsor_lower_backSecG, sponsor_lower_backSecB, sponsor_lower_backTertR, sponsor_lower_backTertG, sponsor_lower_backTertB, " +
			"sponsor_upper_backStyle, sponsor_upper_backPrimR, sponsor_upper_backPrimG, sponsor_upper_backPrimB, sponsor_upper_backSecR, sponsor_upper_backSecG, sponsor_upper_backSecB, sponsor_upper_backTertR, sponsor_upper_backTertG, sponsor_upper_backTertB, " +
			"sponsor_shortsStyle, sponsor_shortsPrimR, sponsor_shortsPrimG, sponsor_shortsPrimB, sponsor_shortsSecR, sponsor_shortsSecG, sponsor_shortsSecB, sponsor_shortsTertR, sponsor_shortsTertG, sponsor_shortsTertB, " +
			"otherStyle, otherPrimR, otherPrimG, otherPrimB, otherSecR, otherSecG, otherSecB, otherTertR, otherTertG, otherTertB, " +
			"sleveSponsorStyle, sleveSponsorPrimR, sleveSponsorPrimG, sleveSponsorPrimB, sleveSponsorSecR, sleveSponsorSecG, sleveSponsorSecB, sleveSponsorTertR, sleveSponsorTertG, sleveSponsorTertB, " +
			"waisttrimStyle, waisttrimPrimR, waisttrimPrimG, waisttrimPrimB, logoStyle FROM jerseys WHERE teamid = @p0 ";
		ArrayList kitRows = ui.db.BasicQueryReturnArrayList(q + "AND jerseynum = @p1;", teamid, jerseynum);
		if(kitRows.Count == 0) {
			kitRows = ui.db.BasicQueryReturnArrayList(q + "ORDER BY jerseynum;", teamid);
			// Clamps jerseynum - 1 into the rows the team has. Asking for kit 3 when two exist
			// gives row 1 (the second kit); kit 0 gives row 0.
			int fallbackRow = Math.Max(0, Math.Min(jerseynum - 1, kitRows.Count - 1));
			// Wraps the chosen row, so the code below always reads kitRows[0].
			kitRows = new ArrayList() {kitRows[fallbackRow]};
		}
		ArrayList k = (ArrayList)kitRows[0];
		string[] kit = new string[14];
		// Each call passes the style, then the colours starting at style index + 1, + 4 and + 7.
		kit[0] = GenerateJerseyString(Convert.ToInt32(k[0].ToString()), matchRowColour(k, 1), matchRowColour(k, 4), matchRowColour(k, 7));
		kit[1] = GenerateJerseyString(Convert.ToInt32(k[10].ToString()), matchRowColour(k, 11), matchRowColour(k, 14), matchRowColour(k, 17));
		kit[2] = GenerateJerseyString(Convert.ToInt32(k[20].ToString()), matchRowColour(k, 21), matchRowColour(k, 24), matchRowColour(k, 27));
		kit[3] = GenerateJerseyString(Convert.ToInt32(k[30].ToString()), matchRowColour(k, 31), matchRowColour(k, 34), matchRowColour(k, 37));
		kit[4] = GenerateJerseyString(Convert.ToInt32(k[40].ToString()), matchRowColour(k, 41), matchRowColour(k, 44), matchRowColour(k, 47));
		kit[5] = GenerateJerseyNumberString(Convert.ToInt32(k[50].ToString()), matchRowColour(k, 51), matchRowColour(k, 54), matchRowColour(k, 57));
		// Waist trim uses only its primary colour.
		kit[6] = GenerateWaisttrimString(Convert.ToInt32(k[120].ToString()), matchRowColour(k, 121));
		kit[7] = GenerateSponsor_frontString(Convert.ToInt32(k[60].ToString()), matchRowColour(k, 61), matchRowColour(k, 64), matchRowColour(k, 67));
		kit[8] = GenerateSponsor_lower_backString(Convert.ToInt32(k[70].ToString()), matchRowColour(k, 71), matchRowColour(k, 74), matchRowColour(k, 77));
		kit[9] = GenerateSponsor_upper_backString(Convert.ToInt32(k[80].ToString()), matchRowColour(k, 81), matchRowColour(k, 84), matchRowColour(k, 87));
		kit[10] = GenerateSponsor_shortsString(Convert.ToInt32(k[90].ToString()), matchRowColour(k, 91), matchRowColour(k, 94), matchRowColour(k, 97));
		kit[11] = GenerateOther_jerseyString(Convert.ToInt32(k[100].ToString()), matchRowColour(k, 101), matchRowColour(k, 104), matchRowColour(k, 107));
		kit[12] = GenerateSleveSponsorString(Convert.ToInt32(k[110].ToString()), matchRowColour(k, 111), matchRowColour(k, 114), matchRowColour(k, 117));
		kit[13] = GenerateJerseyLogoString(Convert.ToInt32(k[124].ToString()));
		return kit;
	}

	/// <summary>
	/// A team's strategy as createStrategyCSV reads it: floatdata holds the 138 values, 23
	/// situations of six rectangles. A strategy number the team lacks falls back to its first row.
	/// </summary>
	private tableRow getMatchStrategy(int teamid, int stratnum) {
		// Builds the comma-separated list in the same situation-then-rectangle order as the
		// constants, so floatdata[s * 6 + r] is situation s in rectangle r.
		string columns = string.Empty;
		for(int s = 0; s < matchStrategySituations.Length; s++) {
			for(int r = 0; r < matchStrategyRects.Length; r++) {
				if(columns != string.Empty) {columns = columns + ", ";}
				columns = columns + matchStrategySituations[s] + matchStrategyRects[r];
			}
		}
		ArrayList stratRows = ui.db.BasicQueryReturnArrayList("SELECT " + columns + " FROM strategy WHERE teamid = @p0 AND stratnum = @p1;", teamid, stratnum);
		// A strategy number the team lacks falls back to its lowest-numbered strategy.
		if(stratRows.Count == 0) {
			stratRows = ui.db.BasicQueryReturnArrayList("SELECT " + columns + " FROM strategy WHERE teamid = @p0 ORDER BY stratnum;", teamid);
		}
		ArrayList values = (ArrayList)stratRows[0];
		tableRow strat = new tableRow();
		// The array length follows the row, which is 138 when every column is listed.
		strat.floatdata = new float[values.Count];
		for(int v = 0; v < values.Count; v++) {
			strat.floatdata[v] = Convert.ToSingle(values[v].ToString());
		}
		return strat;
	}

	/// <summary>
	/// Imports the played matches not yet imported, one a frame, from what each match wrote to
	/// engine/output/. A match whose output is incomplete is set back to unplayed, as the start-up
	/// repair does. When all are done the home screen is rebuilt with the new results.
	/// </summary>
	void DrawImportMatchDataPopup(bool redirectUserGame) {
		string dialoguename = "UI/Canvas2/ImportMatchDataPopup";
		// The list of matches to import is fixed on the first frame in popupDataTable[0]. Matches
		// that become played later are not picked up until the popup is opened again.
		if(ui.initialisePopUp) {
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			// Importing in matchID order matters, because importMatchData's playoff check counts
			// finals already marked imported.
			ArrayList matchRows = ui.db.BasicQueryReturnArrayList("SELECT matchID FROM matchschedule WHERE played = 1 AND dataimported = 0 ORDER BY matchID;");
			ui.popupDataTable[0].name = "importmatches";
			ui.popupDataTable[0].numrows = matchRows.Count;
			ui.popupDataTable[0].selectedRow = 0;
			ui.popupDataTable[0].dataRow = new tableRow[matchRows.Count];
			for(int i = 0; i < matchRows.Count; i++) {
				ui.popupDataTable[0].dataRow[i].intdata = new int[1];
				ui.popupDataTable[0].dataRow[i].intdata[0] = Convert.ToInt32(((ArrayList)matchRows[i])[0].ToString());
			}
			GameObject.Find(dialoguename + "/MainPanel/MessageText").GetComponent<Text>().text = string.Empty;
			GameObject.Find(dialoguename + "/ProgressBarSlider").GetComponent<Slider>().value = 0;
			enableThisPopUp(dialoguename);
		}

		int numMatches = ui.popupDataTable[0].numrows;
		float progressVal = 1f;
		if(numMatches > 0) {
			progressVal = (float)ui.popupIteration / (float)numMatches;
		}
		GameObject.Find(dialoguename + "/ProgressBarSlider").GetComponent<Slider>().value = progressVal;

		if(ui.popupIteration < numMatches) {
			// The id is read before the increment, so the message then shows 1-based progress, for
			// example 1 / 3 for the first match.
			int matchID = ui.popupDataTable[0].dataRow[ui.popupIteration].intdata[0];
			ui.popupIteration++;
			GameObject.Find(dialoguename + "/MainPanel/MessageText").GetComponent<Text>().text = getLocalisedString("Importing match data") + " " + ui.popupIteration.ToString() + " / " + numMatches.ToString();
			// One match per frame lets the bar redraw between imports.
			importMatchData(matchID);
			return;
		}

		disableAllPopups();
		ui.popupDialogueEnabled = false;
		// Forces both the current and the requested state to home and asks for a rebuild, whatever
		// screen was up before.
		ui.currState = uiState.home;
		ui.requestedState = ui.currState;
		ui.initialiseState = true;
	}

	private void importMatchData(int matchID) {
		int gameid = 101;
		ArrayList gameRows = ui.db.BasicQueryReturnArrayList("SELECT gameid FROM franchisedetials;");
		if(gameRows.Count > 0) {
			gameid = Convert.ToInt32(((ArrayList)gameRows[0])[0].ToString());
		}
		string matchfile = createUniqueMatchFileString(gameid, matchID, false);
		// Output that fails the check sends the match back to unplayed. dataimported stays 0, and
		// the import query no longer selects the match because played is 0.
		if(!wasThisMatchSimmedSuccessfully(matchfile, "engine")) {
			ui.db.BasicQueryReturnArrayList("UPDATE matchschedule SET played = 0 WHERE matchID = @p0;", matchID);
			return;
		}
		// Engine output is read from custdata/engine/output/, next to Application.dataPath.
		string outputPath = Application.dataPath + "/../custdata/engine/output/";

		ArrayList matchRow = (ArrayList)ui.db.BasicQueryReturnArrayList("SELECT leagueID, hometeamID, awayteamID, matchtype, seasonnum, winnerifdrawid FROM matchschedule WHERE matchID = @p0;", matchID)[0];
		int leagueID = Convert.ToInt32(matchRow[0].ToString());
		int[] teamIDs = {Convert.ToInt32(matchRow[1].ToString()), Convert.ToInt32(matchRow[2].ToString())};
		int matchtype = Convert.ToInt32(matchRow[3].ToString());
		int seasonnum = Convert.ToInt32(matchRow[4].ToString());
		int winnerIfDrawID = Convert.ToInt32(matchRow[5].ToString());

		// team file: a header, then one line per team; side 0 is the home team
		string[] teamLines = File.ReadAllLines(outputPath + "teamInternet_" + matchfile + ".csv");
		// Values are looked up through the header by column name. A line whose field count differs
		// from the header's is skipped.
		string[] teamHeader = teamLines[0].Trim().Split(',');
		string[][] teamValues = new string[2][];
		for(int l = 1; l < teamLines.Length; l++) {
			string[] parts = teamLines[l].Trim().Split(',');
			if(parts.Length != teamHeader.Length) {continue;}
			for(int t = 0; t < 2; t++) {
				// A line is matched to a side when its teamid text equals that team's id. A team
				// with no matching line leaves its entry null.
				if(parts[Array.IndexOf(teamHeader, "teamid")] == teamIDs[t].ToString()) {
					teamValues[t] = parts;
				}
			}
		}
		int[] scores = new int[2];
		int[] tries = new int[2];
		for(int t = 0; t < 2; t++) {
			// score and tries must be header columns, because Array.IndexOf returns -1 for a
			// missing name.
			scores[t] = Convert.ToInt32(teamValues[t][Array.IndexOf(teamHeader, "score")]);
			tries[t] = Convert.ToInt32(teamValues[t][Array.IndexOf(teamHeader, "tries")]);
		}

		// Every database write below sits between BeginTransaction and CommitTransaction, and
		// dataimported is set last, just before the commit.
		ui.db.BeginTransaction();

		// match score and team stats
		string[] sidePrefix = {"hometeam_", "awayteam_"};
		// Builds hometeam_<col> = @pN and then awayteam_<col> for every header column except
		// teamid, numbering parameters by args.Count so each placeholder matches its value. For
		// the header teamid,score,tries this gives hometeam_score=@p0, hometeam_tries=@p1,
		// awayteam_score=@p2, awayteam_tries=@p3, then WHERE matchID=@p4.
		string q = string.Empty;
		ArrayList args = new ArrayList();
		for(int t = 0; t < 2; t++) {
			for(int c = 0; c < teamHeader.Length; c++) {
				if(teamHeader[c] == "teamid") {continue;}
				if(q != string.Empty) {q = q + ", ";}
				q = q + sidePrefix[t] + teamHeader[c] + " = @p" + args.Count.ToString();
				args.Add(Convert.ToInt32(teamValues[t][c]));
			}
		}
		args.Add(matchID);
		ui.db.BasicQueryReturnArrayList("UPDATE matchschedule SET " + q + " WHERE matchID = @p" + (args.Count - 1).ToString() + ";", args.ToArray());

		int compstructure = getCompStructure(leagueID);
		// winnerSide is -1 for a draw, 0 for a home win and 1 for an away win.
		int winnerSide = -1;
		if(scores[0] > scores[1]) {winnerSide = 0;}
		if(scores[1] > scores[0]) {winnerSide = 1;}
		int titleSide = winnerSide;
		// a drawn final goes to the home side unless winnerifdrawid names the away side, as the finals schedule reads it
		if(titleSide == -1) {titleSide = (winnerIfDrawID == teamIDs[1]) ? 1 : 0;}

		for(int t = 0; t < 2; t++) {
			int o = 1 - t;
			int win = 0;
			int loss = 0;
			int draw = 0;
			if(winnerSide == t) {win = 1;}
			if(winnerSide == o) {loss = 1;}
			if(winnerSide == -1) {draw = 1;}

			// ladder, regular season only: 4 for a win, 2 for a draw, plus the bonus points of the competition structure
			if(matchtype == 0) {
				int bonus = 0;
				// Structures 4 and 5 give a winner a bonus for three or more tries more than the
				// loser, and a loser one for a margin within 5 points. Other structures give a
				// bonus for four tries whatever the result, plus one for a loss within 7 points.
				// For example, outside structures 4 and 5, a 20-24 loss with 4 tries earns 2 bonus
				// and 2 competition points.
				if(compstructure == 4 || compstructure == 5) {
					if(win == 1 && tries[t] - tries[o] >= 3) {bonus++;}
					if(loss == 1 && scores[o] - scores[t] <= 5) {bonus++;}
				} else {
					if(tries[t] >= 4) {bonus++;}
					if(loss == 1 && scores[o] - scores[t] <= 7) {bonus++;}
				}
				int comppts = 4 * win + 2 * draw + bonus;
				ui.db.BasicQueryReturnArrayList("UPDATE teams SET rd_rbn_wins = rd_rbn_wins + @p0, rd_rbn_losses = rd_rbn_losses + @p1, rd_rbn_draws = rd_rbn_draws + @p2, rd_rbn_ptsfor = rd_rbn_ptsfor + @p3, rd_rbn_ptsagainst = rd_rbn_ptsagainst + @p4, rd_rbn_bonuspts = rd_rbn_bonuspts + @p5, rd_rbn_comppts = rd_rbn_comppts + @p6 WHERE teamid = @p7;", win, loss, draw, scores[t], scores[o], bonus, comppts, teamIDs[t]);
			}

			// a team's first finals match of the season counts a playoff season
			int playoffseason = 0;
			if(matchtype > 0) {
				// Counts only finals of this season that are already imported, so a team's first
				// finals match gives 1 and later ones give 0.
				ArrayList earlier = ui.db.BasicQueryReturnArrayList("SELECT matchID FROM matchschedule WHERE matchtype > 0 AND seasonnum = @p0 AND dataimported = 1 AND (hometeamID = @p1 OR awayteamID = @p1);", seasonnum, teamIDs[t]);
				if(earlier.Count == 0) {playoffseason = 1;}
			}
			int title = 0;
			// Only matchtype 3 awards a title. If it is drawn, the title follows titleSide.
			if(matchtype == 3 && titleSide == t) {title = 1;}

			// season and all-time stats of the team and its coach
			string[] statPrefix = {"currseas_", "alltime_"};
			// The same SET clause serves teams and coaches. For both currseas_ and alltime_ it
			// adds 1 to played and @p0-@p6 to the result columns. Each header column c other than
			// teamid, score and coachid is added as @p(7 + c).
			q = string.Empty;
			args = new ArrayList() {win, loss, draw, scores[t], scores[o], playoffseason, title};
			for(int s = 0; s < statPrefix.Length; s++) {
				string p = statPrefix[s];
				if(q != string.Empty) {q = q + ", ";}
				q = q + p + "played = " + p + "played + 1, " + p + "wins = " + p + "wins + @p0, " + p + "losses = " + p + "losses + @p1, " + p + "draws = " + p + "draws + @p2, " + p + "score = " + p + "score + @p3, " + p + "scoreagainst = " + p + "scoreagainst + @p4, " + p + "playoffseasons = " + p + "playoffseasons + @p5, " + p + "titles = " + p + "titles + @p6";
				for(int c = 0; c < teamHeader.Length; c++) {
					if(teamHeader[c] == "teamid" || teamHeader[c] == "score" || teamHeader[c] == "coachid") {continue;}
					q = q + ", " + p + teamHeader[c] + " = " + p + teamHeader[c] + " + @p" + (7 + c).ToString();
				}
			}
			// One value per header column keeps @p(7 + c) aligned with column c. Skipped columns
			// still get a 0 so the indices do not shift; for example, with the header
			// teamid,score,tries, the tries value is @p9.
			for(int c = 0; c < teamHeader.Length; c++) {
				int value = 0;
				if(teamHeader[c] != "teamid" && teamHeader[c] != "score" && teamHeader[c] != "coachid") {
					value = Convert.ToInt32(teamValues[t][c]);
				}
				args.Add(value);
			}
			// The team id is appended last, and both updates below refer to it as @p(args.Count -
			// 1).
			args.Add(teamIDs[t]);
			ui.db.BasicQueryReturnArrayList("UPDATE teams SET " + q + " WHERE teamid = @p" + (args.Count - 1).ToString() + ";", args.ToArray());
			// The coach is found through the team's current coachid.
			ui.db.BasicQueryReturnArrayList("UPDATE coaches SET " + q + " WHERE coachid = (SELECT coachid FROM teams WHERE teamid = @p" + (args.Count - 1).ToString() + ");", args.ToArray());
		}

		// player performances, player stats, club records and injuries
		ui.db.BasicQueryReturnArrayList("DELETE FROM matchplayerperformances WHERE matchid = @p0;", matchID);
		string[] playerLines = File.ReadAllLines(outputPath + "playerInternet_" + matchfile + ".csv");
		string[] playerHeader = playerLines[0].Trim().Split(',');
		string insertColumns = "matchid";
		string insertValues = "@p0";
		// The insert columns are matchid followed by the player file header in order, so @p(c + 1)
		// holds column c.
		for(int c = 0; c < playerHeader.Length; c++) {
			insertColumns = insertColumns + ", " + playerHeader[c];
			insertValues = insertValues + ", @p" + (c + 1).ToString();
		}
		string statsUpdate = string.Empty;
		string recordUpdate = string.Empty;
		// Parameters @p0-@p43 are the 44 stats in matchPlayerStatNames order; @p44 is the player
		// id and @p45 the team id, appended after them below.
		for(int s = 0; s < matchPlayerStatNames.Length; s++) {
			string n = matchPlayerStatNames[s];
			string v = "@p" + s.ToString();
			if(s > 0) {
				statsUpdate = statsUpdate + ", ";
				recordUpdate = recordUpdate + ", ";
			}
			// Season and all-time totals add the stat, and the single-game high keeps the larger
			// of the old and new values through two-argument MAX.
			statsUpdate = statsUpdate + "curr_seas_" + n + " = curr_seas_" + n + " + " + v + ", all_seas_" + n + " = all_seas_" + n + " + " + v + ", singlegamehigh_" + n + " = MAX(singlegamehigh_" + n + ", " + v + ")";
			// Both expressions compare against the record as it stood before the update. A new
			// holder is set only when the stat beats the record strictly, so a tie keeps the
			// existing holder.
			recordUpdate = recordUpdate + "clubrecord_singlegame_" + n + "_playerid = CASE WHEN " + v + " > clubrecord_singlegame_" + n + " THEN @p44 ELSE clubrecord_singlegame_" + n + "_playerid END, clubrecord_singlegame_" + n + " = MAX(clubrecord_singlegame_" + n + ", " + v + ")";
		}

		for(int l = 1; l < playerLines.Length; l++) {
			string[] parts = playerLines[l].Trim().Split(',');
			// Every field, ids included, is parsed as a float, so ids are rounded back to ints
			// below.
			if(parts.Length != playerHeader.Length) {continue;}
			Dictionary<string, float> perf = new Dictionary<string, float>();
			for(int c = 0; c < playerHeader.Length; c++) {
				perf[playerHeader[c]] = Convert.ToSingle(parts[c]);
			}
			int playerid = Mathf.RoundToInt(perf["playerid"]);
			// Rows without a positive player id are dropped before anything is written.
			if(playerid <= 0) {continue;}

			args = new ArrayList() {matchID};
			for(int c = 0; c < playerHeader.Length; c++) {
				args.Add(perf[playerHeader[c]]);
			}
			ui.db.BasicQueryReturnArrayList("INSERT INTO matchplayerperformances (" + insertColumns + ") VALUES (" + insertValues + ");", args.ToArray());

			// Performance rows are stored even for players with no time played, but those players
			// add no stats, records or injuries.
			if(perf["timeplayed"] <= 0) {continue;}
			float[] stats = getMatchPlayerStats(perf);
			args = new ArrayList();
			for(int s = 0; s < stats.Length; s++) {
				args.Add(stats[s]);
			}
			args.Add(playerid);
			args.Add(Mathf.RoundToInt(perf["teamid"]));
			ui.db.BasicQueryReturnArrayList("UPDATE players SET " + statsUpdate + " WHERE playerid = @p44;", args.ToArray());
			// Reuses the same args, so the record clause finds the stats at @p0-@p43, the holder
			// at @p44 and the team at @p45.
			ui.db.BasicQueryReturnArrayList("UPDATE teams SET " + recordUpdate + " WHERE teamid = @p45;", args.ToArray());

			if(ui.updatePlayerInjuries && perf["injuries"] > 0) {
				// Random.Range(1, 4) gives a type of 1-3, and weeks is the type times 1 or 2, so
				// from 1 to 6; for example, type 3 with multiplier 2 gives 6. MAX keeps a longer
				// injury already recorded.
				int injurytype = UnityEngine.Random.Range(1, 4);
				int weeks = injurytype * UnityEngine.Random.Range(1, 3);
				ui.db.BasicQueryReturnArrayList("UPDATE players SET injurytype = MAX(injurytype, @p0), injuryweeksremaining = MAX(injuryweeksremaining, @p1) WHERE playerid = @p2;", injurytype, weeks, playerid);
			}
		}

		// Setting dataimported marks the match as done for the import list and for the playoff
		// check of later finals.
		ui.db.BasicQueryReturnArrayList("UPDATE matchschedule SET dataimported = 1 WHERE matchID = @p0;", matchID);
		ui.db.CommitTransaction();
	}

	/// <summary>
	/// One match line of a player as the players' stats count it, in the order of
	/// matchPlayerStatNames.
	/// </summary>
	private float[] getMatchPlayerStats(Dictionary<string, float> perf) {
		// Positions must match matchPlayerStatNames, and every key must be in the player file
		// header. P counts 1 game and MIN is timeplayed / 60 rounded, with Mathf.Round sending
		// halves to the even number (4830 gives 80). LTA is lineoutswon minus
		// lineoutwonagainstthrow.
		return new float[] {
			1f, Mathf.Round(perf["timeplayed"] / 60f), perf["carries"], perf["runningmeters"], perf["defendersbeaten"],
			perf["tackles"], perf["missedtackles"], perf["tackleassists"], perf["passeshittarget"], perf["passes"],
			perf["interceptsthrown"], perf["forwardpasses"], perf["offloads"], perf["rucksjoined"], perf["rucksjoinedquickly"],
			perf["turnovers"], perf["turnoversconceded"], perf["penaltiesforced"], perf["totpenalties"], perf["handlingerrors"],
			perf["convsuccess"], perf["convattempts"], perf["pengoalsuccess"], perf["pengoalattempts"], perf["dropgoalsuccess"],
			perf["tries"], perf["assists"], perf["points"], perf["lineoutjumps"], perf["lineoutjumpdef"],
			perf["lineoutswon"] - perf["lineoutwonagainstthrow"], perf["lineoutwonagainstthrow"], perf["lineoutcleantakes"], perf["lineoutcleantakesdef"], perf["lineouthandlingerr"],
			perf["lineouthandlingerrdef"], perf["lineoutthrowhitjumper"], perf["lineoutthrows"], perf["lineoutthrowsnotstraight"], perf["scrumpenalties"],
			perf["scrumpenaltiesdef"], perf["performancerating"], perf["dropgoalattempts"], perf["performanceratingraw"]
		};
	}
}

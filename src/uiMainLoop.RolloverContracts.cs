/*
 * Runs the periodic contract upkeep for every team as a Unity coroutine on the partial uiMainLoop
 * class, spreading the work over frames by yielding once after the team list is read and once per
 * team. For each team whose league is still active it loads the whole squad from the players
 * table, charges the wage bill as a negative financial transaction, counts contract weeks down,
 * chooses who to re-sign (unless it is the user's team and auto-management is off), and then
 * releases or renews every player whose contract has run out. All player changes for one team are
 * written back as one SQL transaction on a separate connection to the current game's database.
 * Inbox messages about wages and releases go out only for the user's team, and the popup counter
 * is advanced at the very end when asked.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour {
	
	/// <summary>
	/// weeksElapsed is the span being settled: it multiplies the wage bill as a float, and it is
	/// rounded to whole weeks for the contract countdown. userTeamID marks the one team whose
	/// events produce inbox messages and whose stored renewal choices are kept when
	/// ui.autoManageUserTeam is false. Because this is an iterator, calling it without
	/// StartCoroutine or without iterating it runs none of its body.
	/// </summary>
	IEnumerator COROUTINEupdateContracts (bool incpopUpIterOnCompletion, int userTeamID, float weeksElapsed) {
		
		//Update all players contracts
		//Find all teams
		string query = "SELECT teamid FROM teams;";
		// BasicQueryReturnArrayList hands back one ArrayList per row; for this query each row
		// holds only the team id, in column 0.
		ArrayList result = new ArrayList ();
		result = ui.db.BasicQueryReturnArrayList(query);
		// dataTable must be a value type, since its fields are assigned on default(dataTable);
		// numrows starts at 0 and dataRow stays unset when no teams exist, and the later loop is
		// guarded by numrows.
		dataTable theTeamsTable = default(dataTable);
		theTeamsTable.numrows = 0;
		ArrayList thisrow;
		if (result.Count > 0) {
			theTeamsTable.numrows = result.Count;
			// One tableRow per team, each with a single-slot intdata array holding that team's id;
			// the rest of the coroutine reads the id back as dataRow[i].intdata[0].
			theTeamsTable.dataRow = new tableRow[theTeamsTable.numrows];
			for (int i=0; i<theTeamsTable.numrows; i++) {
				thisrow = new ArrayList ();
				thisrow = (ArrayList)result[i];
				theTeamsTable.dataRow[i].intdata = new int[1];
				// The id goes through ToString and Convert.ToInt32, so a value that is not an
				// integer string throws FormatException and stops the coroutine before any team is
				// handled.
				theTeamsTable.dataRow[i].intdata[0] = System.Convert.ToInt32 (thisrow[0].ToString());
			}
		}
		// First yield: the team ids are now held in memory, so the loop below works from this
		// snapshot across the frames it spans rather than re-reading the teams table.
		yield return null;


		//For each active team
		if (theTeamsTable.numrows > 0) {
			// One pass per team; the body for an active team does every step for that team,
			// including its database write, before the next team starts.
			for (int i=0; i<theTeamsTable.numrows; i++) {


				#region determine if team is in league that has been concluded

					// Teams in a league for which isLeagueActive returns false are skipped
					// completely: no wages, no countdown, no renewals and no database write. The
					// loop still yields for them at the bottom of the iteration.
					bool excludeTeam = false;
					//Determine league
					int leagueID = getTeamLeagueID(theTeamsTable.dataRow[i].intdata[0]);
					if (!isLeagueActive(leagueID)) {
						excludeTeam = true;
					}

			
					if (!excludeTeam) {
	
					#endregion


					//For each team
					#region determine league stats about team to date
						int currLeagueID = getTeamLeagueID(theTeamsTable.dataRow[i].intdata[0]);
						// Season and round are used only to tag the wage transaction further down;
						// no contract rule depends on them.
						int currSeasonNum = getCurrentSeasonOfLeague(currLeagueID);
						// Both values come from the league looked up for this team, so they are
						// read once per team rather than once per player.
						int currRoundNum = getCurrentRoundOfLeague(currLeagueID);
					#endregion


					//For each team, find the players
					query = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills FROM players WHERE teamid = " + theTeamsTable.dataRow[i].intdata[0].ToString () + " ORDER BY ovr DESC;";
				
						// The SELECT above names 272 columns, and the reader below maps them
						// purely by position, index 0 to 271, so any column added, removed or
						// moved in the query has to be matched by shifting these indices. Rows
						// come back sorted by ovr, highest first, which the renewal cut-off
						// depends on.
						result = new ArrayList ();
						result = ui.db.BasicQueryReturnArrayList(query);
						// playerTable is filled as a value in place; for a team with no players
						// numPlayers stays 0 and players stays unset, and every later loop checks
						// numPlayers before touching the array.
						playerTable thePlayersTable = default(playerTable);
						thePlayersTable.numPlayers = 0;
						if (result.Count > 0) {
							thePlayersTable.numPlayers = result.Count;
							thePlayersTable.players = new playerData[thePlayersTable.numPlayers];
							for (int j=0; j<thePlayersTable.numPlayers; j++) {
								thisrow = new ArrayList ();
								thisrow = (ArrayList)result[j];
								// Columns 0 to 4 are identity fields; leagueTeamID here always
								// equals the team being processed, because the query filters on
								// that teamid.
								thePlayersTable.players[j].ID = System.Convert.ToInt32 (thisrow[0].ToString());
								thePlayersTable.players[j].leagueTeamID = System.Convert.ToInt32 (thisrow[1].ToString());
								thePlayersTable.players[j].firstname = thisrow[2].ToString();
								thePlayersTable.players[j].lastname = thisrow[3].ToString();
								thePlayersTable.players[j].trycelebration = System.Convert.ToInt32 (thisrow[4].ToString());
								// Columns 5 to 33 are the current attributes, in the order of the
								// SELECT; age is an int and the other 28 are floats.
								thePlayersTable.players[j].attributes.age = System.Convert.ToInt32 (thisrow[5].ToString());
								thePlayersTable.players[j].attributes.height = System.Convert.ToSingle (thisrow[6].ToString());
								thePlayersTable.players[j].attributes.weight = System.Convert.ToSingle (thisrow[7].ToString());
								thePlayersTable.players[j].attributes.speed = System.Convert.ToSingle (thisrow[8].ToString());
								thePlayersTable.players[j].attributes.acceleration = System.Convert.ToSingle (thisrow[9].ToString());
								thePlayersTable.players[j].attributes.awareness = System.Convert.ToSingle (thisrow[10].ToString());
								thePlayersTable.players[j].attributes.discipline = System.Convert.ToSingle (thisrow[11].ToString());
								thePlayersTable.players[j].attributes.fitness = System.Convert.ToSingle (thisrow[12].ToString());
								thePlayersTable.players[j].attributes.tackling = System.Convert.ToSingle (thisrow[13].ToString());
								thePlayersTable.players[j].attributes.agility = System.Convert.ToSingle (thisrow[14].ToString());
								thePlayersTable.players[j].attributes.elusiveness = System.Convert.ToSingle (thisrow[15].ToString());
								thePlayersTable.players[j].attributes.fend = System.Convert.ToSingle (thisrow[16].ToString());
								thePlayersTable.players[j].attributes.breaktackle = System.Convert.ToSingle (thisrow[17].ToString());
								thePlayersTable.players[j].attributes.strength = System.Convert.ToSingle (thisrow[18].ToString());
								thePlayersTable.players[j].attributes.handling = System.Convert.ToSingle (thisrow[19].ToString());
								thePlayersTable.players[j].attributes.highball = System.Convert.ToSingle (thisrow[20].ToString());
								thePlayersTable.players[j].attributes.lineoutjumping = System.Convert.ToSingle (thisrow[21].ToString());
								thePlayersTable.players[j].attributes.lineoutthrow = System.Convert.ToSingle (thisrow[22].ToString());
								thePlayersTable.players[j].attributes.rucking = System.Convert.ToSingle (thisrow[23].ToString());
								thePlayersTable.players[j].attributes.scrummaging = System.Convert.ToSingle (thisrow[24].ToString());
								thePlayersTable.players[j].attributes.form = System.Convert.ToSingle (thisrow[25].ToString());
								thePlayersTable.players[j].attributes.passing = System.Convert.ToSingle (thisrow[26].ToString());
								thePlayersTable.players[j].attributes.kicking = System.Convert.ToSingle (thisrow[27].ToString());
								thePlayersTable.players[j].attributes.goalkicking = System.Convert.ToSingle (thisrow[28].ToString());
								thePlayersTable.players[j].attributes.finesse = System.Convert.ToSingle (thisrow[29].ToString());
								thePlayersTable.players[j].attributes.injury = System.Convert.ToSingle (thisrow[30].ToString());
								thePlayersTable.players[j].attributes.offloads = System.Convert.ToSingle (thisrow[31].ToString());
								thePlayersTable.players[j].attributes.bodyfat = System.Convert.ToSingle (thisrow[32].ToString());
								thePlayersTable.players[j].attributes.leadership = System.Convert.ToSingle (thisrow[33].ToString());
						
								// Columns 34 to 62 repeat the same 29 attributes in the same order
								// for attributesInit.
								thePlayersTable.players[j].attributesInit.age = System.Convert.ToInt32 (thisrow[34].ToString());
								thePlayersTable.players[j].attributesInit.height = System.Convert.ToSingle (thisrow[35].ToString());
								thePlayersTable.players[j].attributesInit.weight = System.Convert.ToSingle (thisrow[36].ToString());
								thePlayersTable.players[j].attributesInit.speed = System.Convert.ToSingle (thisrow[37].ToString());
								thePlayersTable.players[j].attributesInit.acceleration = System.Convert.ToSingle (thisrow[38].ToString());
								thePlayersTable.players[j].attributesInit.awareness = System.Convert.ToSingle (thisrow[39].ToString());
								thePlayersTable.players[j].attributesInit.discipline = System.Convert.ToSingle (thisrow[40].ToString());
								thePlayersTable.players[j].attributesInit.fitness = System.Convert.ToSingle (thisrow[41].ToString());
								thePlayersTable.players[j].attributesInit.tackling = System.Convert.ToSingle (thisrow[42].ToString());
								thePlayersTable.players[j].attributesInit.agility = System.Convert.ToSingle (thisrow[43].ToString());
								thePlayersTable.players[j].attributesInit.elusiveness = System.Convert.ToSingle (thisrow[44].ToString());
								thePlayersTable.players[j].attributesInit.fend = System.Convert.ToSingle (thisrow[45].ToString());
								thePlayersTable.players[j].attributesInit.breaktackle = System.Convert.ToSingle (thisrow[46].ToString());
								thePlayersTable.players[j].attributesInit.strength = System.Convert.ToSingle (thisrow[47].ToString());
								thePlayersTable.players[j].attributesInit.handling = System.Convert.ToSingle (thisrow[48].ToString());
								thePlayersTable.players[j].attributesInit.highball = System.Convert.ToSingle (thisrow[49].ToString());
								thePlayersTable.players[j].attributesInit.lineoutjumping = System.Convert.ToSingle (thisrow[50].ToString());
								thePlayersTable.players[j].attributesInit.lineoutthrow = System.Convert.ToSingle (thisrow[51].ToString());
								thePlayersTable.players[j].attributesInit.rucking = System.Convert.ToSingle (thisrow[52].ToString());
								thePlayersTable.players[j].attributesInit.scrummaging = System.Convert.ToSingle (thisrow[53].ToString());
								thePlayersTable.players[j].attributesInit.form = System.Convert.ToSingle (thisrow[54].ToString());
								thePlayersTable.players[j].attributesInit.passing = System.Convert.ToSingle (thisrow[55].ToString());
								thePlayersTable.players[j].attributesInit.kicking = System.Convert.ToSingle (thisrow[56].ToString());
								thePlayersTable.players[j].attributesInit.goalkicking = System.Convert.ToSingle (thisrow[57].ToString());
								thePlayersTable.players[j].attributesInit.finesse = System.Convert.ToSingle (thisrow[58].ToString());
								thePlayersTable.players[j].attributesInit.injury = System.Convert.ToSingle (thisrow[59].ToString());
								thePlayersTable.players[j].attributesInit.offloads = System.Convert.ToSingle (thisrow[60].ToString());
								thePlayersTable.players[j].attributesInit.bodyfat = System.Convert.ToSingle (thisrow[61].ToString());
								thePlayersTable.players[j].attributesInit.leadership = System.Convert.ToSingle (thisrow[62].ToString());

								// ovr, column 63, is the value the squad is sorted by and the only
								// rating the renewal rules compare.
								thePlayersTable.players[j].ovr = System.Convert.ToSingle (thisrow[63].ToString());
								thePlayersTable.players[j].emv = System.Convert.ToSingle (thisrow[64].ToString());
								thePlayersTable.players[j].country = thisrow[65].ToString();
								// reitrementAge is filled from the retirementage column, index 66.
								thePlayersTable.players[j].reitrementAge = System.Convert.ToInt32 (thisrow[66].ToString());
							
								thePlayersTable.players[j].prefposID = System.Convert.ToInt32 (thisrow[67].ToString());
								// The stored contractrenewsetting is what decides renewal for the
								// user's team when auto-management is off; for every other team it
								// is reset and recomputed below before it is used.
								thePlayersTable.players[j].contractrenewsetting = System.Convert.ToInt32 (thisrow[68].ToString());
								// contractweeksremaining is read here, lowered by the elapsed
								// weeks, possibly reset by a renewal, and written back by the
								// batch update.
								thePlayersTable.players[j].contractweeksremaining = System.Convert.ToInt32 (thisrow[69].ToString());
								thePlayersTable.players[j].physicaltrainingsetting = System.Convert.ToInt32 (thisrow[70].ToString());
								thePlayersTable.players[j].skilltrainingsetting = System.Convert.ToInt32 (thisrow[71].ToString());
								thePlayersTable.players[j].focustrainingsetting = System.Convert.ToInt32 (thisrow[72].ToString());
								thePlayersTable.players[j].weighttrainingsetting = System.Convert.ToInt32 (thisrow[73].ToString());
								
								// weeklypay at column 74 feeds the wage bill below before any
								// renewal recalculates it, so a player renewed this pass is still
								// charged at his old rate for the elapsed weeks.
								thePlayersTable.players[j].weeklypay = System.Convert.ToSingle (thisrow[74].ToString());
								thePlayersTable.players[j].listedfortransfer = System.Convert.ToInt32 (thisrow[75].ToString());
							
								// Columns 76 to 83 are the eight role ratings, all floats; none of
								// them is used by the contract logic in this method.
								thePlayersTable.players[j].spaceAttackOVR = System.Convert.ToSingle (thisrow[76].ToString());
								thePlayersTable.players[j].powerAttackOVR = System.Convert.ToSingle (thisrow[77].ToString());
								thePlayersTable.players[j].defenseOVR = System.Convert.ToSingle (thisrow[78].ToString());
								thePlayersTable.players[j].playmakerOVR = System.Convert.ToSingle (thisrow[79].ToString());
								thePlayersTable.players[j].superbootOVR = System.Convert.ToSingle (thisrow[80].ToString());
								thePlayersTable.players[j].ruckOVR = System.Convert.ToSingle (thisrow[81].ToString());
								thePlayersTable.players[j].scrumOVR = System.Convert.ToSingle (thisrow[82].ToString());
								thePlayersTable.players[j].lineoutOVR = System.Convert.ToSingle (thisrow[83].ToString());

								// Columns 84 to 101 are appearance values: ints, except the three
								// PosVert fields, which are floats.
								thePlayersTable.players[j].appearance.skinColor = System.Convert.ToInt32 (thisrow[84].ToString());
								thePlayersTable.players[j].appearance.baseNum = System.Convert.ToInt32 (thisrow[85].ToString());
								thePlayersTable.players[j].appearance.face = System.Convert.ToInt32 (thisrow[86].ToString());
								thePlayersTable.players[j].appearance.lips = System.Convert.ToInt32 (thisrow[87].ToString());
								thePlayersTable.players[j].appearance.lipsPosVert = System.Convert.ToSingle (thisrow[88].ToString());
								thePlayersTable.players[j].appearance.ears = System.Convert.ToInt32 (thisrow[89].ToString());
								thePlayersTable.players[j].appearance.eyeColor = System.Convert.ToInt32 (thisrow[90].ToString());
								thePlayersTable.players[j].appearance.eyes = System.Convert.ToInt32 (thisrow[91].ToString());
								thePlayersTable.players[j].appearance.eyesPosVert = System.Convert.ToSingle (thisrow[92].ToString());
								thePlayersTable.players[j].appearance.eyebrows = System.Convert.ToInt32 (thisrow[93].ToString());
								thePlayersTable.players[j].appearance.nose = System.Convert.ToInt32 (thisrow[94].ToString());
								thePlayersTable.players[j].appearance.nosePosVert = System.Convert.ToSingle (thisrow[95].ToString());
								thePlayersTable.players[j].appearance.hasHair = System.Convert.ToInt32 (thisrow[96].ToString());
								thePlayersTable.players[j].appearance.hairColor = System.Convert.ToInt32 (thisrow[97].ToString());
								thePlayersTable.players[j].appearance.hair = System.Convert.ToInt32 (thisrow[98].ToString());
								thePlayersTable.players[j].appearance.wrinkles = System.Convert.ToInt32 (thisrow[99].ToString());
								thePlayersTable.players[j].appearance.stubble = System.Convert.ToInt32 (thisrow[100].ToString());
								thePlayersTable.players[j].appearance.beard = System.Convert.ToInt32 (thisrow[101].ToString());
							
								// Four stat blocks follow, each 42 columns in one fixed order:
								// current season 102 to 143, all seasons 144 to 185, international
								// 186 to 227 and single-game highs 228 to 269. Most are converted
								// with ToUInt16, so a stored value below 0 or above 65535 throws
								// OverflowException; RM is Int32 and PR is a float.
								thePlayersTable.players[j].statsCurrSeason.P = System.Convert.ToUInt16 (thisrow[102].ToString());
								thePlayersTable.players[j].statsCurrSeason.MIN = System.Convert.ToUInt16 (thisrow[103].ToString());
								thePlayersTable.players[j].statsCurrSeason.CR = System.Convert.ToUInt16 (thisrow[104].ToString());
								thePlayersTable.players[j].statsCurrSeason.RM = System.Convert.ToInt32 (thisrow[105].ToString());
								thePlayersTable.players[j].statsCurrSeason.DB = System.Convert.ToUInt16 (thisrow[106].ToString());
								thePlayersTable.players[j].statsCurrSeason.T = System.Convert.ToUInt16 (thisrow[107].ToString());
								thePlayersTable.players[j].statsCurrSeason.TM = System.Convert.ToUInt16 (thisrow[108].ToString());
								thePlayersTable.players[j].statsCurrSeason.TA = System.Convert.ToUInt16 (thisrow[109].ToString());
								thePlayersTable.players[j].statsCurrSeason.PO = System.Convert.ToUInt16 (thisrow[110].ToString());
								thePlayersTable.players[j].statsCurrSeason.PT = System.Convert.ToUInt16 (thisrow[111].ToString());
								thePlayersTable.players[j].statsCurrSeason.IT = System.Convert.ToUInt16 (thisrow[112].ToString());
								thePlayersTable.players[j].statsCurrSeason.FP = System.Convert.ToUInt16 (thisrow[113].ToString());
								thePlayersTable.players[j].statsCurrSeason.O = System.Convert.ToUInt16 (thisrow[114].ToString());
								thePlayersTable.players[j].statsCurrSeason.RJ = System.Convert.ToUInt16 (thisrow[115].ToString());
								thePlayersTable.players[j].statsCurrSeason.RJQ = System.Convert.ToUInt16 (thisrow[116].ToString());
								thePlayersTable.players[j].statsCurrSeason.TF = System.Convert.ToUInt16 (thisrow[117].ToString());
								thePlayersTable.players[j].statsCurrSeason.TC = System.Convert.ToUInt16 (thisrow[118].ToString());
								thePlayersTable.players[j].statsCurrSeason.PF = System.Convert.ToUInt16 (thisrow[119].ToString());
								thePlayersTable.players[j].statsCurrSeason.PC = System.Convert.ToUInt16 (thisrow[120].ToString());
								thePlayersTable.players[j].statsCurrSeason.HE = System.Convert.ToUInt16 (thisrow[121].ToString());
								thePlayersTable.players[j].statsCurrSeason.CS = System.Convert.ToUInt16 (thisrow[122].ToString());
								thePlayersTable.players[j].statsCurrSeason.CA = System.Convert.ToUInt16 (thisrow[123].ToString());
								thePlayersTable.players[j].statsCurrSeason.PS = System.Convert.ToUInt16 (thisrow[124].ToString());
								thePlayersTable.players[j].statsCurrSeason.PA = System.Convert.ToUInt16 (thisrow[125].ToString());
								thePlayersTable.players[j].statsCurrSeason.DG = System.Convert.ToUInt16 (thisrow[126].ToString());
								thePlayersTable.players[j].statsCurrSeason.TR = System.Convert.ToUInt16 (thisrow[127].ToString());
								thePlayersTable.players[j].statsCurrSeason.A = System.Convert.ToUInt16 (thisrow[128].ToString());
								thePlayersTable.players[j].statsCurrSeason.PTS = System.Convert.ToUInt16 (thisrow[129].ToString());
								thePlayersTable.players[j].statsCurrSeason.LJA = System.Convert.ToUInt16 (thisrow[130].ToString());
								thePlayersTable.players[j].statsCurrSeason.LJD = System.Convert.ToUInt16 (thisrow[131].ToString());
								thePlayersTable.players[j].statsCurrSeason.LTA = System.Convert.ToUInt16 (thisrow[132].ToString());
								thePlayersTable.players[j].statsCurrSeason.LTD = System.Convert.ToUInt16 (thisrow[133].ToString());
								thePlayersTable.players[j].statsCurrSeason.LCA = System.Convert.ToUInt16 (thisrow[134].ToString());
								thePlayersTable.players[j].statsCurrSeason.LCD = System.Convert.ToUInt16 (thisrow[135].ToString());
								thePlayersTable.players[j].statsCurrSeason.LHA = System.Convert.ToUInt16 (thisrow[136].ToString());
								thePlayersTable.players[j].statsCurrSeason.LHD = System.Convert.ToUInt16 (thisrow[137].ToString());
								thePlayersTable.players[j].statsCurrSeason.LTO = System.Convert.ToUInt16 (thisrow[138].ToString());
								thePlayersTable.players[j].statsCurrSeason.LT = System.Convert.ToUInt16 (thisrow[139].ToString());
								thePlayersTable.players[j].statsCurrSeason.NS = System.Convert.ToUInt16 (thisrow[140].ToString());
								thePlayersTable.players[j].statsCurrSeason.SPA = System.Convert.ToUInt16 (thisrow[141].ToString());
								thePlayersTable.players[j].statsCurrSeason.SPD = System.Convert.ToUInt16 (thisrow[142].ToString());
								thePlayersTable.players[j].statsCurrSeason.PR = System.Convert.ToSingle (thisrow[143].ToString());
							
								// All-seasons block, columns 144 to 185, same field order as the
								// current-season block.
								thePlayersTable.players[j].statsAllSeasons.P = System.Convert.ToUInt16 (thisrow[144].ToString());
								thePlayersTable.players[j].statsAllSeasons.MIN = System.Convert.ToUInt16 (thisrow[145].ToString());
								thePlayersTable.players[j].statsAllSeasons.CR = System.Convert.ToUInt16 (thisrow[146].ToString());
								thePlayersTable.players[j].statsAllSeasons.RM = System.Convert.ToInt32 (thisrow[147].ToString());
								thePlayersTable.players[j].statsAllSeasons.DB = System.Convert.ToUInt16 (thisrow[148].ToString());
								thePlayersTable.players[j].statsAllSeasons.T = System.Convert.ToUInt16 (thisrow[149].ToString());
								thePlayersTable.players[j].statsAllSeasons.TM = System.Convert.ToUInt16 (thisrow[150].ToString());
								thePlayersTable.players[j].statsAllSeasons.TA = System.Convert.ToUInt16 (thisrow[151].ToString());
								thePlayersTable.players[j].statsAllSeasons.PO = System.Convert.ToUInt16 (thisrow[152].ToString());
								thePlayersTable.players[j].statsAllSeasons.PT = System.Convert.ToUInt16 (thisrow[153].ToString());
								thePlayersTable.players[j].statsAllSeasons.IT = System.Convert.ToUInt16 (thisrow[154].ToString());
								thePlayersTable.players[j].statsAllSeasons.FP = System.Convert.ToUInt16 (thisrow[155].ToString());
								thePlayersTable.players[j].statsAllSeasons.O = System.Convert.ToUInt16 (thisrow[156].ToString());
								thePlayersTable.players[j].statsAllSeasons.RJ = System.Convert.ToUInt16 (thisrow[157].ToString());
								thePlayersTable.players[j].statsAllSeasons.RJQ = System.Convert.ToUInt16 (thisrow[158].ToString());
								thePlayersTable.players[j].statsAllSeasons.TF = System.Convert.ToUInt16 (thisrow[159].ToString());
								thePlayersTable.players[j].statsAllSeasons.TC = System.Convert.ToUInt16 (thisrow[160].ToString());
								thePlayersTable.players[j].statsAllSeasons.PF = System.Convert.ToUInt16 (thisrow[161].ToString());
								thePlayersTable.players[j].statsAllSeasons.PC = System.Convert.ToUInt16 (thisrow[162].ToString());
								thePlayersTable.players[j].statsAllSeasons.HE = System.Convert.ToUInt16 (thisrow[163].ToString());
								thePlayersTable.players[j].statsAllSeasons.CS = System.Convert.ToUInt16 (thisrow[164].ToString());
								thePlayersTable.players[j].statsAllSeasons.CA = System.Convert.ToUInt16 (thisrow[165].ToString());
								thePlayersTable.players[j].statsAllSeasons.PS = System.Convert.ToUInt16 (thisrow[166].ToString());
								thePlayersTable.players[j].statsAllSeasons.PA = System.Convert.ToUInt16 (thisrow[167].ToString());
								thePlayersTable.players[j].statsAllSeasons.DG = System.Convert.ToUInt16 (thisrow[168].ToString());
								thePlayersTable.players[j].statsAllSeasons.TR = System.Convert.ToUInt16 (thisrow[169].ToString());
								thePlayersTable.players[j].statsAllSeasons.A = System.Convert.ToUInt16 (thisrow[170].ToString());
								thePlayersTable.players[j].statsAllSeasons.PTS = System.Convert.ToUInt16 (thisrow[171].ToString());
								thePlayersTable.players[j].statsAllSeasons.LJA = System.Convert.ToUInt16 (thisrow[172].ToString());
								thePlayersTable.players[j].statsAllSeasons.LJD = System.Convert.ToUInt16 (thisrow[173].ToString());
								thePlayersTable.players[j].statsAllSeasons.LTA = System.Convert.ToUInt16 (thisrow[174].ToString());
								thePlayersTable.players[j].statsAllSeasons.LTD = System.Convert.ToUInt16 (thisrow[175].ToString());
								thePlayersTable.players[j].statsAllSeasons.LCA = System.Convert.ToUInt16 (thisrow[176].ToString());
								thePlayersTable.players[j].statsAllSeasons.LCD = System.Convert.ToUInt16 (thisrow[177].ToString());
								thePlayersTable.players[j].statsAllSeasons.LHA = System.Convert.ToUInt16 (thisrow[178].ToString());
								thePlayersTable.players[j].statsAllSeasons.LHD = System.Convert.ToUInt16 (thisrow[179].ToString());
								thePlayersTable.players[j].statsAllSeasons.LTO = System.Convert.ToUInt16 (thisrow[180].ToString());
								thePlayersTable.players[j].statsAllSeasons.LT = System.Convert.ToUInt16 (thisrow[181].ToString());
								thePlayersTable.players[j].statsAllSeasons.NS = System.Convert.ToUInt16 (thisrow[182].ToString());
								thePlayersTable.players[j].statsAllSeasons.SPA = System.Convert.ToUInt16 (thisrow[183].ToString());
								thePlayersTable.players[j].statsAllSeasons.SPD = System.Convert.ToUInt16 (thisrow[184].ToString());
								thePlayersTable.players[j].statsAllSeasons.PR = System.Convert.ToSingle (thisrow[185].ToString());

								// International block, columns 186 to 227, same field order again.
								thePlayersTable.players[j].statsInternational.P = System.Convert.ToUInt16 (thisrow[186].ToString());
								thePlayersTable.players[j].statsInternational.MIN = System.Convert.ToUInt16 (thisrow[187].ToString());
								thePlayersTable.players[j].statsInternational.CR = System.Convert.ToUInt16 (thisrow[188].ToString());
								thePlayersTable.players[j].statsInternational.RM = System.Convert.ToInt32 (thisrow[189].ToString());
								thePlayersTable.players[j].statsInternational.DB = System.Convert.ToUInt16 (thisrow[190].ToString());
								thePlayersTable.players[j].statsInternational.T = System.Convert.ToUInt16 (thisrow[191].ToString());
								thePlayersTable.players[j].statsInternational.TM = System.Convert.ToUInt16 (thisrow[192].ToString());
								thePlayersTable.players[j].statsInternational.TA = System.Convert.ToUInt16 (thisrow[193].ToString());
								thePlayersTable.players[j].statsInternational.PO = System.Convert.ToUInt16 (thisrow[194].ToString());
								thePlayersTable.players[j].statsInternational.PT = System.Convert.ToUInt16 (thisrow[195].ToString());
								thePlayersTable.players[j].statsInternational.IT = System.Convert.ToUInt16 (thisrow[196].ToString());
								thePlayersTable.players[j].statsInternational.FP = System.Convert.ToUInt16 (thisrow[197].ToString());
								thePlayersTable.players[j].statsInternational.O = System.Convert.ToUInt16 (thisrow[198].ToString());
								thePlayersTable.players[j].statsInternational.RJ = System.Convert.ToUInt16 (thisrow[199].ToString());
								thePlayersTable.players[j].statsInternational.RJQ = System.Convert.ToUInt16 (thisrow[200].ToString());
								thePlayersTable.players[j].statsInternational.TF = System.Convert.ToUInt16 (thisrow[201].ToString());
								thePlayersTable.players[j].statsInternational.TC = System.Convert.ToUInt16 (thisrow[202].ToString());
								thePlayersTable.players[j].statsInternational.PF = System.Convert.ToUInt16 (thisrow[203].ToString());
								thePlayersTable.players[j].statsInternational.PC = System.Convert.ToUInt16 (thisrow[204].ToString());
								thePlayersTable.players[j].statsInternational.HE = System.Convert.ToUInt16 (thisrow[205].ToString());
								thePlayersTable.players[j].statsInternational.CS = System.Convert.ToUInt16 (thisrow[206].ToString());
								thePlayersTable.players[j].statsInternational.CA = System.Convert.ToUInt16 (thisrow[207].ToString());
								thePlayersTable.players[j].statsInternational.PS = System.Convert.ToUInt16 (thisrow[208].ToString());
								thePlayersTable.players[j].statsInternational.PA = System.Convert.ToUInt16 (thisrow[209].ToString());
								thePlayersTable.players[j].statsInternational.DG = System.Convert.ToUInt16 (thisrow[210].ToString());
								thePlayersTable.players[j].statsInternational.TR = System.Convert.ToUInt16 (thisrow[211].ToString());
								thePlayersTable.players[j].statsInternational.A = System.Convert.ToUInt16 (thisrow[212].ToString());
								thePlayersTable.players[j].statsInternational.PTS = System.Convert.ToUInt16 (thisrow[213].ToString());
								thePlayersTable.players[j].statsInternational.LJA = System.Convert.ToUInt16 (thisrow[214].ToString());
								thePlayersTable.players[j].statsInternational.LJD = System.Convert.ToUInt16 (thisrow[215].ToString());
								thePlayersTable.players[j].statsInternational.LTA = System.Convert.ToUInt16 (thisrow[216].ToString());
								thePlayersTable.players[j].statsInternational.LTD = System.Convert.ToUInt16 (thisrow[217].ToString());
								thePlayersTable.players[j].statsInternational.LCA = System.Convert.ToUInt16 (thisrow[218].ToString());
								thePlayersTable.players[j].statsInternational.LCD = System.Convert.ToUInt16 (thisrow[219].ToString());
								thePlayersTable.players[j].statsInternational.LHA = System.Convert.ToUInt16 (thisrow[220].ToString());
								thePlayersTable.players[j].statsInternational.LHD = System.Convert.ToUInt16 (thisrow[221].ToString());
								thePlayersTable.players[j].statsInternational.LTO = System.Convert.ToUInt16 (thisrow[222].ToString());
								thePlayersTable.players[j].statsInternational.LT = System.Convert.ToUInt16 (thisrow[223].ToString());
								thePlayersTable.players[j].statsInternational.NS = System.Convert.ToUInt16 (thisrow[224].ToString());
								thePlayersTable.players[j].statsInternational.SPA = System.Convert.ToUInt16 (thisrow[225].ToString());
								thePlayersTable.players[j].statsInternational.SPD = System.Convert.ToUInt16 (thisrow[226].ToString());
								thePlayersTable.players[j].statsInternational.PR = System.Convert.ToSingle (thisrow[227].ToString());
							
								// Single-game highs, columns 228 to 269, same field order again.
								thePlayersTable.players[j].statsSingleGameHigh.P = System.Convert.ToUInt16 (thisrow[228].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.MIN = System.Convert.ToUInt16 (thisrow[229].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.CR = System.Convert.ToUInt16 (thisrow[230].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.RM = System.Convert.ToInt32 (thisrow[231].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.DB = System.Convert.ToUInt16 (thisrow[232].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.T = System.Convert.ToUInt16 (thisrow[233].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.TM = System.Convert.ToUInt16 (thisrow[234].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.TA = System.Convert.ToUInt16 (thisrow[235].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.PO = System.Convert.ToUInt16 (thisrow[236].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.PT = System.Convert.ToUInt16 (thisrow[237].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.IT = System.Convert.ToUInt16 (thisrow[238].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.FP = System.Convert.ToUInt16 (thisrow[239].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.O = System.Convert.ToUInt16 (thisrow[240].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.RJ = System.Convert.ToUInt16 (thisrow[241].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.RJQ = System.Convert.ToUInt16 (thisrow[242].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.TF = System.Convert.ToUInt16 (thisrow[243].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.TC = System.Convert.ToUInt16 (thisrow[244].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.PF = System.Convert.ToUInt16 (thisrow[245].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.PC = System.Convert.ToUInt16 (thisrow[246].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.HE = System.Convert.ToUInt16 (thisrow[247].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.CS = System.Convert.ToUInt16 (thisrow[248].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.CA = System.Convert.ToUInt16 (thisrow[249].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.PS = System.Convert.ToUInt16 (thisrow[250].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.PA = System.Convert.ToUInt16 (thisrow[251].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.DG = System.Convert.ToUInt16 (thisrow[252].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.TR = System.Convert.ToUInt16 (thisrow[253].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.A = System.Convert.ToUInt16 (thisrow[254].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.PTS = System.Convert.ToUInt16 (thisrow[255].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.LJA = System.Convert.ToUInt16 (thisrow[256].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.LJD = System.Convert.ToUInt16 (thisrow[257].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.LTA = System.Convert.ToUInt16 (thisrow[258].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.LTD = System.Convert.ToUInt16 (thisrow[259].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.LCA = System.Convert.ToUInt16 (thisrow[260].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.LCD = System.Convert.ToUInt16 (thisrow[261].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.LHA = System.Convert.ToUInt16 (thisrow[262].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.LHD = System.Convert.ToUInt16 (thisrow[263].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.LTO = System.Convert.ToUInt16 (thisrow[264].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.LT = System.Convert.ToUInt16 (thisrow[265].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.NS = System.Convert.ToUInt16 (thisrow[266].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.SPA = System.Convert.ToUInt16 (thisrow[267].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.SPD = System.Convert.ToUInt16 (thisrow[268].ToString());
								thePlayersTable.players[j].statsSingleGameHigh.PR = System.Convert.ToSingle (thisrow[269].ToString());
							
								// Columns 270 and 271 are the last two in the SELECT; the row is
								// fully consumed after these.
								thePlayersTable.players[j].uniqueTrainingFracPhysAtt = System.Convert.ToSingle (thisrow[270].ToString());
								thePlayersTable.players[j].uniqueTrainingFracSkills = System.Convert.ToSingle (thisrow[271].ToString());

								// Each player gets two five-slot int arrays set to zero; nothing
								// else in this method reads or writes them.
								thePlayersTable.players[j].tempintarray1 = new int[5];
								for (int k=0; k<thePlayersTable.players[j].tempintarray1.Length; k++) {thePlayersTable.players[j].tempintarray1[k] = 0;}
							
								thePlayersTable.players[j].tempintarray2 = new int[5];
								for (int k=0; k<thePlayersTable.players[j].tempintarray2.Length; k++) {thePlayersTable.players[j].tempintarray2[k] = 0;}

								// City and name start as empty strings and are replaced only when
								// the team id is positive and a teams row for it is found; this
								// costs one extra query per player.
								thePlayersTable.players[j].leagueteamcity = string.Empty;
								thePlayersTable.players[j].leagueteamname = string.Empty;
								if (thePlayersTable.players[j].leagueTeamID>0) {
									string query2 = "SELECT teamcity, teamname FROM teams WHERE teamid = " + thePlayersTable.players[j].leagueTeamID.ToString () + ";";
									ArrayList result2 = new ArrayList ();
									result2 = ui.db.BasicQueryReturnArrayList(query2);
									if (result2.Count > 0) {
										ArrayList thisrow2 = new ArrayList ();
										thisrow2 = (ArrayList)result2[0];
										thePlayersTable.players[j].leagueteamcity = thisrow2[0].ToString ();
										thePlayersTable.players[j].leagueteamname = thisrow2[1].ToString ();
									}
								}

							}

						//Pay wages
						float wageBill = 0f;
						// Every loaded player is charged weeklypay times the unrounded
						// weeksElapsed, including players whose contracts run out this pass.
						// Example: 25 players at 1000 each with weeksElapsed 2 gives 25 × 2000 =
						// 50000.
						for (int k=0; k<thePlayersTable.numPlayers; k++) {
							wageBill += thePlayersTable.players[k].weeklypay * weeksElapsed;
						}
						// The bill is recorded as a negative amount against this team, so 50000 in
						// wages is stored as -50000; a team with no players records 0.
						insertFinancialTransaction (theTeamsTable.dataRow[i].intdata[0],currSeasonNum,currRoundNum,"Player wages","Player Wages",-wageBill);

						//Send message to the user - explain there was a payout
						if (theTeamsTable.dataRow[i].intdata[0] == userTeamID) {
							// Only the user's team gets this note, with the wage total passed
							// through floatToCurrencyString.
							string subject = "Player wages paid";
							string body = "Hi Coach,\n\nThe player wages have been paid. They came in at,\n\n"+floatToCurrencyString (wageBill, 0)+"\n\nCheck the finances page for more details of how we are tracking financially.\n\nRegards,\n\nThe Board";
							insertInboxMessage (subject, body);
						}

						//Count down the contract length
						for (int k=0; k<thePlayersTable.numPlayers; k++) {
							// The countdown uses Mathf.RoundToInt, which rounds halves to the even
							// integer: weeksElapsed 1.5 takes 2 weeks off and 2.5 also takes 2,
							// while the wage bill above used the exact 1.5 or 2.5.
							thePlayersTable.players[k].contractweeksremaining = thePlayersTable.players[k].contractweeksremaining - Mathf.RoundToInt (weeksElapsed);
							// Clamped at 0, so a contract with 1 week left and 3 weeks elapsed
							// ends at 0 rather than -2; the expiry test below uses <= 0 either
							// way.
							if (thePlayersTable.players[k].contractweeksremaining < 0) {thePlayersTable.players[k].contractweeksremaining = 0;}
						}


						#region Auto renewals -select who to renew

						//Select who to renew
						bool selectWhoToRenew = true;
						// The user's team keeps the renewal settings read from the database unless
						// ui.autoManageUserTeam is true; every other team always has its settings
						// recomputed.
						if ((userTeamID == theTeamsTable.dataRow[i].intdata[0])&&(!ui.autoManageUserTeam)) {selectWhoToRenew = false;}
						if (selectWhoToRenew) {

							//Reset the renewal contract, then run through and set the players that should be re-signed
							for (int j=0; j<thePlayersTable.numPlayers; j++) {thePlayersTable.players[j].contractrenewsetting = 0;}
							// The cut-off is the ovr of the 30th player in the sorted squad, or of
							// the last player if there are fewer than 30. Example: 24 players
							// gives index 23; an empty squad gives -1, which leaves the cut-off at
							// 0 and skips the loop.
							int cutOffIndex = 29;
							if (thePlayersTable.numPlayers < 30) {cutOffIndex = thePlayersTable.numPlayers-1;}
							float ovrCuttOff = 0f;
							// Because the squad is sorted by ovr, the cut-off value depends only
							// on the ratings, not on how ties are ordered, so the set of retained
							// players is the same whatever order tied players arrive in.
							if (cutOffIndex >= 0) {ovrCuttOff = thePlayersTable.players[cutOffIndex].ovr;}
							if (thePlayersTable.numPlayers > 0) {
								for (int j=0; j<thePlayersTable.numPlayers; j++) {

									// Three rules, any one of which retains a player. Example with
									// a cut-off of 70: ovr 74 is kept as strictly above; ovr 68 is
									// kept if his age is at or below _AI_RECRUTMENT_AGE_THRESH; an
									// older ovr 68 is kept only if his preferred position is thin;
									// ovr 65 is never kept. A player at exactly 70 fails the first
									// rule and relies on the other two.
									bool retain = false;

									//Retain those above the cut-off
									if (thePlayersTable.players[j].ovr > ovrCuttOff) {retain = true;}

									//Retain young players within 5 OVR of the cut-off (i.e. room to improve)
									if ((thePlayersTable.players[j].ovr > ovrCuttOff - 5f) && (thePlayersTable.players[j].attributes.age <= _AI_RECRUTMENT_AGE_THRESH)) {retain = true;}

									//Retain those within 5 OVR of the cut-off whose preferred position has two or fewer players in the squad
									if ((retain == false) && (thePlayersTable.players[j].ovr > ovrCuttOff - 5f)) {
										// The count runs over the whole squad and includes the
										// player himself, so a count of 1 means he is the only one
										// at that position.
										int prefPosCount = 0;
										if (thePlayersTable.numPlayers > 0) {
											for (int k=0; k<thePlayersTable.numPlayers; k++) {
												if (thePlayersTable.players[k].prefposID == thePlayersTable.players[j].prefposID) {prefPosCount++;}
											} 
											// With prefPosCount at most 2, the player is retained:
											// for example he and one other player share the
											// position. Three or more at the position leaves him
											// at 0.
											if (prefPosCount <= 2) {retain = true;}
										}
									}

									// Only value 1 is ever set here; players not retained keep the
									// 0 set above.
									if (retain == true) {thePlayersTable.players[j].contractrenewsetting = 1;}
	
								}
							}
						}

					#endregion


						//Now work through players, seeing if any weeksRemaining = 0
						System.Text.StringBuilder strBuilder = new StringBuilder ();
						// All statements for this team go into one string wrapped in BEGIN
						// TRANSACTION and COMMIT, so the team's player rows are written in a
						// single batch.
						strBuilder.Append ("BEGIN TRANSACTION;");
						// The loop touches every player, not only expiring ones: each one gets an
						// UPDATE below so the new countdown and renewal setting are stored for the
						// whole squad.
						for (int j=0; j<thePlayersTable.numPlayers; j++) {

							//Check for players who are due pay up
							if (thePlayersTable.players[j].contractweeksremaining <= 0) {

								//Release player
								if (thePlayersTable.players[j].contractrenewsetting == 0) {

									//Remove from any current transfer view arrays
									strBuilder.Append ("DELETE FROM transferviewings WHERE playerid = ");
									// The player id is appended straight into the SQL text; ids
									// are the ints parsed from the players table.
									strBuilder.Append (thePlayersTable.players[j].ID);
									strBuilder.Append (";");

									//Remove from listed for transfer array
									strBuilder.Append ("UPDATE players SET listedfortransfer = 0 WHERE playerid = ");
									// listedfortransfer is cleared by its own UPDATE, separate
									// from the row update below, which does not set that column.
									strBuilder.Append (thePlayersTable.players[j].ID.ToString ());
									strBuilder.Append (";");
	
									//Sign with blank team
									if (thePlayersTable.players[j].leagueTeamID == userTeamID) {
										// The user-team check has to run before leagueTeamID is
										// cleared below; with the order reversed the comparison
										// would be against 0 and the release message would not be
										// sent.
										string subject = "Player released";
										string body = "Hi Coach,\n\nThe following player has been released from the club after his contract with us expired,\n\n" + thePlayersTable.players[j].firstname + " " + thePlayersTable.players[j].lastname + "\n\nWe wish him well in his future endeavours.\n\nRegards,\n\nThe Board";
										insertInboxMessage (subject, body);
									}
									// Clearing leagueTeamID makes the per-player UPDATE below
									// write teamid = 0, which is how the release is stored; the
									// player keeps 0 weeks remaining and renewal setting 0.
									thePlayersTable.players[j].leagueTeamID = 0;
								}

								//Renew player
								if (thePlayersTable.players[j].contractrenewsetting > 0) {
									// Renewal length by setting: 1 gives 6 weeks, 2 gives 19, 3
									// gives 38, 4 gives 57, and any other positive value keeps the
									// default of 6 set first.
									thePlayersTable.players[j].contractweeksremaining = 6;
									if (thePlayersTable.players[j].contractrenewsetting == 1) {thePlayersTable.players[j].contractweeksremaining = 6;}
									if (thePlayersTable.players[j].contractrenewsetting == 2) {thePlayersTable.players[j].contractweeksremaining = 19;}
									if (thePlayersTable.players[j].contractrenewsetting == 3) {thePlayersTable.players[j].contractweeksremaining = 38;}
									if (thePlayersTable.players[j].contractrenewsetting == 4) {thePlayersTable.players[j].contractweeksremaining = 57;}

									//Update base wage for new contract added
									thePlayersTable.players[j].weeklypay = calcPlayerWeeklyPay (thePlayersTable.players[j].ovr, getTeamScoutingLevel(thePlayersTable.players[j].leagueTeamID));
								}

							}
							
							//Update player
							strBuilder.Append ("UPDATE players ");
							// One UPDATE per player writes back teamid, renewal setting, weeks
							// remaining and weekly pay, in that order, keyed by playerid.
							strBuilder.Append ("SET teamid = ");
							strBuilder.Append (thePlayersTable.players[j].leagueTeamID);
							strBuilder.Append (", ");
							strBuilder.Append ("contractrenewsetting = ");
							strBuilder.Append (thePlayersTable.players[j].contractrenewsetting);
							strBuilder.Append (", ");
							strBuilder.Append ("contractweeksremaining = ");
							strBuilder.Append (thePlayersTable.players[j].contractweeksremaining);
							strBuilder.Append (", ");
							strBuilder.Append ("weeklypay = ");
							// weeklypay is formatted with the invariant culture so the decimal
							// separator is always a point; a comma from another locale would break
							// the SQL statement.
							strBuilder.Append (thePlayersTable.players[j].weeklypay.ToString (System.Globalization.CultureInfo.InvariantCulture));
							strBuilder.Append (" ");
							strBuilder.Append ("WHERE playerid = ");
							strBuilder.Append (thePlayersTable.players[j].ID);
							strBuilder.Append (";");
						}
						// COMMIT closes the batch opened above; the whole string is sent in one
						// call below.
						strBuilder.Append ("COMMIT;");


						// The batch goes through a new dbAccess opened on the game's GameDB file
						// and closed right after, separate from the ui.db connection used for the
						// reads.
						dbAccess tempdb = new dbAccess();
						tempdb.OpenDB(ui.currGamePath + "GameDB");
						tempdb.BasicQueryNoReturn(strBuilder.ToString());
						tempdb.CloseDB();
						tempdb = null;
						// A full garbage collection is forced once for each team that reaches this
						// point.
						System.GC.Collect();


					}
				
				// Yields once per team, active or skipped, so the work is spread over as many
				// frames as there are teams.
				yield return null;

				}


			}

		}		

		// The popup counter is bumped only after every team has been handled, and only when the
		// caller asked for it.
		if (incpopUpIterOnCompletion) {ui.popupIteration++;}

		// Final yield before the coroutine ends.
		yield return null;
	}
	
}

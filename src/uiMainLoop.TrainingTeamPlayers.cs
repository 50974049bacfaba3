/*
 * Loads every player of one training team from the SQLite database and returns them as a
 * playerTable. It first checks the SQLite catalog for a table named trainingplayers. If the table
 * exists, it reads all rows with that team ID, sorted by surname, and copies each row's 284
 * columns into a playerData entry by fixed position. For each player with a positive team ID it
 * runs a second query that fills the team city and name. The finished table is then passed through
 * selectTeam, and that result is what the caller gets; if the table is missing or the team has no
 * rows, an empty table is returned instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System; 

public partial class uiMainLoop : MonoBehaviour
{
	//############################################
	// TEAM TRAINING- GET PLAYERS
	// returns all players of the given training team
	//############################################
	playerTable getTrainingTeamPlayers(int trainingTeamID)
	{
		// team 1
		String query1 = "";
		// Holds the rows from each query. Every element is itself an ArrayList with one row's
		// column values, in the order the SELECT lists them.
		System.Collections.ArrayList results1;
		// Default result. It stays as the empty table built below unless at least one player row
		// is found, so callers must check numPlayers before reading players.
		playerTable players1;
		
		// A table with numPlayers set to 0 is what the method returns when the trainingplayers
		// table does not exist or the team has no players. Its players array is never assigned on
		// those paths.
		players1 = new playerTable();
		players1.numPlayers = 0;
		
		// team 1
		query1 = "SELECT name FROM sqlite_master WHERE type='table' AND name = 'trainingplayers';";	
		results1 = new System.Collections.ArrayList();
		// Asks sqlite_master whether a table named trainingplayers exists. This lets the method
		// return an empty result when the table is absent, instead of sending the main SELECT to a
		// missing table, which SQLite would reject with a no-such-table error.
		results1 = ui.db.BasicQueryReturnArrayList(query1);
		// Zero rows from the catalog query means the table is absent. Every later step is skipped
		// and the empty players1 is returned.
		if( results1.Count > 0 ) {
			// The column order here defines every index used below, so the two must change
			// together. The groups run as follows: 0-4 identity, 5-33 current attributes, 34-62
			// the INIT copies, 63-75 rating, contract and training settings, 76-83 position
			// ratings, 84-101 appearance, then four stat blocks of 42 columns each (102-143,
			// 144-185, 186-227, 228-269), 270-271 training fractions, 272-281 headgear, tape and
			// image, and 282-283 injury. The team ID is appended as decimal digits from
			// int.ToString().
			query1 = "SELECT "+
				"playerid, teamid, firstname, surname, trycelebration,"+
				"age, height, weight, speed, acceleration, awareness, discipline, fitness,"+
				"tackling, agility, elusiveness, fend, breaktackle, strength, handling,"+
				"highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,"+
				"passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,"+
				
				"ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,"+
				"tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,"+
				"highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,"+
				"passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT,"+			
				
				"ovr, emv, country,"+
				"retirementage, prefposid,"+
				"contractrenewsetting, contractweeksremaining,"+
				"physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting,"+
				"weeklypay, listedfortransfer,"+
				
				"spaceAttackOVR ,powerAttackOVR ,defenseOVR ,playmakerOVR ,superbootOVR ,ruckOVR ,scrumOVR ,lineoutOVR,"+
				
				"skinColor, baseNum,"+
				"face, lips, lipsPosVert, ears, eyeColor,"+
				"eyes, eyesPosVert, eyebrows,"+
				"nose, nosePosVert, hasHair, hairColor,"+
				"hair, wrinkles, stubble, beard,"+
				
	/////////////////////////////////////////// T E A M     P L A Y E R     S T A T S
	// by seasons
				"curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA,"+
				"curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF,"+
				"curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA,"+
				"curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD,"+
				"curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA,"+
				"curr_seas_SPD, curr_seas_PR,"+
				
				"all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO,"+
				"all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF,"+
				"all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A,"+
				"all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, "+
				"all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR,"+
				
				"international_P, international_MIN, international_CR, international_RM, international_DB, international_T,"+
				"international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O,"+
				"international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE,"+
				"international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A,"+
				"international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA,"+
				"international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS,"+
				"international_SPA, international_SPD, international_PR,"+
				
				"singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, "+
				"singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, "+
				"singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, "+
				"singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA,"+
				"singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS,"+
				"singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, "+
				"singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS,"+
				"singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR,"+
				
				"uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills,"+
	
				"headgear, headgearPrimR, headgearPrimG, headgearPrimB, headgearSecR, headgearSecG, headgearSecB,"+
				"wristtape, legtape, player_image_file,"+
				
				"injurytype, injuryweeksremaining"+
				
				" FROM trainingplayers WHERE teamid = "+trainingTeamID.ToString()+" ORDER BY surname;";	

			results1 = new System.Collections.ArrayList();
			// Runs the player query. Because of ORDER BY surname, rows, and so array slots, are in
			// surname order before selectTeam sees them.
			results1 = ui.db.BasicQueryReturnArrayList(query1);
			
			playerTable returnTable;
			// A separate table is built here so that players1 keeps its empty default until the
			// rows have been converted and passed through selectTeam.
			returnTable = new playerTable();
			
			// The row count becomes the player count. If it is 0, the block below is skipped, and
			// this table is discarded in favour of the empty players1.
			returnTable.numPlayers=results1.Count;

			if( returnTable.numPlayers > 0 ) {
				// The array is sized to exactly one entry per returned row, so index i in the loop
				// always maps to row i.
				returnTable.players = new playerData[returnTable.numPlayers];
				
				System.Collections.ArrayList newRowArray1;
				
				// Converts one database row per iteration. Any conversion that throws, because of
				// a non-numeric value or a value out of range for the target type, ends the whole
				// method with that exception, and no partial table is returned.
				for( int i=0; i < returnTable.numPlayers; i++) {
					newRowArray1= new System.Collections.ArrayList();

					// Takes row i as its own ArrayList. The cast throws InvalidCastException if
					// the query layer returned rows of another type.
					newRowArray1 = (System.Collections.ArrayList)results1[i];

					// Column 0 is playerid. Column 1, teamid, goes to leagueTeamID. Since the
					// WHERE clause filters on teamid = trainingTeamID, this is the training team's
					// ID.
					returnTable.players[i].ID = Convert.ToInt32( newRowArray1[0].ToString() );
					returnTable.players[i].leagueTeamID = Convert.ToInt32( newRowArray1[1].ToString() );
					returnTable.players[i].firstname = newRowArray1[2].ToString();
					returnTable.players[i].lastname = newRowArray1[3].ToString();
					returnTable.players[i].trycelebration = Convert.ToInt32( newRowArray1[4].ToString() );
					// This replaces the value read from column 4, so every player leaves this
					// method with trycelebration 0. Column 4 must still parse as an integer,
					// because the conversion above runs first.
					returnTable.players[i].trycelebration = 0;
					
					// stats and personal records
					returnTable.players[i].attributes.age = Convert.ToInt32( newRowArray1[5].ToString() );
					// Current attributes occupy columns 5 to 33. Age is parsed as an integer; all
					// the others as floats. Convert.ToSingle on a string follows the current
					// thread culture's number format, so the decimal separator in the stored text
					// must match it.
					returnTable.players[i].attributes.height = Convert.ToSingle( newRowArray1[6].ToString() );
					returnTable.players[i].attributes.weight = Convert.ToSingle( newRowArray1[7].ToString() );
					returnTable.players[i].attributes.speed = Convert.ToSingle( newRowArray1[8].ToString() );
					returnTable.players[i].attributes.acceleration = Convert.ToSingle( newRowArray1[9].ToString() );
					returnTable.players[i].attributes.awareness = Convert.ToSingle( newRowArray1[10].ToString() );
					returnTable.players[i].attributes.discipline = Convert.ToSingle( newRowArray1[11].ToString() );
					returnTable.players[i].attributes.fitness = Convert.ToSingle( newRowArray1[12].ToString() );
					returnTable.players[i].attributes.tackling = Convert.ToSingle( newRowArray1[13].ToString() );
					returnTable.players[i].attributes.agility = Convert.ToSingle( newRowArray1[14].ToString() );
					returnTable.players[i].attributes.elusiveness= Convert.ToSingle( newRowArray1[15].ToString() );
					returnTable.players[i].attributes.fend = Convert.ToSingle( newRowArray1[16].ToString() );
					returnTable.players[i].attributes.breaktackle= Convert.ToSingle( newRowArray1[17].ToString() );
					returnTable.players[i].attributes.strength= Convert.ToSingle( newRowArray1[18].ToString() );
					returnTable.players[i].attributes.handling = Convert.ToSingle( newRowArray1[19].ToString() );
					returnTable.players[i].attributes.highball = Convert.ToSingle( newRowArray1[20].ToString() );
					returnTable.players[i].attributes.lineoutjumping = Convert.ToSingle( newRowArray1[21].ToString() );
					returnTable.players[i].attributes.lineoutthrow= Convert.ToSingle( newRowArray1[22].ToString() );
					returnTable.players[i].attributes.rucking = Convert.ToSingle( newRowArray1[23].ToString() );
					returnTable.players[i].attributes.scrummaging = Convert.ToSingle( newRowArray1[24].ToString() );
					returnTable.players[i].attributes.form= Convert.ToSingle( newRowArray1[25].ToString() );
					returnTable.players[i].attributes.passing = Convert.ToSingle( newRowArray1[26].ToString() );
					returnTable.players[i].attributes.kicking = Convert.ToSingle( newRowArray1[27].ToString() );
					returnTable.players[i].attributes.goalkicking = Convert.ToSingle( newRowArray1[28].ToString() );
					returnTable.players[i].attributes.finesse = Convert.ToSingle( newRowArray1[29].ToString() );
					returnTable.players[i].attributes.injury = Convert.ToSingle( newRowArray1[30].ToString() );
					returnTable.players[i].attributes.offloads = Convert.ToSingle( newRowArray1[31].ToString() );
					returnTable.players[i].attributes.bodyfat = Convert.ToSingle( newRowArray1[32].ToString() );
					returnTable.players[i].attributes.leadership = Convert.ToSingle( newRowArray1[33].ToString() );
					
					// initial stats and personal records
					returnTable.players[i].attributesInit.age = Convert.ToInt32( newRowArray1[34].ToString() );
					// The INIT block, columns 34 to 62, repeats the current-attribute order
					// shifted by 29. For example, speed is column 8 and speedINIT is column 8 + 29
					// = 37, and leadership is 33 and leadershipINIT is 62.
					returnTable.players[i].attributesInit.height = Convert.ToSingle( newRowArray1[35].ToString() );
					returnTable.players[i].attributesInit.weight = Convert.ToSingle( newRowArray1[36].ToString() );
					returnTable.players[i].attributesInit.speed = Convert.ToSingle( newRowArray1[37].ToString() );
					returnTable.players[i].attributesInit.acceleration = Convert.ToSingle( newRowArray1[38].ToString() );
					returnTable.players[i].attributesInit.awareness = Convert.ToSingle( newRowArray1[39].ToString() );
					returnTable.players[i].attributesInit.discipline = Convert.ToSingle( newRowArray1[40].ToString() );
					returnTable.players[i].attributesInit.fitness = Convert.ToSingle( newRowArray1[41].ToString() );
					returnTable.players[i].attributesInit.tackling = Convert.ToSingle( newRowArray1[42].ToString() );
					returnTable.players[i].attributesInit.agility = Convert.ToSingle( newRowArray1[43].ToString() );
					returnTable.players[i].attributesInit.elusiveness= Convert.ToSingle( newRowArray1[44].ToString() );
					returnTable.players[i].attributesInit.fend = Convert.ToSingle( newRowArray1[45].ToString() );
					returnTable.players[i].attributesInit.breaktackle= Convert.ToSingle( newRowArray1[46].ToString() );
					returnTable.players[i].attributesInit.strength= Convert.ToSingle( newRowArray1[47].ToString() );
					returnTable.players[i].attributesInit.handling = Convert.ToSingle( newRowArray1[48].ToString() );
					returnTable.players[i].attributesInit.highball = Convert.ToSingle( newRowArray1[49].ToString() );
					returnTable.players[i].attributesInit.lineoutjumping = Convert.ToSingle( newRowArray1[50].ToString() );
					returnTable.players[i].attributesInit.lineoutthrow= Convert.ToSingle( newRowArray1[51].ToString() );
					returnTable.players[i].attributesInit.rucking = Convert.ToSingle( newRowArray1[52].ToString() );
					returnTable.players[i].attributesInit.scrummaging = Convert.ToSingle( newRowArray1[53].ToString() );
					returnTable.players[i].attributesInit.form= Convert.ToSingle( newRowArray1[54].ToString() );
					returnTable.players[i].attributesInit.passing = Convert.ToSingle( newRowArray1[55].ToString() );
					returnTable.players[i].attributesInit.kicking = Convert.ToSingle( newRowArray1[56].ToString() );
					returnTable.players[i].attributesInit.goalkicking = Convert.ToSingle( newRowArray1[57].ToString() );
					returnTable.players[i].attributesInit.finesse = Convert.ToSingle( newRowArray1[58].ToString() );
					returnTable.players[i].attributesInit.injury = Convert.ToSingle( newRowArray1[59].ToString() );
					returnTable.players[i].attributesInit.offloads = Convert.ToSingle( newRowArray1[60].ToString() );
					returnTable.players[i].attributesInit.bodyfat = Convert.ToSingle( newRowArray1[61].ToString() );
					returnTable.players[i].attributesInit.leadership = Convert.ToSingle( newRowArray1[62].ToString() );
					
					// Columns 63 to 75 hold overall rating, market value, country text, retirement
					// age, preferred position, contract fields, the four training settings, pay
					// and the transfer flag, in SELECT order.
					returnTable.players[i].ovr = Convert.ToSingle( newRowArray1[63].ToString() );
					returnTable.players[i].emv = Convert.ToSingle( newRowArray1[64].ToString() );
					// Country is kept as the raw column text, with no conversion.
					returnTable.players[i].country = newRowArray1[65].ToString() ;
					returnTable.players[i].reitrementAge= Convert.ToInt32( newRowArray1[66].ToString() );		
					returnTable.players[i].prefposID= Convert.ToInt32( newRowArray1[67].ToString() );
					returnTable.players[i].contractrenewsetting= Convert.ToInt32( newRowArray1[68].ToString() );
					returnTable.players[i].contractweeksremaining= Convert.ToInt32( newRowArray1[69].ToString() );
					returnTable.players[i].physicaltrainingsetting= Convert.ToInt32( newRowArray1[70].ToString() );
					returnTable.players[i].skilltrainingsetting= Convert.ToInt32( newRowArray1[71].ToString() );
					returnTable.players[i].focustrainingsetting= Convert.ToInt32( newRowArray1[72].ToString() );
					returnTable.players[i].weighttrainingsetting= Convert.ToInt32( newRowArray1[73].ToString() );
					// Weekly pay is parsed as a float. The neighbouring settings and the transfer
					// flag are integers, so a fractional value in those columns would fail to
					// parse.
					returnTable.players[i].weeklypay= Convert.ToSingle( newRowArray1[74].ToString() );			
					returnTable.players[i].listedfortransfer = Convert.ToInt32( newRowArray1[75].ToString() );
					
					// The eight position ratings sit in columns 76 to 83, in the same order as the
					// SELECT names them, from spaceAttackOVR to lineoutOVR.
					returnTable.players[i].spaceAttackOVR = Convert.ToSingle( newRowArray1[76].ToString() );
					returnTable.players[i].powerAttackOVR= Convert.ToSingle( newRowArray1[77].ToString() );
					returnTable.players[i].defenseOVR= Convert.ToSingle( newRowArray1[78].ToString() );
					returnTable.players[i].playmakerOVR= Convert.ToSingle( newRowArray1[79].ToString() );
					returnTable.players[i].superbootOVR= Convert.ToSingle( newRowArray1[80].ToString() );
					returnTable.players[i].ruckOVR= Convert.ToSingle( newRowArray1[81].ToString() );
					returnTable.players[i].scrumOVR= Convert.ToSingle( newRowArray1[82].ToString() );
					returnTable.players[i].lineoutOVR= Convert.ToSingle( newRowArray1[83].ToString() );
					
					// appearance
					returnTable.players[i].appearance.skinColor = Convert.ToInt32( newRowArray1[84].ToString() );
					// Appearance runs from column 84, skinColor, to 101, beard. The three
					// vertical-position fields are floats; the rest are integer indices. Headgear
					// and tape, though also appearance, come much later at 272 onward because the
					// SELECT lists them there.
					returnTable.players[i].appearance.baseNum = Convert.ToInt32( newRowArray1[85].ToString() );
					returnTable.players[i].appearance.face = Convert.ToInt32( newRowArray1[86].ToString() );
					returnTable.players[i].appearance.lips = Convert.ToInt32( newRowArray1[87].ToString() );
					returnTable.players[i].appearance.lipsPosVert = Convert.ToSingle( newRowArray1[88].ToString() );
					returnTable.players[i].appearance.ears = Convert.ToInt32( newRowArray1[89].ToString() );
					returnTable.players[i].appearance.eyeColor = Convert.ToInt32( newRowArray1[90].ToString() );			
					returnTable.players[i].appearance.eyes = Convert.ToInt32( newRowArray1[91].ToString() );
					returnTable.players[i].appearance.eyesPosVert = Convert.ToSingle( newRowArray1[92].ToString() );	
					returnTable.players[i].appearance.eyebrows = Convert.ToInt32( newRowArray1[93].ToString() );			
					returnTable.players[i].appearance.nose = Convert.ToInt32( newRowArray1[94].ToString() );
					returnTable.players[i].appearance.nosePosVert = Convert.ToSingle( newRowArray1[95].ToString() );
					returnTable.players[i].appearance.hasHair = Convert.ToInt32( newRowArray1[96].ToString() );	
					returnTable.players[i].appearance.hairColor = Convert.ToInt32( newRowArray1[97].ToString() );			
					returnTable.players[i].appearance.hair = Convert.ToInt32( newRowArray1[98].ToString() );
					returnTable.players[i].appearance.wrinkles = Convert.ToInt32( newRowArray1[99].ToString() );	
					returnTable.players[i].appearance.stubble = Convert.ToInt32( newRowArray1[100].ToString() );
					returnTable.players[i].appearance.beard = Convert.ToInt32( newRowArray1[101].ToString() );

	/////////////////////////////////////////// T E A M     P L A Y E R     S T A T S
	// by seasons
					// team player stats
					returnTable.players[i].statsCurrSeason.P = Convert.ToUInt16( newRowArray1[102].ToString() );
					// Current-season stats fill columns 102 to 143. Most are UInt16, so a stored
					// value below 0 or above 65535 throws OverflowException. RM is the exception:
					// it is read as Int32 in this and all three later blocks, so it may be
					// negative or larger. PR is read as a float.
					returnTable.players[i].statsCurrSeason.MIN = Convert.ToUInt16( newRowArray1[103].ToString() );
					returnTable.players[i].statsCurrSeason.CR = Convert.ToUInt16( newRowArray1[104].ToString() );
					returnTable.players[i].statsCurrSeason.RM = Convert.ToInt32( newRowArray1[105].ToString() );
					returnTable.players[i].statsCurrSeason.DB = Convert.ToUInt16( newRowArray1[106].ToString() );
					returnTable.players[i].statsCurrSeason.T = Convert.ToUInt16( newRowArray1[107].ToString() );
					returnTable.players[i].statsCurrSeason.TM = Convert.ToUInt16( newRowArray1[108].ToString() );
					returnTable.players[i].statsCurrSeason.TA = Convert.ToUInt16( newRowArray1[109].ToString() );
					returnTable.players[i].statsCurrSeason.PO = Convert.ToUInt16( newRowArray1[110].ToString() );
					returnTable.players[i].statsCurrSeason.PT = Convert.ToUInt16( newRowArray1[111].ToString() );
					returnTable.players[i].statsCurrSeason.IT = Convert.ToUInt16( newRowArray1[112].ToString() );
					returnTable.players[i].statsCurrSeason.FP = Convert.ToUInt16( newRowArray1[113].ToString() );
					returnTable.players[i].statsCurrSeason.O = Convert.ToUInt16( newRowArray1[114].ToString() );
					returnTable.players[i].statsCurrSeason.RJ = Convert.ToUInt16( newRowArray1[115].ToString() );
					returnTable.players[i].statsCurrSeason.RJQ = Convert.ToUInt16( newRowArray1[116].ToString() );
					returnTable.players[i].statsCurrSeason.TF = Convert.ToUInt16( newRowArray1[117].ToString() );
					returnTable.players[i].statsCurrSeason.TC = Convert.ToUInt16( newRowArray1[118].ToString() );
					returnTable.players[i].statsCurrSeason.PF = Convert.ToUInt16( newRowArray1[119].ToString() );
					returnTable.players[i].statsCurrSeason.PC = Convert.ToUInt16( newRowArray1[120].ToString() );
					returnTable.players[i].statsCurrSeason.HE = Convert.ToUInt16( newRowArray1[121].ToString() );
					returnTable.players[i].statsCurrSeason.CS = Convert.ToUInt16( newRowArray1[122].ToString() );
					returnTable.players[i].statsCurrSeason.CA = Convert.ToUInt16( newRowArray1[123].ToString() );
					returnTable.players[i].statsCurrSeason.PS = Convert.ToUInt16( newRowArray1[124].ToString() );
					returnTable.players[i].statsCurrSeason.PA = Convert.ToUInt16( newRowArray1[125].ToString() );
					returnTable.players[i].statsCurrSeason.DG = Convert.ToUInt16( newRowArray1[126].ToString() );
					returnTable.players[i].statsCurrSeason.TR = Convert.ToUInt16( newRowArray1[127].ToString() );
					returnTable.players[i].statsCurrSeason.A = Convert.ToUInt16( newRowArray1[128].ToString() );
					returnTable.players[i].statsCurrSeason.PTS = Convert.ToUInt16( newRowArray1[129].ToString() );
					returnTable.players[i].statsCurrSeason.LJA = Convert.ToUInt16( newRowArray1[130].ToString() );
					returnTable.players[i].statsCurrSeason.LJD = Convert.ToUInt16( newRowArray1[131].ToString() );
					returnTable.players[i].statsCurrSeason.LTA = Convert.ToUInt16( newRowArray1[132].ToString() );
					returnTable.players[i].statsCurrSeason.LTD = Convert.ToUInt16( newRowArray1[133].ToString() );
					returnTable.players[i].statsCurrSeason.LCA = Convert.ToUInt16( newRowArray1[134].ToString() );
					returnTable.players[i].statsCurrSeason.LCD = Convert.ToUInt16( newRowArray1[135].ToString() );
					returnTable.players[i].statsCurrSeason.LHA = Convert.ToUInt16( newRowArray1[136].ToString() );
					returnTable.players[i].statsCurrSeason.LHD = Convert.ToUInt16( newRowArray1[137].ToString() );
					returnTable.players[i].statsCurrSeason.LTO = Convert.ToUInt16( newRowArray1[138].ToString() );
					returnTable.players[i].statsCurrSeason.LT = Convert.ToUInt16( newRowArray1[139].ToString() );
					returnTable.players[i].statsCurrSeason.NS = Convert.ToUInt16( newRowArray1[140].ToString() );
					returnTable.players[i].statsCurrSeason.SPA = Convert.ToUInt16( newRowArray1[141].ToString() );
					returnTable.players[i].statsCurrSeason.SPD = Convert.ToUInt16( newRowArray1[142].ToString() );
					returnTable.players[i].statsCurrSeason.PR = Convert.ToSingle( newRowArray1[143].ToString() );
					
					// The all-seasons block uses the same 42-field layout, shifted by 42. For
					// example, P moves from column 102 to 144, and PR from 143 to 185.
					returnTable.players[i].statsAllSeasons.P = Convert.ToUInt16( newRowArray1[144].ToString() );
					returnTable.players[i].statsAllSeasons.MIN = Convert.ToUInt16( newRowArray1[145].ToString() );
					returnTable.players[i].statsAllSeasons.CR = Convert.ToUInt16( newRowArray1[146].ToString() );
					returnTable.players[i].statsAllSeasons.RM = Convert.ToInt32( newRowArray1[147].ToString() );
					returnTable.players[i].statsAllSeasons.DB = Convert.ToUInt16( newRowArray1[148].ToString() );
					returnTable.players[i].statsAllSeasons.T = Convert.ToUInt16( newRowArray1[149].ToString() );
					returnTable.players[i].statsAllSeasons.TM = Convert.ToUInt16( newRowArray1[150].ToString() );
					returnTable.players[i].statsAllSeasons.TA = Convert.ToUInt16( newRowArray1[151].ToString() );
					returnTable.players[i].statsAllSeasons.PO = Convert.ToUInt16( newRowArray1[152].ToString() );
					returnTable.players[i].statsAllSeasons.PT = Convert.ToUInt16( newRowArray1[153].ToString() );
					returnTable.players[i].statsAllSeasons.IT = Convert.ToUInt16( newRowArray1[154].ToString() );
					returnTable.players[i].statsAllSeasons.FP = Convert.ToUInt16( newRowArray1[155].ToString() );
					returnTable.players[i].statsAllSeasons.O = Convert.ToUInt16( newRowArray1[156].ToString() );
					returnTable.players[i].statsAllSeasons.RJ = Convert.ToUInt16( newRowArray1[157].ToString() );
					returnTable.players[i].statsAllSeasons.RJQ = Convert.ToUInt16( newRowArray1[158].ToString() );
					returnTable.players[i].statsAllSeasons.TF = Convert.ToUInt16( newRowArray1[159].ToString() );
					returnTable.players[i].statsAllSeasons.TC = Convert.ToUInt16( newRowArray1[160].ToString() );
					returnTable.players[i].statsAllSeasons.PF = Convert.ToUInt16( newRowArray1[161].ToString() );
					returnTable.players[i].statsAllSeasons.PC = Convert.ToUInt16( newRowArray1[162].ToString() );
					returnTable.players[i].statsAllSeasons.HE = Convert.ToUInt16( newRowArray1[163].ToString() );
					returnTable.players[i].statsAllSeasons.CS = Convert.ToUInt16( newRowArray1[164].ToString() );
					returnTable.players[i].statsAllSeasons.CA = Convert.ToUInt16( newRowArray1[165].ToString() );
					returnTable.players[i].statsAllSeasons.PS = Convert.ToUInt16( newRowArray1[166].ToString() );
					returnTable.players[i].statsAllSeasons.PA = Convert.ToUInt16( newRowArray1[167].ToString() );
					returnTable.players[i].statsAllSeasons.DG = Convert.ToUInt16( newRowArray1[168].ToString() );
					returnTable.players[i].statsAllSeasons.TR = Convert.ToUInt16( newRowArray1[169].ToString() );
					returnTable.players[i].statsAllSeasons.A = Convert.ToUInt16( newRowArray1[170].ToString() );
					returnTable.players[i].statsAllSeasons.PTS = Convert.ToUInt16( newRowArray1[171].ToString() );
					returnTable.players[i].statsAllSeasons.LJA = Convert.ToUInt16( newRowArray1[172].ToString() );
					returnTable.players[i].statsAllSeasons.LJD = Convert.ToUInt16( newRowArray1[173].ToString() );
					returnTable.players[i].statsAllSeasons.LTA = Convert.ToUInt16( newRowArray1[174].ToString() );
					returnTable.players[i].statsAllSeasons.LTD = Convert.ToUInt16( newRowArray1[175].ToString() );
					returnTable.players[i].statsAllSeasons.LCA = Convert.ToUInt16( newRowArray1[176].ToString() );
					returnTable.players[i].statsAllSeasons.LCD = Convert.ToUInt16( newRowArray1[177].ToString() );
					returnTable.players[i].statsAllSeasons.LHA = Convert.ToUInt16( newRowArray1[178].ToString() );
					returnTable.players[i].statsAllSeasons.LHD = Convert.ToUInt16( newRowArray1[179].ToString() );
					returnTable.players[i].statsAllSeasons.LTO = Convert.ToUInt16( newRowArray1[180].ToString() );
					returnTable.players[i].statsAllSeasons.LT = Convert.ToUInt16( newRowArray1[181].ToString() );
					returnTable.players[i].statsAllSeasons.NS = Convert.ToUInt16( newRowArray1[182].ToString() );
					returnTable.players[i].statsAllSeasons.SPA = Convert.ToUInt16( newRowArray1[183].ToString() );
					returnTable.players[i].statsAllSeasons.SPD = Convert.ToUInt16( newRowArray1[184].ToString() );
					returnTable.players[i].statsAllSeasons.PR = Convert.ToSingle( newRowArray1[185].ToString() );
					
					// The international block starts at 186 (144 + 42) and ends with PR at 227. It
					// keeps the same type rules: UInt16, with RM as Int32 and PR as float.
					returnTable.players[i].statsInternational.P = Convert.ToUInt16( newRowArray1[186].ToString() );
					returnTable.players[i].statsInternational.MIN = Convert.ToUInt16( newRowArray1[187].ToString() );
					returnTable.players[i].statsInternational.CR = Convert.ToUInt16( newRowArray1[188].ToString() );
					returnTable.players[i].statsInternational.RM = Convert.ToInt32( newRowArray1[189].ToString() );
					returnTable.players[i].statsInternational.DB = Convert.ToUInt16( newRowArray1[190].ToString() );
					returnTable.players[i].statsInternational.T = Convert.ToUInt16( newRowArray1[191].ToString() );
					returnTable.players[i].statsInternational.TM = Convert.ToUInt16( newRowArray1[192].ToString() );
					returnTable.players[i].statsInternational.TA = Convert.ToUInt16( newRowArray1[193].ToString() );
					returnTable.players[i].statsInternational.PO = Convert.ToUInt16( newRowArray1[194].ToString() );
					returnTable.players[i].statsInternational.PT = Convert.ToUInt16( newRowArray1[195].ToString() );
					returnTable.players[i].statsInternational.IT = Convert.ToUInt16( newRowArray1[196].ToString() );
					returnTable.players[i].statsInternational.FP = Convert.ToUInt16( newRowArray1[197].ToString() );
					returnTable.players[i].statsInternational.O = Convert.ToUInt16( newRowArray1[198].ToString() );
					returnTable.players[i].statsInternational.RJ = Convert.ToUInt16( newRowArray1[199].ToString() );
					returnTable.players[i].statsInternational.RJQ = Convert.ToUInt16( newRowArray1[200].ToString() );
					returnTable.players[i].statsInternational.TF = Convert.ToUInt16( newRowArray1[201].ToString() );
					returnTable.players[i].statsInternational.TC = Convert.ToUInt16( newRowArray1[202].ToString() );
					returnTable.players[i].statsInternational.PF = Convert.ToUInt16( newRowArray1[203].ToString() );
					returnTable.players[i].statsInternational.PC = Convert.ToUInt16( newRowArray1[204].ToString() );
					returnTable.players[i].statsInternational.HE = Convert.ToUInt16( newRowArray1[205].ToString() );
					returnTable.players[i].statsInternational.CS = Convert.ToUInt16( newRowArray1[206].ToString() );
					returnTable.players[i].statsInternational.CA = Convert.ToUInt16( newRowArray1[207].ToString() );
					returnTable.players[i].statsInternational.PS = Convert.ToUInt16( newRowArray1[208].ToString() );
					returnTable.players[i].statsInternational.PA = Convert.ToUInt16( newRowArray1[209].ToString() );
					returnTable.players[i].statsInternational.DG = Convert.ToUInt16( newRowArray1[210].ToString() );
					returnTable.players[i].statsInternational.TR = Convert.ToUInt16( newRowArray1[211].ToString() );
					returnTable.players[i].statsInternational.A = Convert.ToUInt16( newRowArray1[212].ToString() );
					returnTable.players[i].statsInternational.PTS = Convert.ToUInt16( newRowArray1[213].ToString() );
					returnTable.players[i].statsInternational.LJA = Convert.ToUInt16( newRowArray1[214].ToString() );
					returnTable.players[i].statsInternational.LJD = Convert.ToUInt16( newRowArray1[215].ToString() );
					returnTable.players[i].statsInternational.LTA = Convert.ToUInt16( newRowArray1[216].ToString() );
					returnTable.players[i].statsInternational.LTD = Convert.ToUInt16( newRowArray1[217].ToString() );
					returnTable.players[i].statsInternational.LCA = Convert.ToUInt16( newRowArray1[218].ToString() );
					returnTable.players[i].statsInternational.LCD = Convert.ToUInt16( newRowArray1[219].ToString() );
					returnTable.players[i].statsInternational.LHA = Convert.ToUInt16( newRowArray1[220].ToString() );
					returnTable.players[i].statsInternational.LHD = Convert.ToUInt16( newRowArray1[221].ToString() );
					returnTable.players[i].statsInternational.LTO = Convert.ToUInt16( newRowArray1[222].ToString() );
					returnTable.players[i].statsInternational.LT = Convert.ToUInt16( newRowArray1[223].ToString() );
					returnTable.players[i].statsInternational.NS = Convert.ToUInt16( newRowArray1[224].ToString() );
					returnTable.players[i].statsInternational.SPA = Convert.ToUInt16( newRowArray1[225].ToString() );
					returnTable.players[i].statsInternational.SPD = Convert.ToUInt16( newRowArray1[226].ToString() );
					returnTable.players[i].statsInternational.PR = Convert.ToSingle( newRowArray1[227].ToString() );
					
					// The single-game-high block starts at 228 (186 + 42), and its last field, PR,
					// is 228 + 41 = 269. This is the last of the four stat blocks.
					returnTable.players[i].statsSingleGameHigh.P = Convert.ToUInt16( newRowArray1[228].ToString() );
					returnTable.players[i].statsSingleGameHigh.MIN = Convert.ToUInt16( newRowArray1[229].ToString() );
					returnTable.players[i].statsSingleGameHigh.CR = Convert.ToUInt16( newRowArray1[230].ToString() );
					returnTable.players[i].statsSingleGameHigh.RM = Convert.ToInt32( newRowArray1[231].ToString() );
					returnTable.players[i].statsSingleGameHigh.DB = Convert.ToUInt16( newRowArray1[232].ToString() );
					returnTable.players[i].statsSingleGameHigh.T = Convert.ToUInt16( newRowArray1[233].ToString() );
					returnTable.players[i].statsSingleGameHigh.TM = Convert.ToUInt16( newRowArray1[234].ToString() );
					returnTable.players[i].statsSingleGameHigh.TA = Convert.ToUInt16( newRowArray1[235].ToString() );
					returnTable.players[i].statsSingleGameHigh.PO = Convert.ToUInt16( newRowArray1[236].ToString() );
					returnTable.players[i].statsSingleGameHigh.PT = Convert.ToUInt16( newRowArray1[237].ToString() );
					returnTable.players[i].statsSingleGameHigh.IT = Convert.ToUInt16( newRowArray1[238].ToString() );
					returnTable.players[i].statsSingleGameHigh.FP = Convert.ToUInt16( newRowArray1[239].ToString() );
					returnTable.players[i].statsSingleGameHigh.O = Convert.ToUInt16( newRowArray1[240].ToString() );
					returnTable.players[i].statsSingleGameHigh.RJ = Convert.ToUInt16( newRowArray1[241].ToString() );
					returnTable.players[i].statsSingleGameHigh.RJQ = Convert.ToUInt16( newRowArray1[242].ToString() );
					returnTable.players[i].statsSingleGameHigh.TF = Convert.ToUInt16( newRowArray1[243].ToString() );
					returnTable.players[i].statsSingleGameHigh.TC = Convert.ToUInt16( newRowArray1[244].ToString() );
					returnTable.players[i].statsSingleGameHigh.PF = Convert.ToUInt16( newRowArray1[245].ToString() );
					returnTable.players[i].statsSingleGameHigh.PC = Convert.ToUInt16( newRowArray1[246].ToString() );
					returnTable.players[i].statsSingleGameHigh.HE = Convert.ToUInt16( newRowArray1[247].ToString() );
					returnTable.players[i].statsSingleGameHigh.CS = Convert.ToUInt16( newRowArray1[248].ToString() );
					returnTable.players[i].statsSingleGameHigh.CA = Convert.ToUInt16( newRowArray1[249].ToString() );
					returnTable.players[i].statsSingleGameHigh.PS = Convert.ToUInt16( newRowArray1[250].ToString() );
					returnTable.players[i].statsSingleGameHigh.PA = Convert.ToUInt16( newRowArray1[251].ToString() );
					returnTable.players[i].statsSingleGameHigh.DG = Convert.ToUInt16( newRowArray1[252].ToString() );
					returnTable.players[i].statsSingleGameHigh.TR = Convert.ToUInt16( newRowArray1[253].ToString() );
					returnTable.players[i].statsSingleGameHigh.A = Convert.ToUInt16( newRowArray1[254].ToString() );
					returnTable.players[i].statsSingleGameHigh.PTS = Convert.ToUInt16( newRowArray1[255].ToString() );
					returnTable.players[i].statsSingleGameHigh.LJA = Convert.ToUInt16( newRowArray1[256].ToString() );
					returnTable.players[i].statsSingleGameHigh.LJD = Convert.ToUInt16( newRowArray1[257].ToString() );
					returnTable.players[i].statsSingleGameHigh.LTA = Convert.ToUInt16( newRowArray1[258].ToString() );
					returnTable.players[i].statsSingleGameHigh.LTD = Convert.ToUInt16( newRowArray1[259].ToString() );
					returnTable.players[i].statsSingleGameHigh.LCA = Convert.ToUInt16( newRowArray1[260].ToString() );
					returnTable.players[i].statsSingleGameHigh.LCD = Convert.ToUInt16( newRowArray1[261].ToString() );
					returnTable.players[i].statsSingleGameHigh.LHA = Convert.ToUInt16( newRowArray1[262].ToString() );
					returnTable.players[i].statsSingleGameHigh.LHD = Convert.ToUInt16( newRowArray1[263].ToString() );
					returnTable.players[i].statsSingleGameHigh.LTO = Convert.ToUInt16( newRowArray1[264].ToString() );
					returnTable.players[i].statsSingleGameHigh.LT = Convert.ToUInt16( newRowArray1[265].ToString() );
					returnTable.players[i].statsSingleGameHigh.NS = Convert.ToUInt16( newRowArray1[266].ToString() );
					returnTable.players[i].statsSingleGameHigh.SPA = Convert.ToUInt16( newRowArray1[267].ToString() );
					returnTable.players[i].statsSingleGameHigh.SPD = Convert.ToUInt16( newRowArray1[268].ToString() );
					returnTable.players[i].statsSingleGameHigh.PR = Convert.ToSingle( newRowArray1[269].ToString() );
					
					// Columns 270 and 271 are the two per-player training fractions, both parsed
					// as floats.
					returnTable.players[i].uniqueTrainingFracPhysAtt = Convert.ToSingle( newRowArray1[270].ToString() );
					returnTable.players[i].uniqueTrainingFracSkills = Convert.ToSingle( newRowArray1[271].ToString() );
					
					// Columns 272 to 280 fill the remaining appearance fields: the headgear style
					// index, six float colour channels (primary RGB, then secondary RGB), and the
					// two tape indices.
					returnTable.players[i].appearance.headgear = Convert.ToInt32( newRowArray1[272].ToString() );
					returnTable.players[i].appearance.headgearPrimR = Convert.ToSingle( newRowArray1[273].ToString() );
					returnTable.players[i].appearance.headgearPrimG = Convert.ToSingle( newRowArray1[274].ToString() );
					returnTable.players[i].appearance.headgearPrimB = Convert.ToSingle( newRowArray1[275].ToString() );
					returnTable.players[i].appearance.headgearSecR = Convert.ToSingle( newRowArray1[276].ToString() );
					returnTable.players[i].appearance.headgearSecG= Convert.ToSingle( newRowArray1[277].ToString() );
					returnTable.players[i].appearance.headgearSecB = Convert.ToSingle( newRowArray1[278].ToString() );
					returnTable.players[i].appearance.wristtape = Convert.ToInt32( newRowArray1[279].ToString() );
					returnTable.players[i].appearance.legtape = Convert.ToInt32( newRowArray1[280].ToString() );
					// Column 281, the image file name, is stored as plain text.
					returnTable.players[i].player_image_file = newRowArray1[281].ToString() ; 

					// Columns 282 and 283 are the last in the row, so each row must have at least
					// 284 values. A column added to the SELECT before these would shift every
					// later index.
					returnTable.players[i].injurytype = Convert.ToInt32( newRowArray1[282].ToString() );
					// Weeks remaining is parsed as a float, unlike the integer injury type.
					returnTable.players[i].injuryweeksremaining = Convert.ToSingle( newRowArray1[283].ToString() );
					
					// Each player gets a fresh five-slot integer array with every slot set to 0.
					// Nothing read from the database goes into it here.
					returnTable.players[i].tempintarray1 = new int[5];
					for( int j=0; j < returnTable.players[i].tempintarray1.Length; j++ ) {
						returnTable.players[i].tempintarray1[j] = 0;	
					}
					// A second five-slot integer array, also set to all zeros, so both arrays
					// exist for every returned player.
					returnTable.players[i].tempintarray2 = new int[5];
					for( int j=0; j < returnTable.players[i].tempintarray2.Length; j++ ) {
						returnTable.players[i].tempintarray2[j] = 0;	
					}

					// The city and name start empty, so a player that gets no team lookup, or
					// whose lookup finds nothing, still ends with empty strings rather than
					// unassigned values.
					returnTable.players[i].leagueteamcity = String.Empty;
					returnTable.players[i].leagueteamname = String.Empty;
					
					// Only positive team IDs get a lookup. With the WHERE filter above, every row
					// shares the same teamid, so either every player is looked up or none is.
					if( returnTable.players[i].leagueTeamID > 0 ) {
						
						// Fetches the team's city and name from trainingteams. This runs once per
						// player, so a team of N players sends N identical lookups.
						query1 = "SELECT teamcity, teamname FROM trainingteams WHERE teamid = "+returnTable.players[i].leagueTeamID.ToString()+";";					
						System.Collections.ArrayList results2 = new System.Collections.ArrayList();
						results2 = ui.db.BasicQueryReturnArrayList(query1);
	
						// Only the first matching row is used. If trainingteams has no row for
						// this ID, the empty strings set above remain.
						if( results2.Count > 0 ) {
							System.Collections.ArrayList newRowArray2 = new System.Collections.ArrayList();
							newRowArray2 = (System.Collections.ArrayList)results2[0];
							
							// Column 0 of the lookup is teamcity and column 1 is teamname,
							// following the order in the lookup query.
							returnTable.players[i].leagueteamcity = newRowArray2[0].ToString();
							returnTable.players[i].leagueteamname = newRowArray2[1].ToString();
	
						}
					}
				}
				// The converted table goes through selectTeam with both flags false, and its
				// return value becomes the result. This happens only when at least one player row
				// was read.
				players1 = selectTeam(returnTable, false, false);
			}
		}
		// Returns either selectTeam's result or the empty default when the table was missing or
		// the team had no players.
		return players1;
	}
	//############################################
	// END TEAM TRAINING
	//############################################
	
}

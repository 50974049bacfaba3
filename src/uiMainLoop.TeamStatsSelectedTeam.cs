/*
 * Fills the team stats panel for one clicked league-table row. It first sets the title and logo.
 * Then, for each of seven current-season categories, it queries the players table for that team's
 * leader in the category. It builds a complete playerData from the returned row, finds a stored
 * avatar or generates one, and fills one numbered slot with label, picture, value, name, position
 * and a profile button. After the loop it writes the team's record and key statistics straight
 * from the row's intdata array. Every widget is reached through a GameObject.Find path under the
 * same panel root, so the hierarchy names must match these strings.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;
using System;
using Ionic.Zip;
using System.Linq;
using System.Security.Cryptography;
using UnityEngine.Events;

public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Entry point for a team click. tableRowData supplies the team id (intdata[0]), two name parts
	/// (stringdata[0] and [1]), up to two textures, and the team totals read by index further down.
	/// All UI writes go through GameObject.Find, which only returns active objects. If the panel is
	/// inactive or a path is renamed, Find returns null and the following GetComponent call throws
	/// NullReferenceException.
	/// </summary>
	public void teamClickedStats(tableRow tableRowData){
		//set panel title and team logo
		string panelpath = "UI/Canvas1/TeamStatsPanel/StatsPanel";
		// The title is the first two string fields joined by a single space. For example, "North"
		// and "Bears" would give "North Bears".
		GameObject.Find(panelpath + 
		                "/TitlePanel/TableNameText").GetComponent<Text>().text = tableRowData.stringdata[0] + " " + tableRowData.stringdata[1];
		
		// Picks which of the row's textures to show as the logo: textures[1] when it is set,
		// otherwise textures[0].
		int useim = 0;
		if (tableRowData.textures[1] != null){
			useim = 1;
		}
		// A new sprite covering the whole chosen texture, with a centred pivot, is created on
		// every call and assigned to the panel image.
		GameObject.Find(panelpath + 
		                "/StatsPanel/Image").GetComponent<Image>().sprite = Sprite.Create(tableRowData.textures[useim], new Rect(0, 0, tableRowData.textures[useim].width, tableRowData.textures[useim].height), new Vector2(0.5f, 0.5f));
		
		//top players labels
		GameObject.Find (panelpath + "/StatsPanel/TopPlayersText").GetComponent<Text> ().text = getLocalisedString ("Top Players");
		
		// Declared outside the loop and fully rebuilt on each pass, so no text carries over
		// between the seven category queries.
		string query = string.Empty;
		
		// Each pass x handles one category and fills UI slot x+1, so slots PlayerStatText1 to
		// PlayerStatText7 are used. The x value picks the sort column here and the displayed stat
		// further down; both chains must list the categories in the same order.
		for (int x = 0; x < 7; x++) {
			string mode = string.Empty;
			string labelText = string.Empty;
			string valueText = string.Empty;
			
			//select top scorer, tryscorer etc data
			if (x == 0) {
				// mode is inserted directly into ORDER BY, so it must be an exact column name of
				// the players table. The next six branches follow the same pattern.
				mode = "curr_seas_PTS";
				labelText = getLocalisedString ("Points");
			}
			if (x == 1) {
				mode = "curr_seas_TR";
				labelText = getLocalisedString ("Tries");
			}
			if (x == 2) {
				mode = "curr_seas_A";
				labelText = getLocalisedString ("Try Assists");
			}
			if (x == 3) {
				mode = "curr_seas_RM";
				labelText = getLocalisedString ("Meters Gained");
			}
			if (x == 4) {
				mode = "curr_seas_T";
				labelText = getLocalisedString ("Tackles");
			}
			if (x == 5) {
				mode = "curr_seas_O";
				labelText = getLocalisedString ("Offloads");
			}
			if (x == 6) {
				mode = "curr_seas_DB";
				labelText = getLocalisedString ("Defenders Beaten");
			}
			
			// A fresh instance on every pass matters for the profile button lambda at the end of
			// the loop. Each closure captures its own player, not the last one loaded.
			playerData player = new playerData ();
			
			// The column order in this SELECT fixes every row index read below, from 0 (playerid)
			// to 278 (injuryweeksremaining). Inserting or removing a column shifts all later
			// indexes. Sorting by the category column descending, then by surname, picks the
			// leader, and LIMIT 1 keeps only that row. For example, two players tied on 40 points
			// are ordered alphabetically by surname, and the earlier one wins.
			query = "SELECT " +
				"playerid, teamid, firstname, surname, trycelebration," +
					"age, height, weight, speed, acceleration, awareness, discipline, fitness," +
					"tackling, agility, elusiveness, fend, breaktackle, strength, handling," +
					"highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form," +
					"passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership," +
					"ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT," +
					"tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT," +
					"highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT," +
					"passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT," +
					"ovr, emv, country,retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer," +
					"spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR," +
					"skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard," +
					"curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR," +
					"all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR," +
					"international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR," +
					"singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR," +
					"uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting," +
					"player_image_file, injurytype, injuryweeksremaining " +
					"FROM players WHERE teamid = " + tableRowData.intdata[0].ToString() + " ORDER BY " + mode + " DESC, surname LIMIT 1;";
			
			// The empty list created here is immediately replaced by the query result. Each
			// element of the result is itself an ArrayList holding one row's column values.
			ArrayList results = new ArrayList ();
			results = ui.db.BasicQueryReturnArrayList (query);
			
			//get player
			if (results.Count > 0) {
				// Only the first row is read; with LIMIT 1 there is at most one anyway.
				int i = 0;
				ArrayList row = new ArrayList ();
				row = (ArrayList)results [i];
				
					
				// Every cell is turned into a string and then parsed. A null cell throws on
				// ToString, and text that is not numeric throws FormatException from Convert,
				// which aborts the whole panel update.
				player.ID = Convert.ToInt32 (row [0].ToString ());
				player.leagueTeamID = Convert.ToInt32 (row [1].ToString ());
				player.firstname = row [2].ToString ();
				player.lastname = row [3].ToString ();
				player.trycelebration = Convert.ToInt32 (row [4].ToString ());
				// Indexes 5 to 33 are the current attributes, in the same order as the SELECT
				// list. Age is the only integer among them.
				player.attributes.age = Convert.ToInt32 (row [5].ToString ());
				player.attributes.height = Convert.ToSingle (row [6].ToString ());
				player.attributes.weight = Convert.ToSingle (row [7].ToString ());
				player.attributes.speed = Convert.ToSingle (row [8].ToString ());
				player.attributes.acceleration = Convert.ToSingle (row [9].ToString ());
				player.attributes.awareness = Convert.ToSingle (row [10].ToString ());
				player.attributes.discipline = Convert.ToSingle (row [11].ToString ());
				player.attributes.fitness = Convert.ToSingle (row [12].ToString ());
				player.attributes.tackling = Convert.ToSingle (row [13].ToString ());
				player.attributes.agility = Convert.ToSingle (row [14].ToString ());
				player.attributes.elusiveness = Convert.ToSingle (row [15].ToString ());
				player.attributes.fend = Convert.ToSingle (row [16].ToString ());
				player.attributes.breaktackle = Convert.ToSingle (row [17].ToString ());
				player.attributes.strength = Convert.ToSingle (row [18].ToString ());
				player.attributes.handling = Convert.ToSingle (row [19].ToString ());
				player.attributes.highball = Convert.ToSingle (row [20].ToString ());
				player.attributes.lineoutjumping = Convert.ToSingle (row [21].ToString ());
				player.attributes.lineoutthrow = Convert.ToSingle (row [22].ToString ());
				player.attributes.rucking = Convert.ToSingle (row [23].ToString ());
				player.attributes.scrummaging = Convert.ToSingle (row [24].ToString ());
				player.attributes.form = Convert.ToSingle (row [25].ToString ());
				player.attributes.passing = Convert.ToSingle (row [26].ToString ());
				player.attributes.kicking = Convert.ToSingle (row [27].ToString ());
				player.attributes.goalkicking = Convert.ToSingle (row [28].ToString ());
				player.attributes.finesse = Convert.ToSingle (row [29].ToString ());
				player.attributes.injury = Convert.ToSingle (row [30].ToString ());
				player.attributes.offloads = Convert.ToSingle (row [31].ToString ());
				player.attributes.bodyfat = Convert.ToSingle (row [32].ToString ());
				player.attributes.leadership = Convert.ToSingle (row [33].ToString ());
				// Indexes 34 to 62 repeat the attribute set from the INIT columns, again with age
				// parsed as an integer and the rest as floats.
				player.attributesInit.age = Convert.ToInt32 (row [34].ToString ());
				player.attributesInit.height = Convert.ToSingle (row [35].ToString ());
				player.attributesInit.weight = Convert.ToSingle (row [36].ToString ());
				player.attributesInit.speed = Convert.ToSingle (row [37].ToString ());
				player.attributesInit.acceleration = Convert.ToSingle (row [38].ToString ());
				player.attributesInit.awareness = Convert.ToSingle (row [39].ToString ());
				player.attributesInit.discipline = Convert.ToSingle (row [40].ToString ());
				player.attributesInit.fitness = Convert.ToSingle (row [41].ToString ());
				player.attributesInit.tackling = Convert.ToSingle (row [42].ToString ());
				player.attributesInit.agility = Convert.ToSingle (row [43].ToString ());
				player.attributesInit.elusiveness = Convert.ToSingle (row [44].ToString ());
				player.attributesInit.fend = Convert.ToSingle (row [45].ToString ());
				player.attributesInit.breaktackle = Convert.ToSingle (row [46].ToString ());
				player.attributesInit.strength = Convert.ToSingle (row [47].ToString ());
				player.attributesInit.handling = Convert.ToSingle (row [48].ToString ());
				player.attributesInit.highball = Convert.ToSingle (row [49].ToString ());
				player.attributesInit.lineoutjumping = Convert.ToSingle (row [50].ToString ());
				player.attributesInit.lineoutthrow = Convert.ToSingle (row [51].ToString ());
				player.attributesInit.rucking = Convert.ToSingle (row [52].ToString ());
				player.attributesInit.scrummaging = Convert.ToSingle (row [53].ToString ());
				player.attributesInit.form = Convert.ToSingle (row [54].ToString ());
				player.attributesInit.passing = Convert.ToSingle (row [55].ToString ());
				player.attributesInit.kicking = Convert.ToSingle (row [56].ToString ());
				player.attributesInit.goalkicking = Convert.ToSingle (row [57].ToString ());
				player.attributesInit.finesse = Convert.ToSingle (row [58].ToString ());
				player.attributesInit.injury = Convert.ToSingle (row [59].ToString ());
				player.attributesInit.offloads = Convert.ToSingle (row [60].ToString ());
				player.attributesInit.bodyfat = Convert.ToSingle (row [61].ToString ());
				player.attributesInit.leadership = Convert.ToSingle (row [62].ToString ());
				// Indexes 63 to 83 hold overall ratings, contract and training settings, and the
				// eight role ratings.
				player.ovr = Convert.ToSingle (row [63].ToString ());
				player.emv = Convert.ToSingle (row [64].ToString ());
				player.country = row [65].ToString ();
				player.reitrementAge = Convert.ToInt32 (row [66].ToString ());
				player.prefposID = Convert.ToInt32 (row [67].ToString ());
				player.contractrenewsetting = Convert.ToInt32 (row [68].ToString ());
				player.contractweeksremaining = Convert.ToInt32 (row [69].ToString ());
				player.physicaltrainingsetting = Convert.ToInt32 (row [70].ToString ());
				player.skilltrainingsetting = Convert.ToInt32 (row [71].ToString ());
				player.focustrainingsetting = Convert.ToInt32 (row [72].ToString ());
				player.weighttrainingsetting = Convert.ToInt32 (row [73].ToString ());
				player.weeklypay = Convert.ToSingle (row [74].ToString ());
				player.listedfortransfer = Convert.ToInt32 (row [75].ToString ());
				player.spaceAttackOVR = Convert.ToSingle (row [76].ToString ());
				player.powerAttackOVR = Convert.ToSingle (row [77].ToString ());
				player.defenseOVR = Convert.ToSingle (row [78].ToString ());
				player.playmakerOVR = Convert.ToSingle (row [79].ToString ());
				player.superbootOVR = Convert.ToSingle (row [80].ToString ());
				player.ruckOVR = Convert.ToSingle (row [81].ToString ());
				player.scrumOVR = Convert.ToSingle (row [82].ToString ());
				player.lineoutOVR = Convert.ToSingle (row [83].ToString ());
				// Indexes 84 to 101 are the appearance fields. The three PosVert values are
				// floats; the rest are integers.
				player.appearance.skinColor = Convert.ToInt32 (row [84].ToString ());
				player.appearance.baseNum = Convert.ToInt32 (row [85].ToString ());
				player.appearance.face = Convert.ToInt32 (row [86].ToString ());
				player.appearance.lips = Convert.ToInt32 (row [87].ToString ());
				player.appearance.lipsPosVert = Convert.ToSingle (row [88].ToString ());
				player.appearance.ears = Convert.ToInt32 (row [89].ToString ());
				player.appearance.eyeColor = Convert.ToInt32 (row [90].ToString ());
				player.appearance.eyes = Convert.ToInt32 (row [91].ToString ());
				player.appearance.eyesPosVert = Convert.ToSingle (row [92].ToString ());
				player.appearance.eyebrows = Convert.ToInt32 (row [93].ToString ());
				player.appearance.nose = Convert.ToInt32 (row [94].ToString ());
				player.appearance.nosePosVert = Convert.ToSingle (row [95].ToString ());
				player.appearance.hasHair = Convert.ToInt32 (row [96].ToString ());
				player.appearance.hairColor = Convert.ToInt32 (row [97].ToString ());
				player.appearance.hair = Convert.ToInt32 (row [98].ToString ());
				player.appearance.wrinkles = Convert.ToInt32 (row [99].ToString ());
				player.appearance.stubble = Convert.ToInt32 (row [100].ToString ());
				player.appearance.beard = Convert.ToInt32 (row [101].ToString ());
				// Indexes 102 to 143 are the 42 current-season stat columns. Each of the four stat
				// blocks that follow has the same 42-column layout, so a block starts 42 indexes
				// after the previous one: 144, 186 and 228. Convert.ToUInt16 throws
				// OverflowException for values below 0 or above 65535.
				player.statsCurrSeason.P = Convert.ToUInt16 (row [102].ToString ());
				player.statsCurrSeason.MIN = Convert.ToUInt16 (row [103].ToString ());
				player.statsCurrSeason.CR = Convert.ToUInt16 (row [104].ToString ());
				// RM is parsed as Int32 in all four blocks, unlike its neighbours. It therefore
				// accepts negative values and values above the 16-bit limit.
				player.statsCurrSeason.RM = Convert.ToInt32 (row [105].ToString ());
				player.statsCurrSeason.DB = Convert.ToUInt16 (row [106].ToString ());
				player.statsCurrSeason.T = Convert.ToUInt16 (row [107].ToString ());
				player.statsCurrSeason.TM = Convert.ToUInt16 (row [108].ToString ());
				player.statsCurrSeason.TA = Convert.ToUInt16 (row [109].ToString ());
				player.statsCurrSeason.PO = Convert.ToUInt16 (row [110].ToString ());
				player.statsCurrSeason.PT = Convert.ToUInt16 (row [111].ToString ());
				player.statsCurrSeason.IT = Convert.ToUInt16 (row [112].ToString ());
				player.statsCurrSeason.FP = Convert.ToUInt16 (row [113].ToString ());
				player.statsCurrSeason.O = Convert.ToUInt16 (row [114].ToString ());
				player.statsCurrSeason.RJ = Convert.ToUInt16 (row [115].ToString ());
				player.statsCurrSeason.RJQ = Convert.ToUInt16 (row [116].ToString ());
				player.statsCurrSeason.TF = Convert.ToUInt16 (row [117].ToString ());
				player.statsCurrSeason.TC = Convert.ToUInt16 (row [118].ToString ());
				player.statsCurrSeason.PF = Convert.ToUInt16 (row [119].ToString ());
				player.statsCurrSeason.PC = Convert.ToUInt16 (row [120].ToString ());
				player.statsCurrSeason.HE = Convert.ToUInt16 (row [121].ToString ());
				player.statsCurrSeason.CS = Convert.ToUInt16 (row [122].ToString ());
				player.statsCurrSeason.CA = Convert.ToUInt16 (row [123].ToString ());
				player.statsCurrSeason.PS = Convert.ToUInt16 (row [124].ToString ());
				player.statsCurrSeason.PA = Convert.ToUInt16 (row [125].ToString ());
				player.statsCurrSeason.DG = Convert.ToUInt16 (row [126].ToString ());
				player.statsCurrSeason.TR = Convert.ToUInt16 (row [127].ToString ());
				player.statsCurrSeason.A = Convert.ToUInt16 (row [128].ToString ());
				player.statsCurrSeason.PTS = Convert.ToUInt16 (row [129].ToString ());
				player.statsCurrSeason.LJA = Convert.ToUInt16 (row [130].ToString ());
				player.statsCurrSeason.LJD = Convert.ToUInt16 (row [131].ToString ());
				player.statsCurrSeason.LTA = Convert.ToUInt16 (row [132].ToString ());
				player.statsCurrSeason.LTD = Convert.ToUInt16 (row [133].ToString ());
				player.statsCurrSeason.LCA = Convert.ToUInt16 (row [134].ToString ());
				player.statsCurrSeason.LCD = Convert.ToUInt16 (row [135].ToString ());
				player.statsCurrSeason.LHA = Convert.ToUInt16 (row [136].ToString ());
				player.statsCurrSeason.LHD = Convert.ToUInt16 (row [137].ToString ());
				player.statsCurrSeason.LTO = Convert.ToUInt16 (row [138].ToString ());
				player.statsCurrSeason.LT = Convert.ToUInt16 (row [139].ToString ());
				player.statsCurrSeason.NS = Convert.ToUInt16 (row [140].ToString ());
				player.statsCurrSeason.SPA = Convert.ToUInt16 (row [141].ToString ());
				player.statsCurrSeason.SPD = Convert.ToUInt16 (row [142].ToString ());
				// PR closes each 42-column block and is the only float in it.
				player.statsCurrSeason.PR = Convert.ToSingle (row [143].ToString ());
				// Indexes 144 to 185 are the all-seasons block, in the same field order as the
				// current season.
				player.statsAllSeasons.P = Convert.ToUInt16 (row [144].ToString ());
				player.statsAllSeasons.MIN = Convert.ToUInt16 (row [145].ToString ());
				player.statsAllSeasons.CR = Convert.ToUInt16 (row [146].ToString ());
				player.statsAllSeasons.RM = Convert.ToInt32 (row [147].ToString ());
				player.statsAllSeasons.DB = Convert.ToUInt16 (row [148].ToString ());
				player.statsAllSeasons.T = Convert.ToUInt16 (row [149].ToString ());
				player.statsAllSeasons.TM = Convert.ToUInt16 (row [150].ToString ());
				player.statsAllSeasons.TA = Convert.ToUInt16 (row [151].ToString ());
				player.statsAllSeasons.PO = Convert.ToUInt16 (row [152].ToString ());
				player.statsAllSeasons.PT = Convert.ToUInt16 (row [153].ToString ());
				player.statsAllSeasons.IT = Convert.ToUInt16 (row [154].ToString ());
				player.statsAllSeasons.FP = Convert.ToUInt16 (row [155].ToString ());
				player.statsAllSeasons.O = Convert.ToUInt16 (row [156].ToString ());
				player.statsAllSeasons.RJ = Convert.ToUInt16 (row [157].ToString ());
				player.statsAllSeasons.RJQ = Convert.ToUInt16 (row [158].ToString ());
				player.statsAllSeasons.TF = Convert.ToUInt16 (row [159].ToString ());
				player.statsAllSeasons.TC = Convert.ToUInt16 (row [160].ToString ());
				player.statsAllSeasons.PF = Convert.ToUInt16 (row [161].ToString ());
				player.statsAllSeasons.PC = Convert.ToUInt16 (row [162].ToString ());
				player.statsAllSeasons.HE = Convert.ToUInt16 (row [163].ToString ());
				player.statsAllSeasons.CS = Convert.ToUInt16 (row [164].ToString ());
				player.statsAllSeasons.CA = Convert.ToUInt16 (row [165].ToString ());
				player.statsAllSeasons.PS = Convert.ToUInt16 (row [166].ToString ());
				player.statsAllSeasons.PA = Convert.ToUInt16 (row [167].ToString ());
				player.statsAllSeasons.DG = Convert.ToUInt16 (row [168].ToString ());
				player.statsAllSeasons.TR = Convert.ToUInt16 (row [169].ToString ());
				player.statsAllSeasons.A = Convert.ToUInt16 (row [170].ToString ());
				player.statsAllSeasons.PTS = Convert.ToUInt16 (row [171].ToString ());
				player.statsAllSeasons.LJA = Convert.ToUInt16 (row [172].ToString ());
				player.statsAllSeasons.LJD = Convert.ToUInt16 (row [173].ToString ());
				player.statsAllSeasons.LTA = Convert.ToUInt16 (row [174].ToString ());
				player.statsAllSeasons.LTD = Convert.ToUInt16 (row [175].ToString ());
				player.statsAllSeasons.LCA = Convert.ToUInt16 (row [176].ToString ());
				player.statsAllSeasons.LCD = Convert.ToUInt16 (row [177].ToString ());
				player.statsAllSeasons.LHA = Convert.ToUInt16 (row [178].ToString ());
				player.statsAllSeasons.LHD = Convert.ToUInt16 (row [179].ToString ());
				player.statsAllSeasons.LTO = Convert.ToUInt16 (row [180].ToString ());
				player.statsAllSeasons.LT = Convert.ToUInt16 (row [181].ToString ());
				player.statsAllSeasons.NS = Convert.ToUInt16 (row [182].ToString ());
				player.statsAllSeasons.SPA = Convert.ToUInt16 (row [183].ToString ());
				player.statsAllSeasons.SPD = Convert.ToUInt16 (row [184].ToString ());
				player.statsAllSeasons.PR = Convert.ToSingle (row [185].ToString ());
				// Indexes 186 to 227 are the international block.
				player.statsInternational.P = Convert.ToUInt16 (row [186].ToString ());
				player.statsInternational.MIN = Convert.ToUInt16 (row [187].ToString ());
				player.statsInternational.CR = Convert.ToUInt16 (row [188].ToString ());
				player.statsInternational.RM = Convert.ToInt32 (row [189].ToString ());
				player.statsInternational.DB = Convert.ToUInt16 (row [190].ToString ());
				player.statsInternational.T = Convert.ToUInt16 (row [191].ToString ());
				player.statsInternational.TM = Convert.ToUInt16 (row [192].ToString ());
				player.statsInternational.TA = Convert.ToUInt16 (row [193].ToString ());
				player.statsInternational.PO = Convert.ToUInt16 (row [194].ToString ());
				player.statsInternational.PT = Convert.ToUInt16 (row [195].ToString ());
				player.statsInternational.IT = Convert.ToUInt16 (row [196].ToString ());
				player.statsInternational.FP = Convert.ToUInt16 (row [197].ToString ());
				player.statsInternational.O = Convert.ToUInt16 (row [198].ToString ());
				player.statsInternational.RJ = Convert.ToUInt16 (row [199].ToString ());
				player.statsInternational.RJQ = Convert.ToUInt16 (row [200].ToString ());
				player.statsInternational.TF = Convert.ToUInt16 (row [201].ToString ());
				player.statsInternational.TC = Convert.ToUInt16 (row [202].ToString ());
				player.statsInternational.PF = Convert.ToUInt16 (row [203].ToString ());
				player.statsInternational.PC = Convert.ToUInt16 (row [204].ToString ());
				player.statsInternational.HE = Convert.ToUInt16 (row [205].ToString ());
				player.statsInternational.CS = Convert.ToUInt16 (row [206].ToString ());
				player.statsInternational.CA = Convert.ToUInt16 (row [207].ToString ());
				player.statsInternational.PS = Convert.ToUInt16 (row [208].ToString ());
				player.statsInternational.PA = Convert.ToUInt16 (row [209].ToString ());
				player.statsInternational.DG = Convert.ToUInt16 (row [210].ToString ());
				player.statsInternational.TR = Convert.ToUInt16 (row [211].ToString ());
				player.statsInternational.A = Convert.ToUInt16 (row [212].ToString ());
				player.statsInternational.PTS = Convert.ToUInt16 (row [213].ToString ());
				player.statsInternational.LJA = Convert.ToUInt16 (row [214].ToString ());
				player.statsInternational.LJD = Convert.ToUInt16 (row [215].ToString ());
				player.statsInternational.LTA = Convert.ToUInt16 (row [216].ToString ());
				player.statsInternational.LTD = Convert.ToUInt16 (row [217].ToString ());
				player.statsInternational.LCA = Convert.ToUInt16 (row [218].ToString ());
				player.statsInternational.LCD = Convert.ToUInt16 (row [219].ToString ());
				player.statsInternational.LHA = Convert.ToUInt16 (row [220].ToString ());
				player.statsInternational.LHD = Convert.ToUInt16 (row [221].ToString ());
				player.statsInternational.LTO = Convert.ToUInt16 (row [222].ToString ());
				player.statsInternational.LT = Convert.ToUInt16 (row [223].ToString ());
				player.statsInternational.NS = Convert.ToUInt16 (row [224].ToString ());
				player.statsInternational.SPA = Convert.ToUInt16 (row [225].ToString ());
				player.statsInternational.SPD = Convert.ToUInt16 (row [226].ToString ());
				player.statsInternational.PR = Convert.ToSingle (row [227].ToString ());
				// Indexes 228 to 269 are the single-game-high block.
				player.statsSingleGameHigh.P = Convert.ToUInt16 (row [228].ToString ());
				player.statsSingleGameHigh.MIN = Convert.ToUInt16 (row [229].ToString ());
				player.statsSingleGameHigh.CR = Convert.ToUInt16 (row [230].ToString ());
				player.statsSingleGameHigh.RM = Convert.ToInt32 (row [231].ToString ());
				player.statsSingleGameHigh.DB = Convert.ToUInt16 (row [232].ToString ());
				player.statsSingleGameHigh.T = Convert.ToUInt16 (row [233].ToString ());
				player.statsSingleGameHigh.TM = Convert.ToUInt16 (row [234].ToString ());
				player.statsSingleGameHigh.TA = Convert.ToUInt16 (row [235].ToString ());
				player.statsSingleGameHigh.PO = Convert.ToUInt16 (row [236].ToString ());
				player.statsSingleGameHigh.PT = Convert.ToUInt16 (row [237].ToString ());
				player.statsSingleGameHigh.IT = Convert.ToUInt16 (row [238].ToString ());
				player.statsSingleGameHigh.FP = Convert.ToUInt16 (row [239].ToString ());
				player.statsSingleGameHigh.O = Convert.ToUInt16 (row [240].ToString ());
				player.statsSingleGameHigh.RJ = Convert.ToUInt16 (row [241].ToString ());
				player.statsSingleGameHigh.RJQ = Convert.ToUInt16 (row [242].ToString ());
				player.statsSingleGameHigh.TF = Convert.ToUInt16 (row [243].ToString ());
				player.statsSingleGameHigh.TC = Convert.ToUInt16 (row [244].ToString ());
				player.statsSingleGameHigh.PF = Convert.ToUInt16 (row [245].ToString ());
				player.statsSingleGameHigh.PC = Convert.ToUInt16 (row [246].ToString ());
				player.statsSingleGameHigh.HE = Convert.ToUInt16 (row [247].ToString ());
				player.statsSingleGameHigh.CS = Convert.ToUInt16 (row [248].ToString ());
				player.statsSingleGameHigh.CA = Convert.ToUInt16 (row [249].ToString ());
				player.statsSingleGameHigh.PS = Convert.ToUInt16 (row [250].ToString ());
				player.statsSingleGameHigh.PA = Convert.ToUInt16 (row [251].ToString ());
				player.statsSingleGameHigh.DG = Convert.ToUInt16 (row [252].ToString ());
				player.statsSingleGameHigh.TR = Convert.ToUInt16 (row [253].ToString ());
				player.statsSingleGameHigh.A = Convert.ToUInt16 (row [254].ToString ());
				player.statsSingleGameHigh.PTS = Convert.ToUInt16 (row [255].ToString ());
				player.statsSingleGameHigh.LJA = Convert.ToUInt16 (row [256].ToString ());
				player.statsSingleGameHigh.LJD = Convert.ToUInt16 (row [257].ToString ());
				player.statsSingleGameHigh.LTA = Convert.ToUInt16 (row [258].ToString ());
				player.statsSingleGameHigh.LTD = Convert.ToUInt16 (row [259].ToString ());
				player.statsSingleGameHigh.LCA = Convert.ToUInt16 (row [260].ToString ());
				player.statsSingleGameHigh.LCD = Convert.ToUInt16 (row [261].ToString ());
				player.statsSingleGameHigh.LHA = Convert.ToUInt16 (row [262].ToString ());
				player.statsSingleGameHigh.LHD = Convert.ToUInt16 (row [263].ToString ());
				player.statsSingleGameHigh.LTO = Convert.ToUInt16 (row [264].ToString ());
				player.statsSingleGameHigh.LT = Convert.ToUInt16 (row [265].ToString ());
				player.statsSingleGameHigh.NS = Convert.ToUInt16 (row [266].ToString ());
				player.statsSingleGameHigh.SPA = Convert.ToUInt16 (row [267].ToString ());
				player.statsSingleGameHigh.SPD = Convert.ToUInt16 (row [268].ToString ());
				player.statsSingleGameHigh.PR = Convert.ToSingle (row [269].ToString ());
				// Indexes 270 to 278 are the training fractions and gains, the image file name and
				// the injury fields. 278 is the last column in the SELECT.
				player.uniqueTrainingFracPhysAtt = Convert.ToSingle (row [270].ToString ());
				player.uniqueTrainingFracSkills = Convert.ToSingle (row [271].ToString ());
				player.physicalpreviousgain = Convert.ToSingle (row [272].ToString ());
				player.physicalpreviousgainSetting = Convert.ToInt32 (row [273].ToString ());
				player.skillpreviousgain = Convert.ToSingle (row [274].ToString ());
				player.skillpreviousgainSetting = Convert.ToInt32 (row [275].ToString ());
				// This name becomes the Resources path of the stored picture during the avatar
				// lookup below.
				player.player_image_file = row [276].ToString ();
				player.injurytype = Convert.ToInt32 (row [277].ToString ());
				player.injuryweeksremaining = Convert.ToSingle (row [278].ToString ());
				
				// Both temporary arrays are set to five zeros so the player object starts with
				// known values.
				player.tempintarray1 = new int[5];
				for (int a = 0; a < player.tempintarray1.Length; a++) {
					player.tempintarray1 [a] = 0;
				}
				player.tempintarray2 = new int[5];
				for (int a = 0; a < player.tempintarray2.Length; a++) {
					player.tempintarray2 [a] = 0;
				}
				
				// These stay empty when the player has no team id above zero, or when the teams
				// lookup finds no row.
				player.leagueteamcity = string.Empty;
				player.leagueteamname = string.Empty;
				//league team name, in string format
				if (player.leagueTeamID > 0) {//if not freeagent
					// A second query on the teams table, keyed by the player's own team id,
					// supplies the city and name strings.
					string query1 = "SELECT teamcity, teamname FROM teams " +
							"WHERE teamid = " + player.leagueTeamID.ToString () + ";";
					ArrayList results1 = new ArrayList ();
					results1 = ui.db.BasicQueryReturnArrayList (query1);
					if (results1.Count > 0) {
						ArrayList row1 = new ArrayList ();
						row1 = (ArrayList)results1 [0];
						player.leagueteamcity = row1 [0].ToString ();
						player.leagueteamname = row1 [1].ToString ();
					}
				}
					
				// The reference is cleared before calling UnloadUnusedAssets, which lets Unity
				// free assets that nothing references any more, such as textures left over from
				// earlier panel views. This runs once per filled slot.
				player.player_avatar = null;
				Resources.UnloadUnusedAssets ();
				
				bool useBodyImage = false;
				
				//use the stored image if it exists, otherwise generate one
				useBodyImage = true;
					
				if (useBodyImage == true) {
					// The stored picture is looked up under playerimages/150x150/ by file name.
					// When it exists it is loaded a second time and cast to Texture2D. When it is
					// not found, GenerateAvatarTexNew builds a texture from the player's data.
					if (Resources.Load ("playerimages/150x150/" + player.player_image_file) != null) {
						player.player_avatar = Resources.Load (
									"playerimages/150x150/" + player.player_image_file) as Texture2D;
					} else {
						player.player_avatar = this.GenerateAvatarTexNew (player);
					}
				}
			
				//points, tries etc value
				if (x == 0) {
					// The shown value comes from the same current-season field the query sorted
					// on. For example, x = 3 sorted by curr_seas_RM and displays RM.
					valueText = player.statsCurrSeason.PTS.ToString ();
				}
				if (x == 1) {
					valueText = player.statsCurrSeason.TR.ToString ();
				}
				if (x == 2) {
					valueText = player.statsCurrSeason.A.ToString ();
				}
				if (x == 3) {
					valueText = player.statsCurrSeason.RM.ToString ();
				}
				if (x == 4) {
					valueText = player.statsCurrSeason.T.ToString ();
				}
				if (x == 5) {
					valueText = player.statsCurrSeason.O.ToString ();
				}
				if (x == 6) {
					valueText = player.statsCurrSeason.DB.ToString ();
				}
				
				// The slot path uses x+1. For x = 0, the widgets under PlayerStatText1 receive the
				// localised "Points" label and the top points scorer's data.
				GameObject.Find (panelpath + "/StatsPanel/PlayerStatText" + (x +
				1).ToString ()).GetComponent<Text> ().text = labelText;
				// A sprite is created from the whole avatar texture with a centred pivot. The
				// avatar must be non-null here, because its width and height are read directly.
				GameObject.Find (panelpath + "/StatsPanel/PlayerStatText" + (x +
				1).ToString () + "/PlayerImage").GetComponent<Image> ().sprite = 
				Sprite.Create (player.player_avatar, new Rect (0, 0,
				player.player_avatar.width, player.player_avatar.height), new Vector2 (0.5f, 0.5f));
				GameObject.Find (panelpath + "/StatsPanel/PlayerStatText" + (x + 1).ToString () +
				"/ValueText").GetComponent<Text> ().text = valueText;
				// The display name is first name, one space, then surname.
				GameObject.Find (panelpath + "/StatsPanel/PlayerStatText" + (x +
				1).ToString () + "/PlayerNameText").GetComponent<Text> ().text =
				player.firstname + " " + player.lastname;
				GameObject.Find (panelpath + "/StatsPanel/PlayerStatText" + (x +
				1).ToString () + "/PrefPosLabelText").GetComponent<Text> ().text =
				getLocalisedString ("Preferred position") + ":";
				// The numeric preferred-position id is turned into text by
				// getHardCodedPrefPosString, and that text is then localised.
				GameObject.Find (panelpath + "/StatsPanel/PlayerStatText" + (x +
				1).ToString () + "/PrefPosValueText").GetComponent<Text> ().text =
				getLocalisedString (getHardCodedPrefPosString (player.prefposID));
				GameObject.Find (panelpath + "/StatsPanel/PlayerStatText" + (x +
				1).ToString () + "/ProfileButton/Text").GetComponent<Text> ().text =
				getLocalisedString ("Profile");
				    
				// Clearing listeners first stops clicks from piling up when the panel is refilled.
				// Without it, each repeated call would add another handler, and one click would
				// open several popups. RemoveAllListeners leaves listeners set in the inspector in
				// place.
				GameObject.Find (panelpath + "/StatsPanel/PlayerStatText" + (x +
				1).ToString () +
				"/ProfileButton").GetComponent<Button> ().onClick.RemoveAllListeners ();
				// The new listener opens the player card for this slot's player.
				GameObject.Find (panelpath + "/StatsPanel/PlayerStatText" + (x +
				1).ToString () +
				"/ProfileButton").GetComponent<Button> ().onClick.AddListener (() => {
					// The lambda captures the loop-local player, so each of the seven buttons
					// opens its own leader's card, even after the loop has moved on.
					this.populatePlayerCardPopUp (player);});
			}
		}
		
		//current record labels and values, results are additional indexes on to rows, we pass them from ui.cs!
		GameObject.Find (panelpath + "/StatsPanel/CurrentRecordText").GetComponent<Text> ().text =
			getLocalisedString ("Current Record");
		// The panel path uses the hierarchy name DetialsPanel exactly as it is spelled in the
		// scene.
		GameObject.Find (panelpath + "/StatsPanel/DetialsPanel/StatsLabelText1").GetComponent<Text> ().text =
			getLocalisedString ("Win/Loss/Draw");
		// Font size is changed only for English (18) and French (14). For any other language the
		// label keeps whatever size it already had, including a size set by an earlier call in one
		// of these two languages.
		if (ui.lastSetLanguage == "english")
			GameObject.Find (panelpath + "/StatsPanel/DetialsPanel/StatsLabelText1").GetComponent<Text> ().fontSize = 18;
		if (ui.lastSetLanguage == "french")
			GameObject.Find (panelpath + "/StatsPanel/DetialsPanel/StatsLabelText1").GetComponent<Text> ().fontSize = 14;
		// Record text is intdata[35], [36] and [37] joined by slashes. For example, values 8, 3
		// and 1 display as "8/3/1".
		GameObject.Find (panelpath + "/StatsPanel/DetialsPanel/StatsLabelText1/StatsValueText")
			.GetComponent<Text> ().text = tableRowData.intdata [35].ToString () +
			"/" + tableRowData.intdata [36].ToString () + "/" +
			tableRowData.intdata [37].ToString ();

		GameObject.Find (panelpath + "/StatsPanel/DetialsPanel/StatsLabelText2").GetComponent<Text> ().text =
			getLocalisedString ("Points for");
		// Points for comes from intdata[38].
		GameObject.Find (panelpath + "/StatsPanel/DetialsPanel/StatsLabelText2/StatsValueText")
			.GetComponent<Text> ().text = tableRowData.intdata [38].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/DetialsPanel/StatsLabelText3").GetComponent<Text> ().text =
			getLocalisedString ("Points against");
		// Points against comes from intdata[101], which is not next to the points-for field in the
		// array.
		GameObject.Find (panelpath + "/StatsPanel/DetialsPanel/StatsLabelText3/StatsValueText")
			.GetComponent<Text> ().text = tableRowData.intdata [101].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/DetialsPanel/StatsLabelText4").GetComponent<Text> ().text =
			getLocalisedString ("+/-");
		// The difference is computed as integers, with no sign prefix for positive values. For
		// example, 120 for and 95 against shows "25", while 80 for and 100 against shows "-20".
		GameObject.Find (panelpath + "/StatsPanel/DetialsPanel/StatsLabelText4/StatsValueText")
			.GetComponent<Text> ().text = (tableRowData.intdata [38] -
			tableRowData.intdata [101]).ToString ();
    				
    				
		//current game stats/stat labels and their values/calculations
		GameObject.Find (panelpath + "/StatsPanel/CompStatsLabelText").GetComponent<Text> ().text =
			getLocalisedString ("Key Statistics");
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText1").GetComponent<Text> ().text =
			getLocalisedString ("Tries");
		// From here the Key Statistics values come from fixed intdata indexes. Each slot label and
		// its index must be changed together.
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText1/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [49].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText2").GetComponent<Text> ().text =
			getLocalisedString ("Conversions");
		// Two values are shown as "first/second" with intdata[57] before the slash and intdata[54]
		// after. For example, 12 and 15 give "12/15".
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText2/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [57].ToString () + "/" +
			tableRowData.intdata [54].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText3").GetComponent<Text> ().text =
			getLocalisedString ("Penalty goals");
		// Same slash format as conversions, using intdata[55] then intdata[52].
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText3/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [55].ToString () + "/" +
			tableRowData.intdata [52].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText4").GetComponent<Text> ().text =
			getLocalisedString ("Drop goals");
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText4/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [56].ToString ();
				
		// intdata[32] is the divisor for both the Possession and Territory ratios. When it is 0 or
		// negative, the division is skipped and pc stays 0, which displays "0%".
		float pc = 0f;
		if (tableRowData.intdata [32] > 0)
			pc = Convert.ToSingle (tableRowData.intdata [41]) /
			Convert.ToSingle (tableRowData.intdata [32]);
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText5").GetComponent<Text> ().text =
			getLocalisedString ("Possession");
		// F0 formats the float with no decimal places before the percent sign is appended.
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText5/ValueText").GetComponent<Text> ().text =
				pc.ToString ("F0") + "%";
		// pc is reset so that a skipped Territory division cannot show the possession result.
		pc = 0f;
		// Territory uses intdata[42] over the same intdata[32] divisor, with the same guard
		// against division by zero.
		if (tableRowData.intdata [32] > 0)
			pc = Convert.ToSingle (tableRowData.intdata [42]) /
			Convert.ToSingle (tableRowData.intdata [32]);
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText6").GetComponent<Text> ().text =
			getLocalisedString ("Territory");
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText6/ValueText").GetComponent<Text> ().text =
				pc.ToString ("F0") + "%";

		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText7").GetComponent<Text> ().text =
			getLocalisedString ("Time in opp's 22");
		// The raw seconds count in intdata[43] is formatted through
		// viewerMainLoop.secondsToClockString.
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText7/ValueText").GetComponent<Text> ().text =
			viewerMainLoop.secondsToClockString (tableRowData.intdata [43]);
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText8").GetComponent<Text> ().text =
			getLocalisedString ("Tackles");
		// The tackle text is intdata[47] over the sum of intdata[47] and intdata[48]. For example,
		// 150 and 20 display as "150/170".
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText8/ValueText").GetComponent<Text>().
			text = tableRowData.intdata [47].ToString () + "/" + (tableRowData.intdata [47] +
			tableRowData.intdata [48]).ToString ();
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText9").GetComponent<Text> ().text =
			getLocalisedString ("Offloads");
		// From Offloads onward, every remaining slot copies a single intdata value as plain text.
		// The indexes are not in label order: 58, 59, 60, 62, 61, 88, 76, 72, 78 and 81.
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText9/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [58].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText10").GetComponent<Text> ().text =
			getLocalisedString ("Turnovers");
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText10/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [59].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText11").GetComponent<Text> ().text =
			getLocalisedString ("Carries");
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText11/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [60].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText12").GetComponent<Text> ().text =
			getLocalisedString ("Running Meters");
		// Running Meters reads intdata[62] while the next slot, Tackle Breaks, reads intdata[61].
		// The two indexes are swapped relative to the slot order.
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText12/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [62].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText13").GetComponent<Text> ().text =
			getLocalisedString ("Tackle Breaks");
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText13/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [61].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText14").GetComponent<Text> ().text =
			getLocalisedString ("Defenders Beaten");
		// Defenders Beaten comes from intdata[88], well outside the 58 to 62 range used just
		// above.
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText14/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [88].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText15").GetComponent<Text> ().text =
			getLocalisedString ("Handling Errors");
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText15/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [76].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText16").GetComponent<Text> ().text =
			getLocalisedString ("Penalties Conceded");
		// Penalties Conceded comes from intdata[72], and Handling Errors above it from
		// intdata[76].
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText16/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [72].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText17").GetComponent<Text> ().text =
			getLocalisedString ("Lineouts");
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText17/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [78].ToString ();
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText18").GetComponent<Text> ().text =
			getLocalisedString ("Scrums");
		// The last slot, Scrums, reads intdata[81]; Lineouts above reads intdata[78]. Nothing
		// after this point touches the panel.
		GameObject.Find (panelpath + "/StatsPanel/StatsLabelText18/ValueText").GetComponent<Text> ().text =
			tableRowData.intdata [81].ToString ();
		
	}	

}

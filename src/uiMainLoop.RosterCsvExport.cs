/*
 * Exports the user's team roster to a separator-delimited text file for spreadsheets.
 * SavePlayerDataCSV first picks the separator. It then queries every player row whose teamid
 * equals ui.userTeamID and parses each row by column position into a local playerTable. Next it
 * builds one header line of localised labels and one line per player, and writes them all at once
 * with File.WriteAllLines. The chosen separator is used for the header and for every player line,
 * so the two always agree. The inputs are the database handle, team ID, language and star
 * thresholds on ui, plus the uiMainLoop helpers getLocalisedString and ovrToStarRating.
 */
using System.Collections;
using UnityEngine;
using System;
using Ionic.Zip;
using System.Text;
using System.IO;

public partial class uiMainLoop : MonoBehaviour{
    /// <summary>
    /// Writes pathToFile with .csv appended, so callers pass the path without an extension. The
    /// steps must stay in this order: choose the separator, load and parse the roster, then format
    /// and write. Any conversion failure while parsing throws out of the method before the write,
    /// so nothing is written in that case. Such failures include a non-numeric cell, or a negative
    /// or above-65535 value in a UInt16 stat.
    /// </summary>
    private void SavePlayerDataCSV(string pathToFile)
    {
        /// start up
        int slashPos = pathToFile.LastIndexOf(UFBpathChar);
        // fileName keeps the whole path as given, directory included. It gains its extension only
        // at the final write.
        string fileName = pathToFile;

        // Fade is called before any query or file work, so it runs even when the team has no
        // players or the export later throws.
        Fade();
        // This one-slot default holds null. If the team has no players it is never replaced, and
        // WriteAllLines writes that null as one empty line. The file then contains only a line
        // break, after the UTF-8 byte-order mark.
        string[] dataLines = new string[1];
        // arrayIndex is the next free slot in dataLines. Slot 0 is the header, and players fill
        // slots 1 through numPlayers in query order.
        int arrayIndex = 0;
        // Default separator. The check below also compares the culture's decimal mark against this
        // value, so it must still be ',' when that check runs.
        string sep = ",";
        // string.Equals is ordinal and case-sensitive. Exactly "french", or a current culture whose
        // decimal mark is ',', switches to ';'. Otherwise "French", "FRENCH" or a null language
        // keep ','. The static call does not throw on null.
        if (string.Equals(ui.lastSetLanguage, "french") || System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == sep)
        {
            sep = ";";
        }

        string queryString;

        // Each element of the result is itself an ArrayList holding one row's cells, in the column
        // order of the SELECT.
        ArrayList queryResults = new ArrayList();
        ArrayList queryRow;
        // pTable is declared without new and then filled field by field, which the language allows
        // only for a value-type local. Every field is assigned before the table is read.
        playerTable pTable;
        // A one-element placeholder. It is replaced by an array sized to the row count once the
        // query returns.
        pTable.players = new playerData[1];
        pTable.name = "playertable";
        pTable.numPlayers = 0;
        // selectedRow stays -1 when the query finds no players and becomes 0 once rows arrive.
        pTable.selectedRow = -1;
 
        // Starts empty and is overwritten on the next line.
        string teamList = string.Empty;

        // Builds the WHERE condition; for example, userTeamID 12 gives "teamid = 12 ". The
        // trailing space keeps it apart from the ORDER BY that the query string appends directly
        // after it.
        teamList = "teamid = " + ui.userTeamID.ToString() + " ";
        

        // The column order here is the contract for the parser below. Cell indices 0 to 275 map
        // one to one onto these 276 columns. Adding, removing or moving a column means shifting
        // every later queryRow index. Rows come back sorted by surname, and the CSV keeps that
        // order.
        queryString = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting FROM players WHERE " + teamList + "ORDER BY surname;";
        // Only Count and index access are used on the result. An empty list therefore means no
        // players, and both the parsing and formatting blocks are skipped.
        queryResults = ui.db.BasicQueryReturnArrayList(queryString);

        // With no rows, numPlayers stays 0 and players keeps its placeholder. The formatting block
        // below is then skipped as well.
        if (queryResults.Count > 0) {
            pTable.numPlayers = queryResults.Count;
            // Sized exactly to the row count, so players[i] corresponds to queryResults[i].
            pTable.players = new playerData[pTable.numPlayers];

            // set a default selection        
            pTable.selectedRow = 0;

            // One pass per row, with every cell converted by its fixed position. Convert.ToInt32
            // and Convert.ToSingle parse the cell's string form and throw FormatException on text
            // that is not a number, which ends the whole export.
            for (int i = 0;i  < pTable.numPlayers; i++) {
                queryRow = new ArrayList();
                // The cast requires every result element to be an ArrayList; any other element
                // type throws InvalidCastException.
                queryRow = (ArrayList)queryResults[i];
                // Column 0 is playerid and column 1 is teamid. Because the query filtered on
                // teamid, leagueTeamID equals ui.userTeamID for every row read here.
                pTable.players[i].ID = System.Convert.ToInt32(queryRow[0].ToString());
                pTable.players[i].leagueTeamID = System.Convert.ToInt32(queryRow[1].ToString());
                // Names are copied as stored, with no trimming or escaping, and go into the CSV
                // exactly as they are.
                pTable.players[i].firstname = (queryRow[2]).ToString();
                // lastname comes from the surname column, the same column the query sorts on.
                pTable.players[i].lastname = (queryRow[3]).ToString();

                // attributes
                pTable.players[i].trycelebration = System.Convert.ToInt32(queryRow[4].ToString());
                // Age is the only attribute parsed as an integer. Every other attribute from
                // column 6 to 33 is parsed as a float.
                pTable.players[i].attributes.age = System.Convert.ToInt32(queryRow[5].ToString());

                // Height stays a float here and is rounded only when the line is formatted.
                pTable.players[i].attributes.height = System.Convert.ToSingle(queryRow[6].ToString());

                // Current weight is exported with one decimal, next to the initial weight from
                // column 36.
                pTable.players[i].attributes.weight = System.Convert.ToSingle(queryRow[7].ToString());

                // The CSV writes attributes in a different order from the SELECT. It groups speed,
                // acceleration, fitness, agility, strength and injury first, then awareness
                // through leadership.
                pTable.players[i].attributes.speed = System.Convert.ToSingle(queryRow[8].ToString());

                pTable.players[i].attributes.acceleration = System.Convert.ToSingle(queryRow[9].ToString());

                pTable.players[i].attributes.awareness = System.Convert.ToSingle(queryRow[10].ToString());

                pTable.players[i].attributes.discipline = System.Convert.ToSingle(queryRow[11].ToString());

                pTable.players[i].attributes.fitness = System.Convert.ToSingle(queryRow[12].ToString());

                pTable.players[i].attributes.tackling = System.Convert.ToSingle(queryRow[13].ToString());

                pTable.players[i].attributes.agility = System.Convert.ToSingle(queryRow[14].ToString());

                pTable.players[i].attributes.elusiveness = System.Convert.ToSingle(queryRow[15].ToString());

                pTable.players[i].attributes.fend = System.Convert.ToSingle(queryRow[16].ToString());

                pTable.players[i].attributes.breaktackle = System.Convert.ToSingle(queryRow[17].ToString());

                pTable.players[i].attributes.strength = System.Convert.ToSingle(queryRow[18].ToString());

                pTable.players[i].attributes.handling = System.Convert.ToSingle(queryRow[19].ToString());

                pTable.players[i].attributes.highball = System.Convert.ToSingle(queryRow[20].ToString());

                pTable.players[i].attributes.lineoutjumping = System.Convert.ToSingle(queryRow[21].ToString());

                pTable.players[i].attributes.lineoutthrow = System.Convert.ToSingle(queryRow[22].ToString());

                pTable.players[i].attributes.rucking = System.Convert.ToSingle(queryRow[23].ToString());

                pTable.players[i].attributes.scrummaging = System.Convert.ToSingle(queryRow[24].ToString());

                // Form is parsed like the other attributes, but the 24 exported attributes go from
                // scrummaging straight to passing without it.
                pTable.players[i].attributes.form = System.Convert.ToSingle(queryRow[25].ToString());

                pTable.players[i].attributes.passing = System.Convert.ToSingle(queryRow[26].ToString());

                pTable.players[i].attributes.kicking = System.Convert.ToSingle(queryRow[27].ToString());

                pTable.players[i].attributes.goalkicking = System.Convert.ToSingle(queryRow[28].ToString());

                pTable.players[i].attributes.finesse = System.Convert.ToSingle(queryRow[29].ToString());

                // Injury is read from column 30 but appears sixth among the exported attributes,
                // right after strength.
                pTable.players[i].attributes.injury = System.Convert.ToSingle(queryRow[30].ToString());

                pTable.players[i].attributes.offloads = System.Convert.ToSingle(queryRow[31].ToString());

                // Bodyfat has no CSV column. In the SELECT it sits between offloads and
                // leadership, which matches the gap at code 25 in the training names below.
                pTable.players[i].attributes.bodyfat = System.Convert.ToSingle(queryRow[32].ToString());

                // Leadership is the last current attribute, at column 33; the initial block starts
                // at column 34.
                pTable.players[i].attributes.leadership = System.Convert.ToSingle(queryRow[33].ToString());

                // initial attributes
                pTable.players[i].attributesInit.age = System.Convert.ToInt32(queryRow[34].ToString());

                // The initial block repeats the 29 attribute columns in the same order, so each
                // index is the current attribute's index plus 29. For example, speed is 8 and
                // speedINIT is 37.
                pTable.players[i].attributesInit.height = System.Convert.ToSingle(queryRow[35].ToString());

                // Initial weight is the only initial value exported outside the attribute group,
                // as the fifth cell of each line.
                pTable.players[i].attributesInit.weight = System.Convert.ToSingle(queryRow[36].ToString());

                pTable.players[i].attributesInit.speed = System.Convert.ToSingle(queryRow[37].ToString());

                pTable.players[i].attributesInit.acceleration = System.Convert.ToSingle(queryRow[38].ToString());

                pTable.players[i].attributesInit.awareness = System.Convert.ToSingle(queryRow[39].ToString());

                pTable.players[i].attributesInit.discipline = System.Convert.ToSingle(queryRow[40].ToString());

                pTable.players[i].attributesInit.fitness = System.Convert.ToSingle(queryRow[41].ToString());

                pTable.players[i].attributesInit.tackling = System.Convert.ToSingle(queryRow[42].ToString());

                pTable.players[i].attributesInit.agility = System.Convert.ToSingle(queryRow[43].ToString());

                pTable.players[i].attributesInit.elusiveness = System.Convert.ToSingle(queryRow[44].ToString());

                pTable.players[i].attributesInit.fend = System.Convert.ToSingle(queryRow[45].ToString());

                pTable.players[i].attributesInit.breaktackle = System.Convert.ToSingle(queryRow[46].ToString());

                pTable.players[i].attributesInit.strength = System.Convert.ToSingle(queryRow[47].ToString());

                pTable.players[i].attributesInit.handling = System.Convert.ToSingle(queryRow[48].ToString());

                pTable.players[i].attributesInit.highball = System.Convert.ToSingle(queryRow[49].ToString());

                pTable.players[i].attributesInit.lineoutjumping = System.Convert.ToSingle(queryRow[50].ToString());

                pTable.players[i].attributesInit.lineoutthrow = System.Convert.ToSingle(queryRow[51].ToString());

                pTable.players[i].attributesInit.rucking = System.Convert.ToSingle(queryRow[52].ToString());

                pTable.players[i].attributesInit.scrummaging = System.Convert.ToSingle(queryRow[53].ToString());

                pTable.players[i].attributesInit.form = System.Convert.ToSingle(queryRow[54].ToString());

                pTable.players[i].attributesInit.passing = System.Convert.ToSingle(queryRow[55].ToString());

                pTable.players[i].attributesInit.kicking = System.Convert.ToSingle(queryRow[56].ToString());

                pTable.players[i].attributesInit.goalkicking = System.Convert.ToSingle(queryRow[57].ToString());

                pTable.players[i].attributesInit.finesse = System.Convert.ToSingle(queryRow[58].ToString());

                pTable.players[i].attributesInit.injury = System.Convert.ToSingle(queryRow[59].ToString());

                pTable.players[i].attributesInit.offloads = System.Convert.ToSingle(queryRow[60].ToString());

                pTable.players[i].attributesInit.bodyfat = System.Convert.ToSingle(queryRow[61].ToString());

                // Leadership initial closes the initial block at column 62. Of this block, only
                // initial weight and the 24 initial attributes that mirror the current ones reach
                // the CSV.
                pTable.players[i].attributesInit.leadership = System.Convert.ToSingle(queryRow[62].ToString());

                // ovr and emv
                pTable.players[i].ovr = System.Convert.ToSingle(queryRow[63].ToString());

                // Overall rating is exported with one decimal. emv, read here from column 64, is
                // not written to the file.
                pTable.players[i].emv = System.Convert.ToSingle(queryRow[64].ToString());

                // Country is kept as raw text and written unquoted as the seventh cell.
                pTable.players[i].country = (queryRow[65]).ToString();

                // other player data
                pTable.players[i].reitrementAge = System.Convert.ToInt32(queryRow[66].ToString());

                // preferred position
                pTable.players[i].prefposID = System.Convert.ToInt32(queryRow[67].ToString());
        
                // player settings
                pTable.players[i].contractrenewsetting = System.Convert.ToInt32(queryRow[68].ToString());
                // The contract and training settings in columns 68 to 75 are all parsed as
                // integers, except weekly pay, which is a float. None of them appears in the CSV.
                pTable.players[i].contractweeksremaining = System.Convert.ToInt32(queryRow[69].ToString());
                pTable.players[i].physicaltrainingsetting = System.Convert.ToInt32(queryRow[70].ToString());
                pTable.players[i].skilltrainingsetting = System.Convert.ToInt32(queryRow[71].ToString());
                pTable.players[i].focustrainingsetting = System.Convert.ToInt32(queryRow[72].ToString());
                pTable.players[i].weighttrainingsetting = System.Convert.ToInt32(queryRow[73].ToString());
                pTable.players[i].weeklypay = System.Convert.ToSingle(queryRow[74].ToString());
                // Listed-for-transfer is parsed as an integer, the same as the training settings
                // before it.
                pTable.players[i].listedfortransfer = System.Convert.ToInt32(queryRow[75].ToString());

                // OVRs for star ratings
                pTable.players[i].spaceAttackOVR = System.Convert.ToSingle(queryRow[76].ToString());
                // The eight role ratings in columns 76 to 83 are kept as raw values. They become
                // star counts only when the line is built, using the one-star and five-star
                // thresholds on ui.
                pTable.players[i].powerAttackOVR = System.Convert.ToSingle(queryRow[77].ToString());
                pTable.players[i].defenseOVR = System.Convert.ToSingle(queryRow[78].ToString());
                pTable.players[i].playmakerOVR = System.Convert.ToSingle(queryRow[79].ToString());
                pTable.players[i].superbootOVR = System.Convert.ToSingle(queryRow[80].ToString());
                pTable.players[i].ruckOVR = System.Convert.ToSingle(queryRow[81].ToString());
                pTable.players[i].scrumOVR = System.Convert.ToSingle(queryRow[82].ToString());
                // The lineout rating at column 83 is the last of the eight, and appearance starts
                // at column 84.
                pTable.players[i].lineoutOVR = System.Convert.ToSingle(queryRow[83].ToString());

                // appearance
                pTable.players[i].appearance.skinColor = System.Convert.ToInt32(queryRow[84].ToString());
                // Appearance fields are integers except the three vertical-position values, which
                // are parsed as floats. No appearance value is exported.
                pTable.players[i].appearance.baseNum = System.Convert.ToInt32(queryRow[85].ToString());
                pTable.players[i].appearance.face = System.Convert.ToInt32(queryRow[86].ToString());
                pTable.players[i].appearance.lips = System.Convert.ToInt32(queryRow[87].ToString());
                pTable.players[i].appearance.lipsPosVert = System.Convert.ToSingle(queryRow[88].ToString());
                pTable.players[i].appearance.ears = System.Convert.ToInt32(queryRow[89].ToString());
                pTable.players[i].appearance.eyeColor = System.Convert.ToInt32(queryRow[90].ToString());
                pTable.players[i].appearance.eyes = System.Convert.ToInt32(queryRow[91].ToString());
                pTable.players[i].appearance.eyesPosVert = System.Convert.ToSingle(queryRow[92].ToString());
                pTable.players[i].appearance.eyebrows = System.Convert.ToInt32(queryRow[93].ToString());
                pTable.players[i].appearance.nose = System.Convert.ToInt32(queryRow[94].ToString());
                pTable.players[i].appearance.nosePosVert = System.Convert.ToSingle(queryRow[95].ToString());
                pTable.players[i].appearance.hasHair = System.Convert.ToInt32(queryRow[96].ToString());
                pTable.players[i].appearance.hairColor = System.Convert.ToInt32(queryRow[97].ToString());
                pTable.players[i].appearance.hair = System.Convert.ToInt32(queryRow[98].ToString());
                pTable.players[i].appearance.wrinkles = System.Convert.ToInt32(queryRow[99].ToString());
                pTable.players[i].appearance.stubble = System.Convert.ToInt32(queryRow[100].ToString());
                // Beard at column 101 ends the appearance block. The first stats block starts at
                // 102.
                pTable.players[i].appearance.beard = System.Convert.ToInt32(queryRow[101].ToString());

                // stats of current season
                pTable.players[i].statsCurrSeason.P = System.Convert.ToUInt16(queryRow[102].ToString());
                // Each stats block is 42 columns in the same order, P through SPD and then PR.
                // Counts go through Convert.ToUInt16, which accepts 0 to 65535 and throws
                // OverflowException outside that range, so a negative value in any of these cells
                // aborts the export.
                pTable.players[i].statsCurrSeason.MIN = System.Convert.ToUInt16(queryRow[103].ToString());
                pTable.players[i].statsCurrSeason.CR = System.Convert.ToUInt16(queryRow[104].ToString());
                // RM alone is parsed as a signed 32-bit integer, so it can be negative or exceed
                // 65535 without failing.
                pTable.players[i].statsCurrSeason.RM = System.Convert.ToInt32(queryRow[105].ToString());
                pTable.players[i].statsCurrSeason.DB = System.Convert.ToUInt16(queryRow[106].ToString());
                pTable.players[i].statsCurrSeason.T = System.Convert.ToUInt16(queryRow[107].ToString());
                pTable.players[i].statsCurrSeason.TM = System.Convert.ToUInt16(queryRow[108].ToString());
                pTable.players[i].statsCurrSeason.TA = System.Convert.ToUInt16(queryRow[109].ToString());
                pTable.players[i].statsCurrSeason.PO = System.Convert.ToUInt16(queryRow[110].ToString());
                pTable.players[i].statsCurrSeason.PT = System.Convert.ToUInt16(queryRow[111].ToString());
                pTable.players[i].statsCurrSeason.IT = System.Convert.ToUInt16(queryRow[112].ToString());
                pTable.players[i].statsCurrSeason.FP = System.Convert.ToUInt16(queryRow[113].ToString());
                pTable.players[i].statsCurrSeason.O = System.Convert.ToUInt16(queryRow[114].ToString());
                pTable.players[i].statsCurrSeason.RJ = System.Convert.ToUInt16(queryRow[115].ToString());
                pTable.players[i].statsCurrSeason.RJQ = System.Convert.ToUInt16(queryRow[116].ToString());
                pTable.players[i].statsCurrSeason.TF = System.Convert.ToUInt16(queryRow[117].ToString());
                pTable.players[i].statsCurrSeason.TC = System.Convert.ToUInt16(queryRow[118].ToString());
                pTable.players[i].statsCurrSeason.PF = System.Convert.ToUInt16(queryRow[119].ToString());
                pTable.players[i].statsCurrSeason.PC = System.Convert.ToUInt16(queryRow[120].ToString());
                pTable.players[i].statsCurrSeason.HE = System.Convert.ToUInt16(queryRow[121].ToString());
                pTable.players[i].statsCurrSeason.CS = System.Convert.ToUInt16(queryRow[122].ToString());
                pTable.players[i].statsCurrSeason.CA = System.Convert.ToUInt16(queryRow[123].ToString());
                pTable.players[i].statsCurrSeason.PS = System.Convert.ToUInt16(queryRow[124].ToString());
                pTable.players[i].statsCurrSeason.PA = System.Convert.ToUInt16(queryRow[125].ToString());
                pTable.players[i].statsCurrSeason.DG = System.Convert.ToUInt16(queryRow[126].ToString());
                pTable.players[i].statsCurrSeason.TR = System.Convert.ToUInt16(queryRow[127].ToString());
                pTable.players[i].statsCurrSeason.A = System.Convert.ToUInt16(queryRow[128].ToString());
                pTable.players[i].statsCurrSeason.PTS = System.Convert.ToUInt16(queryRow[129].ToString());
                pTable.players[i].statsCurrSeason.LJA = System.Convert.ToUInt16(queryRow[130].ToString());
                pTable.players[i].statsCurrSeason.LJD = System.Convert.ToUInt16(queryRow[131].ToString());
                pTable.players[i].statsCurrSeason.LTA = System.Convert.ToUInt16(queryRow[132].ToString());
                pTable.players[i].statsCurrSeason.LTD = System.Convert.ToUInt16(queryRow[133].ToString());
                pTable.players[i].statsCurrSeason.LCA = System.Convert.ToUInt16(queryRow[134].ToString());
                pTable.players[i].statsCurrSeason.LCD = System.Convert.ToUInt16(queryRow[135].ToString());
                pTable.players[i].statsCurrSeason.LHA = System.Convert.ToUInt16(queryRow[136].ToString());
                pTable.players[i].statsCurrSeason.LHD = System.Convert.ToUInt16(queryRow[137].ToString());
                pTable.players[i].statsCurrSeason.LTO = System.Convert.ToUInt16(queryRow[138].ToString());
                pTable.players[i].statsCurrSeason.LT = System.Convert.ToUInt16(queryRow[139].ToString());
                pTable.players[i].statsCurrSeason.NS = System.Convert.ToUInt16(queryRow[140].ToString());
                pTable.players[i].statsCurrSeason.SPA = System.Convert.ToUInt16(queryRow[141].ToString());
                pTable.players[i].statsCurrSeason.SPD = System.Convert.ToUInt16(queryRow[142].ToString());
                // PR, the last column of each block, is parsed as a float.
                pTable.players[i].statsCurrSeason.PR = System.Convert.ToSingle(queryRow[143].ToString());

                // stats of all seasons
                pTable.players[i].statsAllSeasons.P = System.Convert.ToUInt16(queryRow[144].ToString());
                // The blocks start at 102, 144, 186 and 228, each one 42 columns after the
                // previous. None of the four blocks appears in the CSV.
                pTable.players[i].statsAllSeasons.MIN = System.Convert.ToUInt16(queryRow[145].ToString());
                pTable.players[i].statsAllSeasons.CR = System.Convert.ToUInt16(queryRow[146].ToString());
                // As in every block, RM uses Int32 while its neighbours use UInt16.
                pTable.players[i].statsAllSeasons.RM = System.Convert.ToInt32(queryRow[147].ToString());
                pTable.players[i].statsAllSeasons.DB = System.Convert.ToUInt16(queryRow[148].ToString());
                pTable.players[i].statsAllSeasons.T = System.Convert.ToUInt16(queryRow[149].ToString());
                pTable.players[i].statsAllSeasons.TM = System.Convert.ToUInt16(queryRow[150].ToString());
                pTable.players[i].statsAllSeasons.TA = System.Convert.ToUInt16(queryRow[151].ToString());
                pTable.players[i].statsAllSeasons.PO = System.Convert.ToUInt16(queryRow[152].ToString());
                pTable.players[i].statsAllSeasons.PT = System.Convert.ToUInt16(queryRow[153].ToString());
                pTable.players[i].statsAllSeasons.IT = System.Convert.ToUInt16(queryRow[154].ToString());
                pTable.players[i].statsAllSeasons.FP = System.Convert.ToUInt16(queryRow[155].ToString());
                pTable.players[i].statsAllSeasons.O = System.Convert.ToUInt16(queryRow[156].ToString());
                pTable.players[i].statsAllSeasons.RJ = System.Convert.ToUInt16(queryRow[157].ToString());
                pTable.players[i].statsAllSeasons.RJQ = System.Convert.ToUInt16(queryRow[158].ToString());
                pTable.players[i].statsAllSeasons.TF = System.Convert.ToUInt16(queryRow[159].ToString());
                pTable.players[i].statsAllSeasons.TC = System.Convert.ToUInt16(queryRow[160].ToString());
                pTable.players[i].statsAllSeasons.PF = System.Convert.ToUInt16(queryRow[161].ToString());
                pTable.players[i].statsAllSeasons.PC = System.Convert.ToUInt16(queryRow[162].ToString());
                pTable.players[i].statsAllSeasons.HE = System.Convert.ToUInt16(queryRow[163].ToString());
                pTable.players[i].statsAllSeasons.CS = System.Convert.ToUInt16(queryRow[164].ToString());
                pTable.players[i].statsAllSeasons.CA = System.Convert.ToUInt16(queryRow[165].ToString());
                pTable.players[i].statsAllSeasons.PS = System.Convert.ToUInt16(queryRow[166].ToString());
                pTable.players[i].statsAllSeasons.PA = System.Convert.ToUInt16(queryRow[167].ToString());
                pTable.players[i].statsAllSeasons.DG = System.Convert.ToUInt16(queryRow[168].ToString());
                pTable.players[i].statsAllSeasons.TR = System.Convert.ToUInt16(queryRow[169].ToString());
                pTable.players[i].statsAllSeasons.A = System.Convert.ToUInt16(queryRow[170].ToString());
                pTable.players[i].statsAllSeasons.PTS = System.Convert.ToUInt16(queryRow[171].ToString());
                pTable.players[i].statsAllSeasons.LJA = System.Convert.ToUInt16(queryRow[172].ToString());
                pTable.players[i].statsAllSeasons.LJD = System.Convert.ToUInt16(queryRow[173].ToString());
                pTable.players[i].statsAllSeasons.LTA = System.Convert.ToUInt16(queryRow[174].ToString());
                pTable.players[i].statsAllSeasons.LTD = System.Convert.ToUInt16(queryRow[175].ToString());
                pTable.players[i].statsAllSeasons.LCA = System.Convert.ToUInt16(queryRow[176].ToString());
                pTable.players[i].statsAllSeasons.LCD = System.Convert.ToUInt16(queryRow[177].ToString());
                pTable.players[i].statsAllSeasons.LHA = System.Convert.ToUInt16(queryRow[178].ToString());
                pTable.players[i].statsAllSeasons.LHD = System.Convert.ToUInt16(queryRow[179].ToString());
                pTable.players[i].statsAllSeasons.LTO = System.Convert.ToUInt16(queryRow[180].ToString());
                pTable.players[i].statsAllSeasons.LT = System.Convert.ToUInt16(queryRow[181].ToString());
                pTable.players[i].statsAllSeasons.NS = System.Convert.ToUInt16(queryRow[182].ToString());
                pTable.players[i].statsAllSeasons.SPA = System.Convert.ToUInt16(queryRow[183].ToString());
                pTable.players[i].statsAllSeasons.SPD = System.Convert.ToUInt16(queryRow[184].ToString());
                // PR closes the all-seasons block at column 185.
                pTable.players[i].statsAllSeasons.PR = System.Convert.ToSingle(queryRow[185].ToString());

                // stats for international
                pTable.players[i].statsInternational.P = System.Convert.ToUInt16(queryRow[186].ToString());
                // The international block follows the same 42-column layout, starting at 186.
                pTable.players[i].statsInternational.MIN = System.Convert.ToUInt16(queryRow[187].ToString());
                pTable.players[i].statsInternational.CR = System.Convert.ToUInt16(queryRow[188].ToString());
                pTable.players[i].statsInternational.RM = System.Convert.ToInt32(queryRow[189].ToString());
                pTable.players[i].statsInternational.DB = System.Convert.ToUInt16(queryRow[190].ToString());
                pTable.players[i].statsInternational.T = System.Convert.ToUInt16(queryRow[191].ToString());
                pTable.players[i].statsInternational.TM = System.Convert.ToUInt16(queryRow[192].ToString());
                pTable.players[i].statsInternational.TA = System.Convert.ToUInt16(queryRow[193].ToString());
                pTable.players[i].statsInternational.PO = System.Convert.ToUInt16(queryRow[194].ToString());
                pTable.players[i].statsInternational.PT = System.Convert.ToUInt16(queryRow[195].ToString());
                pTable.players[i].statsInternational.IT = System.Convert.ToUInt16(queryRow[196].ToString());
                pTable.players[i].statsInternational.FP = System.Convert.ToUInt16(queryRow[197].ToString());
                pTable.players[i].statsInternational.O = System.Convert.ToUInt16(queryRow[198].ToString());
                pTable.players[i].statsInternational.RJ = System.Convert.ToUInt16(queryRow[199].ToString());
                pTable.players[i].statsInternational.RJQ = System.Convert.ToUInt16(queryRow[200].ToString());
                pTable.players[i].statsInternational.TF = System.Convert.ToUInt16(queryRow[201].ToString());
                pTable.players[i].statsInternational.TC = System.Convert.ToUInt16(queryRow[202].ToString());
                pTable.players[i].statsInternational.PF = System.Convert.ToUInt16(queryRow[203].ToString());
                pTable.players[i].statsInternational.PC = System.Convert.ToUInt16(queryRow[204].ToString());
                pTable.players[i].statsInternational.HE = System.Convert.ToUInt16(queryRow[205].ToString());
                pTable.players[i].statsInternational.CS = System.Convert.ToUInt16(queryRow[206].ToString());
                pTable.players[i].statsInternational.CA = System.Convert.ToUInt16(queryRow[207].ToString());
                pTable.players[i].statsInternational.PS = System.Convert.ToUInt16(queryRow[208].ToString());
                pTable.players[i].statsInternational.PA = System.Convert.ToUInt16(queryRow[209].ToString());
                pTable.players[i].statsInternational.DG = System.Convert.ToUInt16(queryRow[210].ToString());
                pTable.players[i].statsInternational.TR = System.Convert.ToUInt16(queryRow[211].ToString());
                pTable.players[i].statsInternational.A = System.Convert.ToUInt16(queryRow[212].ToString());
                pTable.players[i].statsInternational.PTS = System.Convert.ToUInt16(queryRow[213].ToString());
                pTable.players[i].statsInternational.LJA = System.Convert.ToUInt16(queryRow[214].ToString());
                pTable.players[i].statsInternational.LJD = System.Convert.ToUInt16(queryRow[215].ToString());
                pTable.players[i].statsInternational.LTA = System.Convert.ToUInt16(queryRow[216].ToString());
                pTable.players[i].statsInternational.LTD = System.Convert.ToUInt16(queryRow[217].ToString());
                pTable.players[i].statsInternational.LCA = System.Convert.ToUInt16(queryRow[218].ToString());
                pTable.players[i].statsInternational.LCD = System.Convert.ToUInt16(queryRow[219].ToString());
                pTable.players[i].statsInternational.LHA = System.Convert.ToUInt16(queryRow[220].ToString());
                pTable.players[i].statsInternational.LHD = System.Convert.ToUInt16(queryRow[221].ToString());
                pTable.players[i].statsInternational.LTO = System.Convert.ToUInt16(queryRow[222].ToString());
                pTable.players[i].statsInternational.LT = System.Convert.ToUInt16(queryRow[223].ToString());
                pTable.players[i].statsInternational.NS = System.Convert.ToUInt16(queryRow[224].ToString());
                pTable.players[i].statsInternational.SPA = System.Convert.ToUInt16(queryRow[225].ToString());
                pTable.players[i].statsInternational.SPD = System.Convert.ToUInt16(queryRow[226].ToString());
                // PR closes the international block at column 227.
                pTable.players[i].statsInternational.PR = System.Convert.ToSingle(queryRow[227].ToString());

                // stats for single game highs
                pTable.players[i].statsSingleGameHigh.P = System.Convert.ToUInt16(queryRow[228].ToString());
                // The single-game-high block follows the same layout, starting at 228 and ending
                // with PR at 269.
                pTable.players[i].statsSingleGameHigh.MIN = System.Convert.ToUInt16(queryRow[229].ToString());
                pTable.players[i].statsSingleGameHigh.CR = System.Convert.ToUInt16(queryRow[230].ToString());
                pTable.players[i].statsSingleGameHigh.RM = System.Convert.ToInt32(queryRow[231].ToString());
                pTable.players[i].statsSingleGameHigh.DB = System.Convert.ToUInt16(queryRow[232].ToString());
                pTable.players[i].statsSingleGameHigh.T = System.Convert.ToUInt16(queryRow[233].ToString());
                pTable.players[i].statsSingleGameHigh.TM = System.Convert.ToUInt16(queryRow[234].ToString());
                pTable.players[i].statsSingleGameHigh.TA = System.Convert.ToUInt16(queryRow[235].ToString());
                pTable.players[i].statsSingleGameHigh.PO = System.Convert.ToUInt16(queryRow[236].ToString());
                pTable.players[i].statsSingleGameHigh.PT = System.Convert.ToUInt16(queryRow[237].ToString());
                pTable.players[i].statsSingleGameHigh.IT = System.Convert.ToUInt16(queryRow[238].ToString());
                pTable.players[i].statsSingleGameHigh.FP = System.Convert.ToUInt16(queryRow[239].ToString());
                pTable.players[i].statsSingleGameHigh.O = System.Convert.ToUInt16(queryRow[240].ToString());
                pTable.players[i].statsSingleGameHigh.RJ = System.Convert.ToUInt16(queryRow[241].ToString());
                pTable.players[i].statsSingleGameHigh.RJQ = System.Convert.ToUInt16(queryRow[242].ToString());
                pTable.players[i].statsSingleGameHigh.TF = System.Convert.ToUInt16(queryRow[243].ToString());
                pTable.players[i].statsSingleGameHigh.TC = System.Convert.ToUInt16(queryRow[244].ToString());
                pTable.players[i].statsSingleGameHigh.PF = System.Convert.ToUInt16(queryRow[245].ToString());
                pTable.players[i].statsSingleGameHigh.PC = System.Convert.ToUInt16(queryRow[246].ToString());
                pTable.players[i].statsSingleGameHigh.HE = System.Convert.ToUInt16(queryRow[247].ToString());
                pTable.players[i].statsSingleGameHigh.CS = System.Convert.ToUInt16(queryRow[248].ToString());
                pTable.players[i].statsSingleGameHigh.CA = System.Convert.ToUInt16(queryRow[249].ToString());
                pTable.players[i].statsSingleGameHigh.PS = System.Convert.ToUInt16(queryRow[250].ToString());
                pTable.players[i].statsSingleGameHigh.PA = System.Convert.ToUInt16(queryRow[251].ToString());
                pTable.players[i].statsSingleGameHigh.DG = System.Convert.ToUInt16(queryRow[252].ToString());
                pTable.players[i].statsSingleGameHigh.TR = System.Convert.ToUInt16(queryRow[253].ToString());
                pTable.players[i].statsSingleGameHigh.A = System.Convert.ToUInt16(queryRow[254].ToString());
                pTable.players[i].statsSingleGameHigh.PTS = System.Convert.ToUInt16(queryRow[255].ToString());
                pTable.players[i].statsSingleGameHigh.LJA = System.Convert.ToUInt16(queryRow[256].ToString());
                pTable.players[i].statsSingleGameHigh.LJD = System.Convert.ToUInt16(queryRow[257].ToString());
                pTable.players[i].statsSingleGameHigh.LTA = System.Convert.ToUInt16(queryRow[258].ToString());
                pTable.players[i].statsSingleGameHigh.LTD = System.Convert.ToUInt16(queryRow[259].ToString());
                pTable.players[i].statsSingleGameHigh.LCA = System.Convert.ToUInt16(queryRow[260].ToString());
                pTable.players[i].statsSingleGameHigh.LCD = System.Convert.ToUInt16(queryRow[261].ToString());
                pTable.players[i].statsSingleGameHigh.LHA = System.Convert.ToUInt16(queryRow[262].ToString());
                pTable.players[i].statsSingleGameHigh.LHD = System.Convert.ToUInt16(queryRow[263].ToString());
                pTable.players[i].statsSingleGameHigh.LTO = System.Convert.ToUInt16(queryRow[264].ToString());
                pTable.players[i].statsSingleGameHigh.LT = System.Convert.ToUInt16(queryRow[265].ToString());
                pTable.players[i].statsSingleGameHigh.NS = System.Convert.ToUInt16(queryRow[266].ToString());
                pTable.players[i].statsSingleGameHigh.SPA = System.Convert.ToUInt16(queryRow[267].ToString());
                pTable.players[i].statsSingleGameHigh.SPD = System.Convert.ToUInt16(queryRow[268].ToString());
                // The last PR sits at 269, leaving columns 270 to 275 for training data.
                pTable.players[i].statsSingleGameHigh.PR = System.Convert.ToSingle(queryRow[269].ToString());

                // training for unique player of the user
                pTable.players[i].uniqueTrainingFracPhysAtt = System.Convert.ToSingle(queryRow[270].ToString());
                // These six trailing columns feed the last six CSV cells. The two fractions become
                // percentages, and each gain and setting pair becomes an amount followed by an
                // attribute name.
                pTable.players[i].uniqueTrainingFracSkills = System.Convert.ToSingle(queryRow[271].ToString());
                pTable.players[i].physicalpreviousgain = System.Convert.ToSingle(queryRow[272].ToString());
                // This setting is a code, not an amount. It is turned into an attribute name when
                // the line is built, and an unknown code gives an empty cell.
                pTable.players[i].physicalpreviousgainSetting = System.Convert.ToInt32(queryRow[273].ToString());
                pTable.players[i].skillpreviousgain = System.Convert.ToSingle(queryRow[274].ToString());
                // The skill setting uses its own set of codes, distinct from the physical ones.
                pTable.players[i].skillpreviousgainSetting = System.Convert.ToInt32(queryRow[275].ToString());

                // empty arrays that apparently still need to be there
                pTable.players[i].tempintarray1 = new int[5];
                // Each player gets two five-element int arrays that end up holding only zeros.
                for (int ii = 0; ii < pTable.players[i].tempintarray1.Length; ii++)
                {
                    pTable.players[i].tempintarray1[ii] = 0;
                }
                pTable.players[i].tempintarray2 = new int[5];
                for (int ii = 0; ii < pTable.players[i].tempintarray2.Length; ii++)
                {
                    pTable.players[i].tempintarray2[ii] = 0;
                }

                // player's team in which the team plays
                pTable.players[i].leagueteamcity = System.String.Empty;
                // City and name start as empty strings, so they are never null when the team
                // lookup is skipped or finds no row.
                pTable.players[i].leagueteamname = System.String.Empty;
                // The team lookup runs only for positive IDs; zero or below skips the query.
                if (pTable.players[i].leagueTeamID > 0)
                {
                    // One extra query runs per player. Since every row here has the same teamid,
                    // each lookup asks for the same team.
                    string queryString2 = "SELECT teamcity, teamname FROM teams WHERE teamid = " + pTable.players[i].leagueTeamID.ToString() + ";";
                    ArrayList queryResults2 = new ArrayList();
                    queryResults2 = ui.db.BasicQueryReturnArrayList(queryString2);

                    // Only the first returned row is used. With none, the empty strings set above
                    // remain.
                    if (queryResults2.Count > 0)
                    {
                        ArrayList queryRow2 = new ArrayList();
                        queryRow2 = (ArrayList)queryResults2[0];
                        // Team city is cell 0 and team name is cell 1, following this query's
                        // SELECT order. Neither value is part of the CSV line.
                        pTable.players[i].leagueteamcity = (queryRow2[0]).ToString();
                        pTable.players[i].leagueteamname = (queryRow2[1]).ToString();
                    }
                }
            }
        }

        // Formatting runs only when at least one player was parsed. Otherwise dataLines keeps its
        // single null slot.
        if (pTable.numPlayers > 0)
        {
            // Capacity is numPlayers + 100, but only numPlayers + 1 slots are filled (the header
            // plus one per player). WriteAllLines writes each of the 99 remaining null slots as an
            // empty line. For example, 30 players give 31 text lines followed by 99 blank ones.
            dataLines = new string[pTable.numPlayers + 100];
            // The header has 70 cells, and every player line must supply the same 70 in the same
            // order. Weight appears twice, the second with the localised word for initial
            // appended. The 24 attributes appear once as current values and again as initial
            // values. The physical and skill training labels each appear twice: once over the gain
            // amount and once over the attribute name.
            dataLines[arrayIndex] = getLocalisedString("Firstname") + sep +
                            getLocalisedString("Lastname") + sep +
                            getLocalisedString("Height") + sep +
                            getLocalisedString("Weight") + sep +
                            getLocalisedString("Weight") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Age") + sep +
                            getLocalisedString("Country") + sep +
                            getLocalisedString("OVR") + sep +
                            getLocalisedString("Speed") + sep +
                            getLocalisedString("Acceleration") + sep +
                            getLocalisedString("Fitness") + sep +
                            getLocalisedString("Agility") + sep +
                            getLocalisedString("Strength") + sep +
                            getLocalisedString("Injury") + sep +
                            getLocalisedString("Awareness") + sep +
                            getLocalisedString("Discipline") + sep +
                            getLocalisedString("Tackling") + sep +
                            getLocalisedString("Elusiveness") + sep +
                            getLocalisedString("Fending") + sep +
                            getLocalisedString("Brk. Tackle") + sep +
                            getLocalisedString("Handling") + sep +
                            getLocalisedString("High ball") + sep +
                            getLocalisedString("LO Jump") + sep +
                            getLocalisedString("LO Throw") + sep +
                            getLocalisedString("Ruck") + sep +
                            getLocalisedString("Scrum") + sep +
                            getLocalisedString("Passing") + sep +
                            getLocalisedString("Kicking") + sep +
                            getLocalisedString("Goal Kick") + sep +
                            getLocalisedString("Finesse") + sep +
                            getLocalisedString("Offloads") + sep +
                            getLocalisedString("Leadership") + sep +
                            getLocalisedString("Speed") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Acceleration") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Fitness") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Agility") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Strength") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Injury") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Awareness") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Discipline") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Tackling") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Elusiveness") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Fending") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Brk. Tackle") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Handling") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("High ball") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("LO Jump") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("LO Throw") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Ruck") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Scrum") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Passing") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Kicking") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Goal Kick") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Finesse") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Offloads") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Leadership") + " " + getLocalisedString("initial") + sep +
                            getLocalisedString("Space attack stars") + sep +
                            getLocalisedString("Power attack stars") + sep +
                            getLocalisedString("Defence stars") + sep +
                            getLocalisedString("Playmaker stars") + sep +
                            getLocalisedString("Superboot stars") + sep +
                            getLocalisedString("Ruck stars") + sep +
                            getLocalisedString("Scrum stars") + sep +
                            getLocalisedString("Lineout stars") + sep +
                            getLocalisedString("Physical train rate") + sep +
                            getLocalisedString("Skill train rate") + sep +
                            getLocalisedString("Previous weeks general training") + " (" + getLocalisedString("Physical") + ")" + sep +
                            getLocalisedString("Previous weeks general training") + " (" + getLocalisedString("Physical") + ")" + sep +
                            getLocalisedString("Previous weeks general training") + " (" + getLocalisedString("Skill") + ")" + sep +
                            getLocalisedString("Previous weeks general training") + " (" + getLocalisedString("Skill") + ")";

            // The header occupies slot 0; players start at slot 1.
            arrayIndex = arrayIndex + 1;

            // Players are visited in the surname order they were loaded in.
            for (int i = 0; i < pTable.numPlayers; i++)
            {
                // Both names default to empty. An unrecognised code then leaves an empty cell
                // rather than dropping one, which keeps every line at 70 cells.
                string phystraining = string.Empty;
                // Besides these two names, the line below derives two kinds of value. Each role
                // rating goes through ovrToStarRating and then Convert.ToInt32; if that result has
                // a fraction, it rounds to the nearest whole number with halves going to even, so
                // 2.5 gives 2 and 3.5 gives 4. The training fractions are multiplied by 100, so
                // 0.125 is written as 12.5.
                string skilltraining = string.Empty;

                // Codes 1, 2, 5, 7, 11 and 23 are tested only against the physical setting, and
                // the rest only against the skill setting. A physical setting of 3, for example,
                // matches nothing and leaves an empty cell. The codes follow the order of the
                // attributes in the SELECT, from speed as 1 to leadership as 26.
                if (pTable.players[i].physicalpreviousgainSetting == 1) { phystraining = "speed"; }
                // The branches are plain ifs, but no code repeats for the same field, so each
                // variable is assigned at most once per player.
                if (pTable.players[i].physicalpreviousgainSetting == 2) { phystraining = "acceleration"; }
                // The written names are fixed lowercase words, not localised strings, even though
                // the header above is localised.
                if (pTable.players[i].skillpreviousgainSetting == 3) { skilltraining = "awareness"; }
                if (pTable.players[i].skillpreviousgainSetting == 4) { skilltraining = "discipline"; }
                if (pTable.players[i].physicalpreviousgainSetting == 5) { phystraining = "fitness"; }
                if (pTable.players[i].skillpreviousgainSetting == 6) { skilltraining = "tackling"; }
                if (pTable.players[i].physicalpreviousgainSetting == 7) { phystraining = "agility"; }
                if (pTable.players[i].skillpreviousgainSetting == 8) { skilltraining = "elusiveness"; }
                if (pTable.players[i].skillpreviousgainSetting == 9) { skilltraining = "fend"; }
                if (pTable.players[i].skillpreviousgainSetting == 10) { skilltraining = "breaktackle"; }
                if (pTable.players[i].physicalpreviousgainSetting == 11) { phystraining = "strength"; }
                if (pTable.players[i].skillpreviousgainSetting == 12) { skilltraining = "handling"; }
                if (pTable.players[i].skillpreviousgainSetting == 13) { skilltraining = "highball"; }
                if (pTable.players[i].skillpreviousgainSetting == 14) { skilltraining = "lineoutjumping"; }
                if (pTable.players[i].skillpreviousgainSetting == 15) { skilltraining = "lineoutthrow"; }
                if (pTable.players[i].skillpreviousgainSetting == 16) { skilltraining = "rucking"; }
                if (pTable.players[i].skillpreviousgainSetting == 17) { skilltraining = "scrummaging"; }
                // Code 18 maps to form, which otherwise has no column in the CSV.
                if (pTable.players[i].skillpreviousgainSetting == 18) { skilltraining = "form"; }
                if (pTable.players[i].skillpreviousgainSetting == 19) { skilltraining = "passing"; }
                if (pTable.players[i].skillpreviousgainSetting == 20) { skilltraining = "kicking"; }
                if (pTable.players[i].skillpreviousgainSetting == 21) { skilltraining = "goalkicking"; }
                if (pTable.players[i].skillpreviousgainSetting == 22) { skilltraining = "finesse"; }
                // Code 23, injury, is the last physical code, so any physical setting other than
                // the six listed gives an empty cell.
                if (pTable.players[i].physicalpreviousgainSetting == 23) { phystraining = "injury"; }
                if (pTable.players[i].skillpreviousgainSetting == 24) { skilltraining = "offloads"; }
                // Code 26 is leadership. No branch handles 25, and any skill code above 26 also
                // leaves an empty string.
                if (pTable.players[i].skillpreviousgainSetting == 26) { skilltraining = "leadership"; }

                // Each player line must match the header column for column. Every F0 and F1 value
                // uses the current thread culture's decimal mark, and sep is ';' whenever that mark
                // is ',', so no number contains sep. Names and country are written unquoted, so a
                // value containing sep shifts every later cell of that line. Height is rounded to a
                // whole number (182.6 gives "183"); weights and attributes keep one decimal.
                dataLines[arrayIndex] = pTable.players[i].firstname + sep +
                        pTable.players[i].lastname + sep +
                        pTable.players[i].attributes.height.ToString("F0") + sep +
                        pTable.players[i].attributes.weight.ToString("F1") + sep +
                        pTable.players[i].attributesInit.weight.ToString("F1") + sep +
                        pTable.players[i].attributes.age + sep +
                        pTable.players[i].country + sep +
                        pTable.players[i].ovr.ToString("F1") + sep +
                        pTable.players[i].attributes.speed.ToString("F1") + sep +
                        pTable.players[i].attributes.acceleration.ToString("F1") + sep +
                        pTable.players[i].attributes.fitness.ToString("F1") + sep +
                        pTable.players[i].attributes.agility.ToString("F1") + sep +
                        pTable.players[i].attributes.strength.ToString("F1") + sep +
                        pTable.players[i].attributes.injury.ToString("F1") + sep +
                        pTable.players[i].attributes.awareness.ToString("F1") + sep +
                        pTable.players[i].attributes.discipline.ToString("F1") + sep +
                        pTable.players[i].attributes.tackling.ToString("F1") + sep +
                        pTable.players[i].attributes.elusiveness.ToString("F1") + sep +
                        pTable.players[i].attributes.fend.ToString("F1") + sep +
                        pTable.players[i].attributes.breaktackle.ToString("F1") + sep +
                        pTable.players[i].attributes.handling.ToString("F1") + sep +
                        pTable.players[i].attributes.highball.ToString("F1") + sep +
                        pTable.players[i].attributes.lineoutjumping.ToString("F1") + sep +
                        pTable.players[i].attributes.lineoutthrow.ToString("F1") + sep +
                        pTable.players[i].attributes.rucking.ToString("F1") + sep +
                        pTable.players[i].attributes.scrummaging.ToString("F1") + sep +
                        pTable.players[i].attributes.passing.ToString("F1") + sep +
                        pTable.players[i].attributes.kicking.ToString("F1") + sep +
                        pTable.players[i].attributes.goalkicking.ToString("F1") + sep +
                        pTable.players[i].attributes.finesse.ToString("F1") + sep +
                        pTable.players[i].attributes.offloads.ToString("F1") + sep +
                        pTable.players[i].attributes.leadership.ToString("F1") + sep +
                        pTable.players[i].attributesInit.speed.ToString("F1") + sep +
                        pTable.players[i].attributesInit.acceleration.ToString("F1") + sep +
                        pTable.players[i].attributesInit.fitness.ToString("F1") + sep +
                        pTable.players[i].attributesInit.agility.ToString("F1") + sep +
                        pTable.players[i].attributesInit.strength.ToString("F1") + sep +
                        pTable.players[i].attributesInit.injury.ToString("F1") + sep +
                        pTable.players[i].attributesInit.awareness.ToString("F1") + sep +
                        pTable.players[i].attributesInit.discipline.ToString("F1") + sep +
                        pTable.players[i].attributesInit.tackling.ToString("F1") + sep +
                        pTable.players[i].attributesInit.elusiveness.ToString("F1") + sep +
                        pTable.players[i].attributesInit.fend.ToString("F1") + sep +
                        pTable.players[i].attributesInit.breaktackle.ToString("F1") + sep +
                        pTable.players[i].attributesInit.handling.ToString("F1") + sep +
                        pTable.players[i].attributesInit.highball.ToString("F1") + sep +
                        pTable.players[i].attributesInit.lineoutjumping.ToString("F1") + sep +
                        pTable.players[i].attributesInit.lineoutthrow.ToString("F1") + sep +
                        pTable.players[i].attributesInit.rucking.ToString("F1") + sep +
                        pTable.players[i].attributesInit.scrummaging.ToString("F1") + sep +
                        pTable.players[i].attributesInit.passing.ToString("F1") + sep +
                        pTable.players[i].attributesInit.kicking.ToString("F1") + sep +
                        pTable.players[i].attributesInit.goalkicking.ToString("F1") + sep +
                        pTable.players[i].attributesInit.finesse.ToString("F1") + sep +
                        pTable.players[i].attributesInit.offloads.ToString("F1") + sep +
                        pTable.players[i].attributesInit.leadership.ToString("F1") + sep +
                        System.Convert.ToInt32(ovrToStarRating(pTable.players[i].spaceAttackOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f)).ToString() + sep +
                        System.Convert.ToInt32(ovrToStarRating(pTable.players[i].powerAttackOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f)).ToString() + sep +
                        System.Convert.ToInt32(ovrToStarRating(pTable.players[i].defenseOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f)).ToString() + sep +
                        System.Convert.ToInt32(ovrToStarRating(pTable.players[i].playmakerOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f)).ToString() + sep +
                        System.Convert.ToInt32(ovrToStarRating(pTable.players[i].superbootOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f)).ToString() + sep +
                        System.Convert.ToInt32(ovrToStarRating(pTable.players[i].ruckOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f)).ToString() + sep +
                        System.Convert.ToInt32(ovrToStarRating(pTable.players[i].scrumOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f)).ToString() + sep +
                        System.Convert.ToInt32(ovrToStarRating(pTable.players[i].lineoutOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f)).ToString() + sep +
                        (100f * pTable.players[i].uniqueTrainingFracPhysAtt).ToString("F1") + sep +
                        (100f * pTable.players[i].uniqueTrainingFracSkills).ToString("F1") + sep +
                        pTable.players[i].physicalpreviousgain.ToString("F1") + sep +
                        phystraining + sep +
                        pTable.players[i].skillpreviousgain.ToString("F1") + sep +
                        skilltraining;

                // Advancing after each line keeps player i in slot i + 1. For example, the third
                // player (i = 2) lands in slot 3.
                arrayIndex = arrayIndex + 1;

            }
        }

        // Writes everything in one call, replacing any existing file at that path and ending each
        // line with the platform newline. Encoding.UTF8 puts a byte-order mark before the first
        // line, so readers can detect the encoding. An error here, such as a missing directory or
        // a locked file, throws out of the method.
        System.IO.File.WriteAllLines(fileName + ".csv", dataLines, Encoding.UTF8);
    }
}

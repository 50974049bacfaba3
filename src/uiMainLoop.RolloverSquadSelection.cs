/*
 * Rebuilds the stored squad selection of each team returned by the teams query, skipping the
 * user's team unless ui.autoManageUserTeam is set. It runs as a Unity coroutine that yields
 * between teams. For each team it loads the full roster into ui.popupPlayerTable[0] and passes
 * every player through adjustPlayerDataForInjury. selectTeam then puts an ordered lineup into slot
 * 1, and selectCaptainID picks a captain from the first fifteen. Lineup IDs and the captain are
 * written back to squadselection in one transaction. Slots 0 and 1 are shared state that each team
 * overwrites, and ui.popupIteration is increased at the end when the caller asks for it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System;
using System.Text;
using Ionic;
using Ionic.Zip;
using Ionic.BZip2;
using Ionic.Crc;
using Ionic.Zlib;

public partial class uiMainLoop : MonoBehaviour {
    // Methods
    private IEnumerator COROUTINEupdateSelectedSquads(bool incpopUpIterOnCompletion, int userTeamID)
    {
        // excludeUserTeam starts true and is cleared only when ui.autoManageUserTeam is set. By
        // default the user's own team is left out of the update and its squadselection row is
        // never rewritten here. userTeamID is used only to build the excluding query.
        bool excludeUserTeam = true;
        if (this.ui.autoManageUserTeam)
        {
            excludeUserTeam = false;
        }
        string query = null;
        // Worked example: with userTeamID 7 and auto-manage off, the query is "SELECT teamid,
        // leagueID FROM teams WHERE teamid != 7;". The integer's ToString text goes straight into
        // the SQL.
        if (excludeUserTeam)
        {
            query = "SELECT teamid, leagueID FROM teams WHERE teamid != " + userTeamID.ToString() + ";";
        }
        else
        {
            // With auto-manage on, all team rows come back, including the user's, and the user's
            // squad is rebuilt like any other.
            query = "SELECT teamid, leagueID FROM teams;";
        }
        // BasicQueryReturnArrayList returns one inner ArrayList per result row, with cells in
        // SELECT column order. Every read below indexes those cells by position, so the column
        // order of each query and the index used for it must stay in step.
        System.Collections.ArrayList rows = new System.Collections.ArrayList();
        rows = this.ui.db.BasicQueryReturnArrayList(query);
        // teamsTable holds a copy of the team rows. Once copied, the outer loop reads teams only
        // from here, which lets the rows variable be reused for later queries.
        dataTable teamsTable = new dataTable();
        teamsTable.numrows = 0;
        System.Collections.ArrayList teamRow = null;
        // When no team rows come back, numrows stays 0 and no dataRow array is allocated. The
        // per-team loop is then skipped because it tests numrows, and the coroutine goes straight
        // to the completion step.
        if (rows.Count > 0)
        {
            // dataRow gets exactly one entry per returned team row, so indices 0 to numrows - 1
            // are all filled by the loop that follows.
            teamsTable.numrows = rows.Count;
            teamsTable.dataRow = new tableRow[teamsTable.numrows];
            for (int i = 0; i < teamsTable.numrows; i++)
            {
                teamRow = new System.Collections.ArrayList();
                teamRow = (System.Collections.ArrayList) rows[i];
                // Each team entry keeps two ints in SELECT order: intdata[0] is teamid and
                // intdata[1] is leagueID. Cells go through ToString and then Convert.ToInt32, so a
                // cell whose text is not a plain integer, for example "3.5", makes Convert throw
                // FormatException out of the coroutine.
                teamsTable.dataRow[i].intdata = new int[2];
                teamsTable.dataRow[i].intdata[0] = System.Convert.ToInt32(teamRow[0].ToString());
                teamsTable.dataRow[i].intdata[1] = System.Convert.ToInt32(teamRow[1].ToString());
            }
        }
        // First yield: Unity resumes the coroutine on a later frame, so reading the team list and
        // processing the first team happen on different frames.
        yield return null;
        if (teamsTable.numrows > 0)
        {
            // Each pass handles one team completely: roster load, injury adjustment, selection,
            // captain choice and database write. The yield at the end of the pass gives each team
            // a frame of its own.
            for (int i = 0; i < teamsTable.numrows; i++)
            {
                // The SELECT lists 274 columns that are read back by position. Columns 0-4 hold
                // identity and celebration, 5-33 current attributes, 34-62 their INIT
                // counterparts, 63-83 ratings, money and settings, and 84-101 appearance. Four
                // stat blocks of 42 columns follow (102-143 current season, 144-185 all seasons,
                // 186-227 international, 228-269 single game high), then 270-273 for training
                // fractions and injury. Adding or moving a column here shifts every later index.
                query = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, injurytype, injuryweeksremaining FROM players WHERE teamid = " + teamsTable.dataRow[i].intdata[0].ToString() + ";";
                // rows is reused for the player query and replaces the team list. That list was
                // already copied into teamsTable, which is all the outer loop reads.
                rows = new System.Collections.ArrayList();
                rows = this.ui.db.BasicQueryReturnArrayList(query);
                // index is fixed at 0, so each team's roster is loaded into slot 0 of
                // ui.popupPlayerTable and replaces the previous team's roster. Slot 1 later
                // receives the lineup chosen from it.
                int index = 0;
                // The array is sized before the row check, so a team with no players ends up with
                // numPlayers 0 and an empty array rather than the previous team's players.
                // Selection and the database write are then skipped for that team.
                this.ui.popupPlayerTable[index].numPlayers = rows.Count;
                this.ui.popupPlayerTable[index].players = new playerData[this.ui.popupPlayerTable[index].numPlayers];
                System.Collections.ArrayList thisrow = null;
                if (rows.Count > 0)
                {
                    this.ui.popupPlayerTable[index].numPlayers = rows.Count;
                    this.ui.popupPlayerTable[index].players = new playerData[this.ui.popupPlayerTable[index].numPlayers];
                    // One playerData entry is filled per returned row, in the order the query
                    // yields them. No ORDER BY is given, so selectTeam receives the players in
                    // that order.
                    for (int j = 0; j < this.ui.popupPlayerTable[index].numPlayers; j++)
                    {
                        thisrow = new System.Collections.ArrayList();
                        thisrow = (System.Collections.ArrayList) rows[j];
                        // Column 1 (teamid) is stored as leagueTeamID. Because the query filters
                        // on this team's ID, every loaded player carries the same value here, and
                        // it later drives the city and name lookup.
                        this.ui.popupPlayerTable[index].players[j].ID = System.Convert.ToInt32(thisrow[0].ToString());
                        this.ui.popupPlayerTable[index].players[j].leagueTeamID = System.Convert.ToInt32(thisrow[1].ToString());
                        this.ui.popupPlayerTable[index].players[j].firstname = thisrow[2].ToString();
                        this.ui.popupPlayerTable[index].players[j].lastname = thisrow[3].ToString();
                        this.ui.popupPlayerTable[index].players[j].trycelebration = System.Convert.ToInt32(thisrow[4].ToString());
                        // age is parsed as an integer and the remaining attributes as floats.
                        // Convert.ToSingle(string) parses with the current culture's number
                        // format.
                        this.ui.popupPlayerTable[index].players[j].attributes.age = System.Convert.ToInt32(thisrow[5].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.height = System.Convert.ToSingle(thisrow[6].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.weight = System.Convert.ToSingle(thisrow[7].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.speed = System.Convert.ToSingle(thisrow[8].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.acceleration = System.Convert.ToSingle(thisrow[9].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.awareness = System.Convert.ToSingle(thisrow[10].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.discipline = System.Convert.ToSingle(thisrow[11].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.fitness = System.Convert.ToSingle(thisrow[12].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.tackling = System.Convert.ToSingle(thisrow[13].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.agility = System.Convert.ToSingle(thisrow[14].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.elusiveness = System.Convert.ToSingle(thisrow[15].ToString());
                        // The indices switch between decimal and hex literals but form one running
                        // sequence. For example, 0x10 is 16 for fend, 0x13 is 19 for handling, and
                        // 20 follows for highball.
                        this.ui.popupPlayerTable[index].players[j].attributes.fend = System.Convert.ToSingle(thisrow[0x10].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.breaktackle = System.Convert.ToSingle(thisrow[0x11].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.strength = System.Convert.ToSingle(thisrow[0x12].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.handling = System.Convert.ToSingle(thisrow[0x13].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.highball = System.Convert.ToSingle(thisrow[20].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.lineoutjumping = System.Convert.ToSingle(thisrow[0x15].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.lineoutthrow = System.Convert.ToSingle(thisrow[0x16].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.rucking = System.Convert.ToSingle(thisrow[0x17].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.scrummaging = System.Convert.ToSingle(thisrow[0x18].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.form = System.Convert.ToSingle(thisrow[0x19].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.passing = System.Convert.ToSingle(thisrow[0x1a].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.kicking = System.Convert.ToSingle(thisrow[0x1b].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.goalkicking = System.Convert.ToSingle(thisrow[0x1c].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.finesse = System.Convert.ToSingle(thisrow[0x1d].ToString());
                        // Column 30 is the injury attribute. It is separate from injurytype and
                        // injuryweeksremaining, which sit at 272 and 273 near the end of the row.
                        this.ui.popupPlayerTable[index].players[j].attributes.injury = System.Convert.ToSingle(thisrow[30].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.offloads = System.Convert.ToSingle(thisrow[0x1f].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.bodyfat = System.Convert.ToSingle(thisrow[0x20].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributes.leadership = System.Convert.ToSingle(thisrow[0x21].ToString());
                        // attributesInit mirrors attributes in the same field order, from column
                        // 34 (0x22) to 62 (0x3e). Each INIT column sits exactly 29 columns after
                        // its current counterpart: age at 5 and 34, leadership at 33 and 62.
                        this.ui.popupPlayerTable[index].players[j].attributesInit.age = System.Convert.ToInt32(thisrow[0x22].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.height = System.Convert.ToSingle(thisrow[0x23].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.weight = System.Convert.ToSingle(thisrow[0x24].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.speed = System.Convert.ToSingle(thisrow[0x25].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.acceleration = System.Convert.ToSingle(thisrow[0x26].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.awareness = System.Convert.ToSingle(thisrow[0x27].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.discipline = System.Convert.ToSingle(thisrow[0x28].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.fitness = System.Convert.ToSingle(thisrow[0x29].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.tackling = System.Convert.ToSingle(thisrow[0x2a].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.agility = System.Convert.ToSingle(thisrow[0x2b].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.elusiveness = System.Convert.ToSingle(thisrow[0x2c].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.fend = System.Convert.ToSingle(thisrow[0x2d].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.breaktackle = System.Convert.ToSingle(thisrow[0x2e].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.strength = System.Convert.ToSingle(thisrow[0x2f].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.handling = System.Convert.ToSingle(thisrow[0x30].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.highball = System.Convert.ToSingle(thisrow[0x31].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.lineoutjumping = System.Convert.ToSingle(thisrow[50].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.lineoutthrow = System.Convert.ToSingle(thisrow[0x33].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.rucking = System.Convert.ToSingle(thisrow[0x34].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.scrummaging = System.Convert.ToSingle(thisrow[0x35].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.form = System.Convert.ToSingle(thisrow[0x36].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.passing = System.Convert.ToSingle(thisrow[0x37].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.kicking = System.Convert.ToSingle(thisrow[0x38].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.goalkicking = System.Convert.ToSingle(thisrow[0x39].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.finesse = System.Convert.ToSingle(thisrow[0x3a].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.injury = System.Convert.ToSingle(thisrow[0x3b].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.offloads = System.Convert.ToSingle(thisrow[0x3c].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.bodyfat = System.Convert.ToSingle(thisrow[0x3d].ToString());
                        this.ui.popupPlayerTable[index].players[j].attributesInit.leadership = System.Convert.ToSingle(thisrow[0x3e].ToString());
                        // Columns 63 to 83 carry the overall and role ratings, value, country,
                        // retirement age, preferred position, contract and training settings, pay
                        // and transfer listing.
                        this.ui.popupPlayerTable[index].players[j].ovr = System.Convert.ToSingle(thisrow[0x3f].ToString());
                        this.ui.popupPlayerTable[index].players[j].emv = System.Convert.ToSingle(thisrow[0x40].ToString());
                        // country is the only text field in this range and is copied as the cell's
                        // string with no conversion.
                        this.ui.popupPlayerTable[index].players[j].country = thisrow[0x41].ToString();
                        this.ui.popupPlayerTable[index].players[j].reitrementAge = System.Convert.ToInt32(thisrow[0x42].ToString());
                        this.ui.popupPlayerTable[index].players[j].prefposID = System.Convert.ToInt32(thisrow[0x43].ToString());
                        this.ui.popupPlayerTable[index].players[j].contractrenewsetting = System.Convert.ToInt32(thisrow[0x44].ToString());
                        this.ui.popupPlayerTable[index].players[j].contractweeksremaining = System.Convert.ToInt32(thisrow[0x45].ToString());
                        this.ui.popupPlayerTable[index].players[j].physicaltrainingsetting = System.Convert.ToInt32(thisrow[70].ToString());
                        this.ui.popupPlayerTable[index].players[j].skilltrainingsetting = System.Convert.ToInt32(thisrow[0x47].ToString());
                        this.ui.popupPlayerTable[index].players[j].focustrainingsetting = System.Convert.ToInt32(thisrow[0x48].ToString());
                        this.ui.popupPlayerTable[index].players[j].weighttrainingsetting = System.Convert.ToInt32(thisrow[0x49].ToString());
                        this.ui.popupPlayerTable[index].players[j].weeklypay = System.Convert.ToSingle(thisrow[0x4a].ToString());
                        // listedfortransfer is read as an integer, not a bool, so whatever
                        // whole-number value the table holds is kept as it is.
                        this.ui.popupPlayerTable[index].players[j].listedfortransfer = System.Convert.ToInt32(thisrow[0x4b].ToString());
                        this.ui.popupPlayerTable[index].players[j].spaceAttackOVR = System.Convert.ToSingle(thisrow[0x4c].ToString());
                        this.ui.popupPlayerTable[index].players[j].powerAttackOVR = System.Convert.ToSingle(thisrow[0x4d].ToString());
                        this.ui.popupPlayerTable[index].players[j].defenseOVR = System.Convert.ToSingle(thisrow[0x4e].ToString());
                        this.ui.popupPlayerTable[index].players[j].playmakerOVR = System.Convert.ToSingle(thisrow[0x4f].ToString());
                        this.ui.popupPlayerTable[index].players[j].superbootOVR = System.Convert.ToSingle(thisrow[80].ToString());
                        this.ui.popupPlayerTable[index].players[j].ruckOVR = System.Convert.ToSingle(thisrow[0x51].ToString());
                        this.ui.popupPlayerTable[index].players[j].scrumOVR = System.Convert.ToSingle(thisrow[0x52].ToString());
                        this.ui.popupPlayerTable[index].players[j].lineoutOVR = System.Convert.ToSingle(thisrow[0x53].ToString());
                        // Appearance values from 84 to 101 are integers, except lipsPosVert,
                        // eyesPosVert and nosePosVert (88, 92 and 95), which are read as floats.
                        this.ui.popupPlayerTable[index].players[j].appearance.skinColor = System.Convert.ToInt32(thisrow[0x54].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.baseNum = System.Convert.ToInt32(thisrow[0x55].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.face = System.Convert.ToInt32(thisrow[0x56].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.lips = System.Convert.ToInt32(thisrow[0x57].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.lipsPosVert = System.Convert.ToSingle(thisrow[0x58].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.ears = System.Convert.ToInt32(thisrow[0x59].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.eyeColor = System.Convert.ToInt32(thisrow[0x5a].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.eyes = System.Convert.ToInt32(thisrow[0x5b].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.eyesPosVert = System.Convert.ToSingle(thisrow[0x5c].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.eyebrows = System.Convert.ToInt32(thisrow[0x5d].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.nose = System.Convert.ToInt32(thisrow[0x5e].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.nosePosVert = System.Convert.ToSingle(thisrow[0x5f].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.hasHair = System.Convert.ToInt32(thisrow[0x60].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.hairColor = System.Convert.ToInt32(thisrow[0x61].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.hair = System.Convert.ToInt32(thisrow[0x62].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.wrinkles = System.Convert.ToInt32(thisrow[0x63].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.stubble = System.Convert.ToInt32(thisrow[100].ToString());
                        this.ui.popupPlayerTable[index].players[j].appearance.beard = System.Convert.ToInt32(thisrow[0x65].ToString());
                        // The four stat blocks are filled in the same field order. Counts use
                        // Convert.ToUInt16, which accepts only 0 to 65535 and throws
                        // OverflowException outside that range, for example on a negative stored
                        // value. RM is read as Int32 and PR as a float, so those two are not bound
                        // by that range.
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.P = System.Convert.ToUInt16(thisrow[0x66].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.MIN = System.Convert.ToUInt16(thisrow[0x67].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.CR = System.Convert.ToUInt16(thisrow[0x68].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.RM = System.Convert.ToInt32(thisrow[0x69].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.DB = System.Convert.ToUInt16(thisrow[0x6a].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.T = System.Convert.ToUInt16(thisrow[0x6b].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.TM = System.Convert.ToUInt16(thisrow[0x6c].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.TA = System.Convert.ToUInt16(thisrow[0x6d].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.PO = System.Convert.ToUInt16(thisrow[110].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.PT = System.Convert.ToUInt16(thisrow[0x6f].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.IT = System.Convert.ToUInt16(thisrow[0x70].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.FP = System.Convert.ToUInt16(thisrow[0x71].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.O = System.Convert.ToUInt16(thisrow[0x72].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.RJ = System.Convert.ToUInt16(thisrow[0x73].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.RJQ = System.Convert.ToUInt16(thisrow[0x74].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.TF = System.Convert.ToUInt16(thisrow[0x75].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.TC = System.Convert.ToUInt16(thisrow[0x76].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.PF = System.Convert.ToUInt16(thisrow[0x77].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.PC = System.Convert.ToUInt16(thisrow[120].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.HE = System.Convert.ToUInt16(thisrow[0x79].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.CS = System.Convert.ToUInt16(thisrow[0x7a].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.CA = System.Convert.ToUInt16(thisrow[0x7b].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.PS = System.Convert.ToUInt16(thisrow[0x7c].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.PA = System.Convert.ToUInt16(thisrow[0x7d].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.DG = System.Convert.ToUInt16(thisrow[0x7e].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.TR = System.Convert.ToUInt16(thisrow[0x7f].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.A = System.Convert.ToUInt16(thisrow[0x80].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.PTS = System.Convert.ToUInt16(thisrow[0x81].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.LJA = System.Convert.ToUInt16(thisrow[130].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.LJD = System.Convert.ToUInt16(thisrow[0x83].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.LTA = System.Convert.ToUInt16(thisrow[0x84].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.LTD = System.Convert.ToUInt16(thisrow[0x85].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.LCA = System.Convert.ToUInt16(thisrow[0x86].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.LCD = System.Convert.ToUInt16(thisrow[0x87].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.LHA = System.Convert.ToUInt16(thisrow[0x88].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.LHD = System.Convert.ToUInt16(thisrow[0x89].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.LTO = System.Convert.ToUInt16(thisrow[0x8a].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.LT = System.Convert.ToUInt16(thisrow[0x8b].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.NS = System.Convert.ToUInt16(thisrow[140].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.SPA = System.Convert.ToUInt16(thisrow[0x8d].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.SPD = System.Convert.ToUInt16(thisrow[0x8e].ToString());
                        // PR closes each block and is its only float. In the current season block
                        // it sits at column 143 (0x8f), the last of the 42.
                        this.ui.popupPlayerTable[index].players[j].statsCurrSeason.PR = System.Convert.ToSingle(thisrow[0x8f].ToString());
                        // statsAllSeasons repeats the current-season layout 42 columns later: P at
                        // 144 (0x90) against 102, and PR at 185 (0xb9) against 143.
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.P = System.Convert.ToUInt16(thisrow[0x90].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.MIN = System.Convert.ToUInt16(thisrow[0x91].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.CR = System.Convert.ToUInt16(thisrow[0x92].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.RM = System.Convert.ToInt32(thisrow[0x93].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.DB = System.Convert.ToUInt16(thisrow[0x94].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.T = System.Convert.ToUInt16(thisrow[0x95].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.TM = System.Convert.ToUInt16(thisrow[150].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.TA = System.Convert.ToUInt16(thisrow[0x97].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.PO = System.Convert.ToUInt16(thisrow[0x98].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.PT = System.Convert.ToUInt16(thisrow[0x99].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.IT = System.Convert.ToUInt16(thisrow[0x9a].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.FP = System.Convert.ToUInt16(thisrow[0x9b].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.O = System.Convert.ToUInt16(thisrow[0x9c].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.RJ = System.Convert.ToUInt16(thisrow[0x9d].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.RJQ = System.Convert.ToUInt16(thisrow[0x9e].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.TF = System.Convert.ToUInt16(thisrow[0x9f].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.TC = System.Convert.ToUInt16(thisrow[0xa0].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.PF = System.Convert.ToUInt16(thisrow[0xa1].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.PC = System.Convert.ToUInt16(thisrow[0xa2].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.HE = System.Convert.ToUInt16(thisrow[0xa3].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.CS = System.Convert.ToUInt16(thisrow[0xa4].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.CA = System.Convert.ToUInt16(thisrow[0xa5].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.PS = System.Convert.ToUInt16(thisrow[0xa6].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.PA = System.Convert.ToUInt16(thisrow[0xa7].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.DG = System.Convert.ToUInt16(thisrow[0xa8].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.TR = System.Convert.ToUInt16(thisrow[0xa9].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.A = System.Convert.ToUInt16(thisrow[170].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.PTS = System.Convert.ToUInt16(thisrow[0xab].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.LJA = System.Convert.ToUInt16(thisrow[0xac].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.LJD = System.Convert.ToUInt16(thisrow[0xad].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.LTA = System.Convert.ToUInt16(thisrow[0xae].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.LTD = System.Convert.ToUInt16(thisrow[0xaf].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.LCA = System.Convert.ToUInt16(thisrow[0xb0].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.LCD = System.Convert.ToUInt16(thisrow[0xb1].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.LHA = System.Convert.ToUInt16(thisrow[0xb2].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.LHD = System.Convert.ToUInt16(thisrow[0xb3].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.LTO = System.Convert.ToUInt16(thisrow[180].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.LT = System.Convert.ToUInt16(thisrow[0xb5].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.NS = System.Convert.ToUInt16(thisrow[0xb6].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.SPA = System.Convert.ToUInt16(thisrow[0xb7].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.SPD = System.Convert.ToUInt16(thisrow[0xb8].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsAllSeasons.PR = System.Convert.ToSingle(thisrow[0xb9].ToString());
                        // statsInternational starts at 186 (0xba), again 42 columns after the
                        // previous block, and ends with PR at 227 (0xe3).
                        this.ui.popupPlayerTable[index].players[j].statsInternational.P = System.Convert.ToUInt16(thisrow[0xba].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.MIN = System.Convert.ToUInt16(thisrow[0xbb].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.CR = System.Convert.ToUInt16(thisrow[0xbc].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.RM = System.Convert.ToInt32(thisrow[0xbd].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.DB = System.Convert.ToUInt16(thisrow[0xbe].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.T = System.Convert.ToUInt16(thisrow[0xbf].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.TM = System.Convert.ToUInt16(thisrow[0xc0].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.TA = System.Convert.ToUInt16(thisrow[0xc1].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.PO = System.Convert.ToUInt16(thisrow[0xc2].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.PT = System.Convert.ToUInt16(thisrow[0xc3].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.IT = System.Convert.ToUInt16(thisrow[0xc4].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.FP = System.Convert.ToUInt16(thisrow[0xc5].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.O = System.Convert.ToUInt16(thisrow[0xc6].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.RJ = System.Convert.ToUInt16(thisrow[0xc7].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.RJQ = System.Convert.ToUInt16(thisrow[200].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.TF = System.Convert.ToUInt16(thisrow[0xc9].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.TC = System.Convert.ToUInt16(thisrow[0xca].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.PF = System.Convert.ToUInt16(thisrow[0xcb].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.PC = System.Convert.ToUInt16(thisrow[0xcc].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.HE = System.Convert.ToUInt16(thisrow[0xcd].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.CS = System.Convert.ToUInt16(thisrow[0xce].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.CA = System.Convert.ToUInt16(thisrow[0xcf].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.PS = System.Convert.ToUInt16(thisrow[0xd0].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.PA = System.Convert.ToUInt16(thisrow[0xd1].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.DG = System.Convert.ToUInt16(thisrow[0xd2].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.TR = System.Convert.ToUInt16(thisrow[0xd3].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.A = System.Convert.ToUInt16(thisrow[0xd4].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.PTS = System.Convert.ToUInt16(thisrow[0xd5].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.LJA = System.Convert.ToUInt16(thisrow[0xd6].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.LJD = System.Convert.ToUInt16(thisrow[0xd7].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.LTA = System.Convert.ToUInt16(thisrow[0xd8].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.LTD = System.Convert.ToUInt16(thisrow[0xd9].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.LCA = System.Convert.ToUInt16(thisrow[0xda].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.LCD = System.Convert.ToUInt16(thisrow[0xdb].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.LHA = System.Convert.ToUInt16(thisrow[220].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.LHD = System.Convert.ToUInt16(thisrow[0xdd].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.LTO = System.Convert.ToUInt16(thisrow[0xde].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.LT = System.Convert.ToUInt16(thisrow[0xdf].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.NS = System.Convert.ToUInt16(thisrow[0xe0].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.SPA = System.Convert.ToUInt16(thisrow[0xe1].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.SPD = System.Convert.ToUInt16(thisrow[0xe2].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsInternational.PR = System.Convert.ToSingle(thisrow[0xe3].ToString());
                        // statsSingleGameHigh covers columns 228 (0xe4) to 269 (0x10d). The four
                        // columns after it, 270 to 273, hold the training fractions and injury
                        // fields.
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.P = System.Convert.ToUInt16(thisrow[0xe4].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.MIN = System.Convert.ToUInt16(thisrow[0xe5].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.CR = System.Convert.ToUInt16(thisrow[0xe6].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.RM = System.Convert.ToInt32(thisrow[0xe7].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.DB = System.Convert.ToUInt16(thisrow[0xe8].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.T = System.Convert.ToUInt16(thisrow[0xe9].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.TM = System.Convert.ToUInt16(thisrow[0xea].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.TA = System.Convert.ToUInt16(thisrow[0xeb].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.PO = System.Convert.ToUInt16(thisrow[0xec].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.PT = System.Convert.ToUInt16(thisrow[0xed].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.IT = System.Convert.ToUInt16(thisrow[0xee].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.FP = System.Convert.ToUInt16(thisrow[0xef].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.O = System.Convert.ToUInt16(thisrow[240].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.RJ = System.Convert.ToUInt16(thisrow[0xf1].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.RJQ = System.Convert.ToUInt16(thisrow[0xf2].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.TF = System.Convert.ToUInt16(thisrow[0xf3].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.TC = System.Convert.ToUInt16(thisrow[0xf4].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.PF = System.Convert.ToUInt16(thisrow[0xf5].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.PC = System.Convert.ToUInt16(thisrow[0xf6].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.HE = System.Convert.ToUInt16(thisrow[0xf7].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.CS = System.Convert.ToUInt16(thisrow[0xf8].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.CA = System.Convert.ToUInt16(thisrow[0xf9].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.PS = System.Convert.ToUInt16(thisrow[250].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.PA = System.Convert.ToUInt16(thisrow[0xfb].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.DG = System.Convert.ToUInt16(thisrow[0xfc].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.TR = System.Convert.ToUInt16(thisrow[0xfd].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.A = System.Convert.ToUInt16(thisrow[0xfe].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.PTS = System.Convert.ToUInt16(thisrow[0xff].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.LJA = System.Convert.ToUInt16(thisrow[0x100].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.LJD = System.Convert.ToUInt16(thisrow[0x101].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.LTA = System.Convert.ToUInt16(thisrow[0x102].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.LTD = System.Convert.ToUInt16(thisrow[0x103].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.LCA = System.Convert.ToUInt16(thisrow[260].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.LCD = System.Convert.ToUInt16(thisrow[0x105].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.LHA = System.Convert.ToUInt16(thisrow[0x106].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.LHD = System.Convert.ToUInt16(thisrow[0x107].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.LTO = System.Convert.ToUInt16(thisrow[0x108].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.LT = System.Convert.ToUInt16(thisrow[0x109].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.NS = System.Convert.ToUInt16(thisrow[0x10a].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.SPA = System.Convert.ToUInt16(thisrow[0x10b].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.SPD = System.Convert.ToUInt16(thisrow[0x10c].ToString());
                        this.ui.popupPlayerTable[index].players[j].statsSingleGameHigh.PR = System.Convert.ToSingle(thisrow[0x10d].ToString());
                        // Both training fractions and injuryweeksremaining are read as floats, so
                        // fractional stored values are kept rather than truncated.
                        this.ui.popupPlayerTable[index].players[j].uniqueTrainingFracPhysAtt = System.Convert.ToSingle(thisrow[270].ToString());
                        this.ui.popupPlayerTable[index].players[j].uniqueTrainingFracSkills = System.Convert.ToSingle(thisrow[0x10f].ToString());
                        // injurytype, from column 272, is passed later to
                        // adjustPlayerDataForInjury alongside the player itself.
                        this.ui.popupPlayerTable[index].players[j].injurytype = System.Convert.ToInt32(thisrow[0x110].ToString());
                        this.ui.popupPlayerTable[index].players[j].injuryweeksremaining = System.Convert.ToSingle(thisrow[0x111].ToString());
                        // tempintarray1 and tempintarray2 get fresh five-element arrays for each
                        // loaded player, and the loops write 0 into every slot. No scratch values
                        // from a player loaded for an earlier team carry over into this entry.
                        this.ui.popupPlayerTable[index].players[j].tempintarray1 = new int[5];
                        for (int k = 0; k < this.ui.popupPlayerTable[index].players[j].tempintarray1.Length; k++)
                        {
                            this.ui.popupPlayerTable[index].players[j].tempintarray1[k] = 0;
                        }
                        this.ui.popupPlayerTable[index].players[j].tempintarray2 = new int[5];
                        for (int k = 0; k < this.ui.popupPlayerTable[index].players[j].tempintarray2.Length; k++)
                        {
                            this.ui.popupPlayerTable[index].players[j].tempintarray2[k] = 0;
                        }
                        // City and name start as empty strings. A player whose leagueTeamID is 0
                        // or negative, or whose team row is not found, still ends up with non-null
                        // strings.
                        this.ui.popupPlayerTable[index].players[j].leagueteamcity = string.Empty;
                        this.ui.popupPlayerTable[index].players[j].leagueteamname = string.Empty;
                        // A separate teams query runs for each player with a positive
                        // leagueTeamID. All players here share the team being processed, so each
                        // one is given the same city and name.
                        if (this.ui.popupPlayerTable[index].players[j].leagueTeamID > 0)
                        {
                            query = "SELECT teamcity, teamname FROM teams WHERE teamid = " + this.ui.popupPlayerTable[index].players[j].leagueTeamID.ToString() + ";";
                            System.Collections.ArrayList result = new System.Collections.ArrayList();
                            result = this.ui.db.BasicQueryReturnArrayList(query);
                            if (result.Count > 0)
                            {
                                System.Collections.ArrayList cityRow = new System.Collections.ArrayList();
                                // Only the first result row is used: cell 0 is teamcity and cell 1
                                // is teamname, matching the SELECT order.
                                cityRow = (System.Collections.ArrayList) result[0];
                                this.ui.popupPlayerTable[index].players[j].leagueteamcity = cityRow[0].ToString();
                                this.ui.popupPlayerTable[index].players[j].leagueteamname = cityRow[1].ToString();
                            }
                        }
                    }
                    // increasedInjuryHarshness is worked out once per team and applied to all of
                    // that team's players. It becomes true when the team's league (intdata[1]) has
                    // at least one matchschedule row with matchtype 0 and played 0.
                    bool increasedInjuryHarshness = false;
                    query = "SELECT " + " matchID " + "FROM " + "matchschedule " + "WHERE " + "leagueID = " + teamsTable.dataRow[i].intdata[1].ToString() + " AND " + "matchtype = 0 AND " + "played = 0;";
                    // rows is reused again for the schedule query. Only its Count is looked at,
                    // not the matchID values.
                    rows = new System.Collections.ArrayList();
                    rows = this.ui.db.BasicQueryReturnArrayList(query);
                    if (rows.Count > 0)
                    {
                        increasedInjuryHarshness = true;
                    }
                    // Each player in slot 0 is passed by ref, so any change
                    // adjustPlayerDataForInjury makes lands in the array element itself. This loop
                    // runs before selectTeam, so selection sees the adjusted data.
                    for (int j = 0; j < this.ui.popupPlayerTable[0].numPlayers; j++)
                    {
                        this.adjustPlayerDataForInjury(ref this.ui.popupPlayerTable[0].players[j], this.ui.popupPlayerTable[0].players[j].injurytype, increasedInjuryHarshness);
                    }
                    // selectTeam's result goes into slot 1. The loops below read it by position:
                    // the first 15 entries are the named positions and entries 16 to 22 are
                    // reserves. Its numPlayers is taken as the lineup length.
                    this.ui.popupPlayerTable[1] = this.selectTeam(this.ui.popupPlayerTable[0], false, true);
                    // captainCandidates copies the first 15 entries of the selected lineup into a
                    // new table of exactly 15. selectCaptainID therefore considers only the prop1
                    // to fullback positions, never the reserves.
                    playerTable captainCandidates = new playerTable();
                    captainCandidates.numPlayers = 15;
                    captainCandidates.players = new playerData[captainCandidates.numPlayers];
                    for (int j = 0; j < captainCandidates.numPlayers; j++)
                    {
                        captainCandidates.players[j] = this.ui.popupPlayerTable[1].players[j];
                    }
                    // A captID of 0 means no captain. The captainID assignment is then left out of
                    // the UPDATE, so the stored captain column is not touched.
                    int captID = 0;
                    captID = this.selectCaptainID(captainCandidates);
                    // All statements for this team go into one string wrapped in BEGIN TRANSACTION
                    // and COMMIT. They are sent as a single batch and the squadselection changes
                    // are committed together.
                    System.Text.StringBuilder builder = new System.Text.StringBuilder();
                    builder.Append("BEGIN TRANSACTION;");
                    string setString = string.Empty;
                    if (captID != 0)
                    {
                        // The captain clause ends with a comma and a space so the first position
                        // assignment can follow it directly. That is why the separator step below
                        // skips j equal to 0.
                        setString = "captainID = " + captID.ToString() + ", ";
                    }
                    for (int j = 0; j < this.ui.popupPlayerTable[1].numPlayers; j++)
                    {
                        string fieldName = string.Empty;
                        // The switch maps lineup position j + 1 to a squadselection column: 1 to
                        // 15 are the named positions and 16 to 22 (0x10 to 0x16) are res1ID to
                        // res7ID. For example, j 0 gives prop1ID, j 8 gives halfbackID and j 15
                        // gives res1ID. Any entry past the 22nd leaves fieldName empty and is not
                        // written.
                        switch ((j + 1))
                        {
                            case 1:
                                fieldName = "prop1ID";
                                break;

                            case 2:
                                fieldName = "hookerID";
                                break;

                            case 3:
                                fieldName = "prop3ID";
                                break;

                            case 4:
                                fieldName = "lock4ID";
                                break;

                            case 5:
                                fieldName = "lock5ID";
                                break;

                            case 6:
                                fieldName = "loose6ID";
                                break;

                            case 7:
                                fieldName = "loose7ID";
                                break;

                            case 8:
                                fieldName = "loose8ID";
                                break;

                            case 9:
                                fieldName = "halfbackID";
                                break;

                            case 10:
                                fieldName = "flayhalfID";
                                break;

                            case 11:
                                fieldName = "wing11ID";
                                break;

                            case 12:
                                fieldName = "insidecenterID";
                                break;

                            case 13:
                                fieldName = "outsidecenterID";
                                break;

                            case 14:
                                fieldName = "wing14ID";
                                break;

                            case 15:
                                fieldName = "fullbackID";
                                break;

                            case 0x10:
                                fieldName = "res1ID";
                                break;

                            case 0x11:
                                fieldName = "res2ID";
                                break;

                            case 0x12:
                                fieldName = "res3ID";
                                break;

                            case 0x13:
                                fieldName = "res4ID";
                                break;

                            case 20:
                                fieldName = "res5ID";
                                break;

                            case 0x15:
                                fieldName = "res6ID";
                                break;

                            case 0x16:
                                fieldName = "res7ID";
                                break;
                        }
                        if (fieldName != string.Empty)
                        {
                            // A separator goes before every assignment except the first. With
                            // captID 123 and lineup IDs 11 and 12, the clause reads "captainID =
                            // 123, prop1ID = 11, hookerID = 12". Without a captain it starts at
                            // "prop1ID = 11".
                            if (j != 0)
                            {
                                setString = setString + ", ";
                            }
                            setString = setString + fieldName + " = " + this.ui.popupPlayerTable[1].players[j].ID.ToString();
                        }
                    }
                    // The UPDATE is appended only when at least one assignment exists. An empty
                    // lineup with no captain sends just "BEGIN TRANSACTION;COMMIT;" with nothing
                    // between.
                    if (setString != string.Empty)
                    {
                        builder.Append("UPDATE squadselection ");
                        builder.Append("SET ");
                        builder.Append(setString);
                        builder.Append(" ");
                        builder.Append("WHERE teamid = ");
                        // The WHERE clause uses intdata[0], the team ID read at the start. Only
                        // squadselection rows with this team's teamid are changed.
                        builder.Append(teamsTable.dataRow[i].intdata[0]);
                        builder.Append(";");
                    }
                    // COMMIT is appended whether or not an UPDATE was added, so the transaction
                    // opened at the start of the batch is closed within the same string.
                    builder.Append("COMMIT;");
                    // The write goes through a new dbAccess opened on ui.currGamePath + "GameDB",
                    // not through the ui.db used for the reads. It is closed right after the batch
                    // runs, the reference is dropped, and System.GC.Collect forces a collection
                    // before the next team.
                    dbAccess access = new dbAccess();
                    access.OpenDB(this.ui.currGamePath + "GameDB");
                    access.BasicQueryNoReturn(builder.ToString());
                    access.CloseDB();
                    access = null;
                    System.GC.Collect();
                }
                // This yield runs once per team, whether or not the team had players. Loading,
                // selection and writes for many teams are spread over that many frames instead of
                // all landing in one.
                yield return null;
            }
        }
        // popupIteration is increased only after the team loop has finished and only when the
        // caller passed true. Code watching that counter sees the change once all squad selections
        // for this run have been written.
        if (incpopUpIterOnCompletion)
        {
            this.ui.popupIteration++;
        }
        // A last yield ends the coroutine one frame after the counter step.
        yield return null;
    }

}

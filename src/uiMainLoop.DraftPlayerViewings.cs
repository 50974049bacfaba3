/*
 * Loads every prospect whose teamid is -1 in random order, clears draftplayerviewings, and then,
 * team by team, samples prospects and inserts one scouting row for each one sampled. A row holds
 * eight test results and the two highest of eight position strengths, each strength with a random
 * blurb. The tests come from weighted blends of speed, acceleration, agility, strength and
 * fitness, bent by weight and height penalties, and the strengths are ranked after noise is added.
 * Only local tables carry data between steps. ui.db is used throughout,
 * ui.playerStars1StarOvrValue and ui.playerStars5StarOvrValue set the star tiers, and
 * ui.popupIteration is raised at the end. Database calls run synchronously, so one frame carries
 * one team's whole prospect loop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour
{
    /// <summary>
    /// Coroutine that rebuilds the draftplayerviewings table. Each team gets scouting reports on
    /// some draft prospects, picked with odds set by its scouting_level. It yields between steps
    /// and after each team, so the work is spread across frames.
    /// </summary>
    private IEnumerator COROUTINEgenerateDraftPlayerViewings(bool incpopUpIterOnCompletion)
    {
        //find draft listed players
        string query = @"SELECT playerid, teamid, firstname, surname, trycelebration,
				age, height, weight, speed, acceleration, awareness, discipline,
				fitness,tackling, agility, elusiveness, fend, breaktackle, strength,
				handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging,
				form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat,
				leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT,
				awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT,
				elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,
				highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT,
				formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT,
				offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting,
				contractweeksremaining, physicaltrainingsetting, skilltrainingsetting,
				focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR,
				defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR
				FROM players WHERE teamid = -1 ORDER BY RANDOM();";
        // The SELECT's column order fixes the positions read below, so indices 0..83 must stay in
        // step with it. ORDER BY RANDOM() shuffles the prospects on every run.
        ArrayList result = new ArrayList();
        // Returns one ArrayList per row, holding that row's column values. The empty list created
        // just above is replaced.
        result = ui.db.BasicQueryReturnArrayList(query);

        playerTable draftListedPlayers;
        // default zeroes every field and leaves players null.
        draftListedPlayers = default(playerTable);
        // With no rows, numPlayers stays 0 and players is never allocated. Later steps check
        // numPlayers before touching the array.
        draftListedPlayers.numPlayers = 0;
        ArrayList thisrow;
        if (result.Count > 0)
        {
            draftListedPlayers.numPlayers = result.Count;
            // Elements are filled field by field, in place, with row i of the shuffled result
            // going to element i.
            draftListedPlayers.players = new playerData[draftListedPlayers.numPlayers];
            for (int i = 0; i < draftListedPlayers.numPlayers; i++)
            {
                thisrow = new ArrayList();
                // Each row is cast back to an ArrayList whose positions follow the SELECT's
                // columns.
                thisrow = (ArrayList)result[i];
                // Every column is converted through its string form, so Convert parses decimals
                // using the current culture.
                draftListedPlayers.players[i].ID = Convert.ToInt32(thisrow[0].ToString());
                draftListedPlayers.players[i].leagueTeamID = Convert.ToInt32(thisrow[1].ToString());
                draftListedPlayers.players[i].firstname = thisrow[2].ToString();
                draftListedPlayers.players[i].lastname = thisrow[3].ToString();
                // Integer columns go through Convert.ToInt32, which rejects text with a decimal
                // point, so those columns must hold whole numbers.
                draftListedPlayers.players[i].trycelebration = Convert.ToInt32(thisrow[4].ToString());
                draftListedPlayers.players[i].attributes.age = Convert.ToInt32(thisrow[5].ToString());
                draftListedPlayers.players[i].attributes.height = Convert.ToSingle(thisrow[6].ToString());
                draftListedPlayers.players[i].attributes.weight = Convert.ToSingle(thisrow[7].ToString());
                draftListedPlayers.players[i].attributes.speed = Convert.ToSingle(thisrow[8].ToString());
                draftListedPlayers.players[i].attributes.acceleration = Convert.ToSingle(thisrow[9].ToString());
                draftListedPlayers.players[i].attributes.awareness = Convert.ToSingle(thisrow[10].ToString());
                draftListedPlayers.players[i].attributes.discipline = Convert.ToSingle(thisrow[11].ToString());
                draftListedPlayers.players[i].attributes.fitness = Convert.ToSingle(thisrow[12].ToString());
                draftListedPlayers.players[i].attributes.tackling = Convert.ToSingle(thisrow[13].ToString());
                draftListedPlayers.players[i].attributes.agility = Convert.ToSingle(thisrow[14].ToString());
                draftListedPlayers.players[i].attributes.elusiveness = Convert.ToSingle(thisrow[15].ToString());
                draftListedPlayers.players[i].attributes.fend = Convert.ToSingle(thisrow[16].ToString());
                draftListedPlayers.players[i].attributes.breaktackle = Convert.ToSingle(thisrow[17].ToString());
                draftListedPlayers.players[i].attributes.strength = Convert.ToSingle(thisrow[18].ToString());
                draftListedPlayers.players[i].attributes.handling = Convert.ToSingle(thisrow[19].ToString());
                draftListedPlayers.players[i].attributes.highball = Convert.ToSingle(thisrow[20].ToString());
                draftListedPlayers.players[i].attributes.lineoutjumping = Convert.ToSingle(thisrow[21].ToString());
                draftListedPlayers.players[i].attributes.lineoutthrow = Convert.ToSingle(thisrow[22].ToString());
                draftListedPlayers.players[i].attributes.rucking = Convert.ToSingle(thisrow[23].ToString());
                draftListedPlayers.players[i].attributes.scrummaging = Convert.ToSingle(thisrow[24].ToString());
                draftListedPlayers.players[i].attributes.form = Convert.ToSingle(thisrow[25].ToString());
                draftListedPlayers.players[i].attributes.passing = Convert.ToSingle(thisrow[26].ToString());
                draftListedPlayers.players[i].attributes.kicking = Convert.ToSingle(thisrow[27].ToString());
                draftListedPlayers.players[i].attributes.goalkicking = Convert.ToSingle(thisrow[28].ToString());
                draftListedPlayers.players[i].attributes.finesse = Convert.ToSingle(thisrow[29].ToString());
                draftListedPlayers.players[i].attributes.injury = Convert.ToSingle(thisrow[30].ToString());
                draftListedPlayers.players[i].attributes.offloads = Convert.ToSingle(thisrow[31].ToString());
                draftListedPlayers.players[i].attributes.bodyfat = Convert.ToSingle(thisrow[32].ToString());
                draftListedPlayers.players[i].attributes.leadership = Convert.ToSingle(thisrow[33].ToString());
                // attributesInit takes columns 34 to 62, in the same field order that attributes
                // uses for 5 to 33. A change to one list needs the same change to the other and to
                // the SELECT.
                draftListedPlayers.players[i].attributesInit.age = Convert.ToInt32(thisrow[34].ToString());
                draftListedPlayers.players[i].attributesInit.height = Convert.ToSingle(thisrow[35].ToString());
                draftListedPlayers.players[i].attributesInit.weight = Convert.ToSingle(thisrow[36].ToString());
                draftListedPlayers.players[i].attributesInit.speed = Convert.ToSingle(thisrow[37].ToString());
                draftListedPlayers.players[i].attributesInit.acceleration = Convert.ToSingle(thisrow[38].ToString());
                draftListedPlayers.players[i].attributesInit.awareness = Convert.ToSingle(thisrow[39].ToString());
                draftListedPlayers.players[i].attributesInit.discipline = Convert.ToSingle(thisrow[40].ToString());
                draftListedPlayers.players[i].attributesInit.fitness = Convert.ToSingle(thisrow[41].ToString());
                draftListedPlayers.players[i].attributesInit.tackling = Convert.ToSingle(thisrow[42].ToString());
                draftListedPlayers.players[i].attributesInit.agility = Convert.ToSingle(thisrow[43].ToString());
                draftListedPlayers.players[i].attributesInit.elusiveness = Convert.ToSingle(thisrow[44].ToString());
                draftListedPlayers.players[i].attributesInit.fend = Convert.ToSingle(thisrow[45].ToString());
                draftListedPlayers.players[i].attributesInit.breaktackle = Convert.ToSingle(thisrow[46].ToString());
                draftListedPlayers.players[i].attributesInit.strength = Convert.ToSingle(thisrow[47].ToString());
                draftListedPlayers.players[i].attributesInit.handling = Convert.ToSingle(thisrow[48].ToString());
                draftListedPlayers.players[i].attributesInit.highball = Convert.ToSingle(thisrow[49].ToString());
                draftListedPlayers.players[i].attributesInit.lineoutjumping = Convert.ToSingle(thisrow[50].ToString());
                draftListedPlayers.players[i].attributesInit.lineoutthrow = Convert.ToSingle(thisrow[51].ToString());
                draftListedPlayers.players[i].attributesInit.rucking = Convert.ToSingle(thisrow[52].ToString());
                draftListedPlayers.players[i].attributesInit.scrummaging = Convert.ToSingle(thisrow[53].ToString());
                draftListedPlayers.players[i].attributesInit.form = Convert.ToSingle(thisrow[54].ToString());
                draftListedPlayers.players[i].attributesInit.passing = Convert.ToSingle(thisrow[55].ToString());
                draftListedPlayers.players[i].attributesInit.kicking = Convert.ToSingle(thisrow[56].ToString());
                draftListedPlayers.players[i].attributesInit.goalkicking = Convert.ToSingle(thisrow[57].ToString());
                draftListedPlayers.players[i].attributesInit.finesse = Convert.ToSingle(thisrow[58].ToString());
                draftListedPlayers.players[i].attributesInit.injury = Convert.ToSingle(thisrow[59].ToString());
                draftListedPlayers.players[i].attributesInit.offloads = Convert.ToSingle(thisrow[60].ToString());
                draftListedPlayers.players[i].attributesInit.bodyfat = Convert.ToSingle(thisrow[61].ToString());
                draftListedPlayers.players[i].attributesInit.leadership = Convert.ToSingle(thisrow[62].ToString());
                // Columns 63 to 83 map to single fields. The eight OVR values from 76 onward feed
                // the strength ranking further down.
                draftListedPlayers.players[i].ovr = Convert.ToSingle(thisrow[63].ToString());
                draftListedPlayers.players[i].emv = Convert.ToSingle(thisrow[64].ToString());
                // country, firstname and surname are the only columns taken as text without
                // conversion.
                draftListedPlayers.players[i].country = thisrow[65].ToString();
                draftListedPlayers.players[i].reitrementAge = Convert.ToInt32(thisrow[66].ToString());
                draftListedPlayers.players[i].prefposID = Convert.ToInt32(thisrow[67].ToString());
                draftListedPlayers.players[i].contractrenewsetting = Convert.ToInt32(thisrow[68].ToString());
                draftListedPlayers.players[i].contractweeksremaining = Convert.ToInt32(thisrow[69].ToString());
                draftListedPlayers.players[i].physicaltrainingsetting = Convert.ToInt32(thisrow[70].ToString());
                draftListedPlayers.players[i].skilltrainingsetting = Convert.ToInt32(thisrow[71].ToString());
                draftListedPlayers.players[i].focustrainingsetting = Convert.ToInt32(thisrow[72].ToString());
                draftListedPlayers.players[i].weighttrainingsetting = Convert.ToInt32(thisrow[73].ToString());
                draftListedPlayers.players[i].weeklypay = Convert.ToSingle(thisrow[74].ToString());
                draftListedPlayers.players[i].listedfortransfer = Convert.ToInt32(thisrow[75].ToString());
                draftListedPlayers.players[i].spaceAttackOVR = Convert.ToSingle(thisrow[76].ToString());
                draftListedPlayers.players[i].powerAttackOVR = Convert.ToSingle(thisrow[77].ToString());
                draftListedPlayers.players[i].defenseOVR = Convert.ToSingle(thisrow[78].ToString());
                draftListedPlayers.players[i].playmakerOVR = Convert.ToSingle(thisrow[79].ToString());
                draftListedPlayers.players[i].superbootOVR = Convert.ToSingle(thisrow[80].ToString());
                draftListedPlayers.players[i].ruckOVR = Convert.ToSingle(thisrow[81].ToString());
                draftListedPlayers.players[i].scrumOVR = Convert.ToSingle(thisrow[82].ToString());
                draftListedPlayers.players[i].lineoutOVR = Convert.ToSingle(thisrow[83].ToString());

            }
        }
        // Yields between the load, the delete and the team query let frames run between database
        // steps.
        yield return null;

        // Every old report is removed before any team is processed. This also happens when no
        // prospects were found, and the table is then left empty. The delete runs outside the
        // per-team transactions.
        query = "DELETE FROM draftplayerviewings";
        result = new ArrayList();
        // The result of the DELETE is replaced by the team query below.
        result = ui.db.BasicQueryReturnArrayList(query);

        yield return null;

        //find viewing teams
        query = "SELECT teamid, leagueID, scouting_level FROM teams;";
        result = new ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);

        yield return null;

        // Each row keeps intdata[0] = teamid, [1] = leagueID and [2] = scouting_level, in the
        // SELECT order.
        dataTable viewingTeams;
        viewingTeams.name = "allteams";
        // numrows stays 0 when the teams query returns nothing. The team loop then never runs, so
        // no transaction is opened.
        viewingTeams.numrows = 0;
        viewingTeams.selectedRow = 0;
        if (result.Count > 0)
        {
            viewingTeams.numrows = result.Count;
            viewingTeams.dataRow = new tableRow[viewingTeams.numrows];
            for (int i = 0; i < result.Count; i++)
            {
                thisrow = new ArrayList();
                thisrow = (ArrayList)result[i];
                // Each team row gets its own array of 3 ints.
                viewingTeams.dataRow[i].intdata = new int[3];
                viewingTeams.dataRow[i].intdata[0] = Convert.ToInt32(thisrow[0].ToString());
                viewingTeams.dataRow[i].intdata[1] = Convert.ToInt32(thisrow[1].ToString());
                viewingTeams.dataRow[i].intdata[2] = Convert.ToInt32(thisrow[2].ToString());

                // With no prospects, no transaction is opened and nothing is inserted for any
                // team. The loop still yields once per team.
                if (draftListedPlayers.numPlayers > 0)
                {
                    bool teamEligible = true;

                    if (teamEligible)
                    {
                        // Opened only when prospects exist, and closed by the commit after this
                        // team's prospect loop.
                        ui.db.BeginTransaction();
                        float viewingProb = 1001.0f;
                        // Levels outside 1..5 keep this default of 5. Levels 2, 4 and 5 take their
                        // counts from class constants. _ABS_WEIGHT_TRAIN_EFFECT_RANGE is also used
                        // as a blend weight in several tests below, so changing it moves both.
                        float numViewings = 5.0f;
                        // Each level test is a separate if, so only the one that matches changes
                        // numViewings.
                        if (viewingTeams.dataRow[i].intdata[2] == 1)
                        {
                            // Level 1 asks for 5, the same as an unknown level, so both sample
                            // prospects at the same rate.
                            numViewings = 5.0f;

                        }
                        if (viewingTeams.dataRow[i].intdata[2] == 2)
                        {
                            numViewings = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;

                        }
                        if (viewingTeams.dataRow[i].intdata[2] == 3)
                        {
                            numViewings = 15.0f;

                        }
                        if (viewingTeams.dataRow[i].intdata[2] == 4)
                        {
                            numViewings = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

                        }
                        if (viewingTeams.dataRow[i].intdata[2] == 5)
                        {
                            numViewings = _TICKET_PRICE;

                        }

                        // Expected viewings divided by the prospect count gives each prospect's
                        // chance, capped at 1 and then scaled to 0..1000. Example: level 3 asks
                        // for 15 viewings; with 60 prospects that is 0.25, scaled to 250.
                        viewingProb = 0.0f;
                        if (draftListedPlayers.numPlayers > 0)
                        {
                            // Example at level 1 with 200 prospects: 5 / 200 = 0.025, scaled to
                            // 25, so each draw passes 24 times in 1000. That gives about 5.8
                            // reports once the bonus prospect is added.
                            viewingProb = Convert.ToSingle(numViewings) / Convert.ToSingle(draftListedPlayers.numPlayers);
                        }
                        if (viewingProb > 1.0f)
                        {
                            // The cap keeps a small pool from pushing the value past 1000. For
                            // example, 15 viewings with 10 prospects would give 1.5.
                            viewingProb = 1.0f;
                        }
                        // At the cap of 1000, a draw of exactly 1000 still fails the strict
                        // less-than test, so a prospect other than the bonus one is skipped one
                        // time in 1000.
                        viewingProb *= 1000.0f;
                        // The int overload of Random.Range excludes its maximum, so this picks an
                        // index from 0 to numPlayers - 1. That prospect is viewed whatever the
                        // draw, so a team gets at least one report unless the check below skips
                        // it.
                        int bonusViewingIndex = UnityEngine.Random.Range(0, draftListedPlayers.numPlayers - 1 + 1);
                        // Runs over every prospect for this team before the next yield. With 300
                        // prospects that is 300 passes in one frame, plus two blurb queries and
                        // one insert per report.
                        for (int a = 0; a < draftListedPlayers.numPlayers; a++)
                        {
                            string query2;
                            ArrayList result2;
                            ArrayList thisrow2;
                            string skillblurb;
                            // The SELECT above keeps only rows with teamid = -1. So every loaded
                            // leagueTeamID is -1, and this only excludes a team whose own id is
                            // -1.
                            if (draftListedPlayers.players[a].leagueTeamID != viewingTeams.dataRow[i].intdata[0])
                            {
                                // The int overload of Random.Range excludes its maximum, so the
                                // draw is 1..1000. A scaled chance of 250 passes 249 draws in
                                // 1000. The bonus index adds one viewing that does not depend on
                                // the draw.
                                if (UnityEngine.Random.Range(1, 1001) < viewingProb || a == bonusViewingIndex)
                                {
                                    // Reused as the unlock probability for each column in turn and
                                    // reset before each use.
                                    float tempviewingProb = 0.0f;
                                    string tablename = "draftplayerviewings";
                                    // The 47 column names match datarow[0..46] one to one. Adding
                                    // or moving a column means shifting every datarow index after
                                    // it. Tests 1 to 6 use datarow 5..20, tests 7 to 15 use
                                    // 21..34, and the three strength slots use 35..46.
                                    string[] colnames = {   "playerid",
                                            "listingteamid",
                                            "viewingteamid",
                                            "viewingteamoffercontract",
                                            "viewingteamoffervalue",

                                            "test01",
                                            "test01Unlocked",

                                            "test02",
                                            "test02Unlocked",

                                            "test03",
                                            "test03Unlocked",

                                            "test04",
                                            "test04Unlocked",

                                            "test05",
                                            "test05Unlocked",

                                            "test06",
                                            "test06Unlocked",

                                            "test07",
                                            "test07Unlocked",

                                            "test08",
                                            "test08Unlocked",

                                            "test09",
                                            "test09Unlocked",

                                            "test10",
                                            "test10Unlocked",

                                            "test11",
                                            "test11Unlocked",

                                            "test12",
                                            "test12Unlocked",

                                            "test13",
                                            "test13Unlocked",

                                            "test14",
                                            "test14Unlocked",

                                            "test15",
                                            "test15Unlocked",

                                            "strengthName01",
                                            "strengthValue01",
                                            "strengthUnlocked01",
                                            "strengthText01",

                                            "strengthName02",
                                            "strengthValue02",
                                            "strengthUnlocked02",
                                            "strengthText02",

                                            "strengthName03",
                                            "strengthValue03",
                                            "strengthUnlocked03",
                                            "strengthText03"
                                            };
                                    // Entries are SQL literal text: numbers are written bare, and
                                    // text columns carry their own single quotes.
                                    string[] datarow = new string[colnames.Length];
                                    // datarow[1] is the prospect's leagueTeamID, which the
                                    // prospect query makes -1.
                                    datarow[0] = draftListedPlayers.players[a].ID.ToString();
                                    datarow[1] = draftListedPlayers.players[a].leagueTeamID.ToString();
                                    datarow[2] = viewingTeams.dataRow[i].intdata[0].ToString();
                                    // New reports start with no contract offered and an offer
                                    // value of 1000.
                                    datarow[3] = "0";
                                    datarow[4] = "1000";



                                    //------------------------------------------------------------------
                                    float tempX = 0.0f;
                                    // numvals must match the length of values and weights, since
                                    // all three are passed together.
                                    int numvals = 2;
                                    // values and weights are recreated for every test. tempX,
                                    // numvals and tempviewingProb are reused, and each is
                                    // overwritten before use.
                                    float[] values = new float[numvals];
                                    float[] weights = new float[numvals];
                                    // test01 uses speed weighted 5 and acceleration weighted 2.
                                    values[0] = draftListedPlayers.players[a].attributes.speed;
                                    weights[0] = 5.0f;
                                    values[1] = draftListedPlayers.players[a].attributes.acceleration;
                                    weights[1] = 2.0f;
                                    tempX = getWeightedAverage(numvals, values, weights);

                                    // Every test passes its blended rating to getYLinearFunc with
                                    // the same argument layout; only the number pairs differ
                                    // between tests.
                                    datarow[5] = getYLinearFunc(tempX, 50.0f, 5.09f, 99.0f, 4.21f, 4.15f, 6.05f, 2.0f).ToString(System.Globalization.CultureInfo.InvariantCulture);

                                    // Test results get their unlocked flag from probability 0.0.
                                    // The strength slots use the scouting level instead.
                                    tempviewingProb = 0.0f;
                                    datarow[6] = getZeroOrOne(tempviewingProb).ToString();

                                    //------------------------------------------------

                                    numvals = 2;
                                    values = new float[numvals];
                                    weights = new float[numvals];
                                    // test02 uses strength, weighted by
                                    // _ABS_WEIGHT_TRAIN_EFFECT_RANGE, against fitness weighted 1.
                                    values[0] = draftListedPlayers.players[a].attributes.strength;
                                    weights[0] = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                                    values[1] = draftListedPlayers.players[a].attributes.fitness;
                                    weights[1] = 1.0f;
                                    tempX = getWeightedAverage(numvals, values, weights);

                                    datarow[7] = getYLinearFunc(tempX, 50.0f, 16.0f, 99.0f, 51.0f, 2.0f, 55.0f, 2.0f).ToString(System.Globalization.CultureInfo.InvariantCulture);

                                    tempviewingProb = 0.0f;

                                    datarow[8] = getZeroOrOne(tempviewingProb).ToString();

                                    //------------------------



                                    numvals = 3;
                                    values = new float[numvals];
                                    weights = new float[numvals];
                                    // test03 uses strength 2, acceleration at
                                    // _ABS_WEIGHT_TRAIN_EFFECT_RANGE and agility 2, and then
                                    // applies the weight and height penalties.
                                    values[0] = draftListedPlayers.players[a].attributes.strength;
                                    weights[0] = 2.0f;
                                    values[1] = draftListedPlayers.players[a].attributes.acceleration;
                                    weights[1] = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                                    values[2] = draftListedPlayers.players[a].attributes.agility;
                                    weights[2] = 2.0f;
                                    tempX = getWeightedAverage(numvals, values, weights);

                                    // Penalties stack: each threshold passed multiplies again.
                                    // Example: weight 112 passes 90, 95, 100, 105 and 110, giving
                                    // 0.98^3 × 0.95^2 ≈ 0.849 of the blend. Above 120,
                                    // _MIN_MARKET_VIEW_FACTOR applies on top of all of these.
                                    if (draftListedPlayers.players[a].attributes.weight > 90)
                                    {
                                        tempX = 0.98f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.weight > 95)
                                    {
                                        tempX = 0.98f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.weight > 100)
                                    {
                                        tempX = 0.98f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.weight > 105)
                                    {
                                        tempX = 0.95f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.weight > 110)
                                    {
                                        tempX = 0.95f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.weight > 120)
                                    {
                                        tempX = _MIN_MARKET_VIEW_FACTOR * tempX;
                                    }
                                    // Height penalties stack the same way for shorter players.
                                    // Height 172 passes 200, 195, 180 and 175, giving 0.99^3 ×
                                    // 0.95 ≈ 0.922.
                                    if (draftListedPlayers.players[a].attributes.height < 200)
                                    {
                                        tempX = 0.99f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.height < 195)
                                    {
                                        tempX = 0.99f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.height < 180)
                                    {
                                        tempX = 0.99f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.height < 175)
                                    {
                                        tempX = 0.95f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.height < 170)
                                    {
                                        tempX = 0.95f * tempX;
                                    }

                                    // The penalised blend is used here, so a heavy or short
                                    // prospect gets a lower input than the raw blend would give.
                                    datarow[9] = getYLinearFunc(tempX, 50.0f, 73.7f, 99.0f, 116.8f, 49.5f, 120.0f, 2.0f).ToString(System.Globalization.CultureInfo.InvariantCulture);


                                    tempviewingProb = 0.0f;

                                    datarow[10] = getZeroOrOne(tempviewingProb).ToString();


                                    //------------------------

                                    numvals = 3;
                                    // test04 rebuilds the blend from scratch because tempX now
                                    // holds test03's penalised input; reusing it would apply the
                                    // penalties twice.
                                    values = new float[numvals];
                                    weights = new float[numvals];
                                    values[0] = draftListedPlayers.players[a].attributes.strength;
                                    weights[0] = 2.0f;
                                    values[1] = draftListedPlayers.players[a].attributes.acceleration;
                                    weights[1] = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                                    values[2] = draftListedPlayers.players[a].attributes.agility;
                                    weights[2] = 2.0f;
                                    tempX = getWeightedAverage(numvals, values, weights);

                                    // Same blend and body penalties as the test above; only the
                                    // mapping numbers differ. An edit to one block needs copying
                                    // to the other to keep the two tests consistent.
                                    if (draftListedPlayers.players[a].attributes.weight > 90)
                                    {
                                        tempX = 0.98f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.weight > 95)
                                    {
                                        tempX = 0.98f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.weight > 100)
                                    {
                                        tempX = 0.98f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.weight > 105)
                                    {
                                        tempX = 0.95f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.weight > 110)
                                    {
                                        tempX = 0.95f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.weight > 120)
                                    {
                                        tempX = _MIN_MARKET_VIEW_FACTOR * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.height < 200)
                                    {
                                        tempX = 0.99f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.height < 195)
                                    {
                                        tempX = 0.99f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.height < 180)
                                    {
                                        tempX = 0.99f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.height < 175)
                                    {
                                        tempX = 0.95f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.height < 170)
                                    {
                                        tempX = 0.95f * tempX;
                                    }

                                    // test04 goes into datarow 11, and its unlocked flag into
                                    // datarow 12.
                                    datarow[11] = getYLinearFunc(tempX, 50.0f, 266.7f, 99.0f, 353.1f, 188.0f, 360.0f, 2.0f).ToString(System.Globalization.CultureInfo.InvariantCulture);


                                    tempviewingProb = 0.0f;

                                    datarow[12] = getZeroOrOne(tempviewingProb).ToString();

                                    //------------------------

                                    numvals = 3;
                                    values = new float[numvals];
                                    weights = new float[numvals];
                                    // test05 uses speed and acceleration weighted 1.25 each, and
                                    // agility 1.
                                    values[0] = draftListedPlayers.players[a].attributes.speed;
                                    weights[0] = 1.25f;
                                    values[1] = draftListedPlayers.players[a].attributes.acceleration;
                                    weights[1] = 1.25f;
                                    values[2] = draftListedPlayers.players[a].attributes.agility;
                                    weights[2] = 1.0f;
                                    tempX = getWeightedAverage(numvals, values, weights);

                                    datarow[13] = getYLinearFunc(tempX, 50.0f, 7.68f, 99.0f, 6.23f, 6.15f, 9.12f, 2.0f).ToString(System.Globalization.CultureInfo.InvariantCulture);


                                    tempviewingProb = 0.0f;

                                    datarow[14] = getZeroOrOne(tempviewingProb).ToString();

                                    //------------------------

                                    numvals = 3;
                                    values = new float[numvals];
                                    weights = new float[numvals];
                                    // test06 uses speed and acceleration weighted 1.5 each, and
                                    // agility 1, with no body penalties.
                                    values[0] = draftListedPlayers.players[a].attributes.speed;
                                    weights[0] = 1.5f;
                                    values[1] = draftListedPlayers.players[a].attributes.acceleration;
                                    weights[1] = 1.5f;
                                    values[2] = draftListedPlayers.players[a].attributes.agility;
                                    weights[2] = 1.0f;
                                    tempX = getWeightedAverage(numvals, values, weights);

                                    datarow[15] = getYLinearFunc(tempX, 50.0f, 4.62f, 99.0f, 3.73f, 3.65f, 5.56f, 2.0f).ToString(System.Globalization.CultureInfo.InvariantCulture);

                                    tempviewingProb = 0.0f;

                                    datarow[16] = getZeroOrOne(tempviewingProb).ToString();

                                    //------------------------

                                    numvals = 3;
                                    values = new float[numvals];
                                    weights = new float[numvals];
                                    // test07 uses speed 2, acceleration 1.5 and agility 1, with no
                                    // body penalties.
                                    values[0] = draftListedPlayers.players[a].attributes.speed;
                                    weights[0] = 2.0f;
                                    values[1] = draftListedPlayers.players[a].attributes.acceleration;
                                    weights[1] = 1.5f;
                                    values[2] = draftListedPlayers.players[a].attributes.agility;
                                    weights[2] = 1.0f;
                                    tempX = getWeightedAverage(numvals, values, weights);

                                    datarow[17] = getYLinearFunc(tempX, 50.0f, 12.75f, 99.0f, 10.9f, 10.8f, 13.5f, 2.0f).ToString(System.Globalization.CultureInfo.InvariantCulture);

                                    tempviewingProb = 0.0f;
                                    datarow[18] = getZeroOrOne(tempviewingProb).ToString();

                                    //------------------------

                                    numvals = 3;
                                    values = new float[numvals];
                                    weights = new float[numvals];
                                    // test08 uses fitness, weighted by
                                    // _ABS_WEIGHT_TRAIN_EFFECT_RANGE, with speed 1 and
                                    // acceleration 0.5. It is the only test penalised by the
                                    // weight-to-height ratio.
                                    values[0] = draftListedPlayers.players[a].attributes.fitness;
                                    weights[0] = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                                    values[1] = draftListedPlayers.players[a].attributes.speed;
                                    weights[1] = 1.0f;
                                    values[2] = draftListedPlayers.players[a].attributes.acceleration;
                                    weights[2] = 0.5f;
                                    tempX = getWeightedAverage(numvals, values, weights);


                                    // Weight-to-height ratio penalties also stack. Example: 100
                                    // and 185 give about 0.54, which passes only 0.5 and costs 2
                                    // percent. A height of 0 with nonzero weight makes the float
                                    // ratio infinite, so all four penalties apply. With weight
                                    // also 0 the ratio is NaN, and none apply.
                                    if (draftListedPlayers.players[a].attributes.weight / draftListedPlayers.players[a].attributes.height > 0.5f)
                                    {
                                        tempX = 0.98f * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.weight / draftListedPlayers.players[a].attributes.height > 0.6f)
                                    {
                                        tempX = 0.95f * tempX;
                                    }
                                    // Example: weight 140 and height 190 give about 0.74, which
                                    // passes 0.5, 0.6 and 0.7, so the blend is multiplied by 0.98,
                                    // 0.95 and _MIN_MARKET_VIEW_FACTOR.
                                    if (draftListedPlayers.players[a].attributes.weight / draftListedPlayers.players[a].attributes.height > 0.7f)
                                    {
                                        tempX = _MIN_MARKET_VIEW_FACTOR * tempX;
                                    }
                                    if (draftListedPlayers.players[a].attributes.weight / draftListedPlayers.players[a].attributes.height > 0.8f)
                                    {
                                        tempX = 0.8f * tempX;
                                    }
                                    datarow[19] = getYLinearFunc(tempX, 50.0f, 625.0f, 99.0f, 550.0f, 545.0f, 700.0f, 2.0f).ToString(System.Globalization.CultureInfo.InvariantCulture);

                                    tempviewingProb = 0.0f;
                                    // datarow 20 is test08Unlocked, the last computed pair in
                                    // colnames. From datarow 21 (test09) to 34 (test15Unlocked),
                                    // the values are fixed.
                                    datarow[20] = getZeroOrOne(tempviewingProb).ToString();


                                    // Tests 7 to 15 are stored as 0.0 and locked; only tests 1 to
                                    // 6 are estimated.
                                    datarow[21] = "0.0";
                                    datarow[22] = "0";
                                    datarow[23] = "0.0";
                                    datarow[24] = "0";
                                    datarow[25] = "0.0";
                                    datarow[26] = "0";
                                    datarow[27] = "0.0";
                                    datarow[28] = "0";
                                    datarow[29] = "0.0";
                                    datarow[30] = "0";
                                    datarow[31] = "0.0";
                                    datarow[32] = "0";
                                    datarow[33] = "0.0";
                                    datarow[34] = "0";

                                    // The index order here sets the tie order in the sort below,
                                    // and it runs in step with skilltype 1 to 8.
                                    string[] strengthName = new string[8];
                                    float[] strengthValue = new float[8];
                                    strengthName[0] = "Space attack";
                                    strengthValue[0] = draftListedPlayers.players[a].spaceAttackOVR;
                                    strengthName[1] = "Power attack";
                                    strengthValue[1] = draftListedPlayers.players[a].powerAttackOVR;
                                    strengthName[2] = "Defence";
                                    strengthValue[2] = draftListedPlayers.players[a].defenseOVR;
                                    strengthName[3] = "Playmaker";
                                    strengthValue[3] = draftListedPlayers.players[a].playmakerOVR;
                                    strengthName[4] = "Superboot";
                                    strengthValue[4] = draftListedPlayers.players[a].superbootOVR;
                                    strengthName[5] = "Ruck";
                                    strengthValue[5] = draftListedPlayers.players[a].ruckOVR;
                                    strengthName[6] = "Scrum";
                                    strengthValue[6] = draftListedPlayers.players[a].scrumOVR;
                                    strengthName[7] = "Lineout";
                                    strengthValue[7] = draftListedPlayers.players[a].lineoutOVR;
                                    // Noise is applied to these local copies only, and the loaded
                                    // OVR values stay as they were. Each team's report therefore
                                    // shows its own noisy reading of the same prospect.
                                    for (int i3 = 0; i3 < strengthValue.Length; i3++)
                                    {
                                        // Each strength gets up to ±2 percent noise and is then
                                        // clamped to 1..99. Two strengths within a few percent of
                                        // each other can therefore come out in either order.
                                        // Example: 80 becomes anything from 78.4 to 81.6, and 98.5
                                        // can reach 100.47 before the clamp brings it back to 99.
                                        strengthValue[i3] = strengthValue[i3] + UnityEngine.Random.Range(-0.02f, 0.02f) * strengthValue[i3]; //two percent error
                                        if (strengthValue[i3] < 1.0f)
                                        {
                                            strengthValue[i3] = 1.0f;
                                        }
                                        if (strengthValue[i3] > 99.0f)
                                        {
                                            strengthValue[i3] = 99.0f;
                                        }
                                    }
                                    // Bubble sort, largest first, moving each name together with
                                    // its value. It swaps only on a strict less-than, so equal
                                    // values keep list order and Space attack wins a tie. Only the
                                    // top two results are reported.
                                    for (int i3 = 0; i3 < ((strengthValue.Length) - 1); i3++)
                                    {
                                        // Seven passes of seven comparisons each, 49 in all, are
                                        // enough to order eight values fully.
                                        for (int j3 = 0; j3 < ((strengthValue.Length) - 1); j3++)
                                        {
                                            if (strengthValue[j3] < (strengthValue[j3 + 1]))
                                            {
                                                string swapString = strengthName[j3];
                                                float swapValue = strengthValue[j3];
                                                strengthName[j3] = strengthName[j3 + 1];
                                                strengthValue[j3] = strengthValue[j3 + 1];
                                                strengthName[j3 + 1] = swapString;
                                                strengthValue[j3 + 1] = swapValue;
                                            }
                                        }
                                    }
                                    // The top strength goes in slot 1. Its unlocked chance grows
                                    // with scouting level, from 0.1 at level 1 to 0.5 at level 5,
                                    // and is 0 for any other level.
                                    datarow[35] = "'" + strengthName[0] + "'";
                                    // InvariantCulture writes a '.' decimal point whatever the
                                    // current culture, so the value reads as one number in the SQL
                                    // text.
                                    datarow[36] = strengthValue[0].ToString(System.Globalization.CultureInfo.InvariantCulture);
                                    tempviewingProb = 0.0f;

                                    // This level-to-chance ladder is repeated for slot 2 below,
                                    // and both copies need the same edit.
                                    if (viewingTeams.dataRow[i].intdata[2] == 1)
                                    {
                                        tempviewingProb = 0.1f;
                                    }
                                    if (viewingTeams.dataRow[i].intdata[2] == 2)
                                    {
                                        tempviewingProb = 0.2f;
                                    }
                                    if (viewingTeams.dataRow[i].intdata[2] == 3)
                                    {
                                        tempviewingProb = 0.3f;
                                    }
                                    if (viewingTeams.dataRow[i].intdata[2] == 4)
                                    {
                                        tempviewingProb = 0.4f;
                                    }
                                    if (viewingTeams.dataRow[i].intdata[2] == 5)
                                    {
                                        tempviewingProb = 0.5f;
                                    }

                                    // Each slot draws its own flag, so slot 1 and slot 2 unlock
                                    // independently of each other.
                                    datarow[37] = getZeroOrOne(tempviewingProb).ToString();

                                    int skilltype = 1;
                                    int skilllevel = 0;
                                    skillblurb = string.Empty;
                                    int starlevel = 0;
                                    skilltype = 1;
                                    // Maps the name back to its skilltype 1..8 for the blurb
                                    // lookup. These strings must stay identical to the names
                                    // assigned above, or the type falls back to 1.
                                    if (strengthName[0] == "Space attack")
                                    {
                                        skilltype = 1;
                                    }
                                    if (strengthName[0] == "Power attack")
                                    {
                                        skilltype = 2;
                                    }
                                    if (strengthName[0] == "Defence")
                                    {
                                        skilltype = 3;
                                    }
                                    if (strengthName[0] == "Playmaker")
                                    {
                                        skilltype = 4;
                                    }
                                    if (strengthName[0] == "Superboot")
                                    {
                                        skilltype = 5;
                                    }
                                    if (strengthName[0] == "Ruck")
                                    {
                                        skilltype = 6;
                                    }
                                    if (strengthName[0] == "Scrum")
                                    {
                                        skilltype = 7;
                                    }
                                    if (strengthName[0] == "Lineout")
                                    {
                                        skilltype = 8;
                                    }
                                    // Convert.ToInt32 rounds any fractional star value rather than
                                    // truncating it, with halves going to the even number, so 2.5
                                    // gives 2 and 3.5 gives 4.
                                    starlevel = Convert.ToInt32(ovrToStarRating(strengthValue[0], ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
                                    // Stars fold into blurb tiers: 0 gives 0, 1-2 give 1, 3-4 give
                                    // 2, 5 gives 3. Any other star value leaves skilllevel at 0.
                                    if (starlevel == 0) { skilllevel = 0; }
                                    if (starlevel == 1) { skilllevel = 1; }
                                    if (starlevel == 2) { skilllevel = 1; }
                                    if (starlevel == 3) { skilllevel = 2; }
                                    if (starlevel == 4) { skilllevel = 2; }
                                    if (starlevel == 5) { skilllevel = 3; }
                                    skillblurb = string.Empty;
                                    // Picks one random blurb matching the type and tier. If none
                                    // exists, the blurb stays empty and the report is still
                                    // written.
                                    query2 = "SELECT skillblurb FROM draftskillblurbs WHERE skilltype = " + skilltype.ToString() + " AND skilllevel = " + skilllevel.ToString() + " ORDER BY RANDOM() LIMIT 1;";
                                    result2 = new ArrayList();
                                    // Runs inside this team's transaction. The query text is built
                                    // from two integers only.
                                    result2 = ui.db.BasicQueryReturnArrayList(query2);
                                    if (result2.Count > 0)
                                    {
                                        thisrow2 = new ArrayList();
                                        thisrow2 = (ArrayList)result2[0];
                                        skillblurb = thisrow2[0].ToString();
                                    }
                                    // Doubling each single quote keeps an apostrophe in a blurb
                                    // from ending the SQL string early.
                                    datarow[38] = "'" + skillblurb.Replace("'", "''") + "'";
                                    // After the sort, slot 2 holds the second-highest noisy
                                    // strength, whose name always differs from slot 1's.
                                    datarow[39] = "'" + strengthName[1] + "'";
                                    datarow[40] = strengthValue[1].ToString(System.Globalization.CultureInfo.InvariantCulture);
                                    tempviewingProb = 0.0f;

                                    if (viewingTeams.dataRow[i].intdata[2] == 1)
                                    {
                                        tempviewingProb = 0.1f;
                                    }
                                    if (viewingTeams.dataRow[i].intdata[2] == 2)
                                    {
                                        tempviewingProb = 0.2f;
                                    }
                                    if (viewingTeams.dataRow[i].intdata[2] == 3)
                                    {
                                        tempviewingProb = 0.3f;
                                    }
                                    if (viewingTeams.dataRow[i].intdata[2] == 4)
                                    {
                                        tempviewingProb = 0.4f;
                                    }
                                    if (viewingTeams.dataRow[i].intdata[2] == 5)
                                    {
                                        tempviewingProb = 0.5f;
                                    }

                                    datarow[41] = getZeroOrOne(tempviewingProb).ToString();

                                    skilltype = 1;
                                    skilllevel = 0;
                                    skillblurb = string.Empty;
                                    starlevel = 0;
                                    skilltype = 1;
                                    // The same name-to-type matching as slot 1, now applied to
                                    // strengthName[1].
                                    if (strengthName[1] == "Space attack")
                                    {
                                        skilltype = 1;
                                    }
                                    if (strengthName[1] == "Power attack")
                                    {
                                        skilltype = 2;
                                    }
                                    if (strengthName[1] == "Defence")
                                    {
                                        skilltype = 3;
                                    }
                                    if (strengthName[1] == "Playmaker")
                                    {
                                        skilltype = 4;
                                    }
                                    if (strengthName[1] == "Superboot")
                                    {
                                        skilltype = 5;
                                    }
                                    if (strengthName[1] == "Ruck")
                                    {
                                        skilltype = 6;
                                    }
                                    if (strengthName[1] == "Scrum")
                                    {
                                        skilltype = 7;
                                    }
                                    if (strengthName[1] == "Lineout")
                                    {
                                        skilltype = 8;
                                    }
                                    // The star-to-tier folding below repeats slot 1's and must
                                    // stay the same as it.
                                    starlevel = Convert.ToInt32(ovrToStarRating(strengthValue[1], ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
                                    if (starlevel == 0) { skilllevel = 0; }
                                    if (starlevel == 1) { skilllevel = 1; }
                                    if (starlevel == 2) { skilllevel = 1; }
                                    if (starlevel == 3) { skilllevel = 2; }
                                    if (starlevel == 4) { skilllevel = 2; }
                                    if (starlevel == 5) { skilllevel = 3; }
                                    skillblurb = string.Empty;
                                    query2 = "SELECT skillblurb FROM draftskillblurbs WHERE skilltype = " + skilltype.ToString() + " AND skilllevel = " + skilllevel.ToString() + " ORDER BY RANDOM() LIMIT 1;";
                                    result2 = new ArrayList();
                                    result2 = ui.db.BasicQueryReturnArrayList(query2);
                                    if (result2.Count > 0)
                                    {
                                        thisrow2 = new ArrayList();
                                        thisrow2 = (ArrayList)result2[0];
                                        skillblurb = thisrow2[0].ToString();
                                    }
                                    datarow[42] = "'" + skillblurb.Replace("'", "''") + "'";

                                    // The third strength slot is written blank: empty name and
                                    // text, value 0.0, locked.
                                    datarow[43] = "''";
                                    datarow[44] = "0.0";
                                    datarow[45] = "0";
                                    datarow[46] = "''";

                                    // Writes one row for each pairing of team and viewed prospect.
                                    // colnames and datarow are passed together, index for index.
                                    ui.db.InsertIntoSpecific(tablename, colnames, datarow);
                                }
                            }
                        }
                        // The commit happens before the per-team yield, so no transaction stays
                        // open across frames. Each team's inserts sit between its own
                        // BeginTransaction and this commit, not in one transaction for the whole
                        // run.
                        ui.db.CommitTransaction();

                    }
                }

                // One yield per team, after its commit.
                yield return null;
            }
        }



        //end of call - always put below here
        if (incpopUpIterOnCompletion)
        {
            // Runs only after every team has been processed, and only when the caller asks for it.
            ui.popupIteration += 1;
        }
        // Code waiting on this coroutine resumes one frame after popupIteration changes.
        yield return null;
    }
}

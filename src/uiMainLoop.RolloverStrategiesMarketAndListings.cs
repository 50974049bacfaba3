/*
 * Runs three coroutines of AI upkeep against the game database reached through ui.db: strategy
 * changes after losses, drift of each team's three market factors toward recent sale prices, and
 * re-deciding which players each team lists for transfer. Each coroutine reads rows as an
 * ArrayList of ArrayList rows from BasicQueryReturnArrayList, converts every cell through ToString
 * and Convert, and writes back with UPDATE statements built by string concatenation. Writes are
 * grouped between BeginTransaction and CommitTransaction, and the coroutines yield null between
 * teams so the work spreads over frames. When the caller passes true, each coroutine increments
 * ui.popupIteration once its work is done, and ui.autoManageUserTeam decides whether the user's
 * team is touched.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System;

public partial class uiMainLoop : MonoBehaviour 
{
    /// <summary>
    /// For each team, looks at its newest played match and, if the team lost, may pick a new random
    /// strategy. Yields once per team so the work spreads across frames.
    /// </summary>
    private IEnumerator COROUTINEupdateStrategies(bool incpopUpIterOnCompletion, int userTeamID)
    {
        // Every team is visited once, in whatever order the query returns them, and each team is
        // judged only by its own most recent match.
        string query2 = "SELECT teamid FROM teams;";
        ArrayList result2 = new ArrayList();
        result2 = ui.db.BasicQueryReturnArrayList(query2);
        if (result2.Count > 0)
        {
            for (int j = 0; j < result2.Count; j++)
            {
                ArrayList thisrow2 = new ArrayList();
                thisrow2 = (ArrayList)result2[j];
                int teamid = Convert.ToInt32(thisrow2[0].ToString());

                // The user's team is protected unless autoManageUserTeam is set. The value is the
                // same for every team, so computing it inside the loop has no effect on the
                // result.
                bool excludeUserTeam = true;
                if (ui.autoManageUserTeam)
                {
                    excludeUserTeam = false;
                }

                // Takes only the team's newest played match, ordered by season and then round. A
                // team with no played match is skipped.
                string query = "SELECT hometeamID, awayteamID, hometeam_score, awayteam_score FROM matchschedule WHERE played = 1 AND (hometeamID = "+teamid.ToString()+" OR awayteamID = "+teamid.ToString()+") ORDER BY seasonnum DESC, roundnum DESC LIMIT 1;";
                ArrayList result = new ArrayList();
                result = ui.db.BasicQueryReturnArrayList(query);
                if (result.Count > 0)
                {
                    // The transaction is opened only for teams that have a played match. It is
                    // committed after the yield below, so it stays open until the next frame.
                    ui.db.BeginTransaction();
                    int i = 0;
                    ArrayList thisrow = new ArrayList();
                    // LIMIT 1 in the query means only row 0 can exist here.
                    thisrow = (ArrayList)result[i];
                    int hometeamID = Convert.ToInt32(thisrow[0].ToString());
                    int awayteamID = Convert.ToInt32(thisrow[1].ToString());
                    int hometeam_score = Convert.ToInt32(thisrow[2].ToString());
                    int awayteam_score = Convert.ToInt32(thisrow[3].ToString());

                    // -1 marks that no loser was found. A drawn match leaves it at -1, and the
                    // draw check below also cancels the change.
                    int teamidToChangeStrat = -1;
                    bool changeStrat = true;
                    // The loser is chosen by comparing scores. For example, a home score of 10
                    // against an away score of 17 picks hometeamID.
                    if (hometeam_score < awayteam_score)
                    {
                        teamidToChangeStrat = hometeamID;
                    }
                    if (awayteam_score < hometeam_score)
                    {
                        teamidToChangeStrat = awayteamID;
                    }
                    // The user's team keeps its strategy after a loss unless autoManageUserTeam
                    // cleared excludeUserTeam.
                    if (excludeUserTeam && userTeamID == teamidToChangeStrat)
                    {
                        changeStrat = false;
                    }
                    if (hometeam_score == awayteam_score)
                    {
                        changeStrat = false;
                    }
                    // The newest match involves two teams, and both of them are visited by the
                    // outer loop. Only the loser's own turn may change its strategy, so a loss is
                    // acted on once, when the losing team is processed. The winner's turn never
                    // touches the opponent.
                    if (teamidToChangeStrat != teamid)
                    {
                        changeStrat = false;
                    }
                    // The int overload of Random.Range excludes its upper bound, so the roll is 1
                    // to 1000. Rolls of 1 to 499 cancel the change, which leaves 501 chances in
                    // 1000 for a losing team to switch.
                    if (UnityEngine.Random.Range(1, 1001)<500)
                    {
                        changeStrat = false;
                    }

                    if (changeStrat == true)
                    {
                        // The int overload of Random.Range gives 1 to 4. The new number can equal
                        // the team's current one, so a switch may leave the strategy unchanged.
                        query = "UPDATE teams SET selected_strat_num = " + UnityEngine.Random.Range(1, 5).ToString() + " WHERE teamid = " + teamidToChangeStrat.ToString();
                        result = new ArrayList();
                        result = ui.db.BasicQueryReturnArrayList(query);
                    }

                    // Yields before the commit, so the UPDATE above is committed on the following
                    // frame.
                    yield return null;     
                    ui.db.CommitTransaction();
                }

                yield return null;
            }
        }

        // Incremented only after every team has been processed.
        if (incpopUpIterOnCompletion == true)
        {
            ui.popupIteration++;
        }

        yield return null;
    }

    /// <summary>
    /// Nudges each team's transfer, free-agent and draft market factors up or down, once for each
    /// of the top recorded sales. The team's would-be offer for the sold player is compared with
    /// the price actually paid, and the updated factors are written back to the teams table.
    /// </summary>
    private IEnumerator COROUTINEadjustMarketFactors(bool incpopUpIterOnCompletion)
    {
        // The tables start as default structs with a row count of zero. The checks below use that
        // count to skip all later work when a query returns nothing.
        dataTable allteamstable = default(dataTable);
        allteamstable.numrows = 0;

        playerTable playerssold = default(playerTable);
        playerssold.numPlayers = 0;

        dataTable playersoldsaledata = default(dataTable);
        playersoldsaledata.numrows = 0;

        string query = "SELECT teamid, transfermarketfactor, freeagentmarketfactor, draftmarketfactor FROM teams;";
        ArrayList result = new ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);

        ArrayList thisrow;
        if (result.Count > 0)
        {
            allteamstable.name = "allteams";
            allteamstable.numrows = result.Count;
            allteamstable.selectedRow = 0;
            // Row layout: intdata[0] is teamid, and floatdata[0], [1] and [2] are the transfer,
            // free-agent and draft factors, in the order of the SELECT.
            allteamstable.dataRow = new tableRow[allteamstable.numrows];
            for (int i = 0; i < result.Count; i++)
            {
                thisrow = new ArrayList();
                thisrow = (ArrayList)result[i];
                allteamstable.dataRow[i].intdata = new int[1];
                allteamstable.dataRow[i].floatdata = new float[3];
                allteamstable.dataRow[i].intdata[0] = Convert.ToInt32(thisrow[0].ToString());
                allteamstable.dataRow[i].floatdata[0] = Convert.ToSingle(thisrow[1].ToString());
                allteamstable.dataRow[i].floatdata[1] = Convert.ToSingle(thisrow[2].ToString());
                allteamstable.dataRow[i].floatdata[2] = Convert.ToSingle(thisrow[3].ToString());
            }
        }

        yield return null;

        if (allteamstable.numrows>0)
        {
            // Takes the ten sales with the highest ovr, with no filter on league, season or round.
            // Every team is therefore compared against the same set of sales.
            query = "SELECT saleid, leagueid, seasonnum, roundnum, playerid, listingteamid, viewingteamid, viewingteamoffercontract, viewingteamoffervalue, firstname, surname, age, height, weight, speed, acceleration, awareness, discipline, fitness, tackling, agility, elusiveness, fend, breaktackle, strength, handling, highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form, passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership, ovr, emv, retirementage, prefposid, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills FROM playersales ORDER BY ovr DESC LIMIT 10;";
		    result = new ArrayList();
		    result = ui.db.BasicQueryReturnArrayList(query);

		    if (result.Count > 0)
		    {
			    // playersoldsaledata and playerssold are parallel arrays: index i in both refers
			    // to the same sale row.
			    playersoldsaledata.numrows = result.Count;
			    playersoldsaledata.selectedRow = 0;
			    playersoldsaledata.dataRow = new tableRow[playersoldsaledata.numrows];

			    playerssold.numPlayers = result.Count;
			    playerssold.selectedRow = 0;
			    playerssold.players = new playerData[playerssold.numPlayers];
			    for (int i = 0; i < result.Count; i++)
			    {
				    thisrow = new ArrayList();
				    thisrow = (ArrayList)result[i];

				    // Sale layout: intdata[0..3] are saleid, leagueid, seasonnum and roundnum,
				    // intdata[4..6] are listingteamid, viewingteamid and viewingteamoffercontract,
				    // and floatdata[0] is viewingteamoffervalue. The playerid column goes to
				    // players[i].ID instead of intdata.
				    playersoldsaledata.dataRow[i].intdata = new int[7];
				    playersoldsaledata.dataRow[i].floatdata = new float[1];
				    playersoldsaledata.dataRow[i].intdata[0] = Convert.ToInt32(thisrow[0].ToString());
				    playersoldsaledata.dataRow[i].intdata[1] = Convert.ToInt32(thisrow[1].ToString());
				    playersoldsaledata.dataRow[i].intdata[2] = Convert.ToInt32(thisrow[2].ToString());
				    playersoldsaledata.dataRow[i].intdata[3] = Convert.ToInt32(thisrow[3].ToString());
				    // The remaining cells are read by their position in the SELECT list, so adding
				    // or removing a column there shifts every later index.
				    playerssold.players[i].ID = Convert.ToInt32(thisrow[4].ToString());
				    playersoldsaledata.dataRow[i].intdata[4] = Convert.ToInt32(thisrow[5].ToString());
				    playersoldsaledata.dataRow[i].intdata[5] = Convert.ToInt32(thisrow[6].ToString());
				    playersoldsaledata.dataRow[i].intdata[6] = Convert.ToInt32(thisrow[7].ToString());
				    playersoldsaledata.dataRow[i].floatdata[0] = Convert.ToSingle(thisrow[8].ToString());
				    playerssold.players[i].firstname = thisrow[9].ToString();
				    playerssold.players[i].lastname = thisrow[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE].ToString();
				    playerssold.players[i].attributes.age = Convert.ToInt32(thisrow[11].ToString());
				
				    playerssold.players[i].attributes.height = Convert.ToSingle(thisrow[12].ToString());
				    playerssold.players[i].attributes.weight = Convert.ToSingle(thisrow[13].ToString());
				    playerssold.players[i].attributes.speed = Convert.ToSingle(thisrow[14].ToString());
				    playerssold.players[i].attributes.acceleration = Convert.ToSingle(thisrow[_NEW_FRAN_DEFAULT_HALF_LENGTH].ToString());
				    playerssold.players[i].attributes.awareness = Convert.ToSingle(thisrow[16].ToString());
				    playerssold.players[i].attributes.discipline = Convert.ToSingle(thisrow[17].ToString());
				    playerssold.players[i].attributes.fitness = Convert.ToSingle(thisrow[18].ToString());
				    playerssold.players[i].attributes.tackling = Convert.ToSingle(thisrow[19].ToString());
				    playerssold.players[i].attributes.agility = Convert.ToSingle(thisrow[20].ToString());
				    playerssold.players[i].attributes.elusiveness = Convert.ToSingle(thisrow[21].ToString());
				    playerssold.players[i].attributes.fend = Convert.ToSingle(thisrow[_AI_RECRUTMENT_AGE_THRESH].ToString());
				
				    playerssold.players[i].attributes.breaktackle = Convert.ToSingle(thisrow[23].ToString());
				    playerssold.players[i].attributes.strength = Convert.ToSingle(thisrow[24].ToString());
				    playerssold.players[i].attributes.handling = Convert.ToSingle(thisrow[25].ToString());
				    playerssold.players[i].attributes.highball = Convert.ToSingle(thisrow[26].ToString());
				    playerssold.players[i].attributes.lineoutjumping = Convert.ToSingle(thisrow[27].ToString());
				    playerssold.players[i].attributes.lineoutthrow = Convert.ToSingle(thisrow[28].ToString());
				    playerssold.players[i].attributes.rucking = Convert.ToSingle(thisrow[29].ToString());
				    playerssold.players[i].attributes.scrummaging = Convert.ToSingle(thisrow[30].ToString());
				    playerssold.players[i].attributes.form = Convert.ToSingle(thisrow[31].ToString());
				    playerssold.players[i].attributes.passing = Convert.ToSingle(thisrow[32].ToString());
				    playerssold.players[i].attributes.kicking = Convert.ToSingle(thisrow[33].ToString());
				    playerssold.players[i].attributes.goalkicking = Convert.ToSingle(thisrow[34].ToString());
				    playerssold.players[i].attributes.finesse = Convert.ToSingle(thisrow[35].ToString());
				    playerssold.players[i].attributes.injury = Convert.ToSingle(thisrow[36].ToString());
				    playerssold.players[i].attributes.offloads = Convert.ToSingle(thisrow[37].ToString());
				    playerssold.players[i].attributes.bodyfat = Convert.ToSingle(thisrow[38].ToString());
				    playerssold.players[i].attributes.leadership = Convert.ToSingle(thisrow[39].ToString());
				    playerssold.players[i].ovr = Convert.ToSingle(thisrow[40].ToString());
				    playerssold.players[i].emv = Convert.ToSingle(thisrow[41].ToString());
				    playerssold.players[i].reitrementAge = Convert.ToInt32(thisrow[42].ToString());
				    playerssold.players[i].prefposID = Convert.ToInt32(thisrow[43].ToString());

				    playerssold.players[i].spaceAttackOVR = Convert.ToSingle(thisrow[44].ToString());
				    playerssold.players[i].powerAttackOVR = Convert.ToSingle(thisrow[45].ToString());
				    playerssold.players[i].defenseOVR = Convert.ToSingle(thisrow[46].ToString());
				    playerssold.players[i].playmakerOVR = Convert.ToSingle(thisrow[47].ToString());
				    playerssold.players[i].superbootOVR = Convert.ToSingle(thisrow[48].ToString());
				    playerssold.players[i].ruckOVR = Convert.ToSingle(thisrow[49].ToString());
				    playerssold.players[i].scrumOVR = Convert.ToSingle(thisrow[_MIN_TOT_FREE_AGENTS].ToString());
				    playerssold.players[i].lineoutOVR = Convert.ToSingle(thisrow[51].ToString());
				    playerssold.players[i].uniqueTrainingFracPhysAtt = Convert.ToSingle(thisrow[52].ToString());
				    playerssold.players[i].uniqueTrainingFracSkills = Convert.ToSingle(thisrow[53].ToString());
			    }
		    }

		    yield return null;

		    // Factor updates run only when there are sales to compare against. With no teams, this
		    // block is never reached.
		    if (playersoldsaledata.numrows>0)
		    {
			    ui.db.BeginTransaction();

			    // Each team's factors are adjusted by every sale in turn. With ten sales, one
			    // factor can therefore move by up to ten random steps in a single call.
			    for (int a = 0; a < allteamstable.numrows; a++)
			    {			
				    for (int b = 0; b < playerssold.numPlayers; b++)
				    {
					    // The factor is chosen by listingteamid. A value of 0 uses the free-agent
					    // factor, -1 uses the draft factor, and any other team id, for example 7,
					    // uses the transfer factor.
					    float markeScaleFactor = allteamstable.dataRow[a].floatdata[0];
					    if (playersoldsaledata.dataRow[b].intdata[4]==0)
					    {
						    markeScaleFactor = allteamstable.dataRow[a].floatdata[1];
					    }
					    if (playersoldsaledata.dataRow[b].intdata[4]==-1)
					    {
						    markeScaleFactor = allteamstable.dataRow[a].floatdata[2];
					    }
					    // getOfferValue is given the sold player and the chosen factor, and its
					    // result is compared with the recorded offer value of the sale.
					    float teamWouldPay = getOfferValue(playerssold.players[b],markeScaleFactor);
					    float actualSaleValue = playersoldsaledata.dataRow[b].floatdata[0];
					    // If the team would have paid no more than the sale price, its factor
					    // rises; otherwise it falls. The float overload of Random.Range makes each
					    // step 0.01 to 0.1. For example, a factor of 1.0 with a would-pay of 900
					    // against a sale of 1000 becomes 1.01 to 1.1. A tie counts as a rise.
					    if (teamWouldPay<=actualSaleValue)
					    {
						    markeScaleFactor = markeScaleFactor + UnityEngine.Random.Range(0.01f,0.1f);
					    } else
					    {
						    markeScaleFactor = markeScaleFactor - UnityEngine.Random.Range(0.01f,0.1f);
					    }
					    // The factor is clamped after every single step, so it always stays within
					    // _MIN_MARKET_VIEW_FACTOR and _MAX_MARKET_VIEW_FACTOR between sales.
					    if (markeScaleFactor>_MAX_MARKET_VIEW_FACTOR)
					    {
						    markeScaleFactor = _MAX_MARKET_VIEW_FACTOR;
					    }
					    if (markeScaleFactor<_MIN_MARKET_VIEW_FACTOR)
					    {
						    markeScaleFactor = _MIN_MARKET_VIEW_FACTOR;
					    }
					    // The result is stored back into the same slot it was read from. The next
					    // sale of the same kind therefore starts from the updated value, which
					    // makes the order of sales matter.
					    if (playersoldsaledata.dataRow[b].intdata[4]!=0 && playersoldsaledata.dataRow[b].intdata[4]!=-1)
					    {
						    allteamstable.dataRow[a].floatdata[0] = markeScaleFactor;
					    }
					    if (playersoldsaledata.dataRow[b].intdata[4]==0)
					    {
						    allteamstable.dataRow[a].floatdata[1] = markeScaleFactor;
					    }
					    if (playersoldsaledata.dataRow[b].intdata[4]==-1)
					    {
						    allteamstable.dataRow[a].floatdata[2] = markeScaleFactor;
					    }
				    }
				
				    // InvariantCulture keeps the decimal separator a dot whatever the system
				    // locale is. A comma separator would turn one number into two SQL tokens.
				    query = "UPDATE teams SET transfermarketfactor = "+allteamstable.dataRow[a].floatdata[0].ToString(System.Globalization.CultureInfo.InvariantCulture)+", freeagentmarketfactor = "+allteamstable.dataRow[a].floatdata[1].ToString(System.Globalization.CultureInfo.InvariantCulture)+", draftmarketfactor = "+allteamstable.dataRow[a].floatdata[2].ToString(System.Globalization.CultureInfo.InvariantCulture)+" WHERE teamid = "+allteamstable.dataRow[a].intdata[0].ToString()+";";
				    result = new ArrayList();
				    result = ui.db.BasicQueryReturnArrayList(query);

				    // Yields once per team while the transaction is still open. The commit below
				    // happens only after the last team, several frames later.
				    yield return null;
			    }

			    ui.db.CommitTransaction();
		    }
        }

        // Incremented whether or not any factor changed.
        if (incpopUpIterOnCompletion==true)
        {
            ui.popupIteration++;
        }

        yield return null;
    }

    /// <summary>
    /// Loads the full roster of each eligible team, lets setWhoToSell decide each player's
    /// listedfortransfer flag, and writes back only the flags that changed.
    /// </summary>
    private IEnumerator COROUTINEupdateTransferListings(bool incpopUpIterOnCompletion,  int userTeamID)
    {
        // Unless autoManageUserTeam is set, the team whose teamid equals userTeamID is skipped
        // entirely.
        bool excludeUserTeam = true;
        if (ui.autoManageUserTeam)
        {
            excludeUserTeam = false;
        }

        // Row layout: intdata[0] is teamid and intdata[1] is leagueID.
        dataTable allteamstable = default(dataTable);
        allteamstable.numrows = 0;

        // One playerTable is reused for every team. Its players array is reallocated to the size
        // of each team's roster before it is filled.
        playerTable playertable = default(playerTable);
        playertable.numPlayers = 0;

        string query = "SELECT teamid, leagueID FROM teams;";
        ArrayList result = new ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);

        if (result.Count > 0)
        {
            allteamstable.name = "allteams";
            allteamstable.numrows = result.Count;
            allteamstable.selectedRow = 0;
            allteamstable.dataRow = new tableRow[allteamstable.numrows];
            for (int i = 0; i < result.Count; i++)
            {
                ArrayList thisrow = new ArrayList();
                thisrow = (ArrayList)result[i];
                allteamstable.dataRow[i].intdata = new int[2];
                allteamstable.dataRow[i].intdata[0] = Convert.ToInt32(thisrow[0].ToString());
                allteamstable.dataRow[i].intdata[1] = Convert.ToInt32(thisrow[1].ToString());
            }

            // Yields once after the team list is built and before the per-team work starts.
            yield return null;

            for (int a = 0; a < allteamstable.numrows; a++)
            {
                bool teamEligible = true;
                if (excludeUserTeam && allteamstable.dataRow[a].intdata[0] == userTeamID)
                {
                    teamEligible = false;
                }

                if (teamEligible == true)
                {
                    // The roster is ordered by ovr, best first, and carries both current and INIT
                    // attribute values. Cells are read by their position in this SELECT list, so
                    // editing the list shifts the indexes used below.
                    query = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer FROM players WHERE teamid = "+allteamstable.dataRow[a].intdata[0].ToString()+" ORDER BY ovr DESC;";
                    result = new ArrayList();
                    result = ui.db.BasicQueryReturnArrayList(query);

                    if (result.Count > 0)
                    {
                        playertable.numPlayers = result.Count;
                        playertable.players = new playerData[playertable.numPlayers];
                        for (int b = 0; b < playertable.numPlayers; b++)
                        {
                            ArrayList thisrow = new ArrayList();
                            thisrow = (ArrayList)result[b];

                            playertable.players[b].ID = Convert.ToInt32(thisrow[0].ToString());
                            playertable.players[b].firstname = thisrow[2].ToString();
                            playertable.players[b].lastname = thisrow[3].ToString();
                            playertable.players[b].trycelebration = Convert.ToInt32(thisrow[4].ToString());

                            playertable.players[b].attributes.age = Convert.ToInt32(thisrow[5].ToString());
                            playertable.players[b].attributes.height = Convert.ToSingle(thisrow[6].ToString());
                            playertable.players[b].attributes.weight = Convert.ToSingle(thisrow[7].ToString());
                            playertable.players[b].attributes.speed = Convert.ToSingle(thisrow[8].ToString());
                            playertable.players[b].attributes.acceleration = Convert.ToSingle(thisrow[9].ToString());
                            playertable.players[b].attributes.awareness = Convert.ToSingle(thisrow[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE].ToString());
                            playertable.players[b].attributes.discipline = Convert.ToSingle(thisrow[11].ToString());
                            playertable.players[b].attributes.fitness = Convert.ToSingle(thisrow[12].ToString());
                            playertable.players[b].attributes.tackling = Convert.ToSingle(thisrow[13].ToString());
                            playertable.players[b].attributes.agility = Convert.ToSingle(thisrow[14].ToString());
                            playertable.players[b].attributes.elusiveness = Convert.ToSingle(thisrow[_NEW_FRAN_DEFAULT_HALF_LENGTH].ToString());
                            playertable.players[b].attributes.fend = Convert.ToSingle(thisrow[16].ToString());
                            playertable.players[b].attributes.breaktackle = Convert.ToSingle(thisrow[17].ToString());
                            playertable.players[b].attributes.strength = Convert.ToSingle(thisrow[18].ToString());
                            playertable.players[b].attributes.handling = Convert.ToSingle(thisrow[19].ToString());
                            playertable.players[b].attributes.highball = Convert.ToSingle(thisrow[20].ToString());
                            playertable.players[b].attributes.lineoutjumping = Convert.ToSingle(thisrow[21].ToString());
                            playertable.players[b].attributes.lineoutthrow = Convert.ToSingle(thisrow[_AI_RECRUTMENT_AGE_THRESH].ToString());
                            playertable.players[b].attributes.rucking = Convert.ToSingle(thisrow[23].ToString());
                            playertable.players[b].attributes.scrummaging = Convert.ToSingle(thisrow[24].ToString());
                            playertable.players[b].attributes.form = Convert.ToSingle(thisrow[25].ToString());
                            playertable.players[b].attributes.passing = Convert.ToSingle(thisrow[26].ToString());
                            playertable.players[b].attributes.kicking = Convert.ToSingle(thisrow[27].ToString());
                            playertable.players[b].attributes.goalkicking = Convert.ToSingle(thisrow[28].ToString());
                            playertable.players[b].attributes.finesse = Convert.ToSingle(thisrow[29].ToString());
                            playertable.players[b].attributes.injury = Convert.ToSingle(thisrow[30].ToString());
                            playertable.players[b].attributes.offloads = Convert.ToSingle(thisrow[31].ToString());
                            playertable.players[b].attributes.bodyfat = Convert.ToSingle(thisrow[32].ToString());
                            playertable.players[b].attributes.leadership = Convert.ToSingle(thisrow[33].ToString());

                            playertable.players[b].attributesInit.age = Convert.ToInt32(thisrow[34].ToString());
                            playertable.players[b].attributesInit.height = Convert.ToSingle(thisrow[35].ToString());
                            playertable.players[b].attributesInit.weight = Convert.ToSingle(thisrow[36].ToString());
                            playertable.players[b].attributesInit.speed = Convert.ToSingle(thisrow[37].ToString());
                            playertable.players[b].attributesInit.acceleration = Convert.ToSingle(thisrow[38].ToString());
                            playertable.players[b].attributesInit.awareness = Convert.ToSingle(thisrow[39].ToString());
                            playertable.players[b].attributesInit.discipline = Convert.ToSingle(thisrow[40].ToString());
                            playertable.players[b].attributesInit.fitness = Convert.ToSingle(thisrow[41].ToString());
                            playertable.players[b].attributesInit.tackling = Convert.ToSingle(thisrow[42].ToString());
                            playertable.players[b].attributesInit.agility = Convert.ToSingle(thisrow[43].ToString());
                            playertable.players[b].attributesInit.elusiveness = Convert.ToSingle(thisrow[44].ToString());
                            playertable.players[b].attributesInit.fend = Convert.ToSingle(thisrow[45].ToString());
                            playertable.players[b].attributesInit.breaktackle = Convert.ToSingle(thisrow[46].ToString());
                            playertable.players[b].attributesInit.strength = Convert.ToSingle(thisrow[47].ToString());
                            playertable.players[b].attributesInit.handling = Convert.ToSingle(thisrow[48].ToString());
                            playertable.players[b].attributesInit.highball = Convert.ToSingle(thisrow[49].ToString());
                            playertable.players[b].attributesInit.lineoutjumping = Convert.ToSingle(thisrow[_MIN_TOT_FREE_AGENTS].ToString());
                            playertable.players[b].attributesInit.lineoutthrow = Convert.ToSingle(thisrow[51].ToString());
                            playertable.players[b].attributesInit.rucking = Convert.ToSingle(thisrow[52].ToString());
                            playertable.players[b].attributesInit.scrummaging = Convert.ToSingle(thisrow[53].ToString());
                            playertable.players[b].attributesInit.form = Convert.ToSingle(thisrow[54].ToString());
                            playertable.players[b].attributesInit.passing = Convert.ToSingle(thisrow[55].ToString());
                            playertable.players[b].attributesInit.kicking = Convert.ToSingle(thisrow[56].ToString());
                            playertable.players[b].attributesInit.goalkicking = Convert.ToSingle(thisrow[57].ToString());
                            playertable.players[b].attributesInit.finesse = Convert.ToSingle(thisrow[58].ToString());
                            playertable.players[b].attributesInit.injury = Convert.ToSingle(thisrow[59].ToString());
                            playertable.players[b].attributesInit.offloads = Convert.ToSingle(thisrow[60].ToString());
                            playertable.players[b].attributesInit.bodyfat = Convert.ToSingle(thisrow[61].ToString());
                            playertable.players[b].attributesInit.leadership = Convert.ToSingle(thisrow[62].ToString());
                            playertable.players[b].ovr = Convert.ToSingle(thisrow[63].ToString());
                            playertable.players[b].emv = Convert.ToSingle(thisrow[64].ToString());
                            playertable.players[b].country = thisrow[65].ToString();
                            playertable.players[b].reitrementAge = Convert.ToInt32(thisrow[66].ToString());
                            playertable.players[b].prefposID = Convert.ToInt32(thisrow[67].ToString());
                            playertable.players[b].contractrenewsetting = Convert.ToInt32(thisrow[68].ToString());
                            playertable.players[b].contractweeksremaining = Convert.ToInt32(thisrow[69].ToString());
                            playertable.players[b].physicaltrainingsetting = Convert.ToInt32(thisrow[70].ToString());
                            playertable.players[b].skilltrainingsetting = Convert.ToInt32(thisrow[71].ToString());
                            playertable.players[b].focustrainingsetting = Convert.ToInt32(thisrow[72].ToString());
                            playertable.players[b].weighttrainingsetting = Convert.ToInt32(thisrow[73].ToString());
                            playertable.players[b].weeklypay = Convert.ToSingle(thisrow[74].ToString());
                            playertable.players[b].listedfortransfer = Convert.ToInt32(thisrow[_PLAYERS_IN_DRAFT].ToString());
                        }

                        // Snapshot of each player's flag before setWhoToSell changes the table by
                        // ref. Comparing against it later limits the UPDATEs to players whose flag
                        // actually changed. For example, a player going from 0 to 1 produces one
                        // UPDATE, while unchanged players produce none.
                        int[] listedStatus = new int[playertable.numPlayers];
                        for (int c = 0; c < playertable.numPlayers; c++)
                        {
                            listedStatus[c] = playertable.players[c].listedfortransfer;
                        }

                        // The comparison below pairs players with listedStatus by index. It is
                        // only correct while setWhoToSell keeps the players in the same order.
                        setWhoToSell(ref playertable, 0);

                        // Each team gets its own transaction, and it is committed before that
                        // team's yield, unlike the other two coroutines.
                        ui.db.BeginTransaction();

                        for (int g = 0; g < playertable.numPlayers; g++)
                        {
                            // Players whose flag is unchanged are not written.
                            if (playertable.players[g].listedfortransfer != listedStatus[g])
                            {
                                query = "UPDATE players SET listedfortransfer = " + playertable.players[g].listedfortransfer.ToString() + " WHERE playerid = " + playertable.players[g].ID.ToString();
                                result = new ArrayList();
                                result = ui.db.BasicQueryReturnArrayList(query);
                            }
                        }

                        ui.db.CommitTransaction();
                    }
                }
                
                // Yields once per team, including ineligible teams and teams with no players.
                yield return null;
            }
        }

        // Incremented only after all teams have been processed.
        if (incpopUpIterOnCompletion == true)
        {
            ui.popupIteration++;
        }

        yield return null;
    }
}

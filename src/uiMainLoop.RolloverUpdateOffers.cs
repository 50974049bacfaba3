/*
 * Runs as a Unity coroutine that lets computer-run teams turn the players they are watching into
 * contract offers. It first decides whether to run at all, then builds the list of team ids,
 * skipping the user's team unless it is auto-managed. For each team it reads the team's facility
 * levels and market factors, gathers the ids from its viewing tables, and loads those players'
 * full records. It hands them to selectWhoToRecruit and writes an offer into the matching viewing
 * table for each chosen player, inside one transaction per team. The coroutine yields after the
 * team list and after each team, and can bump ui.popupIteration when it finishes.
 */
using UnityEngine;
using System.Collections;


public partial class uiMainLoop : MonoBehaviour
{
    #region "coroutines"
   
    /// <summary>
    /// Started through StartCoroutine, so each yield return null hands control back to Unity for
    /// one frame. The parameters set four things: whether ui.popupIteration is incremented at the
    /// end, which team belongs to the user, whether draft viewings are searched, and whether to
    /// skip all work before the user's league has played a round.
    /// </summary>
    IEnumerator COROUTINEupdateOffers(bool incpopUpIterOnCompletion, int userTeamID, bool includeDraftPlayers, bool updateOffersOnlyIfUserLeagueStarted)
    {
        // Defaults to running the update, so the league check below can only switch the update
        // off.
        bool continueWithUpdate = true;
        if (updateOffersOnlyIfUserLeagueStarted)
        {
            int userleagueid = getTeamLeagueID(userTeamID);
            // A current round of zero or less counts as not started. In that case every team is
            // skipped, but the popupIteration step at the end still runs.
            if (getCurrentRoundOfLeague(userleagueid) <= 0)
            {
                continueWithUpdate = false;
            }
        }
        if (continueWithUpdate)
        {
            // The user's team gets offers made for it only when ui.autoManageUserTeam is set.
            // Otherwise its viewings are left to the player.
            bool excludeUserTeam = true;
            if(ui.autoManageUserTeam){
                excludeUserTeam = false;
            }
            // A one-element array holding -1 marks "no teams found". The check before the team
            // loop reads element 0 to decide whether to do any work.
            int[] teamids = new int[1];
            teamids[0] = -1;
            string query;
            if(excludeUserTeam){
                // With userTeamID 7 this builds "SELECT teamid FROM teams WHERE teamid != 7;".
                query = "SELECT teamid FROM teams WHERE teamid != " + userTeamID.ToString() + ";";
            } else {
                query = "SELECT teamid FROM teams;";
            }
            System.Collections.ArrayList result = new System.Collections.ArrayList();
            // Each element of the returned ArrayList is itself an ArrayList for one row, with
            // columns in SELECT order. That is why the row is cast and indexed by position below.
            result = ui.db.BasicQueryReturnArrayList(query);
            System.Collections.ArrayList thisrow;
            if (result.Count > 0)
            {
                // The sentinel array is replaced only when rows exist, so an empty result keeps
                // teamids[0] at -1.
                teamids = new int[result.Count];
                for (int i = 0; i < result.Count; i++)
                {
                    thisrow = new System.Collections.ArrayList();
                    thisrow = (System.Collections.ArrayList)result[i];
                    teamids[i] = System.Convert.ToInt32(thisrow[0].ToString());
                }
            }
            // Pauses one frame after reading the team list, before the per-team work starts.
            yield return null;
            
            // Skips all teams when the query returned no rows and the sentinel is still in place.
            if (teamids[0] != -1)
            {
                for (int a = 0; a < teamids.Length; a++)
                {
                    float thisTeamBalance = 0f;
                    // The balance is read once per team, before any offers. Every offer for this
                    // team is capped against this same figure, and the cap is not lowered as
                    // offers are made.
                    thisTeamBalance = getTeamFinancialBalance(teamids[a]);
                    // The six columns are read back by position (0 to 5), so their order here must
                    // match the indexing below.
                    query = "SELECT training_level, gym_level, transfermarketfactor, freeagentmarketfactor, draftmarketfactor, nutrition_level FROM teams WHERE teamid = " + teamids[a].ToString() + ";";
                    result = new System.Collections.ArrayList();
                    result = ui.db.BasicQueryReturnArrayList(query);
                    if (result.Count > 0)
                    {
                        thisrow = new System.Collections.ArrayList();
                        thisrow = (System.Collections.ArrayList)result[0];
                        int trainingFacilityLevel = System.Convert.ToInt32(thisrow[0].ToString());
                        int gymFacilityLevel = System.Convert.ToInt32(thisrow[1].ToString());
                        // The three market factors are used later: one per viewing table, each
                        // chosen by the player's leagueTeamID.
                        float transfermarketfactor = System.Convert.ToSingle(thisrow[2].ToString());
                        float freeagentmarketfactor = System.Convert.ToSingle(thisrow[3].ToString());
                        float draftmarketfactor = System.Convert.ToSingle(thisrow[4].ToString());
                        int nutritionFacilityLevel = System.Convert.ToInt32(thisrow[5].ToString());

                        // Same -1 sentinel as the team list: it stays in place when the team is
                        // watching no one.
                        int[] viewingplayerids = new int[1];
                        viewingplayerids[0] = -1;
                        // SQL UNION removes duplicate rows. A player who shows up in more than one
                        // viewing table for this team appears once in the id list.
                        query = "SELECT playerid FROM transferviewings WHERE viewingteamid = " + teamids[a].ToString() + " UNION SELECT playerid FROM freeagentviewings WHERE viewingteamid = " + teamids[a].ToString();
                        // The draft viewings are added only on request. When they are left out,
                        // the query is still closed with a semicolon.
                        if(includeDraftPlayers){
                            query = query + " UNION SELECT playerid FROM draftplayerviewings WHERE viewingteamid = " + teamids[a].ToString() + ";";
                        } else {
                            query = query + ";";
                        }
                        result = new System.Collections.ArrayList();
                        result = ui.db.BasicQueryReturnArrayList(query);
                        if (result.Count > 0)
                        {
                            viewingplayerids = new int[result.Count];
                            for (int i = 0; i < result.Count; i++)
                            {
                                thisrow = new System.Collections.ArrayList();
                                thisrow = (System.Collections.ArrayList)result[i];
                                viewingplayerids[i] = System.Convert.ToInt32(thisrow[0].ToString());
                            }
                        }
                        // The players query is built and run only when at least one viewed player
                        // id was found.
                        if (viewingplayerids[0] != -1)
                        {
                            string tempquery = string.Empty;
                            for (int i = 0; i < viewingplayerids.Length; i++)
                            {
                                // Joins the ids into an OR chain, with no OR after the last one.
                                // For ids 4, 9 and 12 this gives "playerid = 4 OR playerid = 9 OR
                                // playerid = 12".
                                tempquery = tempquery + "playerid = " + viewingplayerids[i].ToString();
                                if (i < viewingplayerids.Length - 1)
                                {
                                    tempquery = tempquery + " OR ";
                                }
                            }

                            // The assignments below read columns by index from 0 to 85. Adding,
                            // removing or reordering a column here means renumbering every one of
                            // them.
                            query = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills FROM players WHERE " + tempquery + ";";
                            result = new System.Collections.ArrayList();
                            result = ui.db.BasicQueryReturnArrayList(query);
                            // The table stays as freshly constructed if no player rows match. It
                            // is passed to selectWhoToRecruit either way.
                            playerTable playersToConsider = new playerTable();
                            if (result.Count > 0)
                            {
                                // numPlayers is set to the row count and the players array is
                                // sized to match, so the loop fills every slot exactly once.
                                playersToConsider.numPlayers = result.Count;
                                playersToConsider.players = new playerData[playersToConsider.numPlayers];
                                for (int i = 0; i < playersToConsider.numPlayers; i++)
                                {
                                    thisrow = new System.Collections.ArrayList();
                                    thisrow = (System.Collections.ArrayList)result[i];
                                    // The team id read here from column 1 later decides which
                                    // viewing table gets the offer: above zero for transfers, zero
                                    // for free agents, -1 for draft players.
                                    playersToConsider.players[i].ID = System.Convert.ToInt32(thisrow[0].ToString());
                                    playersToConsider.players[i].leagueTeamID = System.Convert.ToInt32(thisrow[1].ToString());
                                    playersToConsider.players[i].firstname = thisrow[2].ToString();
                                    playersToConsider.players[i].lastname = thisrow[3].ToString();
                                    playersToConsider.players[i].trycelebration = System.Convert.ToInt32(thisrow[4].ToString());
                                    playersToConsider.players[i].attributes.age = System.Convert.ToInt32(thisrow[5].ToString());
                                    playersToConsider.players[i].attributes.height = System.Convert.ToSingle(thisrow[6].ToString());
                                    playersToConsider.players[i].attributes.weight = System.Convert.ToSingle(thisrow[7].ToString());
                                    playersToConsider.players[i].attributes.speed = System.Convert.ToSingle(thisrow[8].ToString());
                                    playersToConsider.players[i].attributes.acceleration = System.Convert.ToSingle(thisrow[9].ToString());
                                    playersToConsider.players[i].attributes.awareness = System.Convert.ToSingle(thisrow[10].ToString());
                                    playersToConsider.players[i].attributes.discipline = System.Convert.ToSingle(thisrow[11].ToString());
                                    playersToConsider.players[i].attributes.fitness = System.Convert.ToSingle(thisrow[12].ToString());
                                    playersToConsider.players[i].attributes.tackling = System.Convert.ToSingle(thisrow[13].ToString());
                                    playersToConsider.players[i].attributes.agility = System.Convert.ToSingle(thisrow[14].ToString());
                                    playersToConsider.players[i].attributes.elusiveness = System.Convert.ToSingle(thisrow[15].ToString());
                                    playersToConsider.players[i].attributes.fend = System.Convert.ToSingle(thisrow[16].ToString());
                                    playersToConsider.players[i].attributes.breaktackle = System.Convert.ToSingle(thisrow[17].ToString());
                                    playersToConsider.players[i].attributes.strength = System.Convert.ToSingle(thisrow[18].ToString());
                                    playersToConsider.players[i].attributes.handling = System.Convert.ToSingle(thisrow[19].ToString());
                                    playersToConsider.players[i].attributes.highball = System.Convert.ToSingle(thisrow[20].ToString());
                                    playersToConsider.players[i].attributes.lineoutjumping = System.Convert.ToSingle(thisrow[21].ToString());
                                    playersToConsider.players[i].attributes.lineoutthrow = System.Convert.ToSingle(thisrow[22].ToString());
                                    playersToConsider.players[i].attributes.rucking = System.Convert.ToSingle(thisrow[23].ToString());
                                    playersToConsider.players[i].attributes.scrummaging = System.Convert.ToSingle(thisrow[24].ToString());
                                    playersToConsider.players[i].attributes.form = System.Convert.ToSingle(thisrow[25].ToString());
                                    playersToConsider.players[i].attributes.passing = System.Convert.ToSingle(thisrow[26].ToString());
                                    playersToConsider.players[i].attributes.kicking = System.Convert.ToSingle(thisrow[27].ToString());
                                    playersToConsider.players[i].attributes.goalkicking = System.Convert.ToSingle(thisrow[28].ToString());
                                    playersToConsider.players[i].attributes.finesse = System.Convert.ToSingle(thisrow[29].ToString());
                                    playersToConsider.players[i].attributes.injury = System.Convert.ToSingle(thisrow[30].ToString());
                                    playersToConsider.players[i].attributes.offloads = System.Convert.ToSingle(thisrow[31].ToString());
                                    playersToConsider.players[i].attributes.bodyfat = System.Convert.ToSingle(thisrow[32].ToString());
                                    playersToConsider.players[i].attributes.leadership = System.Convert.ToSingle(thisrow[33].ToString());
                                    // Columns 34 to 62 fill attributesInit with the same fields,
                                    // in the same order, as attributes above.
                                    playersToConsider.players[i].attributesInit.age = System.Convert.ToInt32(thisrow[34].ToString());
                                    playersToConsider.players[i].attributesInit.height = System.Convert.ToSingle(thisrow[35].ToString());
                                    playersToConsider.players[i].attributesInit.weight = System.Convert.ToSingle(thisrow[36].ToString());
                                    playersToConsider.players[i].attributesInit.speed = System.Convert.ToSingle(thisrow[37].ToString());
                                    playersToConsider.players[i].attributesInit.acceleration = System.Convert.ToSingle(thisrow[38].ToString());
                                    playersToConsider.players[i].attributesInit.awareness = System.Convert.ToSingle(thisrow[39].ToString());
                                    playersToConsider.players[i].attributesInit.discipline = System.Convert.ToSingle(thisrow[40].ToString());
                                    playersToConsider.players[i].attributesInit.fitness = System.Convert.ToSingle(thisrow[41].ToString());
                                    playersToConsider.players[i].attributesInit.tackling = System.Convert.ToSingle(thisrow[42].ToString());
                                    playersToConsider.players[i].attributesInit.agility = System.Convert.ToSingle(thisrow[43].ToString());
                                    playersToConsider.players[i].attributesInit.elusiveness = System.Convert.ToSingle(thisrow[44].ToString());
                                    playersToConsider.players[i].attributesInit.fend = System.Convert.ToSingle(thisrow[45].ToString());
                                    playersToConsider.players[i].attributesInit.breaktackle = System.Convert.ToSingle(thisrow[46].ToString());
                                    playersToConsider.players[i].attributesInit.strength = System.Convert.ToSingle(thisrow[47].ToString());
                                    playersToConsider.players[i].attributesInit.handling = System.Convert.ToSingle(thisrow[48].ToString());
                                    playersToConsider.players[i].attributesInit.highball = System.Convert.ToSingle(thisrow[49].ToString());
                                    playersToConsider.players[i].attributesInit.lineoutjumping = System.Convert.ToSingle(thisrow[50].ToString());
                                    playersToConsider.players[i].attributesInit.lineoutthrow = System.Convert.ToSingle(thisrow[51].ToString());
                                    playersToConsider.players[i].attributesInit.rucking = System.Convert.ToSingle(thisrow[52].ToString());
                                    playersToConsider.players[i].attributesInit.scrummaging = System.Convert.ToSingle(thisrow[53].ToString());
                                    playersToConsider.players[i].attributesInit.form = System.Convert.ToSingle(thisrow[54].ToString());
                                    playersToConsider.players[i].attributesInit.passing = System.Convert.ToSingle(thisrow[55].ToString());
                                    playersToConsider.players[i].attributesInit.kicking = System.Convert.ToSingle(thisrow[56].ToString());
                                    playersToConsider.players[i].attributesInit.goalkicking = System.Convert.ToSingle(thisrow[57].ToString());
                                    playersToConsider.players[i].attributesInit.finesse = System.Convert.ToSingle(thisrow[58].ToString());
                                    playersToConsider.players[i].attributesInit.injury = System.Convert.ToSingle(thisrow[59].ToString());
                                    playersToConsider.players[i].attributesInit.offloads = System.Convert.ToSingle(thisrow[60].ToString());
                                    playersToConsider.players[i].attributesInit.bodyfat = System.Convert.ToSingle(thisrow[61].ToString());
                                    playersToConsider.players[i].attributesInit.leadership = System.Convert.ToSingle(thisrow[62].ToString());
                                    // Columns 63 onward hold ratings, contract, training and
                                    // per-role OVR values, stored straight onto the player record.
                                    playersToConsider.players[i].ovr = System.Convert.ToSingle(thisrow[63].ToString());
                                    playersToConsider.players[i].emv = System.Convert.ToSingle(thisrow[64].ToString());
                                    playersToConsider.players[i].country = thisrow[65].ToString();
                                    playersToConsider.players[i].reitrementAge = System.Convert.ToInt32(thisrow[66].ToString());
                                    playersToConsider.players[i].prefposID = System.Convert.ToInt32(thisrow[67].ToString());
                                    playersToConsider.players[i].contractrenewsetting = System.Convert.ToInt32(thisrow[68].ToString());
                                    playersToConsider.players[i].contractweeksremaining = System.Convert.ToInt32(thisrow[69].ToString());
                                    playersToConsider.players[i].physicaltrainingsetting = System.Convert.ToInt32(thisrow[70].ToString());
                                    playersToConsider.players[i].skilltrainingsetting = System.Convert.ToInt32(thisrow[71].ToString());
                                    playersToConsider.players[i].focustrainingsetting = System.Convert.ToInt32(thisrow[72].ToString());
                                    playersToConsider.players[i].weighttrainingsetting = System.Convert.ToInt32(thisrow[73].ToString());
                                    playersToConsider.players[i].weeklypay = System.Convert.ToSingle(thisrow[74].ToString());
                                    playersToConsider.players[i].listedfortransfer = System.Convert.ToInt32(thisrow[75].ToString());
                                    playersToConsider.players[i].spaceAttackOVR = System.Convert.ToSingle(thisrow[76].ToString());
                                    playersToConsider.players[i].powerAttackOVR = System.Convert.ToSingle(thisrow[77].ToString());
                                    playersToConsider.players[i].defenseOVR = System.Convert.ToSingle(thisrow[78].ToString());
                                    playersToConsider.players[i].playmakerOVR = System.Convert.ToSingle(thisrow[79].ToString());
                                    playersToConsider.players[i].superbootOVR = System.Convert.ToSingle(thisrow[80].ToString());
                                    playersToConsider.players[i].ruckOVR = System.Convert.ToSingle(thisrow[81].ToString());
                                    playersToConsider.players[i].scrumOVR = System.Convert.ToSingle(thisrow[82].ToString());
                                    playersToConsider.players[i].lineoutOVR = System.Convert.ToSingle(thisrow[83].ToString());
                                    playersToConsider.players[i].uniqueTrainingFracPhysAtt = System.Convert.ToSingle(thisrow[84].ToString());
                                    playersToConsider.players[i].uniqueTrainingFracSkills = System.Convert.ToSingle(thisrow[85].ToString());
                                    
                                }
                            }
                            // The facility levels and the other arguments are passed through
                            // unchanged. The offer steps below use only the players in the
                            // returned table, read through its numPlayers and players fields.
                            playerTable playersToRecruit = selectWhoToRecruit(playersToConsider, teamids[a], 3, trainingFacilityLevel, gymFacilityLevel, nutritionFacilityLevel, true);
                            // One transaction wraps every offer update for this team and is
                            // committed after the loop. It is opened even when nothing is chosen.
                            ui.db.BeginTransaction();
                            for (int i = 0; i < playersToRecruit.numPlayers; i++)
                            {
                                // The query is reset for each player, so a player who matches none
                                // of the three branches leaves it empty and no update runs.
                                query = string.Empty;
                                // Players on a team (leagueTeamID above zero) get a transfer offer
                                // only when they are listed for transfer. An unlisted rostered
                                // player matches no branch and gets no offer.
                                if (playersToRecruit.players[i].leagueTeamID > 0 && playersToRecruit.players[i].listedfortransfer == 1)
                                {
                                    // The offer starts from getOfferValue with the transfer
                                    // factor, is capped at the team's balance, and is then raised
                                    // to a floor if it ends up below 1000.
                                    float offerValue = getOfferValue(playersToRecruit.players[i], transfermarketfactor);
                                    // Cap and floor apply in that order. With a balance of 600 and
                                    // a computed offer of 5000, the cap gives 600, and the floor
                                    // then turns that into 1500 or 2000.
                                    if(thisTeamBalance < offerValue){
                                        offerValue = thisTeamBalance;
                                    }
                                    if (offerValue < 1000f)
                                    {
                                        // Random.Range with int arguments excludes the upper
                                        // bound, so this draws 1 to 1000. Values 1 to 499 give
                                        // 1500 and values 500 to 1000 give 2000, which is 499
                                        // against 501 in a thousand. For example, a computed offer
                                        // of 800 becomes 1500 or 2000, while an offer of 1000 or
                                        // more keeps its value.
                                        if (UnityEngine.Random.Range(1, 1000 + 1) < 500)
                                        {
                                            offerValue = 1500f;
                                        }
                                        else
                                        {
                                            offerValue = 2000f;
                                        }
                                    }
                                    // InvariantCulture keeps a dot as the decimal separator in the
                                    // SQL text whatever the machine's locale. For example, an
                                    // offer of 1500.5 is written as "1500.5".
                                    query = "UPDATE transferviewings SET viewingteamoffercontract = 1, viewingteamoffervalue = " + offerValue.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE viewingteamid = " + teamids[a].ToString() + " AND playerid = " + playersToRecruit.players[i].ID.ToString() + ";";

                                }

                                if (playersToRecruit.players[i].leagueTeamID == 0)
                                {
                                    // Free agents (leagueTeamID zero) use the free-agent market
                                    // factor, with the same balance cap and floor as transfers.
                                    float offerValue = getOfferValue(playersToRecruit.players[i], freeagentmarketfactor);
                                    if (thisTeamBalance < offerValue)
                                    {
                                        offerValue = thisTeamBalance;
                                    }
                                    if (offerValue < 1000f)
                                    {
                                        // Same 1500-or-2000 draw as in the transfer branch.
                                        if (UnityEngine.Random.Range(1, 1000 + 1) < 500)
                                        {
                                            offerValue = 1500f;
                                        }
                                        else
                                        {
                                            offerValue = 2000f;
                                        }
                                    }
                                    // The update targets the row for this viewing team and player
                                    // in freeagentviewings, setting the offer flag and the value.
                                    query = "UPDATE freeagentviewings SET viewingteamoffercontract = 1, viewingteamoffervalue = " + offerValue.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE viewingteamid = " + teamids[a].ToString() + " AND playerid = " + playersToRecruit.players[i].ID.ToString() + ";";

                                }
                                if (playersToRecruit.players[i].leagueTeamID == -1)
                                {
                                    // Draft players (leagueTeamID -1) use the draft market factor.
                                    // This branch can only be reached for players read from
                                    // draftplayerviewings when includeDraftPlayers was set.
                                    float offerValue = getOfferValue(playersToRecruit.players[i], draftmarketfactor);
                                    if (thisTeamBalance < offerValue)
                                    {
                                        offerValue = thisTeamBalance;
                                    }
                                    if (offerValue < 1000f)
                                    {
                                        // Same 1500-or-2000 draw as in the other two branches.
                                        if (UnityEngine.Random.Range(1, 1000 + 1) < 500)
                                        {
                                            offerValue = 1500f;
                                        }
                                        else
                                        {
                                            offerValue = 2000f;
                                        }
                                    }
                                    // Each branch writes only to its own viewing table, and the
                                    // three leagueTeamID tests cannot all match at once. So at
                                    // most one update runs per chosen player.
                                    query = "UPDATE draftplayerviewings SET viewingteamoffercontract = 1, viewingteamoffervalue = " + offerValue.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE viewingteamid = " + teamids[a].ToString() + " AND playerid = " + playersToRecruit.players[i].ID.ToString() + ";";

                                }
                                result = new System.Collections.ArrayList();
                                // The update is sent only when one of the three branches built a
                                // query.
                                if (query != string.Empty)
                                {
                                    result = ui.db.BasicQueryReturnArrayList(query);
                                }
                            }
                            // Commits this team's offer updates together before moving to the next
                            // team.
                            ui.db.CommitTransaction();
                        }
                    }
                    // Yields once per team, so the work is spread over frames. Teams with no
                    // facility row or no viewings still cost one frame.
                    yield return null;
                }
            }
        }

        // Runs whether the update went ahead or was skipped by the league check. A caller waiting
        // on popupIteration therefore sees it advance in both cases.
        if(incpopUpIterOnCompletion)
        {
            ui.popupIteration = ui.popupIteration + 1;
        }
        // Final yield, after which the coroutine ends.
        yield return null;
    }

    #endregion
}

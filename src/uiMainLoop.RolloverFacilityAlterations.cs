/*
 * Runs each week's facility upkeep decisions and completes facility work already under way.
 * COROUTINEsetFacilityAlterations loads every team's finances, facility levels and alteration
 * timers, adds summed transactions, then picks at most one upgrade or downgrade per team in an
 * active league through requestFacilityUpOrDowngrade, or else rewrites the team's financial target
 * and market factors. COROUTINEperformFacilityAlterations walks each active league and each of
 * nine facility columns, applies alterations whose remaining time runs out within the elapsed
 * weeks, messages the user's team, and counts down the other timers.
 * getMembersAndMerchandiseEfficiency turns ladder rank, win streak and marketing level into a
 * factor capped at 1.0. Both coroutines yield null between phases and can bump ui.popupIteration
 * when done.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public partial class uiMainLoop : MonoBehaviour
{
    /// <summary>
    /// Decides facility changes for computer-run teams. Odd team ids use a five-facility plan
    /// capped at level 5, and even ids use a three-facility plan capped at level 3. The user's team
    /// is included only when ui.autoManageUserTeam is set. When incpopUpIterOnCompletion is true,
    /// ui.popupIteration is raised by one once every team has been handled, even when no rows were
    /// found.
    /// </summary>
    private IEnumerator COROUTINEsetFacilityAlterations(bool incpopUpIterOnCompletion, int userTeamID)
    {
        bool
            excludeUserTeam = true;

        // The user's team is normally skipped so that only computer-run teams get automatic
        // changes. Auto-management opts it back in.
        if (ui.autoManageUserTeam == true)
        {
            excludeUserTeam = false;
        }

        string
            query;

        // Both queries must keep this exact column order, because the parsing loop below maps
        // column positions straight to intdata and floatdata slots.
        if (excludeUserTeam == true)
        {
            query = "SELECT teamid, financialtarget, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, nutrition_level,stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, nutrition_alter_time_rem FROM teams WHERE teamid != " + userTeamID.ToString() + ";";
        }
        else
        {
            query = "SELECT teamid, financialtarget, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, nutrition_level,stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, nutrition_alter_time_rem FROM teams;";
        }

        ArrayList
            result = new ArrayList();

        // Each element of result is itself an ArrayList holding one row's column values in SELECT
        // order.
        result = ui.db.BasicQueryReturnArrayList(query);
        dataTable
            theTeamsTable = default(dataTable);
        // Starting numrows at zero means an empty result skips both blocks below, and only the
        // popup increment runs.
        theTeamsTable.numrows = 0;

        if (result.Count > 0)
        {
            theTeamsTable.numrows = result.Count;
            // One tableRow per team. The rows are filled in place by index, so the array is sized
            // from the result count before the loop.
            theTeamsTable.dataRow = new tableRow[theTeamsTable.numrows];

            int
                i = 0;

            ArrayList
                thisrow;

            while (i < theTeamsTable.numrows)
            {
                thisrow = new ArrayList();
                thisrow = (ArrayList)result[i];

                // floatdata holds financialtarget in [0], funds in [1] and this round's balance in
                // [2]. The new array starts [2] at 0.0, which is kept if no transactions are found
                // for this round.
                theTeamsTable.dataRow[i].floatdata = new float[3];
                theTeamsTable.dataRow[i].intdata = new int[19];

                // intdata[0] is the team id. Every later query and request uses it to name the
                // team.
                theTeamsTable.dataRow[i].intdata[0] = System.Convert.ToInt32(thisrow[0].ToString());
                theTeamsTable.dataRow[i].floatdata[0] = System.Convert.ToSingle(thisrow[1].ToString());
                theTeamsTable.dataRow[i].floatdata[1] = System.Convert.ToSingle(thisrow[2].ToString());

                // Facility levels land in intdata[1..9], in the order stadium, members, training,
                // gym, scouting, academy, medical, marketing, nutrition. The matching alteration
                // timers land in intdata[10..18], so each facility's timer sits at its level index
                // plus 9.
                theTeamsTable.dataRow[i].intdata[1] = System.Convert.ToInt32(thisrow[3].ToString());
                theTeamsTable.dataRow[i].intdata[2] = System.Convert.ToInt32(thisrow[4].ToString());
                theTeamsTable.dataRow[i].intdata[3] = System.Convert.ToInt32(thisrow[5].ToString());
                theTeamsTable.dataRow[i].intdata[4] = System.Convert.ToInt32(thisrow[6].ToString());
                theTeamsTable.dataRow[i].intdata[5] = System.Convert.ToInt32(thisrow[7].ToString());
                theTeamsTable.dataRow[i].intdata[6] = System.Convert.ToInt32(thisrow[8].ToString());
                theTeamsTable.dataRow[i].intdata[7] = System.Convert.ToInt32(thisrow[9].ToString());
                theTeamsTable.dataRow[i].intdata[8] = System.Convert.ToInt32(thisrow[10].ToString());
                theTeamsTable.dataRow[i].intdata[9] = System.Convert.ToInt32(thisrow[11].ToString());
                theTeamsTable.dataRow[i].intdata[10] = System.Convert.ToInt32(thisrow[12].ToString());
                theTeamsTable.dataRow[i].intdata[11] = System.Convert.ToInt32(thisrow[13].ToString());
                theTeamsTable.dataRow[i].intdata[12] = System.Convert.ToInt32(thisrow[14].ToString());
                theTeamsTable.dataRow[i].intdata[13] = System.Convert.ToInt32(thisrow[15].ToString());
                theTeamsTable.dataRow[i].intdata[14] = System.Convert.ToInt32(thisrow[16].ToString());
                theTeamsTable.dataRow[i].intdata[15] = System.Convert.ToInt32(thisrow[17].ToString());
                theTeamsTable.dataRow[i].intdata[16] = System.Convert.ToInt32(thisrow[18].ToString());
                theTeamsTable.dataRow[i].intdata[17] = System.Convert.ToInt32(thisrow[19].ToString());
                theTeamsTable.dataRow[i].intdata[18] = System.Convert.ToInt32(thisrow[20].ToString());

                i++;
            }

            // Yields one frame after parsing so the per-team finance queries below start in a new
            // frame.
            yield return null;

            int e = 0;

            while (e < theTeamsTable.numrows)
            {
                // Sums every transaction the team has ever recorded. The sum is added to
                // init_funds to give the funds the team currently holds.
                query = "SELECT SUM(amount) FROM financialtransactions WHERE teamid = " + theTeamsTable.dataRow[e].intdata[0].ToString() + ";";
                result = new ArrayList();
                result = ui.db.BasicQueryReturnArrayList(query);

                if (result.Count > 0)
                {
                    thisrow = new ArrayList();
                    thisrow = (ArrayList)result[0];

                    // An empty sum value is skipped, which leaves floatdata[1] at the bare
                    // init_funds figure.
                    if (thisrow[0].ToString() != string.Empty)
                    {
                        // floatdata[1] now means available funds. For example, init_funds 500000
                        // plus a transaction sum of -120000 gives 380000.
                        theTeamsTable.dataRow[e].floatdata[1] = theTeamsTable.dataRow[e].floatdata[1] + System.Convert.ToSingle(thisrow[0].ToString());
                    }
                }

                // Season and round are looked up per team through its league, so teams in
                // different leagues are each measured against their own current round.
                int currLeagueID = getTeamLeagueID(theTeamsTable.dataRow[e].intdata[0]);
                int currSeasonNum = getCurrentSeasonOfLeague(currLeagueID);
                int currRoundNum = getCurrentRoundOfLeague(currLeagueID);

                // Narrows the same sum to the current season and round. The result is the team's
                // net cash flow for this round only.
                query = "SELECT SUM(amount) FROM financialtransactions WHERE teamid = " + theTeamsTable.dataRow[e].intdata[0].ToString() + " AND season = " + currSeasonNum + " AND round = " + currRoundNum + ";";
                result = new ArrayList();
                result = ui.db.BasicQueryReturnArrayList(query);

                if (result.Count > 0)
                {
                    thisrow = new ArrayList();
                    thisrow = (ArrayList)result[0];

                    if (thisrow[0].ToString() != string.Empty)
                    {
                        // This overwrites rather than adds, so floatdata[2] holds only this
                        // round's net, which is the figure the downgrade test later requires to be
                        // positive.
                        theTeamsTable.dataRow[e].floatdata[2] = System.Convert.ToSingle(thisrow[0].ToString());
                    }
                }

                e++;
            }

            // The decisions below use the in-memory snapshot taken above. Database changes made
            // during these yields are not seen by them.
            yield return null;
        }

        if (theTeamsTable.numrows > 0)
        {
            int
                a = 0;

            while (a < theTeamsTable.numrows)
            {
                bool
                    excludeTeam = false;

                int
                    leagueID = getTeamLeagueID(theTeamsTable.dataRow[a].intdata[0]);

                // Teams in inactive leagues are left alone entirely. Their financial targets and
                // market factors are not touched either.
                if (isLeagueActive(leagueID) == false)
                {
                    excludeTeam = true;
                }

                if (excludeTeam == false)
                {
                    float
                        availableFunds = theTeamsTable.dataRow[a].floatdata[1];

                    float
                        thisWeeksFinancialBalance = theTeamsTable.dataRow[a].floatdata[2];

                    int
                        facilityUpgradeStrategy = 1;

                    // The team id's parity fixes the plan, so a given team follows the same plan
                    // every week.
                    if (IsOdd(theTeamsTable.dataRow[a].intdata[0]) == true)
                    {
                        facilityUpgradeStrategy = 1;
                    }
                    else
                    {
                        facilityUpgradeStrategy = 2;
                    }

                    if (facilityUpgradeStrategy == 1)
                    {
                        string
                            upgradestring = string.Empty;

                        // 100 is only a sentinel above any reachable level, so the first eligible
                        // facility always replaces it.
                        int
                            lowestFacLevel = 100;

                        int
                            bestIndex = -1;

                        // Candidates are checked in the order Members, Marketing, Stadium, Gym,
                        // Training. bestIndex records the chosen facility's intdata level index so
                        // its cost can be looked up afterwards.
                        for (int b = 0; b < 5; b++)
                        {
                            int
                                currFacLevelIndex = -1;

                            int
                                currFacAlterTimeIndex = -1;

                            string
                                currupgradestring = string.Empty;

                            if (b == 0)
                            {
                                currupgradestring = "Members";
                                currFacLevelIndex = 2;
                                currFacAlterTimeIndex = 11;
                            }

                            if (b == 1)
                            {
                                currupgradestring = "Marketing";
                                currFacLevelIndex = 8;
                                currFacAlterTimeIndex = 17;
                            }

                            if (b == 2)
                            {
                                currupgradestring = "Stadium";
                                currFacLevelIndex = 1;
                                currFacAlterTimeIndex = 10;
                            }

                            if (b == 3)
                            {
                                currupgradestring = "Gym";
                                currFacLevelIndex = 4;
                                currFacAlterTimeIndex = 13;
                            }

                            if (b == 4)
                            {
                                currupgradestring = "Training";
                                currFacLevelIndex = 3;
                                currFacAlterTimeIndex = 12;
                            }

                            if (currFacLevelIndex != -1 && currFacAlterTimeIndex != -1 && currupgradestring != string.Empty)
                            {
                                // A facility with a positive timer is already being altered and
                                // cannot be picked again until its timer reaches zero.
                                if (theTeamsTable.dataRow[a].intdata[currFacAlterTimeIndex] <= 0)
                                {
                                    // Level 5 is the ceiling for this plan, so facilities already
                                    // at 5 are never upgraded by it.
                                    if (theTeamsTable.dataRow[a].intdata[currFacLevelIndex] < 5)
                                    {
                                        // The strict less-than keeps the earlier facility on a
                                        // tie. With Members 3, Marketing 2 and Stadium 2,
                                        // Marketing wins, because Stadium's 2 is not below 2.
                                        if (theTeamsTable.dataRow[a].intdata[currFacLevelIndex] < lowestFacLevel)
                                        {
                                            lowestFacLevel = theTeamsTable.dataRow[a].intdata[currFacLevelIndex];
                                            upgradestring = currupgradestring;
                                            bestIndex = currFacLevelIndex;
                                        }
                                    }
                                }
                            }
                        }

                        bool
                            upgraderequested = false;

                        if (upgradestring != string.Empty)
                        {
                            // The cost is quoted for the level being reached. A facility at level
                            // 2 is priced at level 3.
                            float
                                upgradecost = facilityGetUpgradeCost(theTeamsTable.dataRow[a].intdata[bestIndex] + 1, upgradestring);

                            // Only funds already held count. This round's balance is not added on
                            // top.
                            if (availableFunds >= upgradecost)
                            {
                                // Asks for the upgrade of the chosen facility for this team, with
                                // true as the direction flag. The downgrade call below passes
                                // false instead.
                                requestFacilityUpOrDowngrade(theTeamsTable.dataRow[a].intdata[0], upgradestring, true, true);
                                upgraderequested = true;
                            }
                            else
                            {
                                // Unity's float Random.Range can return either end of the range,
                                // so the factor lies anywhere from 0.1 to _MIN_MARKET_VIEW_FACTOR
                                // inclusive.
                                float
                                    reductionfactor = Random.Range(0.1f, uiMainLoop._MIN_MARKET_VIEW_FACTOR);

                                // When the team cannot afford the upgrade, its financial target
                                // becomes the upgrade cost. Its transfer, free-agent and draft
                                // market factors are each multiplied by the same random factor.
                                // Invariant-culture formatting keeps the decimal point a dot in
                                // the SQL text on any locale.
                                query = "UPDATE teams SET financialtarget = " + upgradecost.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", transfermarketfactor = transfermarketfactor * " + reductionfactor.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", freeagentmarketfactor = freeagentmarketfactor * " + reductionfactor.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", draftmarketfactor = draftmarketfactor * " + reductionfactor.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE teamid = " + theTeamsTable.dataRow[a].intdata[0].ToString();
                                result = new ArrayList();
                                result = ui.db.BasicQueryReturnArrayList(query);
                            }
                        }

                        // Runs only when no facility was eligible at all. A team that merely could
                        // not afford its pick keeps the new target set above.
                        if (upgradestring == string.Empty)
                        {
                            // No upgrade available, so reduce their financial target back to default:
                            query = "UPDATE teams SET financialtarget = defualtfinancialtarget WHERE teamid = " + theTeamsTable.dataRow[a].intdata[0].ToString();
                            result = new ArrayList();
                            result = ui.db.BasicQueryReturnArrayList(query);
                        }

                        // The downgrade path is reached only when no upgrade was requested this
                        // week, so a team never gets both in one pass.
                        if (upgraderequested == false)
                        {
                            bool
                                alterationsInProgress = false;

                            // Scans all nine timers, intdata[10..18], not just the facilities this
                            // plan can upgrade. Work on academy, medical or nutrition also blocks
                            // a downgrade.
                            for (int b = 10; b <= 18; b++)
                            {
                                if (theTeamsTable.dataRow[a].intdata[b] > 0)
                                {
                                    alterationsInProgress = true;
                                }
                            }

                            if (alterationsInProgress == false)
                            {
                                // A downgrade is considered only when three things hold together:
                                // this round's net is positive, total funds are below -150000, and
                                // the random roll passes.
                                if (thisWeeksFinancialBalance > 0.0f)
                                {
                                    if (availableFunds < -150000.0f)
                                    {
                                        // Integer Random.Range excludes its upper bound, so the
                                        // roll runs from 1 to 1000, and the values 1 to 299 pass.
                                        if (Random.Range(1, 1001) < 300) // 300/1000 chance that we consider a downgrade in a given week if we are in financial trouble
                                        {
                                            // Starting below any plausible upkeep lets the first
                                            // eligible facility always be taken.
                                            float
                                                highestUpkeep = -10000.0f;

                                            string
                                                downgradestring = string.Empty;

                                            for (int b = 0; b < 3; b++) // just considering looking at possibly downgrading training facility (3), gym facility (4), scouting facility (5)
                                            {
                                                float
                                                    currupkeep = 0.0f;

                                                int
                                                    levelindex = -1;

                                                int
                                                    altertimeindex = -1;

                                                string
                                                    downgradestringCurr = string.Empty;

                                                if (b == 0)
                                                {
                                                    levelindex = 3;
                                                    altertimeindex = 12;
                                                    downgradestringCurr = "Training";
                                                }
                                                if (b == 1)
                                                {
                                                    levelindex = 4;
                                                    altertimeindex = 13;
                                                    downgradestringCurr = "Gym";
                                                }
                                                if (b == 2)
                                                {
                                                    levelindex = 5;
                                                    altertimeindex = 14;
                                                    downgradestringCurr = "Scouting";
                                                }

                                                if (downgradestringCurr != string.Empty)
                                                {
                                                    // Level 1 is the floor here, so a facility at level
                                                    // 1 is never offered for downgrade.
                                                    if (theTeamsTable.dataRow[a].intdata[levelindex] > 1)
                                                    {
                                                        if (theTeamsTable.dataRow[a].intdata[altertimeindex] <= 0)
                                                        {
                                                            // Upkeep is priced at the facility's current level
                                                            // with a multiplier of 1.0. The facility costing
                                                            // most to keep is the one dropped.
                                                            currupkeep = facilityGetUpkeepCost(theTeamsTable.dataRow[a].intdata[levelindex], downgradestringCurr, 1.0f);

                                                            // The strict greater-than keeps the earlier of
                                                            // Training, Gym and Scouting when two upkeeps are
                                                            // equal.
                                                            if (currupkeep > highestUpkeep)
                                                            {
                                                                highestUpkeep = currupkeep;
                                                                downgradestring = downgradestringCurr;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            if (downgradestring != string.Empty)
                                            {
                                                // Only one facility is downgraded per team per week,
                                                // and only if some candidate passed the level and
                                                // timer checks.
                                                requestFacilityUpOrDowngrade(theTeamsTable.dataRow[a].intdata[0], downgradestring, false, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Mirrors the first plan, with two differences. Only Members, Marketing and
                    // Stadium are candidates, and they are capped at level 3. The
                    // unaffordable-upgrade, no-candidate and downgrade branches behave the same as
                    // above.
                    if (facilityUpgradeStrategy == 2)
                    {
                        string
                            upgradestring = string.Empty;

                        int
                            lowestFacLevel = 100;

                        int
                            bestIndex = -1;

                        // This value is both the loop bound and the level cap below. Changing it
                        // alters how many candidates are scanned as well as how high they may go,
                        // and any value above 3 would scan extra slots that have no facility set.
                        int
                        currFacMaxDesiredLevel = 3;

                        for (int b = 0; b < currFacMaxDesiredLevel; b++)
                        {
                            int
                                currFacLevelIndex = -1;

                            int
                                currFacAlterTimeIndex = -1;

                            string
                                currupgradestring = string.Empty;

                            if (b == 0)
                            {
                                currupgradestring = "Members";
                                currFacLevelIndex = 2;
                                currFacAlterTimeIndex = 11;
                            }
                            if (b == 1)
                            {
                                currupgradestring = "Marketing";
                                currFacLevelIndex = 8;
                                currFacAlterTimeIndex = 17;
                            }
                            if (b == 2)
                            {
                                currupgradestring = "Stadium";
                                currFacLevelIndex = 1;
                                currFacAlterTimeIndex = 10;
                            }

                            if (currFacLevelIndex != -1 && currFacAlterTimeIndex != -1 && currupgradestring != string.Empty)
                            {
                                if (theTeamsTable.dataRow[a].intdata[currFacAlterTimeIndex] <= 0)
                                {
                                    // A facility already at level 3 or higher is not upgraded by
                                    // this plan.
                                    if (theTeamsTable.dataRow[a].intdata[currFacLevelIndex] < currFacMaxDesiredLevel)
                                    {
                                        if (theTeamsTable.dataRow[a].intdata[currFacLevelIndex] < lowestFacLevel)
                                        {
                                            lowestFacLevel = theTeamsTable.dataRow[a].intdata[currFacLevelIndex];
                                            upgradestring = currupgradestring;
                                            bestIndex = currFacLevelIndex;
                                        }
                                    }
                                }
                            }
                        }

                        bool
                            upgraderequested = false;

                        if (upgradestring != string.Empty)
                        {
                            // As in the first plan, the price is for the next level, and a
                            // shortfall turns into a financial target and cuts to the three market
                            // factors.
                            float
                                upgradecost = facilityGetUpgradeCost(theTeamsTable.dataRow[a].intdata[bestIndex] + 1, upgradestring);

                            if (availableFunds >= upgradecost)
                            {
                                requestFacilityUpOrDowngrade(theTeamsTable.dataRow[a].intdata[0], upgradestring, true, true);
                                upgraderequested = true;
                            }
                            else
                            {
                                float
                                    reductionfactor = Random.Range(0.1f, uiMainLoop._MIN_MARKET_VIEW_FACTOR);

                                query = "UPDATE teams SET financialtarget = " + upgradecost.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", transfermarketfactor = transfermarketfactor * " + reductionfactor.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", freeagentmarketfactor = freeagentmarketfactor * " + reductionfactor.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", draftmarketfactor = draftmarketfactor * " + reductionfactor.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE teamid = " + theTeamsTable.dataRow[a].intdata[0].ToString();
                                result = new ArrayList();
                                result = ui.db.BasicQueryReturnArrayList(query);
                            }
                        }

                        if (upgradestring == string.Empty)
                        {
                            // No upgrade available, so reduce their financial target back to default:
                            query = "UPDATE teams SET financialtarget = defualtfinancialtarget WHERE teamid = " + theTeamsTable.dataRow[a].intdata[0].ToString();
                            result = new ArrayList();
                            result = ui.db.BasicQueryReturnArrayList(query);
                        }

                        if (upgraderequested == false)
                        {
                            bool
                                alterationsInProgress = false;

                            // Any running alteration on any of the nine facilities rules out a
                            // downgrade, exactly as in the first plan.
                            for (int b = 10; b <= 18; b++)
                            {
                                if (theTeamsTable.dataRow[a].intdata[b] > 0)
                                {
                                    alterationsInProgress = true;
                                }
                            }

                            if (alterationsInProgress == false)
                            {
                                if (thisWeeksFinancialBalance > 0.0f)
                                {
                                    if (availableFunds < -150000.0f)
                                    {
                                        if (Random.Range(1, 1001) < 300) // 300/1000 chance that we consider a downgrad in a given week if we are in financial trouble
                                        {
                                            float
                                                highestUpkeep = -10000.0f;

                                            string
                                                downgradestring = string.Empty;

                                            for (int b = 0; b < 3; b++) // just considering looking at possibly downgrading training facility (3), gym facility (4), scouting facility (5)
                                            {

                                                float
                                                    currupkeep = 0.0f;

                                                int
                                                    levelindex = -1;

                                                int
                                                    altertimeindex = -1;

                                                string
                                                    downgradestringCurr = string.Empty;

                                                if (b == 0)
                                                {
                                                    levelindex = 3;
                                                    altertimeindex = 12;
                                                    downgradestringCurr = "Training";
                                                }
                                                if (b == 1)
                                                {
                                                    levelindex = 4;
                                                    altertimeindex = 13;
                                                    downgradestringCurr = "Gym";
                                                }
                                                if (b == 2)
                                                {
                                                    levelindex = 5;
                                                    altertimeindex = 14;
                                                    downgradestringCurr = "Scouting";
                                                }

                                                if (downgradestringCurr != string.Empty)
                                                {
                                                    // Only Training, Gym or Scouting above level 1 and
                                                    // with no running timer can be dropped, and the one
                                                    // with the highest upkeep is chosen.
                                                    if (theTeamsTable.dataRow[a].intdata[levelindex] > 1)
                                                    {
                                                        if (theTeamsTable.dataRow[a].intdata[altertimeindex] <= 0)
                                                        {
                                                            currupkeep = facilityGetUpkeepCost(theTeamsTable.dataRow[a].intdata[levelindex], downgradestringCurr, 1.0f);

                                                            if (currupkeep > highestUpkeep)
                                                            {
                                                                highestUpkeep = currupkeep;
                                                                downgradestring = downgradestringCurr;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            if (downgradestring != string.Empty)
                                            {
                                                requestFacilityUpOrDowngrade(theTeamsTable.dataRow[a].intdata[0], downgradestring, false, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                a++;
            }

            // One more frame yield after all teams are handled, before the popup counter is
            // touched.
            yield return null;
        }

        // The caller sets this flag to have ui.popupIteration advanced once this coroutine
        // finishes.
        if (incpopUpIterOnCompletion == true)
        {
            ui.popupIteration++;
        }

        yield return null;
    }

    /// <summary>
    /// Completes facility alterations across every league. Timers count weeks, and one call
    /// advances them by one week, or by one week plus the league's offseason weeks when
    /// addEndOfSeasonWeeks is true. Teams whose timer runs out within that span take their new
    /// level, and the user's team gets an inbox message for each completed facility. When
    /// incpopUpIterOnCompletion is true, ui.popupIteration is raised once at the end.
    /// </summary>
    private IEnumerator COROUTINEperformFacilityAlterations(bool incpopUpIterOnCompletion, bool addEndOfSeasonWeeks)
    {
        // The league list comes from the leaguedetials table. Each league's teams are handled
        // separately through the leagueID filter in every query below.
        string
            query2 = "SELECT leagueID FROM leaguedetials;";

        ArrayList
            result2 = new ArrayList();
        result2 = ui.db.BasicQueryReturnArrayList(query2);

        if (result2.Count > 0)
        {
            int
                j = 0;

            while (j < result2.Count)
            {
                ArrayList
                    thisrow2 = new ArrayList();
                thisrow2 = (ArrayList)result2[j];

                int
                    leagueid = System.Convert.ToInt32(thisrow2[0].ToString());

                // Inactive leagues are skipped, so their timers neither count down nor complete.
                if (isLeagueActive(leagueid) == true)
                {
                    // weeksElapsed is how far timers move in this call. With 8 offseason weeks and
                    // addEndOfSeasonWeeks true it becomes 9, so every timer from 1 to 9 completes
                    // and larger ones drop by 9.
                    float
                        weeksElapsed = 1.0f;

                    if (addEndOfSeasonWeeks == true)
                    {
                        weeksElapsed = weeksElapsed + getOffseasonWeeksOfLeague(leagueid);
                    }

                    // Each pass builds column names from a prefix, such as stad_level,
                    // stad_alter_time_rem and stad_alter_direction. The nine prefixes must match
                    // the teams table's column names exactly.
                    for (int a = 0; a < 9; a++)
                    {
                        string
                            facilitystring = string.Empty;

                        if (a == 0)
                        {
                            facilitystring = "stad";
                        }
                        if (a == 1)
                        {
                            facilitystring = "members";
                        }
                        if (a == 2)
                        {
                            facilitystring = "training";
                        }
                        if (a == 3)
                        {
                            facilitystring = "gym";
                        }
                        if (a == 4)
                        {
                            facilitystring = "scouting";
                        }
                        if (a == 5)
                        {
                            facilitystring = "academy";
                        }
                        if (a == 6)
                        {
                            facilitystring = "medical";
                        }
                        if (a == 7)
                        {
                            facilitystring = "marketing";
                        }
                        if (a == 8)
                        {
                            facilitystring = "nutrition";
                        }

                        // Selects the teams whose alteration finishes within this step. The timer
                        // must be positive and no greater than weeksElapsed. The same condition is
                        // reused in the update below, so the teams messaged are the ones whose
                        // level changes.
                        string
                            query = "SELECT teamid,  " + facilitystring + "_alter_direction FROM teams WHERE " + facilitystring + "_alter_time_rem > 0 AND " + facilitystring + "_alter_time_rem <= " + weeksElapsed.ToString(System.Globalization.CultureInfo.InvariantCulture) + " AND leagueID = " + leagueid.ToString() + ";";

                        ArrayList
                            result = new ArrayList();
                        result = ui.db.BasicQueryReturnArrayList(query);

                        if (result.Count > 0)
                        {
                            int
                                i = 0;

                            while (i < result.Count)
                            {
                                ArrayList
                                    thisrow = new ArrayList();
                                thisrow = (ArrayList)result[i];

                                int
                                    teamid = System.Convert.ToInt32(thisrow[0].ToString());

                                int
                                    facAlterDir = System.Convert.ToInt32(thisrow[1].ToString());


                                // Only the user's team receives a message. Other teams'
                                // completions are applied silently by the update below.
                                if (teamid == ui.userTeamID)
                                {
                                    string
                                        subject = "Facility alterations complete";

                                    string
                                        body = string.Empty;

                                    if (facilitystring == "stad")
                                    {
                                        // A positive direction is reported as an upgrade. Zero or
                                        // negative is reported as a downgrade.
                                        if (facAlterDir > 0)
                                        {
                                            body = "Hi Coach,\n\nThe Stadium upgrade is complete.\n\nHopefully we can fill it up at our next home game!\n\nRegards,\n\nThe Board";
                                        }
                                        else
                                        {
                                            body = "Hi Coach,\n\nThe Stadium downgrade is complete.\n\nWe are sure this is all part of your long term plan for the club.\n\nRegards,\n\nThe Board";
                                        }
                                    }
                                    if (facilitystring == "members")
                                    {
                                        if (facAlterDir > 0)
                                        {
                                            body = "Hi Coach,\n\nThe Members and Merchandising upgrade is complete.\n\nThis should bring in some more revenue to the club.\n\nRegards,\n\nThe Board";
                                        }
                                        else
                                        {
                                            body = "Hi Coach,\n\nThe Members and Merchandising downgrade is complete.\n\nWe are sure this is all part of your long term plan for the club.\n\nRegards,\n\nThe Board";
                                        }
                                    }
                                    if (facilitystring == "training")
                                    {
                                        if (facAlterDir > 0)
                                        {
                                            body = "Hi Coach,\n\nThe Training facility upgrade is complete.\n\nHopefully we will see this translate into some skillful onfield execution.\n\nRegards,\n\nThe Board";
                                        }
                                        else
                                        {
                                            body = "Hi Coach,\n\nThe Training facility downgrade is complete.\n\nWe are sure this is all part of your long term plan for the club.\n\nRegards,\n\nThe Board";
                                        }
                                    }
                                    if (facilitystring == "gym")
                                    {
                                        if (facAlterDir > 0)
                                        {
                                            body = "Hi Coach,\n\nThe Gym facility upgrade is complete.\n\nLooking forward to seeing the players at the club in better shape than ever.\n\nRegards,\n\nThe Board";
                                        }
                                        else
                                        {
                                            body = "Hi Coach,\n\nThe Gym facility downgrade is complete.\n\nWe are sure this is all part of your long term plan for the club.\n\nRegards,\n\nThe Board";
                                        }
                                    }
                                    if (facilitystring == "scouting")
                                    {
                                        if (facAlterDir > 0)
                                        {
                                            body = "Hi Coach,\n\nThe Scouting facility upgrade is complete.\n\nHopefully this helps the club land some exciting talent.\n\nRegards,\n\nThe Board";
                                        }
                                        else
                                        {
                                            body = "Hi Coach,\n\nThe Scouting facility downgrade is complete.\n\nWe are sure this is all part of your long term plan for the club.\n\nRegards,\n\nThe Board";
                                        }
                                    }
                                    if (facilitystring == "academy")
                                    {
                                        if (facAlterDir > 0)
                                        {
                                            body = "Hi Coach,\n\nThe Academy facility upgrade is complete.\n\nHopefully this helps the club land some exciting young talent.\n\nRegards,\n\nThe Board";
                                        }
                                        else
                                        {
                                            body = "Hi Coach,\n\nThe Academy facility downgrade is complete.\n\nWe are sure this is all part of your long term plan for the club.\n\nRegards,\n\nThe Board";
                                        }
                                    }
                                    if (facilitystring == "medical")
                                    {
                                        if (facAlterDir > 0)
                                        {
                                            body = "Hi Coach,\n\nThe Medical facility upgrade is complete.\n\nThis shold mean our top players spend more time on the park.\n\nRegards,\n\nThe Board";
                                        }
                                        else
                                        {
                                            body = "Hi Coach,\n\nThe Medical facility downgrade is complete.\n\nWe are sure this is all part of your long term plan for the club.\n\nRegards,\n\nThe Board";
                                        }
                                    }
                                    if (facilitystring == "marketing")
                                    {
                                        if (facAlterDir > 0)
                                        {
                                            body = "Hi Coach,\n\nThere Marketing facility upgrade is complete.\n\nWe should start to see the results of this through increased ticket sales and mechandising.\n\nRegards,\n\nThe Board";
                                        }
                                        else
                                        {
                                            body = "Hi Coach,\n\nThe Marketing facility downgrade is complete.\n\nWe are sure this is all part of your long term plan for the club.\n\nRegards,\n\nThe Board";
                                        }
                                    }
                                    if (facilitystring == "nutrition")
                                    {
                                        if (facAlterDir > 0)
                                        {
                                            body = "Hi Coach,\n\nThere Nutrition facility upgrade is complete.\n\nThis should help our players hit the weight we need them to be at.\n\nRegards,\n\nThe Board";
                                        }
                                        else
                                        {
                                            body = "Hi Coach,\n\nThe Nutrition downgrade is complete.\n\nWe are sure this is all part of your long term plan for the club.\n\nRegards,\n\nThe Board";
                                        }
                                    }

                                    // One inbox message is sent per completed facility, using the
                                    // shared subject and the body picked above.
                                    insertInboxMessage(subject, body);
                                }

                                // Yields after each completed team so a long list of completions
                                // is spread over several frames.
                                yield return null;

                                i++;
                            }
                        }

                        // Applies each completion by adding the stored direction to the level and
                        // zeroing the timer. This must run after the select, since zeroed timers
                        // no longer match it. It must also run before the countdown, because a
                        // timer of 1 counted down first would reach 0, fail the > 0 test, and its
                        // level change would never be applied.
                        query = "UPDATE teams SET " + facilitystring + "_alter_time_rem = 0, " + facilitystring + "_level = " + facilitystring + "_level + " + facilitystring + "_alter_direction WHERE " + facilitystring + "_alter_time_rem > 0 AND " + facilitystring + "_alter_time_rem <= " + weeksElapsed.ToString(System.Globalization.CultureInfo.InvariantCulture) + " AND leagueID = " + leagueid.ToString() + ";";

                        result = new ArrayList();
                        result = ui.db.BasicQueryReturnArrayList(query);

                        yield return null;

                        // Counts down the timers that are still running. Timers zeroed just above
                        // fail the > 0 test and stay at 0. For example, a timer of 5 with
                        // weeksElapsed 1 becomes 4.
                        query = "UPDATE teams SET " + facilitystring + "_alter_time_rem =  " + facilitystring + "_alter_time_rem -  " + weeksElapsed.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE " + facilitystring + "_alter_time_rem > 0 AND leagueID = " + leagueid.ToString() + ";";

                        result = new ArrayList();
                        result = ui.db.BasicQueryReturnArrayList(query);

                        yield return null;
                    }
                }

                j++;
            }
        }

        // Raised only after every league and facility has been processed.
        if (incpopUpIterOnCompletion == true)
        {
            ui.popupIteration++;
        }

        yield return null;
    }

    /// <summary>
    /// Returns a factor between about 0.4 and 1.0 for a team. It starts from a base value, adds a
    /// bonus for ladder position and a bonus for the current win streak, then scales by the
    /// marketing facility level and caps the result at 1.0. It only reads from the database and
    /// changes nothing.
    /// </summary>
    private float getMembersAndMerchandiseEfficiency(int teamid, int marketingFacilityLevel)
    {
        // 0.4 is the base every team gets before any bonus. All later additions are positive, so
        // only the marketing multiplier can take the value below that.
        float
            teamEffic = 0.4f;

        string
            query;

        ArrayList
            result;


        int
            leagueid = getTeamLeagueID(teamid);

        int
        currrrdnum = getCurrentRoundOfLeague(leagueid);

        int
        currseasonnum = getCurrentSeasonOfLeague(leagueid);

        // In round 1 every team gets a flat +0.25 instead of a ladder bonus. A round number below
        // 1 gets neither bonus.
        if (currrrdnum == 1)
        {
            teamEffic = teamEffic + 0.25f;
        }

        if (currrrdnum > 1)
        {
            // Ladder order is competition points, then wins, then points difference, then bonus
            // points. teamid breaks any remaining tie, so a team's rank is the same on every call.
            query = "SELECT teamid FROM teams WHERE leagueID = " + leagueid.ToString() + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";

            result = new ArrayList();
            result = ui.db.BasicQueryReturnArrayList(query);

            if (result.Count > 0)
            {
                for (int j = 0; j < result.Count; j++)
                {
                    ArrayList
                        thisrow = new ArrayList();
                    thisrow = (ArrayList)result[j];

                    if (System.Convert.ToInt32(thisrow[0].ToString()) == teamid)
                    {
                        // A team's rank is its 1-based position in the sorted list. Only ranks 1
                        // to 4 earn a bonus: +0.4, +0.3, +0.2 and +0.1.
                        int
                            teamLadderRank = j + 1;

                        if (teamLadderRank == 1)
                        {
                            teamEffic = teamEffic + 0.4f;
                        }
                        if (teamLadderRank == 2)
                        {
                            teamEffic = teamEffic + 0.3f;
                        }
                        if (teamLadderRank == 3)
                        {
                            teamEffic = teamEffic + 0.2f;
                        }
                        if (teamLadderRank == 4)
                        {
                            teamEffic = teamEffic + 0.1f;
                        }
                    }
                }
            }
        }

        // Reads this season's matches before the current round, newest first, so the loop below
        // can count the current win streak from the latest game backwards.
        query = "SELECT hometeamID, awayteamID, hometeam_score, awayteam_score, matchtype FROM matchschedule WHERE leagueID = " + leagueid.ToString() + " AND (hometeamID = " + teamid.ToString() + " OR awayteamID = " + teamid.ToString() + ") AND seasonnum = " + currseasonnum.ToString() + " AND roundnum < " + currrrdnum.ToString() + " ORDER BY roundnum DESC;";

        result = new ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);

        if (result.Count > 0)
        {
            for (int j = 0; j < result.Count; j++)
            {
                ArrayList
                    thisrow = new ArrayList();
                thisrow = (ArrayList)result[j];

                bool
                    teamWon = false;

                int
                    hometeam = System.Convert.ToInt32(thisrow[0].ToString());

                int
                    awayteam = System.Convert.ToInt32(thisrow[1].ToString());

                int
                    hometeamscore = System.Convert.ToInt32(thisrow[2].ToString());

                int
                    awayteamscore = System.Convert.ToInt32(thisrow[3].ToString());

                int
                    matchtype = System.Convert.ToInt32(thisrow[4].ToString());

                // A win means strictly more points than the opponent, so a draw counts as not won
                // and ends the streak.
                if (teamid == hometeam)
                {
                    if (hometeamscore > awayteamscore)
                    {
                        teamWon = true;
                    }
                }

                if (teamid == awayteam)
                {
                    if (awayteamscore > hometeamscore)
                    {
                        teamWon = true;
                    }
                }

                // Each win in the unbroken streak adds 0.1. Three straight wins add 0.3.
                if (teamWon == true)
                {
                    teamEffic = teamEffic + 0.1f;

                    // Only the newest match can earn the extra 0.2, and only when it was won and
                    // its matchtype is not 0.
                    if (j == 0)
                    {
                        if (matchtype != 0)
                        {
                            teamEffic = teamEffic + 0.2f;
                        }
                    }
                }
                else
                {
                    // The first match not won stops the count, so earlier wins before that game
                    // add nothing.
                    break; // win streak has ended
                }
            }
        }

        // Marketing levels 1 to 5 scale the factor by 1.1, _MAX_MARKET_VIEW_FACTOR, 1.3, 1.4 and
        // 1.5. Any other level, including 0, leaves it unchanged.
        if (marketingFacilityLevel == 1)
        {
            teamEffic = 1.1f * teamEffic;
        }
        if (marketingFacilityLevel == 2)
        {
            teamEffic = uiMainLoop._MAX_MARKET_VIEW_FACTOR * teamEffic;
        }
        if (marketingFacilityLevel == 3)
        {
            teamEffic = 1.3f * teamEffic;
        }
        if (marketingFacilityLevel == 4)
        {
            teamEffic = 1.4f * teamEffic;
        }
        if (marketingFacilityLevel == 5)
        {
            teamEffic = 1.5f * teamEffic;
        }
        // Capped at 1.0. For example, rank 2 in round 5 with the last two games won, the newest
        // having a non-zero matchtype, gives 0.4 + 0.3 + 0.1 + 0.2 + 0.1 = 1.1. Marketing level 3
        // raises that to 1.43, which is capped to 1.0, while a rank-6 team with no recent win at
        // marketing level 1 gets 0.44.
        if (teamEffic > 1)
        {
            teamEffic = 1.0f;
        }

        return teamEffic;
    }
}

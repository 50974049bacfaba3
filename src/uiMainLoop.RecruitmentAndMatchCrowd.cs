/*
 * Picks which available players a team should recruit, estimates the crowd for a match, and checks
 * or clears the files a match engine writes for one simulated match. Recruitment either takes up
 * to five candidates judged against the team's own ratings, or pools squad and candidates and
 * simulates them year by year, keeping each outsider the team selector picks in any simulated
 * year. The crowd figure adds random bonuses for home games already played, league positions, win
 * ratio and recent results, then scales by marketing level and caps at a passed-in ground
 * capacity; getGroundCapacity maps stadium levels to such capacities. The two static helpers share
 * one output folder layout keyed by a match string, so a match counts as a success only when every
 * expected file exists and the error marker does not.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using Ionic.Zip;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour {

    /// <summary>
    /// Returns the subset of playersToConsider the recruiting team should take, with numPlayers
    /// holding the count. The simple path uses only the team id and the candidate list. The
    /// advanced path also uses the policy years and the three facility levels to age and train
    /// everyone before each selection.
    /// </summary>
    private playerTable selectWhoToRecruit(playerTable playersToConsider, int recruitingTeamID, int recruitmentPolicyYears, int trainingFacilityLevel, int gymFacilityLevel, int nutritionFacilityLevel, bool useSimpleRecruitment) {

        string sql;
        ArrayList basicreturn, basicreturnsecond;
        playerTable finalPlayersToAdd;

        // The result array is sized to the candidate count. Both paths add only candidates, and
        // the advanced path deduplicates by ID, so the number of entries cannot exceed this size
        // while candidate IDs are distinct.
        finalPlayersToAdd = new playerTable();
        finalPlayersToAdd.players = new playerData[playersToConsider.numPlayers];
        finalPlayersToAdd.numPlayers = 0;

        //------
        //SIMPLE RECRUIT
        if (useSimpleRecruitment) {

            // Sorting by ovr descending matters: the threshold below is read by position, so index
            // 29 is the 30th best rating in the squad.
            sql = "SELECT playerid, age, ovr, prefposid FROM players WHERE teamid = " + recruitingTeamID.ToString() + " ORDER BY ovr DESC;";
            basicreturn = new ArrayList();
            basicreturn = ui.db.BasicQueryReturnArrayList(sql);

            //Load existing squad data
            playerTable originalSquadPlayers;
            originalSquadPlayers = new playerTable();
            originalSquadPlayers.numPlayers = basicreturn.Count;
            originalSquadPlayers.players = new playerData[originalSquadPlayers.numPlayers];
            // Each row comes back in the column order of the SELECT: id, age, ovr, preferred
            // position.
            for (int c = 0; c < basicreturn.Count; c++) {
                basicreturnsecond = new ArrayList();
                basicreturnsecond = (ArrayList)basicreturn[c];
                originalSquadPlayers.players[c].ID = Convert.ToInt32(basicreturnsecond[0].ToString());
                originalSquadPlayers.players[c].attributes.age = Convert.ToInt32(basicreturnsecond[1].ToString());
                originalSquadPlayers.players[c].ovr = Convert.ToSingle(basicreturnsecond[2].ToString());
                originalSquadPlayers.players[c].prefposID = Convert.ToInt32(basicreturnsecond[3].ToString());
            }

            //Identify weakst part of squad

            //first 30. (at least 30 per team)
            //find lowest ovr in squad
            int findovrRef = 29;
            // A squad of fewer than 30 players uses its weakest player instead. An empty squad
            // gives -1, which leaves the threshold at 0.00 so that any candidate rated above 0
            // passes.
            if (originalSquadPlayers.numPlayers < 30) { findovrRef = originalSquadPlayers.numPlayers - 1; }
            float minOVRtoRecruit = 0.00f;
            // For example, a 34-player squad whose 30th best rating is 62 gets minOVRtoRecruit 62.
            // A candidate rated 60 then passes only through the age or position rules below, and
            // one rated 57 fails, because 57 is not greater than 62 - 5.
            if (findovrRef >= 0) { minOVRtoRecruit = originalSquadPlayers.players[findovrRef].ovr; }

            //identify how many to recruit, then go through available players.
            int recruitingPermitted = 5;

            if (playersToConsider.numPlayers > 0) {

                // Candidates are checked in the order they were passed in, with no sorting. If
                // more than five qualify, the earliest five win.
                for (int counter = 0; counter < playersToConsider.numPlayers; counter++) {

                    //recruit player if ...
                    bool recruitPlayer = false;

                    //1) this player has ovr of greater than [minOVRtoRecruit]
                    if (playersToConsider.players[counter].ovr > minOVRtoRecruit) { recruitPlayer = true; }

                    //2) this player is classed as a 'kid and has ovr of greater than [minovrtorecruit - 5]
                    if (playersToConsider.players[counter].ovr > (minOVRtoRecruit - 5) && playersToConsider.players[counter].attributes.age <= _AI_RECRUTMENT_AGE_THRESH) { recruitPlayer = true; }

                    //2.5) this player has ovr of greater than [minovrtorecruit - 5] and at least one of his postions is not covered in our squad
                    if (recruitPlayer == false && playersToConsider.players[counter].ovr > (minOVRtoRecruit - 5)) {
                        // Counts squad players whose preferred position matches this candidate's.
                        // Fewer than two means that position is thinly covered, so a candidate
                        // within five points of the threshold is still taken.
                        int numPOSidFound = 0;

                        // With an empty squad this rule is skipped. That case is already covered,
                        // since the threshold is 0 and rule 1 admits any positive rating.
                        if (originalSquadPlayers.numPlayers > 0) {
                            for (int squadCounter = 0; squadCounter < originalSquadPlayers.numPlayers; squadCounter++) {
                                if (originalSquadPlayers.players[squadCounter].prefposID == playersToConsider.players[counter].prefposID) {
                                    numPOSidFound++;
                                }
                            }

                            if (numPOSidFound < 2) { recruitPlayer = true; }
                        }
                    }

                    //3. Add player to course, subject as recruitingper mitted permitting
                    if (recruitPlayer) {
                        // Appends at the current count and then grows it, so entries stay packed
                        // at the front of the array.
                        finalPlayersToAdd.players[finalPlayersToAdd.numPlayers] = playersToConsider.players[counter];
                        finalPlayersToAdd.numPlayers++;
                    }

                    // The check runs after every candidate, so the loop stops as soon as the fifth
                    // player is added and later candidates are never looked at.
                    if (finalPlayersToAdd.numPlayers >= recruitingPermitted) { break; }


                }

            }


        }


        //------
        //ADVANCED RECRUIT
        if (!useSimpleRecruitment) {

            // With no candidates the advanced path does nothing, and the method returns an empty
            // table.
            if (playersToConsider.numPlayers > 0) {

                // Column positions here fix the indices read below. Adding, removing or reordering
                // a column shifts every later index in the row-copy loop.
                string basicsql = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting";
                sql = basicsql + " FROM players WHERE teamid = " + recruitingTeamID.ToString() + ";";
                basicreturn = new ArrayList();
                basicreturn = ui.db.BasicQueryReturnArrayList(sql);

                //Load existing squad data
                playerTable originalSquadPlayers;
                originalSquadPlayers = new playerTable();
                // The pool holds the team's current players first, followed by every candidate, so
                // selectTeam can weigh both groups on equal terms.
                originalSquadPlayers.numPlayers = basicreturn.Count + playersToConsider.numPlayers;
                originalSquadPlayers.players = new playerData[originalSquadPlayers.numPlayers];
                int counterToConsider = 0;
                // Indices below basicreturn.Count are filled from the database rows. Higher
                // indices take candidates in their given order, using counterToConsider as a
                // separate cursor.
                for (int c = 0; c < originalSquadPlayers.numPlayers; c++) {

                    if (c < basicreturn.Count) {
                        basicreturnsecond = new ArrayList();
                        basicreturnsecond = (ArrayList)basicreturn[c];
                        // Elements are written field by field right after the array is allocated,
                        // so playerData must be a value type. Each assignment of a whole player in
                        // this method therefore copies it.
                        originalSquadPlayers.players[c].ID = Convert.ToInt32(basicreturnsecond[0].ToString());
                        originalSquadPlayers.players[c].leagueTeamID = Convert.ToInt32(basicreturnsecond[1].ToString());
                        originalSquadPlayers.players[c].firstname = basicreturnsecond[2].ToString();
                        originalSquadPlayers.players[c].lastname = basicreturnsecond[3].ToString();
                        originalSquadPlayers.players[c].trycelebration = Convert.ToInt32(basicreturnsecond[4].ToString());
                        originalSquadPlayers.players[c].attributes.age = Convert.ToInt32(basicreturnsecond[5].ToString());
                        originalSquadPlayers.players[c].attributes.height = Convert.ToSingle(basicreturnsecond[6].ToString());
                        originalSquadPlayers.players[c].attributes.weight = Convert.ToSingle(basicreturnsecond[7].ToString());
                        originalSquadPlayers.players[c].attributes.speed = Convert.ToSingle(basicreturnsecond[8].ToString());
                        originalSquadPlayers.players[c].attributes.acceleration = Convert.ToSingle(basicreturnsecond[9].ToString());
                        originalSquadPlayers.players[c].attributes.awareness = Convert.ToSingle(basicreturnsecond[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE].ToString());
                        originalSquadPlayers.players[c].attributes.discipline = Convert.ToSingle(basicreturnsecond[11].ToString());
                        originalSquadPlayers.players[c].attributes.fitness = Convert.ToSingle(basicreturnsecond[12].ToString());
                        originalSquadPlayers.players[c].attributes.tackling = Convert.ToSingle(basicreturnsecond[13].ToString());
                        originalSquadPlayers.players[c].attributes.agility = Convert.ToSingle(basicreturnsecond[14].ToString());
                        originalSquadPlayers.players[c].attributes.elusiveness = Convert.ToSingle(basicreturnsecond[_NEW_FRAN_DEFAULT_HALF_LENGTH].ToString());
                        originalSquadPlayers.players[c].attributes.fend = Convert.ToSingle(basicreturnsecond[16].ToString());
                        originalSquadPlayers.players[c].attributes.breaktackle = Convert.ToSingle(basicreturnsecond[17].ToString());
                        originalSquadPlayers.players[c].attributes.strength = Convert.ToSingle(basicreturnsecond[18].ToString());
                        originalSquadPlayers.players[c].attributes.handling = Convert.ToSingle(basicreturnsecond[19].ToString());
                        originalSquadPlayers.players[c].attributes.highball = Convert.ToSingle(basicreturnsecond[20].ToString());
                        originalSquadPlayers.players[c].attributes.lineoutjumping = Convert.ToSingle(basicreturnsecond[21].ToString());
                        originalSquadPlayers.players[c].attributes.lineoutthrow = Convert.ToSingle(basicreturnsecond[_AI_RECRUTMENT_AGE_THRESH].ToString());
                        originalSquadPlayers.players[c].attributes.rucking = Convert.ToSingle(basicreturnsecond[23].ToString());
                        originalSquadPlayers.players[c].attributes.scrummaging = Convert.ToSingle(basicreturnsecond[24].ToString());
                        originalSquadPlayers.players[c].attributes.form = Convert.ToSingle(basicreturnsecond[25].ToString());
                        originalSquadPlayers.players[c].attributes.passing = Convert.ToSingle(basicreturnsecond[26].ToString());
                        originalSquadPlayers.players[c].attributes.kicking = Convert.ToSingle(basicreturnsecond[27].ToString());
                        originalSquadPlayers.players[c].attributes.goalkicking = Convert.ToSingle(basicreturnsecond[28].ToString());
                        originalSquadPlayers.players[c].attributes.finesse = Convert.ToSingle(basicreturnsecond[29].ToString());
                        originalSquadPlayers.players[c].attributes.injury = Convert.ToSingle(basicreturnsecond[30].ToString());
                        originalSquadPlayers.players[c].attributes.offloads = Convert.ToSingle(basicreturnsecond[31].ToString());
                        originalSquadPlayers.players[c].attributes.bodyfat = Convert.ToSingle(basicreturnsecond[32].ToString());
                        originalSquadPlayers.players[c].attributes.leadership = Convert.ToSingle(basicreturnsecond[33].ToString());

                        originalSquadPlayers.players[c].attributesInit.age = Convert.ToInt32(basicreturnsecond[34].ToString());
                        originalSquadPlayers.players[c].attributesInit.height = Convert.ToSingle(basicreturnsecond[35].ToString());
                        originalSquadPlayers.players[c].attributesInit.weight = Convert.ToSingle(basicreturnsecond[36].ToString());
                        originalSquadPlayers.players[c].attributesInit.speed = Convert.ToSingle(basicreturnsecond[37].ToString());
                        originalSquadPlayers.players[c].attributesInit.acceleration = Convert.ToSingle(basicreturnsecond[38].ToString());
                        originalSquadPlayers.players[c].attributesInit.awareness = Convert.ToSingle(basicreturnsecond[39].ToString());
                        originalSquadPlayers.players[c].attributesInit.discipline = Convert.ToSingle(basicreturnsecond[40].ToString());
                        originalSquadPlayers.players[c].attributesInit.fitness = Convert.ToSingle(basicreturnsecond[41].ToString());
                        originalSquadPlayers.players[c].attributesInit.tackling = Convert.ToSingle(basicreturnsecond[42].ToString());
                        originalSquadPlayers.players[c].attributesInit.agility = Convert.ToSingle(basicreturnsecond[43].ToString());
                        originalSquadPlayers.players[c].attributesInit.elusiveness = Convert.ToSingle(basicreturnsecond[44].ToString());
                        originalSquadPlayers.players[c].attributesInit.fend = Convert.ToSingle(basicreturnsecond[45].ToString());
                        originalSquadPlayers.players[c].attributesInit.breaktackle = Convert.ToSingle(basicreturnsecond[46].ToString());
                        originalSquadPlayers.players[c].attributesInit.strength = Convert.ToSingle(basicreturnsecond[47].ToString());
                        originalSquadPlayers.players[c].attributesInit.handling = Convert.ToSingle(basicreturnsecond[48].ToString());
                        originalSquadPlayers.players[c].attributesInit.highball = Convert.ToSingle(basicreturnsecond[49].ToString());
                        originalSquadPlayers.players[c].attributesInit.lineoutjumping = Convert.ToSingle(basicreturnsecond[_MIN_TOT_FREE_AGENTS].ToString());
                        originalSquadPlayers.players[c].attributesInit.lineoutthrow = Convert.ToSingle(basicreturnsecond[51].ToString());
                        originalSquadPlayers.players[c].attributesInit.rucking = Convert.ToSingle(basicreturnsecond[52].ToString());
                        originalSquadPlayers.players[c].attributesInit.scrummaging = Convert.ToSingle(basicreturnsecond[53].ToString());
                        originalSquadPlayers.players[c].attributesInit.form = Convert.ToSingle(basicreturnsecond[54].ToString());
                        originalSquadPlayers.players[c].attributesInit.passing = Convert.ToSingle(basicreturnsecond[55].ToString());
                        originalSquadPlayers.players[c].attributesInit.kicking = Convert.ToSingle(basicreturnsecond[56].ToString());
                        originalSquadPlayers.players[c].attributesInit.goalkicking = Convert.ToSingle(basicreturnsecond[57].ToString());
                        originalSquadPlayers.players[c].attributesInit.finesse = Convert.ToSingle(basicreturnsecond[58].ToString());
                        originalSquadPlayers.players[c].attributesInit.injury = Convert.ToSingle(basicreturnsecond[59].ToString());
                        originalSquadPlayers.players[c].attributesInit.offloads = Convert.ToSingle(basicreturnsecond[60].ToString());
                        originalSquadPlayers.players[c].attributesInit.bodyfat = Convert.ToSingle(basicreturnsecond[61].ToString());
                        originalSquadPlayers.players[c].attributesInit.leadership = Convert.ToSingle(basicreturnsecond[62].ToString());

                        originalSquadPlayers.players[c].ovr = Convert.ToSingle(basicreturnsecond[63].ToString());
                        originalSquadPlayers.players[c].emv = Convert.ToSingle(basicreturnsecond[64].ToString());
                        originalSquadPlayers.players[c].country = basicreturnsecond[65].ToString();
                        originalSquadPlayers.players[c].reitrementAge = Convert.ToInt32(basicreturnsecond[66].ToString());
                        originalSquadPlayers.players[c].prefposID = Convert.ToInt32(basicreturnsecond[67].ToString());
                        originalSquadPlayers.players[c].contractrenewsetting = Convert.ToInt32(basicreturnsecond[68].ToString());
                        originalSquadPlayers.players[c].contractweeksremaining = Convert.ToInt32(basicreturnsecond[69].ToString());
                        originalSquadPlayers.players[c].physicaltrainingsetting = Convert.ToInt32(basicreturnsecond[70].ToString());
                        originalSquadPlayers.players[c].skilltrainingsetting = Convert.ToInt32(basicreturnsecond[71].ToString());
                        originalSquadPlayers.players[c].focustrainingsetting = Convert.ToInt32(basicreturnsecond[72].ToString());
                        originalSquadPlayers.players[c].weighttrainingsetting = Convert.ToInt32(basicreturnsecond[73].ToString());
                        originalSquadPlayers.players[c].weeklypay = Convert.ToSingle(basicreturnsecond[74].ToString());
                        originalSquadPlayers.players[c].listedfortransfer = Convert.ToInt32(basicreturnsecond[_PLAYERS_IN_DRAFT].ToString());

                        originalSquadPlayers.players[c].spaceAttackOVR = Convert.ToSingle(basicreturnsecond[76].ToString());
                        originalSquadPlayers.players[c].powerAttackOVR = Convert.ToSingle(basicreturnsecond[77].ToString());
                        originalSquadPlayers.players[c].defenseOVR = Convert.ToSingle(basicreturnsecond[78].ToString());
                        originalSquadPlayers.players[c].playmakerOVR = Convert.ToSingle(basicreturnsecond[79].ToString());
                        originalSquadPlayers.players[c].superbootOVR = Convert.ToSingle(basicreturnsecond[80].ToString());
                        originalSquadPlayers.players[c].ruckOVR = Convert.ToSingle(basicreturnsecond[81].ToString());
                        originalSquadPlayers.players[c].scrumOVR = Convert.ToSingle(basicreturnsecond[82].ToString());
                        originalSquadPlayers.players[c].lineoutOVR = Convert.ToSingle(basicreturnsecond[83].ToString());

                        originalSquadPlayers.players[c].uniqueTrainingFracPhysAtt = Convert.ToSingle(basicreturnsecond[84].ToString());
                        originalSquadPlayers.players[c].uniqueTrainingFracSkills = Convert.ToSingle(basicreturnsecond[85].ToString());
                        originalSquadPlayers.players[c].physicalpreviousgain = Convert.ToSingle(basicreturnsecond[86].ToString());
                        originalSquadPlayers.players[c].physicalpreviousgainSetting = Convert.ToInt32(basicreturnsecond[87].ToString());
                        originalSquadPlayers.players[c].skillpreviousgain = Convert.ToSingle(basicreturnsecond[88].ToString());
                        originalSquadPlayers.players[c].skillpreviousgainSetting = Convert.ToInt32(basicreturnsecond[89].ToString());
                    } else {
                        // Candidates keep their own leagueTeamID. The later test against
                        // recruitingTeamID relies on this to tell outsiders from the team's own
                        // players.
                        originalSquadPlayers.players[c] = playersToConsider.players[counterToConsider];
                        counterToConsider++;
                    }

                }

                //identify players to be recruited
                playerTable candidateplayers;
                candidateplayers = new playerTable();
                // The buffer is sized to the whole pool once, and its count is reset each
                // simulated year, because fewer players can pass the retirement filter as the
                // years go by.
                candidateplayers.numPlayers = originalSquadPlayers.numPlayers;
                candidateplayers.players = new playerData[candidateplayers.numPlayers];

                //SIMULATE
                for (int yearsCounter = 0; yearsCounter <= recruitmentPolicyYears; yearsCounter++) {

                    // This runs once for each year from 0 through recruitmentPolicyYears
                    // inclusive, so a policy of 2 gives three selections. Year 0 judges players as
                    // they are now.
                    candidateplayers.numPlayers = 0;
                    for (int c = 0; c < originalSquadPlayers.numPlayers; c++) {
                        // Only players whose simulated age has not passed their retirement age
                        // take part in this year's selection.
                        if (originalSquadPlayers.players[c].attributes.age <= originalSquadPlayers.players[c].reitrementAge) {
                            candidateplayers.numPlayers++;
                            candidateplayers.players[candidateplayers.numPlayers - 1] = originalSquadPlayers.players[c];
                        }
                    }

                    //Identify which players are at chosen team 
                    playerTable candidateselection;
                    candidateselection = new playerTable();
                    // The chosen side comes from the same selectTeam routine used elsewhere,
                    // applied here to the mixed pool of squad players and candidates.
                    candidateselection = selectTeam(candidateplayers, false, false);

                    for (int c = 0; c < candidateselection.numPlayers; c++) {
                        // Squad players carry the recruiting team's id and are skipped. Only
                        // candidates picked into the side become recruits.
                        if (candidateselection.players[c].leagueTeamID != recruitingTeamID) {
                            bool playerAlreadyInFinalList = false;
                            int foundID = -1;
                            // This linear search by ID stops a candidate picked in several years
                            // from being added twice.
                            if (finalPlayersToAdd.numPlayers > 0) {
                                for (int internalC = 0; internalC < finalPlayersToAdd.numPlayers; internalC++) {
                                    if (candidateselection.players[c].ID == finalPlayersToAdd.players[internalC].ID) {
                                        playerAlreadyInFinalList = true;
                                        foundID = internalC;
                                        break;
                                    }
                                }
                            }
                            if (!playerAlreadyInFinalList) {
                                finalPlayersToAdd.numPlayers++;
                                finalPlayersToAdd.players[finalPlayersToAdd.numPlayers - 1] = candidateselection.players[c];
                            } else {
                                // A repeat pick overwrites the earlier entry with this year's
                                // copy. The returned player therefore holds the aged and trained
                                // values from the last year he was selected, not his current ones.
                                finalPlayersToAdd.players[foundID] = candidateselection.players[c];
                            }
                        }
                    }

                    //Assign new training settings to all team players
                    setGeneralTraining(ref originalSquadPlayers, 1);
                    setWeightTraining(ref originalSquadPlayers);
                    // After the general and weight training settings are applied, focus training
                    // is cleared for every player. The training step below then advances the squad
                    // one year using the recruiting team's facility levels.
                    for (int c = 0; c < originalSquadPlayers.numPlayers; c++) {
                        originalSquadPlayers.players[c].focustrainingsetting = 0;
                    }

                    //Advance the entire squads training 
                    carryOutTraining(ref originalSquadPlayers, 1f, trainingFacilityLevel, gymFacilityLevel, nutritionFacilityLevel, 1000000f, recruitingTeamID, false, false, true);

                    //Advance the entire squads OVR and EMV
                    setPlayerOVRsAndEMV(ref originalSquadPlayers);

                    //Advance ages by one year

                    for (int c = 0; c < originalSquadPlayers.numPlayers; c++) {
                        // Ages rise only after training and rating updates. The next year's
                        // retirement filter and training therefore see the older age.
                        originalSquadPlayers.players[c].attributes.age = originalSquadPlayers.players[c].attributes.age + 1;
                    }

                }

            }

        }

        // The simple path can return at most five players. The advanced path returns every
        // distinct outsider picked in any simulated year.
        return finalPlayersToAdd;

    }

    /// <summary>
    /// Stadium levels 1 to 5 map to 7000, 12000, 20000, 40000 and 70000 seats. Any other level
    /// falls back to the 7000 default.
    /// </summary>
    private int getGroundCapacity(int matchtype, int stadlevel) {
        int groundCapacity = 7000;
        if (stadlevel == 1)
            groundCapacity = 7000;
        if (stadlevel == 2)
            groundCapacity = 12000;
        if (stadlevel == 3)
            groundCapacity = 20000;
        if (stadlevel == 4)
            groundCapacity = 40000;
        if (stadlevel == 5)
            groundCapacity = 70000;
        return groundCapacity;
    }

    /// <summary>
    /// Builds a random crowd figure for one match from the home team's league standing and recent
    /// results, then scales it by marketing level and limits it to groundcapacity. Each
    /// UnityEngine.Random.Range call on ints excludes its upper bound, so Range(1000, 1501) gives
    /// 1000 to 1500.
    /// </summary>
    private int getMatchCrowd(int matchid, int matchtype, int hometeamid, int awayteamid, int marketinglevel, int groundcapacity) {

        int crowdnums = 0; int homegamesseen = 0; int homeranking = 1; int awayranking = 1;

        // The season and round come from the home team's league. Both the home-game count and the
        // previous-results queries are limited to this season and to rounds before the current
        // one.
        int divID = getTeamLeagueID(hometeamid);
        int curseason = getCurrentSeasonOfLeague(divID);
        int curround = getCurrentRoundOfLeague(divID);

        string sql;
        ArrayList basicreturn;

        // Only regular matches get a built crowd, and only when the maxCrowdsOnly setting is off.
        // Every other case starts from 500000 and is then cut to capacity at the end.
        if (matchtype == 0 && ui.maxCrowdsOnly == false) { //REGULAR

            // draw base crowd
            crowdnums += UnityEngine.Random.Range(1000, 1501);

            // how many home games played?
            sql = "SELECT matchID FROM matchschedule WHERE hometeamID = " + hometeamid.ToString() + " AND seasonnum = " + curseason.ToString() + " AND roundnum < " + curround.ToString() + " ORDER BY roundnum DESC;";
            basicreturn = new ArrayList();
            basicreturn = ui.db.BasicQueryReturnArrayList(sql);
            // Fewer home games played so far means a larger bonus: none gives 10000-15000, one
            // gives 5000-10000, two gives 2000-5000, and three or more give nothing.
            if (basicreturn.Count == 0)
                crowdnums += UnityEngine.Random.Range(10000, 15001);
            if (basicreturn.Count == 1)
                crowdnums += UnityEngine.Random.Range(5000, 10001);
            if (basicreturn.Count == 2)
                crowdnums += UnityEngine.Random.Range(2000, 5001);



            //get homeranking, awayranking

            if (curround > 1) {
                // Rank is the 1-based position among the home team's league in this ordering:
                // competition points, then wins, then points difference, then bonus points, with
                // teamid as the final tie-break so equal records always rank the same.
                sql = "SELECT teamid, rd_rbn_wins, rd_rbn_losses, rd_rbn_draws FROM teams ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
                basicreturn = new ArrayList();
                basicreturn = ui.db.BasicQueryReturnArrayList(sql);
                // The query returns teams from every league. Rows from other leagues are skipped,
                // and leaguePosition counts only this league's rows, so the rank is relative to
                // the home team's own league.
                if (basicreturn.Count > 0) {
                    int leaguePosition = 0;
                    for (int c = 0; c < basicreturn.Count; c++) {
                        ArrayList row = new ArrayList();
                        row = (ArrayList)basicreturn[c];
                        if (getTeamLeagueID(Convert.ToInt32(row[0].ToString())) != divID)
                            continue;
                        leaguePosition++;
                        if (Convert.ToInt32(row[0].ToString()) == hometeamid) {
                            homeranking = leaguePosition;
                            // A home rank of 1 adds 15000-20000, with smaller ranges further down.
                            // Every rank below 9 gets 500-1000.
                            if (homeranking == 1)
                                crowdnums += UnityEngine.Random.Range(15000, 20001);
                            if (homeranking == 2)
                                crowdnums += UnityEngine.Random.Range(10000, 15001);
                            if (homeranking == 3)
                                crowdnums += UnityEngine.Random.Range(5000, 10001);
                            if (homeranking == 4)
                                crowdnums += UnityEngine.Random.Range(2000, 5001);
                            if (homeranking == 5)
                                crowdnums += UnityEngine.Random.Range(2000, 4001);
                            if (homeranking == 6)
                                crowdnums += UnityEngine.Random.Range(2000, 3501);
                            if (homeranking == 7)
                                crowdnums += UnityEngine.Random.Range(2000, 3001);
                            if (homeranking == 8)
                                crowdnums += UnityEngine.Random.Range(2000, 2501);
                            if (homeranking == 9)
                                crowdnums += UnityEngine.Random.Range(1500, 2001);
                            if (homeranking > 9)
                                crowdnums += UnityEngine.Random.Range(500, 1001);

                            // get win/loss ratio of home team that season
                            float wins = Convert.ToSingle(row[1].ToString());
                            float loses = Convert.ToSingle(row[2].ToString());
                            float draws = Convert.ToSingle(row[3].ToString());
                            // The win ratio counts draws as matches played but not as wins. The
                            // zero check stops a team with no results from dividing by zero.
                            float matchesPlayed = wins + loses + draws;
                            if (matchesPlayed > 0) {
                                float winRatio = wins / matchesPlayed;
                                // The thresholds stack, so each one passed adds another 750-1000.
                                // A ratio of 0.65 passes 0.45, 0.50 and 0.6, which means at least
                                // three bonuses.
                                if (winRatio > 0.45f)
                                    crowdnums += UnityEngine.Random.Range(750, 1001);
                                if (winRatio > 0.50f)
                                    crowdnums += UnityEngine.Random.Range(750, 1001);
                                if (winRatio > 0.6f)
                                    crowdnums += UnityEngine.Random.Range(750, 1001);
                                if (winRatio > 0.7f)
                                    crowdnums += UnityEngine.Random.Range(750, 1001);
                                if (winRatio > 0.8f)
                                    crowdnums += UnityEngine.Random.Range(750, 1001);
                                if (winRatio > _MIN_MARKET_VIEW_FACTOR)
                                    crowdnums += UnityEngine.Random.Range(750, 1001);
                            }

                        }
                        // Only a visiting side ranked in the top four adds to the crowd. The rank
                        // found here also feeds the closeness bonus and the later
                        // win-over-a-bigger-side check.
                        if (Convert.ToInt32(row[0].ToString()) == awayteamid) {
                            awayranking = leaguePosition;
                            if (awayranking == 1)
                                crowdnums += UnityEngine.Random.Range(1000, 3001);
                            if (awayranking == 2)
                                crowdnums += UnityEngine.Random.Range(1000, 2501);
                            if (awayranking == 3)
                                crowdnums += UnityEngine.Random.Range(1000, 2001);
                            if (awayranking == 4)
                                crowdnums += UnityEngine.Random.Range(1000, 1501);

                        }

                    }
                    // Sides that are close in the table add more: a gap of 0 or 1 adds 1000-2000,
                    // and a gap of 4 adds 500-1000. If either team was not found, its rank stays
                    // at 1.
                    if (Mathf.Abs(homeranking - awayranking) <= 1)
                        crowdnums += UnityEngine.Random.Range(1000, 2001);
                    if (Mathf.Abs(homeranking - awayranking) == 2)
                        crowdnums += UnityEngine.Random.Range(1000, 1751);
                    if (Mathf.Abs(homeranking - awayranking) == 3)
                        crowdnums += UnityEngine.Random.Range(1000, 1501);
                    if (Mathf.Abs(homeranking - awayranking) == 4)
                        crowdnums += UnityEngine.Random.Range(500, 1001);


                }
            }


        } else {
            // The fixed value is meant to exceed any capacity from getGroundCapacity. After the
            // bonuses and marketing below, the capacity cap then sets the final figure.
            crowdnums = 500000;
        }


        //PREVIOUS GAMES
        sql = "SELECT hometeamID, awayteamID, hometeam_score, awayteam_score, hometeam_tries, awayteam_tries, crowdnumbers FROM matchschedule WHERE (hometeamID = " + hometeamid.ToString()
                + " OR awayteamID = " + hometeamid.ToString() + ") AND seasonnum = " + curseason.ToString() + " AND roundnum < " + curround.ToString() + " ORDER BY roundnum DESC;";
        basicreturn = new ArrayList();
        basicreturn = ui.db.BasicQueryReturnArrayList(sql);
        // These rows count the home team's results in either role, most recent first. So c == 0 is
        // the last game played and c == 1 the one before it.
        if (basicreturn.Count > 0) {
            // teamHasLost is declared outside the loop and never reset. Once a non-win turns up,
            // later and older games no longer earn the streak bonus, so that bonus pays once per
            // consecutive win going back from the latest game.
            bool teamHasLost = false;
            for (int c = 0; c < basicreturn.Count; c++) {
                ArrayList row = new ArrayList();
                row = (ArrayList)basicreturn[c];

                bool teamHasWon = false;
                bool ragPartFullHouse = false;
                int thisHometeamid = Convert.ToInt32(row[0].ToString());
                int thisAwayteamid = Convert.ToInt32(row[1].ToString());
                int hometeamScore = Convert.ToInt32(row[2].ToString());
                int awayteamScore = Convert.ToInt32(row[3].ToString());
                int hometeamTries = Convert.ToInt32(row[4].ToString());
                int awayteamTries = Convert.ToInt32(row[5].ToString());

                // This is the crowd recorded for that earlier match, kept in case it was a home
                // game.
                int thisGameGatePayers = Convert.ToInt32(row[6].ToString());
                if (hometeamid == thisHometeamid && hometeamScore > awayteamScore)
                    teamHasWon = true;
                if (hometeamid == thisAwayteamid && awayteamScore > hometeamScore)
                    teamHasWon = true;
                if (hometeamid == thisHometeamid && hometeamTries >= 4)
                    ragPartFullHouse = true;
                if (hometeamid == thisAwayteamid && awayteamTries >= 4)
                    ragPartFullHouse = true;

                // Because of the descending order, this keeps the crowd of the most recent home
                // game whose recorded crowd was nonzero.
                if (hometeamid == thisHometeamid && homegamesseen == 0)
                    homegamesseen = thisGameGatePayers;

                // A draw counts as not having won, so it ends a win streak just as a loss does.
                if (teamHasWon == false)
                    teamHasLost = true;

                //adjust crowd up by some random amount based on win/loss streak
                //    winning team bonus if quite recently had loss
                if (teamHasWon && teamHasLost == false)
                    crowdnums += UnityEngine.Random.Range(1000, 2001);
                //    losing team bonus if quite recently had win
                if (c == 1 && teamHasWon && teamHasLost)
                    crowdnums += UnityEngine.Random.Range(500, 1001);

                // rag part full house bonus 
                if (c == 0 || c == 1) {

                    //win close game bonus
                    if (Mathf.Abs(hometeamScore - awayteamScore) <= 7)
                        crowdnums += UnityEngine.Random.Range(250, 501);
                    //had rag-part full house
                    if (ragPartFullHouse)
                        crowdnums += UnityEngine.Random.Range(250, 501);

                }

                //adjust gate based on performance and home-away ranking difference
                if (c == 0 || c == 1) {
                    //but only if last game win was close 
                    if (Mathf.Abs(hometeamScore - awayteamScore) <= 7) {
                        //and last game win over a big side
                        if (hometeamid == thisHometeamid && awayranking > homeranking)
                            crowdnums += UnityEngine.Random.Range(500, 751);
                        // Both checks compare homeranking and awayranking for the match being
                        // priced, together with the team's role in that earlier game. In round 1,
                        // or outside the regular branch, both ranks stay at 1 and neither check
                        // fires.
                        if (hometeamid == thisAwayteamid && homeranking > awayranking)
                            crowdnums += UnityEngine.Random.Range(500, 751);
                    }
                }


            }

        }
        //bonus if the latest home gate was bigger than this crowd
        if (homegamesseen > crowdnums)
            crowdnums += UnityEngine.Random.Range(500, 1001);


        //MARKETING LEVEL
        //extra 10% for marketing level 1, extra 30% for marketing level 2
        if (marketinglevel == 1)
            crowdnums = System.Convert.ToInt32((1.1f) * crowdnums);
        // Levels 3, 4 and 5 multiply by 1.6, 2.0 and 2.5, so 12000 at level 3 becomes 19200. Any
        // other level, including 0, leaves the figure as it is. Convert.ToInt32 rounds the float
        // product to the nearest whole number.
        if (marketinglevel == 2)
            crowdnums = System.Convert.ToInt32((1.3f) * crowdnums);
        if (marketinglevel == 3)
            crowdnums = System.Convert.ToInt32((1.6f) * crowdnums);
        if (marketinglevel == 4)
            crowdnums = System.Convert.ToInt32((2.0f) * crowdnums);
        if (marketinglevel == 5)
            crowdnums = System.Convert.ToInt32((2.5f) * crowdnums);


        //MAX GROUND CAPACITY
        if (crowdnums > groundcapacity) {
            // A figure over capacity is cut to capacity and then lowered by 0-100. For example,
            // 23000 against 20000 seats with a draw of 37 gives 19963, so a capped crowd sits just
            // under a full house.
            crowdnums = groundcapacity;
            int someotherrandom = UnityEngine.Random.Range(0, 101);
            if (crowdnums > someotherrandom) {
                crowdnums -= someotherrandom;
            }
        }

        return crowdnums;
    }

    /// <summary>
    /// Reads success only from marker files in the engine's output folder, named by the match
    /// string. All six expected files must exist.
    /// </summary>
    public static bool wasThisMatchSimmedSuccessfully(string uniqueMatchFileString, string enginefoldername) {
        bool matchsimmedsuccessfully = false;

        string workingPath;

        // All output paths are built from the folder above the application's data folder.
        workingPath = UnityEngine.Application.dataPath + "/../";

        if (System.IO.File.Exists(workingPath + "/custdata/" + enginefoldername + "/output/game_" + uniqueMatchFileString + ".txt") &&
            System.IO.File.Exists(workingPath + "/custdata/" + enginefoldername + "/output/eventlist_" + uniqueMatchFileString + ".csv") &&
            System.IO.File.Exists(workingPath + "/custdata/" + enginefoldername + "/output/playerInternet_" + uniqueMatchFileString + ".csv") &&
            System.IO.File.Exists(workingPath + "/custdata/" + enginefoldername + "/output/teamInternet_" + uniqueMatchFileString + ".csv") &&
            System.IO.File.Exists(workingPath + "/custdata/" + enginefoldername + "/output/ThisSimFinished_" + uniqueMatchFileString + ".txt") &&
            System.IO.File.Exists(workingPath + "/custdata/" + enginefoldername + "/output/ThisSimHasNoErrors_" + uniqueMatchFileString + ".txt")) {
            matchsimmedsuccessfully = true;
            // The error marker overrides everything else. Even with all six files present, its
            // existence marks the match as failed.
            if (System.IO.File.Exists(workingPath + "/custdata/" + enginefoldername + "/output/ThisSimHasErrors_" + uniqueMatchFileString + ".txt")) {
                matchsimmedsuccessfully = false;
            }
        }

        return matchsimmedsuccessfully;
    }

    /// <summary>
    /// Removes the same six files the success check looks for, plus the error marker, so a new run
    /// of the same match string does not pick up stale results.
    /// </summary>
    public static void deleteAllOutputFilesThisMatch(string uniqueMatchFileString, string enginefoldername) {
        //wipe everything

        string workingPath;

        workingPath = UnityEngine.Application.dataPath + "/../";

        // File.Delete does not throw for a missing file, so this can run after a partial or failed
        // run, as long as the output folder itself exists.
        System.IO.File.Delete(workingPath + "/custdata/" + enginefoldername + "/output/game_" + uniqueMatchFileString + ".txt");
        System.IO.File.Delete(workingPath + "/custdata/" + enginefoldername + "/output/eventlist_" + uniqueMatchFileString + ".csv");
        System.IO.File.Delete(workingPath + "/custdata/" + enginefoldername + "/output/playerInternet_" + uniqueMatchFileString + ".csv");
        System.IO.File.Delete(workingPath + "/custdata/" + enginefoldername + "/output/teamInternet_" + uniqueMatchFileString + ".csv");
        System.IO.File.Delete(workingPath + "/custdata/" + enginefoldername + "/output/ThisSimFinished_" + uniqueMatchFileString + ".txt");
        System.IO.File.Delete(workingPath + "/custdata/" + enginefoldername + "/output/ThisSimHasNoErrors_" + uniqueMatchFileString + ".txt");
        System.IO.File.Delete(workingPath + "/custdata/" + enginefoldername + "/output/ThisSimHasErrors_" + uniqueMatchFileString + ".txt");
    }

}

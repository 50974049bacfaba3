/*
 * Runs end-of-round bookkeeping as Unity coroutines that yield between steps so that the work is
 * spread over frames. The finance coroutine loads every team's facility levels and then goes
 * through the teams in active leagues. For each one it records home gate takings for the current
 * round, members and merchandising income, and one upkeep expense per facility through
 * insertFinancialTransaction. The OVR coroutine calls updateThisTeamsTeamOVRs for every team's
 * first squad, which rebuilds that lineup from the database and writes five ratings back to the
 * teams row. When asked to, each coroutine adds one to ui.popupIteration as its last step.
 */
using System;

public partial class uiMainLoop : UnityEngine.MonoBehaviour
{
	//****************************************************//
	//												      //
	//************ITERATIONS END OF SEASON**************//
	//				 	COROUTINES			 		      //
	//												      //
	System.Collections.IEnumerator COROUTINEupdateFacilityRevenueAndUpkeep(bool incpopUpIterOnCompletion)
		{
			float revenue = 0;
			string query;
			System.Collections.ArrayList result = new System.Collections.ArrayList();
			
			//get teams
			query = "SELECT teamid, stad_level, members_level, training_level, gym_level, "
				+"scouting_level, academy_level, medical_level, marketing_level, nutrition_level FROM teams;";
			// Each returned row is an ArrayList whose columns are in SELECT order, so column 0 is
			// teamid and columns 1 to 9 are the nine facility levels.
			result = ui.db.BasicQueryReturnArrayList(query);
			dataTable theTeamsTable = new dataTable();

			// With no teams, numrows stays 0, the main loop below is skipped, and only the
			// popupIteration step runs.
			theTeamsTable.numrows = 0;

			System.Collections.ArrayList thisrow;
			if(result.Count>0)
			{
				theTeamsTable.numrows = result.Count;
				theTeamsTable.dataRow = new tableRow[theTeamsTable.numrows];
				for(int jj=0; jj<theTeamsTable.numrows; jj++)
				{
					thisrow = new System.Collections.ArrayList();
					thisrow = (System.Collections.ArrayList) result[jj];

					// Only slots 0 to 9 are written, so _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE must
					// be at least 10 or the writes below throw IndexOutOfRange. Later code reads
					// these slots by fixed index, for example 2 for members level and 8 for
					// marketing level.
					theTeamsTable.dataRow[jj].intdata = new int[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE];
					theTeamsTable.dataRow[jj].intdata[0] = System.Convert.ToInt32(thisrow[0].ToString()); //teamid
					theTeamsTable.dataRow[jj].intdata[1] = System.Convert.ToInt32(thisrow[1].ToString()); //stad_level
					theTeamsTable.dataRow[jj].intdata[2] = System.Convert.ToInt32(thisrow[2].ToString()); //members_level
					theTeamsTable.dataRow[jj].intdata[3] = System.Convert.ToInt32(thisrow[3].ToString()); //training_level
					theTeamsTable.dataRow[jj].intdata[4] = System.Convert.ToInt32(thisrow[4].ToString()); //gym_level
					theTeamsTable.dataRow[jj].intdata[5] = System.Convert.ToInt32(thisrow[5].ToString()); //scouting_level
					theTeamsTable.dataRow[jj].intdata[6] = System.Convert.ToInt32(thisrow[6].ToString()); //academy_level
					theTeamsTable.dataRow[jj].intdata[7] = System.Convert.ToInt32(thisrow[7].ToString()); //medical_level
					theTeamsTable.dataRow[jj].intdata[8] = System.Convert.ToInt32(thisrow[8].ToString()); //marketing_level
					theTeamsTable.dataRow[jj].intdata[9] = System.Convert.ToInt32(thisrow[9].ToString()); //nutrition_level
				}
			}

			// Hands control back for a frame after the bulk read, before the per-team work starts.
			yield return null;
			int teamid;
			int leagueID;
			int currLeagueID;
			int currSeasonNum;
			int currRoundNum;
			
			if(theTeamsTable.numrows>0)
			{
				int crowd;
				int matchtype;
				int hometeamid;
				int awayteamid;
				int hometeam_score;
				int awayteam_score;
				int winnerifdrawid;
				for(int ii=0; ii<theTeamsTable.numrows; ii++)
				{
					bool excludeTeam = false;

					teamid = theTeamsTable.dataRow[ii].intdata[0];
					leagueID = getTeamLeagueID(teamid);
					// A team whose league is inactive gets no revenue and no upkeep this round.
					if(!isLeagueActive(leagueID))
						excludeTeam = true;
					
					if(!excludeTeam)
					{
						// Season and round are looked up per league, because teams in different
						// leagues can be at different points in their schedule.
						currLeagueID = getTeamLeagueID(theTeamsTable.dataRow[ii].intdata[0]);
						currSeasonNum = getCurrentSeasonOfLeague(currLeagueID);
						currRoundNum = getCurrentRoundOfLeague(currLeagueID);

						//first gate receipts, local teams' matches
						query = "SELECT matchtype, crowdnumbers, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid " +
							"FROM matchschedule WHERE hometeamID = "+theTeamsTable.dataRow[ii].intdata[0].ToString() +" AND seasonnum = " +currSeasonNum.ToString()
							+" AND roundnum = " +currRoundNum.ToString() +";";
						result = new System.Collections.ArrayList();
						// Only matches where this team is at home are selected, so each fixture is
						// handled once, while its home team is processed. In playoffs the away
						// team's half of the gate is written from here, not from its own pass
						// through the loop.
						result = ui.db.BasicQueryReturnArrayList(query);
						if(result.Count>0)
						{
							for(int jj=0; jj<result.Count; jj++)
							{
								thisrow = new System.Collections.ArrayList();
								thisrow = (System.Collections.ArrayList) result[jj];
								
								matchtype = System.Convert.ToInt32(thisrow[0].ToString()); 
								crowd = System.Convert.ToInt32(thisrow[1].ToString());
								hometeamid = System.Convert.ToInt32(thisrow[2].ToString());
								awayteamid = System.Convert.ToInt32(thisrow[3].ToString());
								hometeam_score = System.Convert.ToInt32(thisrow[4].ToString());
								awayteam_score = System.Convert.ToInt32(thisrow[5].ToString());
								winnerifdrawid = System.Convert.ToInt32(thisrow[6].ToString());
								
								// The crowd-based revenue is worked out for every row. Only match
								// types 0 to 3 lead to a recorded transaction.
								revenue = stadiumGetRevenue(crowd);
								if(matchtype==0)
									insertFinancialTransaction(theTeamsTable.dataRow[ii].intdata[0], currSeasonNum, currRoundNum, "Gate takings", "Ticket Sales", revenue);
								if(matchtype==1 || matchtype==2 || matchtype==3)//playoffs, split rev
								{
									// Playoff types 1, 2 and 3 halve the gate and credit each side
									// with the same half. For example, a stadium revenue of 100000
									// gives home and away 50000 each.
									revenue = 0.5f*revenue;
									insertFinancialTransaction(hometeamid, currSeasonNum, currRoundNum, "Gate takings (split for playoffs)", "Ticket Sales", revenue);
									insertFinancialTransaction(awayteamid, currSeasonNum, currRoundNum, "Gate takings (split for playoffs)", "Ticket Sales", revenue);
								}
								if(matchtype==3)//grand final
								{
									// On a drawn score the tie goes to winnerifdrawid. If that id
									// is not the home team's, the away team is named winner even
									// when the stored id matches neither side.
									int winnerid = hometeamid;
									if(hometeam_score>awayteam_score)
										winnerid = hometeamid;
									else if(awayteam_score>hometeam_score)
										winnerid = awayteamid;
									else if(hometeamid==winnerifdrawid)
										winnerid = hometeamid;
									else
										winnerid = awayteamid;
									// The grand-final prize is a flat 500000, on top of the split
									// gate already recorded for that match.
									insertFinancialTransaction(winnerid, currSeasonNum, currRoundNum, "Competition winning bonus!", "Prize money", 500000); //give winner 500K bonus!
								}
							}
						}
						
						//merchandise and members revenue
						float efficiency = getMembersAndMerchandiseEfficiency(theTeamsTable.dataRow[ii].intdata[0], theTeamsTable.dataRow[ii].intdata[8]);
						revenue = membersGetRevenue(theTeamsTable.dataRow[ii].intdata[2], 1, efficiency);
						insertFinancialTransaction(theTeamsTable.dataRow[ii].intdata[0], currSeasonNum, currRoundNum, "Members and Merchandising revenue", "Members", revenue);
						
						//facility upkeep
						ui.db.BeginTransaction();
						float upkeep = 0;
						string upkeepstring = string.Empty;

						//stadium
						upkeepstring = "Stadium";
						// The same variable first carries the short facility key that
						// facilityGetUpkeepCost expects. It is then overwritten with the longer
						// description that is stored with the transaction.
						upkeep = facilityGetUpkeepCost(theTeamsTable.dataRow[ii].intdata[1], upkeepstring, 1);
						upkeepstring = "Facility upkeep - Stadium";
						// Upkeep is written as a negative amount, so the team's ledger shows it as
						// an expense next to the positive revenue rows.
						insertFinancialTransaction(theTeamsTable.dataRow[ii].intdata[0], currSeasonNum, currRoundNum, upkeepstring, "Facility Upkeep", -upkeep);

						//members
						upkeepstring = "Members";
						upkeep = facilityGetUpkeepCost(theTeamsTable.dataRow[ii].intdata[2], upkeepstring, 1);
						upkeepstring = "Facility upkeep - Members and Merchandising";
						insertFinancialTransaction(theTeamsTable.dataRow[ii].intdata[0], currSeasonNum, currRoundNum, upkeepstring, "Facility Upkeep", -upkeep);

						//training
						upkeepstring = "Training";
						upkeep = facilityGetUpkeepCost(theTeamsTable.dataRow[ii].intdata[3], upkeepstring, 1);
						upkeepstring = "Facility upkeep - Training";
						insertFinancialTransaction(theTeamsTable.dataRow[ii].intdata[0], currSeasonNum, currRoundNum, upkeepstring, "Facility Upkeep", -upkeep);

						//gym
						upkeepstring = "Gym";
						upkeep = facilityGetUpkeepCost(theTeamsTable.dataRow[ii].intdata[4], upkeepstring, 1);
						upkeepstring = "Facility upkeep - Gym";
						insertFinancialTransaction(theTeamsTable.dataRow[ii].intdata[0], currSeasonNum, currRoundNum, upkeepstring, "Facility Upkeep", -upkeep);

						//scouting
						upkeepstring = "Scouting";
						upkeep = facilityGetUpkeepCost(theTeamsTable.dataRow[ii].intdata[5], upkeepstring, 1);
						upkeepstring = "Facility upkeep - Scouting";
						insertFinancialTransaction(theTeamsTable.dataRow[ii].intdata[0], currSeasonNum, currRoundNum, upkeepstring, "Facility Upkeep", -upkeep);

						//academy
						upkeepstring = "Academy";
						upkeep = facilityGetUpkeepCost(theTeamsTable.dataRow[ii].intdata[6], upkeepstring, 1);
						upkeepstring = "Facility upkeep - Academy";
						insertFinancialTransaction(theTeamsTable.dataRow[ii].intdata[0], currSeasonNum, currRoundNum, upkeepstring, "Facility Upkeep", -upkeep);

						//medical
						upkeepstring = "Medical";
						upkeep = facilityGetUpkeepCost(theTeamsTable.dataRow[ii].intdata[7], upkeepstring, 1);
						upkeepstring = "Facility upkeep - Medical";
						insertFinancialTransaction(theTeamsTable.dataRow[ii].intdata[0], currSeasonNum, currRoundNum, upkeepstring, "Facility Upkeep", -upkeep);

						//marketing
						upkeepstring = "Marketing";
						upkeep = facilityGetUpkeepCost(theTeamsTable.dataRow[ii].intdata[8], upkeepstring, 1);
						upkeepstring = "Facility upkeep - Marketing";
						insertFinancialTransaction(theTeamsTable.dataRow[ii].intdata[0], currSeasonNum, currRoundNum, upkeepstring, "Facility Upkeep", -upkeep);
						
						//nutrition
						upkeepstring = "Nutrition";
						upkeep = facilityGetUpkeepCost(theTeamsTable.dataRow[ii].intdata[9], upkeepstring, 1);
						upkeepstring = "Facility upkeep - Nutrition";
						insertFinancialTransaction(theTeamsTable.dataRow[ii].intdata[0], currSeasonNum, currRoundNum, upkeepstring, "Facility Upkeep", -upkeep);

						// Each team's transaction must be committed before the yield, so no
						// transaction stays open across frames.
						ui.db.CommitTransaction();
						// Yields once per processed team, so a large league does not stall a
						// single frame. Teams that were excluded do not yield.
						yield return null;
					}
				}
			}
			if(incpopUpIterOnCompletion)
				ui.popupIteration = ui.popupIteration + 1;
			yield return null;
		}
	
	/// <summary>
	/// Unlike the finance pass, this one does not check whether a league is active. Every team in
	/// the table gets its OVRs recalculated for squad 1.
	/// </summary>
	System.Collections.IEnumerator COROUTINEupdateTeamOVRs(bool incpopUpIterOnCompletion)
		{
			string query = "SELECT teamid FROM teams;";
			System.Collections.ArrayList result = new System.Collections.ArrayList();
			result = ui.db.BasicQueryReturnArrayList(query);
			
			if(result.Count>0)
			{
				for(int ll=0; ll<result.Count; ll++)
				{
					System.Collections.ArrayList thisrow = new System.Collections.ArrayList();
					thisrow = (System.Collections.ArrayList) result[ll];
					int teamid = System.Convert.ToInt32(thisrow[0].ToString());
					// Only squad number 1 is rated here, and the result overwrites that team's
					// rating columns.
					updateThisTeamsTeamOVRs(teamid, 1);
					// Yields after each team, so the player lookups inside updateThisTeamsTeamOVRs
					// are spread across frames.
					yield return null;
				}
			}
			if(incpopUpIterOnCompletion)
				ui.popupIteration = ui.popupIteration + 1;
			yield return null;
		}
	
	//generate teamovrs
	void updateThisTeamsTeamOVRs(int teamID, int squadNumber)
		{
			// The 22 ID columns are read into player slots 0 to 21 in this exact order, 15
			// starting positions and then 7 reserves. Changing the column order would shift
			// players into the wrong positions for calcTeamOVR.
			string query = "SELECT prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, "
				+"loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, "
				+"res2ID, res3ID, res4ID, res5ID, res6ID, res7ID FROM squadselection WHERE teamid = " +teamID.ToString()
				+" AND squadnum = " +squadNumber.ToString() +";";
			System.Collections.ArrayList result2 = new System.Collections.ArrayList();
			result2 = ui.db.BasicQueryReturnArrayList(query);
			
			System.Collections.ArrayList thisrow;
			playerTable squad;
			squad = new playerTable();
			squad.numPlayers = 0;
			// If the team has no saved selection for this squad, numPlayers stays 0. No ratings
			// are calculated and the teams row is left as it was.
			if(result2.Count>0)
			{
				thisrow = new System.Collections.ArrayList();
				thisrow = (System.Collections.ArrayList) result2[0];
				
				// The array length comes from _AI_RECRUTMENT_AGE_THRESH, while slots 0 to 21 are
				// assigned just below. That constant must therefore be at least 22, and the fill
				// loop later runs over all of its slots.
				squad.numPlayers = _AI_RECRUTMENT_AGE_THRESH;
				squad.players = new playerData[squad.numPlayers];
				
				squad.players[0].ID = System.Convert.ToInt32(thisrow[0].ToString());
				squad.players[1].ID = System.Convert.ToInt32(thisrow[1].ToString());
				squad.players[2].ID = System.Convert.ToInt32(thisrow[2].ToString());
				squad.players[3].ID = System.Convert.ToInt32(thisrow[3].ToString());
				squad.players[4].ID = System.Convert.ToInt32(thisrow[4].ToString());
				squad.players[5].ID = System.Convert.ToInt32(thisrow[5].ToString());
				squad.players[6].ID = System.Convert.ToInt32(thisrow[6].ToString());
				squad.players[7].ID = System.Convert.ToInt32(thisrow[7].ToString());
				squad.players[8].ID = System.Convert.ToInt32(thisrow[8].ToString());
				squad.players[9].ID = System.Convert.ToInt32(thisrow[9].ToString());
				squad.players[10].ID = System.Convert.ToInt32(thisrow[10].ToString());
				squad.players[11].ID = System.Convert.ToInt32(thisrow[11].ToString());
				squad.players[12].ID = System.Convert.ToInt32(thisrow[12].ToString());
				squad.players[13].ID = System.Convert.ToInt32(thisrow[13].ToString());
				squad.players[14].ID = System.Convert.ToInt32(thisrow[14].ToString());
				squad.players[15].ID = System.Convert.ToInt32(thisrow[15].ToString());
				squad.players[16].ID = System.Convert.ToInt32(thisrow[16].ToString());
				squad.players[17].ID = System.Convert.ToInt32(thisrow[17].ToString());
				squad.players[18].ID = System.Convert.ToInt32(thisrow[18].ToString());
				squad.players[19].ID = System.Convert.ToInt32(thisrow[19].ToString());
				squad.players[20].ID = System.Convert.ToInt32(thisrow[20].ToString());
				squad.players[21].ID = System.Convert.ToInt32(thisrow[21].ToString()); 
			}
			if(squad.numPlayers>0)
			{
				for(int ii=0; ii<squad.numPlayers; ii++)
				{
					if(squad.players[ii].ID<=0)
					{
						//player doesn't exist
						squad.players[ii] = genPlayer(ui.countries[UnityEngine.Random.Range(0, ui.countries.Length)].name, UnityEngine.Random.Range(18, 32),
								180, 0.4722222f, 45, 45, 45, false, 0, .5f);
						squad.players[ii].firstname = "Local";
						squad.players[ii].lastname = "Volunteer";
						//playerID = 0 means insert new player.
						//playerID < 0 means a random player which has not been inserted, also don't insert him/her as you will get duplicates everytime the team selects the same lineup..!!
						squad.players[ii].ID = -(ii+1); //assign to -(ii+1)
					}
					else
					{
						// Column indices in the parsing below follow this SELECT order. Index 1
						// (teamid) is fetched but skipped.
						query = "SELECT playerid, teamid, age, height, weight, speed, acceleration, awareness, discipline, fitness,"
							+"tackling, agility, "
							+"elusiveness, fend, breaktackle, strength, handling,"
							+"highball, lineoutjumping, lineoutthrow, rucking, "
							+"scrummaging, form,"
							+"passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership FROM players WHERE playerid = " +squad.players[ii].ID.ToString() +";";
						System.Collections.ArrayList result3 = new System.Collections.ArrayList();
						result3 = ui.db.BasicQueryReturnArrayList(query);
						if(result3.Count>0)
						{
							thisrow = new System.Collections.ArrayList();
							thisrow = (System.Collections.ArrayList) result3[0];
							// The ID is read back from the row, and each attribute is then parsed
							// as a float, except age, which is an int.
							squad.players[ii].ID = System.Convert.ToInt32(thisrow[0].ToString());
							squad.players[ii].attributes.age = System.Convert.ToInt32(thisrow[2].ToString()); 
							squad.players[ii].attributes.height = System.Convert.ToSingle(thisrow[3].ToString()); 
							squad.players[ii].attributes.weight = System.Convert.ToSingle(thisrow[4].ToString()); 
							squad.players[ii].attributes.speed = System.Convert.ToSingle(thisrow[5].ToString()); 
							squad.players[ii].attributes.acceleration = System.Convert.ToSingle(thisrow[6].ToString()); 	
							squad.players[ii].attributes.awareness = System.Convert.ToSingle(thisrow[7].ToString()); 
							squad.players[ii].attributes.discipline = System.Convert.ToSingle(thisrow[8].ToString()); 
							squad.players[ii].attributes.fitness = System.Convert.ToSingle(thisrow[9].ToString());
							squad.players[ii].attributes.tackling = System.Convert.ToSingle(thisrow[10].ToString());
							squad.players[ii].attributes.agility = System.Convert.ToSingle(thisrow[11].ToString()); 
							squad.players[ii].attributes.elusiveness = System.Convert.ToSingle(thisrow[12].ToString()); 
							squad.players[ii].attributes.fend = System.Convert.ToSingle(thisrow[13].ToString()); 
							squad.players[ii].attributes.breaktackle = System.Convert.ToSingle(thisrow[14].ToString()); 	
							squad.players[ii].attributes.strength = System.Convert.ToSingle(thisrow[15].ToString()); 
							squad.players[ii].attributes.handling = System.Convert.ToSingle(thisrow[16].ToString()); 
							squad.players[ii].attributes.highball = System.Convert.ToSingle(thisrow[17].ToString()); 
							squad.players[ii].attributes.lineoutjumping = System.Convert.ToSingle(thisrow[18].ToString()); 	
							squad.players[ii].attributes.lineoutthrow = System.Convert.ToSingle(thisrow[19].ToString()); 
							squad.players[ii].attributes.rucking = System.Convert.ToSingle(thisrow[20].ToString()); 
							squad.players[ii].attributes.scrummaging = System.Convert.ToSingle(thisrow[21].ToString()); 
							squad.players[ii].attributes.form = System.Convert.ToSingle(thisrow[22].ToString());
							squad.players[ii].attributes.passing = System.Convert.ToSingle(thisrow[23].ToString()); 
							squad.players[ii].attributes.kicking = System.Convert.ToSingle(thisrow[24].ToString()); 
							squad.players[ii].attributes.goalkicking = System.Convert.ToSingle(thisrow[25].ToString()); 	
							squad.players[ii].attributes.finesse = System.Convert.ToSingle(thisrow[26].ToString());
							squad.players[ii].attributes.injury = System.Convert.ToSingle(thisrow[27].ToString());
							squad.players[ii].attributes.offloads = System.Convert.ToSingle(thisrow[28].ToString());
							squad.players[ii].attributes.bodyfat = System.Convert.ToSingle(thisrow[29].ToString());
							squad.players[ii].attributes.leadership = System.Convert.ToSingle(thisrow[30].ToString());
						}
						else
						{
							//player doesn't exist - should never get here, this is a fail-safe
							squad.players[ii] = genPlayer(ui.countries[UnityEngine.Random.Range(0, ui.countries.Length)].name, UnityEngine.Random.Range(18, 32),
								180, 0.4722222f, 45, 45, 45, false, 0, .5f);
							squad.players[ii].firstname = "Local";
							squad.players[ii].lastname = "Volunteer";
							//playerID = 0 means insert new player.
							//playerID < 0 means a random player which has not been inserted, also don't insert him/her as you will get duplicates everytime the team selects the same lineup..!!
							squad.players[ii].ID = -(ii+1); //assign to -(ii+1)
						}
					}
				}
				
				float[] value = new float[5];
				// calcTeamOVR is called with modes 1 to 5, and the results go in order into the
				// team, forwards, backs, scrum and lineout columns of the UPDATE below.
				value[0] = calcTeamOVR(squad, 1);
				value[1] = calcTeamOVR(squad, 2);
				value[2] = calcTeamOVR(squad, 3);
				value[3] = calcTeamOVR(squad, 4);
				value[4] = calcTeamOVR(squad, 5);
				
				// The invariant culture makes the decimal separator a dot, for example 72.5. A
				// culture that prints 72,5 would add extra commas and break the SET list.
				System.IFormatProvider inv = System.Globalization.CultureInfo.InvariantCulture;
				string valuestring = "team_ovr = " + value[0].ToString(inv) +", forwards_ovr = " + value[1].ToString(inv) +", backs_ovr = "
					+ value[2].ToString(inv) +", scrum_ovr = " +value[3].ToString(inv) +", lineout_ovr = " +value[4].ToString(inv);
				
				query = "UPDATE teams SET " + valuestring + " WHERE teamid = " +teamID.ToString() +";";
				System.Collections.ArrayList result2a = new System.Collections.ArrayList();
				// The UPDATE is sent through the query helper, and its returned list is not read.
				result2a = ui.db.BasicQueryReturnArrayList(query);
			}
		}
}

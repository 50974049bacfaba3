/*
 * Coroutines that rebuild the free agent viewing table and create a new player draft through
 * ui.db, yielding a frame between heavy steps so the work spreads over several frames. The viewing
 * coroutine loads every player with teamid 0 in random order and clears freeagentviewings. It then
 * gives each team a viewing count based on its scouting_level and inserts a random subset of those
 * players as viewing rows, using one transaction per team. The draft coroutine prunes the previous
 * teamid -1 pool and promotes the rest to teamid 0. It then generates playersInDraft new players,
 * whose countries are biased toward the teams' countries in consecutive blocks, inside a single
 * transaction. Both can increment ui.popupIteration as their very last step.
 */
using System;
using Ionic.Zip;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour {
	
	
	
	
	
	
	
	

	
	/// <summary>
	/// Rebuilds freeagentviewings from scratch. When incpopUpIterOnCompletion is true, it
	/// increments ui.popupIteration only after every team has been processed.
	/// </summary>
	IEnumerator COROUTINEgenerateNewFreeAgentViewings(bool incpopUpIterOnCompletion) {
		
		//build list of all free agent players
		string query = "SELECT playerid," +
			" teamid, firstname, surname, trycelebration,"
			+ "age, height, weight, speed, acceleration, awareness, discipline, fitness,"
			+ "tackling, agility, elusiveness, fend, breaktackle, strength, handling,"
			+ "highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,"
			+ "passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,"
			+ "ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,"
			+ "tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,"
			+ "highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,"
			+ "passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT,"
			+ "ovr, emv, country,retirementage,  prefposid, contractrenewsetting, contractweeksremaining,"
			+ "physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer"
			+ " FROM players WHERE teamid = " + 0 + " ORDER BY RANDOM();";
		
        // Each element of the result is one row, held as an ArrayList of column values in SELECT
        // order. The fixed indexes below depend on that order.
        System.Collections.ArrayList result = new System.Collections.ArrayList();
		result = ui.db.BasicQueryReturnArrayList(query);
		// numPlayers starts at 0, so an empty result leaves players unallocated. The loops further
		// down check numPlayers before reading players.
		playerTable freeAgentListedPlayers = default(playerTable);
		freeAgentListedPlayers.numPlayers = 0;
		
		if (result.Count > 0)
		{						
			freeAgentListedPlayers.numPlayers = result.Count;
			freeAgentListedPlayers.players = new playerData[freeAgentListedPlayers.numPlayers];
			for (int j = 0; j < freeAgentListedPlayers.numPlayers; ++j)
			{
				System.Collections.ArrayList thisrow = new System.Collections.ArrayList();
				thisrow = (System.Collections.ArrayList)result[j];
				// Columns 0–33 hold identity fields and the current attributes. age is parsed as
				// an integer and the other attributes as floats.
				freeAgentListedPlayers.players[j].ID = System.Convert.ToInt32(thisrow[0].ToString());
				freeAgentListedPlayers.players[j].leagueTeamID = System.Convert.ToInt32(thisrow[1].ToString());
				freeAgentListedPlayers.players[j].firstname = thisrow[2].ToString();
				freeAgentListedPlayers.players[j].lastname = thisrow[3].ToString();
				freeAgentListedPlayers.players[j].trycelebration = System.Convert.ToInt32(thisrow[4].ToString());
				freeAgentListedPlayers.players[j].attributes.age = System.Convert.ToInt32(thisrow[5].ToString());
				freeAgentListedPlayers.players[j].attributes.height = System.Convert.ToSingle(thisrow[6].ToString());
				freeAgentListedPlayers.players[j].attributes.weight = System.Convert.ToSingle(thisrow[7].ToString());
				freeAgentListedPlayers.players[j].attributes.speed = System.Convert.ToSingle(thisrow[8].ToString());
				freeAgentListedPlayers.players[j].attributes.acceleration = System.Convert.ToSingle(thisrow[9].ToString());
				freeAgentListedPlayers.players[j].attributes.awareness = System.Convert.ToSingle(thisrow[10].ToString());
				freeAgentListedPlayers.players[j].attributes.discipline = System.Convert.ToSingle(thisrow[11].ToString());
				freeAgentListedPlayers.players[j].attributes.fitness = System.Convert.ToSingle(thisrow[12].ToString());
				freeAgentListedPlayers.players[j].attributes.tackling = System.Convert.ToSingle(thisrow[13].ToString());
				freeAgentListedPlayers.players[j].attributes.agility = System.Convert.ToSingle(thisrow[14].ToString());
				freeAgentListedPlayers.players[j].attributes.elusiveness = System.Convert.ToSingle(thisrow[15].ToString());
				freeAgentListedPlayers.players[j].attributes.fend = System.Convert.ToSingle(thisrow[16].ToString());
				freeAgentListedPlayers.players[j].attributes.breaktackle = System.Convert.ToSingle(thisrow[17].ToString());
				freeAgentListedPlayers.players[j].attributes.strength = System.Convert.ToSingle(thisrow[18].ToString());
				freeAgentListedPlayers.players[j].attributes.handling = System.Convert.ToSingle(thisrow[19].ToString());
				freeAgentListedPlayers.players[j].attributes.highball = System.Convert.ToSingle(thisrow[20].ToString());
				freeAgentListedPlayers.players[j].attributes.lineoutjumping = System.Convert.ToSingle(thisrow[21].ToString());
				freeAgentListedPlayers.players[j].attributes.lineoutthrow = System.Convert.ToSingle(thisrow[22].ToString());
				freeAgentListedPlayers.players[j].attributes.rucking = System.Convert.ToSingle(thisrow[23].ToString());
				freeAgentListedPlayers.players[j].attributes.scrummaging = System.Convert.ToSingle(thisrow[24].ToString());
				freeAgentListedPlayers.players[j].attributes.form = System.Convert.ToSingle(thisrow[25].ToString());
				freeAgentListedPlayers.players[j].attributes.passing = System.Convert.ToSingle(thisrow[26].ToString());
				freeAgentListedPlayers.players[j].attributes.kicking = System.Convert.ToSingle(thisrow[27].ToString());
				freeAgentListedPlayers.players[j].attributes.goalkicking = System.Convert.ToSingle(thisrow[28].ToString());
				freeAgentListedPlayers.players[j].attributes.finesse = System.Convert.ToSingle(thisrow[29].ToString());
				freeAgentListedPlayers.players[j].attributes.injury = System.Convert.ToSingle(thisrow[30].ToString());
				freeAgentListedPlayers.players[j].attributes.offloads = System.Convert.ToSingle(thisrow[31].ToString());
				freeAgentListedPlayers.players[j].attributes.bodyfat = System.Convert.ToSingle(thisrow[32].ToString());
				freeAgentListedPlayers.players[j].attributes.leadership = System.Convert.ToSingle(thisrow[33].ToString());
				
				// Columns 34–62 repeat the same attribute order for the INIT copies, so a column
				// added to one block must be added to both, and every later index shifts.
				freeAgentListedPlayers.players[j].attributesInit.age = System.Convert.ToInt32(thisrow[34].ToString());
				freeAgentListedPlayers.players[j].attributesInit.height = System.Convert.ToSingle(thisrow[35].ToString());
				freeAgentListedPlayers.players[j].attributesInit.weight = System.Convert.ToSingle(thisrow[36].ToString());
				freeAgentListedPlayers.players[j].attributesInit.speed = System.Convert.ToSingle(thisrow[37].ToString());
				freeAgentListedPlayers.players[j].attributesInit.acceleration = System.Convert.ToSingle(thisrow[38].ToString());
				freeAgentListedPlayers.players[j].attributesInit.awareness = System.Convert.ToSingle(thisrow[39].ToString());
				freeAgentListedPlayers.players[j].attributesInit.discipline = System.Convert.ToSingle(thisrow[40].ToString());
				freeAgentListedPlayers.players[j].attributesInit.fitness = System.Convert.ToSingle(thisrow[41].ToString());
				freeAgentListedPlayers.players[j].attributesInit.tackling = System.Convert.ToSingle(thisrow[42].ToString());
				freeAgentListedPlayers.players[j].attributesInit.agility = System.Convert.ToSingle(thisrow[43].ToString());
				freeAgentListedPlayers.players[j].attributesInit.elusiveness = System.Convert.ToSingle(thisrow[44].ToString());
				freeAgentListedPlayers.players[j].attributesInit.fend = System.Convert.ToSingle(thisrow[45].ToString());
				freeAgentListedPlayers.players[j].attributesInit.breaktackle = System.Convert.ToSingle(thisrow[46].ToString());
				freeAgentListedPlayers.players[j].attributesInit.strength = System.Convert.ToSingle(thisrow[47].ToString());
				freeAgentListedPlayers.players[j].attributesInit.handling = System.Convert.ToSingle(thisrow[48].ToString());
				freeAgentListedPlayers.players[j].attributesInit.highball = System.Convert.ToSingle(thisrow[49].ToString());
				freeAgentListedPlayers.players[j].attributesInit.lineoutjumping = System.Convert.ToSingle(thisrow[50].ToString());
				freeAgentListedPlayers.players[j].attributesInit.lineoutthrow = System.Convert.ToSingle(thisrow[51].ToString());
				freeAgentListedPlayers.players[j].attributesInit.rucking = System.Convert.ToSingle(thisrow[52].ToString());
				freeAgentListedPlayers.players[j].attributesInit.scrummaging = System.Convert.ToSingle(thisrow[53].ToString());
				freeAgentListedPlayers.players[j].attributesInit.form = System.Convert.ToSingle(thisrow[54].ToString());
				freeAgentListedPlayers.players[j].attributesInit.passing = System.Convert.ToSingle(thisrow[55].ToString());
				freeAgentListedPlayers.players[j].attributesInit.kicking = System.Convert.ToSingle(thisrow[56].ToString());
				freeAgentListedPlayers.players[j].attributesInit.goalkicking = System.Convert.ToSingle(thisrow[57].ToString());
				freeAgentListedPlayers.players[j].attributesInit.finesse = System.Convert.ToSingle(thisrow[58].ToString());
				freeAgentListedPlayers.players[j].attributesInit.injury = System.Convert.ToSingle(thisrow[59].ToString());
				freeAgentListedPlayers.players[j].attributesInit.offloads = System.Convert.ToSingle(thisrow[60].ToString());
				freeAgentListedPlayers.players[j].attributesInit.bodyfat = System.Convert.ToSingle(thisrow[61].ToString());
				freeAgentListedPlayers.players[j].attributesInit.leadership = System.Convert.ToSingle(thisrow[62].ToString());
				
				// Columns 63–75 hold the tail of the SELECT list, from ovr through
				// listedfortransfer.
				freeAgentListedPlayers.players[j].ovr = System.Convert.ToSingle(thisrow[63].ToString());
				
				freeAgentListedPlayers.players[j].emv = System.Convert.ToSingle(thisrow[64].ToString());
				freeAgentListedPlayers.players[j].country = thisrow[65].ToString();
				freeAgentListedPlayers.players[j].reitrementAge = System.Convert.ToInt32(thisrow[66].ToString());
				
				freeAgentListedPlayers.players[j].prefposID = System.Convert.ToInt32(thisrow[67].ToString());
				
				freeAgentListedPlayers.players[j].contractrenewsetting = System.Convert.ToInt32(thisrow[68].ToString());
				freeAgentListedPlayers.players[j].contractweeksremaining = System.Convert.ToInt32(thisrow[69].ToString());

				freeAgentListedPlayers.players[j].physicaltrainingsetting = System.Convert.ToInt32(thisrow[70].ToString());
				freeAgentListedPlayers.players[j].skilltrainingsetting = System.Convert.ToInt32(thisrow[71].ToString());
				freeAgentListedPlayers.players[j].focustrainingsetting = System.Convert.ToInt32(thisrow[72].ToString());
				freeAgentListedPlayers.players[j].weighttrainingsetting = System.Convert.ToInt32(thisrow[73].ToString());

				freeAgentListedPlayers.players[j].weeklypay = System.Convert.ToSingle(thisrow[74].ToString());
				freeAgentListedPlayers.players[j].listedfortransfer = System.Convert.ToInt32(thisrow[75].ToString());
			}
		}
		
		// Yields once the player load is done, before any writes to the table.
		yield return null;
		
		//remove and reinitialize freeagentsviewing objects
		query = "DELETE FROM freeagentviewings";
		// The DELETE runs after the load and before any inserts, so the table ends up holding only
		// the viewings generated by this run.
		result = new System.Collections.ArrayList();
		result = ui.db.BasicQueryReturnArrayList(query);

		yield return null;
		
		//build list of all active teams
		query = "SELECT teamid, leagueID, scouting_level FROM teams;";
		
		result = new System.Collections.ArrayList();
		result = ui.db.BasicQueryReturnArrayList(query);
		
		// Each team row stores intdata[0] = teamid, intdata[1] = leagueID and intdata[2] =
		// scouting_level. This is the order of the SELECT above.
		dataTable viewingTeams = default(dataTable);
		viewingTeams.name = "allteams";
		viewingTeams.numrows = 0;
		viewingTeams.selectedRow = 0;
		
		if (result.Count > 0)
		{						
			viewingTeams.numrows = result.Count;
			viewingTeams.dataRow = new tableRow[viewingTeams.numrows];
			for (int j = 0; j < result.Count; ++j)
			{
				System.Collections.ArrayList thisrow = new System.Collections.ArrayList();
				thisrow = (System.Collections.ArrayList)result[j];
				viewingTeams.dataRow[j].intdata = new int[3];
				viewingTeams.dataRow[j].intdata[0] = System.Convert.ToInt32(thisrow[0].ToString());	
				viewingTeams.dataRow[j].intdata[1] = System.Convert.ToInt32(thisrow[1].ToString());	
				viewingTeams.dataRow[j].intdata[2] = System.Convert.ToInt32(thisrow[2].ToString());	
				//each team is randomly allocated a number of free agents for review 
				if (freeAgentListedPlayers.numPlayers > 0)
				{
					bool teamEligible = true;

					if (teamEligible)
					{
						// Each team's inserts are wrapped in their own transaction, committed at
						// the end of this block. The per-team yield further down therefore happens
						// with no transaction open.
						ui.db.BeginTransaction();

						// For scouting levels outside 1–5, no branch below matches, so the count
						// stays at 5 for every team.
						float numViewings = 5;

						if (viewingTeams.dataRow[j].intdata[2] == 1)
						{
							numViewings = 5;
						}

						if (viewingTeams.dataRow[j].intdata[2] == 2)
						{
							numViewings = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						}
						
						if (viewingTeams.dataRow[j].intdata[2] == 3)
						{
							numViewings = _NEW_FRAN_DEFAULT_HALF_LENGTH;
						}
						
						if (viewingTeams.dataRow[j].intdata[2] == 4)
						{
							numViewings = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
						}
						
						if (viewingTeams.dataRow[j].intdata[2] == 5)
						{
							numViewings = _TICKET_PRICE;
						}
						
						
						
						// Teams other than ui.userTeamID have the level-based count overwritten
						// with 1 or 2. Only the user's team keeps the larger values chosen above.
						if (viewingTeams.dataRow[j].intdata[0] != ui.userTeamID)
						{
							
							if (viewingTeams.dataRow[j].intdata[2] == 1)
							{
								numViewings = 1;
							}
							if (viewingTeams.dataRow[j].intdata[2] == 2)
							{
								// Random.Range on ints excludes the upper bound, so it returns
								// 1–1000. A test of "< X" passes for X−1 of the 1000 values. Here
								// the threshold is _MIN_TOT_FREE_AGENTS, and levels 3–5 use 100,
								// 150 and 200.
								numViewings = 1;
								//5% chance of additional free agent viewing.
								if (UnityEngine.Random.Range(1, 1001) < _MIN_TOT_FREE_AGENTS)
								{									
									numViewings = 2;
								}
							}
							if (viewingTeams.dataRow[j].intdata[2] == 3)
							{
								numViewings = 1;
								//10% chance of additional free agent viewing.
								if (UnityEngine.Random.Range(1, 1001) < 100)
								{									
									numViewings = 2;
								}
							}
							if (viewingTeams.dataRow[j].intdata[2] == 4)
							{
								numViewings = 1;
								//15% chance of additional free agent viewing.
								if (UnityEngine.Random.Range(1, 1001) < 150)
								{									
									numViewings = 2;
								}
							}
							if (viewingTeams.dataRow[j].intdata[2] == 5)
							{
								numViewings = 1;
								//20% chance of additional free agent viewing.
								if (UnityEngine.Random.Range(1, 1001) < 200)
								{
									numViewings = 2;
								}
							}
						}

						float viewingProb = 0.0f;

						if (freeAgentListedPlayers.numPlayers > 0)
						{
							// numViewings is a float, so this is float division. For example, 2
							// viewings over 400 free agents gives 0.005. Without the numPlayers
							// check the division would be by zero.
							viewingProb = numViewings / freeAgentListedPlayers.numPlayers;

						}

						// The cap at 1 handles a team wanting more viewings than there are free
						// agents. At 1 it views every eligible player.
						if (viewingProb > 1)
						{
							viewingProb = 1;
						}


						// Scaling to per-mille lets the value be compared with the 1–1000 roll. In
						// the example above, 0.005 becomes 5, so "< 5" passes for 4 of the 1000
						// values per player.
						viewingProb = 1000.0f * viewingProb;

						for (int k = 0; k < freeAgentListedPlayers.numPlayers; ++k)
						{
							// Each player gets an independent roll, so the number of rows a team
							// receives is random around numViewings rather than exactly
							// numViewings. Players whose leagueTeamID equals the viewing team's id
							// are skipped.
							if ((freeAgentListedPlayers.players[k].leagueTeamID != viewingTeams.dataRow[j].intdata[0]) && (UnityEngine.Random.Range(1, 1001) < viewingProb))
							{
								string tablename = "freeagentviewings";
                                string[] colnames = new string[] { "playerid", 
									"listingteamid", 
									"viewingteamid",
									"viewingteamoffercontract", 
								"viewingteamoffervalue"};
								string[] datarow = new string[colnames.Length];
								datarow[0] = freeAgentListedPlayers.players[k].ID.ToString();
								datarow[1] = freeAgentListedPlayers.players[k].leagueTeamID.ToString();
								datarow[2] = viewingTeams.dataRow[j].intdata[0].ToString();
								// New viewings are inserted with viewingteamoffercontract 0 and
								// viewingteamoffervalue 1000.
								datarow[3] = "0";//do not offer
								datarow[4] = "1000";
						
								ui.db.InsertIntoSpecific(tablename, colnames, datarow);
							}
						}
						ui.db.CommitTransaction();
					}
				}
				yield return null;
			}
		}

		// The increment comes after all commits, so a change in ui.popupIteration means the
		// viewings are fully written.
		if (incpopUpIterOnCompletion) {
			ui.popupIteration += 1;
		}

		yield return null;
	}
	
	/// <summary>
	/// Replaces the draft pool. When incpopUpIterOnCompletion is true, it increments
	/// ui.popupIteration after the final commit.
	/// </summary>
	IEnumerator COROUTINEgenerateNewPlayerDraft(bool incpopUpIterOnCompletion, int playersInDraft) {

		// Leftover teamid -1 players with ovr below 65 are deleted first. The UPDATE that follows
		// then promotes only the remaining ones.
		string query = "DELETE FROM players WHERE teamid = " + (-1) + " AND ovr < " + 65 + ";";
		System.Collections.ArrayList result = new System.Collections.ArrayList();
		result = ui.db.BasicQueryReturnArrayList(query);
		
		yield return null;

        // The surviving pool players become teamid 0. That is the value the viewing coroutine
        // selects, so they join the free agents.
        query = "UPDATE players SET teamid = " + (0) + " WHERE teamid = " + (-1) + ";";
		result = new System.Collections.ArrayList();
		result = ui.db.BasicQueryReturnArrayList(query);

		yield return null;		

		//build list of all active teams
		query = "SELECT country FROM teams ORDER BY RANDOM()";

		// Team countries come back in random order, which decides which countries receive the
		// leading blocks of generated players.
		result = new System.Collections.ArrayList();
		result = ui.db.BasicQueryReturnArrayList(query);
		
		
		// Each team contributes one row, so a country shared by several teams appears once per
		// team and gets that many blocks.
		int leagueteams = result.Count;
		
		dataTable mainLeagueTeams = default(dataTable);
		mainLeagueTeams.name = "mainleagueteams";
		mainLeagueTeams.numrows = 0;
		mainLeagueTeams.selectedRow = 0;
	
		if (result.Count > 0)
		{						
			mainLeagueTeams.numrows = result.Count;
			mainLeagueTeams.dataRow = new tableRow[mainLeagueTeams.numrows];
			for (int i = 0; i < result.Count; ++i)
			{
				System.Collections.ArrayList thisrow = new System.Collections.ArrayList();
				thisrow = (System.Collections.ArrayList)result[i];
				mainLeagueTeams.dataRow[i].stringdata = new string[1];
				mainLeagueTeams.dataRow[i].stringdata[0] = thisrow[0].ToString();		
			}
		}
	
		yield return null;

		//gen players whose nationality is from this team, remaining free agents have organisation 0
		int playersToGenPerTeam = 0;
						
		if (leagueteams > 0)
		{
            // This is the block size per team. For example, 50 players over 12 teams gives
            // floor(4.17) = 4. Teams 0–11 then cover 48 players, and the last 2 players fall past
            // the end of the list.
            playersToGenPerTeam = Mathf.FloorToInt(System.Convert.ToSingle(playersInDraft) / System.Convert.ToSingle(leagueteams));		            
		}
		
		// When playersInDraft is smaller than the team count, the floor is 0. Raising it to 1
		// gives the first playersInDraft teams one player each.
		if (playersToGenPerTeam < 1)
		{
			playersToGenPerTeam = 1;
		}
		
		int playersGeneratedThisTeam = 0;
		int currTeamDataRowIndex = 0;
		// A single transaction covers every insert in the loop and stays open across the
		// per-player yields until the loop finishes.
		ui.db.BeginTransaction();
		for (int j = 0; j < playersInDraft; ++j)
		{
			//get random country, check it is from a league team
			string country = ui.countries[UnityEngine.Random.Range(0, ui.countries.Length)].name;
			
			bool overridecountry = false;
			if (leagueteams > 0)
			{
				// Once currTeamDataRowIndex has passed the last team, no override happens. The
				// remaining players keep the random country picked above.
				if (currTeamDataRowIndex < leagueteams)
				{
					overridecountry = true;
					// Even within a team's block, this roll can keep the random country. The
					// player still counts toward that team's block quota.
					if (UnityEngine.Random.Range(1, 1001) < _MIN_TOT_FREE_AGENTS)
					{
						overridecountry = false;
					}							
				}
			}			

			if (overridecountry)
			{
				country = mainLeagueTeams.dataRow[currTeamDataRowIndex].stringdata[0];
			}
		
			//generate player
			playerData tempplayer;
			
			//get corresponding country to available free agents from that country
			int thisPlayerCountryIndex = -1;
			// This is a linear search by name. If no country matches, a random country index is
			// used instead.
			for (int k = 0; k < ui.countries.Length; ++k)
			{
				if (country == ui.countries[k].name)
				{
					thisPlayerCountryIndex = k;
					break;
				}
			}
			if (thisPlayerCountryIndex == -1)
			{
				thisPlayerCountryIndex = UnityEngine.Random.Range(0, ui.countries.Length);
			}
			
			// The int overload excludes 12, so positions 1–11 are possible.
			int prefposID = UnityEngine.Random.Range(1, 12);
			// With a 499/1000 chance, a utility position is rerolled once. The reroll can land on
			// a utility position again, so the reduction is close to halving rather than exactly
			// half.
			if (UnityEngine.Random.Range(1, 1001) < 500)
			{
                //halve likelihood of generating these utility positions
				if (prefposID == 2 || prefposID == 3 || 
				    prefposID == 7 || prefposID == 10 || 
				    prefposID == 11)
				{
                    prefposID = UnityEngine.Random.Range(1, 12);
				}
			}
			// The chosen country's freeAgentGen averages are passed in, along with its aveQuality
			// raised by 0.05f. The literal arguments 18 and false are passed as they stand.
			tempplayer = genPlayer(ui.countries[thisPlayerCountryIndex].name,
			                       18,
			                       ui.countries[thisPlayerCountryIndex].freeAgentGen.aveHeightcm,
			                       ui.countries[thisPlayerCountryIndex].freeAgentGen.kgPercm,		//kg per cm
			                       ui.countries[thisPlayerCountryIndex].freeAgentGen.aveSpeed,		//ave speed
			                       ui.countries[thisPlayerCountryIndex].freeAgentGen.aveStrength,
			                       ui.countries[thisPlayerCountryIndex].freeAgentGen.aveSkill,
			                       false,
			                       prefposID,
			                       ui.countries[thisPlayerCountryIndex].aveQuality + 0.05f);
			
			//add player to db
            
    		
			string tablename = "players";
            // This copies ui.allplayercolnames into a fresh array that matches the row built
            // below.
            string[] colnames = new string[ui.allplayercolnames.Length];
            for (int i = 0; i < ui.allplayercolnames.Length; ++i)
            {
                colnames[i] = ui.allplayercolnames[i];
            }	
			string[] datarow = new string[colnames.Length];
			// The -1 passed here is the same value that the opening DELETE and UPDATE select on in
			// the next run.
			datarow = wireInPlayerDBDataRow(tempplayer, -1);
			ui.db.InsertIntoSpecific(tablename, colnames, datarow);
	
			// After playersToGenPerTeam players, the counter resets and the next team's country
			// takes over.
			playersGeneratedThisTeam += 1;
			//increment team counter
			if (playersGeneratedThisTeam >= playersToGenPerTeam)
			{
				playersGeneratedThisTeam = 0;
				currTeamDataRowIndex += 1;
			}
	
			yield return null;
		}
		// All generated players are committed together after the loop.
		ui.db.CommitTransaction();
	
	
		// This runs only after the commit, so a change in the counter means the whole draft pool
		// is stored.
		if (incpopUpIterOnCompletion) {
			ui.popupIteration += 1;
		}
		
		yield return null;
	}
}

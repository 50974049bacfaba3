/*
 * Runs periodic transfer-market and free-agent upkeep as Unity coroutines that query and write a
 * SQL database through ui.db, yielding a frame between steps so the work is spread across frames.
 * The viewings coroutine reads transfer-listed players, then for each team rolls which of them
 * that team views and inserts rows into transferviewings. In a full run it first empties that
 * table, then afterwards lists two more players from other teams, each with a viewing by the user
 * team. The free-agent coroutine generates players with teamid 0 until per-country and overall
 * minimums are met, and both coroutines can bump ui.popupIteration when done. A third coroutine
 * fetches a remaining-coach-spot count from a web script, and a static helper turns a
 * preferred-position id into its display name.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Two modes. With userPlayersWithNoViewingsOnly false, the whole viewings table is rebuilt for
	/// all listed players and two extra players are listed. With it true, only the user team's
	/// listed players are considered, players that already have any viewing row are skipped,
	/// nothing is deleted and no players are newly listed.
	/// </summary>
	IEnumerator COROUTINEgenerateNewTransferViewings(bool incpopUpIterOnCompletion, bool userPlayersWithNoViewingsOnly)
	{
		//get list of all players listed for transfer
		string query = "SELECT playerid, teamid, firstname, surname, trycelebration," +
			"age, height, weight, speed, acceleration, awareness, discipline, fitness," +
				"tackling, agility, elusiveness, fend, breaktackle, strength, handling," +
				"highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form," +
				"passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership," +
				"ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT," +
				"tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT," +
				"highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT," +
				"passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv," +
				" country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting," +
				" focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer " +
				"FROM players WHERE listedfortransfer = 1 ORDER BY RANDOM();";

		//if doing viewings for user team only
		if (userPlayersWithNoViewingsOnly)
		{
			// Same column list as the default query, so the row indices read below apply to both;
			// only the teamid filter is added.
			query = "SELECT playerid, teamid, firstname, surname, trycelebration," +
				"age, height, weight, speed, acceleration, awareness, discipline, fitness," +
				"tackling, agility, elusiveness, fend, breaktackle, strength, handling," +
				"highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form," +
				"passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership," +
				"ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT," +
				"tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT," +
				"highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT," +
				"passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv," +
				" country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting," +
				" focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer " +
				"FROM players WHERE listedfortransfer = 1 AND teamid = " + ui.userTeamID.ToString () + 
					" ORDER BY RANDOM();";
		}

		ArrayList result = new ArrayList ();
		result = ui.db.BasicQueryReturnArrayList (query);
		// Holds the listed players; numPlayers stays 0 and players stays unallocated when nothing
		// is listed, and every later loop over it is bounded by numPlayers.
		playerTable transferListedPlayers = new playerTable ();
		transferListedPlayers.numPlayers = 0;

		if (result.Count > 0)
		{
			//populate it
			transferListedPlayers.numPlayers = result.Count;
			transferListedPlayers.players = new playerData[transferListedPlayers.numPlayers];
			ArrayList thisrow;
			for (int i = 0; i < transferListedPlayers.numPlayers; i++)
			{
				thisrow = new ArrayList ();
				thisrow = (ArrayList)result[i];
				// Indices follow the SELECT column order exactly: 0–4 identity, 5–33 current
				// attributes, 34–62 the INIT copies, 63–75 the remaining fields. Adding or
				// reordering a column in either query shifts every index after it.
				transferListedPlayers.players[i].ID = System.Convert.ToInt32 (thisrow [0].ToString ());
				transferListedPlayers.players[i].leagueTeamID = System.Convert.ToInt32 (thisrow [1].ToString ());
				transferListedPlayers.players[i].firstname = thisrow [2].ToString ();
				transferListedPlayers.players[i].lastname = thisrow [3].ToString ();
				transferListedPlayers.players[i].trycelebration = System.Convert.ToInt32 (thisrow [4].ToString ());
				transferListedPlayers.players[i].attributes.age = System.Convert.ToInt32 (thisrow [5].ToString ());
				transferListedPlayers.players[i].attributes.height = System.Convert.ToSingle (thisrow [6].ToString ());
				transferListedPlayers.players[i].attributes.weight = System.Convert.ToSingle (thisrow [7].ToString ());
				transferListedPlayers.players[i].attributes.speed = System.Convert.ToSingle (thisrow [8].ToString ());
				transferListedPlayers.players[i].attributes.acceleration = System.Convert.ToSingle (thisrow [9].ToString ());
				transferListedPlayers.players[i].attributes.awareness = System.Convert.ToSingle (thisrow [10].ToString ());
				transferListedPlayers.players[i].attributes.discipline = System.Convert.ToSingle (thisrow [11].ToString ());
				transferListedPlayers.players[i].attributes.fitness = System.Convert.ToSingle (thisrow [12].ToString ());
				transferListedPlayers.players[i].attributes.tackling = System.Convert.ToSingle (thisrow [13].ToString ());
				transferListedPlayers.players[i].attributes.agility = System.Convert.ToSingle (thisrow [14].ToString ());
				transferListedPlayers.players[i].attributes.elusiveness = System.Convert.ToSingle (thisrow [15].ToString ());
				transferListedPlayers.players[i].attributes.fend = System.Convert.ToSingle (thisrow [16].ToString ());
				transferListedPlayers.players[i].attributes.breaktackle = System.Convert.ToSingle (thisrow [17].ToString ());
				transferListedPlayers.players[i].attributes.strength = System.Convert.ToSingle (thisrow [18].ToString ());
				transferListedPlayers.players[i].attributes.handling = System.Convert.ToSingle (thisrow [19].ToString ());
				transferListedPlayers.players[i].attributes.highball = System.Convert.ToSingle (thisrow [20].ToString ());
				transferListedPlayers.players[i].attributes.lineoutjumping = System.Convert.ToSingle (thisrow [21].ToString ());
				transferListedPlayers.players[i].attributes.lineoutthrow = System.Convert.ToSingle (thisrow [22].ToString ());
				transferListedPlayers.players[i].attributes.rucking = System.Convert.ToSingle (thisrow [23].ToString ());
				transferListedPlayers.players[i].attributes.scrummaging = System.Convert.ToSingle (thisrow [24].ToString ());
				transferListedPlayers.players[i].attributes.form = System.Convert.ToSingle (thisrow [25].ToString ());
				transferListedPlayers.players[i].attributes.passing = System.Convert.ToSingle (thisrow [26].ToString ());
				transferListedPlayers.players[i].attributes.kicking = System.Convert.ToSingle (thisrow [27].ToString ());
				transferListedPlayers.players[i].attributes.goalkicking = System.Convert.ToSingle (thisrow [28].ToString ());
				transferListedPlayers.players[i].attributes.finesse = System.Convert.ToSingle (thisrow [29].ToString ());
				transferListedPlayers.players[i].attributes.injury = System.Convert.ToSingle (thisrow [30].ToString ());
				transferListedPlayers.players[i].attributes.offloads = System.Convert.ToSingle (thisrow [31].ToString ());
				transferListedPlayers.players[i].attributes.bodyfat = System.Convert.ToSingle (thisrow [32].ToString ());
				transferListedPlayers.players[i].attributes.leadership = System.Convert.ToSingle (thisrow [33].ToString ());
				
				transferListedPlayers.players[i].attributesInit.age = System.Convert.ToInt32 (thisrow [34].ToString ());
				transferListedPlayers.players[i].attributesInit.height = System.Convert.ToSingle (thisrow [35].ToString ());
				transferListedPlayers.players[i].attributesInit.weight = System.Convert.ToSingle (thisrow [36].ToString ());
				transferListedPlayers.players[i].attributesInit.speed = System.Convert.ToSingle (thisrow [37].ToString ());
				transferListedPlayers.players[i].attributesInit.acceleration = System.Convert.ToSingle (thisrow [38].ToString ());
				transferListedPlayers.players[i].attributesInit.awareness = System.Convert.ToSingle (thisrow [39].ToString ());
				transferListedPlayers.players[i].attributesInit.discipline = System.Convert.ToSingle (thisrow [40].ToString ());
				transferListedPlayers.players[i].attributesInit.fitness = System.Convert.ToSingle (thisrow [41].ToString ());
				transferListedPlayers.players[i].attributesInit.tackling = System.Convert.ToSingle (thisrow [42].ToString ());
				transferListedPlayers.players[i].attributesInit.agility = System.Convert.ToSingle (thisrow [43].ToString ());
				transferListedPlayers.players[i].attributesInit.elusiveness = System.Convert.ToSingle (thisrow [44].ToString ());
				transferListedPlayers.players[i].attributesInit.fend = System.Convert.ToSingle (thisrow [45].ToString ());
				transferListedPlayers.players[i].attributesInit.breaktackle = System.Convert.ToSingle (thisrow [46].ToString ());
				transferListedPlayers.players[i].attributesInit.strength = System.Convert.ToSingle (thisrow [47].ToString ());
				transferListedPlayers.players[i].attributesInit.handling = System.Convert.ToSingle (thisrow [48].ToString ());
				transferListedPlayers.players[i].attributesInit.highball = System.Convert.ToSingle (thisrow [49].ToString ());
				transferListedPlayers.players[i].attributesInit.lineoutjumping = System.Convert.ToSingle (thisrow [50].ToString ());
				transferListedPlayers.players[i].attributesInit.lineoutthrow = System.Convert.ToSingle (thisrow [51].ToString ());
				transferListedPlayers.players[i].attributesInit.rucking = System.Convert.ToSingle (thisrow [52].ToString ());
				transferListedPlayers.players[i].attributesInit.scrummaging = System.Convert.ToSingle (thisrow [53].ToString ());
				transferListedPlayers.players[i].attributesInit.form = System.Convert.ToSingle (thisrow [54].ToString ());
				transferListedPlayers.players[i].attributesInit.passing = System.Convert.ToSingle (thisrow [55].ToString ());
				transferListedPlayers.players[i].attributesInit.kicking = System.Convert.ToSingle (thisrow [56].ToString ());
				transferListedPlayers.players[i].attributesInit.goalkicking = System.Convert.ToSingle (thisrow [57].ToString ());
				transferListedPlayers.players[i].attributesInit.finesse = System.Convert.ToSingle (thisrow [58].ToString ());
				transferListedPlayers.players[i].attributesInit.injury = System.Convert.ToSingle (thisrow [59].ToString ());
				transferListedPlayers.players[i].attributesInit.offloads = System.Convert.ToSingle (thisrow [60].ToString ());
				transferListedPlayers.players[i].attributesInit.bodyfat = System.Convert.ToSingle (thisrow [61].ToString ());
				transferListedPlayers.players[i].attributesInit.leadership = System.Convert.ToSingle (thisrow [62].ToString ());
				
				transferListedPlayers.players[i].ovr = System.Convert.ToSingle (thisrow [63].ToString ());
				transferListedPlayers.players[i].emv = System.Convert.ToSingle (thisrow [64].ToString ());
				transferListedPlayers.players[i].country = thisrow [65].ToString ();
				transferListedPlayers.players[i].reitrementAge = System.Convert.ToInt32 (thisrow [66].ToString ());
				transferListedPlayers.players[i].prefposID = System.Convert.ToInt32 (thisrow [67].ToString ());
				transferListedPlayers.players[i].contractrenewsetting = System.Convert.ToInt32 (thisrow [68].ToString ());
				transferListedPlayers.players[i].contractweeksremaining = System.Convert.ToInt32 (thisrow [69].ToString ());
				transferListedPlayers.players[i].physicaltrainingsetting = System.Convert.ToInt32 (thisrow [70].ToString ());
				transferListedPlayers.players[i].skilltrainingsetting = System.Convert.ToInt32 (thisrow [71].ToString ());
				transferListedPlayers.players[i].focustrainingsetting = System.Convert.ToInt32 (thisrow [72].ToString ());
				transferListedPlayers.players[i].weighttrainingsetting = System.Convert.ToInt32 (thisrow [73].ToString ());
				transferListedPlayers.players[i].weeklypay = System.Convert.ToSingle (thisrow [74].ToString ());
				transferListedPlayers.players[i].listedfortransfer = System.Convert.ToInt32 (thisrow [75].ToString ());
				
				// tempintarray1[0] serves as a per-player flag: 1 means a transferviewings row
				// already exists for this player. It is only checked in user-only mode, and the
				// other four slots stay 0.
				transferListedPlayers.players[i].tempintarray1 = new int[5];
				for (int j = 0; j < transferListedPlayers.players[i].tempintarray1.Length; j++)
				{
					transferListedPlayers.players[i].tempintarray1[j] = 0;
				}
				//if we're only doing viewings for the user team, check existing viewings
				if (userPlayersWithNoViewingsOnly)
				{
					// A viewing by any team counts, so one earlier viewing excludes the player
					// from this user-only top-up.
					string query2 = "SELECT playerid FROM transferviewings WHERE playerid = "+transferListedPlayers.players[i].ID.ToString()
							+";";
					ArrayList result2 = new ArrayList ();
					result2 = ui.db.BasicQueryReturnArrayList (query2);
					if (result2.Count > 0)
					{
						transferListedPlayers.players[i].tempintarray1[0] = 1;
					}
				}
			}
		}
		
		// Yield after the read so the per-row parsing and lookups finish in their own frame before
		// any writes happen.
		yield return null;
		
		//clear transferviewings table if this is not a top-up mid-season thing
		if (!userPlayersWithNoViewingsOnly)
		{
			// A full run rebuilds viewings from scratch, so every existing row is removed before
			// new ones are rolled.
			query = "DELETE FROM transferviewings";
			result = new ArrayList ();
			result = ui.db.BasicQueryReturnArrayList (query);
		}
		
		yield return null;
		
		//get all teams
		query = "SELECT teamid, leagueID, scouting_level FROM teams;";
		result = new ArrayList ();
		result = ui.db.BasicQueryReturnArrayList (query);
		dataTable viewingTeams = new dataTable ();
		viewingTeams.name = "allteams";
		viewingTeams.numrows = 0;
		viewingTeams.selectedRow = 0;
		if (result.Count > 0)
		{
			//populate it
			viewingTeams.numrows = result.Count;
			viewingTeams.dataRow = new tableRow[viewingTeams.numrows];
			ArrayList thisrow;
			for (int i = 0; i < result.Count; i++)
			{
				thisrow = new ArrayList ();
				thisrow = (ArrayList)result[i];
				// intdata holds teamid, leagueID and scouting_level in that order, matching the
				// SELECT above.
				viewingTeams.dataRow[i].intdata = new int[3];
				viewingTeams.dataRow[i].intdata[0] = System.Convert.ToInt32 (thisrow [0].ToString ());
				viewingTeams.dataRow[i].intdata[1] = System.Convert.ToInt32 (thisrow [1].ToString ());
				viewingTeams.dataRow[i].intdata[2] = System.Convert.ToInt32 (thisrow [2].ToString ());
				
				// With no listed players at all, each team is read but gets no viewing work, only
				// the per-team yield.
				if (transferListedPlayers.numPlayers > 0)
				{
					//decide if this team is able to do viewings
					bool teamEligible = true;
					
					if (teamEligible)
					{
						//do viewings
						ui.db.BeginTransaction ();
						
						//calculate number of players to view - gets bigger with scouting level
						float numViewings = 5f;
						// User team: the expected number of viewings grows with scouting level,
						// from 10 at level 1 to 50 at level 5. The default of 5 applies for any
						// other level.
						if (viewingTeams.dataRow[i].intdata[2] == 1)
						{
							numViewings = 10f;	
						}
						if (viewingTeams.dataRow[i].intdata[2] == 2)
						{
							numViewings = 20f;	
						}
						if (viewingTeams.dataRow[i].intdata[2] == 3)
						{
							numViewings = 30f;	
						}
						if (viewingTeams.dataRow[i].intdata[2] == 4)
						{
							numViewings = 40f;	
						}
						if (viewingTeams.dataRow[i].intdata[2] == 5)
						{
							numViewings = 50f;	
						}
						// Other teams expect one viewing, with a chance of two that rises with
						// level. Random.Range(1,1001) gives 1–1000, so '< 100' passes for 99
						// values, about 9.9%; levels 3–5 give about 19.9%, 29.9% and 39.9%. A
						// non-user team whose level is outside 1–5 keeps the default of 5.
						if (viewingTeams.dataRow[i].intdata[0] != ui.userTeamID)
						{
							if (viewingTeams.dataRow[i].intdata[2] == 1)
							{
								numViewings = 1f;
							}
							if (viewingTeams.dataRow[i].intdata[2] == 2)
							{
								numViewings = 1f;
								if (UnityEngine.Random.Range (1, 1001) < 100)
								{
									numViewings = 2f;
								}
							}
							if (viewingTeams.dataRow[i].intdata[2] == 3)
							{
								numViewings = 1f;	
								if (UnityEngine.Random.Range (1, 1001) < 200)
								{
									numViewings = 2f;
								}
							}
							if (viewingTeams.dataRow[i].intdata[2] == 4)
							{
								numViewings = 1f;	
								if (UnityEngine.Random.Range (1, 1001) < 300)
								{
									numViewings = 2f;
								}
							}
							if (viewingTeams.dataRow[i].intdata[2] == 5)
							{
								numViewings = 1f;		
								if (UnityEngine.Random.Range (1, 1001) < 400)
								{
									numViewings = 2f;
								}
							}
						}
						
						//calculate prob of randomly viewing available players (those listed), never more than 1
						float viewingProb = 0f;
						if (transferListedPlayers.numPlayers > 0)
						{
							// Spreads the expected count over all listed players. For example, 2
							// viewings and 40 listed players gives 0.05. The numPlayers check
							// keeps this from dividing by zero.
							viewingProb = numViewings/transferListedPlayers.numPlayers;
						}
						if (viewingProb > 1)
						{
							viewingProb = 1;
						}
						
						// Scaled to the 1–1000 roll below: 0.05 becomes 50, so a roll of 1–49
						// succeeds, a 4.9% chance per player. A capped 1 becomes 1000 and succeeds
						// 999 times in 1000. The count is only expected, so a team may view more
						// or fewer players than numViewings.
						viewingProb = 1000f*viewingProb;
						//loop through all players and randomly determine viewings for each
						for (int a = 0; a < transferListedPlayers.numPlayers; a++)
						{
							// A team never views its own listed players. In user-only mode the
							// user team therefore adds nothing, and only other teams view the
							// user's players.
							if (transferListedPlayers.players[a].leagueTeamID != viewingTeams.dataRow[i].intdata[0])
							{
								//check this viewing is valid
								bool proceed = true;
								// Only in user-only mode: a player flagged above as already viewed
								// gets no new viewing from any team.
								if (userPlayersWithNoViewingsOnly && transferListedPlayers.players[a].tempintarray1[0] == 1)
								{
									proceed = false;
								}
								if (proceed)
								{
									if (UnityEngine.Random.Range (1, 1001) < viewingProb)
									{
										//add row
										string tablename = "transferviewings";
										// Each new viewing starts with offer contract 0 and offer
										// value 1000 as literal column values; the two top-up
										// inserts below use the same pair.
										string[] colnames = { "playerid", "listingteamid", "viewingteamid", 
											"viewingteamoffercontract", "viewingteamoffervalue"};
										string[] datarow = new string[colnames.Length];
										datarow[0] = transferListedPlayers.players[a].ID.ToString ();
										datarow[1] = transferListedPlayers.players[a].leagueTeamID.ToString ();
										datarow[2] = viewingTeams.dataRow[i].intdata[0].ToString ();
										datarow[3] = "0";
										datarow[4] = "1000";
										ui.db.InsertIntoSpecific (tablename, colnames, datarow);
									}
								}
							}
						}
						// One transaction per viewing team, committed before the per-team yield so
						// no transaction spans frames in this loop.
						ui.db.CommitTransaction ();
					}
				}
				// One frame per team, whether or not it rolled any viewings.
				yield return null;
			}
		}
		
		//if this is not a midseason replenish, top up the transfer list
		if (!userPlayersWithNoViewingsOnly)
		{
			//get random unlisted player not on users team to list
			query = "SELECT playerid, teamid FROM players WHERE listedfortransfer = 0 AND teamid > 0 AND teamid != " + ui.userTeamID + " ORDER BY RANDOM() LIMIT 1;";
			// The query above picks one random unlisted player from a team with teamid > 0,
			// excluding teamid 0 and the user's team; LIMIT 1 means at most one row.
			result = new ArrayList ();
			result = ui.db.BasicQueryReturnArrayList (query);
			// transferListedPlayers is reused for the top-up picks and reset to 0, so an empty
			// result skips the listing step. Only ID and leagueTeamID are filled.
			transferListedPlayers.numPlayers = 0;
			if (result.Count > 0)
			{
				//populate it
				transferListedPlayers.numPlayers = result.Count;
				transferListedPlayers.players = new playerData[transferListedPlayers.numPlayers];
				ArrayList thisrow;
				for (int i = 0; i < transferListedPlayers.numPlayers; i++)
				{
					thisrow = new ArrayList ();
					thisrow = (ArrayList)result[i];
					transferListedPlayers.players[i].ID = System.Convert.ToInt32 (thisrow [0].ToString ());
					transferListedPlayers.players[i].leagueTeamID = System.Convert.ToInt32 (thisrow [1].ToString ());
				}
			}
			
			yield return null;
			
			//if we had at least 1 results
			if (transferListedPlayers.numPlayers > 0)
			{
				int a = 0;
				// Lists the picked player and gives it a transferviewings row with the user team
				// as viewer. The per-team rolls have already run, so no other team's viewing is
				// rolled for it in this run.
				query = "UPDATE players SET listedfortransfer = 1 WHERE playerid = " + transferListedPlayers.players[a].ID.ToString () + ";";
				result = new ArrayList ();
				result = ui.db.BasicQueryReturnArrayList (query);
				//add row
				string tablename = "transferviewings";
				string[] colnames = { "playerid", "listingteamid", "viewingteamid", 
					"viewingteamoffercontract", "viewingteamoffervalue"};
				string[] datarow = new string[colnames.Length];
				datarow[0] = transferListedPlayers.players[a].ID.ToString ();
				datarow[1] = transferListedPlayers.players[a].leagueTeamID.ToString ();
				datarow[2] = ui.userTeamID.ToString ();
				datarow[3] = "0";
				datarow[4] = "1000";
				ui.db.InsertIntoSpecific (tablename, colnames, datarow);
			}
			
			yield return null;
		}
		
		//if this is not a midseason replenish, top up the transfer list
		if (!userPlayersWithNoViewingsOnly)
		{
			//get unlisted players from the top 25 by ovr, list one of them
			query = "SELECT playerid, teamid FROM players WHERE listedfortransfer = 0 AND teamid > 0 AND teamid != " + ui.userTeamID + " ORDER BY ovr DESC LIMIT 25;";
			// The second top-up draws from the 25 highest-ovr unlisted players on other teams with
			// teamid > 0, ordered best first, so index 0 is the best.
			result = new ArrayList ();
			result = ui.db.BasicQueryReturnArrayList (query);
			transferListedPlayers.numPlayers = 0;
			if (result.Count > 0)
			{
				//populate it
				transferListedPlayers.numPlayers = result.Count;
				transferListedPlayers.players = new playerData[transferListedPlayers.numPlayers];
				ArrayList thisrow;
				for (int i = 0; i < transferListedPlayers.numPlayers; i++)
				{
					thisrow = new ArrayList ();
					thisrow = (ArrayList)result[i];
					transferListedPlayers.players[i].ID = System.Convert.ToInt32 (thisrow [0].ToString ());
					transferListedPlayers.players[i].leagueTeamID = System.Convert.ToInt32 (thisrow [1].ToString ());
				}
			}
			
			yield return null;
			
			//if we had at least 1 results
			if (transferListedPlayers.numPlayers > 0)
			{
				//get scouting level and calculate range
				int scoutingLevel = 1;
				// scoutingLevel stays at 1 if the user team's row is not found.
				query = "SELECT scouting_level FROM teams WHERE teamid = " + ui.userTeamID.ToString () + ";";
				result = new ArrayList ();
				result = ui.db.BasicQueryReturnArrayList (query);
				if (result.Count > 0)
				{
					ArrayList thisrow;
					thisrow = new ArrayList ();
					thisrow = (ArrayList)result[0];
					scoutingLevel = System.Convert.ToInt32 (thisrow [0].ToString ());
				}
				
				int highIndex = 25;
				// The window of ranks widens toward the top as scouting level rises. After the
				// decrements, level 1 gives indices 20–24 (ranks 21–25), level 3 gives 10–24 and
				// level 5 gives 0–24.
				int lowIndex = highIndex - 5*scoutingLevel + 1;
				highIndex--;
				lowIndex--;
				// Clamped when fewer than 25 candidates came back. If the window then collapses
				// (for example 10 results at level 1 gives high 9 and low 20), a stays 0 and the
				// best-ranked candidate is listed.
				if (highIndex > transferListedPlayers.numPlayers - 1)
				{
					highIndex = transferListedPlayers.numPlayers - 1;
				}
				if (lowIndex < 0)
				{
					lowIndex = 0;	
				}
				int a = 0;
				if (highIndex > lowIndex)
				{
					// Integer Random.Range excludes its upper bound, hence highIndex+1 so that
					// highIndex itself can be chosen.
					a = UnityEngine.Random.Range (lowIndex, highIndex+1);
				}
				// Lists the chosen player and adds a user-team viewing row, exactly as the random
				// pick above does.
				query = "UPDATE players SET listedfortransfer = 1 WHERE playerid = " + transferListedPlayers.players[a].ID.ToString () + ";";
				result = new ArrayList ();
				result = ui.db.BasicQueryReturnArrayList (query);
				//add row
				string tablename = "transferviewings";
				string[] colnames = { "playerid", "listingteamid", "viewingteamid", 
					"viewingteamoffercontract", "viewingteamoffervalue"};
				string[] datarow = new string[colnames.Length];
				datarow[0] = transferListedPlayers.players[a].ID.ToString ();
				datarow[1] = transferListedPlayers.players[a].leagueTeamID.ToString ();
				datarow[2] = ui.userTeamID.ToString ();
				datarow[3] = "0";
				datarow[4] = "1000";
				ui.db.InsertIntoSpecific (tablename, colnames, datarow);
			}
			
			yield return null;
		}
		
		// ui.popupIteration is advanced only when the caller asks for it, and only after all
		// database work above has been issued.
		if (incpopUpIterOnCompletion)
		{
			ui.popupIteration++;
		}
		
		yield return null;
	}
	
	/// <summary>
	/// Generates free agents (teamid 0) in two passes. The first, optional pass tops each country
	/// up to 22 free agents of its own. The second tops the overall count up to
	/// minFreeAngentsOnList with players from random countries. The second count is taken after the
	/// first pass, so those players also count toward the minimum. A zero or negative shortfall
	/// generates nothing.
	/// </summary>
	IEnumerator COROUTINEupdateFreeAgents(bool incpopUpIterOnCompletion, int minFreeAngentsOnList,
		bool ensureMinFreeAgentsFromEachCountry)
	{
		int numPlayersToGen = 0;

		if (ensureMinFreeAgentsFromEachCountry)
		{
			for (int a = 0; a < ui.countries.Length; a++)
			{
				//get all "free agents" for nation
				string query = "SELECT playerid FROM players WHERE teamid = 0 AND country = '" + ui.countries[a].name.Replace ("'", "''") + "';";
				// The country name is quoted into the SQL string with single quotes doubled, so a
				// name containing an apostrophe still forms one string literal.
				ArrayList result = new ArrayList ();
				result = ui.db.BasicQueryReturnArrayList (query);
				// For example, a country with 15 free agents gets 7 new ones, and one with 30 gets
				// none.
				numPlayersToGen = 22 - result.Count; //generate enough to make this nation eligible for retirement duties
				
				//if we need to generate a bunch of new "free agents"
				if (numPlayersToGen > 0)
				{
					//create them...
					ui.db.BeginTransaction ();
					// The transaction opened above stays open across the per-player yields in this
					// loop until the commit after it.
					for (int b = 0; b < numPlayersToGen; b++)
					{
						playerData tempplayer; 
						tempplayer = new playerData ();
						int thisPlayerCountryIndex = a;
						// Integer Random.Range(1, 12) gives ids 1–11, never 0;
						// getHardCodedPrefPosString gives their names.
						int prefposID = UnityEngine.Random.Range (1, 12);
						// About half the time (499 in 1000), a first draw of 2, 3, 7, 10 or 11 is
						// redrawn once over 1–11. This lowers the share of those five ids and
						// raises the share of the other six.
						if (UnityEngine.Random.Range (1, 1001) < 500) //increase range - clumsy way of addressing population leaving prefposid 0
						{
							if (prefposID == 2  //messy way of ending with extra wings, fullbacks, scrumhalves...
								|| prefposID == 3 
								|| prefposID == 7 
								|| prefposID == 10 
								|| prefposID == 11)
							{
								prefposID = UnityEngine.Random.Range (1, 12);	
							}
						}
						// Age is 20–31 because the upper bound is exclusive. Height, weight per
						// cm, speed, strength and skill averages and the quality adjustment all
						// come from the country's own settings.
						tempplayer = genPlayer(ui.countries[thisPlayerCountryIndex].name, //country
							                       UnityEngine.Random.Range (20, 32),  //age
							                       ui.countries[thisPlayerCountryIndex].freeAgentGen.aveHeightcm,  //aveheight
							                       ui.countries[thisPlayerCountryIndex].freeAgentGen.kgPercm, //kgpercm
							                       ui.countries[thisPlayerCountryIndex].freeAgentGen.aveSpeed,  //avespeed
							                       ui.countries[thisPlayerCountryIndex].freeAgentGen.aveStrength,  //avestrength
							                       ui.countries[thisPlayerCountryIndex].freeAgentGen.aveSkill,  //aveskill
							                       false,  //generateobviousarchetypes
							                       prefposID,  //player prefposID
							                       ui.countries[thisPlayerCountryIndex].aveQuality//qualityadj
						                       );
						string tablename = "players";
						// Column names are copied from ui.allplayercolnames, so they must line up
						// one-to-one with the row returned by wireInPlayerDBDataRow.
						string[] colnames = new string[ui.allplayercolnames.Length];
						for (int c = 0; c < ui.allplayercolnames.Length; c++)
						{
							colnames[c] = ui.allplayercolnames[c];
						}
						string[] datarow = new string[colnames.Length];
						// The returned row replaces the array allocated just above, so its length
						// comes from wireInPlayerDBDataRow, not from colnames.
						datarow = wireInPlayerDBDataRow (tempplayer, 0);
						ui.db.InsertIntoSpecific (tablename, colnames, datarow);
						
						yield return null;
					}
					ui.db.CommitTransaction ();
				}
			}
		}

		//now do a 'minimum limit' on the number of free agents listed only
		string query2 = "SELECT playerid FROM players WHERE teamid = 0;";
		ArrayList result2 = new ArrayList ();
		result2 = ui.db.BasicQueryReturnArrayList (query2);
		// Counts every free agent across all countries. For example, a minimum of 100 with 80
		// present generates 20.
		numPlayersToGen = minFreeAngentsOnList - result2.Count;

		//if we need to generate a bunch of new "free agents"
		if (numPlayersToGen > 0)
		{
			//create them...
			ui.db.BeginTransaction ();
			for (int a = 0; a < numPlayersToGen; a++)
			{
				playerData tempplayer; 
				tempplayer = new playerData ();
				// The exclusive upper bound lets any country index be drawn; an empty ui.countries
				// would leave no valid index.
				int thisPlayerCountryIndex = UnityEngine.Random.Range(0, ui.countries.Length);
				int prefposID = UnityEngine.Random.Range (1, 12);
				if (UnityEngine.Random.Range (1, 1001) < 500) //increase range - clumsy way of addressing population leaving prefposid 0
				{
					if (prefposID == 2  //messy way of ending with extra wings, fullbacks, scrumhalves...
						|| prefposID == 3 
						|| prefposID == 7 
						|| prefposID == 10 
						|| prefposID == 11)
					{
						prefposID = UnityEngine.Random.Range (1, 12);	
					}
				}
				// Same position and generation rules as the per-country pass, but the country is
				// random, so this top-up does not balance nations.
				tempplayer = genPlayer(ui.countries[thisPlayerCountryIndex].name, //country
					                       UnityEngine.Random.Range (20, 32),  //age
					                       ui.countries[thisPlayerCountryIndex].freeAgentGen.aveHeightcm,  //aveheight
					                       ui.countries[thisPlayerCountryIndex].freeAgentGen.kgPercm, //kgpercm
					                       ui.countries[thisPlayerCountryIndex].freeAgentGen.aveSpeed,  //avespeed
					                       ui.countries[thisPlayerCountryIndex].freeAgentGen.aveStrength,  //avestrength
					                       ui.countries[thisPlayerCountryIndex].freeAgentGen.aveSkill,  //aveskill
					                       false,  //generateobviousarchetypes
					                       prefposID,  //player prefposID
					                       ui.countries[thisPlayerCountryIndex].aveQuality//qualityadj
				                       );
				string tablename = "players";
				string[] colnames = new string[ui.allplayercolnames.Length];
				for (int b = 0; b < ui.allplayercolnames.Length; b++)
				{
					colnames[b] = ui.allplayercolnames[b];
				}
				string[] datarow = new string[colnames.Length];
				datarow = wireInPlayerDBDataRow (tempplayer, 0);
				ui.db.InsertIntoSpecific (tablename, colnames, datarow);
				
				yield return null;
			}
			// Commits every player inserted in this pass as one transaction, which stays open
			// across the per-player yields above.
			ui.db.CommitTransaction ();
		}

		if (incpopUpIterOnCompletion)
		{
			ui.popupIteration++;
		}
		yield return null;
	}

	IEnumerator COROUTINEgetLiveGameNumCoachSpotsRemaining()
	{
		bool coachSpotsRemainingScriptQueryError = false;
		// -1 is set before the request, so it stays in place if the request fails; the 2.5 second
		// timer is also reset here.
		ui.liveGameNumCoachSpotsRemaining = -1;
		ui.getLiveGameNumCoachSpotsRemainingTimer = 2.5f;
		
		//ask the server how many coach spots remain (returns this number as a string)
		var coachSpotsRemainingScript = "http://liveserver.example/grmliveGetNumCoachSpotsRemaining.php";
		string phpScriptURL = coachSpotsRemainingScript;
		// A form with one placeholder field is posted, and the script's reply body is read as the
		// count in text form.
		WWWForm postForm = new WWWForm ();
		postForm.AddField ("nothing", "0");
		WWW getresults = new WWW (phpScriptURL, postForm);
		// Yielding the WWW object resumes this coroutine once the request has finished.
		yield return getresults;
		if (getresults.error != null)
		{
			// On error the response text is only logged, and the count keeps its value of -1.
			Debug.Log (getresults.text);
			coachSpotsRemainingScriptQueryError = true;
		}
		else
		{
			string returnedstring = getresults.text;
			// Newlines are stripped before parsing, so a reply of 12 followed by a newline becomes
			// 12. Any other non-numeric text makes Convert.ToInt32 throw.
			returnedstring = returnedstring.Replace ("\n", string.Empty);
			ui.liveGameNumCoachSpotsRemaining = System.Convert.ToInt32 (returnedstring);
		}
		
		//and finally just wait for a frame
		yield return null;
	}
	
	/// <summary>
	/// Fixed table from preferred-position id to display name: 0 is None, 1–11 are the positions,
	/// and any other id returns an empty string. The checks are independent ifs, and at most one of
	/// them matches.
	/// </summary>
	public static string getHardCodedPrefPosString (int prefposid)
	{
		string tempstring = "";
		if (prefposid == 0)
		{
			tempstring = "None";
		}
		if (prefposid == 1)
		{
			tempstring = "Prop";
		}
		if (prefposid == 2)
		{
			tempstring = "Hooker";
		}
		if (prefposid == 3)
		{
			tempstring = "Lock";
		}
		if (prefposid == 4)
		{
			tempstring = "Flanker";
		}
		if (prefposid == 5)
		{
			tempstring = "No. 8";
		}
		if (prefposid == 6)
		{
			tempstring = "Scrum half";
		}
		if (prefposid == 7)
		{
			tempstring = "Fly half";
		}
		if (prefposid == 8)
		{
			tempstring = "Inside Centre";
		}
		if (prefposid == 9)
		{
			tempstring = "Outside Centre";
		}
		if (prefposid == 10)
		{
			tempstring = "Wing";
		}
		if (prefposid == 11)
		{
			tempstring = "Fullback";
		}
		return tempstring;
	}
}

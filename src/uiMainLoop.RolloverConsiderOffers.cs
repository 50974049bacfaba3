/*
 * Runs one pass of off-screen transfer and signing decisions as a coroutine: it loads every team's
 * league, competition points, market factor and current balance, then loads every pending offer on
 * transfer-listed players, free agents and optionally draft players. Offers are capped at the
 * bidder's balance, grouped by player, and the strongest offer in each group is judged; free-agent
 * and draft offers are always taken, while transfer offers must beat the listing team's valuation.
 * An accepted deal clears the player's other offers and squad slots, logs a sale, moves the
 * player, books money both ways, sends inbox messages and recaps the buyer's other offers. Work is
 * spread over frames with yields, and an optional popup counter is bumped at the end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Ionic.Zip;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour {
	/// <summary>
	/// incpopUpIterOnCompletion controls whether ui.popupIteration is incremented when the pass
	/// finishes; userTeamID is the human team used for offer filtering and inbox messages;
	/// includeDraftPlayers adds draftplayerviewings to the offer query.
	/// </summary>
	private IEnumerator COROUTINEconsiderOffers(bool incpopUpIterOnCompletion, int userTeamID, bool includeDraftPlayers)
	{
		// Team lookup table, row layout: intdata[0] = teamid, intdata[1] = leagueID, intdata[2] =
		// rd_rbn_comppts, floatdata[0] = transfermarketfactor, floatdata[1] = current financial
		// balance. It stays empty (numrows 0) when the teams query returns nothing, so later
		// lookups fall back to their defaults.
		dataTable allteamstable = new dataTable ();
		allteamstable.numrows = 0;
		string query = "SELECT teamid, leagueID, rd_rbn_comppts, transfermarketfactor FROM teams;";
		ArrayList result = new ArrayList ();
		result = ui.db.BasicQueryReturnArrayList (query);
		ArrayList thisrow;
		if(result.Count > 0)
		{
			allteamstable.name = "allteams";
			allteamstable.numrows = result.Count;
			allteamstable.selectedRow = 0;
			allteamstable.dataRow = new tableRow[allteamstable.numrows];
			for(int i = 0; i < result.Count; i++)
			{
				thisrow = new ArrayList();
				thisrow = (ArrayList)result[i];
				allteamstable.dataRow[i].intdata = new int[3];
				allteamstable.dataRow[i].floatdata = new float[2];
				allteamstable.dataRow[i].intdata[0] = Convert.ToInt32(thisrow[0].ToString());
				allteamstable.dataRow[i].intdata[1] = Convert.ToInt32(thisrow[1].ToString());
				allteamstable.dataRow[i].intdata[2] = Convert.ToInt32(thisrow[2].ToString());
				allteamstable.dataRow[i].floatdata[0] = Convert.ToSingle(thisrow[3].ToString());
				// The balance is read once here, before any deal in this pass; later purchases are
				// handled by recapping that team's remaining offers rather than by updating this
				// table.
				allteamstable.dataRow[i].floatdata[1] = getTeamFinancialBalance(allteamstable.dataRow[i].intdata[0]);
			}
			// Yields one frame after loading all teams, because getTeamFinancialBalance runs once
			// per team and can be slow on large leagues.
			yield return null;
		}
		// Unless the user's team is auto-managed, offers on players the user's team has listed are
		// left out of the transfer query, so those sales are never decided here; free-agent offers
		// are still read for every team.
		bool excludeUserTeam = true;
		if(ui.autoManageUserTeam)
		{
			excludeUserTeam = false;
		}
		if(excludeUserTeam)
		{
			// UNION also removes identical rows across the sources, and each branch keeps only
			// rows whose offered contract setting is 1 or more, that is, offers that were actually
			// made.
			query = "SELECT playerid, listingteamid, viewingteamid, viewingteamoffervalue, viewingteamoffercontract FROM transferviewings WHERE viewingteamoffercontract >= 1 AND listingteamid != " + userTeamID.ToString() + " UNION SELECT playerid, listingteamid, viewingteamid, viewingteamoffervalue, viewingteamoffercontract FROM freeagentviewings WHERE viewingteamoffercontract >= 1";
		}
		else
		{
			query = "SELECT playerid, listingteamid, viewingteamid, viewingteamoffervalue, viewingteamoffercontract FROM transferviewings WHERE viewingteamoffercontract >= 1 UNION SELECT playerid, listingteamid, viewingteamid, viewingteamoffervalue, viewingteamoffercontract FROM freeagentviewings WHERE viewingteamoffercontract >= 1";
		}
		if(includeDraftPlayers)
		{
			query += " UNION SELECT playerid, listingteamid, viewingteamid, viewingteamoffervalue, viewingteamoffercontract FROM draftplayerviewings WHERE viewingteamoffercontract >= 1";
		}
		// ORDER BY applies to the whole union and puts all offers for one player in adjacent rows;
		// the grouping loop below depends on that order to spot where each player's offers end.
		query += " ORDER BY playerid;";
		result = new ArrayList ();
		result = ui.db.BasicQueryReturnArrayList (query);
		if(result.Count > 0)
		{
			// Offer table, row layout: intdata[0] = playerid, intdata[1] = listingteamid (0 for
			// free agents and -1 for draft players, going by the checks below), intdata[2] =
			// offering team id, intdata[3] = offered contract setting, floatdata[0] = offer value
			// after capping, floatdata[1] = fitness score used to rank offers.
			dataTable allOffersTable = new dataTable ();
			allOffersTable.name = "alloffers";
			allOffersTable.numrows = result.Count;
			allOffersTable.dataRow = new tableRow[allOffersTable.numrows];
			allOffersTable.selectedRow = 0;
			for(int i = 0; i < allOffersTable.numrows; i++)
			{
				thisrow = new ArrayList();
				thisrow = (ArrayList)result[i];
				allOffersTable.dataRow[i].intdata = new int[4];
				allOffersTable.dataRow[i].floatdata = new float[2];
				allOffersTable.dataRow[i].intdata[0] = Convert.ToInt32(thisrow[0].ToString());
				allOffersTable.dataRow[i].intdata[1] = Convert.ToInt32(thisrow[1].ToString());
				allOffersTable.dataRow[i].intdata[2] = Convert.ToInt32(thisrow[2].ToString());
				allOffersTable.dataRow[i].floatdata[0] = Convert.ToSingle(thisrow[3].ToString());
				allOffersTable.dataRow[i].floatdata[1] = 0f;
				allOffersTable.dataRow[i].intdata[3] = Convert.ToInt32(thisrow[4].ToString());
				// If the offering team is missing from the team table its balance stays 0, so any
				// positive offer is capped.
				float thisTeamBalance = 0f;
				for(int x = 0; x < allteamstable.numrows; x++)
				{
					if(allteamstable.dataRow[x].intdata[0] == allOffersTable.dataRow[i].intdata[2])
					{
						thisTeamBalance = allteamstable.dataRow[x].floatdata[1];
						break;
					}
				}
				// Caps each offer at what the bidder can afford. Example: an offer of 50000 from a
				// team holding 800 is cut to 800, and because that is under 1000 it is replaced by
				// a random value from 500 to 1000. A negative balance also ends in that random
				// range, so an offer never stays below 500 after capping.
				if(allOffersTable.dataRow[i].floatdata[0] > thisTeamBalance)
				{
					allOffersTable.dataRow[i].floatdata[0] = thisTeamBalance;
					if(allOffersTable.dataRow[i].floatdata[0] < 1000)
					{
						allOffersTable.dataRow[i].floatdata[0] = UnityEngine.Random.Range(500f, 1000f);
					}
				}
			}
			// Yields once after building and capping all offers, before the per-player decisions
			// start.
			yield return null;
			int currplayerid = 0;
			int bestOfferIndex = -1;
			// Fitness tracking is reset after each player's group, so bestOfferIndex and
			// bestFitness only ever cover the current player's offers.
			float bestFitness = -10000f;
			for(int i = 0; i < allOffersTable.numrows; i++)
			{
				// Fitness starts as the capped offer value; transfer-market offers (listing team
				// above 0) compete on money alone.
				allOffersTable.dataRow[i].floatdata[1] = allOffersTable.dataRow[i].floatdata[0];
				float dollarsPerCompPoint =  2000f;
				int offeringTeamCompPoints = 0;
				// For free agents and draft players the bidder's competition points add 2000 each
				// to the fitness. Example: an offer of 10000 from a team with 5 points scores
				// 10000 + 2000 * 5 = 20000 and beats a plain 15000 offer from a team with 0
				// points.
				if(allOffersTable.dataRow[i].intdata[1] <= 0)
				{
					for(int x = 0; x < allteamstable.numrows; x++)
					{
						if(allteamstable.dataRow[x].intdata[0] == allOffersTable.dataRow[i].intdata[2])
						{
							offeringTeamCompPoints = allteamstable.dataRow[x].intdata[2];
							break;
						}
					}
					allOffersTable.dataRow[i].floatdata[1] = allOffersTable.dataRow[i].floatdata[1] + dollarsPerCompPoint * offeringTeamCompPoints;
				}
				currplayerid = allOffersTable.dataRow[i].intdata[0];
				// The comparison is strict, so when two offers tie, the one that comes first in
				// the sorted rows wins.
				if(allOffersTable.dataRow[i].floatdata[1] > bestFitness)
				{
					bestFitness = allOffersTable.dataRow[i].floatdata[1];
					bestOfferIndex = i;
				}
				bool processBestOffer = false;
				// A group ends at the last row or where the next row holds a different playerid;
				// only then is the best offer for currplayerid judged. This relies on the ORDER BY
				// playerid in the offer query.
				if(i == (allOffersTable.numrows - 1))
				{
					processBestOffer = true;
				}
				else
				{
					int nextplayerid = allOffersTable.dataRow[i + 1].intdata[0];
					if(currplayerid != nextplayerid)
					{
						processBestOffer = true;
					}
				}
			
			
				if(processBestOffer == true)
				{
					if(bestOfferIndex != -1)
					{
						bool takeThisOffer = false;
						// Loads the full player record for the winning offer; the column order
						// here must match the thisrow indexes read below, 0 through 87.
						query = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, injurytype, injuryweeksremaining FROM players WHERE playerid = " + allOffersTable.dataRow[bestOfferIndex].intdata[0].ToString() + ";";
						result = new ArrayList ();
						result = ui.db.BasicQueryReturnArrayList (query);
						playerData player = new playerData ();
						// If the player row is missing, player keeps its default values and the
						// decision still goes ahead with those.
						if(result.Count > 0)
						{
							thisrow = new ArrayList();
							thisrow = (ArrayList)result[0];
							player.ID = Convert.ToInt32(thisrow[0].ToString());
							player.leagueTeamID = Convert.ToInt32(thisrow[1].ToString());
							player.firstname = thisrow[2].ToString();
							player.lastname = thisrow[3].ToString();
							player.trycelebration = Convert.ToInt32(thisrow[4].ToString());
							player.attributes.age = Convert.ToInt32(thisrow[5].ToString());
							player.attributes.height = Convert.ToSingle(thisrow[6].ToString());
							player.attributes.weight = Convert.ToSingle(thisrow[7].ToString());
							player.attributes.speed = Convert.ToSingle(thisrow[8].ToString());
							player.attributes.acceleration = Convert.ToSingle(thisrow[9].ToString());
							player.attributes.awareness = Convert.ToSingle(thisrow[10].ToString());
							player.attributes.discipline = Convert.ToSingle(thisrow[11].ToString());
							player.attributes.fitness = Convert.ToSingle(thisrow[12].ToString());
							player.attributes.tackling = Convert.ToSingle(thisrow[13].ToString());
							player.attributes.agility = Convert.ToSingle(thisrow[14].ToString());
							player.attributes.elusiveness = Convert.ToSingle(thisrow[15].ToString());
							player.attributes.fend = Convert.ToSingle(thisrow[16].ToString());
							player.attributes.breaktackle = Convert.ToSingle(thisrow[17].ToString());
							player.attributes.strength = Convert.ToSingle(thisrow[18].ToString());
							player.attributes.handling = Convert.ToSingle(thisrow[19].ToString());
							player.attributes.highball = Convert.ToSingle(thisrow[20].ToString());
							player.attributes.lineoutjumping = Convert.ToSingle(thisrow[21].ToString());
							player.attributes.lineoutthrow = Convert.ToSingle(thisrow[22].ToString());
							player.attributes.rucking = Convert.ToSingle(thisrow[23].ToString());
							player.attributes.scrummaging = Convert.ToSingle(thisrow[24].ToString());
							player.attributes.form = Convert.ToSingle(thisrow[25].ToString());
							player.attributes.passing = Convert.ToSingle(thisrow[26].ToString());
							player.attributes.kicking = Convert.ToSingle(thisrow[27].ToString());
							player.attributes.goalkicking = Convert.ToSingle(thisrow[28].ToString());
							player.attributes.finesse = Convert.ToSingle(thisrow[29].ToString());
							player.attributes.injury = Convert.ToSingle(thisrow[30].ToString());
							player.attributes.offloads = Convert.ToSingle(thisrow[31].ToString());
							player.attributes.bodyfat = Convert.ToSingle(thisrow[32].ToString());
							player.attributes.leadership = Convert.ToSingle(thisrow[33].ToString());
							player.attributesInit.age = Convert.ToInt32(thisrow[34].ToString());
							player.attributesInit.height = Convert.ToSingle(thisrow[35].ToString());
							player.attributesInit.weight = Convert.ToSingle(thisrow[36].ToString());
							player.attributesInit.speed = Convert.ToSingle(thisrow[37].ToString());
							player.attributesInit.acceleration = Convert.ToSingle(thisrow[38].ToString());
							player.attributesInit.awareness = Convert.ToSingle(thisrow[39].ToString());
							player.attributesInit.discipline = Convert.ToSingle(thisrow[40].ToString());
							player.attributesInit.fitness = Convert.ToSingle(thisrow[41].ToString());
							player.attributesInit.tackling = Convert.ToSingle(thisrow[42].ToString());
							player.attributesInit.agility = Convert.ToSingle(thisrow[43].ToString());
							player.attributesInit.elusiveness = Convert.ToSingle(thisrow[44].ToString());
							player.attributesInit.fend = Convert.ToSingle(thisrow[45].ToString());
							player.attributesInit.breaktackle = Convert.ToSingle(thisrow[46].ToString());
							player.attributesInit.strength = Convert.ToSingle(thisrow[47].ToString());
							player.attributesInit.handling = Convert.ToSingle(thisrow[48].ToString());
							player.attributesInit.highball = Convert.ToSingle(thisrow[49].ToString());
							player.attributesInit.lineoutjumping = Convert.ToSingle(thisrow[50].ToString());
							player.attributesInit.lineoutthrow = Convert.ToSingle(thisrow[51].ToString());
							player.attributesInit.rucking = Convert.ToSingle(thisrow[52].ToString());
							player.attributesInit.scrummaging = Convert.ToSingle(thisrow[53].ToString());
							player.attributesInit.form = Convert.ToSingle(thisrow[54].ToString());
							player.attributesInit.passing = Convert.ToSingle(thisrow[55].ToString());
							player.attributesInit.kicking = Convert.ToSingle(thisrow[56].ToString());
							player.attributesInit.goalkicking = Convert.ToSingle(thisrow[57].ToString());
							player.attributesInit.finesse = Convert.ToSingle(thisrow[58].ToString());
							player.attributesInit.injury = Convert.ToSingle(thisrow[59].ToString());
							player.attributesInit.offloads = Convert.ToSingle(thisrow[60].ToString());
							player.attributesInit.bodyfat = Convert.ToSingle(thisrow[61].ToString());
							player.attributesInit.leadership = Convert.ToSingle(thisrow[62].ToString());
							player.ovr = Convert.ToSingle(thisrow[63].ToString());
							player.emv = Convert.ToSingle(thisrow[64].ToString());
							player.country = thisrow[65].ToString();
							player.reitrementAge = Convert.ToInt32(thisrow[66].ToString());
							player.prefposID = Convert.ToInt32(thisrow[67].ToString());
							player.contractrenewsetting = Convert.ToInt32(thisrow[68].ToString());
							player.contractweeksremaining = Convert.ToInt32(thisrow[69].ToString());
							player.physicaltrainingsetting = Convert.ToInt32(thisrow[70].ToString());
							player.skilltrainingsetting = Convert.ToInt32(thisrow[71].ToString());
							player.focustrainingsetting = Convert.ToInt32(thisrow[72].ToString());
							player.weighttrainingsetting = Convert.ToInt32(thisrow[73].ToString());
							player.weeklypay = Convert.ToSingle(thisrow[74].ToString());
							player.listedfortransfer = Convert.ToInt32(thisrow[75].ToString());
							player.spaceAttackOVR = Convert.ToSingle(thisrow[76].ToString());
							player.powerAttackOVR = Convert.ToSingle(thisrow[77].ToString());
							player.defenseOVR = Convert.ToSingle(thisrow[78].ToString());
							player.playmakerOVR = Convert.ToSingle(thisrow[79].ToString());
							player.superbootOVR = Convert.ToSingle(thisrow[80].ToString());
							player.ruckOVR = Convert.ToSingle(thisrow[81].ToString());
							player.scrumOVR = Convert.ToSingle(thisrow[82].ToString());
							player.lineoutOVR = Convert.ToSingle(thisrow[83].ToString());
							player.uniqueTrainingFracPhysAtt = Convert.ToSingle(thisrow[84].ToString());
							player.uniqueTrainingFracSkills = Convert.ToSingle(thisrow[85].ToString());
							player.injurytype = Convert.ToInt32(thisrow[86].ToString());
							player.injuryweeksremaining = Convert.ToSingle(thisrow[87].ToString());
						}
						// Free-agent (listing team 0) and draft (listing team -1) offers are
						// accepted as soon as they are the best in their group.
						if(allOffersTable.dataRow[bestOfferIndex].intdata[1] == 0) // FREE AGENT
						{
							takeThisOffer = true;
						}
						if(allOffersTable.dataRow[bestOfferIndex].intdata[1] == -1) // DRAFT
						{
							takeThisOffer = true;
						}
						// Only transfer-market sales, where the listing team id is positive, go
						// through the valuation test.
						if(allOffersTable.dataRow[bestOfferIndex].intdata[1] != 0 && allOffersTable.dataRow[bestOfferIndex].intdata[1] != -1 && takeThisOffer == false && allOffersTable.dataRow[bestOfferIndex].intdata[1] > 0)
						{
							float transfermarketfactor = 1f;
							// The listing team's transfermarketfactor is passed to getOfferValue;
							// if that team is not in the table the factor stays 1.
							for(int x = 0; x < allteamstable.numrows; x++)
							{
								if(allteamstable.dataRow[x].intdata[0] == allOffersTable.dataRow[bestOfferIndex].intdata[1])
								{
									transfermarketfactor = allteamstable.dataRow[x].floatdata[0];
									break;
								}
							}
							float listingTeamValuesPlayerAt = getOfferValue(player, transfermarketfactor);
							// The seller accepts anything above 75 percent of its own valuation.
							// Example: a player valued at 100000 needs an offer above 75000; an
							// offer of exactly 75000 is refused.
							if(allOffersTable.dataRow[bestOfferIndex].floatdata[0] > 0.75f * listingTeamValuesPlayerAt)
							{
								takeThisOffer = true;
							}
							// A listed player whose contract renew setting is 0 and who has 2 or
							// fewer weeks left is sold whatever the offer, as the upper-case
							// comment on that check says.
							if(player.contractrenewsetting == 0) // SELL A PLAYER INTO FREE AGENCY IF THEY ARE AUTO-MANAGED AND ENTERING FREE AGENCY
							{
								if(player.contractweeksremaining <= 2)
								{
									takeThisOffer = true;
								}
							}
						}
						if(takeThisOffer == true)
						{
							// The offer deletes and the squad-slot clearing run inside one
							// transaction; the sale record, the player move and the money entries
							// are written after the commit, outside it.
							ui.db.BeginTransaction();
							// Every offer on this player is deleted from all three offer tables,
							// whichever table the winning offer came from, so the player gets no
							// further bids.
							query = "DELETE FROM transferviewings WHERE playerid = " + player.ID.ToString() + ";";
							result = new ArrayList ();
							result = ui.db.BasicQueryReturnArrayList (query);
							query = "DELETE FROM freeagentviewings WHERE playerid = " + player.ID.ToString() + ";";
							result = new ArrayList ();
							result = ui.db.BasicQueryReturnArrayList (query);
							query = "DELETE FROM draftplayerviewings WHERE playerid = " + player.ID.ToString() + ";";
							result = new ArrayList ();
							result = ui.db.BasicQueryReturnArrayList (query);
							// REMOVE THE PLAYER FROM HIS OLD TEAM'S SQUAD AND LINEUP
							string somefield = string.Empty;
							// Each index from 0 up to _AI_RECRUTMENT_AGE_THRESH picks a
							// squadselection column, with 0 to 22 covering captain, the numbered
							// starting slots and the seven reserves. The player's id is set to 0
							// in each column, but only on the row of his current team.
							for(int b = 0; b <= _AI_RECRUTMENT_AGE_THRESH; b++)
							{
								if(b == 0)
								{
									somefield = "captainID";
								}
								if(b == 1)
								{
									somefield = "prop1ID";
								}
								if(b == 2)
								{
									somefield = "hookerID";
								}
								if(b == 3)
								{
									somefield = "prop3ID";
								}
								if(b == 4)
								{
									somefield = "lock4ID";
								}
								if(b == 5)
								{
									somefield = "lock5ID";
								}
								if(b == 6)
								{
									somefield = "loose6ID";
								}
								if(b == 7)
								{
									somefield = "loose7ID";
								}
								if(b == 8)
								{
									somefield = "loose8ID";
								}
								if(b == 9)
								{
									somefield = "halfbackID";
								}
								if(b == 10)
								{
									somefield = "flayhalfID";
								}
								if(b == 11)
								{
									somefield = "wing11ID";
								}
								if(b == 12)
								{
									somefield = "insidecenterID";
								}
								if(b == 13)
								{
									somefield = "outsidecenterID";
								}
								if(b == 14)
								{
									somefield = "wing14ID";
								}
								if(b == 15)
								{
									somefield = "fullbackID";
								}
								if(b == 16)
								{
									somefield = "res1ID";
								}
								if(b == 17)
								{
									somefield = "res2ID";
								}
								if(b == 18)
								{
									somefield = "res3ID";
								}
								if(b == 19)
								{
									somefield = "res4ID";
								}
								if(b == 20)
								{
									somefield = "res5ID";
								}
								if(b == 21)
								{
									somefield = "res6ID";
								}
								if(b == 22)
								{
									somefield = "res7ID";
								}
								// The WHERE clause limits each update to rows where this column
								// holds the player and the row belongs to player.leagueTeamID, so
								// other teams' lineups are left alone.
								query = "UPDATE squadselection SET " + somefield + " = 0 WHERE " + somefield + " = " + player.ID.ToString() + " AND teamid = " + player.leagueTeamID.ToString() + ";";
								result = new ArrayList ();
								result = ui.db.BasicQueryReturnArrayList (query);
							}							
							ui.db.CommitTransaction();
							int sellingTeamID = allOffersTable.dataRow[bestOfferIndex].intdata[1];
							int offeringTeamID = allOffersTable.dataRow[bestOfferIndex].intdata[2];
							float offerAmount = allOffersTable.dataRow[bestOfferIndex].floatdata[0];
							int contractRenewSettings = allOffersTable.dataRow[bestOfferIndex].intdata[3];
							// Maps the offered contract setting to contract length in weeks: 1
							// gives 6, 2 gives 19, 3 gives 38, 4 gives 57, and any other value
							// falls back to 6.
							int contractWeeks = 6;
							if(contractRenewSettings == 1)
							{
								contractWeeks = 6;
							}
							if(contractRenewSettings == 2)
							{
								contractWeeks = 19;
							}
							if(contractRenewSettings == 3)
							{
								contractWeeks = 38;
							}
							if(contractRenewSettings == 4)
							{
								contractWeeks = 57;
							}
							// Builds a 57-column playersales row as parallel value and name
							// arrays; each thedatarow entry must sit at the same index as its
							// colnames entry for InsertIntoSpecific.
							string[] thedatarow = new string[57];
							// Floats are written with the invariant culture so decimal points stay
							// dots in the SQL, whatever the system locale.
							System.IFormatProvider inv = System.Globalization.CultureInfo.InvariantCulture;
							string[] colnames = new string[57];
							string tablename = "playersales";
							// saleid is given as the literal NULL so the database fills in the key
							// itself.
							thedatarow[0] = "NULL"; colnames[0] = "saleid";
							// League, season and round are taken from the buying team's league.
							thedatarow[1] = getTeamLeagueID(offeringTeamID).ToString(); colnames[1] = "leagueid";
							thedatarow[2] = getCurrentSeasonOfLeague(getTeamLeagueID(offeringTeamID)).ToString(); colnames[2] = "seasonnum";
							thedatarow[3] = getCurrentRoundOfLeague(getTeamLeagueID(offeringTeamID)).ToString(); colnames[3] = "roundnum";
							thedatarow[4] = player.ID.ToString(); colnames[4] = "playerid";
							thedatarow[5] = player.leagueTeamID.ToString(); colnames[5] = "listingteamid";
							thedatarow[6] = offeringTeamID.ToString(); colnames[6] = "viewingteamid";
							thedatarow[7] = "1"; colnames[7] = "viewingteamoffercontract";
							thedatarow[8] = offerAmount.ToString(inv); colnames[8] = "viewingteamoffervalue";
							// Text values are wrapped in single quotes with inner quotes doubled,
							// and a null name is written as an empty string.
							thedatarow[9] = "'" + (player.firstname ?? string.Empty).Replace("'", "''") + "'"; colnames[9] = "firstname";
							thedatarow[10] = "'" + (player.lastname ?? string.Empty).Replace("'", "''") + "'"; colnames[10] = "surname";
							thedatarow[11] = player.attributes.age.ToString(); colnames[11] = "age";
							thedatarow[12] = player.attributes.height.ToString(inv); colnames[12] = "height";
							thedatarow[13] = player.attributes.weight.ToString(inv); colnames[13] = "weight";
							thedatarow[14] = player.attributes.speed.ToString(inv); colnames[14] = "speed";
							thedatarow[15] = player.attributes.acceleration.ToString(inv); colnames[15] = "acceleration";
							thedatarow[16] = player.attributes.awareness.ToString(inv); colnames[16] = "awareness";
							thedatarow[17] = player.attributes.discipline.ToString(inv); colnames[17] = "discipline";
							thedatarow[18] = player.attributes.fitness.ToString(inv); colnames[18] = "fitness";
							thedatarow[19] = player.attributes.tackling.ToString(inv); colnames[19] = "tackling";
							thedatarow[20] = player.attributes.agility.ToString(inv); colnames[20] = "agility";
							thedatarow[21] = player.attributes.elusiveness.ToString(inv); colnames[21] = "elusiveness";
							thedatarow[22] = player.attributes.fend.ToString(inv); colnames[22] = "fend";
							thedatarow[23] = player.attributes.breaktackle.ToString(inv); colnames[23] = "breaktackle";
							thedatarow[24] = player.attributes.strength.ToString(inv); colnames[24] = "strength";
							thedatarow[25] = player.attributes.handling.ToString(inv); colnames[25] = "handling";
							thedatarow[26] = player.attributes.highball.ToString(inv); colnames[26] = "highball";
							thedatarow[27] = player.attributes.lineoutjumping.ToString(inv); colnames[27] = "lineoutjumping";
							thedatarow[28] = player.attributes.lineoutthrow.ToString(inv); colnames[28] = "lineoutthrow";
							thedatarow[29] = player.attributes.rucking.ToString(inv); colnames[29] = "rucking";
							thedatarow[30] = player.attributes.scrummaging.ToString(inv); colnames[30] = "scrummaging";
							thedatarow[31] = player.attributes.form.ToString(inv); colnames[31] = "form";
							thedatarow[32] = player.attributes.passing.ToString(inv); colnames[32] = "passing";
							thedatarow[33] = player.attributes.kicking.ToString(inv); colnames[33] = "kicking";
							thedatarow[34] = player.attributes.goalkicking.ToString(inv); colnames[34] = "goalkicking";
							thedatarow[35] = player.attributes.finesse.ToString(inv); colnames[35] = "finesse";
							thedatarow[36] = player.attributes.injury.ToString(inv); colnames[36] = "injury";
							thedatarow[37] = player.attributes.offloads.ToString(inv); colnames[37] = "offloads";
							thedatarow[38] = player.attributes.bodyfat.ToString(inv); colnames[38] = "bodyfat";
							thedatarow[39] = player.attributes.leadership.ToString(inv); colnames[39] = "leadership";
							thedatarow[40] = player.ovr.ToString(inv); colnames[40] = "ovr";
							thedatarow[41] = player.emv.ToString(inv); colnames[41] = "emv";
							thedatarow[42] = player.reitrementAge.ToString(); colnames[42] = "retirementage";
							thedatarow[43] = player.prefposID.ToString(); colnames[43] = "prefposid";
							thedatarow[44] = player.spaceAttackOVR.ToString(inv); colnames[44] = "spaceAttackOVR";
							thedatarow[45] = player.powerAttackOVR.ToString(inv); colnames[45] = "powerAttackOVR";
							thedatarow[46] = player.defenseOVR.ToString(inv); colnames[46] = "defenseOVR";
							thedatarow[47] = player.playmakerOVR.ToString(inv); colnames[47] = "playmakerOVR";
							thedatarow[48] = player.superbootOVR.ToString(inv); colnames[48] = "superbootOVR";
							thedatarow[49] = player.ruckOVR.ToString(inv); colnames[49] = "ruckOVR";
							thedatarow[50] = player.scrumOVR.ToString(inv); colnames[50] = "scrumOVR";
							thedatarow[51] = player.lineoutOVR.ToString(inv); colnames[51] = "lineoutOVR";
							thedatarow[52] = "'" + (player.country ?? string.Empty).Replace("'", "''") + "'"; colnames[52] = "country";
							thedatarow[53] = player.uniqueTrainingFracPhysAtt.ToString(inv); colnames[53] = "uniqueTrainingFracPhysAtt";
							thedatarow[54] = player.uniqueTrainingFracSkills.ToString(inv); colnames[54] = "uniqueTrainingFracSkills";
							thedatarow[55] = player.injurytype.ToString(); colnames[55] = "injurytype";
							thedatarow[56] = player.injuryweeksremaining.ToString(inv); colnames[56] = "injuryweeksremaining";
							ui.db.InsertIntoSpecific (tablename, colnames, thedatarow);
							// Weekly pay is worked out again from the player's overall rating and
							// the buyer's scouting level, not carried over from the old club.
							player.weeklypay = calcPlayerWeeklyPay(player.ovr, getTeamScoutingLevel(offeringTeamID));
							// Moves the player to the buyer, takes him off the transfer list,
							// resets his focus training, and sets the new pay and the contract
							// setting and length from the offer.
							query = "UPDATE players SET listedfortransfer = 0, focustrainingsetting = 0, teamid = " + offeringTeamID.ToString() + ", weeklypay = " + player.weeklypay.ToString(inv) + ", contractrenewsetting = " + contractRenewSettings.ToString() + ", contractweeksremaining = " + contractWeeks.ToString() + " WHERE playerid = " + player.ID.ToString() + ";";
							result = new ArrayList ();
							result = ui.db.BasicQueryReturnArrayList (query);
							// The ledger label for the buyer depends on where the player came
							// from: the transfer market by default, "Free agent" for listing team
							// 0, and "Youth" for listing team -1.
							string detials1 = "Player acquisition - Transfer market";
							if(sellingTeamID == 0) // FROM FREE AGENT MARKET
							{
								detials1 = "Player acquisition - Free agent";
							}
							if(sellingTeamID == -1) // FROM DRAFT
							{
								detials1 = "Player acquisition - Youth";
							}
							// Charges the buyer the capped offer amount and credits the same
							// amount to sellingTeamID. The credit is also booked when
							// sellingTeamID is 0 or -1, under that id.
							insertFinancialTransaction(offeringTeamID, getCurrentSeasonOfLeague(getTeamLeagueID(offeringTeamID)), getCurrentRoundOfLeague(getTeamLeagueID(offeringTeamID)), detials1, "Player Acquisition",-offerAmount);
							insertFinancialTransaction(sellingTeamID, getCurrentSeasonOfLeague(getTeamLeagueID(sellingTeamID)), getCurrentRoundOfLeague(getTeamLeagueID(sellingTeamID)), "Player transfer", "Player Transfer", offerAmount);
							// IF FOR USER TEAM, SEND AN INBOX
							if(sellingTeamID == userTeamID)
							{
								// Tells the user their listed player has been sold, naming the
								// buying club; city and name stay empty if that team row is not
								// found.
								string subject = "Player sale";
								string offeringTeamCity = string.Empty;
								string offeringTeamName = string.Empty;
								query = "SELECT teamcity, teamname FROM teams WHERE teamid = " + offeringTeamID.ToString() + ";";
								result = new ArrayList ();
								result = ui.db.BasicQueryReturnArrayList (query);
								if(result.Count > 0)
								{
									thisrow = new ArrayList();
									thisrow = (ArrayList)result[0];
									offeringTeamCity = thisrow[0].ToString();
									offeringTeamName = thisrow[1].ToString();
								}
								
								string body = "Hi Coach,\n\nJust wanted to confirm the following player has left the club after we agreed to transfer terms with his new club,\n\n" + player.firstname + " " + player.lastname + " - " + offeringTeamCity + " " + offeringTeamName + "\n\nIt is always sad to see one of our own depart, but I am sure it is for the benefit of the club in the long term.\n\nRegards,\n\nThe Board";
								insertInboxMessage(subject,body);
							}
							// Tells the user the signing went through when their team made the
							// winning offer.
							if(offeringTeamID == userTeamID)
							{
								string subject = "Player acquisition";
								string body = "Hi Coach,\n\nWe are pleased to confirm that the following player has joined our organisation,\n\n" + player.firstname + " " + player.lastname + "\n\nLike you, we are looking forward to seeing what he can bring to the team.\n\nRegards,\n\nThe Board";
								insertInboxMessage(subject,body);
							}
							// The buyer's balance is read again after the charge, and every one of
							// its offers still in the table is recapped the same way as during
							// loading. That way later players in this pass are judged against the
							// money the buyer has left, not the balance it started with.
							float offeringTeamNewBalance = getTeamFinancialBalance(offeringTeamID);
							for(int x = 0; x < allOffersTable.numrows; x++)
							{
								if(allOffersTable.dataRow[x].intdata[2] == offeringTeamID && allOffersTable.dataRow[x].floatdata[0] > offeringTeamNewBalance)
								{
									allOffersTable.dataRow[x].floatdata[0] = offeringTeamNewBalance;
									if(allOffersTable.dataRow[x].floatdata[0] < 1000)
									{
										allOffersTable.dataRow[x].floatdata[0] = UnityEngine.Random.Range(500f, 1000f);
									}
								}
							}
						}
						// The user is told a signing failed if their team had any offer on this
						// player in this group, unless that offer was the winning one and was
						// taken. This covers both losing to a better bid and having the listing
						// team refuse.
						bool sendUserDidntAcceptOfferEmail = false;
						for(int z = 0; z < allOffersTable.numrows; z++)
						{
							if(allOffersTable.dataRow[z].intdata[2] == userTeamID)
							{
								// Matches on currplayerid, which at this point is the player whose
								// group just ended, the same player as the winning offer.
								if(allOffersTable.dataRow[z].intdata[0] == currplayerid)
								{
									sendUserDidntAcceptOfferEmail = true;
									break;
								}
							}
						}
						if(takeThisOffer == true && allOffersTable.dataRow[bestOfferIndex].intdata[2] == userTeamID)
						{
							sendUserDidntAcceptOfferEmail = false;
						}
						if(sendUserDidntAcceptOfferEmail == true)
						{
							string subject = "Unable to sign player";
							string body = "Hi Coach,\n\nUnfortunately we could not reach an agreement with the following player,\n\n" + player.firstname + " " + player.lastname + "\n\nHe will not be joining the team at this stage.\n\nRegards,\n\nThe Board";
							insertInboxMessage(subject,body);
						}
					}
					// Resets the best-offer tracking so the next player's group starts fresh.
					bestOfferIndex = -1;
					bestFitness = -10000f;
				}
				// Yields after every offer row, so a long offer list is spread over many frames.
				yield return null;
			}
		}	
		// The popup counter is only advanced when the caller asked for it, after all players have
		// been processed.
		if(incpopUpIterOnCompletion == true)
		{
			ui.popupIteration++;
		}
		yield return null;
	}
}

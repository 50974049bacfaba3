/*
 * Builds the next finals stage for each competition in the leaguedetials table. It runs as a Unity
 * coroutine that yields between steps, so the queries and inserts are spread over several frames.
 * For each leagueID it reads the season, round and format, and skips the competition while any
 * fixture sits after the current round. It then counts the finals rounds already stored and picks
 * qualifying finals, semi or conference finals, or a grand final. Qualifiers come from ladder
 * queries on teams, and later stages take winners from the saved scores of the stage before. Every
 * row is written through one 145-slot value buffer matched by position to a column list.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Ionic.Zip;


public partial class uiMainLoop: MonoBehaviour {
	
	// add new comps function
	private	IEnumerator addnewcomps (bool incpopUpIterOnCompletion, int halflength) {
		
		
		// This coroutine walks every competition in leaguedetials and, when the current round is
		// the last one scheduled, adds the next finals stage for it. The stage depends on
		// compstructure, which runs from 1 to 9; formats 4 and 5 share one bracket, and other
		// values add nothing. The halflength argument is copied unchanged into the halflength
		// column of every match row inserted.
		ArrayList sourceComps = new ArrayList();
		// The result is a list of rows, and each row is itself an ArrayList of column values.
		// Every later read in this coroutine follows the same pattern: cast the row, then index
		// its columns. The empty list created just above is replaced at once by this result, so it
		// is never read.
		sourceComps = ui.db.BasicQueryReturnArrayList("SELECT leagueID FROM leaguedetials;");
		
		// With no rows in leaguedetials nothing is scheduled, but the popup counter and the final
		// yield still run.
		if (sourceComps.Count > 0) {
			
			// Each competition is handled on its own, and formats do not interact.
			for (int k = 0; k < sourceComps.Count; k++) {

				// Each pass handles one competition row. The fresh ArrayList made here is replaced
				// on the next line by the cast row, so compLine only ever holds a row from
				// sourceComps. A row of any other type would make that cast throw
				// InvalidCastException.
				ArrayList compLine = new ArrayList();
				compLine = (ArrayList) sourceComps[k];
				// leagueID is the only selected column, so it is column 0 of each row.
				int currentCompID = System.Convert.ToInt32(compLine[0].ToString());
				
				// Season and round are read once per competition, before any insert. Every new
				// match gets season sep and round cr + 1.
				int sep = getCurrentSeasonOfLeague(currentCompID);
				// cr is used in two ways. It bounds the guard query in each format (roundnum >
				// cr), and it sets the round of every new fixture. Example: with cr at 22, the
				// guard looks for any fixture in round 23 or later, and any finals written in this
				// call go into round 23.
				int cr = getCurrentRoundOfLeague(currentCompID);
				// compstructure picks which bracket block below runs for this competition.
				int compstructure = getCompStructure(currentCompID);
				// At least one frame passes per competition even when nothing is scheduled, so a
				// long league list is spread over several frames.
				yield return null;
				
				// table and wait components
				string sql = "matchschedule";
				// These are the matchschedule columns, and insertWaitPoints is filled by position
				// against them. Index 0 is matchID, 1 leagueID, 2 home team, 3 away team, 4
				// matchtype, 5 seasonnum, 6 roundnum, 7 played, 8 resultsvisible, 9 viewing and 10
				// fullsim. Indices 12 to 75 are home statistics and 76 to 139 away statistics.
				// Then 140 is senttoglobaldb, 141 crowdnumbers, 142 groundcapacity, 143
				// winnerifdrawid and 144 halflength. Adding or removing a name shifts every later
				// index in every fill block below.
				string[] insertTable = {
					"matchID", "leagueID", "hometeamID", "awayteamID", "matchtype", "seasonnum", "roundnum", "played", "resultsvisible", "viewing", "fullsim", "dataimported", "hometeam_score", "hometeam_timeinpossession", "hometeam_timeinownhalf", "hometeam_percentpossession", "hometeam_percentterritory", "hometeam_redzonetime", "hometeam_attackingrucks", "hometeam_mauls", "hometeam_maulmeters", "hometeam_tackles", "hometeam_missedtackles", "hometeam_tries", "hometeam_passes", "hometeam_genplaykicks", "hometeam_pengoalattempts", "hometeam_dropgoalattempts", "hometeam_convattempts", "hometeam_pengoalsuccess", "hometeam_dropgoalsuccess", "hometeam_convsuccess", "hometeam_offloads", "hometeam_turnovers", "hometeam_carries", "hometeam_tacklesbreaks", "hometeam_runningmeters", "hometeam_hitups", "hometeam_hitupmeters", "hometeam_penaltiesholdingon", "hometeam_penaltiesoffside", "hometeam_penaltiesdangeroustackle", "hometeam_penaltiesnotrollingaway", "hometeam_penaltiesmisconduct", "hometeam_penaltiesobstruction", "hometeam_penaltieshandsinruck", "hometeam_totpenalties", "hometeam_yellowcards", "hometeam_redcards", "hometeam_linebreaks", "hometeam_handlingerrors", "hometeam_marks", "hometeam_lineoutthrows", "hometeam_lineoutthrowsnotstraight", "hometeam_lineoutswon", "hometeam_scrumfeeds", "hometeam_scrumswon", "hometeam_substitutions", "hometeam_forwardpasses", "hometeam_injuries", "hometeam_lineoutwonagainstthrow", "hometeam_totmin", "hometeam_defendersbeaten", "hometeam_passeshittarget", "hometeam_interceptsthrown", "hometeam_firsttoruck", "hometeam_lineoutjumps", "hometeam_lineoutcleantakes", "hometeam_lineouthandlingerr", "hometeam_scrumpenalties", "hometeam_lineoutjumpdef", "hometeam_lineoutcleantakesdef", "hometeam_lineouthandlingerrdef", "hometeam_scrumpenaltiesdef", "hometeam_lineoutthrowhitjumper", "hometeam_coachid", "awayteam_score", "awayteam_timeinpossession", "awayteam_timeinownhalf", "awayteam_percentpossession", "awayteam_percentterritory", "awayteam_redzonetime", "awayteam_attackingrucks", "awayteam_mauls", "awayteam_maulmeters", "awayteam_tackles", "awayteam_missedtackles", "awayteam_tries", "awayteam_passes", "awayteam_genplaykicks", "awayteam_pengoalattempts", "awayteam_dropgoalattempts", "awayteam_convattempts", "awayteam_pengoalsuccess", "awayteam_dropgoalsuccess", "awayteam_convsuccess", "awayteam_offloads", "awayteam_turnovers", "awayteam_carries", "awayteam_tacklesbreaks", "awayteam_runningmeters", "awayteam_hitups", "awayteam_hitupmeters", "awayteam_penaltiesholdingon", "awayteam_penaltiesoffside", "awayteam_penaltiesdangeroustackle", "awayteam_penaltiesnotrollingaway", "awayteam_penaltiesmisconduct", "awayteam_penaltiesobstruction", "awayteam_penaltieshandsinruck", "awayteam_totpenalties", "awayteam_yellowcards", "awayteam_redcards", "awayteam_linebreaks", "awayteam_handlingerrors", "awayteam_marks", "awayteam_lineoutthrows", "awayteam_lineoutthrowsnotstraight", "awayteam_lineoutswon", "awayteam_scrumfeeds", "awayteam_scrumswon", "awayteam_substitutions", "awayteam_forwardpasses", "awayteam_injuries", "awayteam_lineoutwonagainstthrow", "awayteam_totmin", "awayteam_defendersbeaten", "awayteam_passeshittarget", "awayteam_interceptsthrown", "awayteam_firsttoruck", "awayteam_lineoutjumps", "awayteam_lineoutcleantakes", "awayteam_lineouthandlingerr", "awayteam_scrumpenalties", "awayteam_lineoutjumpdef", "awayteam_lineoutcleantakesdef", "awayteam_lineouthandlingerrdef", "awayteam_scrumpenaltiesdef", "awayteam_lineoutthrowhitjumper", "awayteam_coachid", "senttoglobaldb", "crowdnumbers", "groundcapacity", "winnerifdrawid", "halflength"
				};
				// One buffer serves every row of this competition. Each fill block writes all 145
				// slots before InsertIntoSpecific, so no value carries over from the previous row.
				// A new column needs a write in every block for this to keep holding.
				string[] insertWaitPoints = new string[insertTable.Length];
				// qry is rebuilt from scratch before every query in the branches below. Ids and
				// numbers are joined into the SQL text through ToString or implicit string
				// conversion, so each query string stands on its own and carries nothing from the
				// last one.
				string qry;
				
				// Format 9: four qualifying finals among the top two of each of conference 1's
				// four divisions, then two semis, then a grand final.
				if (compstructure == 9) {
					// Anything is added only when no fixture exists after the current round cr.
					// Once this call inserts round cr + 1, the same query returns those rows. A
					// second call before the round advances therefore adds no duplicate fixtures.
					qry = "SELECT matchID FROM matchschedule WHERE roundnum > " +
						cr.ToString() + " AND seasonnum = " +
						sep.ToString() + " AND leagueID = " +
						currentCompID.ToString() + ";";
					// matchList first holds this guard result and is then reused for the
					// distinct-round count. Only the Count of this first result is ever tested;
					// none of its matchIDs are read.
					ArrayList matchList = new ArrayList();
					matchList = ui.db.BasicQueryReturnArrayList(qry);
					// Nothing is scheduled while any fixture remains after the current round.
					if (matchList.Count == 0) {
						// Counts the distinct finals rounds already in this season (any matchtype
						// other than 0). Every match of one stage is inserted with the same
						// roundnum, cr + 1, so one stage counts as one round. 0 means no finals
						// yet, 1 means the first finals stage exists, 2 means the second exists. A
						// count of 3 or more matches no branch, so nothing follows the grand
						// final.
						qry = "SELECT distinct roundnum FROM matchschedule WHERE matchtype != 0 AND leagueID = " +
							currentCompID.ToString() + " AND seasonnum = " +
							sep.ToString() + " ORDER BY roundnum;";
						// The round values themselves are never read; the stage is chosen by the
						// number of rows alone. Example: finals stored in rounds 23 and 24 give
						// Count 2, so this call goes to the grand final branch. A season with no
						// finals rows gives 0 and starts the qualifying finals.
						matchList = ui.db.BasicQueryReturnArrayList(qry);
						// The stage checks below are separate ifs, not else-ifs. This count is
						// taken once before all of them, so rows inserted by one stage never make
						// a later check in the same call pass.
						int numberOfPlayoffRounds = matchList.Count;
						
						// massQ is reassigned by every query in the three stage branches. Each
						// branch reads it straight after its own query, so no branch depends on
						// what an earlier query left in it.
						ArrayList massQ = new ArrayList();
						// This frame break comes after the two schedule reads and before any
						// ladder or result read. For format 9 the stage work therefore always
						// starts one frame later than the checks that chose it.
						yield return null;
						
						// Eight qualifiers: finalsteamids 0 to 3 hold the winners of divisions 1
						// to 4 of conference 1, and 4 to 7 hold the runners-up of the same
						// divisions.
						if (numberOfPlayoffRounds == 0) {
							// four preliminary finals between the top two of each division
							int[] finalsteamids = new int[ 8 ];
											
							// This ladder order is used throughout: competition points, then wins,
							// then points difference, then bonus points, all descending, then the
							// lower teamid. Example: two teams on 40 points and 8 wins with
							// differences of +55 and +30 rank in that order. The teamid tie-break
							// keeps the order fixed when every other figure is equal.
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 1 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							// A fresh list per query, since each query's rows are read
							// independently.
							massQ = new ArrayList();
							// LIMIT 1 on the ladder order leaves only the leader of conference 1,
							// division 1. That is the first automatic place.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							// When the query returns no row, finalsteamids[0] keeps the value the
							// array was created with, and the pairing loop below still writes that
							// value.
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								// The value goes through ToString before Convert.ToInt32 because
								// the row holds its columns as plain objects, not typed integers.
								finalsteamids[0] = System.Convert.ToInt32(line[0].ToString());
							}					
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 2 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// The leader of conference 1, division 2 comes from the same ordered
							// read and goes into index 1.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[1] = System.Convert.ToInt32(line[0].ToString());
							}
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 3 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// The leader of division 3 fills index 2. This team later hosts the
							// division 4 runner-up in the first fixture inserted.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[2] = System.Convert.ToInt32(line[0].ToString());
							}
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 4 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// The leader of division 4 fills index 3, which completes the four
							// division winners before the runner-up reads begin.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[3] = System.Convert.ToInt32(line[0].ToString());
							}
							
							// LIMIT 2 with row index 1 picks the runner-up of the division, the
							// team directly below the winner taken above.
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 1 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 2;";
							massQ = new ArrayList();
							// LIMIT 2 returns the leader and the runner-up, and the leader at row
							// 0 is skipped. Example: a division 1 ladder of teams 12 then 7 gives
							// 7 here, stored at index 4.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							// Only Count > 0 is tested before row 1 is read. This read therefore
							// expects the division to hold at least two conference 1 teams.
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[1];
								finalsteamids[4] = System.Convert.ToInt32(line[0].ToString());
							}
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 2 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 2;";
							massQ = new ArrayList();
							// The division 2 runner-up fills index 5. The pairing below sends this
							// team away to the division 1 winner in the last qualifying final.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[1];
								finalsteamids[5] = System.Convert.ToInt32(line[0].ToString());
							}
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 3 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 2;";
							massQ = new ArrayList();
							// The division 3 runner-up fills index 6 and later plays away at the
							// division 4 winner.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[1];
								finalsteamids[6] = System.Convert.ToInt32(line[0].ToString());
							}
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 4 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 2;";
							massQ = new ArrayList();
							// The division 4 runner-up fills index 7 and plays away at the
							// division 3 winner in the first fixture inserted.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[1];
								finalsteamids[7] = System.Convert.ToInt32(line[0].ToString());
							}
							// One frame passes between choosing the qualifiers and writing the
							// matches.
							yield return null;
							
							// Each division winner hosts the runner-up of another division: div 3
							// winner v div 4 runner-up, div 2 winner v div 1 runner-up, div 4
							// winner v div 3 runner-up, div 1 winner v div 2 runner-up. The semi
							// final stage reads these back ordered by matchID and pairs the first
							// with the second and the third with the fourth, so this insert order
							// decides the bracket.
							for (int i = 0; i < 4; i++) {		
								// The string "NULL" is passed for matchID rather than a number.
								insertWaitPoints[0] = "NULL";
								// Every row carries currentCompID as its leagueID. Every later
								// stage read and guard query filters on that same value for this
								// competition, which is how a stage finds its own matches.
								insertWaitPoints[1] = currentCompID.ToString();
								// Exactly one of the four tests matches on each pass. Columns 2
								// and 3 are therefore always rewritten before the insert and never
								// keep a pairing from the pass before.
								if (i == 0) {
									// Example: with finalsteamids {10, 20, 30, 40, 11, 21, 31,
									// 41}, pass 0 writes home 30 and away 41. That is the division
									// 3 winner against the division 4 runner-up.
									insertWaitPoints[2] = finalsteamids[2].ToString();
									insertWaitPoints[3] = finalsteamids[7].ToString();
								}
								if (i == 1) {
									// In the same example, pass 1 writes home 20 and away 11: the
									// division 2 winner against the division 1 runner-up.
									insertWaitPoints[2] = finalsteamids[1].ToString();
									insertWaitPoints[3] = finalsteamids[4].ToString();
								}
								if (i == 2) {
									// Pass 2 writes home 40 and away 31 in the same example: the
									// division 4 winner against the division 3 runner-up.
									insertWaitPoints[2] = finalsteamids[3].ToString();
									insertWaitPoints[3] = finalsteamids[6].ToString();
								}
								if (i == 3) {
									// Pass 3 writes home 10 and away 21. The division 1 winner's
									// tie is inserted last of the four, so the semi stage reads it
									// fourth.
									insertWaitPoints[2] = finalsteamids[0].ToString();
									insertWaitPoints[3] = finalsteamids[5].ToString();
								}
								// matchtype 1 marks a qualifying final. The semi stage finds these
								// rows by this value.
								insertWaitPoints[4] = "1";
								// sep was read once, before any insert. Every fixture added for
								// this competition in one call therefore shares one season number,
								// even across frames.
								insertWaitPoints[5] = sep.ToString();
								// All matches of one stage share roundnum cr + 1, so together they
								// count as a single finals round.
								insertWaitPoints[6] = (cr + 1).ToString();
								// played, resultsvisible and viewing start at 0 on every new
								// fixture. None of the finals reads in this coroutine filter on
								// these columns; they select by leagueID, matchtype, seasonnum and
								// roundnum.
								insertWaitPoints[7] = "0";
								insertWaitPoints[8] = "0";
								insertWaitPoints[9] = "0";

								// Column 10, fullsim, is 1 only when the user's team is home or
								// away. Both sides of the comparison come from int.ToString(), so
								// equal ids give equal strings.
								if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
									// Example: with userTeamID 20, the pass 1 fixture above (20 v
									// 11) is stored with 1, and the other three are stored with 0.
									insertWaitPoints[10] = "1";
								} else {
									insertWaitPoints[10] = "0";
								}

								// Indices 11 to 140 are dataimported, every home and away score
								// and statistic, and senttoglobaldb, all zeroed for an unplayed
								// match.
								insertWaitPoints[11] = "0";
								// Index 12 is hometeam_score, one of the two columns the next
								// stage compares. A new fixture therefore starts at 0-0. If the
								// next stage read it before a result was saved, the draw rule
								// would send the home team through.
								insertWaitPoints[12] = "0";
								insertWaitPoints[13] = "0";
								insertWaitPoints[14] = "0";
								insertWaitPoints[15] = "0";
								insertWaitPoints[16] = "0";
								insertWaitPoints[17] = "0";
								insertWaitPoints[18] = "0";
								insertWaitPoints[19] = "0";
								insertWaitPoints[20] = "0";
								insertWaitPoints[21] = "0";
								insertWaitPoints[22] = "0";
								insertWaitPoints[23] = "0";
								insertWaitPoints[24] = "0";
								insertWaitPoints[25] = "0";
								insertWaitPoints[26] = "0";
								insertWaitPoints[27] = "0";
								insertWaitPoints[28] = "0";
								insertWaitPoints[29] = "0";
								insertWaitPoints[30] = "0";
								insertWaitPoints[31] = "0";
								insertWaitPoints[32] = "0";
								insertWaitPoints[33] = "0";
								insertWaitPoints[34] = "0";
								insertWaitPoints[35] = "0";
								insertWaitPoints[36] = "0";
								insertWaitPoints[37] = "0";
								insertWaitPoints[38] = "0";
								insertWaitPoints[39] = "0";
								insertWaitPoints[40] = "0";
								insertWaitPoints[41] = "0";
								insertWaitPoints[42] = "0";
								insertWaitPoints[43] = "0";
								insertWaitPoints[44] = "0";
								insertWaitPoints[45] = "0";
								insertWaitPoints[46] = "0";
								insertWaitPoints[47] = "0";
								insertWaitPoints[48] = "0";
								insertWaitPoints[49] = "0";
								insertWaitPoints[50] = "0";
								insertWaitPoints[51] = "0";
								insertWaitPoints[52] = "0";
								insertWaitPoints[53] = "0";
								insertWaitPoints[54] = "0";
								insertWaitPoints[55] = "0";
								insertWaitPoints[56] = "0";
								insertWaitPoints[57] = "0";
								insertWaitPoints[58] = "0";
								insertWaitPoints[59] = "0";
								insertWaitPoints[60] = "0";
								insertWaitPoints[61] = "0";
								insertWaitPoints[62] = "0";
								insertWaitPoints[63] = "0";
								insertWaitPoints[64] = "0";
								insertWaitPoints[65] = "0";
								insertWaitPoints[66] = "0";
								insertWaitPoints[67] = "0";
								insertWaitPoints[68] = "0";
								insertWaitPoints[69] = "0";
								insertWaitPoints[70] = "0";
								insertWaitPoints[71] = "0";
								insertWaitPoints[72] = "0";
								insertWaitPoints[73] = "0";
								// Index 75 is hometeam_coachid, the last home column. The home
								// coach id is stored as 0 along with the statistics.
								insertWaitPoints[74] = "0";
								insertWaitPoints[75] = "0";
								// Index 76 is awayteam_score. The next stage compares it against
								// hometeam_score at index 12 to decide the winner.
								insertWaitPoints[76] = "0";
								insertWaitPoints[77] = "0";
								insertWaitPoints[78] = "0";
								insertWaitPoints[79] = "0";
								insertWaitPoints[80] = "0";
								insertWaitPoints[81] = "0";
								insertWaitPoints[82] = "0";
								insertWaitPoints[83] = "0";
								insertWaitPoints[84] = "0";
								insertWaitPoints[85] = "0";
								insertWaitPoints[86] = "0";
								insertWaitPoints[87] = "0";
								insertWaitPoints[88] = "0";
								insertWaitPoints[89] = "0";
								insertWaitPoints[90] = "0";
								insertWaitPoints[91] = "0";
								insertWaitPoints[92] = "0";
								insertWaitPoints[93] = "0";
								insertWaitPoints[94] = "0";
								insertWaitPoints[95] = "0";
								insertWaitPoints[96] = "0";
								insertWaitPoints[97] = "0";
								insertWaitPoints[98] = "0";
								insertWaitPoints[99] = "0";
								insertWaitPoints[100] = "0";
								insertWaitPoints[101] = "0";
								insertWaitPoints[102] = "0";
								insertWaitPoints[103] = "0";
								insertWaitPoints[104] = "0";
								insertWaitPoints[105] = "0";
								insertWaitPoints[106] = "0";
								insertWaitPoints[107] = "0";
								insertWaitPoints[108] = "0";
								insertWaitPoints[109] = "0";
								insertWaitPoints[110] = "0";
								insertWaitPoints[111] = "0";
								insertWaitPoints[112] = "0";
								insertWaitPoints[113] = "0";
								insertWaitPoints[114] = "0";
								insertWaitPoints[115] = "0";
								insertWaitPoints[116] = "0";
								insertWaitPoints[117] = "0";
								insertWaitPoints[118] = "0";
								insertWaitPoints[119] = "0";
								insertWaitPoints[120] = "0";
								insertWaitPoints[121] = "0";
								insertWaitPoints[122] = "0";
								insertWaitPoints[123] = "0";
								insertWaitPoints[124] = "0";
								insertWaitPoints[125] = "0";
								insertWaitPoints[126] = "0";
								insertWaitPoints[127] = "0";
								insertWaitPoints[128] = "0";
								insertWaitPoints[129] = "0";
								insertWaitPoints[130] = "0";
								insertWaitPoints[131] = "0";
								insertWaitPoints[132] = "0";
								insertWaitPoints[133] = "0";
								insertWaitPoints[134] = "0";
								insertWaitPoints[135] = "0";
								insertWaitPoints[136] = "0";
								insertWaitPoints[137] = "0";
								// Index 139 is awayteam_coachid, the last away column. It is also
								// stored as 0 before senttoglobaldb at 140.
								insertWaitPoints[138] = "0";
								insertWaitPoints[139] = "0";
								insertWaitPoints[140] = "0";
								// crowdnumbers is fixed at 10000 and groundcapacity at 20000 for
								// every finals match. Scores and statistics start at 0.
								insertWaitPoints[141] = "10000";
								insertWaitPoints[142] = "20000";
								// Column 143 is winnerifdrawid. The next stage treats a drawn
								// match as a home win unless this column holds the away team's id,
								// so with 0 stored here a draw goes to the home team unless
								// something writes the column before that stage reads it.
								insertWaitPoints[143] = "0";
								// The halflength coroutine argument is stored unchanged on each
								// new match.
								insertWaitPoints[144] = (halflength).ToString();
								
								// One row is inserted per pass, with a frame yield after each so
								// that the four inserts spread over four frames.
								ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
								// Yielding after each insert keeps any single frame to one
								// database write.
								yield return null;
							}
						}
						
						// two semi finals with the winners of the preliminary finals
						if (numberOfPlayoffRounds == 1) {
							// Reads the four qualifying finals. roundnum DESC takes the latest
							// finals round, and matchID orders the four so that winners[i] follows
							// the order in which they were inserted.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 1 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC,  matchID LIMIT 4;";
							// Only matchtype 1 rows are read. Semi finals and grand finals of the
							// same season share the leagueID and seasonnum filters but cannot
							// enter this result.
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							// Each index receives the winner of one match. Entries with no
							// matching row keep the value they were created with.
							int[] winners = new int[4];
							// With no qualifying finals found nothing is inserted for this stage.
							if (massQ.Count > 0) {
								// With LIMIT 4 the loop runs at most four times, which matches the
								// size of winners, so index i never passes 3.
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									// Columns arrive in SELECT order: 1 is the home id, 2 the away
									// id, 3 the home score, 4 the away score and 5 winnerifdrawid.
									// Each is converted from its text form.
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									// The home side is the default. A strictly higher score
									// decides the tie. On a draw the away team goes through only
									// when winnerifdrawid equals its id; any other stored value, 0
									// included, sends the home team through. Example: 18-18 with
									// winnerifdrawid equal to awayteamID gives the away team, and
									// the same score with 0 gives the home team.
									int winnerID = thishometeamID;
									
									// Example: 24-17 keeps the home team as the winner.
									if (thishometeamScore > thisawayteamScore) {
										winnerID = thishometeamID;
									}
									// Example: 10-13 switches the winner to the away team.
									if (thisawayteamScore > thishometeamScore) {
										winnerID = thisawayteamID;
									}
									// On a draw only an exact match between winnerifdrawid and the
									// away team's id sends the away team through.
									if (thishometeamScore == thisawayteamScore) {
										// The draw check comes last. Both strict tests above fail
										// on equal scores, so this is the only test that can
										// decide a level result.
										if (winnerifdrawid == thisawayteamID) {
											winnerID = thisawayteamID;
										} else {
											winnerID = thishometeamID;
										}
									}
									// winners[i] follows the matchID order of the qualifying
									// finals read above.
									winners[i] = winnerID;
								}
								// One frame passes between reading the results and writing the
								// semis.
								yield return null;
								
								// Semi 1 takes the winners of the first and second qualifying
								// finals, and semi 2 the third and fourth. The first winner in
								// each pair is the home team, with no reseeding by ladder.
								for (int i = 0; i < 2; i++) {		
									// Each semi row rewrites every slot of the shared buffer.
									// Nothing from the qualifying inserts of an earlier call plays
									// a part, since the buffer is created new for each competition
									// pass anyway.
									insertWaitPoints[0] = "NULL";
									insertWaitPoints[1] = currentCompID.ToString();
									// Example: winners in matchID order 30, 20, 40, 10 make semi 1
									// the match 30 v 20, with 30 at home.
									if (i == 0) {
										insertWaitPoints[2] = winners[0].ToString();
										insertWaitPoints[3] = winners[1].ToString();
									}
									// In the same example, semi 2 is 40 v 10, with the winner of
									// the division 4 tie hosting the winner of the division 1 tie.
									if (i == 1) {
										insertWaitPoints[2] = winners[2].ToString();
										insertWaitPoints[3] = winners[3].ToString();
									}
									// matchtype 2 marks a semi final. The grand final stage finds
									// these rows by this value.
									insertWaitPoints[4] = "2";
									insertWaitPoints[5] = sep.ToString();
									// Once the competition's round has moved on to the qualifying
									// finals round, cr + 1 lies one beyond it. The semis then form
									// a second distinct finals round, and the next call takes the
									// grand final branch.
									insertWaitPoints[6] = (cr + 1).ToString();
									insertWaitPoints[7] = "0";
									insertWaitPoints[8] = "0";
									insertWaitPoints[9] = "0";
									// fullsim is worked out again from the semi pairing in columns
									// 2 and 3. It is not copied from the qualifying finals, so a
									// user side knocked out earlier no longer marks these rows.
									if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
										insertWaitPoints[10] = "1";
									} else {
										insertWaitPoints[10] = "0";
									}
									insertWaitPoints[11] = "0";
									insertWaitPoints[12] = "0";
									insertWaitPoints[13] = "0";
									insertWaitPoints[14] = "0";
									insertWaitPoints[15] = "0";
									insertWaitPoints[16] = "0";
									insertWaitPoints[17] = "0";
									insertWaitPoints[18] = "0";
									insertWaitPoints[19] = "0";
									insertWaitPoints[20] = "0";
									insertWaitPoints[21] = "0";
									insertWaitPoints[22] = "0";
									insertWaitPoints[23] = "0";
									insertWaitPoints[24] = "0";
									insertWaitPoints[25] = "0";
									insertWaitPoints[26] = "0";
									insertWaitPoints[27] = "0";
									insertWaitPoints[28] = "0";
									insertWaitPoints[29] = "0";
									insertWaitPoints[30] = "0";
									insertWaitPoints[31] = "0";
									insertWaitPoints[32] = "0";
									insertWaitPoints[33] = "0";
									insertWaitPoints[34] = "0";
									insertWaitPoints[35] = "0";
									insertWaitPoints[36] = "0";
									insertWaitPoints[37] = "0";
									insertWaitPoints[38] = "0";
									insertWaitPoints[39] = "0";
									insertWaitPoints[40] = "0";
									insertWaitPoints[41] = "0";
									insertWaitPoints[42] = "0";
									insertWaitPoints[43] = "0";
									insertWaitPoints[44] = "0";
									insertWaitPoints[45] = "0";
									insertWaitPoints[46] = "0";
									insertWaitPoints[47] = "0";
									insertWaitPoints[48] = "0";
									insertWaitPoints[49] = "0";
									insertWaitPoints[50] = "0";
									insertWaitPoints[51] = "0";
									insertWaitPoints[52] = "0";
									insertWaitPoints[53] = "0";
									insertWaitPoints[54] = "0";
									insertWaitPoints[55] = "0";
									insertWaitPoints[56] = "0";
									insertWaitPoints[57] = "0";
									insertWaitPoints[58] = "0";
									insertWaitPoints[59] = "0";
									insertWaitPoints[60] = "0";
									insertWaitPoints[61] = "0";
									insertWaitPoints[62] = "0";
									insertWaitPoints[63] = "0";
									insertWaitPoints[64] = "0";
									insertWaitPoints[65] = "0";
									insertWaitPoints[66] = "0";
									insertWaitPoints[67] = "0";
									insertWaitPoints[68] = "0";
									insertWaitPoints[69] = "0";
									insertWaitPoints[70] = "0";
									insertWaitPoints[71] = "0";
									insertWaitPoints[72] = "0";
									insertWaitPoints[73] = "0";
									insertWaitPoints[74] = "0";
									insertWaitPoints[75] = "0";
									insertWaitPoints[76] = "0";
									insertWaitPoints[77] = "0";
									insertWaitPoints[78] = "0";
									insertWaitPoints[79] = "0";
									insertWaitPoints[80] = "0";
									insertWaitPoints[81] = "0";
									insertWaitPoints[82] = "0";
									insertWaitPoints[83] = "0";
									insertWaitPoints[84] = "0";
									insertWaitPoints[85] = "0";
									insertWaitPoints[86] = "0";
									insertWaitPoints[87] = "0";
									insertWaitPoints[88] = "0";
									insertWaitPoints[89] = "0";
									insertWaitPoints[90] = "0";
									insertWaitPoints[91] = "0";
									insertWaitPoints[92] = "0";
									insertWaitPoints[93] = "0";
									insertWaitPoints[94] = "0";
									insertWaitPoints[95] = "0";
									insertWaitPoints[96] = "0";
									insertWaitPoints[97] = "0";
									insertWaitPoints[98] = "0";
									insertWaitPoints[99] = "0";
									insertWaitPoints[100] = "0";
									insertWaitPoints[101] = "0";
									insertWaitPoints[102] = "0";
									insertWaitPoints[103] = "0";
									insertWaitPoints[104] = "0";
									insertWaitPoints[105] = "0";
									insertWaitPoints[106] = "0";
									insertWaitPoints[107] = "0";
									insertWaitPoints[108] = "0";
									insertWaitPoints[109] = "0";
									insertWaitPoints[110] = "0";
									insertWaitPoints[111] = "0";
									insertWaitPoints[112] = "0";
									insertWaitPoints[113] = "0";
									insertWaitPoints[114] = "0";
									insertWaitPoints[115] = "0";
									insertWaitPoints[116] = "0";
									insertWaitPoints[117] = "0";
									insertWaitPoints[118] = "0";
									insertWaitPoints[119] = "0";
									insertWaitPoints[120] = "0";
									insertWaitPoints[121] = "0";
									insertWaitPoints[122] = "0";
									insertWaitPoints[123] = "0";
									insertWaitPoints[124] = "0";
									insertWaitPoints[125] = "0";
									insertWaitPoints[126] = "0";
									insertWaitPoints[127] = "0";
									insertWaitPoints[128] = "0";
									insertWaitPoints[129] = "0";
									insertWaitPoints[130] = "0";
									insertWaitPoints[131] = "0";
									insertWaitPoints[132] = "0";
									insertWaitPoints[133] = "0";
									insertWaitPoints[134] = "0";
									insertWaitPoints[135] = "0";
									insertWaitPoints[136] = "0";
									insertWaitPoints[137] = "0";
									insertWaitPoints[138] = "0";
									insertWaitPoints[139] = "0";
									insertWaitPoints[140] = "0";
									insertWaitPoints[141] = "10000";
									insertWaitPoints[142] = "20000";
									insertWaitPoints[143] = "0";
									insertWaitPoints[144] = (halflength).ToString();
									ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
									// One frame passes after each semi insert, as after each
									// qualifying final, so the two semi rows land on different
									// frames.
									yield return null;
								}
							}
						}
						
						// grand final between the winners of the semi finals
						if (numberOfPlayoffRounds == 2) {
							// Reads the two semi finals of the latest finals round, matchtype 2
							// only.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 2 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC LIMIT 2;";
							// No matchID tie-break is given, so the two semis may come back in
							// either order. The ladder sort further down makes that order
							// irrelevant.
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							// Each entry receives the winner of one semi final, computed by the
							// draw rule above.
							int[] loserteams = new int[2];
							// When no semi rows are found, no grand final is written and the
							// finals round count stays at 2. The next call then runs this branch
							// again.
							if (massQ.Count > 0) {
								// loserIter counts the rows handled. With LIMIT 2 it ends at most
								// at 2, so every write stays inside the two-entry array.
								int loserIter = 0;
								// The winners are taken from stored scores, so this stage has to
								// run after the semis have been played and their scores saved.
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									// The winner starts as the home team. It changes only on a
									// higher away score, or on a draw where winnerifdrawid holds
									// the away team's id.
									int winnerID = thishometeamID;
									
									if (thishometeamScore > thisawayteamScore) {
										winnerID = thishometeamID;
									}
									if (thisawayteamScore > thishometeamScore) {
										winnerID = thisawayteamID;
									}
									if (thishometeamScore == thisawayteamScore) {
										if (winnerifdrawid == thisawayteamID) {
											winnerID = thisawayteamID;
										} else {
											winnerID = thishometeamID;
										}
									}
									// The array fills in query order, and the ladder sort below
									// reorders the pair.
									loserteams[loserIter] = winnerID;
									loserIter++;
								}
								
								// switch the winners ids over to the team ids of the teams that placed them in in the rbns
								qry = "SELECT teamid FROM  teams WHERE teamid = " + 
									loserteams[0] + " OR teamid = " +
									loserteams[1] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								// Ordering the two finalists by ladder puts the higher-placed team
								// at index 0, and index 0 becomes the home team of the grand
								// final. Example: semi winners placed 5th and 2nd come back as 2nd
								// then 5th, so 2nd hosts.
								massQ = new ArrayList();
								// Two different ids return two rows. If both entries held the same
								// id, only one row would come back, and only index 0 would be
								// rewritten.
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										// Row i overwrites entry i, so the pair now follows ladder
										// order instead of query order.
										loserteams[i] = System.Convert.ToInt32(line[0].ToString());
									}
								}
								// One frame passes before the single grand final row is written.
								yield return null;
								
								// The grand final row is built directly, without the pass loop the
								// earlier stages use, because only one match is written.
								insertWaitPoints[0] = "NULL";
								insertWaitPoints[1] = currentCompID.ToString();
								// Home goes to the better-placed finalist. Example: semi winners
								// 30 and 10, with 10 higher on the ladder, give home 10 and away
								// 30.
								insertWaitPoints[2] = loserteams[0].ToString();
								insertWaitPoints[3] = loserteams[1].ToString();
								// matchtype 3 marks the grand final. It adds one more distinct
								// finals round, so the count reaches 3 and nothing further is
								// scheduled this season.
								insertWaitPoints[4] = "3";
								insertWaitPoints[5] = sep.ToString();
								// The grand final goes into cr + 1 like every other stage. Once
								// the round has advanced, that is one round past the semis.
								insertWaitPoints[6] = (cr + 1).ToString();
								insertWaitPoints[7] = "0";
								insertWaitPoints[8] = "0";
								insertWaitPoints[9] = "0";
								if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
									insertWaitPoints[10] = "1";
								} else {
									insertWaitPoints[10] = "0";
								}
								insertWaitPoints[11] = "0";
								insertWaitPoints[12] = "0";
								insertWaitPoints[13] = "0";
								insertWaitPoints[14] = "0";
								insertWaitPoints[15] = "0";
								insertWaitPoints[16] = "0";
								insertWaitPoints[17] = "0";
								insertWaitPoints[18] = "0";
								insertWaitPoints[19] = "0";
								insertWaitPoints[20] = "0";
								insertWaitPoints[21] = "0";
								insertWaitPoints[22] = "0";
								insertWaitPoints[23] = "0";
								insertWaitPoints[24] = "0";
								insertWaitPoints[25] = "0";
								insertWaitPoints[26] = "0";
								insertWaitPoints[27] = "0";
								insertWaitPoints[28] = "0";
								insertWaitPoints[29] = "0";
								insertWaitPoints[30] = "0";
								insertWaitPoints[31] = "0";
								insertWaitPoints[32] = "0";
								insertWaitPoints[33] = "0";
								insertWaitPoints[34] = "0";
								insertWaitPoints[35] = "0";
								insertWaitPoints[36] = "0";
								insertWaitPoints[37] = "0";
								insertWaitPoints[38] = "0";
								insertWaitPoints[39] = "0";
								insertWaitPoints[40] = "0";
								insertWaitPoints[41] = "0";
								insertWaitPoints[42] = "0";
								insertWaitPoints[43] = "0";
								insertWaitPoints[44] = "0";
								insertWaitPoints[45] = "0";
								insertWaitPoints[46] = "0";
								insertWaitPoints[47] = "0";
								insertWaitPoints[48] = "0";
								insertWaitPoints[49] = "0";
								insertWaitPoints[50] = "0";
								insertWaitPoints[51] = "0";
								insertWaitPoints[52] = "0";
								insertWaitPoints[53] = "0";
								insertWaitPoints[54] = "0";
								insertWaitPoints[55] = "0";
								insertWaitPoints[56] = "0";
								insertWaitPoints[57] = "0";
								insertWaitPoints[58] = "0";
								insertWaitPoints[59] = "0";
								insertWaitPoints[60] = "0";
								insertWaitPoints[61] = "0";
								insertWaitPoints[62] = "0";
								insertWaitPoints[63] = "0";
								insertWaitPoints[64] = "0";
								insertWaitPoints[65] = "0";
								insertWaitPoints[66] = "0";
								insertWaitPoints[67] = "0";
								insertWaitPoints[68] = "0";
								insertWaitPoints[69] = "0";
								insertWaitPoints[70] = "0";
								insertWaitPoints[71] = "0";
								insertWaitPoints[72] = "0";
								insertWaitPoints[73] = "0";
								insertWaitPoints[74] = "0";
								insertWaitPoints[75] = "0";
								insertWaitPoints[76] = "0";
								insertWaitPoints[77] = "0";
								insertWaitPoints[78] = "0";
								insertWaitPoints[79] = "0";
								insertWaitPoints[80] = "0";
								insertWaitPoints[81] = "0";
								insertWaitPoints[82] = "0";
								insertWaitPoints[83] = "0";
								insertWaitPoints[84] = "0";
								insertWaitPoints[85] = "0";
								insertWaitPoints[86] = "0";
								insertWaitPoints[87] = "0";
								insertWaitPoints[88] = "0";
								insertWaitPoints[89] = "0";
								insertWaitPoints[90] = "0";
								insertWaitPoints[91] = "0";
								insertWaitPoints[92] = "0";
								insertWaitPoints[93] = "0";
								insertWaitPoints[94] = "0";
								insertWaitPoints[95] = "0";
								insertWaitPoints[96] = "0";
								insertWaitPoints[97] = "0";
								insertWaitPoints[98] = "0";
								insertWaitPoints[99] = "0";
								insertWaitPoints[100] = "0";
								insertWaitPoints[101] = "0";
								insertWaitPoints[102] = "0";
								insertWaitPoints[103] = "0";
								insertWaitPoints[104] = "0";
								insertWaitPoints[105] = "0";
								insertWaitPoints[106] = "0";
								insertWaitPoints[107] = "0";
								insertWaitPoints[108] = "0";
								insertWaitPoints[109] = "0";
								insertWaitPoints[110] = "0";
								insertWaitPoints[111] = "0";
								insertWaitPoints[112] = "0";
								insertWaitPoints[113] = "0";
								insertWaitPoints[114] = "0";
								insertWaitPoints[115] = "0";
								insertWaitPoints[116] = "0";
								insertWaitPoints[117] = "0";
								insertWaitPoints[118] = "0";
								insertWaitPoints[119] = "0";
								insertWaitPoints[120] = "0";
								insertWaitPoints[121] = "0";
								insertWaitPoints[122] = "0";
								insertWaitPoints[123] = "0";
								insertWaitPoints[124] = "0";
								insertWaitPoints[125] = "0";
								insertWaitPoints[126] = "0";
								insertWaitPoints[127] = "0";
								insertWaitPoints[128] = "0";
								insertWaitPoints[129] = "0";
								insertWaitPoints[130] = "0";
								insertWaitPoints[131] = "0";
								insertWaitPoints[132] = "0";
								insertWaitPoints[133] = "0";
								insertWaitPoints[134] = "0";
								insertWaitPoints[135] = "0";
								insertWaitPoints[136] = "0";
								insertWaitPoints[137] = "0";
								insertWaitPoints[138] = "0";
								insertWaitPoints[139] = "0";
								insertWaitPoints[140] = "0";
								insertWaitPoints[141] = "10000";
								insertWaitPoints[142] = "20000";
								insertWaitPoints[143] = "0";
								insertWaitPoints[144] = (halflength).ToString();
								// No frame break follows this insert. The next one is the yield at
								// the top of the next competition, or the final yield of the
								// coroutine.
								ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
							}
						}
					}
				}
				
				// Format 8: the three division winners of conference 1 plus the five best
				// remaining teams in the league, seeded 1 to 8.
				if (compstructure == 8) {
					// Format 8 uses the same guard as format 9, limited to this competition's
					// leagueID and season: no new stage while any fixture sits beyond round cr.
					qry = "SELECT matchID FROM matchschedule WHERE roundnum > " +
						cr.ToString() + " AND seasonnum = " +
						sep.ToString() + " AND leagueID = " +
						currentCompID.ToString() + ";";
					ArrayList matchList = new ArrayList();
					matchList = ui.db.BasicQueryReturnArrayList(qry);
					// The same guard as format 9: nothing is added while a fixture exists after
					// round cr.
					if (matchList.Count == 0) {
						qry = "SELECT distinct roundnum FROM matchschedule WHERE matchtype != 0 AND leagueID = " +
							currentCompID.ToString() + " AND seasonnum = " +
							sep.ToString() + " ORDER BY roundnum;";
						// After the grand final is written, the count reaches 3, which matches
						// none of the branches below. Format 8 adds nothing more that season.
						matchList = ui.db.BasicQueryReturnArrayList(qry);
						int numberOfPlayoffRounds = matchList.Count;
						
						ArrayList massQ = new ArrayList();
						// One frame passes before any format 8 stage branch runs, after both
						// schedule reads.
						yield return null;
						
						if (numberOfPlayoffRounds == 0) {
							// four preliminary finals between the top 8 (division winners first)
							int[] finalsteamids = new int[ 8 ];
											
							// Only divisions 1 to 3 of conference 1 supply automatic places in
							// this format.
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 1 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// For now the conference 1, division 1 leader goes to index 0. The
							// ladder reorder below may move it to a different seed.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[0] = System.Convert.ToInt32(line[0].ToString());
							}					
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 2 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// The division 2 leader goes to index 1 before the reorder.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[1] = System.Convert.ToInt32(line[0].ToString());
							}
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 3 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// The division 3 leader goes to index 2 before the reorder.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[2] = System.Convert.ToInt32(line[0].ToString());
							}
							// just to make sure it can be followed in the UI 
							qry = "SELECT teamid FROM teams WHERE teamid = " + 
								finalsteamids[0] + " OR teamid = " +
								finalsteamids[1] + " OR teamid = " +
								finalsteamids[2] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 3;";
							// Sorting the three division winners by ladder makes index 0 the best
							// of them, so seeds 1 to 3 are the division winners in ladder order.
							// Example: winners placed 4th, 1st and 7th overall become seeds 1, 2
							// and 3 as 1st, 4th and 7th.
							massQ = new ArrayList();
							// LIMIT 3 covers the three ids. Ladder order replaces the division
							// order used when they were read.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									// 0 + i writes back into indices 0 to 2 only. Indices 3 to 7
									// stay free for the wildcards.
									finalsteamids[0 + i] = System.Convert.ToInt32(line[0].ToString());
								}	
							}
							
							// The five wildcard places go to the best teams in the whole league
							// that did not win divisions 1 to 3. There is no conference filter
							// here. They fill indices 3 to 7 in ladder order, so a wildcard placed
							// above a division winner still seeds below every division winner.
							qry = "SELECT teamid FROM teams WHERE leagueID = " +
								currentCompID.ToString() + " AND teamid != " + 
								finalsteamids[0] + " AND teamid != " +
								finalsteamids[1] + " AND teamid != " +
								finalsteamids[2] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 5;";
							massQ = new ArrayList();
							// The exclusion list uses the reordered indices 0 to 2, which still
							// hold the same three division winners, so none of them can also take
							// a wildcard place.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								// This loop reads five rows whenever any row came back. The league
								// is therefore expected to hold at least eight teams for format 8.
								for (int i = 0; i < 5; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									// Example: wildcard rows 14, 9, 22, 5, 17 fill indices 3 to 7
									// in that order, so 14 is seed 4 and 17 is seed 8.
									finalsteamids[0 + 3 + i] = System.Convert.ToInt32(line[0].ToString());
								}	
							}
							// One frame passes between choosing the eight seeds and writing the
							// four matches.
							yield return null;
							
							// Seeds meet 1 v 8, 4 v 5, 2 v 7 and 3 v 6 (indices 0-7, 3-4, 1-6,
							// 2-5), with the higher seed at home. The semis pair these by matchID,
							// first with second and third with fourth, so the 1/8 winner meets the
							// 4/5 winner and the 2/7 winner meets the 3/6 winner.
							for (int i = 0; i < 4; i++) {		
								insertWaitPoints[0] = "NULL";
								insertWaitPoints[1] = currentCompID.ToString();
								if (i == 0) {
									// Example with seeds A to H held in finalsteamids: pass 0
									// writes A v H.
									insertWaitPoints[2] = finalsteamids[0].ToString();
									insertWaitPoints[3] = finalsteamids[7].ToString();
								}
								if (i == 1) {
									// Pass 1 writes D v E. It is inserted second, so its winner
									// meets the A/H winner in semi 1.
									insertWaitPoints[2] = finalsteamids[3].ToString();
									insertWaitPoints[3] = finalsteamids[4].ToString();
								}
								if (i == 2) {
									// Pass 2 writes B v G.
									insertWaitPoints[2] = finalsteamids[1].ToString();
									insertWaitPoints[3] = finalsteamids[6].ToString();
								}
								if (i == 3) {
									// Pass 3 writes C v F. It is inserted fourth, so its winner
									// meets the B/G winner in semi 2.
									insertWaitPoints[2] = finalsteamids[2].ToString();
									insertWaitPoints[3] = finalsteamids[5].ToString();
								}
								// matchtype 1 marks these as qualifying finals.
								insertWaitPoints[4] = "1";
								insertWaitPoints[5] = sep.ToString();
								// All four ties share cr + 1, so they count as a single finals
								// round.
								insertWaitPoints[6] = (cr + 1).ToString();
								insertWaitPoints[7] = "0";
								insertWaitPoints[8] = "0";
								insertWaitPoints[9] = "0";

								// fullsim follows the seed pairing written to columns 2 and 3 on
								// this pass.
								if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
									insertWaitPoints[10] = "1";
								} else {
									insertWaitPoints[10] = "0";
								}

								insertWaitPoints[11] = "0";
								insertWaitPoints[12] = "0";
								insertWaitPoints[13] = "0";
								insertWaitPoints[14] = "0";
								insertWaitPoints[15] = "0";
								insertWaitPoints[16] = "0";
								insertWaitPoints[17] = "0";
								insertWaitPoints[18] = "0";
								insertWaitPoints[19] = "0";
								insertWaitPoints[20] = "0";
								insertWaitPoints[21] = "0";
								insertWaitPoints[22] = "0";
								insertWaitPoints[23] = "0";
								insertWaitPoints[24] = "0";
								insertWaitPoints[25] = "0";
								insertWaitPoints[26] = "0";
								insertWaitPoints[27] = "0";
								insertWaitPoints[28] = "0";
								insertWaitPoints[29] = "0";
								insertWaitPoints[30] = "0";
								insertWaitPoints[31] = "0";
								insertWaitPoints[32] = "0";
								insertWaitPoints[33] = "0";
								insertWaitPoints[34] = "0";
								insertWaitPoints[35] = "0";
								insertWaitPoints[36] = "0";
								insertWaitPoints[37] = "0";
								insertWaitPoints[38] = "0";
								insertWaitPoints[39] = "0";
								insertWaitPoints[40] = "0";
								insertWaitPoints[41] = "0";
								insertWaitPoints[42] = "0";
								insertWaitPoints[43] = "0";
								insertWaitPoints[44] = "0";
								insertWaitPoints[45] = "0";
								insertWaitPoints[46] = "0";
								insertWaitPoints[47] = "0";
								insertWaitPoints[48] = "0";
								insertWaitPoints[49] = "0";
								insertWaitPoints[50] = "0";
								insertWaitPoints[51] = "0";
								insertWaitPoints[52] = "0";
								insertWaitPoints[53] = "0";
								insertWaitPoints[54] = "0";
								insertWaitPoints[55] = "0";
								insertWaitPoints[56] = "0";
								insertWaitPoints[57] = "0";
								insertWaitPoints[58] = "0";
								insertWaitPoints[59] = "0";
								insertWaitPoints[60] = "0";
								insertWaitPoints[61] = "0";
								insertWaitPoints[62] = "0";
								insertWaitPoints[63] = "0";
								insertWaitPoints[64] = "0";
								insertWaitPoints[65] = "0";
								insertWaitPoints[66] = "0";
								insertWaitPoints[67] = "0";
								insertWaitPoints[68] = "0";
								insertWaitPoints[69] = "0";
								insertWaitPoints[70] = "0";
								insertWaitPoints[71] = "0";
								insertWaitPoints[72] = "0";
								insertWaitPoints[73] = "0";
								insertWaitPoints[74] = "0";
								insertWaitPoints[75] = "0";
								insertWaitPoints[76] = "0";
								insertWaitPoints[77] = "0";
								insertWaitPoints[78] = "0";
								insertWaitPoints[79] = "0";
								insertWaitPoints[80] = "0";
								insertWaitPoints[81] = "0";
								insertWaitPoints[82] = "0";
								insertWaitPoints[83] = "0";
								insertWaitPoints[84] = "0";
								insertWaitPoints[85] = "0";
								insertWaitPoints[86] = "0";
								insertWaitPoints[87] = "0";
								insertWaitPoints[88] = "0";
								insertWaitPoints[89] = "0";
								insertWaitPoints[90] = "0";
								insertWaitPoints[91] = "0";
								insertWaitPoints[92] = "0";
								insertWaitPoints[93] = "0";
								insertWaitPoints[94] = "0";
								insertWaitPoints[95] = "0";
								insertWaitPoints[96] = "0";
								insertWaitPoints[97] = "0";
								insertWaitPoints[98] = "0";
								insertWaitPoints[99] = "0";
								insertWaitPoints[100] = "0";
								insertWaitPoints[101] = "0";
								insertWaitPoints[102] = "0";
								insertWaitPoints[103] = "0";
								insertWaitPoints[104] = "0";
								insertWaitPoints[105] = "0";
								insertWaitPoints[106] = "0";
								insertWaitPoints[107] = "0";
								insertWaitPoints[108] = "0";
								insertWaitPoints[109] = "0";
								insertWaitPoints[110] = "0";
								insertWaitPoints[111] = "0";
								insertWaitPoints[112] = "0";
								insertWaitPoints[113] = "0";
								insertWaitPoints[114] = "0";
								insertWaitPoints[115] = "0";
								insertWaitPoints[116] = "0";
								insertWaitPoints[117] = "0";
								insertWaitPoints[118] = "0";
								insertWaitPoints[119] = "0";
								insertWaitPoints[120] = "0";
								insertWaitPoints[121] = "0";
								insertWaitPoints[122] = "0";
								insertWaitPoints[123] = "0";
								insertWaitPoints[124] = "0";
								insertWaitPoints[125] = "0";
								insertWaitPoints[126] = "0";
								insertWaitPoints[127] = "0";
								insertWaitPoints[128] = "0";
								insertWaitPoints[129] = "0";
								insertWaitPoints[130] = "0";
								insertWaitPoints[131] = "0";
								insertWaitPoints[132] = "0";
								insertWaitPoints[133] = "0";
								insertWaitPoints[134] = "0";
								insertWaitPoints[135] = "0";
								insertWaitPoints[136] = "0";
								insertWaitPoints[137] = "0";
								insertWaitPoints[138] = "0";
								insertWaitPoints[139] = "0";
								insertWaitPoints[140] = "0";
								insertWaitPoints[141] = "10000";
								insertWaitPoints[142] = "20000";
								insertWaitPoints[143] = "0";
								insertWaitPoints[144] = (halflength).ToString();

								// One row per pass, followed by a frame yield.
								ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
								// One frame passes after each of the four qualifying final
								// inserts, so they spread across four frames.
								yield return null;
							}
						}
						
						// two semi finals with the winners of the preliminary finals
						if (numberOfPlayoffRounds == 1) {
							// The matchID tie-break keeps the four winners in insert order, which
							// the semi pairing below depends on.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 1 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC,  matchID LIMIT 4;";
							// The four matchtype 1 rows of the latest finals round come back in
							// matchID order, which is the order they were inserted.
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							// Sized for the four qualifying final winners.
							int[] winners = new int[4];
							// When no qualifying rows are found, nothing is written and the count
							// stays at 1. The next call then retries this branch.
							if (massQ.Count > 0) {
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									
									// The same draw rule applies: home by default, away on a draw
									// only when winnerifdrawid names the away team.
									int winnerID = thishometeamID;
									
									// Example: 30-12 sends the home seed through.
									if (thishometeamScore > thisawayteamScore) {
										winnerID = thishometeamID;
									}
									if (thisawayteamScore > thishometeamScore) {
										// Example: 15-22 sends the away seed through.
										winnerID = thisawayteamID;
									}
									if (thishometeamScore == thisawayteamScore) {
										// Example: 20-20 with winnerifdrawid equal to the away id
										// sends the away seed through. Any other stored value
										// keeps the home seed.
										if (winnerifdrawid == thisawayteamID) {
											winnerID = thisawayteamID;
										} else {
											winnerID = thishometeamID;
										}
									}

									// winners[i] follows the matchID order of the qualifying
									// finals.
									winners[i] = winnerID;
								}
								// One frame passes between reading the four results and writing
								// the two semis.
								yield return null;
								
								// Semi 1 takes the winners of the first and second qualifying
								// finals, and semi 2 the third and fourth, with the first of each
								// pair at home. For this format that means the 1/8 winner hosts
								// the 4/5 winner.
								for (int i = 0; i < 2; i++) {		
									insertWaitPoints[0] = "NULL";
									insertWaitPoints[1] = currentCompID.ToString();
									if (i == 0) {
										// Example with seeds A to H: if A and E won their
										// qualifying finals, semi 1 is A v E, with A at home.
										insertWaitPoints[2] = winners[0].ToString();
										insertWaitPoints[3] = winners[1].ToString();
									}
									if (i == 1) {
										// Semi 2 pairs the winner of B/G with the winner of C/F,
										// and the B/G winner is at home.
										insertWaitPoints[2] = winners[2].ToString();
										insertWaitPoints[3] = winners[3].ToString();
									}
									// matchtype 2 marks these as semi finals.
									insertWaitPoints[4] = "2";
									insertWaitPoints[5] = sep.ToString();
									// The semis go into cr + 1, which becomes the second distinct
									// finals round for this season.
									insertWaitPoints[6] = (cr + 1).ToString();
									insertWaitPoints[7] = "0";
									insertWaitPoints[8] = "0";
									insertWaitPoints[9] = "0";
									
									if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
										insertWaitPoints[10] = "1";
									} else {
										insertWaitPoints[10] = "0";
									}
									insertWaitPoints[11] = "0";
									insertWaitPoints[12] = "0";
									insertWaitPoints[13] = "0";
									insertWaitPoints[14] = "0";
									insertWaitPoints[15] = "0";
									insertWaitPoints[16] = "0";
									insertWaitPoints[17] = "0";
									insertWaitPoints[18] = "0";
									insertWaitPoints[19] = "0";
									insertWaitPoints[20] = "0";
									insertWaitPoints[21] = "0";
									insertWaitPoints[22] = "0";
									insertWaitPoints[23] = "0";
									insertWaitPoints[24] = "0";
									insertWaitPoints[25] = "0";
									insertWaitPoints[26] = "0";
									insertWaitPoints[27] = "0";
									insertWaitPoints[28] = "0";
									insertWaitPoints[29] = "0";
									insertWaitPoints[30] = "0";
									insertWaitPoints[31] = "0";
									insertWaitPoints[32] = "0";
									insertWaitPoints[33] = "0";
									insertWaitPoints[34] = "0";
									insertWaitPoints[35] = "0";
									insertWaitPoints[36] = "0";
									insertWaitPoints[37] = "0";
									insertWaitPoints[38] = "0";
									insertWaitPoints[39] = "0";
									insertWaitPoints[40] = "0";
									insertWaitPoints[41] = "0";
									insertWaitPoints[42] = "0";
									insertWaitPoints[43] = "0";
									insertWaitPoints[44] = "0";
									insertWaitPoints[45] = "0";
									insertWaitPoints[46] = "0";
									insertWaitPoints[47] = "0";
									insertWaitPoints[48] = "0";
									insertWaitPoints[49] = "0";
									insertWaitPoints[50] = "0";
									insertWaitPoints[51] = "0";
									insertWaitPoints[52] = "0";
									insertWaitPoints[53] = "0";
									insertWaitPoints[54] = "0";
									insertWaitPoints[55] = "0";
									insertWaitPoints[56] = "0";
									insertWaitPoints[57] = "0";
									insertWaitPoints[58] = "0";
									insertWaitPoints[59] = "0";
									insertWaitPoints[60] = "0";
									insertWaitPoints[61] = "0";
									insertWaitPoints[62] = "0";
									insertWaitPoints[63] = "0";
									insertWaitPoints[64] = "0";
									insertWaitPoints[65] = "0";
									insertWaitPoints[66] = "0";
									insertWaitPoints[67] = "0";
									insertWaitPoints[68] = "0";
									insertWaitPoints[69] = "0";
									insertWaitPoints[70] = "0";
									insertWaitPoints[71] = "0";
									insertWaitPoints[72] = "0";
									insertWaitPoints[73] = "0";
									insertWaitPoints[74] = "0";
									insertWaitPoints[75] = "0";
									insertWaitPoints[76] = "0";
									insertWaitPoints[77] = "0";
									insertWaitPoints[78] = "0";
									insertWaitPoints[79] = "0";
									insertWaitPoints[80] = "0";
									insertWaitPoints[81] = "0";
									insertWaitPoints[82] = "0";
									insertWaitPoints[83] = "0";
									insertWaitPoints[84] = "0";
									insertWaitPoints[85] = "0";
									insertWaitPoints[86] = "0";
									insertWaitPoints[87] = "0";
									insertWaitPoints[88] = "0";
									insertWaitPoints[89] = "0";
									insertWaitPoints[90] = "0";
									insertWaitPoints[91] = "0";
									insertWaitPoints[92] = "0";
									insertWaitPoints[93] = "0";
									insertWaitPoints[94] = "0";
									insertWaitPoints[95] = "0";
									insertWaitPoints[96] = "0";
									insertWaitPoints[97] = "0";
									insertWaitPoints[98] = "0";
									insertWaitPoints[99] = "0";
									insertWaitPoints[100] = "0";
									insertWaitPoints[101] = "0";
									insertWaitPoints[102] = "0";
									insertWaitPoints[103] = "0";
									insertWaitPoints[104] = "0";
									insertWaitPoints[105] = "0";
									insertWaitPoints[106] = "0";
									insertWaitPoints[107] = "0";
									insertWaitPoints[108] = "0";
									insertWaitPoints[109] = "0";
									insertWaitPoints[110] = "0";
									insertWaitPoints[111] = "0";
									insertWaitPoints[112] = "0";
									insertWaitPoints[113] = "0";
									insertWaitPoints[114] = "0";
									insertWaitPoints[115] = "0";
									insertWaitPoints[116] = "0";
									insertWaitPoints[117] = "0";
									insertWaitPoints[118] = "0";
									insertWaitPoints[119] = "0";
									insertWaitPoints[120] = "0";
									insertWaitPoints[121] = "0";
									insertWaitPoints[122] = "0";
									insertWaitPoints[123] = "0";
									insertWaitPoints[124] = "0";
									insertWaitPoints[125] = "0";
									insertWaitPoints[126] = "0";
									insertWaitPoints[127] = "0";
									insertWaitPoints[128] = "0";
									insertWaitPoints[129] = "0";
									insertWaitPoints[130] = "0";
									insertWaitPoints[131] = "0";
									insertWaitPoints[132] = "0";
									insertWaitPoints[133] = "0";
									insertWaitPoints[134] = "0";
									insertWaitPoints[135] = "0";
									insertWaitPoints[136] = "0";
									insertWaitPoints[137] = "0";
									insertWaitPoints[138] = "0";
									insertWaitPoints[139] = "0";
									insertWaitPoints[140] = "0";
									insertWaitPoints[141] = "10000";
									insertWaitPoints[142] = "20000";
									insertWaitPoints[143] = "0";
									insertWaitPoints[144] = (halflength).ToString();
									ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
									// A frame break follows each semi insert.
									yield return null;
								}
							}
						}
						
						// grand final between the winners of the semi finals
						if (numberOfPlayoffRounds == 2) {
							// Reads the two semi finals of the latest finals round, matchtype 2
							// only.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 2 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC LIMIT 2;";
							// Only the two matchtype 2 rows are read. The four qualifying finals
							// of the same season are filtered out.
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							// Each entry receives the winner of one semi final.
							int[] loserteams = new int[2];
							// When no semi rows are found, no grand final is written, and the next
							// call retries this branch.
							if (massQ.Count > 0) {
								int loserIter = 0;
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									// Home starts as the winner. It changes only on a higher away
									// score, or on a draw where winnerifdrawid names the away
									// team.
									int winnerID = thishometeamID;
									
									if (thishometeamScore > thisawayteamScore) {
										winnerID = thishometeamID;
									}
									if (thisawayteamScore > thishometeamScore) {
										winnerID = thisawayteamID;
									}
									if (thishometeamScore == thisawayteamScore) {
										if (winnerifdrawid == thisawayteamID) {
											winnerID = thisawayteamID;
										} else {
											winnerID = thishometeamID;
										}
									}
									// The array fills in query order, and the ladder sort below
									// reorders the pair.
									loserteams[loserIter] = winnerID;
									loserIter++;
								}
								
								// switch the winners ids over to the team ids of the teams that placed them in in the rbns
								qry = "SELECT teamid FROM  teams WHERE teamid = " + 
									loserteams[0] + " OR teamid = " +
									loserteams[1] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								// The better-placed finalist goes to index 0 and hosts the grand
								// final.
								massQ = new ArrayList();
								// If both semi winners were the same id, only one row would come
								// back and only index 0 would change.
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										// Entry i takes ladder row i, so index 0 becomes the
										// better-placed finalist.
										loserteams[i] = System.Convert.ToInt32(line[0].ToString());
									}
								}
								// One frame passes before the grand final is written.
								yield return null;
								
								// This loop runs exactly once and writes the single grand final
								// row.
								for (int i = 0; i < 1; i++) {		
									insertWaitPoints[0] = "NULL";
									insertWaitPoints[1] = currentCompID.ToString();
									
									// Example: semi winners seed D and seed A come back as A then
									// D, so A hosts.
									insertWaitPoints[2] = loserteams[0].ToString();
									insertWaitPoints[3] = loserteams[1].ToString();
									
									// matchtype 3 makes this row the grand final.
									insertWaitPoints[4] = "3";
									insertWaitPoints[5] = sep.ToString();
									// The grand final goes into cr + 1 as the third distinct
									// finals round, after which format 8 schedules nothing more.
									insertWaitPoints[6] = (cr + 1).ToString();
									insertWaitPoints[7] = "0";
									insertWaitPoints[8] = "0";
									insertWaitPoints[9] = "0";
									if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
										insertWaitPoints[10] = "1";
									} else {
										insertWaitPoints[10] = "0";
									}
									insertWaitPoints[11] = "0";
									insertWaitPoints[12] = "0";
									insertWaitPoints[13] = "0";
									insertWaitPoints[14] = "0";
									insertWaitPoints[15] = "0";
									insertWaitPoints[16] = "0";
									insertWaitPoints[17] = "0";
									insertWaitPoints[18] = "0";
									insertWaitPoints[19] = "0";
									insertWaitPoints[20] = "0";
									insertWaitPoints[21] = "0";
									insertWaitPoints[22] = "0";
									insertWaitPoints[23] = "0";
									insertWaitPoints[24] = "0";
									insertWaitPoints[25] = "0";
									insertWaitPoints[26] = "0";
									insertWaitPoints[27] = "0";
									insertWaitPoints[28] = "0";
									insertWaitPoints[29] = "0";
									insertWaitPoints[30] = "0";
									insertWaitPoints[31] = "0";
									insertWaitPoints[32] = "0";
									insertWaitPoints[33] = "0";
									insertWaitPoints[34] = "0";
									insertWaitPoints[35] = "0";
									insertWaitPoints[36] = "0";
									insertWaitPoints[37] = "0";
									insertWaitPoints[38] = "0";
									insertWaitPoints[39] = "0";
									insertWaitPoints[40] = "0";
									insertWaitPoints[41] = "0";
									insertWaitPoints[42] = "0";
									insertWaitPoints[43] = "0";
									insertWaitPoints[44] = "0";
									insertWaitPoints[45] = "0";
									insertWaitPoints[46] = "0";
									insertWaitPoints[47] = "0";
									insertWaitPoints[48] = "0";
									insertWaitPoints[49] = "0";
									insertWaitPoints[50] = "0";
									insertWaitPoints[51] = "0";
									insertWaitPoints[52] = "0";
									insertWaitPoints[53] = "0";
									insertWaitPoints[54] = "0";
									insertWaitPoints[55] = "0";
									insertWaitPoints[56] = "0";
									insertWaitPoints[57] = "0";
									insertWaitPoints[58] = "0";
									insertWaitPoints[59] = "0";
									insertWaitPoints[60] = "0";
									insertWaitPoints[61] = "0";
									insertWaitPoints[62] = "0";
									insertWaitPoints[63] = "0";
									insertWaitPoints[64] = "0";
									insertWaitPoints[65] = "0";
									insertWaitPoints[66] = "0";
									insertWaitPoints[67] = "0";
									insertWaitPoints[68] = "0";
									insertWaitPoints[69] = "0";
									insertWaitPoints[70] = "0";
									insertWaitPoints[71] = "0";
									insertWaitPoints[72] = "0";
									insertWaitPoints[73] = "0";
									insertWaitPoints[74] = "0";
									insertWaitPoints[75] = "0";
									insertWaitPoints[76] = "0";
									insertWaitPoints[77] = "0";
									insertWaitPoints[78] = "0";
									insertWaitPoints[79] = "0";
									insertWaitPoints[80] = "0";
									insertWaitPoints[81] = "0";
									insertWaitPoints[82] = "0";
									insertWaitPoints[83] = "0";
									insertWaitPoints[84] = "0";
									insertWaitPoints[85] = "0";
									insertWaitPoints[86] = "0";
									insertWaitPoints[87] = "0";
									insertWaitPoints[88] = "0";
									insertWaitPoints[89] = "0";
									insertWaitPoints[90] = "0";
									insertWaitPoints[91] = "0";
									insertWaitPoints[92] = "0";
									insertWaitPoints[93] = "0";
									insertWaitPoints[94] = "0";
									insertWaitPoints[95] = "0";
									insertWaitPoints[96] = "0";
									insertWaitPoints[97] = "0";
									insertWaitPoints[98] = "0";
									insertWaitPoints[99] = "0";
									insertWaitPoints[100] = "0";
									insertWaitPoints[101] = "0";
									insertWaitPoints[102] = "0";
									insertWaitPoints[103] = "0";
									insertWaitPoints[104] = "0";
									insertWaitPoints[105] = "0";
									insertWaitPoints[106] = "0";
									insertWaitPoints[107] = "0";
									insertWaitPoints[108] = "0";
									insertWaitPoints[109] = "0";
									insertWaitPoints[110] = "0";
									insertWaitPoints[111] = "0";
									insertWaitPoints[112] = "0";
									insertWaitPoints[113] = "0";
									insertWaitPoints[114] = "0";
									insertWaitPoints[115] = "0";
									insertWaitPoints[116] = "0";
									insertWaitPoints[117] = "0";
									insertWaitPoints[118] = "0";
									insertWaitPoints[119] = "0";
									insertWaitPoints[120] = "0";
									insertWaitPoints[121] = "0";
									insertWaitPoints[122] = "0";
									insertWaitPoints[123] = "0";
									insertWaitPoints[124] = "0";
									insertWaitPoints[125] = "0";
									insertWaitPoints[126] = "0";
									insertWaitPoints[127] = "0";
									insertWaitPoints[128] = "0";
									insertWaitPoints[129] = "0";
									insertWaitPoints[130] = "0";
									insertWaitPoints[131] = "0";
									insertWaitPoints[132] = "0";
									insertWaitPoints[133] = "0";
									insertWaitPoints[134] = "0";
									insertWaitPoints[135] = "0";
									insertWaitPoints[136] = "0";
									insertWaitPoints[137] = "0";
									insertWaitPoints[138] = "0";
									insertWaitPoints[139] = "0";
									insertWaitPoints[140] = "0";
									insertWaitPoints[141] = "10000";
									insertWaitPoints[142] = "20000";
									insertWaitPoints[143] = "0";
									insertWaitPoints[144] = (halflength).ToString();
									// No yield follows inside this loop or after it. The next
									// frame break is at the next competition or at the end of the
									// coroutine.
									ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
								}
							}
						}
					}
				}
				
				// Format 7: two divisions. Each division's second and third play a crossover
				// round, the two division leaders then host the winners, and a grand final
				// follows.
				if (compstructure == 7) {
					// The guard and round count match the other formats; only the stage work below
					// differs.
					qry = "SELECT matchID FROM matchschedule WHERE roundnum > " +
						cr.ToString() + " AND seasonnum = " +
						sep.ToString() + " AND leagueID = " +
						currentCompID.ToString() + ";";
					ArrayList matchList = new ArrayList();
					matchList = ui.db.BasicQueryReturnArrayList(qry);
					// The same guard as the other formats: the next stage is built only when
					// nothing is scheduled after round cr.
					if (matchList.Count == 0) {
						qry = "SELECT distinct roundnum FROM matchschedule WHERE matchtype != 0 AND leagueID = " +
							currentCompID.ToString() + " AND seasonnum = " +
							sep.ToString() + " ORDER BY roundnum;";
						matchList = ui.db.BasicQueryReturnArrayList(qry);
						// A count of 0 builds the crossover round, 1 builds the semis hosted by
						// the division leaders, and 2 builds the grand final. A count of 3 or more
						// builds nothing.
						int numberOfPlayoffRounds = matchList.Count;
						
						// massQ is used only from the second stage on. The first stage reads its
						// ladders into rbnteams.
						ArrayList massQ = new ArrayList();
						
						// Unlike most formats, this one yields inside each stage rather than once
						// before the stage checks.
						if (numberOfPlayoffRounds == 0) {
							// This frame break sits inside the stage, so a format 7 call with a
							// count of 3 or more passes no frame here.
							yield return null;
							// second and third placed of each division play off
							int fp = 1; 
							// Each holder is replaced only when the loop below reaches its ladder
							// row.
							int sp = 2; 
							int tp = 3; 
							int fpoint = 4; 
							// Row 1 of the division 1 ladder (second place) goes to fp and row 2
							// (third place) to sp. Division 2 feeds tp and fpoint the same way
							// below.
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND divisionID = 1 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
							// Unlike the LIMIT queries in other formats, the whole division ladder
							// is read, and the loop picks rows by index.
							ArrayList rbnteams = new ArrayList();
							rbnteams = ui.db.BasicQueryReturnArrayList(qry);
							if (rbnteams.Count > 0) {
								for (int i = 0; i < rbnteams.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)rbnteams[i];
									int thisteamid = System.Convert.ToInt32(line[0].ToString());
									
									// Row 0, the division 1 leader, is skipped here. It waits for
									// the next stage, where it hosts a semi.
									if (i == 1) {
										fp = thisteamid;
									}
									// Row 2 is third place and is stored in sp.
									if (i == 2) {
										sp = thisteamid;
									}
								}
							}
							
							// No conferenceID filter is used in this format; divisionID alone
							// picks the division.
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND divisionID = 2 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
							rbnteams = new ArrayList();
							rbnteams = ui.db.BasicQueryReturnArrayList(qry);
							if (rbnteams.Count > 0) {
								for (int i = 0; i < rbnteams.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)rbnteams[i];
									int thisteamid = System.Convert.ToInt32(line[0].ToString());
									
									// Division 2's second place goes to tp.
									if (i == 1) {
										tp = thisteamid;
									}
									// Division 2's third place goes to fpoint.
									if (i == 2) {
										fpoint = thisteamid;
									}
								}
							}					
							
							// Crossover: division 1's second hosts division 2's third, and
							// division 2's second hosts division 1's third. Both rows go in within
							// the same frame, and the yield comes after the loop.
							for (int i = 0; i < 2; i++) {		
								insertWaitPoints[0] = "NULL";
								insertWaitPoints[1] = currentCompID.ToString();
								if (i == 0) {
									// Example: a division 1 ladder of 5, 8, 3 and a division 2
									// ladder of 6, 9, 2 make this pass 8 v 2.
									insertWaitPoints[2] = fp.ToString();
									insertWaitPoints[3] = fpoint.ToString();
								}
								if (i == 1) {
									// In the same example, this pass is 9 v 3.
									insertWaitPoints[2] = tp.ToString();
									insertWaitPoints[3] = sp.ToString();
								}
								// matchtype 1 marks these crossover matches as qualifying finals.
								insertWaitPoints[4] = "1";
								insertWaitPoints[5] = sep.ToString();
								// Both crossover ties go into cr + 1, so they form one finals
								// round.
								insertWaitPoints[6] = (cr + 1).ToString();
								insertWaitPoints[7] = "0";
								insertWaitPoints[8] = "0";
								insertWaitPoints[9] = "0";
								// fullsim is set from whichever pairing this pass wrote.
								if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
									insertWaitPoints[10] = "1";
								} else {
									insertWaitPoints[10] = "0";
								}
								insertWaitPoints[11] = "0";
								insertWaitPoints[12] = "0";
								insertWaitPoints[13] = "0";
								insertWaitPoints[14] = "0";
								insertWaitPoints[15] = "0";
								insertWaitPoints[16] = "0";
								insertWaitPoints[17] = "0";
								insertWaitPoints[18] = "0";
								insertWaitPoints[19] = "0";
								insertWaitPoints[20] = "0";
								insertWaitPoints[21] = "0";
								insertWaitPoints[22] = "0";
								insertWaitPoints[23] = "0";
								insertWaitPoints[24] = "0";
								insertWaitPoints[25] = "0";
								insertWaitPoints[26] = "0";
								insertWaitPoints[27] = "0";
								insertWaitPoints[28] = "0";
								insertWaitPoints[29] = "0";
								insertWaitPoints[30] = "0";
								insertWaitPoints[31] = "0";
								insertWaitPoints[32] = "0";
								insertWaitPoints[33] = "0";
								insertWaitPoints[34] = "0";
								insertWaitPoints[35] = "0";
								insertWaitPoints[36] = "0";
								insertWaitPoints[37] = "0";
								insertWaitPoints[38] = "0";
								insertWaitPoints[39] = "0";
								insertWaitPoints[40] = "0";
								insertWaitPoints[41] = "0";
								insertWaitPoints[42] = "0";
								insertWaitPoints[43] = "0";
								insertWaitPoints[44] = "0";
								insertWaitPoints[45] = "0";
								insertWaitPoints[46] = "0";
								insertWaitPoints[47] = "0";
								insertWaitPoints[48] = "0";
								insertWaitPoints[49] = "0";
								insertWaitPoints[50] = "0";
								insertWaitPoints[51] = "0";
								insertWaitPoints[52] = "0";
								insertWaitPoints[53] = "0";
								insertWaitPoints[54] = "0";
								insertWaitPoints[55] = "0";
								insertWaitPoints[56] = "0";
								insertWaitPoints[57] = "0";
								insertWaitPoints[58] = "0";
								insertWaitPoints[59] = "0";
								insertWaitPoints[60] = "0";
								insertWaitPoints[61] = "0";
								insertWaitPoints[62] = "0";
								insertWaitPoints[63] = "0";
								insertWaitPoints[64] = "0";
								insertWaitPoints[65] = "0";
								insertWaitPoints[66] = "0";
								insertWaitPoints[67] = "0";
								insertWaitPoints[68] = "0";
								insertWaitPoints[69] = "0";
								insertWaitPoints[70] = "0";
								insertWaitPoints[71] = "0";
								insertWaitPoints[72] = "0";
								insertWaitPoints[73] = "0";
								insertWaitPoints[74] = "0";
								insertWaitPoints[75] = "0";
								insertWaitPoints[76] = "0";
								insertWaitPoints[77] = "0";
								insertWaitPoints[78] = "0";
								insertWaitPoints[79] = "0";
								insertWaitPoints[80] = "0";
								insertWaitPoints[81] = "0";
								insertWaitPoints[82] = "0";
								insertWaitPoints[83] = "0";
								insertWaitPoints[84] = "0";
								insertWaitPoints[85] = "0";
								insertWaitPoints[86] = "0";
								insertWaitPoints[87] = "0";
								insertWaitPoints[88] = "0";
								insertWaitPoints[89] = "0";
								insertWaitPoints[90] = "0";
								insertWaitPoints[91] = "0";
								insertWaitPoints[92] = "0";
								insertWaitPoints[93] = "0";
								insertWaitPoints[94] = "0";
								insertWaitPoints[95] = "0";
								insertWaitPoints[96] = "0";
								insertWaitPoints[97] = "0";
								insertWaitPoints[98] = "0";
								insertWaitPoints[99] = "0";
								insertWaitPoints[100] = "0";
								insertWaitPoints[101] = "0";
								insertWaitPoints[102] = "0";
								insertWaitPoints[103] = "0";
								insertWaitPoints[104] = "0";
								insertWaitPoints[105] = "0";
								insertWaitPoints[106] = "0";
								insertWaitPoints[107] = "0";
								insertWaitPoints[108] = "0";
								insertWaitPoints[109] = "0";
								insertWaitPoints[110] = "0";
								insertWaitPoints[111] = "0";
								insertWaitPoints[112] = "0";
								insertWaitPoints[113] = "0";
								insertWaitPoints[114] = "0";
								insertWaitPoints[115] = "0";
								insertWaitPoints[116] = "0";
								insertWaitPoints[117] = "0";
								insertWaitPoints[118] = "0";
								insertWaitPoints[119] = "0";
								insertWaitPoints[120] = "0";
								insertWaitPoints[121] = "0";
								insertWaitPoints[122] = "0";
								insertWaitPoints[123] = "0";
								insertWaitPoints[124] = "0";
								insertWaitPoints[125] = "0";
								insertWaitPoints[126] = "0";
								insertWaitPoints[127] = "0";
								insertWaitPoints[128] = "0";
								insertWaitPoints[129] = "0";
								insertWaitPoints[130] = "0";
								insertWaitPoints[131] = "0";
								insertWaitPoints[132] = "0";
								insertWaitPoints[133] = "0";
								insertWaitPoints[134] = "0";
								insertWaitPoints[135] = "0";
								insertWaitPoints[136] = "0";
								insertWaitPoints[137] = "0";
								insertWaitPoints[138] = "0";
								insertWaitPoints[139] = "0";
								insertWaitPoints[140] = "0";
								insertWaitPoints[141] = "10000";
								insertWaitPoints[142] = "20000";
								insertWaitPoints[143] = "0";
								insertWaitPoints[144] = (halflength).ToString();
								// Both crossover rows are written without a yield between them.
								ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
							}
							// One frame passes after the crossover round has been written.
							yield return null;
						}
						
						// division winners host the winners of the preliminary finals
						if (numberOfPlayoffRounds == 1) {
							// One frame passes before the crossover results are read.
							yield return null;
							// Reads the two crossover matches from the latest finals round.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 1 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC LIMIT 2;";
							// Only two matchtype 1 rows exist in this format, so LIMIT 2 takes
							// both. Their order does not matter because of the ladder sort below.
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							// Sized for the two crossover winners.
							int[] winners = new int[2];
							// When no crossover rows are found, no semis are written, and the next
							// call retries this branch.
							if (massQ.Count > 0) {
								// winnerIter tracks the next free slot in the two-entry array.
								int winnerIter = 0;
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									// The same draw rule applies: home by default, away on a draw
									// only when winnerifdrawid names the away team.
									int winnerID = thishometeamID;
									
									// Example: 27-14 keeps the home team, the side that placed
									// second in its division.
									if (thishometeamScore > thisawayteamScore) {
										winnerID = thishometeamID;
									}
									if (thisawayteamScore > thishometeamScore) {
										// Example: 9-16 sends the away team, a third-placed side,
										// through.
										winnerID = thisawayteamID;
									}
									if (thishometeamScore == thisawayteamScore) {
										if (winnerifdrawid == thisawayteamID) {
											winnerID = thisawayteamID;
										} else {
											winnerID = thishometeamID;
										}
									}
									// The array fills in query order, and the ladder sort below
									// reorders the pair.
									winners[winnerIter] = winnerID;
									winnerIter++;
								}
								
								// switch the winners ids over to the team ids of the teams that placed them in in the rbns
								qry = "SELECT teamid FROM  teams WHERE teamid = " + 
									winners[0] + " OR teamid = " +
									winners[1] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								// After this sort winners[0] is the better-placed qualifier and
								// winners[1] the lower one.
								massQ = new ArrayList();
								// The two crossover winners come back in ladder order.
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										// Entry i takes ladder row i.
										winners[i] = System.Convert.ToInt32(line[0].ToString());
									}
								}
								
								// Both ids are set from the two division ladders below.
								int leagueFinalsHighTeamID = 0;
								// Both start at 0 and are set from the ladder reads below.
								int leagueFinalsLowTeamID = 0;
								
								// The division 1 leader is taken as High and the division 2 leader
								// as Low. The ladder sort further down swaps them when division
								// 2's leader is placed higher.
								qry = "SELECT teamid FROM teams WHERE " +
									" leagueID = " + 
									currentCompID.ToString() + " AND divisionID = 1 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								massQ = new ArrayList();
								// The whole division 1 ladder is read, and the loop keeps only row
								// 0.
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										int thisteamID = System.Convert.ToInt32(line[0].ToString());
										if (i == 0) {
											// Only the first row sets the High holder; later rows
											// pass through the loop without effect.
											leagueFinalsHighTeamID = thisteamID;
										}
									}
								}
								
								// Only row 0, the division 2 leader, is kept from this ladder.
								qry = "SELECT teamid FROM teams WHERE " +
									" leagueID = " + 
									currentCompID.ToString() + " AND divisionID = 2 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								massQ = new ArrayList();
								// The division 2 ladder is read the same way.
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										int thisteamID = System.Convert.ToInt32(line[0].ToString());
										if (i == 0) {
											// Row 0 of division 2 sets the Low holder before the
											// two leaders are compared.
											leagueFinalsLowTeamID = thisteamID;
										}
									}
								}
								
								// switch leagueHigh and Low IDs again
								qry = "SELECT teamid FROM  teams WHERE teamid = " + 
									leagueFinalsHighTeamID + " OR teamid = " +
									leagueFinalsLowTeamID + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								// After this sort High is the better-placed division leader and
								// Low the other.
								massQ = new ArrayList();
								// The two leaders are compared on the same ladder keys as every
								// other sort in this coroutine.
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										if (i == 0) {
											// Ladder row 0 becomes High.
											leagueFinalsHighTeamID = System.Convert.ToInt32(line[0].ToString());
										}
										if (i == 1) {
											// Ladder row 1 becomes Low.
											leagueFinalsLowTeamID = System.Convert.ToInt32(line[0].ToString());
										}
									}									
								}
								
								// The better division leader hosts the lower-placed qualifier, and
								// the other leader hosts the better qualifier. Example: leaders
								// 1st and 2nd on the ladder with qualifiers 3rd and 6th give 1st v
								// 6th and 2nd v 3rd.
								for (int i = 0; i < 2; i++) {		
									insertWaitPoints[0] = "NULL";
									insertWaitPoints[1] = currentCompID.ToString();
									if (i == 0) {
										// Pass 0 puts the better leader at home against the weaker
										// crossover winner.
										insertWaitPoints[2] = leagueFinalsHighTeamID.ToString();
										insertWaitPoints[3] = winners[1].ToString();
									}
									if (i == 1) {
										// Pass 1 puts the other leader at home against the
										// stronger crossover winner.
										insertWaitPoints[2] = leagueFinalsLowTeamID.ToString();
										insertWaitPoints[3] = winners[0].ToString();
									}
									// matchtype 2 marks these as semi finals.
									insertWaitPoints[4] = "2";
									insertWaitPoints[5] = sep.ToString();
									// The semis go into cr + 1 and form the second finals round.
									insertWaitPoints[6] = (cr + 1).ToString();
									insertWaitPoints[7] = "0";
									insertWaitPoints[8] = "0";
									insertWaitPoints[9] = "0";
									if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
										insertWaitPoints[10] = "1";
									} else {
										insertWaitPoints[10] = "0";
									}
									insertWaitPoints[11] = "0";
									insertWaitPoints[12] = "0";
									insertWaitPoints[13] = "0";
									insertWaitPoints[14] = "0";
									insertWaitPoints[15] = "0";
									insertWaitPoints[16] = "0";
									insertWaitPoints[17] = "0";
									insertWaitPoints[18] = "0";
									insertWaitPoints[19] = "0";
									insertWaitPoints[20] = "0";
									insertWaitPoints[21] = "0";
									insertWaitPoints[22] = "0";
									insertWaitPoints[23] = "0";
									insertWaitPoints[24] = "0";
									insertWaitPoints[25] = "0";
									insertWaitPoints[26] = "0";
									insertWaitPoints[27] = "0";
									insertWaitPoints[28] = "0";
									insertWaitPoints[29] = "0";
									insertWaitPoints[30] = "0";
									insertWaitPoints[31] = "0";
									insertWaitPoints[32] = "0";
									insertWaitPoints[33] = "0";
									insertWaitPoints[34] = "0";
									insertWaitPoints[35] = "0";
									insertWaitPoints[36] = "0";
									insertWaitPoints[37] = "0";
									insertWaitPoints[38] = "0";
									insertWaitPoints[39] = "0";
									insertWaitPoints[40] = "0";
									insertWaitPoints[41] = "0";
									insertWaitPoints[42] = "0";
									insertWaitPoints[43] = "0";
									insertWaitPoints[44] = "0";
									insertWaitPoints[45] = "0";
									insertWaitPoints[46] = "0";
									insertWaitPoints[47] = "0";
									insertWaitPoints[48] = "0";
									insertWaitPoints[49] = "0";
									insertWaitPoints[50] = "0";
									insertWaitPoints[51] = "0";
									insertWaitPoints[52] = "0";
									insertWaitPoints[53] = "0";
									insertWaitPoints[54] = "0";
									insertWaitPoints[55] = "0";
									insertWaitPoints[56] = "0";
									insertWaitPoints[57] = "0";
									insertWaitPoints[58] = "0";
									insertWaitPoints[59] = "0";
									insertWaitPoints[60] = "0";
									insertWaitPoints[61] = "0";
									insertWaitPoints[62] = "0";
									insertWaitPoints[63] = "0";
									insertWaitPoints[64] = "0";
									insertWaitPoints[65] = "0";
									insertWaitPoints[66] = "0";
									insertWaitPoints[67] = "0";
									insertWaitPoints[68] = "0";
									insertWaitPoints[69] = "0";
									insertWaitPoints[70] = "0";
									insertWaitPoints[71] = "0";
									insertWaitPoints[72] = "0";
									insertWaitPoints[73] = "0";
									insertWaitPoints[74] = "0";
									insertWaitPoints[75] = "0";
									insertWaitPoints[76] = "0";
									insertWaitPoints[77] = "0";
									insertWaitPoints[78] = "0";
									insertWaitPoints[79] = "0";
									insertWaitPoints[80] = "0";
									insertWaitPoints[81] = "0";
									insertWaitPoints[82] = "0";
									insertWaitPoints[83] = "0";
									insertWaitPoints[84] = "0";
									insertWaitPoints[85] = "0";
									insertWaitPoints[86] = "0";
									insertWaitPoints[87] = "0";
									insertWaitPoints[88] = "0";
									insertWaitPoints[89] = "0";
									insertWaitPoints[90] = "0";
									insertWaitPoints[91] = "0";
									insertWaitPoints[92] = "0";
									insertWaitPoints[93] = "0";
									insertWaitPoints[94] = "0";
									insertWaitPoints[95] = "0";
									insertWaitPoints[96] = "0";
									insertWaitPoints[97] = "0";
									insertWaitPoints[98] = "0";
									insertWaitPoints[99] = "0";
									insertWaitPoints[100] = "0";
									insertWaitPoints[101] = "0";
									insertWaitPoints[102] = "0";
									insertWaitPoints[103] = "0";
									insertWaitPoints[104] = "0";
									insertWaitPoints[105] = "0";
									insertWaitPoints[106] = "0";
									insertWaitPoints[107] = "0";
									insertWaitPoints[108] = "0";
									insertWaitPoints[109] = "0";
									insertWaitPoints[110] = "0";
									insertWaitPoints[111] = "0";
									insertWaitPoints[112] = "0";
									insertWaitPoints[113] = "0";
									insertWaitPoints[114] = "0";
									insertWaitPoints[115] = "0";
									insertWaitPoints[116] = "0";
									insertWaitPoints[117] = "0";
									insertWaitPoints[118] = "0";
									insertWaitPoints[119] = "0";
									insertWaitPoints[120] = "0";
									insertWaitPoints[121] = "0";
									insertWaitPoints[122] = "0";
									insertWaitPoints[123] = "0";
									insertWaitPoints[124] = "0";
									insertWaitPoints[125] = "0";
									insertWaitPoints[126] = "0";
									insertWaitPoints[127] = "0";
									insertWaitPoints[128] = "0";
									insertWaitPoints[129] = "0";
									insertWaitPoints[130] = "0";
									insertWaitPoints[131] = "0";
									insertWaitPoints[132] = "0";
									insertWaitPoints[133] = "0";
									insertWaitPoints[134] = "0";
									insertWaitPoints[135] = "0";
									insertWaitPoints[136] = "0";
									insertWaitPoints[137] = "0";
									insertWaitPoints[138] = "0";
									insertWaitPoints[139] = "0";
									insertWaitPoints[140] = "0";
									insertWaitPoints[141] = "10000";
									insertWaitPoints[142] = "20000";
									insertWaitPoints[143] = "0";
									insertWaitPoints[144] = (halflength).ToString();
									// Both semi rows are written in one frame; the yield comes
									// after the loop.
									ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
								}
							}
							// One frame passes after the semis have been written.
							yield return null;
						}
						
						// grand final between the winners of the semi finals
						if (numberOfPlayoffRounds == 2) {
							// Reads the two semi finals of the latest finals round, matchtype 2
							// only.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 2 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC LIMIT 2;";
							// The two semi rows are read for the grand final, in either order.
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							int[] loserteams = new int[2];
							// When no semi rows are found, nothing is written, and the next call
							// retries this branch.
							if (massQ.Count > 0) {
								int loserIter = 0;
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									// Home is the default winner. It changes only on a higher away
									// score, or on a draw where winnerifdrawid names the away
									// team.
									int winnerID = thishometeamID;
									
									if (thishometeamScore > thisawayteamScore) {
										winnerID = thishometeamID;
									}
									if (thisawayteamScore > thishometeamScore) {
										winnerID = thisawayteamID;
									}
									if (thishometeamScore == thisawayteamScore) {
										if (winnerifdrawid == thisawayteamID) {
											winnerID = thisawayteamID;
										} else {
											winnerID = thishometeamID;
										}
									}
									loserteams[loserIter] = winnerID;
									loserIter++;
								}
								
								// switch the winners ids over to the team ids of the teams that placed them in in the rbns
								qry = "SELECT teamid FROM  teams WHERE teamid = " + 
									loserteams[0] + " OR teamid = " +
									loserteams[1] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								// The better-placed finalist goes to index 0 and hosts the grand
								// final.
								massQ = new ArrayList();
								// The two semi winners come back in ladder order.
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										// Entry i takes ladder row i, and index 0 hosts.
										loserteams[i] = System.Convert.ToInt32(line[0].ToString());
									}
								}
								
								// The grand final row is written in the same frame as the reads
								// above, since no yield sits between them in this format.
								insertWaitPoints[0] = "NULL";
								insertWaitPoints[1] = currentCompID.ToString();
								// Example: semi winners 8 and 5, with 5 placed higher, give 5 v 8.
								insertWaitPoints[2] = loserteams[0].ToString();
								insertWaitPoints[3] = loserteams[1].ToString();
								// matchtype 3 makes this row the grand final.
								insertWaitPoints[4] = "3";
								insertWaitPoints[5] = sep.ToString();
								// The grand final goes into cr + 1 as the third distinct finals
								// round.
								insertWaitPoints[6] = (cr + 1).ToString();
								insertWaitPoints[7] = "0";
								insertWaitPoints[8] = "0";
								insertWaitPoints[9] = "0";
								if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
									insertWaitPoints[10] = "1";
								} else {
									insertWaitPoints[10] = "0";
								}
								insertWaitPoints[11] = "0";
								insertWaitPoints[12] = "0";
								insertWaitPoints[13] = "0";
								insertWaitPoints[14] = "0";
								insertWaitPoints[15] = "0";
								insertWaitPoints[16] = "0";
								insertWaitPoints[17] = "0";
								insertWaitPoints[18] = "0";
								insertWaitPoints[19] = "0";
								insertWaitPoints[20] = "0";
								insertWaitPoints[21] = "0";
								insertWaitPoints[22] = "0";
								insertWaitPoints[23] = "0";
								insertWaitPoints[24] = "0";
								insertWaitPoints[25] = "0";
								insertWaitPoints[26] = "0";
								insertWaitPoints[27] = "0";
								insertWaitPoints[28] = "0";
								insertWaitPoints[29] = "0";
								insertWaitPoints[30] = "0";
								insertWaitPoints[31] = "0";
								insertWaitPoints[32] = "0";
								insertWaitPoints[33] = "0";
								insertWaitPoints[34] = "0";
								insertWaitPoints[35] = "0";
								insertWaitPoints[36] = "0";
								insertWaitPoints[37] = "0";
								insertWaitPoints[38] = "0";
								insertWaitPoints[39] = "0";
								insertWaitPoints[40] = "0";
								insertWaitPoints[41] = "0";
								insertWaitPoints[42] = "0";
								insertWaitPoints[43] = "0";
								insertWaitPoints[44] = "0";
								insertWaitPoints[45] = "0";
								insertWaitPoints[46] = "0";
								insertWaitPoints[47] = "0";
								insertWaitPoints[48] = "0";
								insertWaitPoints[49] = "0";
								insertWaitPoints[50] = "0";
								insertWaitPoints[51] = "0";
								insertWaitPoints[52] = "0";
								insertWaitPoints[53] = "0";
								insertWaitPoints[54] = "0";
								insertWaitPoints[55] = "0";
								insertWaitPoints[56] = "0";
								insertWaitPoints[57] = "0";
								insertWaitPoints[58] = "0";
								insertWaitPoints[59] = "0";
								insertWaitPoints[60] = "0";
								insertWaitPoints[61] = "0";
								insertWaitPoints[62] = "0";
								insertWaitPoints[63] = "0";
								insertWaitPoints[64] = "0";
								insertWaitPoints[65] = "0";
								insertWaitPoints[66] = "0";
								insertWaitPoints[67] = "0";
								insertWaitPoints[68] = "0";
								insertWaitPoints[69] = "0";
								insertWaitPoints[70] = "0";
								insertWaitPoints[71] = "0";
								insertWaitPoints[72] = "0";
								insertWaitPoints[73] = "0";
								insertWaitPoints[74] = "0";
								insertWaitPoints[75] = "0";
								insertWaitPoints[76] = "0";
								insertWaitPoints[77] = "0";
								insertWaitPoints[78] = "0";
								insertWaitPoints[79] = "0";
								insertWaitPoints[80] = "0";
								insertWaitPoints[81] = "0";
								insertWaitPoints[82] = "0";
								insertWaitPoints[83] = "0";
								insertWaitPoints[84] = "0";
								insertWaitPoints[85] = "0";
								insertWaitPoints[86] = "0";
								insertWaitPoints[87] = "0";
								insertWaitPoints[88] = "0";
								insertWaitPoints[89] = "0";
								insertWaitPoints[90] = "0";
								insertWaitPoints[91] = "0";
								insertWaitPoints[92] = "0";
								insertWaitPoints[93] = "0";
								insertWaitPoints[94] = "0";
								insertWaitPoints[95] = "0";
								insertWaitPoints[96] = "0";
								insertWaitPoints[97] = "0";
								insertWaitPoints[98] = "0";
								insertWaitPoints[99] = "0";
								insertWaitPoints[100] = "0";
								insertWaitPoints[101] = "0";
								insertWaitPoints[102] = "0";
								insertWaitPoints[103] = "0";
								insertWaitPoints[104] = "0";
								insertWaitPoints[105] = "0";
								insertWaitPoints[106] = "0";
								insertWaitPoints[107] = "0";
								insertWaitPoints[108] = "0";
								insertWaitPoints[109] = "0";
								insertWaitPoints[110] = "0";
								insertWaitPoints[111] = "0";
								insertWaitPoints[112] = "0";
								insertWaitPoints[113] = "0";
								insertWaitPoints[114] = "0";
								insertWaitPoints[115] = "0";
								insertWaitPoints[116] = "0";
								insertWaitPoints[117] = "0";
								insertWaitPoints[118] = "0";
								insertWaitPoints[119] = "0";
								insertWaitPoints[120] = "0";
								insertWaitPoints[121] = "0";
								insertWaitPoints[122] = "0";
								insertWaitPoints[123] = "0";
								insertWaitPoints[124] = "0";
								insertWaitPoints[125] = "0";
								insertWaitPoints[126] = "0";
								insertWaitPoints[127] = "0";
								insertWaitPoints[128] = "0";
								insertWaitPoints[129] = "0";
								insertWaitPoints[130] = "0";
								insertWaitPoints[131] = "0";
								insertWaitPoints[132] = "0";
								insertWaitPoints[133] = "0";
								insertWaitPoints[134] = "0";
								insertWaitPoints[135] = "0";
								insertWaitPoints[136] = "0";
								insertWaitPoints[137] = "0";
								insertWaitPoints[138] = "0";
								insertWaitPoints[139] = "0";
								insertWaitPoints[140] = "0";
								insertWaitPoints[141] = "10000";
								insertWaitPoints[142] = "20000";
								insertWaitPoints[143] = "0";
								insertWaitPoints[144] = (halflength).ToString();
								// No frame break follows this insert. The next one comes at the
								// next competition or at the end.
								ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
							}
						}
					}
				}
				
				// Format 6: the same eight qualifiers as format 9, with a different bracket.
				if (compstructure == 6) {
					// Format 6 uses the same guard: no new stage while any fixture sits beyond
					// round cr.
					qry = "SELECT matchID FROM matchschedule WHERE roundnum > " +
						cr.ToString() + " AND seasonnum = " +
						sep.ToString() + " AND leagueID = " +
						currentCompID.ToString() + ";";
					ArrayList matchList = new ArrayList();
					matchList = ui.db.BasicQueryReturnArrayList(qry);
					if (matchList.Count == 0) {
						qry = "SELECT distinct roundnum FROM matchschedule WHERE matchtype != 0 AND leagueID = " +
							currentCompID.ToString() + " AND seasonnum = " +
							sep.ToString() + " ORDER BY roundnum;";
						matchList = ui.db.BasicQueryReturnArrayList(qry);
						// A count of 0 builds the qualifying finals, 1 the semis and 2 the grand
						// final.
						int numberOfPlayoffRounds = matchList.Count;
						
						ArrayList massQ = new ArrayList();
						// One frame passes before the stage branches run.
						yield return null;
						
						if (numberOfPlayoffRounds == 0) {
							// four preliminary finals between the top two of each division
							int[] finalsteamids = new int[ 8 ];
											
							// Winners come from conference 1 divisions 1 to 4 with LIMIT 1, and
							// runners-up from the same divisions with LIMIT 2 further down.
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 1 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// The conference 1, division 1 leader goes to index 0.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[0] = System.Convert.ToInt32(line[0].ToString());
							}					
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 2 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// The division 2 leader goes to index 1.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[1] = System.Convert.ToInt32(line[0].ToString());
							}
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 3 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// The division 3 leader goes to index 2.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[2] = System.Convert.ToInt32(line[0].ToString());
							}
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 4 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// The division 4 leader goes to index 3.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[3] = System.Convert.ToInt32(line[0].ToString());
							}
							
							// LIMIT 2 with row index 1 picks the division's runner-up.
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 1 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 2;";
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							// Only Count > 0 is tested before row 1 is read, so each division is
							// expected to hold at least two conference 1 teams.
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[1];
								finalsteamids[4] = System.Convert.ToInt32(line[0].ToString());
							}
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 2 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 2;";
							massQ = new ArrayList();
							// The division 2 runner-up goes to index 5.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[1];
								finalsteamids[5] = System.Convert.ToInt32(line[0].ToString());
							}
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 3 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 2;";
							massQ = new ArrayList();
							// The division 3 runner-up goes to index 6.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[1];
								finalsteamids[6] = System.Convert.ToInt32(line[0].ToString());
							}
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 4 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 2;";
							massQ = new ArrayList();
							// The division 4 runner-up goes to index 7.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[1];
								finalsteamids[7] = System.Convert.ToInt32(line[0].ToString());
							}
							// One frame passes between the qualifier reads and the inserts.
							yield return null;
							
							// Same eight qualifiers as format 9, paired differently: div 1 winner
							// v div 2 runner-up, div 4 winner v div 3 runner-up, div 2 winner v
							// div 1 runner-up, div 3 winner v div 4 runner-up. With the semis
							// pairing by matchID, semi 1 is the div 1/div 2 tie against the div
							// 4/div 3 tie, and semi 2 is div 2/div 1 against div 3/div 4.
							for (int i = 0; i < 4; i++) {		
								insertWaitPoints[0] = "NULL";
								insertWaitPoints[1] = currentCompID.ToString();
								if (i == 0) {
									// Example with finalsteamids {10, 20, 30, 40, 11, 21, 31, 41}:
									// pass 0 is 10 v 21.
									insertWaitPoints[2] = finalsteamids[0].ToString();
									insertWaitPoints[3] = finalsteamids[5].ToString();
								}
								if (i == 1) {
									// In the same example, pass 1 is 40 v 31.
									insertWaitPoints[2] = finalsteamids[3].ToString();
									insertWaitPoints[3] = finalsteamids[6].ToString();
								}
								if (i == 2) {
									// Pass 2 is 20 v 11.
									insertWaitPoints[2] = finalsteamids[1].ToString();
									insertWaitPoints[3] = finalsteamids[4].ToString();
								}
								if (i == 3) {
									// Pass 3 is 30 v 41. Format 9 uses the same eight ids but
									// inserts the 30 v 41 tie first.
									insertWaitPoints[2] = finalsteamids[2].ToString();
									insertWaitPoints[3] = finalsteamids[7].ToString();
								}
								// matchtype 1 marks these as qualifying finals.
								insertWaitPoints[4] = "1";
								insertWaitPoints[5] = sep.ToString();
								// All four ties share cr + 1.
								insertWaitPoints[6] = (cr + 1).ToString();
								insertWaitPoints[7] = "0";
								insertWaitPoints[8] = "0";
								insertWaitPoints[9] = "0";

								// fullsim is set from the pairing written on this pass.
								if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
									insertWaitPoints[10] = "1";
								} else {
									insertWaitPoints[10] = "0";
								}

								insertWaitPoints[11] = "0";
								insertWaitPoints[12] = "0";
								insertWaitPoints[13] = "0";
								insertWaitPoints[14] = "0";
								insertWaitPoints[15] = "0";
								insertWaitPoints[16] = "0";
								insertWaitPoints[17] = "0";
								insertWaitPoints[18] = "0";
								insertWaitPoints[19] = "0";
								insertWaitPoints[20] = "0";
								insertWaitPoints[21] = "0";
								insertWaitPoints[22] = "0";
								insertWaitPoints[23] = "0";
								insertWaitPoints[24] = "0";
								insertWaitPoints[25] = "0";
								insertWaitPoints[26] = "0";
								insertWaitPoints[27] = "0";
								insertWaitPoints[28] = "0";
								insertWaitPoints[29] = "0";
								insertWaitPoints[30] = "0";
								insertWaitPoints[31] = "0";
								insertWaitPoints[32] = "0";
								insertWaitPoints[33] = "0";
								insertWaitPoints[34] = "0";
								insertWaitPoints[35] = "0";
								insertWaitPoints[36] = "0";
								insertWaitPoints[37] = "0";
								insertWaitPoints[38] = "0";
								insertWaitPoints[39] = "0";
								insertWaitPoints[40] = "0";
								insertWaitPoints[41] = "0";
								insertWaitPoints[42] = "0";
								insertWaitPoints[43] = "0";
								insertWaitPoints[44] = "0";
								insertWaitPoints[45] = "0";
								insertWaitPoints[46] = "0";
								insertWaitPoints[47] = "0";
								insertWaitPoints[48] = "0";
								insertWaitPoints[49] = "0";
								insertWaitPoints[50] = "0";
								insertWaitPoints[51] = "0";
								insertWaitPoints[52] = "0";
								insertWaitPoints[53] = "0";
								insertWaitPoints[54] = "0";
								insertWaitPoints[55] = "0";
								insertWaitPoints[56] = "0";
								insertWaitPoints[57] = "0";
								insertWaitPoints[58] = "0";
								insertWaitPoints[59] = "0";
								insertWaitPoints[60] = "0";
								insertWaitPoints[61] = "0";
								insertWaitPoints[62] = "0";
								insertWaitPoints[63] = "0";
								insertWaitPoints[64] = "0";
								insertWaitPoints[65] = "0";
								insertWaitPoints[66] = "0";
								insertWaitPoints[67] = "0";
								insertWaitPoints[68] = "0";
								insertWaitPoints[69] = "0";
								insertWaitPoints[70] = "0";
								insertWaitPoints[71] = "0";
								insertWaitPoints[72] = "0";
								insertWaitPoints[73] = "0";
								insertWaitPoints[74] = "0";
								insertWaitPoints[75] = "0";
								insertWaitPoints[76] = "0";
								insertWaitPoints[77] = "0";
								insertWaitPoints[78] = "0";
								insertWaitPoints[79] = "0";
								insertWaitPoints[80] = "0";
								insertWaitPoints[81] = "0";
								insertWaitPoints[82] = "0";
								insertWaitPoints[83] = "0";
								insertWaitPoints[84] = "0";
								insertWaitPoints[85] = "0";
								insertWaitPoints[86] = "0";
								insertWaitPoints[87] = "0";
								insertWaitPoints[88] = "0";
								insertWaitPoints[89] = "0";
								insertWaitPoints[90] = "0";
								insertWaitPoints[91] = "0";
								insertWaitPoints[92] = "0";
								insertWaitPoints[93] = "0";
								insertWaitPoints[94] = "0";
								insertWaitPoints[95] = "0";
								insertWaitPoints[96] = "0";
								insertWaitPoints[97] = "0";
								insertWaitPoints[98] = "0";
								insertWaitPoints[99] = "0";
								insertWaitPoints[100] = "0";
								insertWaitPoints[101] = "0";
								insertWaitPoints[102] = "0";
								insertWaitPoints[103] = "0";
								insertWaitPoints[104] = "0";
								insertWaitPoints[105] = "0";
								insertWaitPoints[106] = "0";
								insertWaitPoints[107] = "0";
								insertWaitPoints[108] = "0";
								insertWaitPoints[109] = "0";
								insertWaitPoints[110] = "0";
								insertWaitPoints[111] = "0";
								insertWaitPoints[112] = "0";
								insertWaitPoints[113] = "0";
								insertWaitPoints[114] = "0";
								insertWaitPoints[115] = "0";
								insertWaitPoints[116] = "0";
								insertWaitPoints[117] = "0";
								insertWaitPoints[118] = "0";
								insertWaitPoints[119] = "0";
								insertWaitPoints[120] = "0";
								insertWaitPoints[121] = "0";
								insertWaitPoints[122] = "0";
								insertWaitPoints[123] = "0";
								insertWaitPoints[124] = "0";
								insertWaitPoints[125] = "0";
								insertWaitPoints[126] = "0";
								insertWaitPoints[127] = "0";
								insertWaitPoints[128] = "0";
								insertWaitPoints[129] = "0";
								insertWaitPoints[130] = "0";
								insertWaitPoints[131] = "0";
								insertWaitPoints[132] = "0";
								insertWaitPoints[133] = "0";
								insertWaitPoints[134] = "0";
								insertWaitPoints[135] = "0";
								insertWaitPoints[136] = "0";
								insertWaitPoints[137] = "0";
								insertWaitPoints[138] = "0";
								insertWaitPoints[139] = "0";
								insertWaitPoints[140] = "0";
								insertWaitPoints[141] = "10000";
								insertWaitPoints[142] = "20000";
								insertWaitPoints[143] = "0";
								insertWaitPoints[144] = (halflength).ToString();

								ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
								// One frame passes after each insert.
								yield return null;
							}
						}
						
						// two semi finals with the winners of the preliminary finals
						if (numberOfPlayoffRounds == 1) {
							// The matchID tie-break keeps the four winners in insert order, which
							// the semi pairing below depends on.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 1 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC,  matchID LIMIT 4;";
							// The four qualifying rows are read in matchID order.
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							// Sized for the four qualifying final winners.
							int[] winners = new int[4];
							// When no rows are found, no semis are written, and the next call
							// retries this branch.
							if (massQ.Count > 0) {
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									// Home is the default winner. It changes only on a higher away
									// score, or on a draw where winnerifdrawid names the away
									// team.
									int winnerID = thishometeamID;
									
									if (thishometeamScore > thisawayteamScore) {
										winnerID = thishometeamID;
									}
									if (thisawayteamScore > thishometeamScore) {
										winnerID = thisawayteamID;
									}
									if (thishometeamScore == thisawayteamScore) {
										if (winnerifdrawid == thisawayteamID) {
											winnerID = thisawayteamID;
										} else {
											winnerID = thishometeamID;
										}
									}
									// Example: winners in matchID order 10, 40, 20, 30.
									winners[i] = winnerID;
								}
								// One frame passes between reading the results and the inserts.
								yield return null;
								
								// Semi 1 takes the winners of the first and second qualifying
								// finals, and semi 2 the third and fourth. The first of each pair
								// is at home.
								for (int i = 0; i < 2; i++) {		
									insertWaitPoints[0] = "NULL";
									insertWaitPoints[1] = currentCompID.ToString();
									if (i == 0) {
										// Continuing the example, semi 1 is 10 v 40.
										insertWaitPoints[2] = winners[0].ToString();
										insertWaitPoints[3] = winners[1].ToString();
									}
									if (i == 1) {
										// Semi 2 is 20 v 30.
										insertWaitPoints[2] = winners[2].ToString();
										insertWaitPoints[3] = winners[3].ToString();
									}
									// matchtype 2 lets the grand final read find these semis.
									insertWaitPoints[4] = "2";
									insertWaitPoints[5] = sep.ToString();
									// cr + 1 makes the semis the second finals round.
									insertWaitPoints[6] = (cr + 1).ToString();
									insertWaitPoints[7] = "0";
									insertWaitPoints[8] = "0";
									insertWaitPoints[9] = "0";
									
									if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
										insertWaitPoints[10] = "1";
									} else {
										insertWaitPoints[10] = "0";
									}
									insertWaitPoints[11] = "0";
									insertWaitPoints[12] = "0";
									insertWaitPoints[13] = "0";
									insertWaitPoints[14] = "0";
									insertWaitPoints[15] = "0";
									insertWaitPoints[16] = "0";
									insertWaitPoints[17] = "0";
									insertWaitPoints[18] = "0";
									insertWaitPoints[19] = "0";
									insertWaitPoints[20] = "0";
									insertWaitPoints[21] = "0";
									insertWaitPoints[22] = "0";
									insertWaitPoints[23] = "0";
									insertWaitPoints[24] = "0";
									insertWaitPoints[25] = "0";
									insertWaitPoints[26] = "0";
									insertWaitPoints[27] = "0";
									insertWaitPoints[28] = "0";
									insertWaitPoints[29] = "0";
									insertWaitPoints[30] = "0";
									insertWaitPoints[31] = "0";
									insertWaitPoints[32] = "0";
									insertWaitPoints[33] = "0";
									insertWaitPoints[34] = "0";
									insertWaitPoints[35] = "0";
									insertWaitPoints[36] = "0";
									insertWaitPoints[37] = "0";
									insertWaitPoints[38] = "0";
									insertWaitPoints[39] = "0";
									insertWaitPoints[40] = "0";
									insertWaitPoints[41] = "0";
									insertWaitPoints[42] = "0";
									insertWaitPoints[43] = "0";
									insertWaitPoints[44] = "0";
									insertWaitPoints[45] = "0";
									insertWaitPoints[46] = "0";
									insertWaitPoints[47] = "0";
									insertWaitPoints[48] = "0";
									insertWaitPoints[49] = "0";
									insertWaitPoints[50] = "0";
									insertWaitPoints[51] = "0";
									insertWaitPoints[52] = "0";
									insertWaitPoints[53] = "0";
									insertWaitPoints[54] = "0";
									insertWaitPoints[55] = "0";
									insertWaitPoints[56] = "0";
									insertWaitPoints[57] = "0";
									insertWaitPoints[58] = "0";
									insertWaitPoints[59] = "0";
									insertWaitPoints[60] = "0";
									insertWaitPoints[61] = "0";
									insertWaitPoints[62] = "0";
									insertWaitPoints[63] = "0";
									insertWaitPoints[64] = "0";
									insertWaitPoints[65] = "0";
									insertWaitPoints[66] = "0";
									insertWaitPoints[67] = "0";
									insertWaitPoints[68] = "0";
									insertWaitPoints[69] = "0";
									insertWaitPoints[70] = "0";
									insertWaitPoints[71] = "0";
									insertWaitPoints[72] = "0";
									insertWaitPoints[73] = "0";
									insertWaitPoints[74] = "0";
									insertWaitPoints[75] = "0";
									insertWaitPoints[76] = "0";
									insertWaitPoints[77] = "0";
									insertWaitPoints[78] = "0";
									insertWaitPoints[79] = "0";
									insertWaitPoints[80] = "0";
									insertWaitPoints[81] = "0";
									insertWaitPoints[82] = "0";
									insertWaitPoints[83] = "0";
									insertWaitPoints[84] = "0";
									insertWaitPoints[85] = "0";
									insertWaitPoints[86] = "0";
									insertWaitPoints[87] = "0";
									insertWaitPoints[88] = "0";
									insertWaitPoints[89] = "0";
									insertWaitPoints[90] = "0";
									insertWaitPoints[91] = "0";
									insertWaitPoints[92] = "0";
									insertWaitPoints[93] = "0";
									insertWaitPoints[94] = "0";
									insertWaitPoints[95] = "0";
									insertWaitPoints[96] = "0";
									insertWaitPoints[97] = "0";
									insertWaitPoints[98] = "0";
									insertWaitPoints[99] = "0";
									insertWaitPoints[100] = "0";
									insertWaitPoints[101] = "0";
									insertWaitPoints[102] = "0";
									insertWaitPoints[103] = "0";
									insertWaitPoints[104] = "0";
									insertWaitPoints[105] = "0";
									insertWaitPoints[106] = "0";
									insertWaitPoints[107] = "0";
									insertWaitPoints[108] = "0";
									insertWaitPoints[109] = "0";
									insertWaitPoints[110] = "0";
									insertWaitPoints[111] = "0";
									insertWaitPoints[112] = "0";
									insertWaitPoints[113] = "0";
									insertWaitPoints[114] = "0";
									insertWaitPoints[115] = "0";
									insertWaitPoints[116] = "0";
									insertWaitPoints[117] = "0";
									insertWaitPoints[118] = "0";
									insertWaitPoints[119] = "0";
									insertWaitPoints[120] = "0";
									insertWaitPoints[121] = "0";
									insertWaitPoints[122] = "0";
									insertWaitPoints[123] = "0";
									insertWaitPoints[124] = "0";
									insertWaitPoints[125] = "0";
									insertWaitPoints[126] = "0";
									insertWaitPoints[127] = "0";
									insertWaitPoints[128] = "0";
									insertWaitPoints[129] = "0";
									insertWaitPoints[130] = "0";
									insertWaitPoints[131] = "0";
									insertWaitPoints[132] = "0";
									insertWaitPoints[133] = "0";
									insertWaitPoints[134] = "0";
									insertWaitPoints[135] = "0";
									insertWaitPoints[136] = "0";
									insertWaitPoints[137] = "0";
									insertWaitPoints[138] = "0";
									insertWaitPoints[139] = "0";
									insertWaitPoints[140] = "0";
									insertWaitPoints[141] = "10000";
									insertWaitPoints[142] = "20000";
									insertWaitPoints[143] = "0";
									insertWaitPoints[144] = (halflength).ToString();
									ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
									// One frame passes after each semi.
									yield return null;
								}
							}
						}
						
						// grand final between the winners of the semi finals
						if (numberOfPlayoffRounds == 2) {
							// Reads the two semi finals of the latest finals round, matchtype 2
							// only.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 2 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC LIMIT 2;";
							// The two matchtype 2 semis are read for the grand final.
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							int[] loserteams = new int[2];
							// When no rows are found, nothing is written, and the next call
							// retries this branch.
							if (massQ.Count > 0) {
								int loserIter = 0;
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									// Home is the default winner. It changes only on a higher away
									// score, or on a draw where winnerifdrawid names the away
									// team.
									int winnerID = thishometeamID;
									
									if (thishometeamScore > thisawayteamScore) {
										winnerID = thishometeamID;
									}
									if (thisawayteamScore > thishometeamScore) {
										winnerID = thisawayteamID;
									}
									if (thishometeamScore == thisawayteamScore) {
										if (winnerifdrawid == thisawayteamID) {
											winnerID = thisawayteamID;
										} else {
											winnerID = thishometeamID;
										}
									}
									loserteams[loserIter] = winnerID;
									loserIter++;
								}
								
								// switch the winners ids over to the team ids of the teams that placed them in in the rbns
								qry = "SELECT teamid FROM  teams WHERE teamid = " + 
									loserteams[0] + " OR teamid = " +
									loserteams[1] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								// The better-placed finalist goes to index 0 and hosts the grand
								// final.
								massQ = new ArrayList();
								// The two semi winners come back in ladder order.
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										loserteams[i] = System.Convert.ToInt32(line[0].ToString());
									}
								}
								// One frame passes before the grand final insert.
								yield return null;
								
								insertWaitPoints[0] = "NULL";
								insertWaitPoints[1] = currentCompID.ToString();
								// Index 0, the better-placed finalist, hosts.
								insertWaitPoints[2] = loserteams[0].ToString();
								insertWaitPoints[3] = loserteams[1].ToString();
								// matchtype 3 makes this row the grand final.
								insertWaitPoints[4] = "3";
								insertWaitPoints[5] = sep.ToString();
								// The grand final becomes the third distinct finals round.
								insertWaitPoints[6] = (cr + 1).ToString();
								insertWaitPoints[7] = "0";
								insertWaitPoints[8] = "0";
								insertWaitPoints[9] = "0";
								if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
									insertWaitPoints[10] = "1";
								} else {
									insertWaitPoints[10] = "0";
								}
								insertWaitPoints[11] = "0";
								insertWaitPoints[12] = "0";
								insertWaitPoints[13] = "0";
								insertWaitPoints[14] = "0";
								insertWaitPoints[15] = "0";
								insertWaitPoints[16] = "0";
								insertWaitPoints[17] = "0";
								insertWaitPoints[18] = "0";
								insertWaitPoints[19] = "0";
								insertWaitPoints[20] = "0";
								insertWaitPoints[21] = "0";
								insertWaitPoints[22] = "0";
								insertWaitPoints[23] = "0";
								insertWaitPoints[24] = "0";
								insertWaitPoints[25] = "0";
								insertWaitPoints[26] = "0";
								insertWaitPoints[27] = "0";
								insertWaitPoints[28] = "0";
								insertWaitPoints[29] = "0";
								insertWaitPoints[30] = "0";
								insertWaitPoints[31] = "0";
								insertWaitPoints[32] = "0";
								insertWaitPoints[33] = "0";
								insertWaitPoints[34] = "0";
								insertWaitPoints[35] = "0";
								insertWaitPoints[36] = "0";
								insertWaitPoints[37] = "0";
								insertWaitPoints[38] = "0";
								insertWaitPoints[39] = "0";
								insertWaitPoints[40] = "0";
								insertWaitPoints[41] = "0";
								insertWaitPoints[42] = "0";
								insertWaitPoints[43] = "0";
								insertWaitPoints[44] = "0";
								insertWaitPoints[45] = "0";
								insertWaitPoints[46] = "0";
								insertWaitPoints[47] = "0";
								insertWaitPoints[48] = "0";
								insertWaitPoints[49] = "0";
								insertWaitPoints[50] = "0";
								insertWaitPoints[51] = "0";
								insertWaitPoints[52] = "0";
								insertWaitPoints[53] = "0";
								insertWaitPoints[54] = "0";
								insertWaitPoints[55] = "0";
								insertWaitPoints[56] = "0";
								insertWaitPoints[57] = "0";
								insertWaitPoints[58] = "0";
								insertWaitPoints[59] = "0";
								insertWaitPoints[60] = "0";
								insertWaitPoints[61] = "0";
								insertWaitPoints[62] = "0";
								insertWaitPoints[63] = "0";
								insertWaitPoints[64] = "0";
								insertWaitPoints[65] = "0";
								insertWaitPoints[66] = "0";
								insertWaitPoints[67] = "0";
								insertWaitPoints[68] = "0";
								insertWaitPoints[69] = "0";
								insertWaitPoints[70] = "0";
								insertWaitPoints[71] = "0";
								insertWaitPoints[72] = "0";
								insertWaitPoints[73] = "0";
								insertWaitPoints[74] = "0";
								insertWaitPoints[75] = "0";
								insertWaitPoints[76] = "0";
								insertWaitPoints[77] = "0";
								insertWaitPoints[78] = "0";
								insertWaitPoints[79] = "0";
								insertWaitPoints[80] = "0";
								insertWaitPoints[81] = "0";
								insertWaitPoints[82] = "0";
								insertWaitPoints[83] = "0";
								insertWaitPoints[84] = "0";
								insertWaitPoints[85] = "0";
								insertWaitPoints[86] = "0";
								insertWaitPoints[87] = "0";
								insertWaitPoints[88] = "0";
								insertWaitPoints[89] = "0";
								insertWaitPoints[90] = "0";
								insertWaitPoints[91] = "0";
								insertWaitPoints[92] = "0";
								insertWaitPoints[93] = "0";
								insertWaitPoints[94] = "0";
								insertWaitPoints[95] = "0";
								insertWaitPoints[96] = "0";
								insertWaitPoints[97] = "0";
								insertWaitPoints[98] = "0";
								insertWaitPoints[99] = "0";
								insertWaitPoints[100] = "0";
								insertWaitPoints[101] = "0";
								insertWaitPoints[102] = "0";
								insertWaitPoints[103] = "0";
								insertWaitPoints[104] = "0";
								insertWaitPoints[105] = "0";
								insertWaitPoints[106] = "0";
								insertWaitPoints[107] = "0";
								insertWaitPoints[108] = "0";
								insertWaitPoints[109] = "0";
								insertWaitPoints[110] = "0";
								insertWaitPoints[111] = "0";
								insertWaitPoints[112] = "0";
								insertWaitPoints[113] = "0";
								insertWaitPoints[114] = "0";
								insertWaitPoints[115] = "0";
								insertWaitPoints[116] = "0";
								insertWaitPoints[117] = "0";
								insertWaitPoints[118] = "0";
								insertWaitPoints[119] = "0";
								insertWaitPoints[120] = "0";
								insertWaitPoints[121] = "0";
								insertWaitPoints[122] = "0";
								insertWaitPoints[123] = "0";
								insertWaitPoints[124] = "0";
								insertWaitPoints[125] = "0";
								insertWaitPoints[126] = "0";
								insertWaitPoints[127] = "0";
								insertWaitPoints[128] = "0";
								insertWaitPoints[129] = "0";
								insertWaitPoints[130] = "0";
								insertWaitPoints[131] = "0";
								insertWaitPoints[132] = "0";
								insertWaitPoints[133] = "0";
								insertWaitPoints[134] = "0";
								insertWaitPoints[135] = "0";
								insertWaitPoints[136] = "0";
								insertWaitPoints[137] = "0";
								insertWaitPoints[138] = "0";
								insertWaitPoints[139] = "0";
								insertWaitPoints[140] = "0";
								insertWaitPoints[141] = "10000";
								insertWaitPoints[142] = "20000";
								insertWaitPoints[143] = "0";
								insertWaitPoints[144] = (halflength).ToString();
								// No yield follows this insert.
								ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
							}
						}
					}
				}
				
				// Formats 4 and 5 share this bracket: 3rd to 6th play qualifying finals, the top
				// two then host the winners, and a grand final follows.
				if (compstructure == 4 || compstructure == 5) {
					// Formats 4 and 5 use the same guard: no new stage while any fixture sits
					// beyond round cr.
					qry = "SELECT matchID FROM matchschedule WHERE roundnum > " +
						cr.ToString() + " AND seasonnum = " +
						sep.ToString() + " AND leagueID = " +
						currentCompID.ToString() + ";";
					ArrayList matchList = new ArrayList();
					// matchList is reused for the round count, the team reads and the match reads
					// below.
					matchList = ui.db.BasicQueryReturnArrayList(qry);
					if (matchList.Count == 0) {
						qry = "SELECT distinct roundnum FROM matchschedule WHERE matchtype != 0 AND leagueID = " +
							currentCompID.ToString() + " AND seasonnum = " +
							sep.ToString() + " ORDER BY roundnum;";
						matchList = ui.db.BasicQueryReturnArrayList(qry);
						// The round count is taken before matchList is reused for the team and
						// match queries below, so overwriting matchList does not change which
						// stage runs.
						int numberOfPlayoffRounds = matchList.Count;
						
						// In this format the yield comes inside the stage, before the ladder is
						// read.
						if (numberOfPlayoffRounds == 0) {
							// One frame passes before the ladder read.
							yield return null;
							// third to sixth on the ladder play off
							int thirdteam = 1;
							// Each holder is replaced only when the loop below reaches its ladder
							// row.
							int fourthteam = 2;
							int fifthteam = 3;
							int sixthteam = 4;
							// This is the overall ladder with no division or conference filter.
							// Rows 2 to 5 are 3rd to 6th, and the top two wait for the next stage.
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + 
								" ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
							// The full overall ladder is read.
							matchList = new ArrayList();
							matchList = ui.db.BasicQueryReturnArrayList(qry);
							if (matchList.Count > 0) {
								for (int i = 0; i < matchList.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)matchList[i];
									int thisteamid = System.Convert.ToInt32(line[0].ToString());
									// Ladder rows 2 to 5 map to 3rd, 4th, 5th and 6th.
									if (i == 2) {
										// Row 2 is 3rd on the ladder.
										thirdteam = thisteamid;
									}
									if (i == 3) {
										// Row 3 is 4th.
										fourthteam = thisteamid;
									}
									if (i == 4) {
										// Row 4 is 5th.
										fifthteam = thisteamid;
									}
									if (i == 5) {
										// Row 5 is 6th.
										sixthteam = thisteamid;
									}
								}
							}
							
							// 3rd hosts 6th and 4th hosts 5th.
							for (int i = 0; i < 2; i++) {		
								insertWaitPoints[0] = "NULL";
								insertWaitPoints[1] = currentCompID.ToString();
								if (i == 0) {
									// Example: a ladder of 4, 9, 13, 2, 7, 11 gives 13 v 11.
									insertWaitPoints[2] = thirdteam.ToString();
									insertWaitPoints[3] = sixthteam.ToString();
								}
								if (i == 1) {
									// In the same example, the second tie is 2 v 7.
									insertWaitPoints[2] = fourthteam.ToString();
									insertWaitPoints[3] = fifthteam.ToString();
								}
								// matchtype 1 marks these as qualifying finals.
								insertWaitPoints[4] = "1";
								insertWaitPoints[5] = sep.ToString();
								// Both ties go into cr + 1.
								insertWaitPoints[6] = (cr + 1).ToString();
								insertWaitPoints[7] = "0";
								insertWaitPoints[8] = "0";
								insertWaitPoints[9] = "0";
								// fullsim is set from the pairing written on this pass.
								if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
									insertWaitPoints[10] = "1";
								} else {
									insertWaitPoints[10] = "0";
								}
								insertWaitPoints[11] = "0";
								insertWaitPoints[12] = "0";
								insertWaitPoints[13] = "0";
								insertWaitPoints[14] = "0";
								insertWaitPoints[15] = "0";
								insertWaitPoints[16] = "0";
								insertWaitPoints[17] = "0";
								insertWaitPoints[18] = "0";
								insertWaitPoints[19] = "0";
								insertWaitPoints[20] = "0";
								insertWaitPoints[21] = "0";
								insertWaitPoints[22] = "0";
								insertWaitPoints[23] = "0";
								insertWaitPoints[24] = "0";
								insertWaitPoints[25] = "0";
								insertWaitPoints[26] = "0";
								insertWaitPoints[27] = "0";
								insertWaitPoints[28] = "0";
								insertWaitPoints[29] = "0";
								insertWaitPoints[30] = "0";
								insertWaitPoints[31] = "0";
								insertWaitPoints[32] = "0";
								insertWaitPoints[33] = "0";
								insertWaitPoints[34] = "0";
								insertWaitPoints[35] = "0";
								insertWaitPoints[36] = "0";
								insertWaitPoints[37] = "0";
								insertWaitPoints[38] = "0";
								insertWaitPoints[39] = "0";
								insertWaitPoints[40] = "0";
								insertWaitPoints[41] = "0";
								insertWaitPoints[42] = "0";
								insertWaitPoints[43] = "0";
								insertWaitPoints[44] = "0";
								insertWaitPoints[45] = "0";
								insertWaitPoints[46] = "0";
								insertWaitPoints[47] = "0";
								insertWaitPoints[48] = "0";
								insertWaitPoints[49] = "0";
								insertWaitPoints[50] = "0";
								insertWaitPoints[51] = "0";
								insertWaitPoints[52] = "0";
								insertWaitPoints[53] = "0";
								insertWaitPoints[54] = "0";
								insertWaitPoints[55] = "0";
								insertWaitPoints[56] = "0";
								insertWaitPoints[57] = "0";
								insertWaitPoints[58] = "0";
								insertWaitPoints[59] = "0";
								insertWaitPoints[60] = "0";
								insertWaitPoints[61] = "0";
								insertWaitPoints[62] = "0";
								insertWaitPoints[63] = "0";
								insertWaitPoints[64] = "0";
								insertWaitPoints[65] = "0";
								insertWaitPoints[66] = "0";
								insertWaitPoints[67] = "0";
								insertWaitPoints[68] = "0";
								insertWaitPoints[69] = "0";
								insertWaitPoints[70] = "0";
								insertWaitPoints[71] = "0";
								insertWaitPoints[72] = "0";
								insertWaitPoints[73] = "0";
								insertWaitPoints[74] = "0";
								insertWaitPoints[75] = "0";
								insertWaitPoints[76] = "0";
								insertWaitPoints[77] = "0";
								insertWaitPoints[78] = "0";
								insertWaitPoints[79] = "0";
								insertWaitPoints[80] = "0";
								insertWaitPoints[81] = "0";
								insertWaitPoints[82] = "0";
								insertWaitPoints[83] = "0";
								insertWaitPoints[84] = "0";
								insertWaitPoints[85] = "0";
								insertWaitPoints[86] = "0";
								insertWaitPoints[87] = "0";
								insertWaitPoints[88] = "0";
								insertWaitPoints[89] = "0";
								insertWaitPoints[90] = "0";
								insertWaitPoints[91] = "0";
								insertWaitPoints[92] = "0";
								insertWaitPoints[93] = "0";
								insertWaitPoints[94] = "0";
								insertWaitPoints[95] = "0";
								insertWaitPoints[96] = "0";
								insertWaitPoints[97] = "0";
								insertWaitPoints[98] = "0";
								insertWaitPoints[99] = "0";
								insertWaitPoints[100] = "0";
								insertWaitPoints[101] = "0";
								insertWaitPoints[102] = "0";
								insertWaitPoints[103] = "0";
								insertWaitPoints[104] = "0";
								insertWaitPoints[105] = "0";
								insertWaitPoints[106] = "0";
								insertWaitPoints[107] = "0";
								insertWaitPoints[108] = "0";
								insertWaitPoints[109] = "0";
								insertWaitPoints[110] = "0";
								insertWaitPoints[111] = "0";
								insertWaitPoints[112] = "0";
								insertWaitPoints[113] = "0";
								insertWaitPoints[114] = "0";
								insertWaitPoints[115] = "0";
								insertWaitPoints[116] = "0";
								insertWaitPoints[117] = "0";
								insertWaitPoints[118] = "0";
								insertWaitPoints[119] = "0";
								insertWaitPoints[120] = "0";
								insertWaitPoints[121] = "0";
								insertWaitPoints[122] = "0";
								insertWaitPoints[123] = "0";
								insertWaitPoints[124] = "0";
								insertWaitPoints[125] = "0";
								insertWaitPoints[126] = "0";
								insertWaitPoints[127] = "0";
								insertWaitPoints[128] = "0";
								insertWaitPoints[129] = "0";
								insertWaitPoints[130] = "0";
								insertWaitPoints[131] = "0";
								insertWaitPoints[132] = "0";
								insertWaitPoints[133] = "0";
								insertWaitPoints[134] = "0";
								insertWaitPoints[135] = "0";
								insertWaitPoints[136] = "0";
								insertWaitPoints[137] = "0";
								insertWaitPoints[138] = "0";
								insertWaitPoints[139] = "0";
								insertWaitPoints[140] = "0";
								insertWaitPoints[141] = "10000";
								insertWaitPoints[142] = "20000";
								insertWaitPoints[143] = "0";
								insertWaitPoints[144] = (halflength).ToString();
								// Both qualifying finals are written in one frame; the yield comes
								// after the loop.
								ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
							}
							// One frame passes after the two qualifying finals have been written.
							yield return null;
						}
						
						// first and second host the winners of the preliminary finals
						if (numberOfPlayoffRounds == 1) {
							// One frame passes before the qualifying results are read.
							yield return null;
							// Reads the two qualifying finals from the latest finals round.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 1 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC LIMIT 2;";
							// matchList now holds the two qualifying rows.
							matchList = new ArrayList();
							matchList = ui.db.BasicQueryReturnArrayList(qry);
							// Sized for the two qualifying final winners.
							int[] winners = new int[2];
							// When no rows are found, no semis are written, and the next call
							// retries this branch.
							if (matchList.Count > 0) {
								// winnerIter tracks the next free slot in winners.
								int winnerIter = 0;
								for (int i = 0; i < matchList.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)matchList[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									// Home is the default winner. It changes only on a higher away
									// score, or on a draw where winnerifdrawid names the away
									// team.
									int winnerID = thishometeamID;
									
									// Example: 21-14 keeps the home team.
									if (thishometeamScore > thisawayteamScore) {
										winnerID = thishometeamID;
									}
									// Example: 14-21 sends the away team through.
									if (thisawayteamScore > thishometeamScore) {
										winnerID = thisawayteamID;
									}
									if (thishometeamScore == thisawayteamScore) {
										if (winnerifdrawid == thisawayteamID) {
											winnerID = thisawayteamID;
										} else {
											winnerID = thishometeamID;
										}
									}
									// The array fills in query order, and the ladder sort below
									// reorders the pair.
									winners[winnerIter] = winnerID;
									winnerIter++;
								}
								
								// switch the winners ids over to the team ids of the teams that placed them in in the rbns
								qry = "SELECT teamid FROM  teams WHERE teamid = " + 
									winners[0] + " OR teamid = " +
									winners[1] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								// After this sort winners[0] is the better-placed qualifier and
								// winners[1] the lower one.
								matchList = new ArrayList();
								// The two winners come back in ladder order.
								matchList = ui.db.BasicQueryReturnArrayList(qry);
								if (matchList.Count > 0) {
									for (int i = 0; i < matchList.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)matchList[i];
										// Entry i takes ladder row i.
										winners[i] = System.Convert.ToInt32(line[0].ToString());
									}
								}
								
								int leagueFinalsHighTeamID = 0;
								// Both start at 0.
								int leagueFinalsLowTeamID = 0;
								
								// Ladder rows 0 and 1 are the two teams that skipped the
								// qualifying finals. They become the two semi final hosts.
								qry = "SELECT teamid FROM teams WHERE leagueID = " + 
									currentCompID.ToString() + 
									" ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								matchList = new ArrayList();
								// The full overall ladder is read, and only rows 0 and 1 are kept.
								matchList = ui.db.BasicQueryReturnArrayList(qry);
								if (matchList.Count > 0) {
									for (int i = 0; i < matchList.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)matchList[i];
										int thisteamID = System.Convert.ToInt32(line[0].ToString());
										if (i == 0) {
											// Row 0 is 1st on the ladder.
											leagueFinalsHighTeamID = thisteamID;
										}
										if (i == 1) {
											// Row 1 is 2nd.
											leagueFinalsLowTeamID = thisteamID;
										}
									}
								}
								
								// Ladder 1st hosts the lower-placed qualifier and 2nd hosts the
								// better one. Example: if 4th and 3rd win the qualifying finals
								// they come back as 3rd then 4th, giving 1st v 4th and 2nd v 3rd.
								for (int i = 0; i < 2; i++) {		
									insertWaitPoints[0] = "NULL";
									insertWaitPoints[1] = currentCompID.ToString();
									if (i == 0) {
										// In the ladder example above, 4 hosts the lower-placed
										// qualifier.
										insertWaitPoints[2] = leagueFinalsHighTeamID.ToString();
										insertWaitPoints[3] = winners[1].ToString();
									}
									if (i == 1) {
										// 9 hosts the higher-placed qualifier.
										insertWaitPoints[2] = leagueFinalsLowTeamID.ToString();
										insertWaitPoints[3] = winners[0].ToString();
									}
									// matchtype 2 marks these as semi finals.
									insertWaitPoints[4] = "2";
									insertWaitPoints[5] = sep.ToString();
									// The semis go into cr + 1.
									insertWaitPoints[6] = (cr + 1).ToString();
									insertWaitPoints[7] = "0";
									insertWaitPoints[8] = "0";
									insertWaitPoints[9] = "0";
									if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
										insertWaitPoints[10] = "1";
									} else {
										insertWaitPoints[10] = "0";
									}
									insertWaitPoints[11] = "0";
									insertWaitPoints[12] = "0";
									insertWaitPoints[13] = "0";
									insertWaitPoints[14] = "0";
									insertWaitPoints[15] = "0";
									insertWaitPoints[16] = "0";
									insertWaitPoints[17] = "0";
									insertWaitPoints[18] = "0";
									insertWaitPoints[19] = "0";
									insertWaitPoints[20] = "0";
									insertWaitPoints[21] = "0";
									insertWaitPoints[22] = "0";
									insertWaitPoints[23] = "0";
									insertWaitPoints[24] = "0";
									insertWaitPoints[25] = "0";
									insertWaitPoints[26] = "0";
									insertWaitPoints[27] = "0";
									insertWaitPoints[28] = "0";
									insertWaitPoints[29] = "0";
									insertWaitPoints[30] = "0";
									insertWaitPoints[31] = "0";
									insertWaitPoints[32] = "0";
									insertWaitPoints[33] = "0";
									insertWaitPoints[34] = "0";
									insertWaitPoints[35] = "0";
									insertWaitPoints[36] = "0";
									insertWaitPoints[37] = "0";
									insertWaitPoints[38] = "0";
									insertWaitPoints[39] = "0";
									insertWaitPoints[40] = "0";
									insertWaitPoints[41] = "0";
									insertWaitPoints[42] = "0";
									insertWaitPoints[43] = "0";
									insertWaitPoints[44] = "0";
									insertWaitPoints[45] = "0";
									insertWaitPoints[46] = "0";
									insertWaitPoints[47] = "0";
									insertWaitPoints[48] = "0";
									insertWaitPoints[49] = "0";
									insertWaitPoints[50] = "0";
									insertWaitPoints[51] = "0";
									insertWaitPoints[52] = "0";
									insertWaitPoints[53] = "0";
									insertWaitPoints[54] = "0";
									insertWaitPoints[55] = "0";
									insertWaitPoints[56] = "0";
									insertWaitPoints[57] = "0";
									insertWaitPoints[58] = "0";
									insertWaitPoints[59] = "0";
									insertWaitPoints[60] = "0";
									insertWaitPoints[61] = "0";
									insertWaitPoints[62] = "0";
									insertWaitPoints[63] = "0";
									insertWaitPoints[64] = "0";
									insertWaitPoints[65] = "0";
									insertWaitPoints[66] = "0";
									insertWaitPoints[67] = "0";
									insertWaitPoints[68] = "0";
									insertWaitPoints[69] = "0";
									insertWaitPoints[70] = "0";
									insertWaitPoints[71] = "0";
									insertWaitPoints[72] = "0";
									insertWaitPoints[73] = "0";
									insertWaitPoints[74] = "0";
									insertWaitPoints[75] = "0";
									insertWaitPoints[76] = "0";
									insertWaitPoints[77] = "0";
									insertWaitPoints[78] = "0";
									insertWaitPoints[79] = "0";
									insertWaitPoints[80] = "0";
									insertWaitPoints[81] = "0";
									insertWaitPoints[82] = "0";
									insertWaitPoints[83] = "0";
									insertWaitPoints[84] = "0";
									insertWaitPoints[85] = "0";
									insertWaitPoints[86] = "0";
									insertWaitPoints[87] = "0";
									insertWaitPoints[88] = "0";
									insertWaitPoints[89] = "0";
									insertWaitPoints[90] = "0";
									insertWaitPoints[91] = "0";
									insertWaitPoints[92] = "0";
									insertWaitPoints[93] = "0";
									insertWaitPoints[94] = "0";
									insertWaitPoints[95] = "0";
									insertWaitPoints[96] = "0";
									insertWaitPoints[97] = "0";
									insertWaitPoints[98] = "0";
									insertWaitPoints[99] = "0";
									insertWaitPoints[100] = "0";
									insertWaitPoints[101] = "0";
									insertWaitPoints[102] = "0";
									insertWaitPoints[103] = "0";
									insertWaitPoints[104] = "0";
									insertWaitPoints[105] = "0";
									insertWaitPoints[106] = "0";
									insertWaitPoints[107] = "0";
									insertWaitPoints[108] = "0";
									insertWaitPoints[109] = "0";
									insertWaitPoints[110] = "0";
									insertWaitPoints[111] = "0";
									insertWaitPoints[112] = "0";
									insertWaitPoints[113] = "0";
									insertWaitPoints[114] = "0";
									insertWaitPoints[115] = "0";
									insertWaitPoints[116] = "0";
									insertWaitPoints[117] = "0";
									insertWaitPoints[118] = "0";
									insertWaitPoints[119] = "0";
									insertWaitPoints[120] = "0";
									insertWaitPoints[121] = "0";
									insertWaitPoints[122] = "0";
									insertWaitPoints[123] = "0";
									insertWaitPoints[124] = "0";
									insertWaitPoints[125] = "0";
									insertWaitPoints[126] = "0";
									insertWaitPoints[127] = "0";
									insertWaitPoints[128] = "0";
									insertWaitPoints[129] = "0";
									insertWaitPoints[130] = "0";
									insertWaitPoints[131] = "0";
									insertWaitPoints[132] = "0";
									insertWaitPoints[133] = "0";
									insertWaitPoints[134] = "0";
									insertWaitPoints[135] = "0";
									insertWaitPoints[136] = "0";
									insertWaitPoints[137] = "0";
									insertWaitPoints[138] = "0";
									insertWaitPoints[139] = "0";
									insertWaitPoints[140] = "0";
									insertWaitPoints[141] = "10000";
									insertWaitPoints[142] = "20000";
									insertWaitPoints[143] = "0";
									insertWaitPoints[144] = (halflength).ToString();
									// Both semis are written in one frame.
									ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
								}
							}
							// One frame passes after the semis.
							yield return null;
						}
						
						// grand final between the winners of the semi finals
						if (numberOfPlayoffRounds == 2) {
							// Reads the two semi finals of the latest finals round, matchtype 2
							// only.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 2 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC LIMIT 2;";
							// The two matchtype 2 semis are read.
							matchList = new ArrayList();
							matchList = ui.db.BasicQueryReturnArrayList(qry);
							int[] winners = new int[2];
							// When no rows are found, nothing is written, and the next call
							// retries this branch.
							if (matchList.Count > 0) {
								int winnerIter = 0;
								for (int i = 0; i < matchList.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)matchList[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									
									// The same draw rule applies: home by default, away on a draw
									// only when winnerifdrawid names the away team.
									int semiwinnerID = thishometeamID;
									
									// Example: 18-12 sends the home side through.
									if (thishometeamScore > thisawayteamScore) {
										semiwinnerID = thishometeamID;
									}
									// Example: 12-18 sends the away side through.
									if (thisawayteamScore > thishometeamScore) {
										semiwinnerID = thisawayteamID;
									}
									if (thishometeamScore == thisawayteamScore) {
										// Example: 15-15 with winnerifdrawid set to the away id
										// sends the away side through.
										if (winnerifdrawid == thisawayteamID) {
											semiwinnerID = thisawayteamID;
										} else {
											semiwinnerID = thishometeamID;
										}
									}
									// The winners are stored in query order, before the ladder
									// sort.
									winners[winnerIter] = semiwinnerID;
									winnerIter++;
								}
								
								// switch the winners ids over to the team ids of the teams that placed them in in the rbns
								qry = "SELECT teamid FROM  teams WHERE teamid = " + 
									winners[0] + " OR teamid = " +
									winners[1] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								// The better-placed finalist goes to index 0 and hosts the grand
								// final.
								matchList = new ArrayList();
								// The two semi winners come back in ladder order.
								matchList = ui.db.BasicQueryReturnArrayList(qry);
								if (matchList.Count > 0) {
									for (int i = 0; i < matchList.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)matchList[i];
										// Entry i takes ladder row i.
										winners[i] = System.Convert.ToInt32(line[0].ToString());
									}
								}
								
								insertWaitPoints[0] = "NULL";
								insertWaitPoints[1] = currentCompID.ToString();
								// Example: semi winners 9 and 4 give 4 v 9.
								insertWaitPoints[2] = winners[0].ToString();
								insertWaitPoints[3] = winners[1].ToString();
								// matchtype 3 makes this row the grand final.
								insertWaitPoints[4] = "3";
								insertWaitPoints[5] = sep.ToString();
								// The grand final goes into cr + 1.
								insertWaitPoints[6] = (cr + 1).ToString();
								insertWaitPoints[7] = "0";
								insertWaitPoints[8] = "0";
								insertWaitPoints[9] = "0";
								if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
									insertWaitPoints[10] = "1";
								} else {
									insertWaitPoints[10] = "0";
								}
								insertWaitPoints[11] = "0";
								insertWaitPoints[12] = "0";
								insertWaitPoints[13] = "0";
								insertWaitPoints[14] = "0";
								insertWaitPoints[15] = "0";
								insertWaitPoints[16] = "0";
								insertWaitPoints[17] = "0";
								insertWaitPoints[18] = "0";
								insertWaitPoints[19] = "0";
								insertWaitPoints[20] = "0";
								insertWaitPoints[21] = "0";
								insertWaitPoints[22] = "0";
								insertWaitPoints[23] = "0";
								insertWaitPoints[24] = "0";
								insertWaitPoints[25] = "0";
								insertWaitPoints[26] = "0";
								insertWaitPoints[27] = "0";
								insertWaitPoints[28] = "0";
								insertWaitPoints[29] = "0";
								insertWaitPoints[30] = "0";
								insertWaitPoints[31] = "0";
								insertWaitPoints[32] = "0";
								insertWaitPoints[33] = "0";
								insertWaitPoints[34] = "0";
								insertWaitPoints[35] = "0";
								insertWaitPoints[36] = "0";
								insertWaitPoints[37] = "0";
								insertWaitPoints[38] = "0";
								insertWaitPoints[39] = "0";
								insertWaitPoints[40] = "0";
								insertWaitPoints[41] = "0";
								insertWaitPoints[42] = "0";
								insertWaitPoints[43] = "0";
								insertWaitPoints[44] = "0";
								insertWaitPoints[45] = "0";
								insertWaitPoints[46] = "0";
								insertWaitPoints[47] = "0";
								insertWaitPoints[48] = "0";
								insertWaitPoints[49] = "0";
								insertWaitPoints[50] = "0";
								insertWaitPoints[51] = "0";
								insertWaitPoints[52] = "0";
								insertWaitPoints[53] = "0";
								insertWaitPoints[54] = "0";
								insertWaitPoints[55] = "0";
								insertWaitPoints[56] = "0";
								insertWaitPoints[57] = "0";
								insertWaitPoints[58] = "0";
								insertWaitPoints[59] = "0";
								insertWaitPoints[60] = "0";
								insertWaitPoints[61] = "0";
								insertWaitPoints[62] = "0";
								insertWaitPoints[63] = "0";
								insertWaitPoints[64] = "0";
								insertWaitPoints[65] = "0";
								insertWaitPoints[66] = "0";
								insertWaitPoints[67] = "0";
								insertWaitPoints[68] = "0";
								insertWaitPoints[69] = "0";
								insertWaitPoints[70] = "0";
								insertWaitPoints[71] = "0";
								insertWaitPoints[72] = "0";
								insertWaitPoints[73] = "0";
								insertWaitPoints[74] = "0";
								insertWaitPoints[75] = "0";
								insertWaitPoints[76] = "0";
								insertWaitPoints[77] = "0";
								insertWaitPoints[78] = "0";
								insertWaitPoints[79] = "0";
								insertWaitPoints[80] = "0";
								insertWaitPoints[81] = "0";
								insertWaitPoints[82] = "0";
								insertWaitPoints[83] = "0";
								insertWaitPoints[84] = "0";
								insertWaitPoints[85] = "0";
								insertWaitPoints[86] = "0";
								insertWaitPoints[87] = "0";
								insertWaitPoints[88] = "0";
								insertWaitPoints[89] = "0";
								insertWaitPoints[90] = "0";
								insertWaitPoints[91] = "0";
								insertWaitPoints[92] = "0";
								insertWaitPoints[93] = "0";
								insertWaitPoints[94] = "0";
								insertWaitPoints[95] = "0";
								insertWaitPoints[96] = "0";
								insertWaitPoints[97] = "0";
								insertWaitPoints[98] = "0";
								insertWaitPoints[99] = "0";
								insertWaitPoints[100] = "0";
								insertWaitPoints[101] = "0";
								insertWaitPoints[102] = "0";
								insertWaitPoints[103] = "0";
								insertWaitPoints[104] = "0";
								insertWaitPoints[105] = "0";
								insertWaitPoints[106] = "0";
								insertWaitPoints[107] = "0";
								insertWaitPoints[108] = "0";
								insertWaitPoints[109] = "0";
								insertWaitPoints[110] = "0";
								insertWaitPoints[111] = "0";
								insertWaitPoints[112] = "0";
								insertWaitPoints[113] = "0";
								insertWaitPoints[114] = "0";
								insertWaitPoints[115] = "0";
								insertWaitPoints[116] = "0";
								insertWaitPoints[117] = "0";
								insertWaitPoints[118] = "0";
								insertWaitPoints[119] = "0";
								insertWaitPoints[120] = "0";
								insertWaitPoints[121] = "0";
								insertWaitPoints[122] = "0";
								insertWaitPoints[123] = "0";
								insertWaitPoints[124] = "0";
								insertWaitPoints[125] = "0";
								insertWaitPoints[126] = "0";
								insertWaitPoints[127] = "0";
								insertWaitPoints[128] = "0";
								insertWaitPoints[129] = "0";
								insertWaitPoints[130] = "0";
								insertWaitPoints[131] = "0";
								insertWaitPoints[132] = "0";
								insertWaitPoints[133] = "0";
								insertWaitPoints[134] = "0";
								insertWaitPoints[135] = "0";
								insertWaitPoints[136] = "0";
								insertWaitPoints[137] = "0";
								insertWaitPoints[138] = "0";
								insertWaitPoints[139] = "0";
								insertWaitPoints[140] = "0";
								insertWaitPoints[141] = "10000";
								insertWaitPoints[142] = "20000";
								insertWaitPoints[143] = "0";
								insertWaitPoints[144] = (halflength).ToString();
								// No yield follows this insert.
								ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
							}
						}
					}
				}
				
				// Format 3: the top four go straight to semi finals, then a grand final. A round
				// count of 2 matches no branch here.
				if (compstructure == 3) {
					// Format 3 uses the same guard: no new stage while any fixture sits beyond
					// round cr.
					qry = "SELECT matchID FROM matchschedule WHERE roundnum > " +
						cr.ToString() + " AND seasonnum = " +
						sep.ToString() + " AND leagueID = " +
						currentCompID.ToString() + ";";
					ArrayList matchList = new ArrayList();
					matchList = ui.db.BasicQueryReturnArrayList(qry);
					if (matchList.Count == 0) {
						qry = "SELECT distinct roundnum FROM matchschedule WHERE matchtype != 0 AND leagueID = " +
							currentCompID.ToString() + " AND seasonnum = " +
							sep.ToString() + " ORDER BY roundnum;";
						matchList = ui.db.BasicQueryReturnArrayList(qry);
						// A count of 0 builds the semis and 1 the grand final; a count of 2 builds
						// nothing.
						int numberOfPlayoffRounds = matchList.Count;
						
						ArrayList massQ = new ArrayList();
						// One frame passes before the stage branches run.
						yield return null;
						
						if (numberOfPlayoffRounds == 0) {
							// two semi finals between the top 4
							int[] finalsteamids = new int[ 4 ];
											
							// These are the overall top four, with each index equal to ladder
							// place minus one.
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + 
								" ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 4;";
							massQ = new ArrayList();
							// LIMIT 4 keeps the overall top four.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									// Entries follow ladder order, from 1st to 4th.
									finalsteamids[i] = System.Convert.ToInt32(line[0].ToString());
								}	
							}
							// One frame passes between the ladder read and the inserts.
							yield return null;
							
							// 1st hosts 4th and 2nd hosts 3rd. The rows are written as matchtype
							// 2, so this format has no matchtype 1 stage, and its grand final
							// comes at a round count of 1.
							for (int i = 0; i < 2; i++) {		
								insertWaitPoints[0] = "NULL";
								insertWaitPoints[1] = currentCompID.ToString();
								if (i == 0) {
									// Example: a ladder of 6, 2, 9, 4 gives 6 v 4.
									insertWaitPoints[2] = finalsteamids[0].ToString();
									insertWaitPoints[3] = finalsteamids[3].ToString();
								}
								if (i == 1) {
									// In the same example, the second semi is 2 v 9.
									insertWaitPoints[2] = finalsteamids[1].ToString();
									insertWaitPoints[3] = finalsteamids[2].ToString();
								}
								// matchtype 2 here, since these top four games are already the
								// semi finals.
								insertWaitPoints[4] = "2";
								insertWaitPoints[5] = sep.ToString();
								// The semis go into cr + 1.
								insertWaitPoints[6] = (cr + 1).ToString();
								insertWaitPoints[7] = "0";
								insertWaitPoints[8] = "0";
								insertWaitPoints[9] = "0";

								// fullsim is set from the pairing written on this pass.
								if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
									insertWaitPoints[10] = "1";
								} else {
									insertWaitPoints[10] = "0";
								}

								insertWaitPoints[11] = "0";
								insertWaitPoints[12] = "0";
								insertWaitPoints[13] = "0";
								insertWaitPoints[14] = "0";
								insertWaitPoints[15] = "0";
								insertWaitPoints[16] = "0";
								insertWaitPoints[17] = "0";
								insertWaitPoints[18] = "0";
								insertWaitPoints[19] = "0";
								insertWaitPoints[20] = "0";
								insertWaitPoints[21] = "0";
								insertWaitPoints[22] = "0";
								insertWaitPoints[23] = "0";
								insertWaitPoints[24] = "0";
								insertWaitPoints[25] = "0";
								insertWaitPoints[26] = "0";
								insertWaitPoints[27] = "0";
								insertWaitPoints[28] = "0";
								insertWaitPoints[29] = "0";
								insertWaitPoints[30] = "0";
								insertWaitPoints[31] = "0";
								insertWaitPoints[32] = "0";
								insertWaitPoints[33] = "0";
								insertWaitPoints[34] = "0";
								insertWaitPoints[35] = "0";
								insertWaitPoints[36] = "0";
								insertWaitPoints[37] = "0";
								insertWaitPoints[38] = "0";
								insertWaitPoints[39] = "0";
								insertWaitPoints[40] = "0";
								insertWaitPoints[41] = "0";
								insertWaitPoints[42] = "0";
								insertWaitPoints[43] = "0";
								insertWaitPoints[44] = "0";
								insertWaitPoints[45] = "0";
								insertWaitPoints[46] = "0";
								insertWaitPoints[47] = "0";
								insertWaitPoints[48] = "0";
								insertWaitPoints[49] = "0";
								insertWaitPoints[50] = "0";
								insertWaitPoints[51] = "0";
								insertWaitPoints[52] = "0";
								insertWaitPoints[53] = "0";
								insertWaitPoints[54] = "0";
								insertWaitPoints[55] = "0";
								insertWaitPoints[56] = "0";
								insertWaitPoints[57] = "0";
								insertWaitPoints[58] = "0";
								insertWaitPoints[59] = "0";
								insertWaitPoints[60] = "0";
								insertWaitPoints[61] = "0";
								insertWaitPoints[62] = "0";
								insertWaitPoints[63] = "0";
								insertWaitPoints[64] = "0";
								insertWaitPoints[65] = "0";
								insertWaitPoints[66] = "0";
								insertWaitPoints[67] = "0";
								insertWaitPoints[68] = "0";
								insertWaitPoints[69] = "0";
								insertWaitPoints[70] = "0";
								insertWaitPoints[71] = "0";
								insertWaitPoints[72] = "0";
								insertWaitPoints[73] = "0";
								insertWaitPoints[74] = "0";
								insertWaitPoints[75] = "0";
								insertWaitPoints[76] = "0";
								insertWaitPoints[77] = "0";
								insertWaitPoints[78] = "0";
								insertWaitPoints[79] = "0";
								insertWaitPoints[80] = "0";
								insertWaitPoints[81] = "0";
								insertWaitPoints[82] = "0";
								insertWaitPoints[83] = "0";
								insertWaitPoints[84] = "0";
								insertWaitPoints[85] = "0";
								insertWaitPoints[86] = "0";
								insertWaitPoints[87] = "0";
								insertWaitPoints[88] = "0";
								insertWaitPoints[89] = "0";
								insertWaitPoints[90] = "0";
								insertWaitPoints[91] = "0";
								insertWaitPoints[92] = "0";
								insertWaitPoints[93] = "0";
								insertWaitPoints[94] = "0";
								insertWaitPoints[95] = "0";
								insertWaitPoints[96] = "0";
								insertWaitPoints[97] = "0";
								insertWaitPoints[98] = "0";
								insertWaitPoints[99] = "0";
								insertWaitPoints[100] = "0";
								insertWaitPoints[101] = "0";
								insertWaitPoints[102] = "0";
								insertWaitPoints[103] = "0";
								insertWaitPoints[104] = "0";
								insertWaitPoints[105] = "0";
								insertWaitPoints[106] = "0";
								insertWaitPoints[107] = "0";
								insertWaitPoints[108] = "0";
								insertWaitPoints[109] = "0";
								insertWaitPoints[110] = "0";
								insertWaitPoints[111] = "0";
								insertWaitPoints[112] = "0";
								insertWaitPoints[113] = "0";
								insertWaitPoints[114] = "0";
								insertWaitPoints[115] = "0";
								insertWaitPoints[116] = "0";
								insertWaitPoints[117] = "0";
								insertWaitPoints[118] = "0";
								insertWaitPoints[119] = "0";
								insertWaitPoints[120] = "0";
								insertWaitPoints[121] = "0";
								insertWaitPoints[122] = "0";
								insertWaitPoints[123] = "0";
								insertWaitPoints[124] = "0";
								insertWaitPoints[125] = "0";
								insertWaitPoints[126] = "0";
								insertWaitPoints[127] = "0";
								insertWaitPoints[128] = "0";
								insertWaitPoints[129] = "0";
								insertWaitPoints[130] = "0";
								insertWaitPoints[131] = "0";
								insertWaitPoints[132] = "0";
								insertWaitPoints[133] = "0";
								insertWaitPoints[134] = "0";
								insertWaitPoints[135] = "0";
								insertWaitPoints[136] = "0";
								insertWaitPoints[137] = "0";
								insertWaitPoints[138] = "0";
								insertWaitPoints[139] = "0";
								insertWaitPoints[140] = "0";
								insertWaitPoints[141] = "10000";
								insertWaitPoints[142] = "20000";
								insertWaitPoints[143] = "0";
								insertWaitPoints[144] = (halflength).ToString();
								ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
								// One frame passes after each semi.
								yield return null;
							}
						}
						
						// grand final between the winners of the semi finals
						if (numberOfPlayoffRounds == 1) {
							// With one finals round already in the schedule the semis exist, so
							// this builds the grand final from the matchtype 2 results.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 2 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC LIMIT 2;";
							// The matchtype 2 rows written by stage 0 are read.
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							// Sized for the two semi final winners.
							int[] winners = new int[2];
							// When no rows are found, nothing is written, and the next call
							// retries this branch.
							if (massQ.Count > 0) {
								// winnerIter tracks the next free slot in winners.
								int winnerIter = 0;
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									// Home is the default winner. It changes only on a higher away
									// score, or on a draw where winnerifdrawid names the away
									// team.
									int winnerID = thishometeamID;
									
									// Example: 25-20 sends the home side through.
									if (thishometeamScore > thisawayteamScore) {
										winnerID = thishometeamID;
									}
									if (thisawayteamScore > thishometeamScore) {
										winnerID = thisawayteamID;
									}
									if (thishometeamScore == thisawayteamScore) {
										if (winnerifdrawid == thisawayteamID) {
											winnerID = thisawayteamID;
										} else {
											winnerID = thishometeamID;
										}
									}
									winners[winnerIter] = winnerID;
									winnerIter++;
								}
								
								// switch the winners ids over to the team ids of the teams that placed them in in the rbns
								qry = "SELECT teamid FROM  teams WHERE teamid = " + 
									winners[0] + " OR teamid = " +
									winners[1] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								// The better-placed finalist goes to index 0 and hosts the grand
								// final.
								massQ = new ArrayList();
								// The two semi winners come back in ladder order.
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										// Entry i takes ladder row i.
										winners[i] = System.Convert.ToInt32(line[0].ToString());
									}
								}
								// One frame passes before the grand final insert.
								yield return null;
								
								insertWaitPoints[0] = "NULL";
								insertWaitPoints[1] = currentCompID.ToString();
								// Example: semi winners 9 and 6, with 6 placed higher, give 6 as
								// host.
								insertWaitPoints[2] = winners[0].ToString();
								insertWaitPoints[3] = winners[1].ToString();
								// matchtype 3 makes this row the grand final.
								insertWaitPoints[4] = "3";
								insertWaitPoints[5] = sep.ToString();
								// This makes the second distinct round; a count of 2 matches no
								// branch in format 3.
								insertWaitPoints[6] = (cr + 1).ToString();
								insertWaitPoints[7] = "0";
								insertWaitPoints[8] = "0";
								insertWaitPoints[9] = "0";
								if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
									insertWaitPoints[10] = "1";
								} else {
									insertWaitPoints[10] = "0";
								}
								insertWaitPoints[11] = "0";
								insertWaitPoints[12] = "0";
								insertWaitPoints[13] = "0";
								insertWaitPoints[14] = "0";
								insertWaitPoints[15] = "0";
								insertWaitPoints[16] = "0";
								insertWaitPoints[17] = "0";
								insertWaitPoints[18] = "0";
								insertWaitPoints[19] = "0";
								insertWaitPoints[20] = "0";
								insertWaitPoints[21] = "0";
								insertWaitPoints[22] = "0";
								insertWaitPoints[23] = "0";
								insertWaitPoints[24] = "0";
								insertWaitPoints[25] = "0";
								insertWaitPoints[26] = "0";
								insertWaitPoints[27] = "0";
								insertWaitPoints[28] = "0";
								insertWaitPoints[29] = "0";
								insertWaitPoints[30] = "0";
								insertWaitPoints[31] = "0";
								insertWaitPoints[32] = "0";
								insertWaitPoints[33] = "0";
								insertWaitPoints[34] = "0";
								insertWaitPoints[35] = "0";
								insertWaitPoints[36] = "0";
								insertWaitPoints[37] = "0";
								insertWaitPoints[38] = "0";
								insertWaitPoints[39] = "0";
								insertWaitPoints[40] = "0";
								insertWaitPoints[41] = "0";
								insertWaitPoints[42] = "0";
								insertWaitPoints[43] = "0";
								insertWaitPoints[44] = "0";
								insertWaitPoints[45] = "0";
								insertWaitPoints[46] = "0";
								insertWaitPoints[47] = "0";
								insertWaitPoints[48] = "0";
								insertWaitPoints[49] = "0";
								insertWaitPoints[50] = "0";
								insertWaitPoints[51] = "0";
								insertWaitPoints[52] = "0";
								insertWaitPoints[53] = "0";
								insertWaitPoints[54] = "0";
								insertWaitPoints[55] = "0";
								insertWaitPoints[56] = "0";
								insertWaitPoints[57] = "0";
								insertWaitPoints[58] = "0";
								insertWaitPoints[59] = "0";
								insertWaitPoints[60] = "0";
								insertWaitPoints[61] = "0";
								insertWaitPoints[62] = "0";
								insertWaitPoints[63] = "0";
								insertWaitPoints[64] = "0";
								insertWaitPoints[65] = "0";
								insertWaitPoints[66] = "0";
								insertWaitPoints[67] = "0";
								insertWaitPoints[68] = "0";
								insertWaitPoints[69] = "0";
								insertWaitPoints[70] = "0";
								insertWaitPoints[71] = "0";
								insertWaitPoints[72] = "0";
								insertWaitPoints[73] = "0";
								insertWaitPoints[74] = "0";
								insertWaitPoints[75] = "0";
								insertWaitPoints[76] = "0";
								insertWaitPoints[77] = "0";
								insertWaitPoints[78] = "0";
								insertWaitPoints[79] = "0";
								insertWaitPoints[80] = "0";
								insertWaitPoints[81] = "0";
								insertWaitPoints[82] = "0";
								insertWaitPoints[83] = "0";
								insertWaitPoints[84] = "0";
								insertWaitPoints[85] = "0";
								insertWaitPoints[86] = "0";
								insertWaitPoints[87] = "0";
								insertWaitPoints[88] = "0";
								insertWaitPoints[89] = "0";
								insertWaitPoints[90] = "0";
								insertWaitPoints[91] = "0";
								insertWaitPoints[92] = "0";
								insertWaitPoints[93] = "0";
								insertWaitPoints[94] = "0";
								insertWaitPoints[95] = "0";
								insertWaitPoints[96] = "0";
								insertWaitPoints[97] = "0";
								insertWaitPoints[98] = "0";
								insertWaitPoints[99] = "0";
								insertWaitPoints[100] = "0";
								insertWaitPoints[101] = "0";
								insertWaitPoints[102] = "0";
								insertWaitPoints[103] = "0";
								insertWaitPoints[104] = "0";
								insertWaitPoints[105] = "0";
								insertWaitPoints[106] = "0";
								insertWaitPoints[107] = "0";
								insertWaitPoints[108] = "0";
								insertWaitPoints[109] = "0";
								insertWaitPoints[110] = "0";
								insertWaitPoints[111] = "0";
								insertWaitPoints[112] = "0";
								insertWaitPoints[113] = "0";
								insertWaitPoints[114] = "0";
								insertWaitPoints[115] = "0";
								insertWaitPoints[116] = "0";
								insertWaitPoints[117] = "0";
								insertWaitPoints[118] = "0";
								insertWaitPoints[119] = "0";
								insertWaitPoints[120] = "0";
								insertWaitPoints[121] = "0";
								insertWaitPoints[122] = "0";
								insertWaitPoints[123] = "0";
								insertWaitPoints[124] = "0";
								insertWaitPoints[125] = "0";
								insertWaitPoints[126] = "0";
								insertWaitPoints[127] = "0";
								insertWaitPoints[128] = "0";
								insertWaitPoints[129] = "0";
								insertWaitPoints[130] = "0";
								insertWaitPoints[131] = "0";
								insertWaitPoints[132] = "0";
								insertWaitPoints[133] = "0";
								insertWaitPoints[134] = "0";
								insertWaitPoints[135] = "0";
								insertWaitPoints[136] = "0";
								insertWaitPoints[137] = "0";
								insertWaitPoints[138] = "0";
								insertWaitPoints[139] = "0";
								insertWaitPoints[140] = "0";
								insertWaitPoints[141] = "10000";
								insertWaitPoints[142] = "20000";
								insertWaitPoints[143] = "0";
								insertWaitPoints[144] = (halflength).ToString();
								// No yield follows this insert.
								ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
							}
						}
					}
				}
				
				// Format 2: two conferences of two divisions each. The four division winners plus
				// four wildcards are reseeded by ladder.
				if (compstructure == 2) {
					// Format 2 uses the same guard: no new stage while any fixture sits beyond
					// round cr.
					qry = "SELECT matchID FROM matchschedule WHERE roundnum > " +
						cr.ToString() + " AND seasonnum = " +
						sep.ToString() + " AND leagueID = " +
						currentCompID.ToString() + ";";
					ArrayList matchList = new ArrayList();
					matchList = ui.db.BasicQueryReturnArrayList(qry);
					if (matchList.Count == 0) {
						qry = "SELECT distinct roundnum FROM matchschedule WHERE matchtype != 0 AND leagueID = " +
							currentCompID.ToString() + " AND seasonnum = " +
							sep.ToString() + " ORDER BY roundnum;";
						matchList = ui.db.BasicQueryReturnArrayList(qry);
						// A count of 0 builds the qualifying finals, 1 the semis and 2 the grand
						// final.
						int numberOfPlayoffRounds = matchList.Count;
						
						ArrayList massQ = new ArrayList();
						// One frame passes before the stage branches run.
						yield return null;
						
						if (numberOfPlayoffRounds == 0) {
							// four preliminary finals: the division winners of both conferences and the best of the rest
							int[] finalsteamids = new int[ 8 ];
											
							// finalsteamids 0 to 3 are the winners of conference 1 division 1,
							// conference 1 division 2, conference 2 division 1 and conference 2
							// division 2.
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 1 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// The conference 1, division 1 winner goes to index 0.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[0] = System.Convert.ToInt32(line[0].ToString());
							}					
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND divisionID = 2 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// The conference 1, division 2 winner goes to index 1.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[1] = System.Convert.ToInt32(line[0].ToString());
							}
							
							// Conference 2's two division winners take indices 2 and 3.
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 2 AND divisionID = 1 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// The conference 2, division 1 winner goes to index 2.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[2] = System.Convert.ToInt32(line[0].ToString());
							}
							
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 2 AND divisionID = 2 " + 
								"ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// The conference 2, division 2 winner goes to index 3.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								finalsteamids[3] = System.Convert.ToInt32(line[0].ToString());
							}
							
							// The three best other conference 1 teams fill indices 4 to 6 (3 + i +
							// 1). Conference 1 thus supplies five qualifiers and conference 2
							// three.
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 1 AND teamid != " +
								finalsteamids[0] + " AND teamid != " +
								finalsteamids[1] + " AND teamid != " +
								finalsteamids[2] + " AND teamid != " +
								finalsteamids[3] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 3;";
							// The four division winners are excluded by id, so none of them can
							// take a wildcard place.
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								// The loop writes one wildcard per returned row, up to three.
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									// 3 + i + 1 fills indices 4, 5 and 6 for rows 0, 1 and 2.
									finalsteamids[3 + i + 1] = System.Convert.ToInt32(line[0].ToString());
								}	
							}
							
							// The best remaining conference 2 team takes the last place at index
							// 7.
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND conferenceID = 2 AND teamid != " +
								finalsteamids[0] + " AND teamid != " +
								finalsteamids[1] + " AND teamid != " +
								finalsteamids[2] + " AND teamid != " +
								finalsteamids[3] + " AND teamid != " +
								finalsteamids[4] + " AND teamid != " +
								finalsteamids[5] + " AND teamid != " +
								finalsteamids[6] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 1;";
							massQ = new ArrayList();
							// This picks the single conference 2 wildcard.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								ArrayList line = new ArrayList();
								line = (ArrayList)massQ[0];
								// The conference 2 wildcard goes to index 7.
								finalsteamids[7] = System.Convert.ToInt32(line[0].ToString());
							}
							
							// just to make sure it can be followed in the UI 
							qry = "SELECT teamid FROM teams WHERE leagueID = " + 
								currentCompID.ToString() + " AND (teamid = " +
								finalsteamids[0] + " OR teamid = " +
								finalsteamids[1] + " OR teamid = " +
								finalsteamids[2] + " OR teamid = " +
								finalsteamids[3] + " OR teamid = " +
								finalsteamids[4] + " OR teamid = " +
								finalsteamids[5] + " OR teamid = " +
								finalsteamids[6] + " OR teamid = " +
								finalsteamids[7] + ") ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 8;";
							// After this sort each index is a seed from 1 to 8 by overall ladder.
							// A wildcard can outrank a division winner, so winning a division
							// guarantees a place but not a top four seed. Example: division
							// winners placed 1st, 3rd, 6th and 9th overall become seeds 1, 2, 4
							// and 7 if the wildcards sit 2nd, 4th, 5th and 7th.
							massQ = new ArrayList();
							// The reseed read uses LIMIT 8 and the leagueID filter.
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									// Entry i takes ladder row i, so each index equals the seed
									// minus one.
									finalsteamids[i] = System.Convert.ToInt32(line[0].ToString());
								}	
							}
							// One frame passes between the reseed and the inserts.
							yield return null;
							
							// Seeds meet 1 v 8, 3 v 6, 2 v 7 and 4 v 5 (indices 0-7, 2-5, 1-6,
							// 3-4). Unlike formats 9, 8 and 6, the semi stage here reseeds the
							// four winners by ladder, so this insert order does not shape the
							// bracket.
							for (int i = 0; i < 4; i++) {		
								insertWaitPoints[0] = "NULL";
								insertWaitPoints[1] = currentCompID.ToString();
								if (i == 0) {
									// Example with seeds A to H: pass 0 is A v H.
									insertWaitPoints[2] = finalsteamids[0].ToString();
									insertWaitPoints[3] = finalsteamids[7].ToString();
								}
								if (i == 1) {
									// Pass 1 is C v F.
									insertWaitPoints[2] = finalsteamids[2].ToString();
									insertWaitPoints[3] = finalsteamids[5].ToString();
								}
								if (i == 2) {
									// Pass 2 is B v G.
									insertWaitPoints[2] = finalsteamids[1].ToString();
									insertWaitPoints[3] = finalsteamids[6].ToString();
								}
								if (i == 3) {
									// Pass 3 is D v E.
									insertWaitPoints[2] = finalsteamids[3].ToString();
									insertWaitPoints[3] = finalsteamids[4].ToString();
								}
								// matchtype 1 marks these as qualifying finals.
								insertWaitPoints[4] = "1";
								insertWaitPoints[5] = sep.ToString();
								// All four ties go into cr + 1.
								insertWaitPoints[6] = (cr + 1).ToString();
								insertWaitPoints[7] = "0";
								insertWaitPoints[8] = "0";
								insertWaitPoints[9] = "0";

								// fullsim is set from the pairing written on this pass.
								if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
									insertWaitPoints[10] = "1";
								} else {
									insertWaitPoints[10] = "0";
								}

								insertWaitPoints[11] = "0";
								insertWaitPoints[12] = "0";
								insertWaitPoints[13] = "0";
								insertWaitPoints[14] = "0";
								insertWaitPoints[15] = "0";
								insertWaitPoints[16] = "0";
								insertWaitPoints[17] = "0";
								insertWaitPoints[18] = "0";
								insertWaitPoints[19] = "0";
								insertWaitPoints[20] = "0";
								insertWaitPoints[21] = "0";
								insertWaitPoints[22] = "0";
								insertWaitPoints[23] = "0";
								insertWaitPoints[24] = "0";
								insertWaitPoints[25] = "0";
								insertWaitPoints[26] = "0";
								insertWaitPoints[27] = "0";
								insertWaitPoints[28] = "0";
								insertWaitPoints[29] = "0";
								insertWaitPoints[30] = "0";
								insertWaitPoints[31] = "0";
								insertWaitPoints[32] = "0";
								insertWaitPoints[33] = "0";
								insertWaitPoints[34] = "0";
								insertWaitPoints[35] = "0";
								insertWaitPoints[36] = "0";
								insertWaitPoints[37] = "0";
								insertWaitPoints[38] = "0";
								insertWaitPoints[39] = "0";
								insertWaitPoints[40] = "0";
								insertWaitPoints[41] = "0";
								insertWaitPoints[42] = "0";
								insertWaitPoints[43] = "0";
								insertWaitPoints[44] = "0";
								insertWaitPoints[45] = "0";
								insertWaitPoints[46] = "0";
								insertWaitPoints[47] = "0";
								insertWaitPoints[48] = "0";
								insertWaitPoints[49] = "0";
								insertWaitPoints[50] = "0";
								insertWaitPoints[51] = "0";
								insertWaitPoints[52] = "0";
								insertWaitPoints[53] = "0";
								insertWaitPoints[54] = "0";
								insertWaitPoints[55] = "0";
								insertWaitPoints[56] = "0";
								insertWaitPoints[57] = "0";
								insertWaitPoints[58] = "0";
								insertWaitPoints[59] = "0";
								insertWaitPoints[60] = "0";
								insertWaitPoints[61] = "0";
								insertWaitPoints[62] = "0";
								insertWaitPoints[63] = "0";
								insertWaitPoints[64] = "0";
								insertWaitPoints[65] = "0";
								insertWaitPoints[66] = "0";
								insertWaitPoints[67] = "0";
								insertWaitPoints[68] = "0";
								insertWaitPoints[69] = "0";
								insertWaitPoints[70] = "0";
								insertWaitPoints[71] = "0";
								insertWaitPoints[72] = "0";
								insertWaitPoints[73] = "0";
								insertWaitPoints[74] = "0";
								insertWaitPoints[75] = "0";
								insertWaitPoints[76] = "0";
								insertWaitPoints[77] = "0";
								insertWaitPoints[78] = "0";
								insertWaitPoints[79] = "0";
								insertWaitPoints[80] = "0";
								insertWaitPoints[81] = "0";
								insertWaitPoints[82] = "0";
								insertWaitPoints[83] = "0";
								insertWaitPoints[84] = "0";
								insertWaitPoints[85] = "0";
								insertWaitPoints[86] = "0";
								insertWaitPoints[87] = "0";
								insertWaitPoints[88] = "0";
								insertWaitPoints[89] = "0";
								insertWaitPoints[90] = "0";
								insertWaitPoints[91] = "0";
								insertWaitPoints[92] = "0";
								insertWaitPoints[93] = "0";
								insertWaitPoints[94] = "0";
								insertWaitPoints[95] = "0";
								insertWaitPoints[96] = "0";
								insertWaitPoints[97] = "0";
								insertWaitPoints[98] = "0";
								insertWaitPoints[99] = "0";
								insertWaitPoints[100] = "0";
								insertWaitPoints[101] = "0";
								insertWaitPoints[102] = "0";
								insertWaitPoints[103] = "0";
								insertWaitPoints[104] = "0";
								insertWaitPoints[105] = "0";
								insertWaitPoints[106] = "0";
								insertWaitPoints[107] = "0";
								insertWaitPoints[108] = "0";
								insertWaitPoints[109] = "0";
								insertWaitPoints[110] = "0";
								insertWaitPoints[111] = "0";
								insertWaitPoints[112] = "0";
								insertWaitPoints[113] = "0";
								insertWaitPoints[114] = "0";
								insertWaitPoints[115] = "0";
								insertWaitPoints[116] = "0";
								insertWaitPoints[117] = "0";
								insertWaitPoints[118] = "0";
								insertWaitPoints[119] = "0";
								insertWaitPoints[120] = "0";
								insertWaitPoints[121] = "0";
								insertWaitPoints[122] = "0";
								insertWaitPoints[123] = "0";
								insertWaitPoints[124] = "0";
								insertWaitPoints[125] = "0";
								insertWaitPoints[126] = "0";
								insertWaitPoints[127] = "0";
								insertWaitPoints[128] = "0";
								insertWaitPoints[129] = "0";
								insertWaitPoints[130] = "0";
								insertWaitPoints[131] = "0";
								insertWaitPoints[132] = "0";
								insertWaitPoints[133] = "0";
								insertWaitPoints[134] = "0";
								insertWaitPoints[135] = "0";
								insertWaitPoints[136] = "0";
								insertWaitPoints[137] = "0";
								insertWaitPoints[138] = "0";
								insertWaitPoints[139] = "0";
								insertWaitPoints[140] = "0";
								insertWaitPoints[141] = "10000";
								insertWaitPoints[142] = "20000";
								insertWaitPoints[143] = "0";
								insertWaitPoints[144] = (halflength).ToString();

								ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
								// One frame passes after each insert.
								yield return null;
							}
						}
						
						// two semi finals with the winners of the preliminary finals
						if (numberOfPlayoffRounds == 1) {
							// No matchID tie-break is needed in this read, because the winners are
							// reseeded by ladder before the semis are paired.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 1 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC LIMIT 4;";
							// The four matchtype 1 rows are read.
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							// Sized for the four qualifying final winners.
							int[] winners = new int[4];
							// When no rows are found, no semis are written, and the next call
							// retries this branch.
							if (massQ.Count > 0) {
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									// Home is the default winner. It changes only on a higher away
									// score, or on a draw where winnerifdrawid names the away
									// team.
									int winnerID = thishometeamID;
									
									// Example: 22-13 sends the home seed through.
									if (thishometeamScore > thisawayteamScore) {
										winnerID = thishometeamID;
									}
									// Example: 13-22 sends the away seed through.
									if (thisawayteamScore > thishometeamScore) {
										winnerID = thisawayteamID;
									}
									if (thishometeamScore == thisawayteamScore) {
										if (winnerifdrawid == thisawayteamID) {
											winnerID = thisawayteamID;
										} else {
											winnerID = thishometeamID;
										}
									}
									// The entry order is replaced by the ladder reseed below.
									winners[i] = winnerID;
								}
								
								// switch the winners ids over to the team ids of the teams that placed them in in the rbns
								qry = "SELECT teamid FROM teams WHERE leagueID = " + 
									currentCompID.ToString() + " AND (teamid = " +
									winners[0] + " OR teamid = " +
									winners[1] + " OR teamid = " +
									winners[2] + " OR teamid = " +
									winners[3] + ") ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid LIMIT 4;";
								// Reseeding the four qualifying final winners by ladder puts them
								// in seed order regardless of which match each came from.
								massQ = new ArrayList();
								// The four winners are reseeded by ladder.
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										// Entry i takes ladder row i.
										winners[i] = System.Convert.ToInt32(line[0].ToString());
									}
								}
								// One frame passes between the reseed and the inserts.
								yield return null;
								
								// The highest remaining seed hosts the lowest, and the second
								// hosts the third. Example: winners placed 1st, 2nd, 5th and 6th
								// give 1st v 6th and 2nd v 5th.
								for (int i = 0; i < 2; i++) {		
									insertWaitPoints[0] = "NULL";
									insertWaitPoints[1] = currentCompID.ToString();
									if (i == 0) {
										// Example with seeds A to H: if A, C, G and D win, the
										// reseed orders them A, C, D, G, giving A v G.
										insertWaitPoints[2] = winners[0].ToString();
										insertWaitPoints[3] = winners[3].ToString();
									}
									if (i == 1) {
										// In the same example, semi 2 is C v D.
										insertWaitPoints[2] = winners[1].ToString();
										insertWaitPoints[3] = winners[2].ToString();
									}
									// matchtype 2 marks these as semi finals.
									insertWaitPoints[4] = "2";
									insertWaitPoints[5] = sep.ToString();
									// The semis go into cr + 1.
									insertWaitPoints[6] = (cr + 1).ToString();
									insertWaitPoints[7] = "0";
									insertWaitPoints[8] = "0";
									insertWaitPoints[9] = "0";

									// fullsim is set from the pairing written on this pass.
									if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
										insertWaitPoints[10] = "1";
									} else {
										insertWaitPoints[10] = "0";
									}

									insertWaitPoints[11] = "0";
									insertWaitPoints[12] = "0";
									insertWaitPoints[13] = "0";
									insertWaitPoints[14] = "0";
									insertWaitPoints[15] = "0";
									insertWaitPoints[16] = "0";
									insertWaitPoints[17] = "0";
									insertWaitPoints[18] = "0";
									insertWaitPoints[19] = "0";
									insertWaitPoints[20] = "0";
									insertWaitPoints[21] = "0";
									insertWaitPoints[22] = "0";
									insertWaitPoints[23] = "0";
									insertWaitPoints[24] = "0";
									insertWaitPoints[25] = "0";
									insertWaitPoints[26] = "0";
									insertWaitPoints[27] = "0";
									insertWaitPoints[28] = "0";
									insertWaitPoints[29] = "0";
									insertWaitPoints[30] = "0";
									insertWaitPoints[31] = "0";
									insertWaitPoints[32] = "0";
									insertWaitPoints[33] = "0";
									insertWaitPoints[34] = "0";
									insertWaitPoints[35] = "0";
									insertWaitPoints[36] = "0";
									insertWaitPoints[37] = "0";
									insertWaitPoints[38] = "0";
									insertWaitPoints[39] = "0";
									insertWaitPoints[40] = "0";
									insertWaitPoints[41] = "0";
									insertWaitPoints[42] = "0";
									insertWaitPoints[43] = "0";
									insertWaitPoints[44] = "0";
									insertWaitPoints[45] = "0";
									insertWaitPoints[46] = "0";
									insertWaitPoints[47] = "0";
									insertWaitPoints[48] = "0";
									insertWaitPoints[49] = "0";
									insertWaitPoints[50] = "0";
									insertWaitPoints[51] = "0";
									insertWaitPoints[52] = "0";
									insertWaitPoints[53] = "0";
									insertWaitPoints[54] = "0";
									insertWaitPoints[55] = "0";
									insertWaitPoints[56] = "0";
									insertWaitPoints[57] = "0";
									insertWaitPoints[58] = "0";
									insertWaitPoints[59] = "0";
									insertWaitPoints[60] = "0";
									insertWaitPoints[61] = "0";
									insertWaitPoints[62] = "0";
									insertWaitPoints[63] = "0";
									insertWaitPoints[64] = "0";
									insertWaitPoints[65] = "0";
									insertWaitPoints[66] = "0";
									insertWaitPoints[67] = "0";
									insertWaitPoints[68] = "0";
									insertWaitPoints[69] = "0";
									insertWaitPoints[70] = "0";
									insertWaitPoints[71] = "0";
									insertWaitPoints[72] = "0";
									insertWaitPoints[73] = "0";
									insertWaitPoints[74] = "0";
									insertWaitPoints[75] = "0";
									insertWaitPoints[76] = "0";
									insertWaitPoints[77] = "0";
									insertWaitPoints[78] = "0";
									insertWaitPoints[79] = "0";
									insertWaitPoints[80] = "0";
									insertWaitPoints[81] = "0";
									insertWaitPoints[82] = "0";
									insertWaitPoints[83] = "0";
									insertWaitPoints[84] = "0";
									insertWaitPoints[85] = "0";
									insertWaitPoints[86] = "0";
									insertWaitPoints[87] = "0";
									insertWaitPoints[88] = "0";
									insertWaitPoints[89] = "0";
									insertWaitPoints[90] = "0";
									insertWaitPoints[91] = "0";
									insertWaitPoints[92] = "0";
									insertWaitPoints[93] = "0";
									insertWaitPoints[94] = "0";
									insertWaitPoints[95] = "0";
									insertWaitPoints[96] = "0";
									insertWaitPoints[97] = "0";
									insertWaitPoints[98] = "0";
									insertWaitPoints[99] = "0";
									insertWaitPoints[100] = "0";
									insertWaitPoints[101] = "0";
									insertWaitPoints[102] = "0";
									insertWaitPoints[103] = "0";
									insertWaitPoints[104] = "0";
									insertWaitPoints[105] = "0";
									insertWaitPoints[106] = "0";
									insertWaitPoints[107] = "0";
									insertWaitPoints[108] = "0";
									insertWaitPoints[109] = "0";
									insertWaitPoints[110] = "0";
									insertWaitPoints[111] = "0";
									insertWaitPoints[112] = "0";
									insertWaitPoints[113] = "0";
									insertWaitPoints[114] = "0";
									insertWaitPoints[115] = "0";
									insertWaitPoints[116] = "0";
									insertWaitPoints[117] = "0";
									insertWaitPoints[118] = "0";
									insertWaitPoints[119] = "0";
									insertWaitPoints[120] = "0";
									insertWaitPoints[121] = "0";
									insertWaitPoints[122] = "0";
									insertWaitPoints[123] = "0";
									insertWaitPoints[124] = "0";
									insertWaitPoints[125] = "0";
									insertWaitPoints[126] = "0";
									insertWaitPoints[127] = "0";
									insertWaitPoints[128] = "0";
									insertWaitPoints[129] = "0";
									insertWaitPoints[130] = "0";
									insertWaitPoints[131] = "0";
									insertWaitPoints[132] = "0";
									insertWaitPoints[133] = "0";
									insertWaitPoints[134] = "0";
									insertWaitPoints[135] = "0";
									insertWaitPoints[136] = "0";
									insertWaitPoints[137] = "0";
									insertWaitPoints[138] = "0";
									insertWaitPoints[139] = "0";
									insertWaitPoints[140] = "0";
									insertWaitPoints[141] = "10000";
									insertWaitPoints[142] = "20000";
									insertWaitPoints[143] = "0";
									insertWaitPoints[144] = (halflength).ToString();
									ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
									// One frame passes after each semi.
									yield return null;
								}
							}
						}
						
						// grand final between the winners of the semi finals
						if (numberOfPlayoffRounds == 2) {
							// Reads the two semi finals of the latest finals round, matchtype 2
							// only.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 2 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC LIMIT 2;";
							// The two matchtype 2 semis are read.
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							int[] loserteams = new int[2];
							// When no rows are found, nothing is written, and the next call
							// retries this branch.
							if (massQ.Count > 0) {
								int loserIter = 0;
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									// Home is the default winner. It changes only on a higher away
									// score, or on a draw where winnerifdrawid names the away
									// team.
									int winnerID = thishometeamID;
									
									if (thishometeamScore > thisawayteamScore) {
										winnerID = thishometeamID;
									}
									if (thisawayteamScore > thishometeamScore) {
										winnerID = thisawayteamID;
									}
									if (thishometeamScore == thisawayteamScore) {
										if (winnerifdrawid == thisawayteamID) {
											winnerID = thisawayteamID;
										} else {
											winnerID = thishometeamID;
										}
									}
									loserteams[loserIter] = winnerID;
									loserIter++;
								}
								
								// switch the winners ids over to the team ids of the teams that placed them in in the rbns
								qry = "SELECT teamid FROM  teams WHERE teamid = " + 
									loserteams[0] + " OR teamid = " +
									loserteams[1] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								// The better-placed finalist goes to index 0 and hosts the grand
								// final.
								massQ = new ArrayList();
								// The two semi winners come back in ladder order.
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										// Entry i takes ladder row i.
										loserteams[i] = System.Convert.ToInt32(line[0].ToString());
									}
								}
								// One frame passes before the grand final insert.
								yield return null;
								
								// This loop runs exactly once and writes the single grand final
								// row.
								for (int i = 0; i < 1; i++) {		
									insertWaitPoints[0] = "NULL";
									insertWaitPoints[1] = currentCompID.ToString();
									
									// Example: semi winners A and C give A as host.
									insertWaitPoints[2] = loserteams[0].ToString();
									insertWaitPoints[3] = loserteams[1].ToString();
									
									// matchtype 3 makes this row the grand final.
									insertWaitPoints[4] = "3";
									insertWaitPoints[5] = sep.ToString();
									// The grand final goes into cr + 1.
									insertWaitPoints[6] = (cr + 1).ToString();
									insertWaitPoints[7] = "0";
									insertWaitPoints[8] = "0";
									insertWaitPoints[9] = "0";
									if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
										insertWaitPoints[10] = "1";
									} else {
										insertWaitPoints[10] = "0";
									}
									insertWaitPoints[11] = "0";
									insertWaitPoints[12] = "0";
									insertWaitPoints[13] = "0";
									insertWaitPoints[14] = "0";
									insertWaitPoints[15] = "0";
									insertWaitPoints[16] = "0";
									insertWaitPoints[17] = "0";
									insertWaitPoints[18] = "0";
									insertWaitPoints[19] = "0";
									insertWaitPoints[20] = "0";
									insertWaitPoints[21] = "0";
									insertWaitPoints[22] = "0";
									insertWaitPoints[23] = "0";
									insertWaitPoints[24] = "0";
									insertWaitPoints[25] = "0";
									insertWaitPoints[26] = "0";
									insertWaitPoints[27] = "0";
									insertWaitPoints[28] = "0";
									insertWaitPoints[29] = "0";
									insertWaitPoints[30] = "0";
									insertWaitPoints[31] = "0";
									insertWaitPoints[32] = "0";
									insertWaitPoints[33] = "0";
									insertWaitPoints[34] = "0";
									insertWaitPoints[35] = "0";
									insertWaitPoints[36] = "0";
									insertWaitPoints[37] = "0";
									insertWaitPoints[38] = "0";
									insertWaitPoints[39] = "0";
									insertWaitPoints[40] = "0";
									insertWaitPoints[41] = "0";
									insertWaitPoints[42] = "0";
									insertWaitPoints[43] = "0";
									insertWaitPoints[44] = "0";
									insertWaitPoints[45] = "0";
									insertWaitPoints[46] = "0";
									insertWaitPoints[47] = "0";
									insertWaitPoints[48] = "0";
									insertWaitPoints[49] = "0";
									insertWaitPoints[50] = "0";
									insertWaitPoints[51] = "0";
									insertWaitPoints[52] = "0";
									insertWaitPoints[53] = "0";
									insertWaitPoints[54] = "0";
									insertWaitPoints[55] = "0";
									insertWaitPoints[56] = "0";
									insertWaitPoints[57] = "0";
									insertWaitPoints[58] = "0";
									insertWaitPoints[59] = "0";
									insertWaitPoints[60] = "0";
									insertWaitPoints[61] = "0";
									insertWaitPoints[62] = "0";
									insertWaitPoints[63] = "0";
									insertWaitPoints[64] = "0";
									insertWaitPoints[65] = "0";
									insertWaitPoints[66] = "0";
									insertWaitPoints[67] = "0";
									insertWaitPoints[68] = "0";
									insertWaitPoints[69] = "0";
									insertWaitPoints[70] = "0";
									insertWaitPoints[71] = "0";
									insertWaitPoints[72] = "0";
									insertWaitPoints[73] = "0";
									insertWaitPoints[74] = "0";
									insertWaitPoints[75] = "0";
									insertWaitPoints[76] = "0";
									insertWaitPoints[77] = "0";
									insertWaitPoints[78] = "0";
									insertWaitPoints[79] = "0";
									insertWaitPoints[80] = "0";
									insertWaitPoints[81] = "0";
									insertWaitPoints[82] = "0";
									insertWaitPoints[83] = "0";
									insertWaitPoints[84] = "0";
									insertWaitPoints[85] = "0";
									insertWaitPoints[86] = "0";
									insertWaitPoints[87] = "0";
									insertWaitPoints[88] = "0";
									insertWaitPoints[89] = "0";
									insertWaitPoints[90] = "0";
									insertWaitPoints[91] = "0";
									insertWaitPoints[92] = "0";
									insertWaitPoints[93] = "0";
									insertWaitPoints[94] = "0";
									insertWaitPoints[95] = "0";
									insertWaitPoints[96] = "0";
									insertWaitPoints[97] = "0";
									insertWaitPoints[98] = "0";
									insertWaitPoints[99] = "0";
									insertWaitPoints[100] = "0";
									insertWaitPoints[101] = "0";
									insertWaitPoints[102] = "0";
									insertWaitPoints[103] = "0";
									insertWaitPoints[104] = "0";
									insertWaitPoints[105] = "0";
									insertWaitPoints[106] = "0";
									insertWaitPoints[107] = "0";
									insertWaitPoints[108] = "0";
									insertWaitPoints[109] = "0";
									insertWaitPoints[110] = "0";
									insertWaitPoints[111] = "0";
									insertWaitPoints[112] = "0";
									insertWaitPoints[113] = "0";
									insertWaitPoints[114] = "0";
									insertWaitPoints[115] = "0";
									insertWaitPoints[116] = "0";
									insertWaitPoints[117] = "0";
									insertWaitPoints[118] = "0";
									insertWaitPoints[119] = "0";
									insertWaitPoints[120] = "0";
									insertWaitPoints[121] = "0";
									insertWaitPoints[122] = "0";
									insertWaitPoints[123] = "0";
									insertWaitPoints[124] = "0";
									insertWaitPoints[125] = "0";
									insertWaitPoints[126] = "0";
									insertWaitPoints[127] = "0";
									insertWaitPoints[128] = "0";
									insertWaitPoints[129] = "0";
									insertWaitPoints[130] = "0";
									insertWaitPoints[131] = "0";
									insertWaitPoints[132] = "0";
									insertWaitPoints[133] = "0";
									insertWaitPoints[134] = "0";
									insertWaitPoints[135] = "0";
									insertWaitPoints[136] = "0";
									insertWaitPoints[137] = "0";
									insertWaitPoints[138] = "0";
									insertWaitPoints[139] = "0";
									insertWaitPoints[140] = "0";
									insertWaitPoints[141] = "10000";
									insertWaitPoints[142] = "20000";
									insertWaitPoints[143] = "0";
									insertWaitPoints[144] = (halflength).ToString();
									// No yield follows this insert.
									ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
								}
							}
						}
					}
				}
				
				// Format 1: in each conference the best team from each of up to four divisions
				// plays qualifying finals, the two winners meet in a conference final, and the two
				// conference winners contest the grand final.
				if (compstructure == 1) {
					// Format 1 uses the same guard: no new stage while any fixture sits beyond
					// round cr.
					qry = "SELECT matchID FROM matchschedule WHERE roundnum > " +
						cr.ToString() + " AND seasonnum = " +
						sep.ToString() + " AND leagueID = " +
						currentCompID.ToString() + ";";
					ArrayList matchList = new ArrayList();
					matchList = ui.db.BasicQueryReturnArrayList(qry);
					if (matchList.Count == 0) {
						qry = "SELECT distinct roundnum FROM matchschedule WHERE matchtype != 0 AND leagueID = " +
							currentCompID.ToString() + " AND seasonnum = " +
							sep.ToString() + " ORDER BY roundnum;";
						matchList = ui.db.BasicQueryReturnArrayList(qry);
						// Formats 1 to 9 each decide their stage from this count in the same way.
						int numberOfPlayoffRounds = matchList.Count;
						
						// massQ serves the conference, division, ladder and result reads below.
						ArrayList massQ = new ArrayList();
						
						// per conference: the division winners play off
						if (numberOfPlayoffRounds == 0) {
							// Only the first two conference rows are kept (i <= 1), in the order
							// the query returns them. The query has no ORDER BY.
							int[] conferenceids = new int[2];
							// currentCompID is joined into the SQL text by implicit int-to-string
							// conversion.
							qry = "SELECT conferenceID  FROM conferencenames WHERE leagueID = " + currentCompID + ";";
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									// Rows beyond the second are ignored, so at most two
									// conferences take part.
									if (i <= 1) {
										conferenceids[i] = System.Convert.ToInt32(line[0].ToString());
									}
								}
							}
							// One frame passes after the conference read.
							yield return null;
							
							// Each conference gets its own two qualifying finals, and one frame
							// passes after each conference's inserts.
							for (int c = 0; c < 2; c++) {
								int[] divisionids = new int[4];
								qry = "SELECT divisionID  FROM divisionnames WHERE leagueID = " + currentCompID + 
									" AND conferenceID = " + conferenceids[c].ToString() + ";";
								massQ = new ArrayList();
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										if (i <= 3) {
											divisionids[i] = System.Convert.ToInt32(line[0].ToString());
										}
									}
								}
								
								// divisionwinners is filled in ladder order by the walk below.
								int[] divisionwinners = new int[4];
								// winnerdivisions records which division each slot's leader came
								// from, so later ladder rows from the same division are passed
								// over.
								int[] winnerdivisions = new int[4];
								// Empty slots hold -1 so that no divisionID matches before a slot
								// is filled, as long as no division uses -1.
								winnerdivisions[0] = -1;
								winnerdivisions[1] = -1;
								winnerdivisions[2] = -1;
								winnerdivisions[3] = -1;
								// The conference ladder carries divisionID with each team so that
								// division leaders can be picked out in a single pass.
								qry = "SELECT teamid, divisionID FROM teams WHERE leagueID = " + 
									currentCompID.ToString() + " AND conferenceID = " + 
									conferenceids[c].ToString() + 
									" ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								// One read of the conference ladder returns each team with its
								// divisionID.
								massQ = new ArrayList();
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									// winnerIter counts the leaders found and indexes both arrays
									// together.
									int winnerIter = 0;
									// Walking the conference ladder from the top, the first team
									// met from each division is taken as that division's leader.
									// divisionwinners therefore ends up in ladder order, and the
									// walk stops once four are found. Example: rows from divisions
									// 2, 2, 1, 3, 1, 4 take the leaders at rows 0, 2, 3 and 5.
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										int thisteamid = System.Convert.ToInt32(line[0].ToString());
										int thisdivisionid = System.Convert.ToInt32(line[1].ToString());
										// newDivision starts true and is cleared only when the
										// team's division already fills a slot.
										bool newDivision = true;
										// A team whose division already has a leader in one of the
										// four slots is passed over.
										if (winnerdivisions[0] == thisdivisionid || winnerdivisions[1] == thisdivisionid || winnerdivisions[2] == thisdivisionid || winnerdivisions[3] == thisdivisionid) {
											newDivision = false;
										}
										if (newDivision) {
											// The leader takes the next free slot, so slot order
											// follows ladder order.
											divisionwinners[winnerIter] = thisteamid;
											winnerdivisions[winnerIter] = thisdivisionid;
											winnerIter++;
										}
										// Four leaders fill the four-slot arrays, so the walk
										// stops there even if the conference has more divisions.
										if (winnerIter > 3) {
											// The loop ends as soon as the fourth leader is
											// stored.
											break;
										}
									}
								}
								
								// In each conference the best division leader hosts the fourth and
								// the second hosts the third.
								for (int i = 0; i < 2; i++) {		
									insertWaitPoints[0] = "NULL";
									insertWaitPoints[1] = currentCompID.ToString();
									if (i == 0) {
										// Example: leaders found in the order 3, 8, 15, 21 give 3
										// v 21.
										insertWaitPoints[2] = divisionwinners[0].ToString();
										insertWaitPoints[3] = divisionwinners[3].ToString();
									}
									if (i == 1) {
										// In the same example, the second tie is 8 v 15.
										insertWaitPoints[2] = divisionwinners[1].ToString();
										insertWaitPoints[3] = divisionwinners[2].ToString();
									}
									// matchtype 1 marks these as the conference qualifying finals.
									insertWaitPoints[4] = "1";
									insertWaitPoints[5] = sep.ToString();
									// Both conferences' ties share cr + 1 and form one finals
									// round of four matches.
									insertWaitPoints[6] = (cr + 1).ToString();
									insertWaitPoints[7] = "0";
									insertWaitPoints[8] = "0";
									insertWaitPoints[9] = "0";
									// fullsim is set from the pairing written on this pass.
									if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
										insertWaitPoints[10] = "1";
									} else {
										insertWaitPoints[10] = "0";
									}
									insertWaitPoints[11] = "0";
									insertWaitPoints[12] = "0";
									insertWaitPoints[13] = "0";
									insertWaitPoints[14] = "0";
									insertWaitPoints[15] = "0";
									insertWaitPoints[16] = "0";
									insertWaitPoints[17] = "0";
									insertWaitPoints[18] = "0";
									insertWaitPoints[19] = "0";
									insertWaitPoints[20] = "0";
									insertWaitPoints[21] = "0";
									insertWaitPoints[22] = "0";
									insertWaitPoints[23] = "0";
									insertWaitPoints[24] = "0";
									insertWaitPoints[25] = "0";
									insertWaitPoints[26] = "0";
									insertWaitPoints[27] = "0";
									insertWaitPoints[28] = "0";
									insertWaitPoints[29] = "0";
									insertWaitPoints[30] = "0";
									insertWaitPoints[31] = "0";
									insertWaitPoints[32] = "0";
									insertWaitPoints[33] = "0";
									insertWaitPoints[34] = "0";
									insertWaitPoints[35] = "0";
									insertWaitPoints[36] = "0";
									insertWaitPoints[37] = "0";
									insertWaitPoints[38] = "0";
									insertWaitPoints[39] = "0";
									insertWaitPoints[40] = "0";
									insertWaitPoints[41] = "0";
									insertWaitPoints[42] = "0";
									insertWaitPoints[43] = "0";
									insertWaitPoints[44] = "0";
									insertWaitPoints[45] = "0";
									insertWaitPoints[46] = "0";
									insertWaitPoints[47] = "0";
									insertWaitPoints[48] = "0";
									insertWaitPoints[49] = "0";
									insertWaitPoints[50] = "0";
									insertWaitPoints[51] = "0";
									insertWaitPoints[52] = "0";
									insertWaitPoints[53] = "0";
									insertWaitPoints[54] = "0";
									insertWaitPoints[55] = "0";
									insertWaitPoints[56] = "0";
									insertWaitPoints[57] = "0";
									insertWaitPoints[58] = "0";
									insertWaitPoints[59] = "0";
									insertWaitPoints[60] = "0";
									insertWaitPoints[61] = "0";
									insertWaitPoints[62] = "0";
									insertWaitPoints[63] = "0";
									insertWaitPoints[64] = "0";
									insertWaitPoints[65] = "0";
									insertWaitPoints[66] = "0";
									insertWaitPoints[67] = "0";
									insertWaitPoints[68] = "0";
									insertWaitPoints[69] = "0";
									insertWaitPoints[70] = "0";
									insertWaitPoints[71] = "0";
									insertWaitPoints[72] = "0";
									insertWaitPoints[73] = "0";
									insertWaitPoints[74] = "0";
									insertWaitPoints[75] = "0";
									insertWaitPoints[76] = "0";
									insertWaitPoints[77] = "0";
									insertWaitPoints[78] = "0";
									insertWaitPoints[79] = "0";
									insertWaitPoints[80] = "0";
									insertWaitPoints[81] = "0";
									insertWaitPoints[82] = "0";
									insertWaitPoints[83] = "0";
									insertWaitPoints[84] = "0";
									insertWaitPoints[85] = "0";
									insertWaitPoints[86] = "0";
									insertWaitPoints[87] = "0";
									insertWaitPoints[88] = "0";
									insertWaitPoints[89] = "0";
									insertWaitPoints[90] = "0";
									insertWaitPoints[91] = "0";
									insertWaitPoints[92] = "0";
									insertWaitPoints[93] = "0";
									insertWaitPoints[94] = "0";
									insertWaitPoints[95] = "0";
									insertWaitPoints[96] = "0";
									insertWaitPoints[97] = "0";
									insertWaitPoints[98] = "0";
									insertWaitPoints[99] = "0";
									insertWaitPoints[100] = "0";
									insertWaitPoints[101] = "0";
									insertWaitPoints[102] = "0";
									insertWaitPoints[103] = "0";
									insertWaitPoints[104] = "0";
									insertWaitPoints[105] = "0";
									insertWaitPoints[106] = "0";
									insertWaitPoints[107] = "0";
									insertWaitPoints[108] = "0";
									insertWaitPoints[109] = "0";
									insertWaitPoints[110] = "0";
									insertWaitPoints[111] = "0";
									insertWaitPoints[112] = "0";
									insertWaitPoints[113] = "0";
									insertWaitPoints[114] = "0";
									insertWaitPoints[115] = "0";
									insertWaitPoints[116] = "0";
									insertWaitPoints[117] = "0";
									insertWaitPoints[118] = "0";
									insertWaitPoints[119] = "0";
									insertWaitPoints[120] = "0";
									insertWaitPoints[121] = "0";
									insertWaitPoints[122] = "0";
									insertWaitPoints[123] = "0";
									insertWaitPoints[124] = "0";
									insertWaitPoints[125] = "0";
									insertWaitPoints[126] = "0";
									insertWaitPoints[127] = "0";
									insertWaitPoints[128] = "0";
									insertWaitPoints[129] = "0";
									insertWaitPoints[130] = "0";
									insertWaitPoints[131] = "0";
									insertWaitPoints[132] = "0";
									insertWaitPoints[133] = "0";
									insertWaitPoints[134] = "0";
									insertWaitPoints[135] = "0";
									insertWaitPoints[136] = "0";
									insertWaitPoints[137] = "0";
									insertWaitPoints[138] = "0";
									insertWaitPoints[139] = "0";
									insertWaitPoints[140] = "0";
									insertWaitPoints[141] = "10000";
									insertWaitPoints[142] = "20000";
									insertWaitPoints[143] = "0";
									insertWaitPoints[144] = (halflength).ToString();
									// Both ties of a conference go in one frame; the yield follows
									// the pair.
									ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
								}
								// One frame passes per conference after its two inserts.
								yield return null;
							}
						}
						
						// per conference: the two preliminary winners meet
						if (numberOfPlayoffRounds == 1) {
							// The conference ids are read again for this stage, with the same
							// two-row limit as the first stage.
							int[] conferenceids = new int[2];
							// The conference ids are read again for this stage.
							qry = "SELECT conferenceID  FROM conferencenames WHERE leagueID = " + currentCompID + ";";
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							if (massQ.Count > 0) {
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									if (i <= 1) {
										conferenceids[i] = System.Convert.ToInt32(line[0].ToString());
									}
								}
							}
							// One frame passes after the conference read.
							yield return null;
							
							// Each conference is handled in the order of conferenceids.
							for (int c = 0; c < 2; c++) {
								// The same latest qualifying finals are read for each conference.
								// The conference check below keeps only the winners belonging to
								// conference c.
								qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
									" matchschedule WHERE leagueID = " + 
									currentCompID.ToString() + " AND matchtype = 1 AND seasonnum = " +
									sep.ToString() + " ORDER BY roundnum DESC LIMIT 4;";
								// The same four rows are read on each pass.
								massQ = new ArrayList();
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								// Sized for the two qualifying final winners of one conference.
								int[] winners = new int[2];
								// When no qualifying rows are found, this conference writes
								// nothing, but the loop still yields once for it.
								if (massQ.Count > 0) {
									// winnerIter restarts at 0 for each conference.
									int winnerIter = 0;
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										int thismatchID = System.Convert.ToInt32(line[0].ToString());
										int thishometeamID = System.Convert.ToInt32(line[1].ToString());
										int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
										int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
										int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
										int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
										// Home is the default winner. It changes only on a higher
										// away score, or on a draw where winnerifdrawid names the
										// away team.
										int winnerID = thishometeamID;
										
										if (thishometeamScore > thisawayteamScore) {
											winnerID = thishometeamID;
										}
										if (thisawayteamScore > thishometeamScore) {
											winnerID = thisawayteamID;
										}
										if (thishometeamScore == thisawayteamScore) {
											if (winnerifdrawid == thisawayteamID) {
												winnerID = thisawayteamID;
											} else {
												winnerID = thishometeamID;
											}
										}
										
										// A winner counts for this conference only if its team row
										// carries conference c, so each conference should yield
										// exactly two winners from the four matches.
										qry = "SELECT teamid FROM  teams WHERE teamid = " + 
											winnerID.ToString() + " AND conferenceID = " + 
											conferenceids[c].ToString() + ";";
										// confCheck is a separate list, so massQ keeps the match
										// rows still being looped over.
										ArrayList confCheck = new ArrayList();
										confCheck = ui.db.BasicQueryReturnArrayList(qry);
										// A winner outside conference c is skipped without taking
										// a slot.
										if (confCheck.Count > 0) {
											// Kept winners fill slots 0 and 1 in match order.
											winners[winnerIter] = winnerID;
											winnerIter++;
										}
									}
									
									// switch the winners ids over to the team ids of the teams that placed them in in the rbns
									qry = "SELECT teamid FROM  teams WHERE teamid = " + 
										winners[0] + " OR teamid = " +
										winners[1] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
									// Ordering the two conference qualifiers by ladder makes the
									// better-placed one the home team of the conference final.
									massQ = new ArrayList();
									// massQ is reused only after the match loop has finished.
									massQ = ui.db.BasicQueryReturnArrayList(qry);
									if (massQ.Count > 0) {
										for (int i = 0; i < massQ.Count; i++) {
											ArrayList line = new ArrayList();
											line = (ArrayList)massQ[i];
											// Entry i takes ladder row i.
											winners[i] = System.Convert.ToInt32(line[0].ToString());
										}
									}
									
									insertWaitPoints[0] = "NULL";
									insertWaitPoints[1] = currentCompID.ToString();
									// Example: conference qualifiers 3 and 15, with 3 placed
									// higher, give 3 as host.
									insertWaitPoints[2] = winners[0].ToString();
									insertWaitPoints[3] = winners[1].ToString();
									// The conference final is stored as matchtype 2, and the grand
									// final stage reads it by that value.
									insertWaitPoints[4] = "2";
									insertWaitPoints[5] = sep.ToString();
									// Both conference finals share cr + 1 and form the second
									// finals round.
									insertWaitPoints[6] = (cr + 1).ToString();
									insertWaitPoints[7] = "0";
									insertWaitPoints[8] = "0";
									insertWaitPoints[9] = "0";
									if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
										insertWaitPoints[10] = "1";
									} else {
										insertWaitPoints[10] = "0";
									}
									insertWaitPoints[11] = "0";
									insertWaitPoints[12] = "0";
									insertWaitPoints[13] = "0";
									insertWaitPoints[14] = "0";
									insertWaitPoints[15] = "0";
									insertWaitPoints[16] = "0";
									insertWaitPoints[17] = "0";
									insertWaitPoints[18] = "0";
									insertWaitPoints[19] = "0";
									insertWaitPoints[20] = "0";
									insertWaitPoints[21] = "0";
									insertWaitPoints[22] = "0";
									insertWaitPoints[23] = "0";
									insertWaitPoints[24] = "0";
									insertWaitPoints[25] = "0";
									insertWaitPoints[26] = "0";
									insertWaitPoints[27] = "0";
									insertWaitPoints[28] = "0";
									insertWaitPoints[29] = "0";
									insertWaitPoints[30] = "0";
									insertWaitPoints[31] = "0";
									insertWaitPoints[32] = "0";
									insertWaitPoints[33] = "0";
									insertWaitPoints[34] = "0";
									insertWaitPoints[35] = "0";
									insertWaitPoints[36] = "0";
									insertWaitPoints[37] = "0";
									insertWaitPoints[38] = "0";
									insertWaitPoints[39] = "0";
									insertWaitPoints[40] = "0";
									insertWaitPoints[41] = "0";
									insertWaitPoints[42] = "0";
									insertWaitPoints[43] = "0";
									insertWaitPoints[44] = "0";
									insertWaitPoints[45] = "0";
									insertWaitPoints[46] = "0";
									insertWaitPoints[47] = "0";
									insertWaitPoints[48] = "0";
									insertWaitPoints[49] = "0";
									insertWaitPoints[50] = "0";
									insertWaitPoints[51] = "0";
									insertWaitPoints[52] = "0";
									insertWaitPoints[53] = "0";
									insertWaitPoints[54] = "0";
									insertWaitPoints[55] = "0";
									insertWaitPoints[56] = "0";
									insertWaitPoints[57] = "0";
									insertWaitPoints[58] = "0";
									insertWaitPoints[59] = "0";
									insertWaitPoints[60] = "0";
									insertWaitPoints[61] = "0";
									insertWaitPoints[62] = "0";
									insertWaitPoints[63] = "0";
									insertWaitPoints[64] = "0";
									insertWaitPoints[65] = "0";
									insertWaitPoints[66] = "0";
									insertWaitPoints[67] = "0";
									insertWaitPoints[68] = "0";
									insertWaitPoints[69] = "0";
									insertWaitPoints[70] = "0";
									insertWaitPoints[71] = "0";
									insertWaitPoints[72] = "0";
									insertWaitPoints[73] = "0";
									insertWaitPoints[74] = "0";
									insertWaitPoints[75] = "0";
									insertWaitPoints[76] = "0";
									insertWaitPoints[77] = "0";
									insertWaitPoints[78] = "0";
									insertWaitPoints[79] = "0";
									insertWaitPoints[80] = "0";
									insertWaitPoints[81] = "0";
									insertWaitPoints[82] = "0";
									insertWaitPoints[83] = "0";
									insertWaitPoints[84] = "0";
									insertWaitPoints[85] = "0";
									insertWaitPoints[86] = "0";
									insertWaitPoints[87] = "0";
									insertWaitPoints[88] = "0";
									insertWaitPoints[89] = "0";
									insertWaitPoints[90] = "0";
									insertWaitPoints[91] = "0";
									insertWaitPoints[92] = "0";
									insertWaitPoints[93] = "0";
									insertWaitPoints[94] = "0";
									insertWaitPoints[95] = "0";
									insertWaitPoints[96] = "0";
									insertWaitPoints[97] = "0";
									insertWaitPoints[98] = "0";
									insertWaitPoints[99] = "0";
									insertWaitPoints[100] = "0";
									insertWaitPoints[101] = "0";
									insertWaitPoints[102] = "0";
									insertWaitPoints[103] = "0";
									insertWaitPoints[104] = "0";
									insertWaitPoints[105] = "0";
									insertWaitPoints[106] = "0";
									insertWaitPoints[107] = "0";
									insertWaitPoints[108] = "0";
									insertWaitPoints[109] = "0";
									insertWaitPoints[110] = "0";
									insertWaitPoints[111] = "0";
									insertWaitPoints[112] = "0";
									insertWaitPoints[113] = "0";
									insertWaitPoints[114] = "0";
									insertWaitPoints[115] = "0";
									insertWaitPoints[116] = "0";
									insertWaitPoints[117] = "0";
									insertWaitPoints[118] = "0";
									insertWaitPoints[119] = "0";
									insertWaitPoints[120] = "0";
									insertWaitPoints[121] = "0";
									insertWaitPoints[122] = "0";
									insertWaitPoints[123] = "0";
									insertWaitPoints[124] = "0";
									insertWaitPoints[125] = "0";
									insertWaitPoints[126] = "0";
									insertWaitPoints[127] = "0";
									insertWaitPoints[128] = "0";
									insertWaitPoints[129] = "0";
									insertWaitPoints[130] = "0";
									insertWaitPoints[131] = "0";
									insertWaitPoints[132] = "0";
									insertWaitPoints[133] = "0";
									insertWaitPoints[134] = "0";
									insertWaitPoints[135] = "0";
									insertWaitPoints[136] = "0";
									insertWaitPoints[137] = "0";
									insertWaitPoints[138] = "0";
									insertWaitPoints[139] = "0";
									insertWaitPoints[140] = "0";
									insertWaitPoints[141] = "10000";
									insertWaitPoints[142] = "20000";
									insertWaitPoints[143] = "0";
									insertWaitPoints[144] = (halflength).ToString();
									// The conference final is written, and the yield follows it
									// once per conference.
									ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
								}
								// One frame passes per conference after its conference final.
								yield return null;
							}
						}
						
						// grand final between the two conference winners
						if (numberOfPlayoffRounds == 2) {
							// Reads the two conference finals, which are stored as matchtype 2.
							qry = "SELECT matchID, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM " +
								" matchschedule WHERE leagueID = " + 
								currentCompID.ToString() + " AND matchtype = 2 AND seasonnum = " +
								sep.ToString() + " ORDER BY roundnum DESC LIMIT 2;";
							// The two matchtype 2 conference finals are read.
							massQ = new ArrayList();
							massQ = ui.db.BasicQueryReturnArrayList(qry);
							int[] loserteams = new int[2];
							// When no rows are found, nothing is written, and the next call
							// retries this branch.
							if (massQ.Count > 0) {
								int loserIter = 0;
								for (int i = 0; i < massQ.Count; i++) {
									ArrayList line = new ArrayList();
									line = (ArrayList)massQ[i];
									int thismatchID = System.Convert.ToInt32(line[0].ToString());
									int thishometeamID = System.Convert.ToInt32(line[1].ToString());
									int thisawayteamID = System.Convert.ToInt32(line[2].ToString());
									int thishometeamScore = System.Convert.ToInt32(line[3].ToString());
									int thisawayteamScore = System.Convert.ToInt32(line[4].ToString());
									int winnerifdrawid = System.Convert.ToInt32(line[5].ToString());
									// The same draw rule decides each conference final.
									int winnerID = thishometeamID;
									
									// Example: 20-10 sends the home side through.
									if (thishometeamScore > thisawayteamScore) {
										winnerID = thishometeamID;
									}
									if (thisawayteamScore > thishometeamScore) {
										winnerID = thisawayteamID;
									}
									if (thishometeamScore == thisawayteamScore) {
										if (winnerifdrawid == thisawayteamID) {
											winnerID = thisawayteamID;
										} else {
											winnerID = thishometeamID;
										}
									}
									loserteams[loserIter] = winnerID;
									loserIter++;
								}
								
								// switch the winners ids over to the team ids of the teams that placed them in in the rbns
								qry = "SELECT teamid FROM  teams WHERE teamid = " + 
									loserteams[0] + " OR teamid = " +
									loserteams[1] + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
								// The better-placed conference winner goes to index 0 and hosts
								// the grand final.
								massQ = new ArrayList();
								// The two conference winners come back in ladder order.
								massQ = ui.db.BasicQueryReturnArrayList(qry);
								if (massQ.Count > 0) {
									for (int i = 0; i < massQ.Count; i++) {
										ArrayList line = new ArrayList();
										line = (ArrayList)massQ[i];
										// Entry i takes ladder row i.
										loserteams[i] = System.Convert.ToInt32(line[0].ToString());
									}
								}
								
								insertWaitPoints[0] = "NULL";
								insertWaitPoints[1] = currentCompID.ToString();
								// Example: conference winners 3 and 40, with 40 placed higher,
								// give 40 as host.
								insertWaitPoints[2] = loserteams[0].ToString();
								insertWaitPoints[3] = loserteams[1].ToString();
								// matchtype 3 makes this row the grand final.
								insertWaitPoints[4] = "3";
								insertWaitPoints[5] = sep.ToString();
								// The grand final goes into cr + 1.
								insertWaitPoints[6] = (cr + 1).ToString();
								insertWaitPoints[7] = "0";
								insertWaitPoints[8] = "0";
								insertWaitPoints[9] = "0";
								if (insertWaitPoints[2] == ui.userTeamID.ToString() || insertWaitPoints[3] == ui.userTeamID.ToString()) {
									insertWaitPoints[10] = "1";
								} else {
									insertWaitPoints[10] = "0";
								}
								insertWaitPoints[11] = "0";
								insertWaitPoints[12] = "0";
								insertWaitPoints[13] = "0";
								insertWaitPoints[14] = "0";
								insertWaitPoints[15] = "0";
								insertWaitPoints[16] = "0";
								insertWaitPoints[17] = "0";
								insertWaitPoints[18] = "0";
								insertWaitPoints[19] = "0";
								insertWaitPoints[20] = "0";
								insertWaitPoints[21] = "0";
								insertWaitPoints[22] = "0";
								insertWaitPoints[23] = "0";
								insertWaitPoints[24] = "0";
								insertWaitPoints[25] = "0";
								insertWaitPoints[26] = "0";
								insertWaitPoints[27] = "0";
								insertWaitPoints[28] = "0";
								insertWaitPoints[29] = "0";
								insertWaitPoints[30] = "0";
								insertWaitPoints[31] = "0";
								insertWaitPoints[32] = "0";
								insertWaitPoints[33] = "0";
								insertWaitPoints[34] = "0";
								insertWaitPoints[35] = "0";
								insertWaitPoints[36] = "0";
								insertWaitPoints[37] = "0";
								insertWaitPoints[38] = "0";
								insertWaitPoints[39] = "0";
								insertWaitPoints[40] = "0";
								insertWaitPoints[41] = "0";
								insertWaitPoints[42] = "0";
								insertWaitPoints[43] = "0";
								insertWaitPoints[44] = "0";
								insertWaitPoints[45] = "0";
								insertWaitPoints[46] = "0";
								insertWaitPoints[47] = "0";
								insertWaitPoints[48] = "0";
								insertWaitPoints[49] = "0";
								insertWaitPoints[50] = "0";
								insertWaitPoints[51] = "0";
								insertWaitPoints[52] = "0";
								insertWaitPoints[53] = "0";
								insertWaitPoints[54] = "0";
								insertWaitPoints[55] = "0";
								insertWaitPoints[56] = "0";
								insertWaitPoints[57] = "0";
								insertWaitPoints[58] = "0";
								insertWaitPoints[59] = "0";
								insertWaitPoints[60] = "0";
								insertWaitPoints[61] = "0";
								insertWaitPoints[62] = "0";
								insertWaitPoints[63] = "0";
								insertWaitPoints[64] = "0";
								insertWaitPoints[65] = "0";
								insertWaitPoints[66] = "0";
								insertWaitPoints[67] = "0";
								insertWaitPoints[68] = "0";
								insertWaitPoints[69] = "0";
								insertWaitPoints[70] = "0";
								insertWaitPoints[71] = "0";
								insertWaitPoints[72] = "0";
								insertWaitPoints[73] = "0";
								insertWaitPoints[74] = "0";
								insertWaitPoints[75] = "0";
								insertWaitPoints[76] = "0";
								insertWaitPoints[77] = "0";
								insertWaitPoints[78] = "0";
								insertWaitPoints[79] = "0";
								insertWaitPoints[80] = "0";
								insertWaitPoints[81] = "0";
								insertWaitPoints[82] = "0";
								insertWaitPoints[83] = "0";
								insertWaitPoints[84] = "0";
								insertWaitPoints[85] = "0";
								insertWaitPoints[86] = "0";
								insertWaitPoints[87] = "0";
								insertWaitPoints[88] = "0";
								insertWaitPoints[89] = "0";
								insertWaitPoints[90] = "0";
								insertWaitPoints[91] = "0";
								insertWaitPoints[92] = "0";
								insertWaitPoints[93] = "0";
								insertWaitPoints[94] = "0";
								insertWaitPoints[95] = "0";
								insertWaitPoints[96] = "0";
								insertWaitPoints[97] = "0";
								insertWaitPoints[98] = "0";
								insertWaitPoints[99] = "0";
								insertWaitPoints[100] = "0";
								insertWaitPoints[101] = "0";
								insertWaitPoints[102] = "0";
								insertWaitPoints[103] = "0";
								insertWaitPoints[104] = "0";
								insertWaitPoints[105] = "0";
								insertWaitPoints[106] = "0";
								insertWaitPoints[107] = "0";
								insertWaitPoints[108] = "0";
								insertWaitPoints[109] = "0";
								insertWaitPoints[110] = "0";
								insertWaitPoints[111] = "0";
								insertWaitPoints[112] = "0";
								insertWaitPoints[113] = "0";
								insertWaitPoints[114] = "0";
								insertWaitPoints[115] = "0";
								insertWaitPoints[116] = "0";
								insertWaitPoints[117] = "0";
								insertWaitPoints[118] = "0";
								insertWaitPoints[119] = "0";
								insertWaitPoints[120] = "0";
								insertWaitPoints[121] = "0";
								insertWaitPoints[122] = "0";
								insertWaitPoints[123] = "0";
								insertWaitPoints[124] = "0";
								insertWaitPoints[125] = "0";
								insertWaitPoints[126] = "0";
								insertWaitPoints[127] = "0";
								insertWaitPoints[128] = "0";
								insertWaitPoints[129] = "0";
								insertWaitPoints[130] = "0";
								insertWaitPoints[131] = "0";
								insertWaitPoints[132] = "0";
								insertWaitPoints[133] = "0";
								insertWaitPoints[134] = "0";
								insertWaitPoints[135] = "0";
								insertWaitPoints[136] = "0";
								insertWaitPoints[137] = "0";
								insertWaitPoints[138] = "0";
								insertWaitPoints[139] = "0";
								insertWaitPoints[140] = "0";
								insertWaitPoints[141] = "10000";
								insertWaitPoints[142] = "20000";
								insertWaitPoints[143] = "0";
								insertWaitPoints[144] = (halflength).ToString();
								// No yield follows; this grand final insert is the last write for
								// this competition.
								ui.db.InsertIntoSpecific(sql, insertTable, insertWaitPoints);
							}
						}
					}
				}
			}
		}
		
		// The counter moves once per full pass over every competition, after the last insert, and
		// only when incpopUpIterOnCompletion is set.
		if (incpopUpIterOnCompletion) {
			// ++ raises popupIteration by exactly one, however many competitions or fixtures were
			// handled.
			ui.popupIteration ++;
		}
		
		// The coroutine always ends with a yield, so one more frame passes after the counter
		// update.
		yield return null;
	}
}

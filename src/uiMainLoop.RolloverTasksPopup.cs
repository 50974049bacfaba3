/*
 * Runs the weekly round advance as a popup with a progress bar, driven by one method that is
 * called every frame while the popup is open. On the first frame it decides once whether this run
 * ends the season, by checking each league for a played match of type 3 in its current season.
 * That answer steers several later stages. After that, each frame turns the count-up timer into a
 * bar fill, and the step counter in ui starts one stage at a time, mostly as coroutines, once the
 * fill passes that stage's fraction. Offers on the user's players are gathered into slot 0 of
 * popupDataTable and popupPlayerTable, and the run holds while the user answers them in order.
 * Mid-season it ends by moving the week and round on and returning home; at season end it reopens
 * as popup 21.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public partial class uiMainLoop: MonoBehaviour 
{
	
	/// <summary>
	/// Drawn every frame while the round-advance popup is open. popupIteration is a step counter.
	/// An even value starts a stage once the bar passes that stage's fraction, and an odd value
	/// waits for it. A stage whose flag is off jumps the bar to the next stage's fraction and adds
	/// 2, which skips its wait step. Otherwise it starts the stage's coroutine and adds 1. Apart
	/// from step 9, nothing in this method moves an odd value on, so the run only continues once
	/// popupIteration is advanced elsewhere.
	/// </summary>
	private void DrawRollOverTasksPopup()
	{
		// The setup block runs only on a frame where initialisePopUp is set, and clears the flag
		// at once. Later frames therefore skip straight to drawing and the stage checks, and the
		// league queries below run once per opening rather than every frame.
		if (ui.initialisePopUp) {
			ui.initialisePopUp = false;
			// Every run starts from step 0, so no stage from an earlier run is resumed.
			ui.popupIteration = 0;
			
			// Assumed true until a league is found with no played match of type 3 in its current
			// season. A single such league blocks the new season for all leagues. With no leagues
			// at all, it stays true. The value is fixed for the whole run and picks between the
			// mid-season and season-end paths in the steps below.
			ui.canGoToNewSeason = true;
			
			// get league played playoff match info as can then determine if we can go to a new season
			string q = "SELECT leagueID FROM leaguedetials;";
			// q2 is rebuilt for each league inside the loop below, so its starting value is never
			// sent.
			string q2 = string.Empty;
			ArrayList results = new ArrayList();
			// Each result is a list of rows, and each row is itself an ArrayList of column values,
			// as the cast inside the loop shows. An empty result skips the loop entirely.
			results = ui.db.BasicQueryReturnArrayList(q);
			
			if (results.Count > 0) {
				ArrayList currLeagueInfo;
				
				// The loop has no early exit. Every league is queried even after one has already
				// set canGoToNewSeason to false, and nothing here can set it back to true.
				for(int i = 0; i < results.Count; i ++){
					currLeagueInfo = new ArrayList();
					// The freshly made ArrayList is replaced by the row at index i, so
					// currLeagueInfo ends up pointing at that row.
					currLeagueInfo = (ArrayList)results[i];
					
					// The league id is read from column 0 through its string form. A value that is
					// not a whole number makes Convert.ToInt32 throw, which ends this frame's
					// setup before the popup is enabled.
					int leagueID = Convert.ToInt32(currLeagueInfo[0].ToString());
					// Each league is checked against its own current season number, one query per
					// league.
					int seasonnum = getCurrentSeasonOfLeague(leagueID);
					
					// Only the number of rows this query returns is checked below. For example, a
					// league in its current season with one played match of type 3 gives one row
					// and leaves the flag alone.
					q2 = "SELECT matchID, hometeamID, awayteamID, roundnum, played, resultsvisible, viewing, fullsim, dataimported, hometeam_score " + // 0, 1, 2, 3, 4, 5, 6, 7, 8, 9
							", awayteam_score FROM matchschedule WHERE matchtype = 3" + // 10
							" AND played = 1" +
							" AND leagueID = " + leagueID.ToString() + 
							" AND seasonnum = " + seasonnum.ToString() + 
							";";
					ArrayList results2 = new ArrayList();
					// The result is fetched fresh for each league, so a row from one league never
					// counts for another.
					results2 = ui.db.BasicQueryReturnArrayList(q2);
					
					// A count of zero is the only case that changes the flag. One row or more
					// leaves it as it was.
					if (results2.Count <= 0) {
						ui.canGoToNewSeason = false;
					}
				}
			}
			
			// Cleared so the first frames show only the localised "Advancing round" text, with no
			// stage suffix.
			ui.rolloverDetialsString = string.Empty;
			
			// Total length of the run in timer units. The bar shows uiCountUpTimer /
			// rollovermaxtime, so a timer of 35 shows half full. The INIT copy lets the lateness
			// check cap how far the length may grow.
			ui.rollovermaxtime = 70f;
	    	// The INIT copy is taken right after the length is set, so both start at 70 and the
	    	// lateness check measures growth from 0.
	    	ui.rollovermaxtimeINIT = ui.rollovermaxtime;
			
			string dialoguename = "UI/Canvas2/RollOverTasksPopup";
			// The message text and slider are cleared before the popup is enabled, so no text or
			// fill from an earlier run shows on the first drawn frame.
			GameObject.Find(dialoguename + "/MainPanel/MessageText").GetComponent<Text>().text = string.Empty;
			GameObject.Find(dialoguename + "/ProgressBarSlider").GetComponent<Slider>().value = 0;
			
			// Called only in the setup frame, after the widgets have been reset.
			enableThisPopUp(dialoguename);
		}
		
		// q1 is shared by the offer query, the bidding-team lookups, the player query and the
		// squad-team lookups at step 8. Each one overwrites the last before it is sent.
		string q1 = string.Empty;
		// The same path as the setup block, rebuilt every frame because the setup block's variable
		// only exists inside that block.
		string dialoguename2 = "UI/Canvas2/RollOverTasksPopup";
		
		// This reset is overwritten later in the same frame by the computed fill, so only that
		// later value is shown.
		GameObject.Find(dialoguename2 + "/ProgressBarSlider").GetComponent<Slider>().value = 0;
		
		// rolloverDetialsString holds the running stage's label and is passed through
		// getLocalisedString. The stage labels set below are therefore lookup keys, not display
		// text.
		string progressBarTxtStr = getLocalisedString("Advancing round");
		if (ui.rolloverDetialsString != string.Empty) {
			// For example, with the label "Updating Player Offers" the text becomes the localised
			// "Advancing round", then " - ", then the localised label.
			progressBarTxtStr = progressBarTxtStr + " - " + getLocalisedString(ui.rolloverDetialsString);
		}
		GameObject.Find(dialoguename2 + "/MainPanel/MessageText").GetComponent<Text>().text = progressBarTxtStr;
		
		// Clamped so the bar never overfills. The stage checks below also compare against this
		// clamped value.
		float progressVal = ui.uiCountUpTimer / ui.rollovermaxtime;
		if (progressVal > 1) {
			progressVal = 1;
		}
		GameObject.Find(dialoguename2 + "/ProgressBarSlider").GetComponent<Slider>().value = progressVal;
		
		// The first stage waits for a fill above 0.02, which is 1.4 timer units at the starting
		// length of 70.
		if (ui.popupIteration == 0 && progressVal > 0.02f) {
			if (!ui.updateFacilityRevenueAndUpkeep) {
				// Skip path: jump the bar to the next stage's start (0.1 * 70 = 7 timer units) and
				// add 2 so the wait step is passed over. The next stage's strict > test then
				// starts it as soon as the timer moves on.
				progressVal = 0.1f;
				// The local progressVal is changed as well as the timer, so later checks in this
				// same frame see the jumped value of 0.1.
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				bool initialise = true;
				// Unity runs a started coroutine up to its first yield inside StartCoroutine. The
				// coroutine's first part has therefore run before the label below is set.
				StartCoroutine(COROUTINEupdateFacilityRevenueAndUpkeep(initialise));
				// Moves to odd step 1, where the run waits for this stage.
				ui.popupIteration ++;
				ui.rolloverDetialsString = "Updating Facility Revenue and Upkeep";
			}
		}
		// Wait step for the coroutine started above; it does nothing here.
		if (ui.popupIteration == 1 && progressVal > 0.075f) {
			
		}
		// Step 2 starts once the fill passes 0.1, which is 7 timer units at length 70.
		if (ui.popupIteration == 2 && progressVal > 0.1f) {
			// Training and injuries share one coroutine, which runs if either flag is on. The
			// label names training when both flags are on.
			if (!ui.updatePlayerTraining && !ui.updatePlayerInjuries) {
				progressVal = 0.2f;
				// The skip jumps the timer to 0.2 * 70 = 14 units and lands on step 4.
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				bool initialise = true;
				// The coroutine gets the user's team id and the value 1. Training and injury runs
				// both go through this one call, whatever mix of the two flags is on.
				StartCoroutine(COROUTINEupdateTraining(initialise, ui.userTeamID, 1));
				
				ui.popupIteration ++;
				// The label is chosen after the coroutine has started. It names injuries only when
				// training is off and injuries are on.
				if (ui.updatePlayerTraining) {
					ui.rolloverDetialsString = "Updating Player Training";
				} else {
					ui.rolloverDetialsString = "Updating Player Injuries";
				}
			}
		}
		// Like the other odd steps, this test has an empty body, so its fraction has no effect of
		// its own.
		if (ui.popupIteration == 3 && progressVal > 0.125f) {
			
		}
		// Step 4 starts once the fill passes 0.2, which is 14 units at length 70.
		if (ui.popupIteration == 4 && progressVal > 0.2f) {
			// This flag also gates the second viewings run at step 16, so turning it off skips
			// both runs.
			if (!ui.generateTransferViewings) {
				progressVal = 0.25f;
				// The skip jumps to 0.25, which is 17.5 units at length 70, and lands on step 6.
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				bool initialise = true;
				// The second argument is true here and false in the later run at step 16.
				StartCoroutine(COROUTINEgenerateNewTransferViewings(initialise, true));
				// No label is set for this stage, so the previous stage's label, or none, stays in
				// the message text while it runs.
				ui.popupIteration ++;
			}
		}
		if (ui.popupIteration == 5 && progressVal > 0.225f) {
			
		}
		// Step 6 starts once the fill passes 0.25.
		if (ui.popupIteration == 6 && progressVal > 0.25f) {
			if (!ui.updatePlayerOffers) {
				progressVal = 0.3f;
				// The skip jumps the timer to 0.3 * 70 = 21 units and lands on step 8.
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				// The offers coroutine is told whether this run ends the season.
				bool seasonEnd = ui.canGoToNewSeason;
				bool initialise = true;
				// The last argument is true in this call.
				StartCoroutine(COROUTINEupdateOffers(initialise, ui.userTeamID, seasonEnd, true));
				ui.popupIteration ++;
				ui.rolloverDetialsString = "Updating Player Offers";
			}
		}
		if (ui.popupIteration == 7 && progressVal > 0.275f) {
			
		}
		// Unlike the coroutine stages, step 8 does all its work within one frame. It runs two
		// queries, plus one team lookup for each kept offer and further lookups for each loaded
		// player.
		if (ui.popupIteration == 8 && progressVal > 0.3f) {
			// The same considerPlayerOffers flag gates both building the offer list here and
			// considering offers at step 10.
			if (!ui.considerPlayerOffers) {
				// The skip jumps to 0.4, which is step 10's start, and lands on step 10. Step 9
				// and the offers popup are never reached in that case.
				progressVal = 0.4f;
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				// Only offers on the user's own players with a viewingteamoffercontract of at
				// least 1 are gathered.
				q1 = "SELECT playerid, viewingteamid, viewingteamoffervalue FROM transferviewings" +
					" WHERE listingteamid = " + ui.userTeamID.ToString() +
					" AND viewingteamoffercontract >= 1" + 
					" ORDER BY playerid, viewingteamoffervalue DESC;";
				
				ArrayList aresults = new ArrayList();
				// Rows come back as player id, bidding team id and offer value, in that column
				// order, which the indexes in the loop below rely on.
				aresults = ui.db.BasicQueryReturnArrayList(q1);
				// ctr selects slot 0 of popupDataTable. The step 9 check and the offers drawing at
				// the end of this method read the same slot.
				int ctr = 0;
				// Slot 0 of popupDataTable holds this week's offers. numrows and selectedRow are
				// reset so a previous week's rows are never counted.
				ui.popupDataTable[ctr].name = "usertransferoffers";
				ui.popupDataTable[ctr].numrows = 0;
				ui.popupDataTable[ctr].selectedRow = 0;
				// With no rows, dataRow is not reallocated and keeps its earlier contents. numrows
				// of 0 keeps every reader below from touching it.
				if (aresults.Count > 0) {
					// Sized for every offer row as an upper bound. numrows counts the rows
					// actually filled, at most one per player.
					ui.popupDataTable[ctr].dataRow = new tableRow[aresults.Count];
					
					int tempplayerid = 0;
					int curvalid = 0;
					// Rows come sorted by player, with the highest offer first. tempplayerid only
					// moves on after a row is kept, so an unaffordable top bid falls through to
					// the next bid for the same player. The row kept is therefore the highest
					// offer its team can pay, and later rows for that player are passed over. A
					// tempplayerid of 0 stands for no player kept yet.
					for(int k = 0; k < aresults.Count; k ++) {
						ArrayList transferinfo = new ArrayList();
						transferinfo = (ArrayList)aresults[k];
						
						// curvalid is this row's player id. It is compared with the last player
						// that had a kept offer, not with the previous row.
						curvalid = Convert.ToInt32(transferinfo[0].ToString());
						
						// Worked example: rows (12, team 5, 900), (12, team 7, 800), (40, team 5,
						// 300), with team 5 holding 850 and team 7 holding 1000. Row one fails the
						// balance test, so tempplayerid stays 0. Row two is kept for player 12.
						// Row three differs from 12 and is kept for player 40, giving numrows 2.
						if (tempplayerid != curvalid) {
							// get buying team
							int biddingteamid = Convert.ToInt32(transferinfo[1].ToString());
							// get bid
							float offervalue = Convert.ToSingle(transferinfo[2].ToString());
							
							// check if affordable
							float tempbal = 0;
							// Each bid is tested against the bidding team's whole balance on its
							// own. Kept offers are not subtracted, so one team can end up with
							// kept offers on several players.
							tempbal = getTeamFinancialBalance(biddingteamid);
							
							// An offer equal to the bidding team's balance counts as affordable.
							if (tempbal >= offervalue) {
								// numrows is raised first and then used minus one as the index, so
								// rows fill from 0 upward with no gaps. At most one row is kept
								// per result row, so the index stays inside the array sized above.
								ui.popupDataTable[ctr].numrows ++;
								int ctr2 = ui.popupDataTable[ctr].numrows - 1;
								
								// Row layout: intdata[0] is the player id, intdata[1] the bidding
								// team id, and intdata[2] is 0 until the user has answered this
								// offer and 1 after. floatdata[0] is the offer. stringdata[0] and
								// [1] hold the bidding team's city and name, left empty if no team
								// row is found.
								ui.popupDataTable[ctr].dataRow[ctr2].intdata = new int[3];
								ui.popupDataTable[ctr].dataRow[ctr2].floatdata = new float[1];
								ui.popupDataTable[ctr].dataRow[ctr2].stringdata = new string[2];
								
								// intdata[0] is the same value as curvalid for this row.
								ui.popupDataTable[ctr].dataRow[ctr2].intdata[0] = Convert.ToInt32(transferinfo[0].ToString());
								ui.popupDataTable[ctr].dataRow[ctr2].intdata[1] = Convert.ToInt32(transferinfo[1].ToString());
								ui.popupDataTable[ctr].dataRow[ctr2].intdata[2] = 0; // not considered yet
								ui.popupDataTable[ctr].dataRow[ctr2].floatdata[0] = Convert.ToSingle(transferinfo[2].ToString());
								// Both names are emptied before the lookup, so a team id with no
								// teams row still leaves valid empty strings for the drawing code.
								ui.popupDataTable[ctr].dataRow[ctr2].stringdata[0] = string.Empty;
								ui.popupDataTable[ctr].dataRow[ctr2].stringdata[1] = string.Empty;
								
								// Looks up the bidding team by the id just stored in intdata[1].
								// Only the first returned row is used.
								q1 = "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.popupDataTable[ctr].dataRow[ctr2].intdata[1].ToString() + ";";
								ArrayList results1 = new ArrayList();
								results1 = ui.db.BasicQueryReturnArrayList(q1);
								if (results1.Count > 0) {
									ArrayList currTransferTeam = new ArrayList();
									currTransferTeam = (ArrayList)results1[0];
									
									ui.popupDataTable[ctr].dataRow[ctr2].stringdata[0] = currTransferTeam[0].ToString();
									ui.popupDataTable[ctr].dataRow[ctr2].stringdata[1] = currTransferTeam[1].ToString();
								}
								
								// Only a kept row moves tempplayerid on. A player whose bids are
								// all unaffordable therefore gets no row at all and is never shown
								// to the user.
								tempplayerid = curvalid;
							}
						}
					}
				}
				
				
				// GET PLAYERS CURRENTLY BEING CONSIDERED
				string strfilter = string.Empty;
				// Skipped when no offer was kept, leaving popupPlayerTable as it was. Step 9 then
				// moves on without reading it.
				if (ui.popupDataTable[ctr].numrows > 0) {
					// Players are added to the filter in the order of the kept rows, which is
					// ascending player id.
					for(int i = 0; i < ui.popupDataTable[ctr].numrows; i ++) {
						// With two offers this builds "playerid = 12 OR playerid = 40 ". The
						// trailing space keeps it apart from ORDER BY.
						strfilter = strfilter + "playerid = " + ui.popupDataTable[ctr].dataRow[i].intdata[0].ToString() + " ";
						// The last term gets no OR, so the filter is also valid for a single
						// offer, for example "playerid = 12 ".
						if (i != ui.popupDataTable[ctr].numrows - 1) {
							strfilter = strfilter + "OR ";
						}
					}
					
					// The column order in this query fixes every index read below. Adding or
					// moving a column shifts all later indexes, and the trailing comments must be
					// kept in step with it.
					q1 = "SELECT playerid, teamid, firstname, surname, trycelebration" + // 0, 1, 2, 3, 4
		    				",age, height, weight, speed, acceleration" + // 5, 6, 7, 8, 9
		    				", awareness, discipline, fitness,tackling, agility" + // 10, 11, 12, 13, 14
		    				", elusiveness, fend, breaktackle, strength, handling" + // 15, 16, 17, 18, 19
		    				",highball, lineoutjumping, lineoutthrow, rucking, scrummaging" + // 20, 21, 22, 23, 24
		    				", form,passing, kicking, goalkicking, finesse" + // 25, 26, 27, 28, 29
		    				", injury, offloads, bodyfat, leadership" + // 30, 31, 32, 33
		    				",ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT" + // 34, 35, 36, 37, 38
		    				", awarenessINIT, disciplineINIT, fitnessINIT" + // 39, 40, 41
		    				",tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT" + // 42, 43, 44, 45, 46
		    				", strengthINIT, handlingINIT" + // 47, 48
		    				",highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT" + // 49, 50, 51, 52, 53
		    				", formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT" + // 54, 55, 56, 57, 58
		    				", injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT" + // 59, 60, 61, 62
		    				", ovr, emv, country, retirementage, prefposid" + // 63, 64, 65, 66, 67
		    				", contractrenewsetting, contractweeksremaining" + // 68, 69
		    				", physicaltrainingsetting, skilltrainingsetting, focustrainingsetting" + // 70, 71, 72
		    				", weighttrainingsetting, weeklypay" + // 73, 74
		    				", listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR" + // 75, 76, 77, 78, 79
		    				", superbootOVR, ruckOVR, scrumOVR, lineoutOVR" + // 80, 81, 82, 83
		    				", skinColor, baseNum, face, lips, lipsPosVert, ears" + // 84, 85, 86, 87, 88, 89
		    				", eyeColor, eyes, eyesPosVert" + // 90, 91, 92
		    				", eyebrows" + // 93
		    				", nose, nosePosVert, hasHair" + // 94, 95, 96
		    				", hairColor, hair" + // 97, 98
		    				", wrinkles, stubble, beard" + // 99, 100, 101
		    				", curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB" + // 102, 103, 104, 105, 106
		    				", curr_seas_T, curr_seas_TM, curr_seas_TA" + // 107, 108, 109
		    				", curr_seas_PO, curr_seas_PT" + // 110, 111
		    				", curr_seas_IT, curr_seas_FP, curr_seas_O" + // 112, 113, 114
		    				", curr_seas_RJ, curr_seas_RJQ" + // 115, 116
		    				", curr_seas_TF" + // 117
		    				", curr_seas_TC, curr_seas_PF, curr_seas_PC" + // 118, 119, 120
		    				", curr_seas_HE, curr_seas_CS, curr_seas_CA" + // 121, 122, 123
		    				", curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR" + // 124, 125, 126, 127
		    				", curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD" + // 128, 129, 130, 131
		    				", curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD" + // 132, 133, 134, 135
		    				", curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT" + // 136, 137, 138, 139
		    				", curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR" + // 140, 141, 142, 143
		    				", all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB" + // 144, 145, 146, 147, 148
		    				", all_seas_T, all_seas_TM, all_seas_TA" + // 149, 150, 151
		    				", all_seas_PO, all_seas_PT" + // 152, 153
		    				", all_seas_IT, all_seas_FP, all_seas_O" + // 154, 155, 156
		    				", all_seas_RJ, all_seas_RJQ" + // 157, 158
		    				", all_seas_TF" + // 159
		    				", all_seas_TC, all_seas_PF, all_seas_PC" + // 160, 161, 162
		    				", all_seas_HE, all_seas_CS, all_seas_CA" + // 163, 164, 165
		    				", all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR" + // 166, 167, 168, 169
		    				", all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD" + // 170, 171, 172, 173
		    				", all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD" + // 174, 175, 176, 177
		    				", all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT" + // 178, 179, 180, 181
		    				", all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR" + // 182, 183, 184, 185
		    				", international_P, international_MIN, international_CR, international_RM, international_DB" + // 186, 187, 188, 189, 190
		    				", international_T, international_TM, international_TA" + // 191, 192, 193
		    				", international_PO, international_PT" + // 194, 195
		    				", international_IT, international_FP, international_O" + // 196, 197, 198
		    				", international_RJ, international_RJQ" + // 199, 200
		    				", international_TF" + // 201
		    				", international_TC, international_PF, international_PC" + // 202, 203, 204
		    				", international_HE, international_CS, international_CA" + // 205, 206, 207
		    				", international_PS, international_PA, international_DG, international_TR" + // 208, 209, 210, 211
		    				", international_A, international_PTS, international_LJA, international_LJD" + // 212, 213, 214, 215
		    				", international_LTA, international_LTD, international_LCA, international_LCD" + // 216, 217, 218, 219
		    				", international_LHA, international_LHD, international_LTO, international_LT" + // 220, 221, 222, 223
		    				", international_NS, international_SPA, international_SPD, international_PR" + // 224, 225, 226, 227
		    				", singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB" + // 228, 229, 230, 231, 232
		    				", singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA" + // 233, 234, 235
		    				", singlegamehigh_PO, singlegamehigh_PT" + // 236, 237
		    				", singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O" + // 238, 239, 240
		    				", singlegamehigh_RJ, singlegamehigh_RJQ" + // 241, 242
		    				", singlegamehigh_TF" + // 243
		    				", singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC" + // 244, 245, 246
		    				", singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA" + // 247, 248, 249
		    				", singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR" + // 250, 251, 252, 253
		    				", singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD" + // 254, 255, 256, 257
		    				", singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD" + // 258, 259, 260, 261
		    				", singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT" + // 262, 263, 264, 265
		    				", singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR" + // 266, 267, 268, 269
		    				", uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting" + // 270, 271, 272, 273
		    				", skillpreviousgain, skillpreviousgainSetting" + // 274, 275
		    				", player_image_file" + // 276
		    				", injurytype, injuryweeksremaining" + // 277, 278
		    				" FROM players WHERE " + 
		    				strfilter + 
		    				"ORDER BY playerid;" + 
		    				"";
				
					// This result and the offer rows are both in ascending player id with one
					// entry per player. Player i lines up with offer row i as long as every
					// offered player is found. Both tables' selectedRow values are kept equal
					// further down for that reason.
					aresults = new ArrayList();
					aresults = ui.db.BasicQueryReturnArrayList(q1);
					// ctr2 selects slot 0 of popupPlayerTable, which is the slot the offers
					// drawing reads.
					int ctr2 = 0;
					if (aresults.Count > 0) {
						// numPlayers is the number of rows returned. It equals numrows when every
						// offered player is found, since each player id appears once in the
						// filter.
						ui.popupPlayerTable[ctr2].numPlayers = aresults.Count;
						ui.popupPlayerTable[ctr2].players = new playerData[ui.popupPlayerTable[ctr2].numPlayers];
						// Starts on the first player, matching the offer table's selectedRow,
						// which was set to 0 above.
						ui.popupPlayerTable[ctr2].selectedRow = 0;
						
						for (int i = 0; i < ui.popupPlayerTable[ctr2].numPlayers; i ++) {
							
							ArrayList currPlayer = new ArrayList();
							currPlayer = (ArrayList)aresults[i];
							
							// Columns 0 to 4 fill the identity fields. Each value goes through its
							// string form, so a value that does not parse throws out of this
							// method and leaves popupIteration at 8.
							ui.popupPlayerTable[ctr2].players[i].ID = Convert.ToInt32(currPlayer[0].ToString());
							ui.popupPlayerTable[ctr2].players[i].leagueTeamID = Convert.ToInt32(currPlayer[1].ToString());
							ui.popupPlayerTable[ctr2].players[i].firstname = currPlayer[2].ToString();
							ui.popupPlayerTable[ctr2].players[i].lastname = currPlayer[3].ToString();
							ui.popupPlayerTable[ctr2].players[i].trycelebration = Convert.ToInt32(currPlayer[4].ToString());
							// Columns 5 to 33 are the current attributes. Age is converted as an
							// int, and the rest as floats.
							ui.popupPlayerTable[ctr2].players[i].attributes.age = Convert.ToInt32(currPlayer[5].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.height = Convert.ToSingle(currPlayer[6].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.weight = Convert.ToSingle(currPlayer[7].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.speed = Convert.ToSingle(currPlayer[8].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.acceleration = Convert.ToSingle(currPlayer[9].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.awareness = Convert.ToSingle(currPlayer[10].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.discipline = Convert.ToSingle(currPlayer[11].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.fitness = Convert.ToSingle(currPlayer[12].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.tackling = Convert.ToSingle(currPlayer[13].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.agility = Convert.ToSingle(currPlayer[14].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.elusiveness = Convert.ToSingle(currPlayer[15].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.fend = Convert.ToSingle(currPlayer[16].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.breaktackle = Convert.ToSingle(currPlayer[17].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.strength = Convert.ToSingle(currPlayer[18].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.handling = Convert.ToSingle(currPlayer[19].ToString());
							
							ui.popupPlayerTable[ctr2].players[i].attributes.highball = Convert.ToSingle(currPlayer[20].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.lineoutjumping = Convert.ToSingle(currPlayer[21].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.lineoutthrow = Convert.ToSingle(currPlayer[22].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.rucking = Convert.ToSingle(currPlayer[23].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.scrummaging = Convert.ToSingle(currPlayer[24].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.form = Convert.ToSingle(currPlayer[25].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.passing = Convert.ToSingle(currPlayer[26].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.kicking = Convert.ToSingle(currPlayer[27].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.goalkicking = Convert.ToSingle(currPlayer[28].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.finesse = Convert.ToSingle(currPlayer[29].ToString());
							
							ui.popupPlayerTable[ctr2].players[i].attributes.injury = Convert.ToSingle(currPlayer[30].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.offloads = Convert.ToSingle(currPlayer[31].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.bodyfat = Convert.ToSingle(currPlayer[32].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributes.leadership = Convert.ToSingle(currPlayer[33].ToString());
							
							// Columns 34 to 62 are the INIT copies, in the same order as 5 to 33.
							// Each INIT index is the current index plus 29, so age goes from 5 to
							// 34 and leadership from 33 to 62.
							ui.popupPlayerTable[ctr2].players[i].attributesInit.age = Convert.ToInt32(currPlayer[34].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.height = Convert.ToSingle(currPlayer[35].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.weight = Convert.ToSingle(currPlayer[36].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.speed = Convert.ToSingle(currPlayer[37].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.acceleration = Convert.ToSingle(currPlayer[38].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.awareness = Convert.ToSingle(currPlayer[39].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.discipline = Convert.ToSingle(currPlayer[40].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.fitness = Convert.ToSingle(currPlayer[41].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.tackling = Convert.ToSingle(currPlayer[42].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.agility = Convert.ToSingle(currPlayer[43].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.elusiveness = Convert.ToSingle(currPlayer[44].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.fend = Convert.ToSingle(currPlayer[45].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.breaktackle = Convert.ToSingle(currPlayer[46].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.strength = Convert.ToSingle(currPlayer[47].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.handling = Convert.ToSingle(currPlayer[48].ToString());
							
							ui.popupPlayerTable[ctr2].players[i].attributesInit.highball = Convert.ToSingle(currPlayer[49].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.lineoutjumping = Convert.ToSingle(currPlayer[50].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.lineoutthrow = Convert.ToSingle(currPlayer[51].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.rucking = Convert.ToSingle(currPlayer[52].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.scrummaging = Convert.ToSingle(currPlayer[53].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.form = Convert.ToSingle(currPlayer[54].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.passing = Convert.ToSingle(currPlayer[55].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.kicking = Convert.ToSingle(currPlayer[56].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.goalkicking = Convert.ToSingle(currPlayer[57].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.finesse = Convert.ToSingle(currPlayer[58].ToString());
							
							ui.popupPlayerTable[ctr2].players[i].attributesInit.injury = Convert.ToSingle(currPlayer[59].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.offloads = Convert.ToSingle(currPlayer[60].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.bodyfat = Convert.ToSingle(currPlayer[61].ToString());
							ui.popupPlayerTable[ctr2].players[i].attributesInit.leadership = Convert.ToSingle(currPlayer[62].ToString());
							
							// Columns 63 to 75 hold the overall and market values, country,
							// retirement age, preferred position, contract and training settings,
							// pay and the transfer-list flag.
							ui.popupPlayerTable[ctr2].players[i].ovr = Convert.ToSingle(currPlayer[63].ToString());
							ui.popupPlayerTable[ctr2].players[i].emv = Convert.ToSingle(currPlayer[64].ToString());
							ui.popupPlayerTable[ctr2].players[i].country = currPlayer[65].ToString();
							ui.popupPlayerTable[ctr2].players[i].reitrementAge = Convert.ToInt32(currPlayer[66].ToString());
							ui.popupPlayerTable[ctr2].players[i].prefposID = Convert.ToInt32(currPlayer[67].ToString());
							ui.popupPlayerTable[ctr2].players[i].contractrenewsetting = Convert.ToInt32(currPlayer[68].ToString());
							ui.popupPlayerTable[ctr2].players[i].contractweeksremaining = Convert.ToInt32(currPlayer[69].ToString());
							ui.popupPlayerTable[ctr2].players[i].physicaltrainingsetting = Convert.ToInt32(currPlayer[70].ToString());
							ui.popupPlayerTable[ctr2].players[i].skilltrainingsetting = Convert.ToInt32(currPlayer[71].ToString());
							ui.popupPlayerTable[ctr2].players[i].focustrainingsetting = Convert.ToInt32(currPlayer[72].ToString());
							ui.popupPlayerTable[ctr2].players[i].weighttrainingsetting = Convert.ToInt32(currPlayer[73].ToString());
							ui.popupPlayerTable[ctr2].players[i].weeklypay = Convert.ToSingle(currPlayer[74].ToString());
							ui.popupPlayerTable[ctr2].players[i].listedfortransfer = Convert.ToInt32(currPlayer[75].ToString());
							
							// Columns 76 to 83 are the role ratings, all read as floats.
							ui.popupPlayerTable[ctr2].players[i].spaceAttackOVR = Convert.ToSingle(currPlayer[76].ToString());
							ui.popupPlayerTable[ctr2].players[i].powerAttackOVR = Convert.ToSingle(currPlayer[77].ToString());
							ui.popupPlayerTable[ctr2].players[i].defenseOVR = Convert.ToSingle(currPlayer[78].ToString());
							ui.popupPlayerTable[ctr2].players[i].playmakerOVR = Convert.ToSingle(currPlayer[79].ToString());
							ui.popupPlayerTable[ctr2].players[i].superbootOVR = Convert.ToSingle(currPlayer[80].ToString());
							ui.popupPlayerTable[ctr2].players[i].ruckOVR = Convert.ToSingle(currPlayer[81].ToString());
							ui.popupPlayerTable[ctr2].players[i].scrumOVR = Convert.ToSingle(currPlayer[82].ToString());
							ui.popupPlayerTable[ctr2].players[i].lineoutOVR = Convert.ToSingle(currPlayer[83].ToString());
							
							// Columns 84 to 101 describe the face used when an avatar has to be
							// generated. The three PosVert values are floats and the rest are
							// ints.
							ui.popupPlayerTable[ctr2].players[i].appearance.skinColor = Convert.ToInt32(currPlayer[84].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.baseNum = Convert.ToInt32(currPlayer[85].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.face = Convert.ToInt32(currPlayer[86].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.lips = Convert.ToInt32(currPlayer[87].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.lipsPosVert = Convert.ToSingle(currPlayer[88].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.ears = Convert.ToInt32(currPlayer[89].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.eyeColor = Convert.ToInt32(currPlayer[90].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.eyes = Convert.ToInt32(currPlayer[91].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.eyesPosVert = Convert.ToSingle(currPlayer[92].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.eyebrows = Convert.ToInt32(currPlayer[93].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.nose = Convert.ToInt32(currPlayer[94].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.nosePosVert = Convert.ToSingle(currPlayer[95].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.hasHair = Convert.ToInt32(currPlayer[96].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.hairColor = Convert.ToInt32(currPlayer[97].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.hair = Convert.ToInt32(currPlayer[98].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.wrinkles = Convert.ToInt32(currPlayer[99].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.stubble = Convert.ToInt32(currPlayer[100].ToString());
							ui.popupPlayerTable[ctr2].players[i].appearance.beard = Convert.ToInt32(currPlayer[101].ToString());
							
							// Counts are read with Convert.ToUInt16, which throws
							// OverflowException for a negative value or one above 65535. RM is
							// read as Int32 and PR as a float.
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.P = Convert.ToUInt16(currPlayer[102].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.MIN = Convert.ToUInt16(currPlayer[103].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.CR = Convert.ToUInt16(currPlayer[104].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.RM = Convert.ToInt32(currPlayer[105].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.DB = Convert.ToUInt16(currPlayer[106].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.T = Convert.ToUInt16(currPlayer[107].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.TM = Convert.ToUInt16(currPlayer[108].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.TA = Convert.ToUInt16(currPlayer[109].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.PO = Convert.ToUInt16(currPlayer[110].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.PT = Convert.ToUInt16(currPlayer[111].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.IT = Convert.ToUInt16(currPlayer[112].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.FP = Convert.ToUInt16(currPlayer[113].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.O = Convert.ToUInt16(currPlayer[114].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.RJ = Convert.ToUInt16(currPlayer[115].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.RJQ = Convert.ToUInt16(currPlayer[116].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.TF = Convert.ToUInt16(currPlayer[117].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.TC = Convert.ToUInt16(currPlayer[118].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.PF = Convert.ToUInt16(currPlayer[119].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.PC = Convert.ToUInt16(currPlayer[120].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.HE = Convert.ToUInt16(currPlayer[121].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.CS = Convert.ToUInt16(currPlayer[122].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.CA = Convert.ToUInt16(currPlayer[123].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.PS = Convert.ToUInt16(currPlayer[124].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.PA = Convert.ToUInt16(currPlayer[125].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.DG = Convert.ToUInt16(currPlayer[126].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.TR = Convert.ToUInt16(currPlayer[127].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.A = Convert.ToUInt16(currPlayer[128].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.PTS = Convert.ToUInt16(currPlayer[129].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.LJA = Convert.ToUInt16(currPlayer[130].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.LJD = Convert.ToUInt16(currPlayer[131].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.LTA = Convert.ToUInt16(currPlayer[132].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.LTD = Convert.ToUInt16(currPlayer[133].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.LCA = Convert.ToUInt16(currPlayer[134].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.LCD = Convert.ToUInt16(currPlayer[135].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.LHA = Convert.ToUInt16(currPlayer[136].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.LHD = Convert.ToUInt16(currPlayer[137].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.LTO = Convert.ToUInt16(currPlayer[138].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.LT = Convert.ToUInt16(currPlayer[139].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.NS = Convert.ToUInt16(currPlayer[140].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.SPA = Convert.ToUInt16(currPlayer[141].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.SPD = Convert.ToUInt16(currPlayer[142].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsCurrSeason.PR = Convert.ToSingle(currPlayer[143].ToString());
							
							// The all-seasons block repeats the current-season layout 42 columns
							// later, so P moves from 102 to 144 and PR from 143 to 185.
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.P = Convert.ToUInt16(currPlayer[144].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.MIN = Convert.ToUInt16(currPlayer[145].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.CR = Convert.ToUInt16(currPlayer[146].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.RM = Convert.ToInt32(currPlayer[147].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.DB = Convert.ToUInt16(currPlayer[148].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.T = Convert.ToUInt16(currPlayer[149].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.TM = Convert.ToUInt16(currPlayer[150].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.TA = Convert.ToUInt16(currPlayer[151].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.PO = Convert.ToUInt16(currPlayer[152].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.PT = Convert.ToUInt16(currPlayer[153].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.IT = Convert.ToUInt16(currPlayer[154].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.FP = Convert.ToUInt16(currPlayer[155].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.O = Convert.ToUInt16(currPlayer[156].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.RJ = Convert.ToUInt16(currPlayer[157].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.RJQ = Convert.ToUInt16(currPlayer[158].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.TF = Convert.ToUInt16(currPlayer[159].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.TC = Convert.ToUInt16(currPlayer[160].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.PF = Convert.ToUInt16(currPlayer[161].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.PC = Convert.ToUInt16(currPlayer[162].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.HE = Convert.ToUInt16(currPlayer[163].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.CS = Convert.ToUInt16(currPlayer[164].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.CA = Convert.ToUInt16(currPlayer[165].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.PS = Convert.ToUInt16(currPlayer[166].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.PA = Convert.ToUInt16(currPlayer[167].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.DG = Convert.ToUInt16(currPlayer[168].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.TR = Convert.ToUInt16(currPlayer[169].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.A = Convert.ToUInt16(currPlayer[170].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.PTS = Convert.ToUInt16(currPlayer[171].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.LJA = Convert.ToUInt16(currPlayer[172].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.LJD = Convert.ToUInt16(currPlayer[173].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.LTA = Convert.ToUInt16(currPlayer[174].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.LTD = Convert.ToUInt16(currPlayer[175].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.LCA = Convert.ToUInt16(currPlayer[176].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.LCD = Convert.ToUInt16(currPlayer[177].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.LHA = Convert.ToUInt16(currPlayer[178].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.LHD = Convert.ToUInt16(currPlayer[179].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.LTO = Convert.ToUInt16(currPlayer[180].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.LT = Convert.ToUInt16(currPlayer[181].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.NS = Convert.ToUInt16(currPlayer[182].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.SPA = Convert.ToUInt16(currPlayer[183].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.SPD = Convert.ToUInt16(currPlayer[184].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsAllSeasons.PR = Convert.ToSingle(currPlayer[185].ToString());
							
							// International stats follow another 42 columns on, at 186 to 227,
							// with the same int, UInt16 and float mix.
							ui.popupPlayerTable[ctr2].players[i].statsInternational.P = Convert.ToUInt16(currPlayer[186].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.MIN = Convert.ToUInt16(currPlayer[187].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.CR = Convert.ToUInt16(currPlayer[188].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.RM = Convert.ToInt32(currPlayer[189].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.DB = Convert.ToUInt16(currPlayer[190].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.T = Convert.ToUInt16(currPlayer[191].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.TM = Convert.ToUInt16(currPlayer[192].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.TA = Convert.ToUInt16(currPlayer[193].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.PO = Convert.ToUInt16(currPlayer[194].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.PT = Convert.ToUInt16(currPlayer[195].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.IT = Convert.ToUInt16(currPlayer[196].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.FP = Convert.ToUInt16(currPlayer[197].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.O = Convert.ToUInt16(currPlayer[198].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.RJ = Convert.ToUInt16(currPlayer[199].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.RJQ = Convert.ToUInt16(currPlayer[200].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.TF = Convert.ToUInt16(currPlayer[201].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.TC = Convert.ToUInt16(currPlayer[202].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.PF = Convert.ToUInt16(currPlayer[203].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.PC = Convert.ToUInt16(currPlayer[204].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.HE = Convert.ToUInt16(currPlayer[205].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.CS = Convert.ToUInt16(currPlayer[206].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.CA = Convert.ToUInt16(currPlayer[207].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.PS = Convert.ToUInt16(currPlayer[208].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.PA = Convert.ToUInt16(currPlayer[209].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.DG = Convert.ToUInt16(currPlayer[210].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.TR = Convert.ToUInt16(currPlayer[211].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.A = Convert.ToUInt16(currPlayer[212].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.PTS = Convert.ToUInt16(currPlayer[213].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.LJA = Convert.ToUInt16(currPlayer[214].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.LJD = Convert.ToUInt16(currPlayer[215].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.LTA = Convert.ToUInt16(currPlayer[216].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.LTD = Convert.ToUInt16(currPlayer[217].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.LCA = Convert.ToUInt16(currPlayer[218].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.LCD = Convert.ToUInt16(currPlayer[219].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.LHA = Convert.ToUInt16(currPlayer[220].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.LHD = Convert.ToUInt16(currPlayer[221].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.LTO = Convert.ToUInt16(currPlayer[222].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.LT = Convert.ToUInt16(currPlayer[223].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.NS = Convert.ToUInt16(currPlayer[224].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.SPA = Convert.ToUInt16(currPlayer[225].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.SPD = Convert.ToUInt16(currPlayer[226].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsInternational.PR = Convert.ToSingle(currPlayer[227].ToString());
							
							// Single-game highs take the last stats block, 228 to 269, which is
							// 126 columns past the current-season block.
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.P = Convert.ToUInt16(currPlayer[228].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.MIN = Convert.ToUInt16(currPlayer[229].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.CR = Convert.ToUInt16(currPlayer[230].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.RM = Convert.ToInt32(currPlayer[231].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.DB = Convert.ToUInt16(currPlayer[232].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.T = Convert.ToUInt16(currPlayer[233].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.TM = Convert.ToUInt16(currPlayer[234].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.TA = Convert.ToUInt16(currPlayer[235].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.PO = Convert.ToUInt16(currPlayer[236].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.PT = Convert.ToUInt16(currPlayer[237].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.IT = Convert.ToUInt16(currPlayer[238].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.FP = Convert.ToUInt16(currPlayer[239].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.O = Convert.ToUInt16(currPlayer[240].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.RJ = Convert.ToUInt16(currPlayer[241].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.RJQ = Convert.ToUInt16(currPlayer[242].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.TF = Convert.ToUInt16(currPlayer[243].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.TC = Convert.ToUInt16(currPlayer[244].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.PF = Convert.ToUInt16(currPlayer[245].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.PC = Convert.ToUInt16(currPlayer[246].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.HE = Convert.ToUInt16(currPlayer[247].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.CS = Convert.ToUInt16(currPlayer[248].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.CA = Convert.ToUInt16(currPlayer[249].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.PS = Convert.ToUInt16(currPlayer[250].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.PA = Convert.ToUInt16(currPlayer[251].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.DG = Convert.ToUInt16(currPlayer[252].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.TR = Convert.ToUInt16(currPlayer[253].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.A = Convert.ToUInt16(currPlayer[254].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.PTS = Convert.ToUInt16(currPlayer[255].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.LJA = Convert.ToUInt16(currPlayer[256].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.LJD = Convert.ToUInt16(currPlayer[257].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.LTA = Convert.ToUInt16(currPlayer[258].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.LTD = Convert.ToUInt16(currPlayer[259].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.LCA = Convert.ToUInt16(currPlayer[260].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.LCD = Convert.ToUInt16(currPlayer[261].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.LHA = Convert.ToUInt16(currPlayer[262].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.LHD = Convert.ToUInt16(currPlayer[263].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.LTO = Convert.ToUInt16(currPlayer[264].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.LT = Convert.ToUInt16(currPlayer[265].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.NS = Convert.ToUInt16(currPlayer[266].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.SPA = Convert.ToUInt16(currPlayer[267].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.SPD = Convert.ToUInt16(currPlayer[268].ToString());
							ui.popupPlayerTable[ctr2].players[i].statsSingleGameHigh.PR = Convert.ToSingle(currPlayer[269].ToString());
							
							// Columns 270 to 275 carry training progress. The two Setting values
							// are ints and the rest are floats.
							ui.popupPlayerTable[ctr2].players[i].uniqueTrainingFracPhysAtt = Convert.ToSingle(currPlayer[270].ToString());
							ui.popupPlayerTable[ctr2].players[i].uniqueTrainingFracSkills = Convert.ToSingle(currPlayer[271].ToString());
							ui.popupPlayerTable[ctr2].players[i].physicalpreviousgain = Convert.ToSingle(currPlayer[272].ToString());
							ui.popupPlayerTable[ctr2].players[i].physicalpreviousgainSetting = Convert.ToInt32(currPlayer[273].ToString());
							ui.popupPlayerTable[ctr2].players[i].skillpreviousgain = Convert.ToSingle(currPlayer[274].ToString());
							ui.popupPlayerTable[ctr2].players[i].skillpreviousgainSetting = Convert.ToInt32(currPlayer[275].ToString());
							
							// The image file name is also used below to look for a bundled picture
							// when the avatar is loaded.
							ui.popupPlayerTable[ctr2].players[i].player_image_file = currPlayer[276].ToString();
							
							// Injury type is read as an int, and the weeks remaining as a float.
							ui.popupPlayerTable[ctr2].players[i].injurytype = Convert.ToInt32(currPlayer[277].ToString());
							ui.popupPlayerTable[ctr2].players[i].injuryweeksremaining = Convert.ToSingle(currPlayer[278].ToString());
							
							// Both temporary arrays get five entries set to zero each time players
							// are loaded here.
							ui.popupPlayerTable[ctr2].players[i].tempintarray1 = new int[5];
							for(int j = 0; j < ui.popupPlayerTable[ctr2].players[i].tempintarray1.Length; j ++) {
								ui.popupPlayerTable[ctr2].players[i].tempintarray1[j] = 0;
							}
							ui.popupPlayerTable[ctr2].players[i].tempintarray2 = new int[5];
							for(int j = 0; j < ui.popupPlayerTable[ctr2].players[i].tempintarray2.Length; j ++) {
								ui.popupPlayerTable[ctr2].players[i].tempintarray2[j] = 0;
							}
							
							// Cleared first, so a player with no team, or a team id with no teams
							// row, shows an empty city and name.
							ui.popupPlayerTable[ctr2].players[i].leagueteamcity = string.Empty;
							ui.popupPlayerTable[ctr2].players[i].leagueteamname = string.Empty;
							// Team name and squad position are only looked up for a player with a
							// team id above 0. Otherwise the name stays empty and tempSquadPosInt
							// is not set here.
							if (ui.popupPlayerTable[ctr2].players[i].leagueTeamID > 0) {
								// The lookup uses the player's current team, which for offers
								// gathered here is the user's own team.
								q1 = "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.popupPlayerTable[ctr2].players[i].leagueTeamID.ToString() + ";";
								ArrayList teamResults = new ArrayList();
								teamResults = ui.db.BasicQueryReturnArrayList(q1);
								if (teamResults.Count > 0) {
									ArrayList squadTeamInfo = new ArrayList();
									squadTeamInfo = (ArrayList)teamResults[0];
									ui.popupPlayerTable[ctr2].players[i].leagueteamcity = squadTeamInfo[0].ToString();
									ui.popupPlayerTable[ctr2].players[i].leagueteamname = squadTeamInfo[1].ToString();
								}
								
								// The -1 holds only until getSquadPosInt returns a value for this
								// team and player.
								ui.popupPlayerTable[ctr2].players[i].tempSquadPosInt = -1;
								ui.popupPlayerTable[ctr2].players[i].tempSquadPosInt = getSquadPosInt(ui.popupPlayerTable[ctr2].players[i].leagueTeamID, ui.popupPlayerTable[ctr2].players[i].ID);
							}
						}
						
						// Drops the previous avatar and unloads unused assets before loading the
						// first offered player's picture. A bundled image under
						// playerimages/150x150 is used when present; otherwise one is generated
						// from the player's appearance.
						curravatar = null;
						Resources.UnloadUnusedAssets();
						// selectedRow is 0 at this point, so the picture is the first offered
						// player's. The "as Texture2D" cast gives null when the loaded asset is
						// not a texture.
						if(Resources.Load("playerimages/150x150/" + ui.popupPlayerTable[ctr2].players[ui.popupPlayerTable[ctr2].selectedRow].player_image_file) != null) {
							curravatar = Resources.Load("playerimages/150x150/" + ui.popupPlayerTable[ctr2].players[ui.popupPlayerTable[ctr2].selectedRow].player_image_file) as Texture2D;
						} else {
							// A generated avatar is built from the appearance fields just loaded
							// into this table entry.
							curravatar = GenerateAvatarTexNew(ui.popupPlayerTable[ctr2].players[ui.popupPlayerTable[ctr2].selectedRow]);
						}
						// Each newly shown player starts with the card front up and per-80-minute
						// stats off.
						ui.flipPlayerCard = false;
						ui.canflipPlayerCard = true;
						ui.showStatsPer80min = false;
					}
				}

				// Step 8 advances in the same frame whether or not any offer was kept. Step 9
				// decides whether to show the offers.
				ui.popupIteration ++;
			}
		}
		
		// usedPlayerTablectr is the last step (9) that the bar hold applies to. progressValCheck
		// is where the offers popup may first appear.
		bool useTransferOffersPopup = false;
		int usedPlayerTablectr = 9;
		
		float progressValCheck = 0.35f;
		
		// Step 9 holds the run while the user answers offers. It ends at once when no affordable
		// offer was kept, or once every offer row has intdata[2] set. Until then the offers popup
		// at the end of this method is drawn every frame.
		if (ui.popupIteration == 9 && progressVal > progressValCheck) {
			// Set before the checks, so the offers popup is drawn below unless this step finishes
			// during this frame.
			useTransferOffersPopup = true;
			bool skipNoOffersCheck = false;
			int ctr = 0;
			// No kept offer means there is nothing to answer, and the step ends without drawing
			// the popup.
			if (ui.popupDataTable[ctr].numrows <= 0) {
				skipNoOffersCheck = true;
			}
			
			// Starts true and turns false at the first row still marked 0. With numrows 0 the loop
			// does not run and it stays true.
			bool movePastPlayersDone = true;
			for (int i = 0; i < ui.popupDataTable[ctr].numrows; i ++) {
				if (ui.popupDataTable[ctr].dataRow[i].intdata[2] == 0) {
					movePastPlayersDone = false;
				}
			}
			
			if (movePastPlayersDone) {
				skipNoOffersCheck = true;
			}
			
			// Finishing moves to step 10. Step 10 is checked further down in this same frame, and
			// it still needs the fill past 0.4.
			if (skipNoOffersCheck) {
				useTransferOffersPopup = false;
				ui.popupIteration ++;
			}
		}
		
		// While any step up to 9 is unfinished, the bar is held at 0.36. The timer is pulled back
		// to 0.36 * 70 = 25.2. This hold covers the earlier coroutine stages too, not just the
		// offers step, so the bar can never run ahead of steps 0 to 9.
		if (ui.popupIteration <= usedPlayerTablectr && progressVal > progressValCheck + 0.01f) {
			ui.uiCountUpTimer = (progressValCheck + 0.01f) * ui.rollovermaxtime;
		}
		
		// Step 10 starts once the fill passes 0.4, which is 28 units at length 70. After step 9
		// ends, the timer first has to climb from the held 25.2.
		if (ui.popupIteration == 10 && progressVal > 0.4f) {
			// This is the same flag that gated step 8. When it is off, step 8 has already jumped
			// straight here with the bar at 0.4.
			if (!ui.considerPlayerOffers) {
				progressVal = 0.45f;
				// The skip jumps to 0.45, which is 31.5 units at length 70, and lands on step 12.
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				bool seasonEnd = ui.canGoToNewSeason;
				bool initialise = true;
				// The coroutine gets the user's team and whether this run ends the season.
				StartCoroutine(COROUTINEconsiderOffers(initialise, ui.userTeamID, seasonEnd));
				
				ui.popupIteration ++;
				ui.rolloverDetialsString = "Considering Player Offers";
			}
		}
		if (ui.popupIteration == 11 && progressVal > 0.425f) {
			
		}
		// Step 12 starts once the fill passes 0.45.
		if (ui.popupIteration == 12 && progressVal > 0.45f) {
			// Even with full contract updates off, simpleContractUpdate still runs every week
			// before moving on.
			if (!ui.updatePlayerContracts) {
				
				// need to sweep contracts each week
				simpleContractUpdate();
				
				// The skip path lands on step 14 with the bar at 0.5, after the contract sweep has
				// already finished within this frame.
				progressVal = 0.5f;
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				bool initialise = true;
				// The full contract update gets the user's team and the value 1.
				StartCoroutine(COROUTINEupdateContracts(initialise, ui.userTeamID, 1));
				
				ui.popupIteration ++;
				ui.rolloverDetialsString = "Updating Player Contracts";
			}
		}
		if (ui.popupIteration == 13 && progressVal > 0.475f) {
			
		}
		if (ui.popupIteration == 14 && progressVal > 0.5f) {
			// Step 14 starts once the fill passes 0.5. The skip jumps to 0.54 and lands on step
			// 16.
			if (!ui.updateTransferListings) {
				progressVal = 0.54f;
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				bool initialise = true;
				// The transfer-listing coroutine gets the user's team.
				StartCoroutine(COROUTINEupdateTransferListings(initialise, ui.userTeamID));

				ui.popupIteration ++;
				ui.rolloverDetialsString = "Updating Transfer Listings";
			}
		}
		if (ui.popupIteration == 15 && progressVal > 0.52f) {
			
		}
		// Second viewings run of the week. Its fraction is 0.54, and the skip jumps to 0.58 and
		// lands on step 18.
		if (ui.popupIteration == 16 && progressVal > 0.54f) {
			if (!ui.generateTransferViewings) {
				progressVal = 0.58f;
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				bool initialise = true;
				StartCoroutine(COROUTINEgenerateNewTransferViewings(initialise, false));

				ui.popupIteration ++;
				ui.rolloverDetialsString = "Generating Transfer Viewings";
			}
		}
		if (ui.popupIteration == 17 && progressVal > 0.56f) {
			
		}
		if (ui.popupIteration == 18 && progressVal > 0.58f) {
			// The skip jumps to 0.62 and lands on step 20.
			if (!ui.updateFreeAgents) {
				progressVal = 0.62f;
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				bool initialise = true;
				// The free-agent coroutine gets _MIN_TOT_FREE_AGENTS and false.
				StartCoroutine(COROUTINEupdateFreeAgents(initialise, _MIN_TOT_FREE_AGENTS, false));

				ui.popupIteration ++;
				ui.rolloverDetialsString = "Updating Free Agents";
			}
		}
		if (ui.popupIteration == 19 && progressVal > 0.60f) {
			
		}
		if (ui.popupIteration == 20 && progressVal > 0.62f) {
			// The skip jumps to 0.66 and lands on step 22.
			if (!ui.generateFreeAgentViewings) {
				progressVal = 0.66f;
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				bool initialise = true;
				StartCoroutine(COROUTINEgenerateNewFreeAgentViewings(initialise));

				ui.popupIteration ++;
				ui.rolloverDetialsString = "Generating Free Agent Viewings";
			}
		}
		if (ui.popupIteration == 21 && progressVal > 0.64f) {
			
		}
		if (ui.popupIteration == 22 && progressVal > 0.66f) {
			// The skip lands on step 24, like the mid-season case below, but only the skip moves
			// the bar, to 0.7.
			if (!ui.generateYouthPlayerDraft) {
				progressVal = 0.7f;
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				// The draft only runs at season end. Mid-season this adds 2 in all without moving
				// the bar, so step 24 starts once the bar passes 0.7.
				if (ui.canGoToNewSeason) {
					// At season end only one is added, so the run waits at step 23 while the draft
					// coroutine runs.
					bool initialise = true;
					// The draft coroutine gets _PLAYERS_IN_DRAFT.
					StartCoroutine(COROUTINEgenerateNewPlayerDraft(initialise, _PLAYERS_IN_DRAFT));
	
					ui.rolloverDetialsString = "Generating Youth Player Draft";
				} else {
					ui.popupIteration ++;
				}
				ui.popupIteration ++;
			}
		}
		if (ui.popupIteration == 23 && progressVal > 0.68f) {
			
		}
		if (ui.popupIteration == 24 && progressVal > 0.7f) {
			// The skip jumps to 0.74 and lands on step 26. With the flag on, mid-season adds 2
			// without moving the bar, and season end starts the coroutine and waits at step 25.
			if (!ui.generateYouthPlayerViewings) {
				progressVal = 0.74f;
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				// Draft viewings likewise only run at season end.
				if (ui.canGoToNewSeason) {
					bool initialise = true;
					StartCoroutine(COROUTINEgenerateDraftPlayerViewings(initialise));
	
					ui.rolloverDetialsString = "Generating Youth Player Viewings";
				} else {
					ui.popupIteration ++;
				}
				ui.popupIteration ++;
			}
		}
		if (ui.popupIteration == 25 && progressVal > 0.72f) {
			
		}
		if (ui.popupIteration == 26 && progressVal > 0.74f) {
 
			// The skip jumps to 0.78 and lands on step 28. From step 28 on, the lateness check
			// below no longer grows the length.
			if (!ui.adjustMarketFactors) {
				progressVal = 0.78f;
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				
				bool initialise = true;
				// Market factors are adjusted every week while the flag is on, whether or not the
				// season ends.
				StartCoroutine(COROUTINEadjustMarketFactors(initialise));
				
				ui.popupIteration ++;
				ui.rolloverDetialsString = "Adjusting Player Market Factors";
			}
 
		}
		if (ui.popupIteration == 27 && progressVal > 0.76f) {

		}
		
		
		
		// Runs once each time latenessCheckTimer has run down to zero, then rearms it at 1. If the
		// bar is past 0.78 while steps before 28 are still running, the total length grows by 3.
		// The timer is rescaled so the bar keeps its fill, but later fractions take longer to
		// reach. For example, growing the length from 70 to 73 at a fill of 0.8 moves the timer to
		// 58.4. Growth stops once the extension exceeds 200, so the length tops out at 271.
		if (ui.latenessCheckTimer <= 0) {
			// Rearmed before anything else in the block, so it runs at most once per time
			// latenessCheckTimer falls to zero, however the checks below turn out.
			ui.latenessCheckTimer = 1.0f;
			
			// Each check that passes adds 3 timer units to the total length.
			float frameChkValIDELInc = 3.0f;
			// Nothing grows while the fill is at or below 0.78, or once step 28 has been reached.
			if (progressVal > 0.78f && ui.popupIteration < 28) {
				
				// The test uses the growth before this addition. It still passes at 198, which is
				// how the length can end at 271 rather than 270.
				if ((ui.rollovermaxtime - ui.rollovermaxtimeINIT) <= 200) {
					ui.rollovermaxtime = ui.rollovermaxtime + frameChkValIDELInc;
					// Uses this frame's fill, so the bar keeps the same fill on the new length.
					// For example, a fill of 0.8 at length 73 puts the timer at 58.4.
					ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				}
			}
		}
		
		// Step 28 reads the same progressVal as the lateness check above, so both can act in the
		// same frame.
		if (ui.popupIteration == 28 && progressVal > 0.78f) {

			// Squads are updated only mid-season. At season end, steps 28 and 29 are skipped
			// without moving the bar.
			if (ui.canGoToNewSeason == false) {
				bool initialise = true;
				// The squad update gets the user's team.
				StartCoroutine(COROUTINEupdateSelectedSquads(initialise, ui.userTeamID));
				ui.rolloverDetialsString = "Updating Team Squads";
			} else {
				// At season end this jumps to step 30 in the same frame. Step 30 is tested right
				// after, so it can start at once if the fill is already past 0.82.
				ui.popupIteration ++;
			}
			ui.popupIteration ++;
		}
		if (ui.popupIteration == 29 && progressVal > 0.8f) {
			
		}
		if (ui.popupIteration == 30 && progressVal > 0.82f) {
			// Team ratings are likewise updated only mid-season.
			if (ui.canGoToNewSeason == false) {
				bool initialise = true;
				StartCoroutine(COROUTINEupdateTeamOVRs(initialise));
				ui.rolloverDetialsString = "Updating Team Ratings";
			} else {
				// Season end jumps on to step 32 in the same way, without starting a coroutine.
				ui.popupIteration ++;
			}
			ui.popupIteration ++;
		}
		if (ui.popupIteration == 31 && progressVal > 0.84f) {
			
		}
		// Strategies are updated every week, season end or not.
		if (ui.popupIteration == 32 && progressVal > 0.86f) {
			// No flag gates this stage. The coroutine gets the user's team.
			bool initialise = true;
			StartCoroutine(COROUTINEupdateStrategies(initialise, ui.userTeamID));
			ui.popupIteration ++;
			ui.rolloverDetialsString = "Updating Team Strategies";
		}
		if (ui.popupIteration == 33 && progressVal > 0.88f) {
			
		}
		// Step 34 starts once the fill passes _MIN_MARKET_VIEW_FACTOR, the only stage threshold
		// here given by a constant rather than a literal.
		if (ui.popupIteration == 34 && progressVal > _MIN_MARKET_VIEW_FACTOR) {
			if (!ui.setFacilityAlterations) {
				// The skip jumps to 0.94 and lands on step 36.
				progressVal = 0.94f;
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				bool initialise = true;
				// The facility-alteration coroutine gets the user's team.
				StartCoroutine(COROUTINEsetFacilityAlterations(initialise, ui.userTeamID));
				ui.popupIteration ++;
				ui.rolloverDetialsString = "Setting Facility Alterations";
			}
		}
		if (ui.popupIteration == 35 && progressVal > 0.92f) {
			
		}
		if (ui.popupIteration == 36 && progressVal > 0.94f) {
			if (!ui.performFacilityAlterations) {
				// The skip jumps to 0.97 and lands on step 38.
				progressVal = 0.97f;
				ui.uiCountUpTimer = progressVal * ui.rollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			} else {
				bool initialise = true;
				// Facility work is told whether this run ends the season.
				StartCoroutine(COROUTINEperformFacilityAlterations(initialise, ui.canGoToNewSeason));
				ui.popupIteration ++;
				ui.rolloverDetialsString = "Carrying Out Facility Alterations";
			}
		}
		if (ui.popupIteration == 37 && progressVal > 0.96f) {
			
		}
		if (ui.popupIteration == 38 && progressVal > 0.97f) {
			bool initialise = true;
			// The schedule stage has no flag and runs every week. It is passed the value
			// getCurrFranchiseHalfLength returns at the moment it starts.
			StartCoroutine(addnewcomps(initialise,getCurrFranchiseHalfLength()) );
			ui.popupIteration ++;
			ui.rolloverDetialsString = "Generating and Checking Schedule";
		}
		if (ui.popupIteration == 39 && progressVal > 0.98f) {
			
		}
		// Step 40 does all its work within one frame, with no coroutine and no flag. It starts
		// once the fill passes 0.985.
		if (ui.popupIteration == 40 && progressVal > 0.985f) {
			
			// Match emails go out every week, before the week counters change.
			sendMatchEmails();
			
			// Week and round counters only advance mid-season. The leaguedetials update has no
			// WHERE, so every league's round moves on together. ui.currRoundNum is kept in step
			// with them.
			if (ui.canGoToNewSeason == false) {
				// update currentweek
				string q2a = "UPDATE franchisedetials SET currentweek = currentweek + 1;";
				ArrayList results = new ArrayList();
				// The currentweek update has no WHERE either, so it applies to every row of
				// franchisedetials.
				results = ui.db.BasicQueryReturnArrayList(q2a);
				// The in-memory round number rises by exactly 1, matching the database counters
				// raised here.
				ui.currRoundNum ++;
				
				// update ROUND number for league as well
				q2a = "UPDATE leaguedetials SET roundnum = roundnum + 1;";
				results = new ArrayList();
				results = ui.db.BasicQueryReturnArrayList(q2a);
			}
			
			// Moves to step 41 in the same frame. Step 41 is tested right after and needs a fill
			// above 0.99.
			ui.popupIteration ++;
		}
		if (ui.popupIteration == 41 && progressVal > 0.99f) {
			
			// Neither branch changes popupIteration. The run leaves this step only through the
			// state or popup change made here.
			if (ui.canGoToNewSeason == false) {
				// Mid-season the run ends here: all popups close and the home screen is
				// reinitialised.
				disableAllPopups();
				ui.popupDialogueEnabled = false;
				
				ui.currState = uiState.home;
				// requestedState is set to the same value as currState, and initialiseState makes
				// the home state run its setup on its next update.
				ui.requestedState = ui.currState;
				ui.initialiseState = true;
			} else {
				// At season end the popup stays open and is reinitialised as popup 21 with the
				// timer back at 0, instead of returning home.
				ui.popupInputString = string.Empty;
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				// popupID 21 is set together with initialisePopUp, so the next drawn popup runs
				// its own first-frame setup.
				ui.popupID = 21;
				
				// The timer goes back to 0, so the reopened popup starts with an empty count.
				ui.uiCountUpTimer = 0f;
			}
        }
		
		
		
		// True only on a frame where step 9 ran and found an unanswered offer, so the offers view
		// is drawn only during step 9.
		if(useTransferOffersPopup) {
			int offerlist_ctr = 0;
			// Both slot indexes are 0, the slots filled at step 8.
			int playerlist_ctr = 0;
			// The view is placed 200 units above the vertical middle of ui_design_height.
			bool bReturn = false;
			// The offer row and player at the shared selectedRow are passed in. The player goes by
			// ref, so the draw call works on that table entry itself.
			bReturn = DrawUserTransferOffers(0.5f*ui_design_height - 200f
						, ui.popupDataTable[offerlist_ctr].dataRow[ui.popupDataTable[offerlist_ctr].selectedRow].intdata[1]
						, ui.popupDataTable[offerlist_ctr].dataRow[ui.popupDataTable[offerlist_ctr].selectedRow].stringdata[0]
						, ui.popupDataTable[offerlist_ctr].dataRow[ui.popupDataTable[offerlist_ctr].selectedRow].stringdata[1]
						, ui.popupDataTable[offerlist_ctr].dataRow[ui.popupDataTable[offerlist_ctr].selectedRow].floatdata[0]
						, ref ui.popupPlayerTable[playerlist_ctr].players[ui.popupPlayerTable[playerlist_ctr].selectedRow]);
			// A true return marks the shown offer as answered and moves both tables forward one
			// row, so offers are answered strictly in order. On the last row, selectedRow stays
			// put and refreshavatar is set, which here means the avatar is not reloaded because
			// the same player is still shown. On the next frame, the step 9 check finds every row
			// answered and moves on.
			if (bReturn == true) {
				// Marks the row at selectedRow before moving on. The step 9 check counts these
				// marks to decide when to move on.
				ui.popupDataTable[offerlist_ctr].dataRow[ui.popupDataTable[offerlist_ctr].selectedRow].intdata[2] = 1;
				
				bool refreshavatar = false;
				
				// With numrows 3, answers move selectedRow from 0 to 1 and then to 2. The third
				// answer makes it 3, which is clamped back to 2, and that sets refreshavatar.
				ui.popupDataTable[offerlist_ctr].selectedRow ++;
				if (ui.popupDataTable[offerlist_ctr].selectedRow > ui.popupDataTable[offerlist_ctr].numrows - 1) {
					ui.popupDataTable[offerlist_ctr].selectedRow = ui.popupDataTable[offerlist_ctr].numrows - 1;
					refreshavatar = true;
				}
				// Keeps the player table on the same index as the offer table; see the ordering
				// note where players are loaded.
				ui.popupPlayerTable[playerlist_ctr].selectedRow = ui.popupDataTable[offerlist_ctr].selectedRow;
				
				// When a later row comes up, the avatar is reloaded the same way as at step 8,
				// after the previous texture is dropped.
				if(refreshavatar == false) {
					curravatar = null;
					Resources.UnloadUnusedAssets();
					if(Resources.Load("playerimages/150x150/" + ui.popupPlayerTable[playerlist_ctr].players[ui.popupPlayerTable[playerlist_ctr].selectedRow].player_image_file) != null) {
						curravatar = Resources.Load("playerimages/150x150/" + ui.popupPlayerTable[playerlist_ctr].players[ui.popupPlayerTable[playerlist_ctr].selectedRow].player_image_file) as Texture2D;
					} else {
						curravatar = GenerateAvatarTexNew(ui.popupPlayerTable[playerlist_ctr].players[ui.popupPlayerTable[playerlist_ctr].selectedRow]);
					}
					// Each newly shown player gets the same card reset as the first one at step 8.
					ui.flipPlayerCard = false;
					ui.canflipPlayerCard = true;
					ui.showStatsPer80min = false;
				}
			}
		}
	}
}

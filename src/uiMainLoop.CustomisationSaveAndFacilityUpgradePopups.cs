/*
 * Saves edited players from the customisation popup's player table to the database, and draws two
 * facility-upgrade popups. The save coroutine finds the table named displayplayers and handles
 * each player not yet processed. For each one it recalculates derived ratings and pay, then writes
 * either a full UPDATE or an appearance-only UPDATE depending on whether the game is live. It
 * yields every few rows inside one database transaction, then commits and can advance
 * ui.popupIteration. The two popup methods are immediate-mode GUI routines drawn every frame: they
 * lay out the shared ui.popup* rectangles once while ui.initialisePopUp is set, then redraw
 * header, message, footer and buttons, and close by clearing ui.popupDialogueEnabled. The
 * confirmation popup's OK button requests the upgrade and posts a randomly chosen preset inbox
 * message for that facility.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class uiMainLoop : MonoBehaviour
{
	/// <summary>
	/// Doubles every single quote so the value can sit inside a single-quoted SQL string literal,
	/// e.g. O'Brien becomes O''Brien; a null value becomes an empty string instead of throwing on
	/// Replace.
	/// </summary>
	private static string escapeSqlText(string value)
	{
		return value == null ? string.Empty : value.Replace("'", "''");
	}
	
	/// <summary>
	/// Runs as a coroutine so a long player list is spread over several frames. Players whose
	/// tempintarray1[0] is already nonzero are passed over, so a second run only handles players
	/// not yet saved. When incpopUpIterOnCompletion is true, the caller can watch ui.popupIteration
	/// to learn that the save has finished and been committed.
	/// </summary>
	private System.Collections.IEnumerator COROUTINEsaveCustPlayers(bool incpopUpIterOnCompletion)
	{
		// If no table is named displayplayers, index 0 is kept and the first table in the array is
		// the one saved.
		int thistableindex = 0;
		for (int p = 0; p < ui.popupPlayerTable.Length; p++)
		{
			if (ui.popupPlayerTable[p].name == "displayplayers")
			{
				thistableindex = p;
				break;
			}
		}

		int posted = 0;
		
		// Starting at 10 rather than 0 brings the first yield after 11 rows: after row index 10
		// the counter reaches 21, the first value above 20.
		int yieldCounter = 10;
		// All UPDATEs share one transaction that is committed after the loop; the coroutine yields
		// while it is still open, so the transaction spans several frames.
		ui.db.BeginTransaction();
		for (int p = 0; p < ui.popupPlayerTable[thistableindex].numPlayers; p++)
		{
			// tempintarray1[0] serves as a per-player processed flag: 0 means pending, and it is
			// set to 1 first so the player is not handled twice, even when the write below is
			// skipped.
			if (ui.popupPlayerTable[thistableindex].players[p].tempintarray1[0] == 0)
			{
				ui.popupPlayerTable[thistableindex].players[p].tempintarray1[0] = 1;

				// Keeps the retirement age strictly above the current age; e.g. age 33 with a
				// retirement age of 32 becomes 34, while a retirement age of 35 is left alone.
				if (ui.popupPlayerTable[thistableindex].players[p].reitrementAge <= ui.popupPlayerTable[thistableindex].players[p].attributes.age)
				{
					ui.popupPlayerTable[thistableindex].players[p].reitrementAge = ui.popupPlayerTable[thistableindex].players[p].attributes.age + 1;
				}
				
				//Calculate new base-rating - since players don't have a fixed base rating they need to be recalculated whenever any player attribut values have been changed (unforunately)
				ui.popupPlayerTable[thistableindex].players[p].ovr = calcPlayerOVR(ref ui.popupPlayerTable[thistableindex].players[p]);
				// ovr is computed just above because emv here and weeklypay below take it as
				// input; moving them ahead of it would price the player on the previous rating.
				// The last argument passes the age one year on.
				ui.popupPlayerTable[thistableindex].players[p].emv = calcPlayerEMV(ui.popupPlayerTable[thistableindex].players[p].ovr, ui.popupPlayerTable[thistableindex].players[p].attributes.speed, ui.popupPlayerTable[thistableindex].players[p].attributes.age, ui.popupPlayerTable[thistableindex].players[p].attributes.age + 1);
				ui.popupPlayerTable[thistableindex].players[p].spaceAttackOVR = calcSpaceAttackOVR(ui.popupPlayerTable[thistableindex].players[p]);
				ui.popupPlayerTable[thistableindex].players[p].powerAttackOVR = calcPowerAttackOVR(ui.popupPlayerTable[thistableindex].players[p]);
				ui.popupPlayerTable[thistableindex].players[p].defenseOVR = calcDefenseOVR(ui.popupPlayerTable[thistableindex].players[p]);
				ui.popupPlayerTable[thistableindex].players[p].playmakerOVR = calcPlaymakerOVR(ui.popupPlayerTable[thistableindex].players[p]);
				ui.popupPlayerTable[thistableindex].players[p].superbootOVR = calcSuperbootOVR(ui.popupPlayerTable[thistableindex].players[p]);
				ui.popupPlayerTable[thistableindex].players[p].ruckOVR = calcRuckOVR(ui.popupPlayerTable[thistableindex].players[p]);
				ui.popupPlayerTable[thistableindex].players[p].scrumOVR = calcScrumOVR(ui.popupPlayerTable[thistableindex].players[p]);
				ui.popupPlayerTable[thistableindex].players[p].lineoutOVR = calcLineoutOVR(ui.popupPlayerTable[thistableindex].players[p]);
				// Random.Range with int arguments excludes the upper bound, so the second argument
				// is 1 to 5, and pay can differ on each save even when attributes are unchanged.
				ui.popupPlayerTable[thistableindex].players[p].weeklypay = calcPlayerWeeklyPay(ui.popupPlayerTable[thistableindex].players[p].ovr, UnityEngine.Random.Range(1, 6));
				
				// The ratings, pay and retirement age above are updated in memory even for players
				// whose database write is skipped here.
				bool skip = false;				
				
				//Do not save changes to exist or new real world players in live games
				//The only changes allowed here related to real-world players are visual (to let users adapt some appearance if required)
				if (ui.isLiveGame && ui.popupPlayerTable[thistableindex].players[p].leagueTeamID != ui.userTeamID)
				{
					skip = true;
				}
				
				if (!skip)
				{
					string query = string.Empty;
					// Invariant culture makes floats render with a dot as decimal separator; under
					// a culture that uses a comma, the value would split the SQL SET list.
					System.IFormatProvider inv = System.Globalization.CultureInfo.InvariantCulture;

					if (ui.isLiveGame == false)
					{
						// Non-live games write the whole record. Each INIT column gets the same
						// current value as its attribute, so the edited values also become the
						// player's initial ones. Text fields go through escapeSqlText and are
						// quoted; numeric fields are inserted unquoted.
						query = "UPDATE players SET firstname = '" + escapeSqlText(ui.popupPlayerTable[thistableindex].players[p].firstname) + "', surname = '" + escapeSqlText(ui.popupPlayerTable[thistableindex].players[p].lastname) 
									+ "', trycelebration = " + ui.popupPlayerTable[thistableindex].players[p].trycelebration.ToString() + ", age = " + ui.popupPlayerTable[thistableindex].players[p].attributes.age.ToString() + ", height = " + ui.popupPlayerTable[thistableindex].players[p].attributes.height.ToString(inv) 
									+ ", weight = " + ui.popupPlayerTable[thistableindex].players[p].attributes.weight.ToString(inv) + ", speed = " + ui.popupPlayerTable[thistableindex].players[p].attributes.speed.ToString(inv)
									+ ", acceleration = " + ui.popupPlayerTable[thistableindex].players[p].attributes.acceleration.ToString(inv)	+ ", awareness = " + ui.popupPlayerTable[thistableindex].players[p].attributes.awareness.ToString(inv) + ", discipline = " + ui.popupPlayerTable[thistableindex].players[p].attributes.discipline.ToString(inv) 
									+ ", fitness = " + ui.popupPlayerTable[thistableindex].players[p].attributes.fitness.ToString(inv) + ", tackling = " + ui.popupPlayerTable[thistableindex].players[p].attributes.tackling.ToString(inv)
									+ ", agility = " + ui.popupPlayerTable[thistableindex].players[p].attributes.agility.ToString(inv) + ", elusiveness = " + ui.popupPlayerTable[thistableindex].players[p].attributes.elusiveness.ToString(inv) + ", fend = " + ui.popupPlayerTable[thistableindex].players[p].attributes.fend.ToString(inv) 
									+ ", breaktackle = " + ui.popupPlayerTable[thistableindex].players[p].attributes.breaktackle.ToString(inv) + ", strength = " + ui.popupPlayerTable[thistableindex].players[p].attributes.strength.ToString(inv)
									+ ", handling = " + ui.popupPlayerTable[thistableindex].players[p].attributes.handling.ToString(inv) + ", highball = " + ui.popupPlayerTable[thistableindex].players[p].attributes.highball.ToString(inv) + ", lineoutjumping = " + ui.popupPlayerTable[thistableindex].players[p].attributes.lineoutjumping.ToString(inv) 
									+ ", lineoutthrow = " + ui.popupPlayerTable[thistableindex].players[p].attributes.lineoutthrow.ToString(inv) + ", rucking = " + ui.popupPlayerTable[thistableindex].players[p].attributes.rucking.ToString(inv)
									+ ", scrummaging = " + ui.popupPlayerTable[thistableindex].players[p].attributes.scrummaging.ToString(inv) + ", form = " + ui.popupPlayerTable[thistableindex].players[p].attributes.form.ToString(inv) + ", passing = " + ui.popupPlayerTable[thistableindex].players[p].attributes.passing.ToString(inv) 
									+ ", kicking = " + ui.popupPlayerTable[thistableindex].players[p].attributes.kicking.ToString(inv)
									+ ", goalkicking = " + ui.popupPlayerTable[thistableindex].players[p].attributes.goalkicking.ToString(inv) + ", finesse = " + ui.popupPlayerTable[thistableindex].players[p].attributes.finesse.ToString(inv) + ", injury = " + ui.popupPlayerTable[thistableindex].players[p].attributes.injury.ToString(inv) 
									+ ", offloads = " + ui.popupPlayerTable[thistableindex].players[p].attributes.offloads.ToString(inv)
									+ ", bodyfat = " + ui.popupPlayerTable[thistableindex].players[p].attributes.bodyfat.ToString(inv) + ", leadership = " + ui.popupPlayerTable[thistableindex].players[p].attributes.leadership.ToString(inv) + ", country = '" + escapeSqlText(ui.popupPlayerTable[thistableindex].players[p].country) 
									+ "', retirementage = " + ui.popupPlayerTable[thistableindex].players[p].reitrementAge.ToString()
									+ ", prefposid = " + ui.popupPlayerTable[thistableindex].players[p].prefposID.ToString() 
									+ ", uniqueTrainingFracPhysAtt = " + ui.popupPlayerTable[thistableindex].players[p].uniqueTrainingFracPhysAtt.ToString(inv) 
									+ ", uniqueTrainingFracSkills = " + ui.popupPlayerTable[thistableindex].players[p].uniqueTrainingFracSkills.ToString(inv)
									+ ", player_image_file = '" + escapeSqlText(ui.popupPlayerTable[thistableindex].players[p].player_image_file) + "', skinColor = " + ui.popupPlayerTable[thistableindex].players[p].appearance.skinColor.ToString() + ", baseNum = " + ui.popupPlayerTable[thistableindex].players[p].appearance.baseNum.ToString()
									+ ", face = " + ui.popupPlayerTable[thistableindex].players[p].appearance.face.ToString() + ", lips = " + ui.popupPlayerTable[thistableindex].players[p].appearance.lips.ToString() + ", lipsPosVert = " + ui.popupPlayerTable[thistableindex].players[p].appearance.lipsPosVert.ToString(inv)
									+ ", ears = " + ui.popupPlayerTable[thistableindex].players[p].appearance.ears.ToString()
									+ ", eyeColor = " + ui.popupPlayerTable[thistableindex].players[p].appearance.eyeColor.ToString() + ", eyes = "	+ ui.popupPlayerTable[thistableindex].players[p].appearance.eyes.ToString()
									+ ", eyesPosVert = " + ui.popupPlayerTable[thistableindex].players[p].appearance.eyesPosVert.ToString(inv) + ", eyebrows = " + ui.popupPlayerTable[thistableindex].players[p].appearance.eyebrows.ToString() + ", nose = " + ui.popupPlayerTable[thistableindex].players[p].appearance.nose.ToString() 
									+ ", nosePosVert = " + ui.popupPlayerTable[thistableindex].players[p].appearance.nosePosVert.ToString(inv)
									+ ", hasHair = " + ui.popupPlayerTable[thistableindex].players[p].appearance.hasHair.ToString() + ", hairColor = " + ui.popupPlayerTable[thistableindex].players[p].appearance.hairColor.ToString()
									+ ", hair = " + ui.popupPlayerTable[thistableindex].players[p].appearance.hair.ToString() + ", wrinkles = " + ui.popupPlayerTable[thistableindex].players[p].appearance.wrinkles.ToString()
									+ ", stubble = " + ui.popupPlayerTable[thistableindex].players[p].appearance.stubble.ToString() + ", beard = " + ui.popupPlayerTable[thistableindex].players[p].appearance.beard.ToString()
									+ ", headgear = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgear.ToString() + ", headgearPrimR = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgearPrimR.ToString(inv) + ", headgearPrimG = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgearPrimG.ToString(inv)
									+ ", headgearPrimB = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgearPrimB.ToString(inv) + ", headgearSecR = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgearSecR.ToString(inv) + ", headgearSecG = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgearSecG.ToString(inv)
									+ ", headgearSecB = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgearSecB.ToString(inv)
									+ ", wristtape = " + ui.popupPlayerTable[thistableindex].players[p].appearance.wristtape.ToString() + ", legtape = " + ui.popupPlayerTable[thistableindex].players[p].appearance.legtape.ToString()
									+ ", ageINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.age.ToString() + ", heightINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.height.ToString(inv) + ", weightINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.weight.ToString(inv) + ", speedINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.speed.ToString(inv)
									+ ", accelerationINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.acceleration.ToString(inv)	+ ", awarenessINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.awareness.ToString(inv) + ", disciplineINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.discipline.ToString(inv) 
									+ ", fitnessINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.fitness.ToString(inv) + ", tacklingINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.tackling.ToString(inv)
									+ ", agilityINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.agility.ToString(inv) + ", elusivenessINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.elusiveness.ToString(inv) + ", fendINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.fend.ToString(inv) 
									+ ", breaktackleINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.breaktackle.ToString(inv) + ", strengthINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.strength.ToString(inv)
									+ ", handlingINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.handling.ToString(inv) + ", highballINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.highball.ToString(inv) + ", lineoutjumpingINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.lineoutjumping.ToString(inv) 
									+ ", lineoutthrowINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.lineoutthrow.ToString(inv) + ", ruckingINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.rucking.ToString(inv)
									+ ", scrummagingINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.scrummaging.ToString(inv) + ", formINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.form.ToString(inv) + ", passingINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.passing.ToString(inv) 
									+ ", kickingINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.kicking.ToString(inv)
									+ ", goalkickingINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.goalkicking.ToString(inv) + ", finesseINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.finesse.ToString(inv) + ", injuryINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.injury.ToString(inv) 
									+ ", offloadsINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.offloads.ToString(inv)
									+ ", bodyfatINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.bodyfat.ToString(inv) + ", leadershipINIT = " + ui.popupPlayerTable[thistableindex].players[p].attributes.leadership.ToString(inv) 
									+ ", ovr = " + ui.popupPlayerTable[thistableindex].players[p].ovr.ToString(inv) + ", emv = " + ui.popupPlayerTable[thistableindex].players[p].emv.ToString(inv) + ", spaceAttackOVR = " + ui.popupPlayerTable[thistableindex].players[p].spaceAttackOVR.ToString(inv) + ", powerAttackOVR = " + ui.popupPlayerTable[thistableindex].players[p].powerAttackOVR.ToString(inv) 
									+ ", defenseOVR = " + ui.popupPlayerTable[thistableindex].players[p].defenseOVR.ToString(inv) + ", playmakerOVR = " + ui.popupPlayerTable[thistableindex].players[p].playmakerOVR.ToString(inv) + ", superbootOVR = " + ui.popupPlayerTable[thistableindex].players[p].superbootOVR.ToString(inv) + ", ruckOVR = " + ui.popupPlayerTable[thistableindex].players[p].ruckOVR.ToString(inv) 
									+ ", scrumOVR = " + ui.popupPlayerTable[thistableindex].players[p].scrumOVR.ToString(inv) + ", lineoutOVR = " + ui.popupPlayerTable[thistableindex].players[p].lineoutOVR.ToString(inv) + ", weeklypay = " + ui.popupPlayerTable[thistableindex].players[p].weeklypay.ToString(inv) + " WHERE playerid = " + ui.popupPlayerTable[thistableindex].players[p].ID.ToString() + ";";
					}
					else
					{
						// In a live game only the user's own players reach this branch. Only try
						// celebration, country, and the hair, stubble, beard, headgear and tape
						// appearance fields are written; names, face, eyes, attributes and ratings
						// stay as stored.
						query = "UPDATE players SET trycelebration = " + ui.popupPlayerTable[thistableindex].players[p].trycelebration.ToString() 
								+ ", country = '" + escapeSqlText(ui.popupPlayerTable[thistableindex].players[p].country)
								+ "', hasHair = " + ui.popupPlayerTable[thistableindex].players[p].appearance.hasHair.ToString() + ", hairColor = " + ui.popupPlayerTable[thistableindex].players[p].appearance.hairColor.ToString()
								+ ", hair = " + ui.popupPlayerTable[thistableindex].players[p].appearance.hair.ToString()
								+ ", stubble = " + ui.popupPlayerTable[thistableindex].players[p].appearance.stubble.ToString() + ", beard = " + ui.popupPlayerTable[thistableindex].players[p].appearance.beard.ToString()
								+ ", headgear = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgear.ToString() + ", headgearPrimR = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgearPrimR.ToString(inv) + ", headgearPrimG = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgearPrimG.ToString(inv)
								+ ", headgearPrimB = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgearPrimB.ToString(inv) + ", headgearSecR = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgearSecR.ToString(inv) + ", headgearSecG = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgearSecG.ToString(inv)
								+ ", headgearSecB = " + ui.popupPlayerTable[thistableindex].players[p].appearance.headgearSecB.ToString(inv)
								+ ", wristtape = " + ui.popupPlayerTable[thistableindex].players[p].appearance.wristtape.ToString() + ", legtape = " + ui.popupPlayerTable[thistableindex].players[p].appearance.legtape.ToString() + " WHERE playerid = " + ui.popupPlayerTable[thistableindex].players[p].ID.ToString() + ";";
					}
					
					System.Collections.ArrayList result = new System.Collections.ArrayList();
					result = ui.db.BasicQueryReturnArrayList(query);
					
					
					//update player data protection hash if necessary
					if (ui.isLiveGame)
					{
						// The protection hash is rebuilt only for players not flagged as tampered,
						// and only after the UPDATE above has run in the same transaction.
						if (ui.popupPlayerTable[thistableindex].players[p].tampered == false)
						{
							//calculate new hashstring
							string hashstring = calcPlayerHash(ui.popupPlayerTable[thistableindex].players[p].ID);
							
							query = "UPDATE players SET hf = '" + hashstring + "' WHERE playerid = " + ui.popupPlayerTable[thistableindex].players[p].ID.ToString() + ";";
							result = ui.db.BasicQueryReturnArrayList(query);
						}
					}
				}
				
				posted = posted + 1;
			}
			
			// The counter advances for every table row, processed or not, so pauses depend on rows
			// scanned rather than rows written.
			yieldCounter = yieldCounter + 1;
			if (yieldCounter > 20)
			{
				yieldCounter = 0; 
				// After the first pause, one frame is yielded every 21 rows: the counter resets to
				// 0 and climbs back to 21.
				yield return null;
			}
		}

		// Commits only once every row has been visited, so a coroutine stopped part-way never
		// reaches this commit.
		ui.db.CommitTransaction();
		if (incpopUpIterOnCompletion)
		{
			// Advanced only after the commit, so code waiting on popupIteration sees the data
			// already stored.
			ui.popupIteration = ui.popupIteration + 1;
		}
		
		yield return null;
	}
	
	/// <summary>
	/// Draws a fixed-size popup saying funds are insufficient, with a single OK button. It must be
	/// called on every GUI pass while the popup shows, and ui.initialisePopUp must be true on the
	/// first call so the shared popup rectangles are rebuilt for this layout.
	/// </summary>
	void DrawInsufficientFacUpgradeFundsPopup()
	{
		// Layout runs once per opening: a 250 by 150 box centred in design space, e.g. x = 0.5 *
		// ui_design_width - 125.
		if (ui.initialisePopUp == true)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			ui.popupRect.width = 250f;		
			ui.popupRect.height = 150f;
			ui.popupRect.x = 0.5f * ui_design_width - 0.5f * ui.popupRect.width;
			ui.popupRect.y = 0.5f * ui_design_height - 0.5f * ui.popupRect.height;
		
			ui.popupHeaderHeight = 7f;
			ui.popupFooterHeight = 40f;
		
			//Set global popup variables to relevant values
			ui.popupViewPortRect = ui.popupRect;
			// The viewport is the popup minus header and footer: it starts 7 below the top and is
			// 150 - 7 - 40 = 103 high.
			ui.popupViewPortRect.y = ui.popupViewPortRect.y + ui.popupHeaderHeight;
			ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;
		
			ui.popupTotContentRect = ui.popupViewPortRect;
			// The content is narrower than the viewport, so the scroll view needs no horizontal
			// scrolling.
			ui.popupTotContentRect.width = ui.popupViewPortRect.width - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		
			// Resets scrolling to the top each time the popup opens.
			ui.popupScrollViewVector = Vector2.zero;
		}
	
		// Background, header, scroll content and footer are drawn in this order, so each later
		// layer paints over the black background.
		Rect mainRect = new Rect(ui.popupRect);
		Rect workRect = new Rect();
		Rect horizLine = new Rect();
		Rect horizLineHeader = new Rect();
		string tempString = string.Empty;
	
		//Popup background
		GUI.DrawTexture(mainRect, blackTex);
		
		//Header graphics
		workRect = mainRect;
		workRect.height = ui.popupHeaderHeight;
		GUI.DrawTexture(workRect, genTex10);
		horizLineHeader = workRect;
		horizLineHeader.y = horizLineHeader.y + horizLineHeader.height;
		horizLineHeader.height = 1f;
		// Moving the line up by its own height puts the 1-pixel red line on the header's bottom
		// row instead of just below it.
		horizLineHeader.y = horizLineHeader.y - horizLineHeader.height;
		GUI.DrawTexture(horizLineHeader, redTex);
	
		//Popup scrollview to display list of relevant text
		ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);
	
		workRect = ui.popupViewPortRect;
		// The label box is scaled by _MIN_MARKET_VIEW_FACTOR in both directions, then shifted
		// right by half of the width left over, which centres it horizontally.
		workRect.width = _MIN_MARKET_VIEW_FACTOR *ui.popupViewPortRect.width;
		workRect.height = _MIN_MARKET_VIEW_FACTOR *ui.popupViewPortRect.height;
		workRect.x = workRect.x + 0.5f * (ui.popupViewPortRect.width - workRect.width);
		
		GUI.Label(workRect, getLocalisedString("You have insufficient funds to carry out these facility alterations"), "customStyle15");
	
		//End the popup scroll view descriptions
		ui.popupTotContentRect.height = (workRect.y - ui.popupViewPortRect.y) + 5f;
		GUI.EndScrollView();
	
		//Footer graphics
		workRect = mainRect;
		workRect.height = ui.popupFooterHeight;
		// Places the footer on the popup's bottom 40 units: y = top + 150 - 40.
		workRect.y = mainRect.y + mainRect.height - workRect.height;
		GUI.DrawTexture(workRect, genTex10);
		horizLine = workRect;
		horizLine.height = 1f;
		GUI.DrawTexture(horizLine, redTex);
	
		//Accept button
		workRect.height = _TICKET_PRICE;
		workRect.width = 80f;
		// Only the right-aligned x assigned below takes effect; the button sits 5 below the
		// footer's top edge.
		workRect.x = workRect.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		workRect.y = workRect.y + 5f;
		workRect.height = _TICKET_PRICE;
		workRect.width = 80f;
		workRect.x = mainRect.x + mainRect.width - workRect.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		if (GUI.Button(workRect, getLocalisedString("OK"), "customStyle1"))
		{
			// Clearing this flag closes the popup and changes nothing else.
			ui.popupDialogueEnabled = false;
		}
		// A 1-pixel white underline is drawn just below the button.
		horizLine = workRect;
		horizLine.y = horizLine.y + horizLine.height;
		horizLine.height = 1f;
		GUI.DrawTexture(horizLine, whiteTex);
	}
	
	/// <summary>
	/// Uses the same layout as the insufficient-funds popup. facility is the internal name passed
	/// to requestFacilityUpOrDowngrade and used to pick the inbox message type; facilitydisplayname
	/// and upgradetolevel appear only in the question text.
	/// </summary>
	void DrawFacilityUpgradeConfirmation(string facility, string facilitydisplayname, int upgradetolevel)
	{
		if (ui.initialisePopUp == true)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			ui.popupRect.width = 250f;		
			ui.popupRect.height = 150f;
			ui.popupRect.x = 0.5f * ui_design_width - 0.5f * ui.popupRect.width;
			ui.popupRect.y = 0.5f * ui_design_height - 0.5f * ui.popupRect.height;
		
			ui.popupHeaderHeight = 7f;
			ui.popupFooterHeight = 40f;
		
			//Set global popup variables to relevant values
			ui.popupViewPortRect = ui.popupRect;
			ui.popupViewPortRect.y = ui.popupViewPortRect.y + ui.popupHeaderHeight;
			ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;
		
			ui.popupTotContentRect = ui.popupViewPortRect;
			ui.popupTotContentRect.width = ui.popupViewPortRect.width - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		
			ui.popupScrollViewVector = Vector2.zero;
		}
	
		Rect mainRect = new Rect(ui.popupRect);
		Rect workRect = new Rect();
		Rect horizLine = new Rect();
		Rect horizLineHeader = new Rect();
		string tempString = string.Empty;
	
		//Popup background
		GUI.DrawTexture(mainRect, blackTex);
		
		//Header graphics
		workRect = mainRect;
		workRect.height = ui.popupHeaderHeight;
		GUI.DrawTexture(workRect, genTex10);
		horizLineHeader = workRect;
		horizLineHeader.y = horizLineHeader.y + horizLineHeader.height;
		horizLineHeader.height = 1f;
		horizLineHeader.y = horizLineHeader.y - horizLineHeader.height;
		GUI.DrawTexture(horizLineHeader, redTex);
	
		//Popup scrollview to display list of relevant text
		ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);
	
		workRect = ui.popupViewPortRect;
		workRect.width = _MIN_MARKET_VIEW_FACTOR *ui.popupViewPortRect.width;
		workRect.height = _MIN_MARKET_VIEW_FACTOR *ui.popupViewPortRect.height;
		workRect.x = workRect.x + 0.5f * (ui.popupViewPortRect.width - workRect.width);
		
		// Only the fixed fragments are localised; the display name and level are inserted as
		// given, e.g. "... your Gym facility to level 3?".
		GUI.Label(workRect, getLocalisedString("Are you sure you want to upgrade your") + " " + facilitydisplayname + " " + getLocalisedString("facility to level") + " " + upgradetolevel.ToString() + "?", "customStyle15");
	
		//End the popup scroll view descriptions
		ui.popupTotContentRect.height = (workRect.y - ui.popupViewPortRect.y) + 5f;
		GUI.EndScrollView();
	
		//Footer graphics
		workRect = mainRect;
		workRect.height = ui.popupFooterHeight;
		workRect.y = mainRect.y + mainRect.height - workRect.height;
		GUI.DrawTexture(workRect, genTex10);
		horizLine = workRect;
		horizLine.height = 1f;
		GUI.DrawTexture(horizLine, redTex);
	
		//Back and Accept buttons
		workRect.height = _TICKET_PRICE;
		workRect.width = 80f;
		workRect.x = workRect.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		workRect.y = workRect.y + 5f;
		// Back sits at the footer's left edge inset by the margin and closes the popup without
		// requesting anything.
		if (GUI.Button(workRect, getLocalisedString("Back"), "customStyle1"))
		{
			ui.popupDialogueEnabled = false;
		}
		horizLine = workRect;
		horizLine.y = horizLine.y + horizLine.height;
		horizLine.height = 1f;
		GUI.DrawTexture(horizLine, whiteTex);
		workRect.height = _TICKET_PRICE;
		workRect.width = 80f;
		// OK mirrors Back on the right side, with the same width and margin.
		workRect.x = mainRect.x + mainRect.width - workRect.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		if (GUI.Button(workRect, getLocalisedString("OK"), "customStyle1"))
		{
			// The upgrade is requested for the user's team before the popup closes and before the
			// inbox message is posted.
			requestFacilityUpOrDowngrade(ui.userTeamID, facility, true, true);
			
			ui.livegameunsavedchanges = 1; //team facility changes despite being applied instantly should be reverted in case of bankruptcy
			
			ui.initialiseState = true;
			ui.popupDialogueEnabled = false;
			
			//Insert success inbox message
			int pmtype = 2; //stadium
			
			if (facility == "Stadium" || facility == "stadium")
			{
				pmtype = 2;
			}
			if (facility == "Members" || facility == "members")
			{
				pmtype = 3;
			}
			if (facility == "Training" || facility == "training")
			{
				pmtype = 4;
			}
			if (facility == "Gym" || facility == "gym")
			{
				pmtype = 5;
			}
			if (facility == "Scouting" || facility == "scouting")
			{
				pmtype = 6;
			}
			if (facility == "Academy" || facility == "academy")
			{
				pmtype = 7;
			}
			if (facility == "Medical" || facility == "medical")
			{
				pmtype = 8;
			}
			if (facility == "Marketing" || facility == "marketing")
			{
				pmtype = 9;
			}
			if (facility == "Nutrition" || facility == "nutrition")
			{
				pmtype = 10;
			}
			
			// Picks one preset message of the chosen type at random on each confirmation.
			string query2 = "SELECT presetinboxmsgid, subject, body FROM presetinboxmessages WHERE presetmsgtype = " + pmtype.ToString() + " ORDER BY RANDOM() LIMIT 1;";
			System.Collections.ArrayList result2 = new System.Collections.ArrayList();
			result2 = ui.db.BasicQueryReturnArrayList(query2);
			System.Collections.ArrayList temparr = new System.Collections.ArrayList();
			// Row 0 is read directly, so at least one preset message of every type used here must
			// exist; its columns follow the SELECT order: id, subject, body.
			temparr = (System.Collections.ArrayList)result2[0]; //presetmsgid, subject body for chosen inbox message
			
			int presetmsgid = System.Convert.ToInt32(temparr[0].ToString());
			string presetmsgsubject = temparr[1].ToString();
			string presetmsgbody = temparr[2].ToString();

			// The stored subject and body are posted as they are, with no localisation here.
			insertInboxMessage(presetmsgsubject, presetmsgbody);
		}
		// The OK underline is drawn after the click branch, so it still appears on the frame in
		// which the popup closes.
		horizLine = workRect;
		horizLine.y = horizLine.y + horizLine.height;
		horizLine.height = 1f;
		GUI.DrawTexture(horizLine, whiteTex);
	}
}

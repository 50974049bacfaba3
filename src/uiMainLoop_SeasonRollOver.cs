/*
 * Runs the start-of-season rollover and sends the end-of-round coaching emails, reading and
 * writing the game database through ui.db and storing messages with insertInboxMessage.
 * sendMatchEmails looks up the user's match in the current round and in the next round, then
 * builds a result email with getTopPerformersString and a preview email with
 * getBiggestThreatsString. DrawSeasonRollOverTasksPopup is an immediate-mode GUI routine that runs
 * on every GUI pass and steps through a numbered task list kept in ui.popupIteration. Each task
 * waits until the progress bar, driven by ui.uiCountUpTimer, passes its threshold. Longer tasks
 * run as coroutines that advance popupIteration themselves when they finish.
 */
using UnityEngine;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour
{
	#region Interracting With Inbox
	/// <summary>
	/// Sends up to two emails: one on the user's match in ui.currRoundNum, and one on the user's
	/// match in the next round of the same season. Either part is skipped when its query finds no
	/// match.
	/// </summary>
	public void sendMatchEmails()
	{
		// LIMIT 1 means at most one row comes back, so the loop below just copies that row's
		// columns into the locals.
		string qstring = "SELECT matchID, matchtype, hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM matchschedule " +
			"WHERE (hometeamID = " + ui.userTeamID.ToString () + " OR awayteamID = " + ui.userTeamID.ToString () + ") AND roundnum = " + ui.currRoundNum.ToString () + " AND seasonnum = " + ui.currSeasonNum.ToString () + " LIMIT 1;";
		Debug.Log (qstring);
		ArrayList results = new ArrayList ();
		results = ui.db.BasicQueryReturnArrayList (qstring);
		
		
		//SEND MATCH PERFORMANCE EMAILS
		int matchid = -1;
		int matchtype = -1;
		int hometeamid = -1;
		int awayteamid = -1;
		int hometeam_score = -1;
		int awayteam_score = -1;
		int winnerifdrawid = -1;
		
		if(results.Count > 0)
		{
			for(int i=0;i< results.Count;i++)
			{
				ArrayList thisrow = new ArrayList();
				thisrow = (ArrayList)results[i];
				
				matchid = System.Convert.ToInt32( thisrow[0].ToString()); 
				matchtype = System.Convert.ToInt32( thisrow[1].ToString()); 
				hometeamid = System.Convert.ToInt32( thisrow[2].ToString()); 
				awayteamid = System.Convert.ToInt32( thisrow[3].ToString()); 
				hometeam_score = System.Convert.ToInt32( thisrow[4].ToString()); 
				awayteam_score = System.Convert.ToInt32( thisrow[5].ToString()); 
				winnerifdrawid = System.Convert.ToInt32( thisrow[6].ToString()); 
			}
			
			// matchid stays -1 unless a row was read, so this guards every use of the other
			// fields.
			if(matchid != -1)
			{
				// Starts as a win; the branches below change it only on a lower score or a tie.
				int result = 1; //1 = game win; 2 = game loss; 3 = draw
				
				if(hometeamid == ui.userTeamID)
				{
					if(hometeam_score < awayteam_score)
					{
						result = 2;
					}
					
					// A tie counts as a draw only when matchtype is 0. For other match types
					// winnerifdrawid settles it; for example, a quarter final ending 20-20 with
					// winnerifdrawid equal to the away team gives result 2 for a home user.
					if(hometeam_score == awayteam_score)
					{
						result = 3;
						
						if(matchtype != 0)
						{
							if(winnerifdrawid == hometeamid)
							{
								result = 1;
							}
							else
							{
								result = 2;
							}
						}
					}
				}
				
				
				
				// Same rules as the home branch with the two sides swapped; the query makes the
				// user exactly one of the two teams.
				if(awayteamid == ui.userTeamID)
				{
					if(awayteam_score < hometeam_score)
					{
						result = 2;
					}
					
					if(hometeam_score == awayteam_score)
					{
						result = 3;
						
						if(matchtype != 0)
						{
							if(winnerifdrawid == awayteamid)
							{
								result = 1;
							}
							else
							{
								result = 2;
							}
						}
					}
				}
				
				
				// Only the user's team's performers are listed, whatever the result.
				string topPerformersString = getTopPerformersString(matchid,ui.userTeamID);

				
				// Match types 0 to 3 get the pool, quarter final, semi final and grand final
				// texts; any other matchtype sends nothing here.
				if(result == 1) //the user's side won
				{
					if(matchtype == 0)
					{
						string subject = "Good win";
						string body = "Hi Coach,\n\nWell done on getting the win.\n\nOur top performers in the match were,\n\n" + topPerformersString;
						
						insertInboxMessage(subject,body);
					}
					
					if(matchtype == 1)
					{
						string subject = "Quarter final win";
						string body = "Hi Coach,\n\nWell done. We are into the semi finals!\n\nOur top performers in the match were,\n\n" + topPerformersString;
						
						insertInboxMessage(subject,body);
					}
					
					if(matchtype == 2)
					{
						string subject = "Semi final win";
						string body = "Hi Coach,\n\nWell done. We are into the grand final!\n\nOur top performers in the match were,\n\n" + topPerformersString;
						
						insertInboxMessage(subject,body);
					}
					
					if(matchtype == 3)
					{
						string subject = "World Champions";
						string body = "Hi Coach,\n\nCongratulations! You and your men have done the nation proud. We are World Champions!\n\nLet the party begin!\n\nOur top performers in the match were,\n\n" + topPerformersString;
						
						insertInboxMessage(subject,body);
					}
				} 
				
				if(result == 2) //the user's side lost
				{
					if(matchtype == 0)
					{
						string subject = "Tough loss";
						string body = "Hi Coach,\n\nHard luck in the previous game.\n\nOur top performers in the match were,\n\n" + topPerformersString;
						
						insertInboxMessage(subject,body);
					}
					
					if(matchtype == 1)
					{
						string subject = "Quarter final loss";
						string body = "Hi Coach,\n\nTough result. Start planning for next time I guess.\n\nOur top performers in the match were,\n\n" + topPerformersString;
						
						insertInboxMessage(subject,body);
					}
					
					if(matchtype == 2)
					{
						string subject = "Semi final loss";
						string body = "Hi Coach,\n\nWe almost made the final. Next time I think we can go all the way to the big show.\n\nOur top performers in the match were,\n\n" + topPerformersString;
						
						insertInboxMessage(subject,body);
					}
					
					if(matchtype == 3)
					{
						string subject = "Almost";
						string body = "Hi Coach,\n\nSo close yet so far. The nation is still proud of your effort.\n\nNext time.\n\nOur top performers in the match were,\n\n" + topPerformersString;
						
						insertInboxMessage(subject,body);
					}
					
					
				} 
				
				// Reached only for matchtype 0, since a tie in any other match type is turned into
				// a win or loss above.
				if(result == 3) //the match was a draw for some reason
				{
					string subject = "A draw";
					string body = "Hi Coach,\n\nI guess a draw is better than a loss.\n\nOur top performers in the match were,\n\n" + topPerformersString;
					
					insertInboxMessage(subject,body);
				}
				
				
				
				
				
				
			}
		}
		
		
		// Same lookup one round ahead, used for the preview of the user's coming match.
		qstring = "SELECT matchID, matchtype, hometeamID, awayteamID FROM matchschedule " +
			"WHERE (hometeamID = " + ui.userTeamID.ToString () + " OR awayteamID = " + ui.userTeamID.ToString () + ") AND roundnum = " + (ui.currRoundNum + 1).ToString () + " AND seasonnum = " + ui.currSeasonNum.ToString () + " LIMIT 1;";
		Debug.Log (qstring);
		results = new ArrayList ();
		results = ui.db.BasicQueryReturnArrayList (qstring);
		
		// Reset so the matchid check below reflects only this second query.
		matchid = -1;
		matchtype = -1;
		hometeamid = -1;
		awayteamid = -1;
		hometeam_score = -1;
		awayteam_score = -1;
		winnerifdrawid = -1;
		
		//SEND NEXT MATCH THREATS EMAILS
		
		if(results.Count > 0)
		{
			for(int i=0;i< results.Count;i++)
			{
				ArrayList thisrow = new ArrayList();
				thisrow = (ArrayList)results[i];
				
				matchid = System.Convert.ToInt32( thisrow[0].ToString()); 
				matchtype = System.Convert.ToInt32( thisrow[1].ToString()); 
				hometeamid = System.Convert.ToInt32( thisrow[2].ToString()); 
				awayteamid = System.Convert.ToInt32( thisrow[3].ToString()); 
			}

			if(matchid != -1)
			{
				string biggestThreatsString = string.Empty;
				// Threats are always taken from the opposing side: the away team when the user is
				// at home, otherwise the home team.
				if(ui.userTeamID == hometeamid)
				{
					biggestThreatsString = getBiggestThreatsString(awayteamid);
				}
				else
				{
					biggestThreatsString = getBiggestThreatsString(hometeamid);
				}
				
				if(matchtype == 0)
				{
					string subject = "Next match";
					string body = "Hi Coach,\n\nGood luck for the upcoming pool match.\n\nWe have done some analysis and these are the opposition players we think might offer the biggest threats in this match,\n\n" + biggestThreatsString;
					
					insertInboxMessage(subject,body);
				}
				
				if(matchtype == 1)
				{
					string subject = "Next match - Quarter final";
					string body = "Hi Coach,\n\nCongratulations on making the quarter finals. This is where the competition really begins. Good luck.\n\nWe have done some analysis and these are the opposition players we think might offer the biggest threats in this match,\n\n" + biggestThreatsString;
					
					insertInboxMessage(subject,body);
				}
				
				if(matchtype == 2)
				{
					string subject = "Next match - Semi final";
					string body = "Hi Coach,\n\nCongratulations on making the semi finals. Two more wins and we will be World Champions! Good luck.\n\nWe have done some analysis and these are the opposition players we think might offer the biggest threats in this match,\n\n" + biggestThreatsString;
					
					insertInboxMessage(subject,body);
				}
				
				if(matchtype == 3)
				{
					string subject = "Next match - Grand final";
					string body = "Hi Coach,\n\nCongratulations on making the grand final. Just 80 minutes stands between us and glory! Good luck.\n\nWe have done some analysis and these are the opposition players we think might offer the biggest threats in this match,\n\n" + biggestThreatsString;
					
					insertInboxMessage(subject,body);
				}
			}
		}
	}
	
	/// <summary>
	/// Returns the names of up to three players from teamid with the highest performancerating in
	/// matchid, each followed by a blank line, or an empty string when no rows exist.
	/// </summary>
	string getTopPerformersString(int matchid, int teamid)
	{
		string returnstring = string.Empty;
		string qstring = "SELECT playerid, performancerating FROM matchplayerperformances WHERE matchid = " + matchid.ToString () + " AND teamid = " + teamid.ToString () + " ORDER BY performancerating DESC LIMIT 3;";
		
		Debug.Log (qstring);
		ArrayList results = new ArrayList ();
		results = ui.db.BasicQueryReturnArrayList (qstring);
		
		if(results.Count > 0)
		{
			for(int i=0;i< results.Count;i++)
			{
				ArrayList thisrow = new ArrayList();
				thisrow = (ArrayList)results[i];
				
				int playerid = System.Convert.ToInt32( thisrow[0].ToString()); 
				float performancerating = System.Convert.ToSingle( thisrow[1].ToString()); 
				
				// Names are looked up one by one through the player name helpers, so this costs
				// two lookups per listed player.
				string playername = get_player_firstname(playerid) + " " + get_player_surname(playerid);
				returnstring = returnstring + playername + "\n\n"; 
			}
		}
		
		
		return(returnstring);
	}
	
	/// <summary>
	/// Picks up to three players from teamid and returns their names in descending ovr order, each
	/// followed by a blank line. The choice is partly random so the list varies between calls; an
	/// empty string comes back when the team has no players.
	/// </summary>
	string getBiggestThreatsString(int teamid)
	{
		string returnstring = string.Empty;
		// Ordering by ovr puts the best players first, which both selection passes below rely on.
		string qstring = "SELECT playerid, ovr, injurytype FROM players WHERE teamid = " + teamid.ToString () + " ORDER BY ovr DESC;";
		
		Debug.Log (qstring);
		ArrayList results = new ArrayList ();
		results = ui.db.BasicQueryReturnArrayList (qstring);
		
		
		if(results.Count > 0)
		{
			// Parallel arrays indexed by result row, so index i in each refers to the same player.
			int[] randomplayerarray = new int[results.Count];
			float[] playerovrarray = new float[results.Count];
			int[] injurytypearray = new int[results.Count];
			bool[] addedToReturnArray = new bool[results.Count];
			
			
			for(int i=0;i< results.Count;i++)
			{
				ArrayList thisrow = new ArrayList();
				thisrow = (ArrayList)results[i];
				
				randomplayerarray[i] = System.Convert.ToInt32( thisrow[0].ToString()); 
				playerovrarray[i] = System.Convert.ToSingle( thisrow[1].ToString()); 
				injurytypearray[i] = System.Convert.ToInt32( thisrow[2].ToString()); 
				addedToReturnArray[i] = false;
			}
			
			
			// First pass: walking from the highest ovr, each uninjured player is picked with a
			// chance of 800 in 1000.
			int numbPlayersAdded = 0;
			for(int i=0;i< results.Count;i++)
			{
				// An injured player's threshold of 2000 can never be beaten by a value of at most
				// 1000, so injured players are never picked in this pass.
				int randomnum = 200;
				if(injurytypearray[i] > 0)
				{
					randomnum = 2000;
				}
				
				// The integer overload of Random.Range excludes its upper bound, giving 1 to 1000.
				// For example, rows 0, 2 and 3 might pass here, and the loop stops at row 3 with
				// three picks.
				if(UnityEngine.Random.Range(1,1001) > randomnum)
				{
					addedToReturnArray[i] = true;
					numbPlayersAdded++;
				}
				
				if(numbPlayersAdded >= 3)
				{
					break;
				}
			}
			
			// Second pass fills any gap with the highest-rated players not yet picked, injured
			// ones included, so a team with three or more players always yields three names and a
			// smaller team yields all of its players.
			if(numbPlayersAdded < 3)
			{
				for(int i=0;i< results.Count;i++)
				{
					if(!addedToReturnArray[i])
					{
						addedToReturnArray[i] = true;
						numbPlayersAdded++;
					}
					
					if(numbPlayersAdded >= 3)
					{
						break;
					}
				}
			}
			
			// Output walks the rows in ovr order, not in the order the players were picked.
			for(int i=0;i< results.Count;i++)
			{
				if(addedToReturnArray[i])
				{
					string playername = get_player_firstname(randomplayerarray[i]) + " " + get_player_surname(randomplayerarray[i]);
					returnstring = returnstring + playername + "\n\n"; 
				}
			}
		}
		
		return(returnstring);
	}
	#endregion
	
	/// <summary>
	/// Draws the rollover progress popup and advances the rollover tasks, one check per GUI pass.
	/// Even popupIteration values wait to start a task, and odd values mean a coroutine is running
	/// and will add one when done. Each task also needs pbprogress above its own threshold, so the
	/// bar paces the steps.
	/// </summary>
	private void DrawSeasonRollOverTasksPopup()
	{
		// One-time setup on the first pass after the popup is requested; clearing the flag stops
		// it from running again.
		if(ui.initialisePopUp)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			ui.popupRect.width = 275.0f;
			ui.popupRect.height = 125.0f;
			
			// Centres the 275 by 125 popup within the design-size screen area.
			ui.popupRect.x = 0.5f*ui_design_width - 0.5f*ui.popupRect.width;
			ui.popupRect.y = 0.5f*ui_design_height - 0.5f*ui.popupRect.height;
			
			ui.popupHeaderHeight = 7.0f;
			ui.popupFooterHeight = 7.0f;

			// The scroll viewport is the popup minus the 7-unit header and footer strips, so 125 -
			// 7 - 7 leaves 111 units of height.
			ui.popupViewPortRect = ui.popupRect;
			ui.popupViewPortRect.y = ui.popupViewPortRect.y + ui.popupHeaderHeight;
			ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;
			
			// The content rect is made narrower than the viewport by the flag width constant, so
			// no horizontal scrollbar is needed.
			ui.popupTotContentRect = ui.popupViewPortRect;
			ui.popupTotContentRect.width = ui.popupViewPortRect.width - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			
			ui.popupScrollViewVector = Vector2.zero;
			
			ui.rolloverDetialsString = string.Empty;
			
			// The bar fills over 60 seconds of ui.uiCountUpTimer unless the lateness check below
			// stretches it; the initial value is kept so that stretching can be capped.
			ui.seasonrollovermaxtime = 60.0f;
			ui.seasonrollovermaxtimeINIT = ui.seasonrollovermaxtime;
			
			// One schedule-generation record per league, in leagueID order, used by the fixture
			// step to build each league's schedule in turn.
			string qstring = "SELECT leagueID FROM leaguedetials ORDER BY leagueID;";
			ArrayList results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(qstring);
			
			if(results.Count > 0)
			{
				ui.scheduleGenAndChecks = new scheduleGenAndChecks[results.Count];
				
				for(int i = 0; i < results.Count; i++)
				{
					ArrayList thisrow = new ArrayList();
					thisrow = (ArrayList)results[i];
					
					ui.scheduleGenAndChecks[i].leagueid = System.Convert.ToInt32( thisrow[0].ToString()); 
					ui.scheduleGenAndChecks[i].started = false;
					ui.scheduleGenAndChecks[i].complete = false;
				}
			}
		}
		
		Rect thisrect = new Rect(ui.popupRect);
		Rect localrect = new Rect();
		Rect localrect2 = new Rect();
		Rect localrect3 = new Rect();
		
		string tempstr = string.Empty;
		
		//this draws the popup window including the header and footer
		GUI.DrawTexture(thisrect, blackTex);
		localrect = thisrect;
		localrect.height = ui.popupHeaderHeight;
		GUI.DrawTexture(localrect, genTex10);
		// Moves the 1-unit line to the last row of the header, drawing a red edge along its
		// bottom.
		localrect2 = localrect;
		localrect2.y = localrect2.y + localrect2.height;
		localrect2.height = 1;
		localrect2.y = localrect2.y - localrect2.height;
		GUI.DrawTexture(localrect2, redTex);
		
		//this draws the content which would be contained within this popup window
		ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);
		
		//Title
		localrect = ui.popupViewPortRect;
		// The title box is scaled from the viewport and centred horizontally inside it.
		localrect.width = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
		localrect.height = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.height;
		localrect.x = localrect.x + 0.5f*(ui.popupViewPortRect.width - localrect.width);
		string labelString = getLocalisedString("Initialising Season");
		// Appends the current task's name once a task has set rolloverDetialsString.
		if(ui.rolloverDetialsString != string.Empty)
		{
			labelString += " - " + getLocalisedString(ui.rolloverDetialsString);
		}
		GUI.Label(localrect, labelString, "customStyle16");
		
		//progressbar
		localrect2 = localrect;
		// The bar is 80 percent of the title width, 4 units tall, centred under the title and
		// placed 15 units above the bottom of the viewport.
		localrect2.width = 0.8f*localrect2.width;
		localrect2.height = 4;
		localrect2.x = localrect.x + 0.5f*localrect.width - 0.5f*localrect2.width;
		localrect2.y = ui.popupViewPortRect.y + ui.popupViewPortRect.height - localrect2.height - 15.0f;
		// Fraction of the allowed time used so far, clamped to 1 so the bar never overfills.
		float pbprogress = ui.uiCountUpTimer/ui.seasonrollovermaxtime;
		if(pbprogress > 1.0f)
		{
			pbprogress = 1.0f;
		}
		DrawProgresBar(localrect2,pbprogress);
		
		//all stuff executed in the single main game thread
		
		if(ui.popupIteration == 0 && pbprogress > 0.02f) //retire players?
		{
			// Without retirements the step jumps from 0 straight to 2 and moves the timer to 10
			// percent (6 seconds of 60). Since the local pbprogress is set to exactly 0.1 and step
			// 2 needs more than 0.1, step 2 waits for a later pass.
			if(!ui.processRetirements)
			{
				pbprogress = 0.1f;
				ui.uiCountUpTimer = pbprogress*ui.seasonrollovermaxtime;
				ui.popupIteration = ui.popupIteration + 2;
			}
			else
			{
				bool incpopUpIterOnCompletion = true;
				StartCoroutine(COROUTINEretirePlayers(incpopUpIterOnCompletion));
				
				ui.popupIteration = ui.popupIteration + 1;
				ui.rolloverDetialsString = "Processing Player Retirements";
			}
		}
		
		// Moves the step from 2 to 3; the coroutine sets it to 4 when it finishes. The coroutine
		// first ages players and then announces retirements, so it reads ages after the retirement
		// step has removed players.
		if(ui.popupIteration == 2 && pbprogress > 0.1f) //update ages and announce retirements (email)
		{
			bool incpopUpIterOnCompletion = true;
			StartCoroutine(COROUTINEagePlayersAndAnnounceRetirements(incpopUpIterOnCompletion));
			
			ui.popupIteration = ui.popupIteration + 1;
			if(ui.announceRetirements)
			{
				ui.rolloverDetialsString = "Processing Player Retirements";
			}
		}
		
		
		// Step 4 to 5; the coroutine is expected to move it on to 6, as the next check waits for
		// 6.
		if(ui.popupIteration == 4 && pbprogress > 0.15f) //update team squads
		{
			bool incpopUpIterOnCompletion = true;
			StartCoroutine(COROUTINEupdateSelectedSquads(incpopUpIterOnCompletion, ui.userTeamID));
			
			ui.popupIteration = ui.popupIteration + 1;
			ui.rolloverDetialsString = "Updating Team Squads";
		}
		
		// Step 6 to 7; the next check waits for 8.
		if(ui.popupIteration == 6 && pbprogress > 0.2f) //update ovrs 
		{
			bool incpopUpIterOnCompletion = true;
			StartCoroutine(COROUTINEupdateTeamOVRs(incpopUpIterOnCompletion));
			
			ui.popupIteration = ui.popupIteration + 1;
			ui.rolloverDetialsString = "Updating Team Ratings";
		}
		
		// Step 8 to 9; the next check waits for 10.
		if(ui.popupIteration == 8 && pbprogress > 0.25f) //clear out stats
		{
			bool incpopUpIterOnCompletion = true;
			StartCoroutine(COROUTINEzeroCurrSeasonStats(incpopUpIterOnCompletion));
			
			ui.popupIteration = ui.popupIteration + 1;
			ui.rolloverDetialsString = "Initialising Statistics";
		}
		


		// Runs synchronously in a single pass. It removes the engine output files for every match
		// in each league's current season. This has to happen before step 11 raises seasonnum, or
		// the lookups would point at the new season's matches.
		if(ui.popupIteration == 10 && pbprogress > _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE*.05f)  //delete match output files of the current season
		{
			Debug.Log ("Delete started");
			string qry = "SELECT gameid FROM franchisedetials;";
			ArrayList theseresults = new ArrayList();
			theseresults = ui.db.BasicQueryReturnArrayList(qry);
			int currgameid = -1;
			if(theseresults.Count > 0)
			{
				ArrayList thisrow = new ArrayList();
				thisrow = (ArrayList)theseresults[0];
				currgameid = System.Convert.ToInt32(thisrow[0].ToString());
			}

			if(currgameid != -1)
			{
				string qry2 = "SELECT leagueID FROM leaguedetials;";
				ArrayList theseresults2 = new ArrayList();
				theseresults2 = ui.db.BasicQueryReturnArrayList(qry2);
				if(theseresults2.Count > 0)
				{
					for(int j = 0; j < theseresults2.Count; j++)
					{
						ArrayList thisrow = new ArrayList();
						thisrow = (ArrayList)theseresults2[j];
						int thisleagueid = System.Convert.ToInt32(thisrow[0].ToString());

						int seasonnum = getCurrentSeasonOfLeague(thisleagueid);

						string qry3 = "SELECT matchID FROM matchschedule WHERE leagueID = " + thisleagueid.ToString () + " AND seasonnum = " + seasonnum.ToString () + ";";
						ArrayList theseresults3 = new ArrayList();
						theseresults3 = ui.db.BasicQueryReturnArrayList(qry3);
						
						if(theseresults3.Count > 0)
						{
							for(int i = 0;i< theseresults3.Count;i++)
							{
								ArrayList thisrow2 = new ArrayList();
								thisrow2 = (ArrayList)theseresults3[i];
								
								int thismatchid = System.Convert.ToInt32( thisrow2[0].ToString()); 
								
								string thismatchstring = createUniqueMatchFileString(currgameid, thismatchid, false);
								
								
								deleteAllOutputFilesThisMatch(thismatchstring, "engine");
							}
						}
					}
				}
			}

			Debug.Log ("Delete finished");
			ui.popupIteration = ui.popupIteration + 1;
		}
		
		// Moves teams between leagues, then reloads the user's league because the user's team may
		// have changed league.
		if(ui.popupIteration == 11 && pbprogress > 0.525f)  //move teams between leagues
		{
			carryOutPromotionRelegation();
			
			ui.userLeagueID = getTeamLeagueID(ui.userTeamID);

			string qstring = "UPDATE franchisedetials SET currleagueID = " + ui.userLeagueID.ToString () + ";" ;
			ArrayList results = new ArrayList(); 
			results = ui.db.BasicQueryReturnArrayList(qstring);
			
			// Every league moves to its next season together.
			qstring = "UPDATE leaguedetials SET seasonnum = seasonnum + 1;";
			results = new ArrayList(); 
			results = ui.db.BasicQueryReturnArrayList(qstring);
			
			int tempint = getFirstLeagueStartWeek ();
			
			// All leagues share one franchise week, set to the earliest league start week. Each
			// league's roundnum is then derived from its own start_week; for example, with the
			// week at 5, a league starting at week 5 gets round 1 and one starting at week 8 gets
			// -2.
			qstring = "UPDATE franchisedetials SET currentweek = " + tempint.ToString () + ";";
			results = new ArrayList(); 
			results = ui.db.BasicQueryReturnArrayList(qstring);
			
			//leaguedetials roundnum = curr_week - start_week + 1
			qstring = "UPDATE leaguedetials SET roundnum = " + tempint.ToString () + " - start_week + 1;";
			results = new ArrayList(); 
			results = ui.db.BasicQueryReturnArrayList(qstring);
			
			// Refreshes the cached league, round and season from the updated tables so that later
			// screens and sendMatchEmails query the new season.
			ui.currLeagueID = getTeamLeagueID(ui.userTeamID);
			ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
			ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
			
			ui.popupIteration = ui.popupIteration + 1;
		}

		// Clears every team's round-robin table columns for the new season, in a single pass.
		if(ui.popupIteration == 12 && pbprogress > _HOUSE_FRACTIONAL_GAIN)  //zero rd_rbn cups
		{
			string qstring = "UPDATE teams SET rd_rbn_wins = 0, rd_rbn_losses = 0, rd_rbn_draws = 0, rd_rbn_ptsfor = 0, rd_rbn_ptsagainst = 0, rd_rbn_bonuspts = 0, rd_rbn_comppts = 0;";
			ArrayList results = new ArrayList(); 
			results = ui.db.BasicQueryReturnArrayList(qstring);
			
			ui.popupIteration = ui.popupIteration + 1;
		}
		
		// Generates fixtures one league at a time: the first record starts immediately, and each
		// later record starts only after the one before it is both started and complete. The break
		// starts at most one coroutine per pass.
		if(ui.popupIteration == 13 && pbprogress > .6f) //generate fixtures
		{
			//generate schedule

			bool scheduleGenerationComplete = true;
			for(int i = 0; i < ui.scheduleGenAndChecks.Length; i++)
			{
				if(!ui.scheduleGenAndChecks[i].complete)
				{
					scheduleGenerationComplete = false;
				}
			}

			for(int i = 0; i < ui.scheduleGenAndChecks.Length; i++)
			{
				bool doGenNow = false;
				if(i == 0 && !ui.scheduleGenAndChecks[i].started)
				{
					doGenNow = true;
				}

				if(i > 0 && ui.scheduleGenAndChecks[i-1].started && ui.scheduleGenAndChecks[i-1].complete && !ui.scheduleGenAndChecks[i].started)
				{
					doGenNow = true;
				}

				if(doGenNow)
				{
					ui.scheduleGenAndChecks[i].started = true;
					StartCoroutine(COROUTINEgenerateLeagueSchedule(getCurrentSeasonOfLeague(ui.scheduleGenAndChecks[i].leagueid), getCompStructure(ui.scheduleGenAndChecks[i].leagueid), getCurrFranchiseHalfLength(), ui.scheduleGenAndChecks[i].leagueid, true));
					break;
				}
			}
			
			// Completion was measured before this pass's start loop, so the step advances only on
			// a pass in which every record already showed complete.
			if(scheduleGenerationComplete)
			{
				ui.popupIteration = ui.popupIteration + 1;
			}
		}

		// At most once per second of latenessCheckTimer, this slows the bar when tasks lag. After
		// 80 percent with steps still unfinished, it adds 3 seconds to the total and rescales the
		// timer so the bar's fraction stays put. For example, at 60 seconds and 0.85 the total
		// becomes 63 and the timer 53.55; growth stops once the total is more than 240 seconds
		// above its initial value.
		if(ui.latenessCheckTimer <= 0.0f)
		{
			ui.latenessCheckTimer = 1.0f;

			if(pbprogress > .8f && ui.popupIteration < 14)
			{
				float gainFactor = 3.0f;
				if(ui.seasonrollovermaxtime - ui.seasonrollovermaxtimeINIT <= 240.0f)
				{
					Debug.Log ("late engage 2 iter is " + ui.popupIteration.ToString ());
					
					ui.seasonrollovermaxtime = ui.seasonrollovermaxtime + gainFactor;
					ui.uiCountUpTimer = pbprogress*ui.seasonrollovermaxtime;
				}
			}
		}
		
		// Step 14 only waits for the bar to pass 80 percent before the final step.
		if(ui.popupIteration == 14 && pbprogress > .8f)
		{
			ui.popupIteration = ui.popupIteration + 1;
		}
		
		
		// Leaves the popup and requests the home screen once the bar is nearly full;
		// initialiseState makes the home state run its own setup.
		if(ui.popupIteration == 15 && pbprogress > .99f) //end task
		{
			ui.popupDialogueEnabled = false;
			ui.currState = uiState.home;
			ui.requestedState = ui.currState;
			ui.initialiseState = true;
		}
		
		localrect.y = localrect.y + localrect.height;
		
		// Keeps the content height below the viewport's so no vertical scrollbar appears.
		ui.popupTotContentRect.height = 1.0f;
		
		GUI.EndScrollView();
		
		//this draws the footer
		localrect = thisrect;
		// The footer strip sits on the popup's bottom edge, with a 1-unit red line along its top.
		localrect.height = ui.popupFooterHeight;
		localrect.y = thisrect.y + thisrect.height - localrect.height;
		GUI.DrawTexture(localrect, genTex10);
		localrect2 = localrect;
		localrect2.height = 1.0f;
		GUI.DrawTexture(localrect2, redTex);
	}
	
	/// <summary>
	/// Moves every player at or past retirementage from players into retiredplayers, yielding
	/// between database writes so the work is spread across frames. It then adds one to
	/// popupIteration when asked, taking the rollover from step 1 to 2.
	/// </summary>
	IEnumerator COROUTINEretirePlayers(bool incpopUpIterOnCompletion)
	{
		string qstring = "SELECT playerid, teamid FROM players WHERE age >= retirementage;";
		
		ArrayList results = new ArrayList();
		results = ui.db.BasicQueryReturnArrayList(qstring);
		
		if(results.Count > 0)
		{
			for(int i=0;i< results.Count;i++)
			{
				ArrayList thisrow = new ArrayList();
				thisrow = (ArrayList)results[i];

				int playerid = System.Convert.ToInt32( thisrow[0].ToString()); 
				int teamid = System.Convert.ToInt32( thisrow[1].ToString()); 

				// Each retiree is stamped with the current season of its team's league before the
				// copy below, so the archived row carries that value.
				qstring = "UPDATE players SET seasonOfRetirement = " + getCurrentSeasonOfLeague(getTeamLeagueID(teamid)).ToString () + " WHERE playerid = " + playerid.ToString () + ";";
				
				ArrayList updateresults = new ArrayList();
				updateresults = ui.db.BasicQueryReturnArrayList(qstring);
				
				yield return null;
			}
		}
		
		yield return null;

		// Copying with SELECT * needs retiredplayers to have the same columns, in the same order,
		// as players.
		qstring = "INSERT INTO retiredplayers SELECT * FROM players WHERE age >= retirementage;";

		results = new ArrayList();
		results = ui.db.BasicQueryReturnArrayList(qstring);
		
		yield return null;


		// The delete runs only after the copy, and uses the same age condition, so each removed
		// player has already been archived.
		qstring = "DELETE FROM players WHERE age >= retirementage;";
		
		results = new ArrayList();
		results = ui.db.BasicQueryReturnArrayList(qstring);
		
		yield return null;

		
		if (incpopUpIterOnCompletion)
		{
			ui.popupIteration = ui.popupIteration + 1;
		}
		
		yield return null;
	}
	
	/// <summary>
	/// Ages players on a team by a year when ui.agePlayers is set, then emails the user about any
	/// of their own players who have now reached retirement age. It ends by adding one to
	/// popupIteration when asked, taking the rollover from step 3 to 4.
	/// </summary>
	IEnumerator COROUTINEagePlayersAndAnnounceRetirements(bool incpopUpIterOnCompletion)
	{ 
		//UPDATE AGES
		
		string qstring;
		ArrayList results;
		

		// Players with teamid -1 keep their age.
		if(ui.agePlayers)
		{
			//add a year to the age of every player in a team
			qstring = "UPDATE players SET age = age + 1 WHERE teamid != -1;";
			
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(qstring);
		}
		
		yield return null;
		
		
		//ANNOUNCE RETIREMENTS
		
		if(ui.announceRetirements)
		{
			// Because this runs after the retirement step and after aging, it finds players who
			// have just reached retirementage; they stay for this season, and the retirement step
			// of a later rollover removes them when processRetirements is set.
			qstring = "SELECT firstname, surname FROM players WHERE age >= retirementage AND teamid = " + ui.userTeamID.ToString () + ";";
			
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(qstring);
			
			if(results.Count > 0)
			{
				string firstname = string.Empty;
				string surname = string.Empty;
				for(int i=0;i<results.Count;i++)
				{
					ArrayList thisrow = new ArrayList();
					thisrow = (ArrayList)results[i];
					
					firstname = thisrow[0].ToString();
					surname = thisrow[1].ToString();
					
					string subject = string.Empty;
					string body = string.Empty;

					subject = "Retirement";
					body = "Hi Coach,\n\nI wanted you to be the first to know this will be my last season in the game.\n\nLooking forward to making it a memorable one.\n\nThanks for everything,\n\n" + firstname + " " + surname;

					// The integer Random.Range excludes its upper bound, giving 1 to 5, so one of
					// the five branches below always replaces the default text set above.
					int mailint = UnityEngine.Random.Range(1,6);
					
					if(mailint == 1)
					{
						subject = "My retirement";
						body = "Hi Coach,\n\nI have decided to retire at the end of the season.\n\nIt has been a tough decision, but I think it is the best call for me and my family.\n\nThanks for your understanding and all your support during my career,\n\n" + firstname + " " + surname;
					} 
					
					if(mailint == 2)
					{
						subject = "My retirement";
						body = "Hi Coach,\n\nI have decided to retire at the end of the season.\n\nIt has been a tough decision, but I think it is the best call for me and my family.\n\nThanks for your understanding and all your support during my career,\n\n" + firstname + " " + surname;
					} 
					
					if(mailint == 3)
					{
						subject = "Hanging up the boots";
						body = "Hi Coach,\n\nThis is going to be my last season as a player. The body is not coping well anymore!\n\nI love this game, and hope there are opportunities to contribute to the club in some capacity in the years ahead.\n\nCheers,\n\n" + firstname + " " + surname;
					} 
					
					if(mailint == 4)
					{
						subject = "Time to retire";
						body = "Hi Coach,\n\nMy family and I have decided that this season will be my last.\n\nLets make it count and do our best to bring home some silverware.\n\nThanks,\n\n" + firstname + " " + surname;
					} 
					
					if(mailint == 5)
					{
						subject = "Retirement";
						body = "Hi Coach,\n\nUnfortunately I will be retiring at the end of the season.\n\nI still feel like I have a big contribution to make to the team this season.\n\nReally going to miss playing this game,\n\n" + firstname + " " + surname;
					} 
					
					insertInboxMessage(subject,body); 
					
					yield return null;
				}
			}
		}
		
		// Advances the rollover only after every announcement has been queued.
		if (incpopUpIterOnCompletion)
		{
			ui.popupIteration = ui.popupIteration + 1;
		}
		
		yield return null;
	}
}

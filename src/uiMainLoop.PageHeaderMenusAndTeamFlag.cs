/*
 * Draws the shared header pieces of the in-game IMGUI screens and builds the data and textures for
 * a team's flag and kit. DrawGameMenus paints the 125 px top menu area and returns the y just
 * below it. DrawPageTitleHeader draws a 37 px title strip at a given top and returns its bottom
 * edge, and DrawHorizDividingLine does the same for a 1 px line, so callers stack elements by
 * passing each return value into the next call. Every drawing method reuses the shared scratch
 * rectangle ui.temprect and overwrites it step by step. Screen changes happen by setting
 * ui.requestedState, ui.currState or the popup fields, and the shine methods move rectangles
 * stored on ui a little each frame. The remaining methods turn colours into slash-separated
 * strings and build a 256×256 flag texture from mask resources.
 */
using UnityEngine;
using System.Collections;
using Ionic.Zip;
using UnityEngine.UI;
using System;

public partial class uiMainLoop : MonoBehaviour {
	
	
	
	
	
	
	//Flag Border
	
	
	
	
	private float DrawPageTitleHeader(	float itemtop,				ref Texture2D leftImage,				bool drawLeftImage,			string lefttext,
										ref Texture2D rightImage, 	bool drawRightImage, 					string righttext,
										string middletext,			int helpblurbid,						bool drawHalfLengthEditButton,
										bool overlayRightImage )
	{
		//Draw the Header Text
		//----------------------------------
		ui.temprect = ui.uiRect;
		// The title strip holds a left icon and text, an inbox button with an unread badge,
		// optional league-cycling controls, a right image with an optional border, right-hand and
		// centred text, and a help button. temprect starts as a copy of uiRect, so the strip spans
		// its full x and width. Each block below sets every temprect field it relies on, because
		// the previous block leaves it in a different shape.
		ui.temprect.y = itemtop;
		ui.temprect.height = 37;
		// headerrect keeps the strip's geometry, because temprect is overwritten for each element
		// and every later position is measured from this copy.
		Rect headerrect = new Rect (ui.temprect);
		GUI.DrawTexture(ui.temprect, genTex04);
		//Draw the Left Image
		//----------------------------------
		ui.temprect.height = 0.525f * headerrect.height;
		// The left icon is square, 0.525 of the strip height (about 19.4 px of 37), inset 5 px and
		// vertically centred by subtracting half its height from the strip's midline.
		ui.temprect.width = ui.temprect.height;
		ui.temprect.x = headerrect.x + 5;
		ui.temprect.y = headerrect.y + 0.5f * headerrect.height - 0.5f * ui.temprect.height;
		if (drawLeftImage)
		{
			GUI.DrawTexture (ui.temprect, leftImage);
		}
		// The left text starts 5 px right of the icon's slot even when drawLeftImage is false, so
		// the label keeps the same place whether or not the icon shows.
		ui.temprect.x = ui.temprect.x + ui.temprect.width;
		ui.temprect.x = ui.temprect.x + 5;
		ui.temprect.width = 125;
		ui.temprect.height = 0.75f * headerrect.height;
		ui.temprect.y = headerrect.y + 0.5f * headerrect.height - 0.5f * ui.temprect.height;
		GUI.Label(ui.temprect, lefttext, "CustomStyle3");
		//----------------------------------
		// Inbox Button
		ui.temprect.height = 0.525f * headerrect.height;
		ui.temprect.width = ui.temprect.height;
		// The inbox button sits a fixed 650 px from the ui rectangle's left edge rather than
		// relative to the strip width, and clicking it only requests the inbox state.
		ui.temprect.x = ui.uiRect.x + 650;
		ui.temprect.y = headerrect.y + 0.5f * headerrect.height - 0.5f * ui.temprect.height;
		if (GUI.Button(ui.temprect,GUIContent.none,"customStyle79"))
		{
			ui.requestedState = uiState.inbox;
		}
		string emailsunreadstring;
		// Counts above 99 show as "99+" to keep the badge short; for example 120 unread gives
		// "99+" and 7 gives "7".
		if (ui.emailsTotUnread <= 99)
		{
			emailsunreadstring = ui.emailsTotUnread.ToString();
		}
		else
		{
			emailsunreadstring = "99+";
		}
		// The badge is 0.75 of the button's width, centred on the button's right edge and raised
		// by 0.6 of its own height, so it overlaps the button's upper-right corner.
		ui.temprect.x = ui.temprect.x + ui.temprect.width;
		ui.temprect.width = 0.75f * ui.temprect.width;
		ui.temprect.height = ui.temprect.width;
		ui.temprect.x = ui.temprect.x - 0.5f * ui.temprect.width;
		ui.temprect.y = ui.temprect.y - 0.6f * ui.temprect.height;
		GUI.Label (ui.temprect, emailsunreadstring, "customStyle80");
		
		//League Selection Buttons
		//----------------------------------
		if (ui.isLiveGame == false)
		{
			//Does This State Show the League Selection Buttons ?
			bool showLeagueSelectionBts = false;
			// In the offline game the league switcher appears only on home, results and the four
			// statistics screens.
			if (	ui.currState == uiState.home ||	ui.currState == uiState.results ||
					ui.currState == uiState.statsleaders ||
					ui.currState == uiState.statsteam || ui.currState == uiState.statscoach || ui.currState == uiState.statsplayer)
			{
				showLeagueSelectionBts = true;
			}
			if (showLeagueSelectionBts)
			{
				
				// Get Array Position Of Current League in the array of acccessible leagues
				int currarrayid = 0;
				// Finds the current league's index in ui.allLeagueIDs. If the league isn't in the
				// list, the index stays 0, so the label reads "1/N" and the arrows step from the
				// first entry.
				for (int i = 0 ; i < ui.allLeagueIDs.Length ; i++)
				{
					if (ui.allLeagueIDs[i] == ui.currLeagueID)
					{
						currarrayid = i;
						break;
					}
				}
				ui.temprect.x = ui.uiRect.x + 165;
				ui.temprect.width = 190;
				ui.temprect.height = 21;
				ui.temprect.y = headerrect.y + 0.5f * headerrect.height - 0.5f * ui.temprect.height;
				// The counter is 1-based: index 2 of 5 leagues reads "3/5" after the localised
				// prefix.
				string currleaguetext = getLocalisedString("Selected League") + " " + (currarrayid+1) + "/" + ui.allLeagueIDs.Length;
				float temptop = ui.temprect.y;
				GUI.Label (ui.temprect, currleaguetext,"CustomStyle3");
				
				ui.temprect.x = ui.temprect.x + ui.temprect.width + 5;
				ui.temprect.width = ui.temprect.height;
				ui.temprect.y = temptop;
				// Previous wraps from the first league to the last; with 4 leagues, index 0
				// becomes 3. The chosen ID goes into ui.currLeagueID, and ui.initialiseState is
				// raised, the same flag the Exit button raises when it changes state.
				if (GUI.Button(ui.temprect,GUIContent.none,"customStyle81"))
				{
					// Get The Array Pos Of the "Previous" League
					currarrayid = currarrayid - 1;
					if (currarrayid < 0)
					{
						currarrayid = ui.allLeagueIDs.Length-1;
					}
					ui.currLeagueID = ui.allLeagueIDs[currarrayid];
					ui.initialiseState = true;
				}
				ui.temprect.x = ui.temprect.x + ui.temprect.width + 5;
				if (GUI.Button(ui.temprect,GUIContent.none,"customStyle82"))
				{
					// Get The Array Pos Of the "Next" League
					currarrayid = currarrayid + 1;
					// Next wraps from the last index back to 0; with 4 leagues, index 3 becomes 0.
					if (currarrayid > ui.allLeagueIDs.Length-1)
					{
						currarrayid = 0;
					}
					ui.currLeagueID = ui.allLeagueIDs[currarrayid];
					ui.initialiseState = true;
				}
			}
		}
		//-------------------------------------------
		// Match Of The Week League Selection Buttons
		if (ui.isLiveGame == true)
		{
			// The live game uses ui.GRMallLeagueIDs instead and shows the switcher only on home,
			// results and league leaders.
			bool showLeagueSelectionBts = false;
			if (	ui.currState == uiState.home ||	ui.currState == uiState.results ||	ui.currState == uiState.statsleaders)
			{
				showLeagueSelectionBts = true;
			}
			if (showLeagueSelectionBts)
			{
				
				// Get Array Position Of Current League in the array of acccessible leagues
				int currarrayid = 0;
				for (int i = 0 ; i < ui.GRMallLeagueIDs.Length ; i++)
				{
					if (ui.GRMallLeagueIDs[i] == ui.currLeagueID)
					{
						currarrayid = i;
						break;
					}
				}
				
				// Get Array Position Of Match Of The Week League in the array of acccessible leagues
				int motwaid = 0;
				// motwaid is the match-of-the-week league's position in the same list, 0 if not
				// found, and it is shown 1-based like the current league.
				for (int i = 0 ; i < ui.GRMallLeagueIDs.Length ; i++)
				{
					if (ui.GRMallLeagueIDs[i] == ui.matchoftheweekleagueid)
					{
						motwaid = i;
						break;
					}
				}
				
				ui.temprect.x = ui.uiRect.x + 180;
				ui.temprect.width = 200;
				ui.temprect.height = 21;
				ui.temprect.y = headerrect.y + 0.5f * headerrect.height - 0.5f * ui.temprect.height;
				string currleaguetext = getLocalisedString("Selected League") + " " + (currarrayid+1) + "/" + ui.GRMallLeagueIDs.Length;
				string motwtext = string.Empty;
				// When ui.matchoftheweekleagueid is 0, motwtext stays empty and no second line of
				// text is added.
				if (ui.matchoftheweekleagueid != 0)
				{
					motwtext = "(" + getLocalisedString("match of the week") + " - " + getLocalisedString("league") + " " + (motwaid+1) + ")";
				}
				if (motwtext != string.Empty)
				{
					// With a second line present, the first label is raised by 0.4 of its height
					// and the second is drawn 0.7 of a height lower, so the pair straddles the
					// strip's midline. The arrow buttons go back to temptop and line up with the
					// upper label.
					ui.temprect.y = ui.temprect.y - 0.4f * ui.temprect.height;
				}
				float temptop = ui.temprect.y;
				GUI.Label(ui.temprect,currleaguetext,"CustomStyle3");
				ui.temprect.y = ui.temprect.y + 0.7f * ui.temprect.height;
				GUI.Label(ui.temprect,motwtext,"CustomStyle3");
				
				ui.temprect.x = ui.temprect.x + ui.temprect.width + 5;
				ui.temprect.width = ui.temprect.height;
				ui.temprect.y = temptop;
				// Same wrap-around stepping as the offline arrows, but over GRMallLeagueIDs and
				// with "-" and "+" captions.
				if (GUI.Button(ui.temprect,"-","customStyle16"))
				{
					// Get The Array Pos Of the "Previous" League
					currarrayid = currarrayid - 1;
					if (currarrayid < 0)
					{
						currarrayid = ui.GRMallLeagueIDs.Length-1;
					}
					ui.currLeagueID = ui.GRMallLeagueIDs[currarrayid];
					ui.initialiseState = true;
				}
				ui.temprect.x = ui.temprect.x + ui.temprect.width + 5;
				if (GUI.Button(ui.temprect,"+","customStyle16"))
				{
					// Get The Array Pos Of the "Next" League
					currarrayid = currarrayid + 1;
					if (currarrayid > ui.GRMallLeagueIDs.Length-1)
					{
						currarrayid = 0;
					}
					ui.currLeagueID = ui.GRMallLeagueIDs[currarrayid];
					ui.initialiseState = true;
				}
			}
		}
		//-------------------------------------------
		
		//Draw the Right Image
		ui.temprect.height = 32;
		ui.temprect.width = ui.temprect.height;
		// The right image is a 32 px square placed 55 px left of the help button's right-aligned
		// column. That column sits a scrollbar width plus 5 px in from the strip's right edge.
		ui.temprect.x = headerrect.x + headerrect.width - ui.temprect.width - ui.scrollBarwidth - 5 - 50;
		ui.temprect.y = headerrect.y + 0.5f * headerrect.height - 0.5f * ui.temprect.height;
		ui.temprect2.width = ui.temprect.width + 2;
		ui.temprect2.height = ui.temprect.height + 2;
		ui.temprect2.x = ui.temprect.x - 1;
		ui.temprect2.y = ui.temprect.y - 1;
		//Draw The Flag Border
		if (drawRightImage)
		{
			GUI.DrawTexture (ui.temprect, rightImage);
			// The border texture is laid over the image only when both drawRightImage and
			// overlayRightImage are true.
			if (overlayRightImage)
			{
				GUI.DrawTexture (ui.temprect, flagBorderTex);
			}
		}
		// The right text label starts 157 px left of the image's left edge (the 32 px image width
		// plus 125) and is 175 px wide.
		ui.temprect.x = ui.temprect.x - ui.temprect.width;
		ui.temprect.x = ui.temprect.x - 125;
		ui.temprect.width = 175;
		ui.temprect.height = 0.75f * headerrect.height;
		ui.temprect.y = headerrect.y + 0.5f * headerrect.height - 0.5f * ui.temprect.height;
		GUI.Label(ui.temprect, righttext, "CustomStyle3");
		ui.temprect.width = 125;
		// The middle text is a 125 px label centred horizontally on the strip.
		ui.temprect.x = headerrect.x + 0.5f * headerrect.width - 0.5f * ui.temprect.width;
		ui.temprect.height = 0.75f * headerrect.height;
		ui.temprect.y = headerrect.y + 0.5f * headerrect.height - 0.5f * ui.temprect.height;
		GUI.Label(ui.temprect, middletext, "CustomStyle3");
		// The help button is square, its side _HOUSE_FRACTIONAL_GAIN times the strip height, and
		// right-aligned inside the scrollbar gap.
		ui.temprect.height = _HOUSE_FRACTIONAL_GAIN * headerrect.height;
		ui.temprect.width = ui.temprect.height;
		ui.temprect.x = headerrect.x + headerrect.width - ui.temprect.width - ui.scrollBarwidth-5;
		ui.temprect.y = headerrect.y + 0.5f * headerrect.height - 0.5f * ui.temprect.height;
		//Draw The Help Button
		if (GUI.Button(ui.temprect,iconsTex[23],"customStyle22"))
		{
			ui.popupInputString = string.Empty;
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.popupID = _AI_RECRUTMENT_AGE_THRESH;
			ui.uiCountUpTimer = 0.0f;
			ui.popupHelpBlurbID = helpblurbid;
		}

		// Returns itemtop + 37, so the caller can place the next element directly below the strip.
		return (headerrect.y + headerrect.height);
	}
	
	/// <summary>
	/// Draws a 1 px black line across the full ui width at itemtop and returns itemtop + 1, so
	/// stacking continues below it.
	/// </summary>
	private float DrawHorizDividingLine( float itemtop )
	{
		ui.temprect = ui.uiRect;
		ui.temprect.y = itemtop;
		ui.temprect.height = 1;
		GUI.DrawTexture(ui.temprect, blackTex);
		return (ui.temprect.y + ui.temprect.height);
	}
	
	/// <summary>
	/// The menu area is 125 px tall at itemtop. Its bottom is computed first, so the temprect
	/// changes below can't affect the return value. The offline game shows the logo, exit, volume
	/// and the navigation row. The live game adds a donation count, forum button, timers, an update
	/// button, customise and account buttons. Navigation buttons only set ui.requestedState.
	/// </summary>
	private float DrawGameMenus( float itemtop )
	{
		
		// Draw First Game Menu Bar
		//---------------------------------------------
		Rect menubarrect = new Rect(ui.uiRect.x,itemtop,ui.uiRect.width,125);
		float returny = menubarrect.y + menubarrect.height;
		Rect temptestrect = menubarrect;
		temptestrect.width = ui_design_width;
		// The background is drawn at ui_design_width and shifted left by half of its excess over
		// the menu bar width; with a design width of 1280 and a bar of 1000 it starts at x = -140.
		// This x does not include menubarrect.x.
		temptestrect.x = -0.5f * (ui_design_width - menubarrect.width);
		GUI.DrawTexture(temptestrect, genTex35);
		//-----------
		// Draw Logo
		ui.temprect.x = menubarrect.x - 15;
		ui.temprect.y = menubarrect.y - 20.0f;
		ui.temprect.width = 128;
		// At a fixed 128 px width the logo keeps its texture's aspect ratio. The float casts avoid
		// integer division, which would turn 64/128 into 0.
		ui.temprect.height = ui.temprect.width * ((float) gameLogoSmall.height / (float) gameLogoSmall.width);
		GUI.DrawTexture(ui.temprect, gameLogoSmall);
		//-----------

		//-----------
		// Last 30 Days Donations
		if (ui.isLiveGame == true)
		{
			ui.temprect.width = 225;
			ui.temprect.height = 25;
			ui.temprect.x = menubarrect.x + 92.5f;
			ui.temprect.y = menubarrect.y + 30.5f;
			GUI.Label(ui.temprect,"Number of Managers who\nDonated in the last 30 days: " + ui.totDonationsLast30Days,"customStyle59");
		}
		//-----------
		
		//-----------
		// Forums Button
		if (ui.isLiveGame == true)
		{
			ui.temprect.width = 37;
			// The height works out to 37, the same as the width, so the forum button is square.
			ui.temprect.height = 0.5f * 37 + 0.5f * 37;
			ui.temprect.x = menubarrect.x + 225;
			ui.temprect.y = menubarrect.y + 5 + 2.5f;
			if (GUI.Button(ui.temprect,genTex28,"customStyle22"))
			{
				// Opens the external forum page through Application.OpenURL.
				Application.OpenURL("http://forum.example/");
			}
		}
		//-----------
		
		//-----------
		// Live Game Timers
		if (ui.isLiveGame == true)
		{
			ui.temprect.width = 225;
			ui.temprect.height = 12.5f;
			ui.temprect.x = menubarrect.x + 300.0f;
			ui.temprect.y = menubarrect.y + 1.5f;
			// Squad/Strategy
			if (!ui.GRMTimeSettingsInitialised)
			{
				GUI.Label(ui.temprect,"Getting timer settings.....","customStyle59");
			}
			else
			{
				// Each countdown turns minutes into seconds and clamps negatives to zero, so
				// passed deadlines read "00d : 00h : 00m". It then prints days, hours and minutes
				// as two digits and drops seconds; 1505 minutes is 90300 s and shows "01d : 01h :
				// 05m".
				double secstosquadstrategylock = ui.minutesToSquadStratSampling * 60;
				if (secstosquadstrategylock < 0)
				{
					secstosquadstrategylock = 0;
				}
				TimeSpan squadstratlocktime = TimeSpan.FromSeconds(secstosquadstrategylock);	
				string squadstratlocktimevalue = string.Format("{0:D2}d : {1:D2}h : {2:D2}m", squadstratlocktime.Days,squadstratlocktime.Hours,squadstratlocktime.Minutes);
				GUI.Label(ui.temprect,"Squad/Strategy: \t\t" + squadstratlocktimevalue,"customStyle59");
				
				// Games Available
				ui.temprect.y = ui.temprect.y + ui.temprect.height + 1;
				double secstogamesavailable = ui.minutesToGamesAvailable * 60;
				if (secstogamesavailable < 0)
				{
					secstogamesavailable = 0;
				}
				TimeSpan gamesavailabletime = TimeSpan.FromSeconds(secstogamesavailable);	
				string gamesavailabletimevalue = string.Format("{0:D2}d : {1:D2}h : {2:D2}m", gamesavailabletime.Days,gamesavailabletime.Hours,gamesavailabletime.Minutes);
				GUI.Label(ui.temprect,"Games available: \t\t" + gamesavailabletimevalue,"customStyle59");
				
				// Rollover Start
				ui.temprect.y = ui.temprect.y + ui.temprect.height + 1;
				double secstorollover = ui.minutesToRollover * 60;
				if (secstorollover < 0)
				{
					secstorollover = 0;
				}
				TimeSpan rolloverlocktime = TimeSpan.FromSeconds(secstorollover);	
				string rolloverlocktimevalue = string.Format("{0:D2}d : {1:D2}h : {2:D2}m", rolloverlocktime.Days,rolloverlocktime.Hours,rolloverlocktime.Minutes);
				GUI.Label(ui.temprect,"Rollover start: \t\t" + rolloverlocktimevalue,"customStyle59");
				
				// Rollover End
				ui.temprect.y = ui.temprect.y + ui.temprect.height + 1;
				// The rollover end is minutes to rollover plus its length; 30 minutes to go and a
				// 90-minute rollover shows "00d : 02h : 00m".
				double secstorolloverend = (ui.minutesToRollover + ui.minutesLengthRollover) * 60;
				if (secstorolloverend < 0)
				{
					secstorolloverend = 0;
				}
				TimeSpan rolloverendtime = TimeSpan.FromSeconds(secstorolloverend);	
				string rolloverendtimevalue = string.Format("{0:D2}d : {1:D2}h : {2:D2}m", rolloverendtime.Days,rolloverendtime.Hours,rolloverendtime.Minutes);
				GUI.Label(ui.temprect,"Rollover ends: \t\t" + rolloverendtimevalue,"customStyle59");
			}
		}
		//-----------
		
		//-----------
		// Live Game Unsaved Changes Button
		if (ui.isLiveGame == true)
		{
			ui.temprect.width = 125;
			ui.temprect.height = 27.5f;
			ui.temprect.x = menubarrect.x + 0.5f * menubarrect.width - 0.5f * ui.temprect.width + 125.0f;
			ui.temprect.y = menubarrect.y + 5 + 7.5f;
			// The Update Changes button exists only while ui.minutesToRollover is positive, and
			// its style switches to customStyle71 when ui.livegameunsavedchanges is 1.
			if (ui.minutesToRollover > 0)
			{
				string btstyle = "customStyle60";
				if (ui.livegameunsavedchanges == 1)
				{
					btstyle = "customStyle71";
				}
				if (GUI.Button( ui.temprect,"Update Changes",btstyle  ))
				{
					string usrlogonfilename = string.Empty;
					// The upload script name is the first column of the first row of
					// franchisedetials; with no rows an empty name is passed to
					// COROUTINEuploadUserChanges. Popup 36 is opened in the same click that starts
					// the coroutine.
					string getquery = "SELECT useruploadscript FROM franchisedetials;";
					System.Collections.ArrayList playsandconnectiondetails = new System.Collections.ArrayList();
					playsandconnectiondetails = ui.db.BasicQueryReturnArrayList(getquery);
					if (playsandconnectiondetails.Count > 0)
					{
						System.Collections.ArrayList coachrow = new ArrayList();
						coachrow = (System.Collections.ArrayList) playsandconnectiondetails[0];
						usrlogonfilename = coachrow[0].ToString();
					}
					StartCoroutine(COROUTINEuploadUserChanges(usrlogonfilename));
					ui.popupInputString = string.Empty;
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 36;
					ui.uiCountUpTimer = 0.0f;
				}
			}
		}
		//-----------
		
		// Exit Button
		//--------------------------------
		ui.temprect.width = 55;
		ui.temprect.height = 21;
		ui.temprect.x = menubarrect.x + menubarrect.width - ui.temprect.width - ui.scrollBarwidth-5;
		ui.temprect.y = menubarrect.y + 17;
		
		// Offline, Exit sets currState and requestedState to mainMenu and raises initialiseState.
		// In the live game with ui.livegameunsavedchanges equal to 1 it opens popup 49 instead,
		// and otherwise it leaves the same way.
		if (GUI.Button(ui.temprect, getLocalisedString("Exit"),"customStyle7"))
		{	
			if (ui.isLiveGame == false)
			{
				ui.currState = uiState.mainMenu;
				ui.requestedState = ui.currState;
				ui.initialiseState = true;
			}
			else
			{
				if (ui.livegameunsavedchanges == 1)
				{
					//Draw Confirm Choice Menu
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 49;
					ui.uiCountUpTimer = 0.0f;	
				}
				else
				{
					ui.currState = uiState.mainMenu;
					ui.requestedState = ui.currState;
					ui.initialiseState = true;
				}
			}			
		}
		//--------------------------------
		
		// Volume Control
		//---------------------------------
		ui.temprect.width = 75;
		ui.temprect.height = 10;
		ui.temprect.x = menubarrect.x + menubarrect.width - ui.temprect.width - 120;
		ui.temprect.y = menubarrect.y + 26.5f;
		// The slider reads and writes AudioListener.volume directly each frame over the range 0 to
		// 1, with no separate copy kept here.
		float tempvol = AudioListener.volume;
		tempvol = GUI.HorizontalSlider(ui.temprect,tempvol,0.0f,1.0f,"customStyle20","customStyle21");
		AudioListener.volume = tempvol;
		// The "Volume" caption sits 19 px above the slider and 15.5 px to its right.
		ui.temprect.x = ui.temprect.x + 15.5f;
		ui.temprect.y = ui.temprect.y - 19;
		ui.temprect.height = 19;
		ui.temprect.width = 75;
		GUI.Label(ui.temprect,getLocalisedString("Volume"),"customStyle17");
		//---------------------------------
		
		// "Customise" Button Also "My Account" Button
		//--------------------------------
		ui.temprect.width = 70;
		ui.temprect.height = 21;
		ui.temprect.x = menubarrect.x + menubarrect.width - ui.temprect.width - ui.scrollBarwidth - 200;
		ui.temprect.y = menubarrect.y + 7;
		// Customise shows only in the live game while ui.minutesToRollover is positive. The
		// student-version check comes last and overrides that, so students never see it.
		bool showCustBt = false;
		if (ui.isLiveGame == false)
		{
			showCustBt = false;
		}
		if ((ui.isLiveGame == true) && (ui.minutesToRollover > 0))
		{
			// Still Allow Customise Option
			showCustBt = true;
		}
		if (ui.isStudentVersion)
		{
			// Students Cant Customise
			showCustBt = false;
		}
		if (showCustBt)
		{
			if (GUI.Button(ui.temprect, "Customise","customStyle7"))
			{
				ui.inGameCustPopUpRequested = true;
			}
		}
		//...............................
		// My Account Button
		ui.temprect.width = 70;
		ui.temprect.height = 21;
		ui.temprect.x = menubarrect.x + menubarrect.width - ui.temprect.width - ui.scrollBarwidth - 200;
		ui.temprect.y = menubarrect.y + 30;
		// My Account uses the customise button's column 23 px lower and the same live and rollover
		// condition, but no student check; it opens popup 43.
		if ((ui.isLiveGame == true) && (ui.minutesToRollover > 0))
		{
			if (GUI.Button(ui.temprect, "My Account","customStyle7"))
			{
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 43;
				ui.uiCountUpTimer = 0.0f;	
			}
		}
		//--------
		//--------------------------------
		
		// Draw Second Game Menu Bar (Squad Etc)
		//---------------------------------------------
		float btwidth = 116;
		float btheight = 30;
		float btxdivide = 2;
		ui.temprect.x = menubarrect.x + 100;
		ui.temprect.y = menubarrect.y + 70;
		ui.temprect.width = btwidth;
		ui.temprect.height = btheight;
		if (GUI.Button(ui.temprect, "Home"))
		{
			ui.requestedState = uiState.home;
		}
		ui.temprect.x = ui.temprect.x + ui.temprect.width + btxdivide;
		if (GUI.Button(ui.temprect, "Inbox"))
		{
			ui.requestedState = uiState.inbox;
		}		
		ui.temprect.x = ui.temprect.x + ui.temprect.width + btxdivide;
		if (GUI.Button(ui.temprect, "Squad"))
		{
			ui.requestedState = uiState.selection;
		}
		ui.temprect.x = ui.temprect.x + ui.temprect.width + btxdivide;
		if (GUI.Button(ui.temprect, "Team Statistics"))
		{
			ui.requestedState = uiState.statsteam;
		}
		ui.temprect.x = ui.temprect.x + ui.temprect.width + btxdivide;
		if (GUI.Button(ui.temprect, "Player Statistics"))
		{
			ui.requestedState = uiState.statsplayer;
		}
		ui.temprect.x = ui.temprect.x + ui.temprect.width + btxdivide;
		if (GUI.Button(ui.temprect, "League Leaders"))
		{
			ui.requestedState = uiState.statsleaders;
		}
		ui.temprect.x = ui.temprect.x + ui.temprect.width + btxdivide;
		// Play Match looks up the user team's league with its current round and season. It then
		// asks for one unplayed match in that round where the team is home or away. A row moves to
		// the match screen, and no row opens popup 20.
		if (GUI.Button(ui.temprect, "Play Match"))
		{	
			// Does The User Have A Game In The Current Round ??
			string querystring;
			System.Collections.ArrayList getdata ;
			int leagueid = getTeamLeagueID(ui.userTeamID);
			int roundnum = getCurrentRoundOfLeague(leagueid);
			int seasonnum = getCurrentSeasonOfLeague(leagueid);
			querystring = "SELECT matchID FROM matchschedule WHERE leagueID = " + leagueid + " AND (hometeamID = " + ui.userTeamID + " OR awayteamID = " + ui.userTeamID + ") AND seasonnum = " + seasonnum + " AND roundnum = " + roundnum + " AND played = 0 ORDER BY matchID LIMIT 1;";
			getdata = new System.Collections.ArrayList();
			getdata = ui.db.BasicQueryReturnArrayList (querystring);
			if (getdata.Count > 0)
			{
				//The User Does Have A Game - Take Them To The Match Competition Screen
				ui.requestedState = uiState.matchcomp;
			}
			else
			{
				//The User Does Not Have a Game, Show Error Message
				ui.popupInputString = string.Empty;
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 20;
				ui.uiCountUpTimer = 0.0f;
			}
		}
		//---------------------------------------------
		
		return returny;
	}//DrawGameMenus()
	
	
	private void DrawMenuShine()
	{
		
		// Each call moves two 40 px rectangles sideways by sign × speed × ui.uiTimeInc; the
		// positions and signs live on ui, so motion builds up over frames. The right bound keeps a
		// rectangle fully inside uiRect, while the left bound lets half of it hang past the left
		// edge.
		float itemtop = ui.uiRect.y + 73;
		ui.shineRect1.height = 40;
		ui.shineRect1.width = 40;
		ui.shineRect1.y = itemtop;
		ui.shineRect1.x = ui.shineRect1.x + ((ui.shineRect1sign) * _TICKET_PRICE * ui.uiTimeInc);
		// Overshooting snaps the rectangle to the bound and flips its sign, so even a large time
		// step can't carry it past the edge.
		if (ui.shineRect1.x > ui.uiRect.x + ui.uiRect.width - ui.shineRect1.width)
		{
			ui.shineRect1.x = ui.uiRect.x + ui.uiRect.width - ui.shineRect1.width;
			ui.shineRect1sign = -1.0f;
		}
		if (ui.shineRect1.x < ui.uiRect.x - 0.5f * ui.shineRect1.width)
		{
			ui.shineRect1.x = ui.uiRect.x - 0.5f * ui.shineRect1.width;
			ui.shineRect1sign = 1.0f;
		}
		
		itemtop = ui.uiRect.y + 104;
		ui.shineRect2.height = 40;
		ui.shineRect2.width = 40;
		ui.shineRect2.y = itemtop;
		// The second rectangle moves at 15 units per time unit; with sign 1 and a ui.uiTimeInc of
		// 0.02 it advances 0.3 px.
		ui.shineRect2.x = ui.shineRect2.x + ((ui.shineRect2sign) * 15 * ui.uiTimeInc);
		if (ui.shineRect2.x > ui.uiRect.x + ui.uiRect.width - ui.shineRect2.width)
		{
			ui.shineRect2.x = ui.uiRect.x + ui.uiRect.width - ui.shineRect2.width;
			ui.shineRect2sign = -1.0f;
		}
		if (ui.shineRect2.x < ui.uiRect.x - 0.5f * ui.shineRect2.width)
		{
			ui.shineRect2.x = ui.uiRect.x - 0.5f * ui.shineRect2.width;
			ui.shineRect2sign = 1.0f;
		}
		GUI.DrawTexture(ui.shineRect2, shineTex2);
		
	}//DrawMenuShine()
	
	/// <summary>
	/// Same bounce as the menu shine, for shineRect3 at the caller's y with speed _TICKET_PRICE,
	/// drawn with shineTex3.
	/// </summary>
	private void DrawFooterShine( float shinetop)
	{
		ui.shineRect3.height = 40;
		ui.shineRect3.width = 40;
		ui.shineRect3.y = shinetop;
		ui.shineRect3.x = ui.shineRect3.x + ((ui.shineRect3sign) * _TICKET_PRICE * ui.uiTimeInc);
		if (ui.shineRect3.x > ui.uiRect.x + ui.uiRect.width - ui.shineRect3.width)
		{
			ui.shineRect3.x = ui.uiRect.x + ui.uiRect.width - ui.shineRect3.width;
			ui.shineRect3sign = -1.0f;
		}
		if (ui.shineRect3.x < ui.uiRect.x - 0.5f * ui.shineRect3.width)
		{
			ui.shineRect3.x = ui.uiRect.x - 0.5f * ui.shineRect3.width;
			ui.shineRect3sign = 1.0f;
		}
		GUI.DrawTexture(ui.shineRect3, shineTex3);
	}
	
	/// <summary>
	/// Builds 13 slash-separated fields: the style, then the RGBA channels of the primary,
	/// secondary and tertiary colours, each with four decimals; style 2 with opaque red primary
	/// begins "2/1.0000/0.0000/0.0000/1.0000/".
	/// </summary>
	private string GenerateFlagString(int flagStyle, Color flagRGBPrim, Color flagRGBSec, Color flagRGBTert)
	{
		string returnFlagString = string.Empty;
		returnFlagString = flagStyle.ToString() 	+ "/" + 
		flagRGBPrim.r.ToString("F4") + "/" + flagRGBPrim.g.ToString("F4") + "/" + flagRGBPrim.b.ToString("F4") + "/" + flagRGBPrim.a.ToString("F4") + "/" +
		flagRGBSec.r.ToString("F4") + "/" + flagRGBSec.g.ToString("F4") + "/" + flagRGBSec.b.ToString("F4") + "/" + flagRGBSec.a.ToString("F4") + "/" +
		flagRGBTert.r.ToString("F4") + "/" + flagRGBTert.g.ToString("F4") + "/" + flagRGBTert.b.ToString("F4") + "/" + flagRGBTert.a.ToString("F4");
		return returnFlagString;
	}
	
	/// <summary>
	/// Two fields, the flagFromFile value then the file name; 1 and "a.png" give "1/a.png".
	/// </summary>
	private string GenerateFlagFileString(int flagFromFile, string flagFile)
	{
		string returnFlagString = string.Empty;
		returnFlagString = flagFromFile.ToString()  + "/" + flagFile;
		return returnFlagString;
	}
	
	/// <summary>
	/// Builds a flag by tinting mask textures from Resources/flagcreation with the chosen colours
	/// and layering them in order over a transparent start. Style 2 adds a middle stripe in the
	/// tertiary colour. Style 1 and any other value use the top and bottom masks only. The method
	/// is static and returns a new 256×256 texture.
	/// </summary>
	public static Texture2D GenerateTeamFlag (int flagStyle, Color flagRGBPrim, Color flagRGBSec, Color flagRGBTert, bool overlayGradient)
	{
		
		int texSize = 256;
		Texture2D returnTex1 = new Texture2D(texSize, texSize, TextureFormat.ARGB32, false);
		Texture2D loadTex = new Texture2D(texSize, texSize, TextureFormat.ARGB32, false);
		
		//------------------------------------
		// Prepare To Overlay
		string s;
		Color[] pixels1;
		Color[] tmpPixels;
		// pixels1 starts as the new texture's pixels with alpha zeroed, so any pixel no mask
		// covers stays transparent in the result.
		pixels1 = returnTex1.GetPixels();
		tmpPixels = returnTex1.GetPixels();
		for (int i = 0; i < pixels1.Length; i++)
		{
			pixels1[i].a = 0.0f;
		}
		//------------------------------------
		
		//------------------------------------
		//Create Base String Arrays
		string[] baseNames = new string[2];
		// colourToUse maps each mask to 1 for primary, 2 for secondary or 3 for tertiary; any
		// other value keeps the primary default.
		int[] colourToUse = new int[baseNames.Length];
		baseNames[0] = "top_colour";
		colourToUse[0] = 1;
		baseNames[1] = "bottom_colour";
		colourToUse[1] = 2;
		
		//Override Defaults If Necessary
		if (flagStyle == 1)
		{
			baseNames = new string[2];
			colourToUse = new int[baseNames.Length];
			baseNames[0] = "top_colour";
			colourToUse[0] = 1;
			baseNames[1] = "bottom_colour";
			colourToUse[1] = 2;
		}
		if (flagStyle == 2)
		{
			baseNames = new string[3];
			colourToUse = new int[baseNames.Length];
			baseNames[0] = "top_colour";
			colourToUse[0] = 1;
			baseNames[1] = "bottom_colour";
			colourToUse[1] = 2;
			baseNames[2] = "middle_stripe";
			colourToUse[2] = 3;
		}
		//------------------------------------
		
		//------------------------------------
		// Do The Texture Creation
		if (baseNames.Length > 0)
		{
			for (int i = 0 ; i < baseNames.Length ; i++)
			{
				if (baseNames[i] != string.Empty)
				{
					s = "flagcreation/" + baseNames[i];
					//Get the base Color To Use
					Color baseTexColour = flagRGBPrim;
					if (colourToUse[i] == 1)
					{
						baseTexColour = flagRGBPrim;
					}
					if (colourToUse[i] == 2)
					{
						baseTexColour = flagRGBSec;
					}
					if (colourToUse[i] == 3)
					{
						baseTexColour = flagRGBTert;
					}
					loadTex = (Texture2D)Resources.Load(s) as Texture2D;
					tmpPixels = loadTex.GetPixels();
					float highestalpha = 0;
					// Where a mask's alpha is above zero, the pixel is lerped toward the colour by
					// that alpha and made opaque; white at alpha 0.5 over red gives (1, 0.5, 0.5).
					// Later masks paint over earlier ones, so the stripe lies on top. The loop
					// runs over pixels1's length and expects 256×256 masks.
					for (int j = 0 ; j < pixels1.Length; j++)
					{
						if (tmpPixels[j].a > highestalpha)
						{
							float lerptime = tmpPixels[j].a;
							pixels1[j] = Color.Lerp(pixels1[j],baseTexColour,lerptime);
							pixels1[j].a = 1.0f;
						}
					}
				}
			}
		}
		//------------------------
		// Overlay Gradient
		if (overlayGradient)
		{
			// The gradient blends toward its own pixel colours, weighted by its alpha, and again
			// forces full opacity.
			s = "flagcreation/gradient";
			loadTex = (Texture2D)Resources.Load(s) as Texture2D;
			tmpPixels = loadTex.GetPixels();
			float highestalpha = 0;
			for (int j = 0 ; j < pixels1.Length; j++)
			{
				if (tmpPixels[j].a > highestalpha)
				{
					float lerptime = tmpPixels[j].a;
					pixels1[j] = Color.Lerp(pixels1[j],tmpPixels[j],lerptime);
					pixels1[j].a = 1.0f;
				}
			}
		}
		//------------------------
		Texture2D finalTex = new Texture2D(texSize, texSize, TextureFormat.ARGB32, false);
		finalTex.SetPixels(pixels1);
		finalTex.Apply(); 
		return finalTex;
	}
	
	/// <summary>
	/// Same layout as the flag string: style first, then twelve four-decimal channels.
	/// </summary>
	private string GenerateShortsString(int shortStyle, Color shortRGBPrim, Color shortRGBSec, Color shortRGBTert)
	{
		string returnShortsString = string.Empty;
		returnShortsString = shortStyle.ToString() 	+ "/" + 
		shortRGBPrim.r.ToString("F4") + "/" + shortRGBPrim.g.ToString("F4") + "/" + shortRGBPrim.b.ToString("F4") + "/" + shortRGBPrim.a.ToString("F4") + "/" +
		shortRGBSec.r.ToString("F4") + "/" + shortRGBSec.g.ToString("F4") + "/" + shortRGBSec.b.ToString("F4") + "/" + shortRGBSec.a.ToString("F4") + "/" +
		shortRGBTert.r.ToString("F4") + "/" + shortRGBTert.g.ToString("F4") + "/" + shortRGBTert.b.ToString("F4") + "/" + shortRGBTert.a.ToString("F4");
		return returnShortsString;
	}
	
	/// <summary>
	/// Same layout as the flag and shorts strings.
	/// </summary>
	private string GenerateSocksString(int sockStyle, Color sockRGBPrim, Color sockRGBSec, Color sockRGBTert)
	{
		string returnSocksString = string.Empty;
		returnSocksString = sockStyle.ToString() 	+ "/" + 
		sockRGBPrim.r.ToString("F4") + "/" + sockRGBPrim.g.ToString("F4") + "/" + sockRGBPrim.b.ToString("F4") + "/" + sockRGBPrim.a.ToString("F4") + "/" +
		sockRGBSec.r.ToString("F4") + "/" + sockRGBSec.g.ToString("F4") + "/" + sockRGBSec.b.ToString("F4") + "/" + sockRGBSec.a.ToString("F4") + "/" +
		sockRGBTert.r.ToString("F4") + "/" + sockRGBTert.g.ToString("F4") + "/" + sockRGBTert.b.ToString("F4") + "/" + sockRGBTert.a.ToString("F4");
		return returnSocksString;
	}
	
	/// <summary>
	/// The order differs from the flag, shorts and socks strings: the twelve channels come first
	/// and the style is the 13th and last field.
	/// </summary>
	private string GenerateColarString(Color colarRGBPrim, Color colarRGBSec, Color colarRGBTert, int colarStyle)
	{
		string returnColarString = string.Empty;
		returnColarString = colarRGBPrim.r.ToString("F4") + "/" + colarRGBPrim.g.ToString("F4") + "/" + colarRGBPrim.b.ToString("F4") + "/" + colarRGBPrim.a.ToString("F4") + "/" +
		colarRGBSec.r.ToString("F4") + "/" + colarRGBSec.g.ToString("F4") + "/" + colarRGBSec.b.ToString("F4") + "/" + colarRGBSec.a.ToString("F4") + "/" +
		colarRGBTert.r.ToString("F4") + "/" + colarRGBTert.g.ToString("F4") + "/" + colarRGBTert.b.ToString("F4") + "/" + colarRGBTert.a.ToString("F4") + "/" +
		colarStyle;
		return returnColarString;
	}
	
	/// <summary>
	/// Same layout as the collar string, with the style last.
	/// </summary>
	private string GenerateSleveString(Color sleveRGBPrim, Color sleveRGBSec, Color sleveRGBTert, int sleveStyle)
	{
		string returnSleeveString = string.Empty;
		returnSleeveString = sleveRGBPrim.r.ToString("F4") + "/" + sleveRGBPrim.g.ToString("F4") + "/" + sleveRGBPrim.b.ToString("F4") + "/" + sleveRGBPrim.a.ToString("F4") + "/" +
		sleveRGBSec.r.ToString("F4") + "/" + sleveRGBSec.g.ToString("F4") + "/" + sleveRGBSec.b.ToString("F4") + "/" + sleveRGBSec.a.ToString("F4") + "/" +
		sleveRGBTert.r.ToString("F4") + "/" + sleveRGBTert.g.ToString("F4") + "/" + sleveRGBTert.b.ToString("F4") + "/" + sleveRGBTert.a.ToString("F4") + "/" +
		sleveStyle;
		return returnSleeveString;
	}
	
}//EOF

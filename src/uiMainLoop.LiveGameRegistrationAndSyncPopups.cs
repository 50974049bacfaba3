/*
 * Draws four centred immediate-mode popups for the online live game: an information and
 * registration page, a "rollover complete" notice, a download/sync error notice and a progress
 * popup shown while sync data is being fetched. Each method is meant to be called every GUI frame.
 * The first time it runs after ui.initialisePopUp is raised, it lays out shared geometry on ui
 * (popup, viewport and content rects, header and footer heights, scroll position). Every later
 * frame it redraws from that stored geometry. Buttons and polled status strings switch between
 * popups by setting ui.popupID and raising ui.initialisePopUp again, or close the popup through
 * ui.popupDialogueEnabled.
 */
using System;
using UnityEngine;

public partial class uiMainLoop : MonoBehaviour
{
	/// <summary>
	/// Draws the scrolling information page for the live game, with a header holding the logo and
	/// the remaining-spots count, a body of fixed text, and a footer with Back, Register, three
	/// link buttons and a caption.
	/// </summary>
	private void grmLiveMoreInfoAndRegPopupFREE()
	{
		// This block runs only on the first frame after initialisePopUp is set. Clearing the flag
		// keeps later frames from resetting the scroll position the user has dragged to.
		if(ui.initialisePopUp == true)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;

			ui.popupRect.width = 517.5f;
			ui.popupRect.height = 600f;
			// Centres the popup in design space: x is half the design width minus 258.75, and y is
			// half the design height minus 300.
			ui.popupRect.x = (0.5f * ui_design_width) - (0.5f * ui.popupRect.width);
			ui.popupRect.y = (0.5f * ui_design_height) - (0.5f * ui.popupRect.height);

			ui.popupHeaderHeight = 100f;
			ui.popupFooterHeight = 50f;

			ui.popupViewPortRect = ui.popupRect;
			ui.popupViewPortRect.y += ui.popupHeaderHeight;
			// The viewport sits between header and footer. With 600 total, 100 header and 50
			// footer, it starts 100 below the popup top and is 450 high.
			ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;

			ui.popupTotContentRect = ui.popupViewPortRect;
			// The content rect starts at the viewport's own position, so rects drawn inside the
			// scroll view use the same coordinates as the viewport. It is narrower than the
			// viewport by _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT.
			ui.popupTotContentRect.width = ui.popupViewPortRect.width - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

			ui.popupScrollViewVector = Vector2.zero;

			// The spots-remaining request is started only while its timer is at or below zero.
			// Reopening the popup while the timer is still running reuses whatever count is
			// already stored.
			if(ui.getLiveGameNumCoachSpotsRemainingTimer <= 0f)
			{
				StartCoroutine(COROUTINEgetLiveGameNumCoachSpotsRemaining());
			}
		}

		// special case 1
		Rect tempRect1 = new Rect(ui.popupRect);
		Rect tempRect2 = new Rect();
		Rect tempRect3 = new Rect();
		Rect tempRect4 = new Rect();
		string tempstr1 = string.Empty;

		// tempRect1 is a struct copy of ui.popupRect, so the local rect edits below never move the
		// stored popup.
		GUI.DrawTexture(tempRect1, transparenBGTex);

		// draw header
		tempRect2 = tempRect1;
		// The header band is the top ui.popupHeaderHeight pixels of the popup.
		tempRect2.height = ui.popupHeaderHeight;

		GUI.DrawTexture(tempRect2, darkBlueTex);

		tempRect3 = tempRect2;
		tempRect3.y += tempRect3.height;
		tempRect3.height = 1f;
		tempRect3.y -= tempRect3.height;

		const float _rolloverWidth = 150f;

		// A count of -1 hides the label. The Register button below treats the same value as
		// "unknown" and lets registration proceed.
		if(ui.liveGameNumCoachSpotsRemaining != -1)
		{
			tempRect3 = tempRect2;
			tempRect3.height = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			tempRect3.width = _rolloverWidth;
			tempRect3.y = tempRect2.y + 5f;
			// Right-aligns a 150-wide label 2 pixels in from the header's right edge and 5 pixels
			// below its top.
			tempRect3.x = tempRect2.x + tempRect2.width - tempRect3.width - 2f;

			GUI.Label(tempRect3, ui.liveGameNumCoachSpotsRemaining.ToString() + " spots remaining", "customStyle14");
		}


		Rect LogoPanelRect = new Rect();
		LogoPanelRect.width = 200f;
		LogoPanelRect.height = 1f;
		LogoPanelRect.x = tempRect1.x + 0.5f * tempRect1.width - 0.5f * LogoPanelRect.width;
		// A 200x1 yellow rule is centred horizontally and sits at the header's vertical middle.
		// With a 100-high header it lies 49.5 below the popup top.
		LogoPanelRect.y = tempRect1.y + 0.5f * ui.popupHeaderHeight - 0.5f * LogoPanelRect.height;

		GUI.DrawTexture(LogoPanelRect, yellowTex);

		tempRect3.width = 125f;
		// Keeps the logo's aspect ratio at a fixed width of 125. A 256x128 texture, for example,
		// gives a height of 62.5. The logo is then raised above the rule by _HOUSE_FRACTIONAL_GAIN
		// times that height.
		tempRect3.height = tempRect3.width * Convert.ToSingle(gameLogo.height) / Convert.ToSingle(gameLogo.width);
		tempRect3.y = LogoPanelRect.y + 0.5f * LogoPanelRect.height - _HOUSE_FRACTIONAL_GAIN * tempRect3.height;
		tempRect3.x = LogoPanelRect.x + 0.5f * LogoPanelRect.width - 0.5f * tempRect3.width;

		GUI.DrawTexture(tempRect3, gameLogo);

		// The LIVE caption is placed relative to the logo just drawn: 35% of its width in from the
		// left and 60% of its height down.
		tempRect3.x = tempRect3.x + 0.35f * tempRect3.width;
		tempRect3.y = tempRect3.y + 0.6f * tempRect3.height;
		tempRect3.width = 100f;
		tempRect3.height = 100f;

		GUI.Label(tempRect3, "LIVE", "customStyle65");



		// The returned vector is stored back on ui so the scroll position carries over to the next
		// frame. The content height used here is the one computed at the end of the previous
		// frame.
		ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);
		{
			tempRect2 = ui.popupViewPortRect;
			tempRect2.width = _MIN_MARKET_VIEW_FACTOR * ui.popupViewPortRect.width;
			tempRect2.height = _MIN_MARKET_VIEW_FACTOR * ui.popupViewPortRect.height;
			tempRect2.x += 0.5f * (ui.popupViewPortRect.width - tempRect2.width);

			// special case 2

			tempRect2 = ui.popupViewPortRect;
			tempRect2.width -= 15f;
			tempRect2.height = 500f;
			// Every body label is 500 high, 15 narrower than the viewport and inset by 7.5. Only
			// the vertical offset changes between labels, and most offsets have
			// _ABS_WEIGHT_TRAIN_EFFECT_RANGE subtracted.
			tempRect2.y += _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			tempRect2.x += 7.5f;

			GUI.Label(tempRect2, "WELCOME TO GRM LIVE! THE ONLY FREE ONLINE 3D MANAGER GAME!", "customStyle68");

			tempRect2 = ui.popupViewPortRect;
			tempRect2.width -= 15f;
			tempRect2.height = 500f;
			tempRect2.y += 40f - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			tempRect2.x += 7.5f;

			GUI.Label(tempRect2, "GRM live allows you to take your rugby manager skills online and compete against other managers in a bid to become the worlds greatest virtual manager! ALL THIS FOR FREE!", "customStyle67");

			tempRect2 = ui.popupViewPortRect;
			tempRect2.width -= 15f;
			tempRect2.height = 500f;
			tempRect2.y += 80f - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			tempRect2.x += 7.5f;

			GUI.Label(tempRect2, "COMPETITION STRUCTURE", "customStyle69");

			tempRect2 = ui.popupViewPortRect;
			tempRect2.width -= 15f;
			tempRect2.height = 500f;
			tempRect2.y += 100f - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			tempRect2.x += 7.5f;

			GUI.Label(tempRect2, "When you register you will be assignded the first team available in a 32 team league (teams are managed by the AI until a user joins). After a 16 game season, the top 8 sides in each league progress through to the playoffs. With the eventual winner of each league entering a knockout playoff againt the other 8 league winners. Games are played weekly except for playoff games which are played twice weekly. Seasons are run back to back thoughout the year.", "customStyle67");

			tempRect2 = ui.popupViewPortRect;
			tempRect2.width -= 15f;
			tempRect2.height = 500f;
			tempRect2.y += 200f - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			tempRect2.x += 7.5f;

			GUI.Label(tempRect2, "GRM LIVE IS 100% FREE", "customStyle69");

			tempRect2 = ui.popupViewPortRect;
			tempRect2.width -= 15f;
			tempRect2.height = 500f;
			tempRect2.y += 220f - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			tempRect2.x += 7.5f;

			GUI.Label(tempRect2, "No pay to win. Just FREE. All you have to do is login at least once every two weeks to keep your side.", "customStyle67");


			tempRect2 = ui.popupViewPortRect;
			tempRect2.width -= 15f;
			tempRect2.height = 500f;
			tempRect2.y += 250f - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			tempRect2.x += 7.5f;

			GUI.Label(tempRect2, "LIMITED AVAILIBILITY!", "customStyle69");

			tempRect2 = ui.popupViewPortRect;
			tempRect2.width -= 15f;
			tempRect2.height = 500f;
			tempRect2.y += 265f;
			tempRect2.x += 7.5f;

			GUI.Label(tempRect2, "There are 8 leagues of 32 teams giving a total of 256 user spots available. Once all 256 spots are full, registration will be closed and reopended when spots become available due to another manager leaving or becoming inactive.", "customStyle67");

			tempRect2 = ui.popupViewPortRect;
			tempRect2.width -= 15f;
			tempRect2.height = 500f;
			tempRect2.y += 330f - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			tempRect2.x += 7.5f;

			GUI.Label(tempRect2, "MANAGING YOUR TEAM", "customStyle69");

			tempRect2 = ui.popupViewPortRect;
			tempRect2.width -= 15f;
			tempRect2.height = 500f;
			tempRect2.y += 350f - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			tempRect2.x += 7.5f;

			GUI.Label(tempRect2, "To manage your team, register, then simply run Global Rugby Manager and login via the home page. You will need to set and upload your squad and strategy before the deadline each week and your game will be available for viewing on Saturday.", "customStyle67");

			// The content height is derived from the last label's offset: 350 minus
			// _ABS_WEIGHT_TRAIN_EFFECT_RANGE plus 5. Adding a label lower down needs this line to
			// measure from the new last rect, or the page will not scroll far enough.
			ui.popupTotContentRect.height = tempRect2.y - ui.popupViewPortRect.y + 5f;
		}
		GUI.EndScrollView();
		
		// draw footer
		tempRect2 = tempRect1;
		tempRect2.height = ui.popupFooterHeight;
		// The footer is the bottom ui.popupFooterHeight pixels of the popup.
		tempRect2.y = tempRect1.y + tempRect1.height - tempRect2.height;
		
		GUI.DrawTexture(tempRect2, blackTex);
		
		tempRect3 = tempRect2;
		tempRect3.height = 1f;
		
		tempRect3 = tempRect2;
		tempRect3.height = _TICKET_PRICE;
		tempRect3.width = 80f;
		tempRect3.x = tempRect2.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		tempRect3.y = tempRect2.y + 5;
		
		// Back only clears popupDialogueEnabled. No popup ID or state changes.
		if (GUI.Button(tempRect3, getLocalisedString("Back"), "customStyle1" ))
		{
			ui.popupDialogueEnabled = false;
		}


		// A 1-pixel white line directly under the button rect acts as its underline. The same step
		// is repeated for Register.
		tempRect4 = tempRect3;
		tempRect4.y = tempRect3.y + tempRect3.height;
		tempRect4.height = 1f;
		
		GUI.DrawTexture(tempRect4, whiteTex);

		tempRect3.height = _TICKET_PRICE;
		tempRect3.width = 80f;
		// Register reuses the Back rect's height and top and is moved to the right edge of the
		// footer, with a matching inset.
		tempRect3.x = tempRect2.x + tempRect2.width - tempRect3.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		
		if ( GUI.Button(tempRect3,  getLocalisedString("Register"), "customStyle1") )
		{
			// The first page opens when spots remain or the count is still unknown (-1). A count
			// of zero or any other negative value opens the second page.
			if(ui.liveGameNumCoachSpotsRemaining > 0 || ui.liveGameNumCoachSpotsRemaining == -1)
			{
				Application.OpenURL("http://live.example/main.php?pageint=13");
			}
			else
			{
				Application.OpenURL("http://live.example/main.php?pageint=15");
			}
		}

		
		tempRect4 = tempRect3;
		tempRect4.y = tempRect3.y + tempRect3.height;
		tempRect4.height = 1f;
		
		GUI.DrawTexture(tempRect4, whiteTex);
		
		// draw more facebook 
		tempRect4.width = 37f;
		tempRect4.height = 37f;
		// The three link icons are 37x37 squares starting 292.5 in from the footer's left edge,
		// each 2 pixels apart. Their x offsets are 292.5, 331.5 and 370.5.
		tempRect4.x = tempRect2.x + 292.5f;
		tempRect4.y = tempRect2.y + 5f;
		
		if(GUI.Button(tempRect4, genTex26, "customStyle22"))
		{
			Application.OpenURL("http://social.example/page");
		}
		
		// draw more youtube 
		tempRect4.width = 37f;
		tempRect4.height = 37f;
		tempRect4.x = tempRect2.x + 292.5f + tempRect4.width + 2f;
		tempRect4.y = tempRect2.y + 5f;
		
		if(GUI.Button(tempRect4, genTex29, "customStyle22"))
		{
			Application.OpenURL("https://video.example/channel/placeholder");
		}

		// draw more vbulletin 
		tempRect4.width = 37f;
		tempRect4.height = 37f;
		tempRect4.x = tempRect2.x + 292.5f + 2f * tempRect4.width + 4f;
		tempRect4.y = tempRect2.y + 5f;
		
		if(GUI.Button(tempRect4, genTex28, "customStyle22"))
		{
			Application.OpenURL("http://forums.example/");
		}

		// draw more some text
		tempRect4.width = 200f;
		tempRect4.height = 37f;
		// The caption starts 100 in from the footer's left edge. Being 200 wide, it ends at 300,
		// so it overlaps the first icon that starts at 292.5.
		tempRect4.x = tempRect2.x + 100f;
		tempRect4.y = tempRect2.y + 5f;
		
		GUI.Label(tempRect4, "For more information visit our friendly forums", "customStyle70");
	}

	/// <summary>
	/// Shows a fixed notice with a single OK button. The OK button hands control to popup ID 30.
	/// </summary>
	private void DrawGRMLiveRolloverCompletePopup()
	{
		if(ui.initialisePopUp == true)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;

			ui.popupRect.width = 250f;
			ui.popupRect.height = 150f;
			ui.popupRect.x = (0.5f * ui_design_width) - (0.5f * ui.popupRect.width);
			ui.popupRect.y = (0.5f * ui_design_height) - (0.5f * ui.popupRect.height);

			ui.popupHeaderHeight = 7f;
			ui.popupFooterHeight = 40f;

			ui.popupViewPortRect = ui.popupRect;
			ui.popupViewPortRect.y += ui.popupHeaderHeight;
			// With a 150 popup, a 7 header and a 40 footer, the viewport starts 7 below the top
			// and is 103 high.
			ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;

			ui.popupTotContentRect = ui.popupViewPortRect;
			ui.popupTotContentRect.width = ui.popupViewPortRect.width - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

			ui.popupScrollViewVector = Vector2.zero;
		}

		// special case 1
		Rect tempRect1 = new Rect(ui.popupRect);
		Rect tempRect2 = new Rect();
		Rect tempRect3 = new Rect();
		Rect tempRect4 = new Rect();
		string tempstr1 = string.Empty;
		
		GUI.DrawTexture(tempRect1, blackTex);
		
		// draw header
		tempRect2 = tempRect1;
		tempRect2.height = ui.popupHeaderHeight;
		
		GUI.DrawTexture(tempRect2, genTex10);
		
		tempRect3 = tempRect2;
		tempRect3.y += tempRect3.height;
		tempRect3.height = 1f;
		tempRect3.y -= tempRect3.height;
		
		// The red line fills the header's last pixel row: a header at y=100 with height 7 gets its
		// line at y=106.
		GUI.DrawTexture(tempRect3, redTex);
		
		ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);
		{
			tempRect2 = ui.popupViewPortRect;
			tempRect2.width = _MIN_MARKET_VIEW_FACTOR * ui.popupViewPortRect.width;
			tempRect2.height = _MIN_MARKET_VIEW_FACTOR * ui.popupViewPortRect.height;
			tempRect2.x += 0.5f * (ui.popupViewPortRect.width - tempRect2.width);

			GUI.Label(tempRect2, getLocalisedString("Rollover is complete, please login again to proceed"), "customStyle15");

			// tempRect2 keeps the viewport's y, so this sets the content height to 5. That is
			// below the 103-high viewport, so the view never scrolls vertically.
			ui.popupTotContentRect.height = tempRect2.y - ui.popupViewPortRect.y + 5f;
		}
		GUI.EndScrollView();
		
		// draw footer
		tempRect2 = tempRect1;
		tempRect2.height = ui.popupFooterHeight;
		tempRect2.y = tempRect1.y + tempRect1.height - tempRect2.height;
		
		GUI.DrawTexture(tempRect2, genTex10);
		
		tempRect3 = tempRect2;
		tempRect3.height = 1f;
		
		// The red line marks the footer's top edge.
		GUI.DrawTexture(tempRect3, redTex);
		
		tempRect3 = tempRect2;
		tempRect3.height = _TICKET_PRICE;
		tempRect3.width = 80f;
		tempRect3.x = tempRect2.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		tempRect3.y = tempRect2.y + 5;
		
		tempRect3.height = _TICKET_PRICE;
		tempRect3.width = 80f;
		// Only the right-hand position of the footer button is used. The OK button sits inset from
		// the footer's right edge.
		tempRect3.x = tempRect2.x + tempRect2.width - tempRect3.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		
		// OK clears the login error text and the popup input, resets uiCountUpTimer, and switches
		// to popup ID 30. Raising initialisePopUp makes the next popup run its first-frame layout
		// instead of reusing this one's geometry.
		if ( GUI.Button(tempRect3,  getLocalisedString("OK"), "customStyle1") )
		{
			ui.incorrectUserOrPassString = string.Empty;

			ui.popupInputString = string.Empty;
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.popupID = 30;
			ui.uiCountUpTimer = 0.0F;
		}
		
		// draw okay button
		tempRect4 = tempRect3;
		tempRect4.y = tempRect3.y + tempRect3.height;
		tempRect4.height = 1f;
		
		GUI.DrawTexture(tempRect4, whiteTex);
	}

	/// <summary>
	/// Shows a fixed error message. Its OK button closes the popup and returns the UI to the main
	/// menu.
	/// </summary>
	private void DrawGRMLiveDownloadingSyncingDBErrorPopup()
	{
		if(ui.initialisePopUp == true)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			
			ui.popupRect.width = 250f;
			ui.popupRect.height = 150f;
			ui.popupRect.x = (0.5f * ui_design_width) - (0.5f * ui.popupRect.width);
			ui.popupRect.y = (0.5f * ui_design_height) - (0.5f * ui.popupRect.height);
			
			ui.popupHeaderHeight = 7f;
			ui.popupFooterHeight = 40f;
			
			ui.popupViewPortRect = ui.popupRect;
			ui.popupViewPortRect.y += ui.popupHeaderHeight;
			ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;
			
			ui.popupTotContentRect = ui.popupViewPortRect;
			ui.popupTotContentRect.width = ui.popupViewPortRect.width - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			
			ui.popupScrollViewVector = Vector2.zero;
		}
		
		// special case 1
		Rect tempRect1 = new Rect(ui.popupRect);
		Rect tempRect2 = new Rect();
		Rect tempRect3 = new Rect();
		Rect tempRect4 = new Rect();
		string tempstr1 = string.Empty;
		
		GUI.DrawTexture(tempRect1, blackTex);
		
		// draw header
		tempRect2 = tempRect1;
		tempRect2.height = ui.popupHeaderHeight;
		
		GUI.DrawTexture(tempRect2, genTex10);
		
		tempRect3 = tempRect2;
		tempRect3.y += tempRect3.height;
		tempRect3.height = 1f;
		tempRect3.y -= tempRect3.height;
		
		GUI.DrawTexture(tempRect3, redTex);
		
		ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);
		{
			tempRect2 = ui.popupViewPortRect;
			tempRect2.width = _MIN_MARKET_VIEW_FACTOR * ui.popupViewPortRect.width;
			tempRect2.height = _MIN_MARKET_VIEW_FACTOR * ui.popupViewPortRect.height;
			tempRect2.x += 0.5f * (ui.popupViewPortRect.width - tempRect2.width);

			GUI.Label(tempRect2, getLocalisedString("An error occured. Please check your internet connection and login and try again."), "customStyle15");

			ui.popupTotContentRect.height = tempRect2.y - ui.popupViewPortRect.y + 5f;
		}
		GUI.EndScrollView();
		
		// draw footer
		tempRect2 = tempRect1;
		tempRect2.height = ui.popupFooterHeight;
		tempRect2.y = tempRect1.y + tempRect1.height - tempRect2.height;
		
		GUI.DrawTexture(tempRect2, genTex10);
		
		tempRect3 = tempRect2;
		tempRect3.height = 1f;
		
		GUI.DrawTexture(tempRect3, redTex);
		
		tempRect3 = tempRect2;
		tempRect3.height = _TICKET_PRICE;
		tempRect3.width = 80f;
		tempRect3.x = tempRect2.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		tempRect3.y = tempRect2.y + 5;
		
		tempRect3.height = _TICKET_PRICE;
		tempRect3.width = 80f;
		tempRect3.x = tempRect2.x + tempRect2.width - tempRect3.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		
		// OK closes the popup and sets both the current and requested state to mainMenu, so no
		// other state request is left pending. Setting initialiseState lets the main menu run its
		// own first-frame setup.
		if ( GUI.Button(tempRect3,  getLocalisedString("OK"), "customStyle1") )
		{
			ui.popupDialogueEnabled = false;
			ui.currState = uiState.mainMenu;
			ui.requestedState = ui.currState;
			ui.initialiseState = true;
		}
		
		// draw okay button
		tempRect4 = tempRect3;
		tempRect4.y = tempRect3.y + tempRect3.height;
		tempRect4.height = 1f;
		
		GUI.DrawTexture(tempRect4, whiteTex);
	}

	/// <summary>
	/// Shows a timed progress bar while sync data is fetched. It polls
	/// ui.GRMliveDBDownloadStatusString each frame to decide which popup follows.
	/// </summary>
	private void DrawGRMLiveDownloadingSyncingDBPopup()
	{
		if(ui.initialisePopUp == true)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;

			ui.popupRect.width = 275f;
			ui.popupRect.height = 125f;
			ui.popupRect.x = (0.5f * ui_design_width) - (0.5f * ui.popupRect.width);
			ui.popupRect.y = (0.5f * ui_design_height) - (0.5f * ui.popupRect.height);

			ui.popupHeaderHeight = 7f;
			ui.popupFooterHeight = 7f;

			ui.popupViewPortRect = ui.popupRect;
			ui.popupViewPortRect.y += ui.popupHeaderHeight;
			// A 7-pixel header and footer leave a viewport of 125 - 14 = 111.
			ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;

			ui.popupTotContentRect = ui.popupViewPortRect;
			ui.popupTotContentRect.width = ui.popupViewPortRect.width - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

			ui.popupScrollViewVector = Vector2.zero;
		}

		// special case 1
		Rect tempRect1 = new Rect(ui.popupRect);
		Rect tempRect2 = new Rect();
		Rect tempRect3 = new Rect();
		Rect tempRect4 = new Rect();
		string tempstr1 = string.Empty;

		GUI.DrawTexture(tempRect1, blackTex);

		// draw header
		tempRect2 = tempRect1;
		tempRect2.height = ui.popupHeaderHeight;

		GUI.DrawTexture(tempRect2, genTex10);

		tempRect3 = tempRect2;
		tempRect3.y += tempRect3.height;
		tempRect3.height = 1f;
		tempRect3.y -= tempRect3.height;

		GUI.DrawTexture(tempRect3, redTex);

		ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);
		{
			tempRect2 = ui.popupViewPortRect;
			tempRect2.width = _MIN_MARKET_VIEW_FACTOR * ui.popupViewPortRect.width;
			tempRect2.height = _MIN_MARKET_VIEW_FACTOR * ui.popupViewPortRect.height;
			tempRect2.x += 0.5f * (ui.popupViewPortRect.width - tempRect2.width);

			GUI.Label(tempRect2, getLocalisedString("Acquiring syncing data"), "customStyle16");

			// draw progress bar
			tempRect3 = tempRect2;
			tempRect3.width = 0.8f * tempRect3.width;
			tempRect3.height = 4f;
			tempRect3.x = tempRect2.x + 0.5f * tempRect2.width - 0.5f * tempRect3.width;
			// The bar is 80% of the label width, centred under it, 4 high, and placed 15 pixels
			// above the viewport's bottom edge.
			tempRect3.y = ui.popupViewPortRect.y + ui.popupViewPortRect.height - tempRect3.height - 15f;

			float currTime = ui.uiCountUpTimer;
			float targetTime = 35.0f;

			// The bar is driven by elapsed time rather than download progress. After 17.5 seconds
			// it shows 0.5, and from about 32.4 seconds on it stays at 0.925, so it never shows as
			// full while waiting.
			float floatFrac = currTime / targetTime;
			if (floatFrac > 0.925f)
			{
				floatFrac = 0.925f;
			}
			DrawProgresBar(tempRect3, floatFrac);

			// A content height of 1 keeps the scroll view from ever scrolling.
			ui.popupTotContentRect.height = 1f;
		}
		GUI.EndScrollView();

		// draw footer
		tempRect2 = tempRect1;
		tempRect2.height = ui.popupFooterHeight;
		tempRect2.y = tempRect1.y + tempRect1.height - tempRect2.height;

		GUI.DrawTexture(tempRect2, genTex10);

		tempRect3 = tempRect2;
		tempRect3.height = 1f;

		GUI.DrawTexture(tempRect3, redTex);

		tempRect3 = tempRect2;
		tempRect3.height = _TICKET_PRICE;
		tempRect3.width = 80f;
		tempRect3.x = tempRect2.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		tempRect3.y = tempRect2.y + 5;

		tempRect3.height = _TICKET_PRICE;
		tempRect3.width = 80f;
		tempRect3.x = tempRect2.x + tempRect2.width - tempRect3.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;

		// Success resets the general progress values and the timer, switches to popup ID 31 with
		// initialisePopUp raised, and starts the login coroutine. The status is re-read on every
		// frame this popup is drawn.
		if(ui.GRMliveDBDownloadStatusString == "Success")
		{
			ui.generalPopupProgressFrac = 0f; 
			ui.generalPopupProgressString = string.Empty;
			
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.popupID = 31;
			ui.uiCountUpTimer = 0.0F;
			
			StartCoroutine(COROUTINEtryAndLoginToGRMLive());
		}
		// Error clears the same progress values and switches to popup ID 46 with initialisePopUp
		// raised. No coroutine is started on this path.
		if(ui.GRMliveDBDownloadStatusString == "Error")
		{
			ui.generalPopupProgressFrac = 0f; 
			ui.generalPopupProgressString = string.Empty;
			
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.popupID = 46;
			ui.uiCountUpTimer = 0.0F;
		}
	}
}

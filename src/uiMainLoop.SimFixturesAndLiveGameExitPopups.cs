/*
 * Popup drawing routines for the main UI loop, all driven by shared fields on ui. Each popup does
 * its one-time setup only while ui.initialisePopUp is set, clearing that flag and resetting
 * popupIteration so the setup runs once. Three popups just fill localised text into canvas prefabs
 * found by path and enable them. The others redraw immediate-mode GUI every frame with one layout:
 * a background, a header strip, a scroll view between header and footer, and footer buttons.
 * Popups switch by writing ui.popupID together with initialisePopUp = true, and they close by
 * clearing popupDialogueEnabled.
 */
using UnityEngine;
using System;
using Ionic.Zip;
using System.Data; // for DataSet
using UnityEngine.UI;
using System.Collections;
public partial class uiMainLoop : MonoBehaviour {
	
	
	// misc general textures
						// also holds variabvles SPECIFIC to a given ui screen.
						// the main motive being to keep the uimainloop clean whilst maintaining a workable structure.
	
	// misc functions
	public void DrawSimFixturesConfirmationPopup_OKClicked()
	{
		// Opens popup 16 with an empty input string and a reset timer. It sets initialisePopUp so
		// that popup runs its setup on its next draw. Both friendly team path strings are emptied
		// before it opens.
		ui.popupInputString = string.Empty;			
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.uiCountUpTimer = 0.0f;
		ui.popupID = 16;
		ui.friendly_hometeamDBpathAndName = string.Empty;
		ui.friendly_awayteamDBpathAndName = string.Empty;
	}				

	
	/// <summary>
	/// Does work only on the frame where initialisePopUp is set. After that the enabled canvas
	/// prefab stays as set up, and later calls do nothing.
	/// </summary>
	private void DrawSimFixturesConfirmationPopup()
	{
		if (ui.initialisePopUp)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			
			// Every child path below is built from this prefix. If a child is renamed or moved,
			// GameObject.Find returns null and the GetComponent call on it throws.
			string fullPrefabName = "UI/Canvas2/SimFixturesConfirmationPopup";
			
			// text
			GameObject.Find(fullPrefabName+"/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Sim all prior fixtures");
			GameObject.Find(fullPrefabName+"/MainPanel/MessageText").GetComponent<Text>().text = getLocalisedString("All fixtures prior to this one will also be simulated");
			GameObject.Find(fullPrefabName+"/OkButton/Text").GetComponent<Text>().text = getLocalisedString("OK");
			GameObject.Find(fullPrefabName+"/CancelButton/Text").GetComponent<Text>().text = getLocalisedString("Cancel");
			
			// Runs after all four texts are assigned, so the prefab is enabled already holding the
			// localised strings.
			enableThisPopUp(fullPrefabName);
		}
		
	}
	
	private void DrawNoMoreUserFixturesPopup()
	{
		if (ui.initialisePopUp)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			
			string fullPrefabName = "UI/Canvas2/NoMoreUserFixturesPopup";
			
			// text
			GameObject.Find(fullPrefabName+"/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("No more fixtures");
			// The message is two separately localised sentences. They are joined by a period and a
			// blank line, which are not localised.
			GameObject.Find(fullPrefabName+"/MainPanel/MessageText").GetComponent<Text>().text = getLocalisedString("You have no more matches this round")+".\n\n"+ getLocalisedString("Use the home page to advance through other fixtures");
			GameObject.Find(fullPrefabName+"/OkButton/Text").GetComponent<Text>().text = getLocalisedString("OK");
			
			enableThisPopUp(fullPrefabName);
		}
		
	}
	
	/// <summary>
	/// Needs no text setup; it only enables the panel once, on the initialising frame.
	/// </summary>
	private void DrawPlayerCardPopUp()
	{
		if (ui.initialisePopUp)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			
			enableThisPopUp("UI/Canvas2/PlayerCardPlayersPanel");
			
		}
		
		
	}
	
	/// <summary>
	/// First draws the whole rect in white as the track, then draws the fill from the left edge at
	/// fracFull of that width. For example, fracFull 0.5 on a 200-wide bar gives a 100-wide fill.
	/// There is no clamping here; the caller in this file caps the value at 0.925.
	/// </summary>
	private void DrawProgresBar(Rect barrect, float fracFull)
	{
		
		GUI.DrawTexture(barrect,whiteTex);
		
		Rect barFillRect = barrect;
		barFillRect.width = fracFull * barFillRect.width;
		
		GUI.DrawTexture(barFillRect,progBarFillTex);
		
	}
	
	
	
	
	/// <summary>
	/// On first draw it sizes a 275x125 popup and centres it in design coordinates. Every frame it
	/// then draws a time-based progress bar and polls ui.GRMliveDBDownloadStatusString to hand off
	/// to the next popup.
	/// </summary>
	private void DrawDownloadGRMliveMatchOfTheWeekDBFilePopup()
	{
		if(ui.initialisePopUp)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			
			ui.popupRect.width = 275.0f;
			ui.popupRect.height = 125.0f;
			// Centring subtracts half the popup size from half the design size; with a design
			// width of 960, x = 480 - 137.5 = 342.5.
			ui.popupRect.x = 0.5f*ui_design_width - 0.5f*ui.popupRect.width;
			ui.popupRect.y = 0.5f*ui_design_height - 0.5f*ui.popupRect.height;
			
			ui.popupHeaderHeight = 7.0f;
			ui.popupFooterHeight = 7.0f;
			
			// The viewport is the popup minus header and footer: it starts 7 below the top and is
			// 125 - 7 - 7 = 111 high.
			ui.popupViewPortRect = ui.popupRect;
			ui.popupViewPortRect.y += ui.popupHeaderHeight;
			ui.popupViewPortRect.height -= (ui.popupHeaderHeight + ui.popupFooterHeight);
			
			ui.popupTotContentRect = ui.popupViewPortRect;
			// Keeping the content narrower than the viewport means GUI.BeginScrollView needs no
			// horizontal scrollbar.
			ui.popupTotContentRect.width -= _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		
			ui.popupScrollViewVector = Vector2.zero;
		}
				
		Rect backrect = new Rect(ui.popupRect);
		Rect brect = new Rect();
		Rect bgRect = new Rect();
		Rect recv = new Rect();
		String knumStr = string.Empty;
		
		GUI.DrawTexture(backrect,blackTex);
		
		// header                 	
		brect = backrect;
		brect.height = ui.popupHeaderHeight;
		GUI.DrawTexture(brect,genTex10);
		// bottom red line
		recv = brect;
		recv.y += recv.height;
		recv.height = 1.0f;
		// The line is moved to the header's bottom edge and then back by its own height, so it
		// sits on the header's last pixel row rather than below it.
		recv.y -= recv.height;
		GUI.DrawTexture(recv,redTex); 
		
		// The returned scroll position is stored back in ui so it persists across frames. It must
		// be paired with the EndScrollView call below.
		ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect,ui.popupScrollViewVector, ui.popupTotContentRect);                     		
		
		brect = ui.popupViewPortRect;
		brect.width = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
		brect.height = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.height;
		// Shifts the label right by half the leftover width, centring it in the viewport.
		brect.x += 0.5f*(ui.popupViewPortRect.width - brect.width);
		GUI.Label(brect,getLocalisedString("Acquiring match of the week data"),"customStyle16");
		
		bgRect = brect;
		bgRect.width = 0.8f*bgRect.width;
		bgRect.height = 4.0f;
		bgRect.x = brect.x + 0.5f*brect.width - 0.5f*bgRect.width;
		bgRect.y = ui.popupViewPortRect.y + ui.popupViewPortRect.height - bgRect.height - 15.0f;
		// Progress comes from elapsed uiCountUpTimer, not from download data, and reaches full at
		// 7. It is capped at 0.925 so the bar never looks finished before a status arrives. For
		// example, a timer of 3.5 gives 0.5, and a timer of 10 gives 1.43, capped to 0.925.
		float fracFull = ui.uiCountUpTimer/7.0f;
		if(fracFull >0.925f)
		{
			fracFull = .925f;
		}
		DrawProgresBar(bgRect,fracFull);
		
		// total content rect
		ui.popupTotContentRect.height = 1.0f;
		
		// The content height of 1 set just above is far smaller than the viewport, so this popup
		// never scrolls vertically. It is written after BeginScrollView, so it applies from the
		// next frame.
		GUI.EndScrollView();
		// footer

		brect = backrect; 
		brect.height = ui.popupFooterHeight;
		brect.y = backrect.y + backrect.height -brect.height;

		GUI.DrawTexture(brect,genTex10);
		bgRect = brect;
		bgRect.height = 1.0f;
		GUI.DrawTexture(bgRect,redTex); // red line at top of footer
		
		bgRect = brect;
		bgRect.height = _TICKET_PRICE;
		bgRect.width = 80.0f;							
		bgRect.x = brect.x + 10.0f;
		bgRect.y = brect.y + 5.0f;
		
		// Both status checks run on every frame. On "Success" it switches to popup 51 with the
		// timer reset, and initialisePopUp makes that popup set itself up on its next draw.
		if(ui.GRMliveDBDownloadStatusString == "Success")
		{
			ui.popupDialogueEnabled = false;	
			ui.popupDialogueEnabled = true;	
			ui.initialisePopUp =  true;			
			ui.popupID = 51;			
			ui.uiCountUpTimer = 0.0f;
		}
		if(ui.GRMliveDBDownloadStatusString == "Error")
		{
			// On "Error" it passes the message to popup 15 through popupInputString and switches
			// to that popup.
			ui.popupInputString = "There was an error acquiriing match of the week data, please check your internet connection and try again.";			
			ui.popupDialogueEnabled = true;	
			ui.initialisePopUp =  true;			
			ui.popupID = 15;			
			ui.uiCountUpTimer = 0.0f;
		}
		
		
	}
	
	/// <summary>
	/// A 290x150 confirmation with a 40-high footer holding Back and Yes buttons, laid out with the
	/// same header, scroll view and footer pattern as the download popup.
	/// </summary>
	private void grmLiveExitWithUnsavedChangesPopup()
	{
		if(ui.initialisePopUp)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			
			ui.popupRect.width = 290.0f;
			ui.popupRect.height = 150.0f;
			ui.popupRect.x = 0.5f*ui_design_width - 0.5f*ui.popupRect.width;
			ui.popupRect.y = 0.5f*ui_design_height - 0.5f*ui.popupRect.height;
			
			ui.popupHeaderHeight = 7.0f;
			ui.popupFooterHeight = 40.0f;
			
			ui.popupViewPortRect = ui.popupRect;
			ui.popupViewPortRect.y += ui.popupHeaderHeight;
			ui.popupViewPortRect.height -= (ui.popupHeaderHeight + ui.popupFooterHeight);
			
			ui.popupTotContentRect = ui.popupViewPortRect;
			ui.popupTotContentRect.width -= _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		
			ui.popupScrollViewVector = Vector2.zero;
		}
				
		Rect backrect = new Rect(ui.popupRect);
		Rect brect = new Rect();
		Rect bgRect = new Rect();
		Rect recv = new Rect();
		String knumStr = string.Empty;
		
		GUI.DrawTexture(backrect,blackTex);
		
		// header                 	
		brect = backrect;
		brect.height = ui.popupHeaderHeight;
		GUI.DrawTexture(brect,genTex10);
		// bottom red line
		recv = brect;
		recv.y += recv.height;
		recv.height = 1.0f;
		recv.y -= recv.height;
		GUI.DrawTexture(recv,redTex); 
		
		ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect,ui.popupScrollViewVector, ui.popupTotContentRect);                     		
		
		brect = ui.popupViewPortRect;
		brect.width = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
		brect.height = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.height;
		brect.x += 0.5f*(ui.popupViewPortRect.width - brect.width);
		// The label box is _MIN_MARKET_VIEW_FACTOR of the viewport in each dimension and is
		// centred horizontally.
		GUI.Label(brect,getLocalisedString("You have not updated your most recent changes by clicking the Update Changes button on the top banner. Do you wish to exit anyway?"),"customStyle15");
		
		
		// total content rect
		ui.popupTotContentRect.height = 5.0f + brect.y - ui.popupViewPortRect.y;
		
		// brect.y still equals the viewport's y, so the content height set above comes to 5. That
		// is less than the viewport, so the message does not scroll.
		GUI.EndScrollView();
		// footer

		brect = backrect; 
		brect.height = ui.popupFooterHeight;
		// Pins the footer to the popup's bottom edge: y = top + 150 - 40.
		brect.y = backrect.y + backrect.height -brect.height;

		GUI.DrawTexture(brect,genTex10);
		bgRect = brect;
		bgRect.height = 1.0f;
		GUI.DrawTexture(bgRect,redTex); // red line at top of footer
		
		// Back
		bgRect = brect;
		bgRect.height = _TICKET_PRICE;
		bgRect.width = 80.0f;							
		bgRect.x = brect.x + 10.0f;
		bgRect.y = brect.y + 5.0f;
		
		// Back only closes the popup; no data or UI state changes.
		if(GUI.Button(bgRect,getLocalisedString("Back"),"customStyle1"))
		{
			ui.popupDialogueEnabled = false;
		}
				
		// Draws a 1-pixel white underline directly beneath the button it follows.
		bgRect.y += bgRect.height;
		bgRect.height = 1.0f;
		GUI.DrawTexture(bgRect,whiteTex);
		// Yes
		bgRect = brect;
		bgRect.height = _TICKET_PRICE;
		bgRect.width = 80.0f;							
		// Right-aligns the button 10 from the right edge: x = left + 290 - 80 - 10 = left + 200.
		bgRect.x = brect.x + brect.width - bgRect.width -10.0f;
		bgRect.y = brect.y + 5.0f;
		
		if(GUI.Button(bgRect,getLocalisedString("Yes"),"customStyle1"))
		{
			// The UPDATE has no WHERE clause, so it sets livegameunsavedchanges to 1 on every row
			// of franchisedetials. It then closes the popup and leaves for the main menu.
			string q = "UPDATE franchisedetials SET livegameunsavedchanges = 1;";
			ArrayList alist = new ArrayList();
			alist = ui.db.BasicQueryReturnArrayList(q);
			ui.popupDialogueEnabled = false;
			
			// Current and requested state are set to the same value, and initialiseState is raised
			// so the main menu runs its setup.
			ui.currState = uiState.mainMenu;	    					
			ui.requestedState = ui.currState;  
			ui.initialiseState = true;
		}			
		
		bgRect.y += bgRect.height;
		bgRect.height = 1.0f;
		GUI.DrawTexture(bgRect,whiteTex);
	
	}			
	
	/// <summary>
	/// A 517.5x600 information popup with a 100-high header carrying the logo. Fixed text blocks
	/// sit in the scroll view, and the footer has Back, Register and three image buttons that open
	/// external pages.
	/// </summary>
	private void grmLiveMoreInfoAndRegPopup()
	{
		if(ui.initialisePopUp)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			
			ui.popupRect.width = 517.5f;
			ui.popupRect.height = 600.0f;
			// This centring form gives the same result as subtracting half sizes, as the other
			// popups do.
			ui.popupRect.x = 0.5f*(ui_design_width - ui.popupRect.width);
			ui.popupRect.y = 0.5f*(ui_design_height - ui.popupRect.height);
			
			ui.popupHeaderHeight = 100.0f;
			ui.popupFooterHeight = 50.0f;
			
			ui.popupViewPortRect = ui.popupRect;
			ui.popupViewPortRect.y += ui.popupHeaderHeight;
			ui.popupViewPortRect.height -= (ui.popupHeaderHeight + ui.popupFooterHeight);
			
			ui.popupTotContentRect = ui.popupViewPortRect;
			ui.popupTotContentRect.width -= _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		
			ui.popupScrollViewVector = Vector2.zero;
		}
				
		Rect backrect = new Rect(ui.popupRect);
		Rect brect = new Rect();
		Rect bgRect = new Rect();
		Rect recv = new Rect();
		String knumStr = string.Empty;
		
		GUI.DrawTexture(backrect,transparenBGTex);
		
		// header                 	
		brect = backrect;
		brect.height = ui.popupHeaderHeight;
		GUI.DrawTexture(brect,darkBlueTex);
		recv = brect;
		recv.y += recv.height;
		recv.height = 1.0f;
		recv.y -= recv.height;
		
		// fill space with image workaround for yellow line.
		Rect headrect = new Rect();
		// A 200x1 yellow line centred in the header; the logo and the "LIVE" label below are
		// positioned relative to it.
		headrect.width = 200.0f;
		headrect.height = 1.0f;
		headrect.x = backrect.x + 0.5f*backrect.width - 0.5f*headrect.width;
		headrect.y = backrect.y + 0.5f*ui.popupHeaderHeight - 0.5f*headrect.height;
		
		GUI.DrawTexture(headrect,yellowTex);		
		
		recv.width = 125.0f;
		// Keeps the logo's aspect ratio at a fixed width of 125. For a 512x256 texture the height
		// is 62.5. Convert.ToSingle avoids integer division of the texture sizes.
		recv.height = recv.width*System.Convert.ToSingle(gameLogo.height)/System.Convert.ToSingle(gameLogo.width);
		// Aligns the logo on the yellow line's centre, raised by _HOUSE_FRACTIONAL_GAIN times its
		// own height.
		recv.y =  headrect.y + 0.5f*headrect.height - _HOUSE_FRACTIONAL_GAIN*recv.height;
		recv.x =  headrect.x + 0.5f*headrect.width - 0.5f*recv.width;
		GUI.DrawTexture(recv,gameLogo);
		
		// The offsets use the logo's rect, so x and y must be updated before width and height are
		// overwritten with 100.
		recv.x = recv.x + 0.35f * recv.width;
		recv.y =  recv.y + 0.6f * recv.height;
		recv.width = 100.0f;
		recv.height = 100.0f;
		GUI.Label(recv,"LIVE","customStyle65");
		
		ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect,ui.popupScrollViewVector, ui.popupTotContentRect);                     		
		
		brect = ui.popupViewPortRect;
		brect.width = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
		brect.height = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.height;
		brect.x += 0.5f*(ui.popupViewPortRect.width - brect.width);
		
		brect = ui.popupViewPortRect;
		// Each block is the viewport width less a 7.5 margin on each side and is placed at a fixed
		// y offset reduced by _ABS_WEIGHT_TRAIN_EFFECT_RANGE. The 500 height leaves room for
		// wrapped text. Offsets do not follow text length, so lengthening a block means moving
		// those below it by hand.
		brect.width = (ui.popupViewPortRect.width-(2.0f*7.5f));
		brect.height = 500.0f;
		brect.y += _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT - 1.0f*_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		brect.x += 7.5f;
		GUI.Label(brect,"WELCOME TO GRM LIVE!","customStyle68");						
		
		brect = ui.popupViewPortRect;
		brect.width = (ui.popupViewPortRect.width-(2.0f*7.5f));
		brect.height = 500.0f;
		brect.y += 40.0f - 1.0f*_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		brect.x += 7.5f;
		GUI.Label(brect,"GRM live allows you to take your rugby manager skills online and compete against other managers in a bid to become the worlds greatest virtual manager!","customStyle67");
		
		brect = ui.popupViewPortRect;
		brect.width = (ui.popupViewPortRect.width-(2.0f*7.5f));
		brect.height = 500.0f;
		brect.y += 80.0f - 1.0f*_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		brect.x += 7.5f;
		GUI.Label(brect,"COMPETITION STRUCTURE","customStyle69");
		
		brect = ui.popupViewPortRect;
		brect.width = (ui.popupViewPortRect.width-(2.0f*7.5f));
		brect.height = 500.0f;
		brect.y += 100.0f - 1.0f*_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		brect.x += 7.5f;
		GUI.Label(brect,"When you register you will be assignded the first team available in a 32 team league (teams are managed by the AI until a user joins). After a 16 game season, the top 8 sides in each league progress through to the playoffs. With the eventual winner of each league entering a knockout playoff againt the other 8 league winners. Games are played weekly except for playoff games which are played twice weekly. Seasons are run back to back thoughout the year.","customStyle67");
		
		brect = ui.popupViewPortRect;
		brect.width = (ui.popupViewPortRect.width-(2.0f*7.5f));
		brect.height = 500.0f;
		brect.y += 200.0f - 1.0f*_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		brect.x += 7.5f;
		GUI.Label(brect,"COST","customStyle69");
		
		brect = ui.popupViewPortRect;
		brect.width = (ui.popupViewPortRect.width-(2.0f*7.5f));
		brect.height = 500.0f;
		brect.y += 220.0f - 1.0f*_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		brect.x += 7.5f;
		GUI.Label(brect,"To manage 1 of the 256 available teams costs US *$99 per year. However, the first year is just US **$49!","customStyle67");
		
		brect = ui.popupViewPortRect;
		brect.width = (ui.popupViewPortRect.width-(2.0f*7.5f));
		brect.height = 500.0f;
		brect.y += 250.0f - 1.0f*_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		brect.x += 7.5f;
		GUI.Label(brect,"AVAILIBILITY","customStyle69");
		
		brect = ui.popupViewPortRect;
		brect.width = (ui.popupViewPortRect.width-(2.0f*7.5f));
		brect.height = 500.0f;
		// Unlike its neighbours, this offset is not reduced by _ABS_WEIGHT_TRAIN_EFFECT_RANGE.
		brect.y += 265.0f;
		brect.x += 7.5f;
		GUI.Label(brect,"There are 8 leagues of 32 teams giving a total of 256 user spots available. Once all 256 spots are full, registration will be closed and reopended when spots become available due to another manager leaving or becoming inactive***.","customStyle67");
		
		brect = ui.popupViewPortRect;
		brect.width = (ui.popupViewPortRect.width-(2.0f*7.5f));
		brect.height = 500.0f;
		brect.y += 330.0f - 1.0f*_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		brect.x += 7.5f;
		GUI.Label(brect,"MANAGING YOUR TEAM","customStyle69");
		
		brect = ui.popupViewPortRect;
		brect.width = (ui.popupViewPortRect.width-(2.0f*7.5f));
		brect.height = 500.0f;
		brect.y += 350.0f - 1.0f*_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		brect.x += 7.5f;
		GUI.Label(brect,"To manage your team, register, then simply run Global Rugby Manager and login via the home page. You will need to set and upload your squad and strategy before the deadline each week and your game will be available for viewing on Saturday.","customStyle67");
		
		brect = ui.popupViewPortRect;
		brect.width = (ui.popupViewPortRect.width-(2.0f*7.5f));
		brect.height = 500.0f;
		brect.y += 405.0f - 1.0f*_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		brect.x += 7.5f;
		GUI.Label(brect,"*Your subscription will NOT automatically recur. To extend your subscription, go to your ingame account.\n**Discounted price is available for the first year only. Subsequent extensions cost US $25  for 3 months, US $50  for 6 months or US $99  for 12 months.\n***Your team will be taken over by another manager if your subscription expires, or you do not login for 3 months.","customStyle70");
		
		
		
		
		
		// total content rect
		ui.popupTotContentRect.height = 5.0f + brect.y - ui.popupViewPortRect.y;
		
		// The content height comes only from the last block's top offset: 5 + 405 -
		// _ABS_WEIGHT_TRAIN_EFFECT_RANGE. The viewport is 600 - 100 - 50 = 450 high.
		GUI.EndScrollView();
		
		
		
		
		
		// footer

		brect = backrect; 
		// The black 50-high footer sits at top + 550.
		brect.height = ui.popupFooterHeight;
		brect.y = backrect.y + backrect.height -brect.height;
		
		GUI.DrawTexture(brect,blackTex);
		bgRect = brect;
		bgRect.height = 1.0f;
		
		// Back
		bgRect = brect;
		bgRect.height = _TICKET_PRICE;
		bgRect.width = 80.0f;							
		bgRect.x = brect.x + 10.0f;
		bgRect.y = brect.y + 5.0f;
		
		// Back only closes the popup.
		if(GUI.Button(bgRect,getLocalisedString("Back"),"customStyle1"))
		{
			ui.popupDialogueEnabled = false;
		}
			
		
		bgRect.y += bgRect.height;
		bgRect.height = 1.0f;
		GUI.DrawTexture(bgRect,whiteTex);
		
		// Register
		bgRect = brect;
		bgRect.height = _TICKET_PRICE;
		bgRect.width = 80.0f;							
		// Right-aligned 10 from the edge: x = left + 517.5 - 80 - 10 = left + 427.5.
		bgRect.x = brect.x + brect.width - bgRect.width - 10.0f;
		bgRect.y = brect.y + 5.0f;
		if(GUI.Button(bgRect,getLocalisedString("Register"),"customStyle1"))
		{
			// Application.OpenURL hands the registration page to the system browser. The popup
			// stays open.
			Application.OpenURL("http://portal.example/main.php?pageint=13");
		}
		
		bgRect.y += bgRect.height;
		bgRect.height = 1.0f;
		GUI.DrawTexture(bgRect,whiteTex);
		
		
		// social media buttons!
		bgRect.width = 37.0f;
		bgRect.height = 37.0f;
		bgRect.x = brect.x + 292.5f;
		bgRect.y = brect.y + 5.0f;
		if(GUI.Button(bgRect,genTex26,"customStyle22"))
		{
			Application.OpenURL("http://www.facebook.com/examplegamepage");
		}
		bgRect.width = 37.0f;
		bgRect.height = 37.0f;
		bgRect.x = brect.x + 292.5f + bgRect.width + 2.0f;
		bgRect.y = brect.y + 5.0f;
		if(GUI.Button(bgRect,genTex29,"customStyle22"))
		{
			Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
		}
		bgRect.width = 37.0f;
		bgRect.height = 37.0f;
		bgRect.x = brect.x + 292.5f + 2.0f*bgRect.width + 4.0f;
		bgRect.y = brect.y + 5.0f;
		if(GUI.Button(bgRect,genTex28,"customStyle22"))
		{
			Application.OpenURL("http://forums.example/");
		}
		// The text label is drawn last, starting 10 to the right of the Back button's right edge
		// at 90.
		bgRect.width = 200.0f;
		bgRect.height = 37.0f;
		bgRect.x = brect.x + 100.0f;
		bgRect.y = brect.y + 5.0f;
		GUI.Label(bgRect,"For more information visit our friendly forums","customStyle70");
	}			
	
}

/*
 * Draws the centred modal popups for the GRMLive flow with Unity's immediate-mode GUI: downloading
 * a match, saving changes, downloading the database, a general progress bar, login, and two error
 * notices. GUI calls only work inside a GUI pass, so each method redraws its popup on every pass.
 * Each popup sets up the shared ui popup geometry once, while ui.initialisePopUp is true, and then
 * draws an outline, a header strip, a scroll-view content area and a footer strip. The progress
 * popups poll status strings and ui.uiCountUpTimer. To hand off to another popup, a method sets
 * ui.popupID and sets ui.initialisePopUp back to true, so the next popup lays itself out afresh.
 */
using UnityEngine;
using System;

public partial class uiMainLoop : MonoBehaviour
{
	
	
	
		
	//---------------------------------------------------------------------------------------------------------------
	//GRMLive functions
	void DrawGRMLiveDownloadingMatchErrorPopup ()
	{ if (ui.initialisePopUp == true)
		{ ui.initialisePopUp              = false;
			// This block runs only on the first pass after ui.initialisePopUp is set, and it
			// clears the flag at once. The geometry is computed a single time, and the scroll
			// position is kept from frame to frame instead of being reset on every pass.
			ui.popupIteration             = 0;
			ui.popupRect.width            = 250f;
			ui.popupRect.height           = 150f;
			// Centres the box in design space. With a width of 250 and a height of 150, the left
			// edge sits 125 left of the horizontal centre and the top edge sits 75 above the
			// vertical centre.
			ui.popupRect.x                = ((0.5f*ui_design_width)-(0.5f*ui.popupRect.width));
			ui.popupRect.y                = ((0.5f*ui_design_height)-(0.5f*ui.popupRect.height));    
			ui.popupHeaderHeight 	      = 7f;
			ui.popupFooterHeight	      = 40f;
			// The viewport is the popup minus the header (7) and the footer (40). For a height of
			// 150, it starts 7 below the top and is 103 tall.
			ui.popupViewPortRect          = ui.popupRect;
			ui.popupViewPortRect.y       += ui.popupHeaderHeight;
			ui.popupViewPortRect.height  -= (ui.popupHeaderHeight + ui.popupFooterHeight);
			ui.popupTotContentRect        = ui.popupViewPortRect;
            // The content rect is made narrower than the viewport by
            // _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT, so GUI.BeginScrollView has no horizontal
            // overflow to scroll.
            ui.popupTotContentRect.width -= _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
            // Starts the scroll view at its top-left whenever the popup is reinitialised.
            ui.popupScrollViewVector      = Vector2.zero;
		}
		
		// Rect is a struct, so this is a copy, and later edits to tempRect never move
		// ui.popupRect.
		Rect      tempRect              = new Rect (ui.popupRect);
		Rect      headerRect            = new Rect ();
		Rect      tempLine              = new Rect ();
		Rect      footerRect            = new Rect ();
		string    tempString            = string.Empty;
		
		//draw the outline
		GUI.DrawTexture    (tempRect,blackTex);
		
		//draw the header
		headerRect                      = tempRect;
		// The header is a strip of ui.popupHeaderHeight across the top of the popup, drawn over
		// the black outline.
		headerRect.height               = ui.popupHeaderHeight;
		GUI.DrawTexture    (headerRect,genTex10);

		// Puts a 1-pixel red rule inside the header's bottom edge. The code moves y down by the
		// header height and then back up by 1. For a header at Y with a height of 7, the rule
		// lands at Y+6.
		tempLine                        = headerRect;
		tempLine.y                     += tempLine.height;    //move header rect
		tempLine.height                 = 1f;
		tempLine.y                     -= tempLine.height;    //move header rect
		GUI.DrawTexture    (tempLine,redTex);


		//draw the content
		ui.popupScrollViewVector      = GUI.BeginScrollView (ui.popupViewPortRect,ui.popupScrollViewVector,ui.popupTotContentRect);

        // The message label takes the fraction _MIN_MARKET_VIEW_FACTOR of the viewport's width and
        // height, starting from the viewport's top.
        tempRect                        = ui.popupViewPortRect;
        tempRect.width                  = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
		tempRect.height                 = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.height;
		// Shifts the label right by half the unused width so it is centred horizontally in the
		// viewport.
		tempRect.x                     += 0.5f*(ui.popupViewPortRect.width-tempRect.width);
		GUI.Label  (tempRect,getLocalisedString("An error occured. Please check your internet connection and login and try again."),"customStyle15");

		// The content height is written after drawing, so it only takes effect in the next pass's
		// BeginScrollView. Here tempRect.y still equals the viewport's y, so the result is 5.
		ui.popupTotContentRect.height   = tempRect.y-ui.popupViewPortRect.y+5f;  //plus 5 for visbility

		// Closes the scroll view opened above. Every BeginScrollView needs this matching call
		// before the footer is drawn outside the clipped area.
		GUI.EndScrollView();

	//draw the footer
	tempRect                        = tempRect = tempRect              = tempRect = tempRect = tempRect              = tempRect = tempRect              = tempRect = tempRect = tempRect = tempRect = ui.popupRect;
	// The footer is the bottom ui.popupFooterHeight of the popup. For 150 high with a 40 footer,
	// it starts 110 below the popup top.
	tempRect.height                 = ui.popupFooterHeight;
	tempRect.y                      = ui.popupRect.y + ui.popupRect.height - tempRect.height;
	GUI.DrawTexture  (tempRect,genTex10);		
	tempLine                        = tempRect;
	tempLine.height                 = 1f;
	// The 1-pixel red rule on the footer's top edge separates the footer from the content area.
	GUI.DrawTexture    (tempLine,redTex);
	
	//print ok button
	tempLine                        = tempRect;
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
	tempLine.x                      = tempRect.x+_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
	tempLine.y                      = tempRect.y+ 5f;
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
		// This final x right-aligns the 80-wide button, inset by _ABS_WEIGHT_TRAIN_EFFECT_RANGE
		// from the footer's right edge, in place of the left-aligned x set above.
		tempLine.x                      = tempRect.x+tempRect.width-tempLine.width-_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		
		// GUI.Button returns true only on the pass that handles the click. OK then just hides the
		// popup and leaves ui.currState alone.
		if (GUI.Button(tempLine,getLocalisedString("OK"),"customStyle1"))
		{ ui.popupDialogueEnabled   = false; }

		// Draws a 1-pixel white underline directly beneath the button's bottom edge.
		footerRect						= tempLine;
		footerRect.y                   += footerRect.height;
		footerRect.height               = 1f;
		GUI.DrawTexture    (footerRect,whiteTex);

	}

	void DrawGRMLiveDownloadingMatchPopup ()
	{ if (ui.initialisePopUp == true)
		{ ui.initialisePopUp              = false;
			ui.popupIteration             = 0;
			// The progress popups are 275 by 125 with 7-high header and footer strips, so the
			// viewport is 111 tall. There is no button row.
			ui.popupRect.width            = 275f;
			ui.popupRect.height           = 125f;
			ui.popupRect.x                = ((0.5f*ui_design_width)-(0.5f*ui.popupRect.width));
			ui.popupRect.y                = ((0.5f*ui_design_height)-(0.5f*ui.popupRect.height));    
			ui.popupHeaderHeight 	      = 7f;
			ui.popupFooterHeight	      = 7f;
			ui.popupViewPortRect          = ui.popupRect;
			ui.popupViewPortRect.y       += ui.popupHeaderHeight;
			ui.popupViewPortRect.height  -= (ui.popupHeaderHeight + ui.popupFooterHeight);
			ui.popupTotContentRect        = ui.popupViewPortRect;
            ui.popupTotContentRect.width -= _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
            ui.popupScrollViewVector      = Vector2.zero;
		}
		
		Rect      tempRect              = new Rect (ui.popupRect);
		Rect      headerRect            = new Rect ();
		Rect      tempLine              = new Rect ();
		Rect      footerRect            = new Rect ();
		string    tempString            = string.Empty;
		
		//draw the outline
		GUI.DrawTexture    (tempRect,blackTex);
		
		//draw the header
		headerRect                      = tempRect;
		headerRect.height               = ui.popupHeaderHeight;
		GUI.DrawTexture    (headerRect,genTex10);

		tempLine                        = headerRect;
		tempLine.y                     += tempLine.height;    //move header rect
		tempLine.height                 = 1f;
		tempLine.y                     -= tempLine.height;    //move header rect
		GUI.DrawTexture    (tempLine,redTex);


		//draw the content
		ui.popupScrollViewVector      = GUI.BeginScrollView (ui.popupViewPortRect,ui.popupScrollViewVector,ui.popupTotContentRect);

        tempRect                        = ui.popupViewPortRect;
        tempRect.width                  = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
		tempRect.height                 = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.height;
		tempRect.x                     += 0.5f*(ui.popupViewPortRect.width-tempRect.width);
		// Shows the localised heading in the same centred label box the error popups use.
		GUI.Label  (tempRect,getLocalisedString("Downloading match"),"customStyle16");

		// The bar is 80% of the label width and 4 high. It is centred under the label and sits 15
		// above the viewport's bottom.
		tempLine                      = tempRect;
		tempLine.width                = tempLine.width*0.8f;
		tempLine.height               = 4f;
		tempLine.x                    = tempRect.x+0.5f*tempRect.width-0.5f*tempLine.width;
		tempLine.y                    = ui.popupViewPortRect.y + ui.popupViewPortRect.height - tempLine.height - 15f;
		// Progress is simulated from the timer, not measured. A timer of 52.5 gives 0.5, and 100
		// would give about 0.952, which the cap cuts to 0.925. The bar never shows as full while
		// the download is still pending.
		float thefraction             = (ui.uiCountUpTimer/105f);
		if (thefraction > 0.925f) 
		{ thefraction                 = 0.925f; }
		DrawProgresBar                (tempLine,thefraction);
											
		// A content height of 1 keeps the scroll view from ever having anything to scroll
		// vertically.
		ui.popupTotContentRect.height = 1f;

		GUI.EndScrollView();

	//draw the footer
	tempRect                        = tempRect = tempRect              = tempRect = tempRect = tempRect              = tempRect = tempRect              = tempRect = tempRect = tempRect = tempRect = ui.popupRect;
	tempRect.height                 = ui.popupFooterHeight;
	tempRect.y                      = ui.popupRect.y + ui.popupRect.height - tempRect.height;
	GUI.DrawTexture  (tempRect,genTex10);		
	tempLine                        = tempRect;
	tempLine.height                 = 1f;
	GUI.DrawTexture    (tempLine,redTex);
	
	tempLine                        = tempRect;
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
	tempLine.x                      = tempRect.x+_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
	tempLine.y                      = tempRect.y+ 5f;
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
		tempLine.x                      = tempRect.x+tempRect.width-tempLine.width-_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		
		// The status string is polled on every pass with an exact, case-sensitive comparison.
		// "Success" closes the popup, and any other value, including empty, keeps it open.
		if (ui.GRMliveMatchDownloadStatusString == "Success")
		{ ui.popupDialogueEnabled     = false; }
		// On "Error" the popup hands off to popup ID 35 and sets initialisePopUp, so that popup
		// lays itself out fresh. It also clears the shared progress fields and restarts the timer
		// at 0.
		if (ui.GRMliveMatchDownloadStatusString == "Error")
		{ 
			ui.generalPopupProgressFrac	= 0f;
			ui.generalPopupProgressString = string.Empty;
			ui.popupDialogueEnabled     = true;
			ui.initialisePopUp          = true;
			ui.popupID                  = 35;
			ui.uiCountUpTimer = 0f;
		}
		
	}

	void DrawGRMLiveUploadingChangesPopup ()
	{ if (ui.initialisePopUp == true)
		{ ui.initialisePopUp              = false;
			ui.popupIteration             = 0;
			// Uses the same 275 by 125 progress layout as the match download popup.
			ui.popupRect.width            = 275f;
			ui.popupRect.height           = 125f;
			ui.popupRect.x                = ((0.5f*ui_design_width)-(0.5f*ui.popupRect.width));
			ui.popupRect.y                = ((0.5f*ui_design_height)-(0.5f*ui.popupRect.height));    
			ui.popupHeaderHeight 	      = 7f;
			ui.popupFooterHeight	      = 7f;
			ui.popupViewPortRect          = ui.popupRect;
			ui.popupViewPortRect.y       += ui.popupHeaderHeight;
			ui.popupViewPortRect.height  -= (ui.popupHeaderHeight + ui.popupFooterHeight);
			ui.popupTotContentRect        = ui.popupViewPortRect;
            ui.popupTotContentRect.width -= _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
            ui.popupScrollViewVector      = Vector2.zero;
		}
		
		Rect      tempRect              = new Rect (ui.popupRect);
		Rect      headerRect            = new Rect ();
		Rect      tempLine              = new Rect ();
		Rect      footerRect            = new Rect ();
		string    tempString            = string.Empty;
		
		//draw the outline
		GUI.DrawTexture    (tempRect,blackTex);
		
		//draw the header
		headerRect                      = tempRect;
		headerRect.height               = ui.popupHeaderHeight;
		GUI.DrawTexture    (headerRect,genTex10);

		tempLine                        = headerRect;
		tempLine.y                     += tempLine.height;    //move header rect
		tempLine.height                 = 1f;
		tempLine.y                     -= tempLine.height;    //move header rect
		GUI.DrawTexture    (tempLine,redTex);


		//draw the content
		ui.popupScrollViewVector      = GUI.BeginScrollView (ui.popupViewPortRect,ui.popupScrollViewVector,ui.popupTotContentRect);

        tempRect                        = ui.popupViewPortRect;
        tempRect.width                  = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
		tempRect.height                 = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.height;
		tempRect.x                     += 0.5f*(ui.popupViewPortRect.width-tempRect.width);
		GUI.Label  (tempRect,getLocalisedString("Saving changes"),"customStyle16");

		tempLine                      = tempRect;
		tempLine.width                = tempLine.width*0.8f;
		tempLine.height               = 4f;
		tempLine.x                    = tempRect.x+0.5f*tempRect.width-0.5f*tempLine.width;
		tempLine.y                    = ui.popupViewPortRect.y + ui.popupViewPortRect.height - tempLine.height - 15f;
		// The divisor of 22.5 makes this bar fill faster: a timer of 11.25 gives 0.5, and 20.8125
		// or more reaches the 0.925 cap.
		float thefraction             = (ui.uiCountUpTimer/22.5f);
		if (thefraction > 0.925f) 
		{ thefraction                 = 0.925f; }
		// Nothing in this method checks a status or closes the popup. It stays up until
		// ui.popupDialogueEnabled or ui.popupID is changed elsewhere.
		DrawProgresBar                (tempLine,thefraction);
											
		ui.popupTotContentRect.height = 1f;

		GUI.EndScrollView();

	//draw the footer
	tempRect                        = tempRect = tempRect              = tempRect = tempRect = tempRect              = tempRect = tempRect              = tempRect = tempRect = tempRect = tempRect = ui.popupRect;
	tempRect.height                 = ui.popupFooterHeight;
	tempRect.y                      = ui.popupRect.y + ui.popupRect.height - tempRect.height;
	GUI.DrawTexture  (tempRect,genTex10);		
	tempLine                        = tempRect;
	tempLine.height                 = 1f;
	GUI.DrawTexture    (tempLine,redTex);
	
	tempLine                        = tempRect;
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
	tempLine.x                      = tempRect.x+_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
	tempLine.y                      = tempRect.y+ 5f;
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
	tempLine.x                      = tempRect.x+tempRect.width-tempLine.width-_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
	}

	void DrawGRMLiveDownloadingDBErrorPopup ()
	{ if (ui.initialisePopUp == true)
		{ ui.initialisePopUp              = false;
			ui.popupIteration             = 0;
			// Uses the same 250 by 150 error layout as the match error popup, with a 40-high
			// footer holding the OK button.
			ui.popupRect.width            = 250f;
			ui.popupRect.height           = 150f;
			ui.popupRect.x                = ((0.5f*ui_design_width)-(0.5f*ui.popupRect.width));
			ui.popupRect.y                = ((0.5f*ui_design_height)-(0.5f*ui.popupRect.height));    
			ui.popupHeaderHeight 	      = 7f;
			ui.popupFooterHeight	      = 40f;
			ui.popupViewPortRect          = ui.popupRect;
			ui.popupViewPortRect.y       += ui.popupHeaderHeight;
			ui.popupViewPortRect.height  -= (ui.popupHeaderHeight + ui.popupFooterHeight);
			ui.popupTotContentRect        = ui.popupViewPortRect;
            ui.popupTotContentRect.width -= _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			ui.popupScrollViewVector      = Vector2.zero;
		}
		
		Rect      tempRect              = new Rect (ui.popupRect);
		Rect      headerRect            = new Rect ();
		Rect      tempLine              = new Rect ();
		Rect      footerRect            = new Rect ();
		string    tempString            = string.Empty;
		
		//draw the outline
		GUI.DrawTexture    (tempRect,blackTex);
		
		//draw the header
		headerRect                      = tempRect;
		headerRect.height               = ui.popupHeaderHeight;
		GUI.DrawTexture    (headerRect,genTex10);

		tempLine                        = headerRect;
		tempLine.y                     += tempLine.height;    //move header rect
		tempLine.height                 = 1f;
		tempLine.y                     -= tempLine.height;    //move header rect
		GUI.DrawTexture    (tempLine,redTex);


		//draw the content
		ui.popupScrollViewVector      = GUI.BeginScrollView (ui.popupViewPortRect,ui.popupScrollViewVector,ui.popupTotContentRect);

        tempRect                        = ui.popupViewPortRect;
        tempRect.width                  = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
		tempRect.height                 = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.height;
		tempRect.x                     += 0.5f*(ui.popupViewPortRect.width-tempRect.width);
		GUI.Label  (tempRect,getLocalisedString("An error occured. Please check your internet connection and login and try again."),"customStyle15");

		ui.popupTotContentRect.height   = tempRect.y-ui.popupViewPortRect.y+5f;  //plus 5 for visbility

		GUI.EndScrollView();

	//draw the footer
	tempRect                        = tempRect = tempRect              = tempRect = tempRect = tempRect              = tempRect = tempRect              = tempRect = tempRect = tempRect = tempRect = ui.popupRect;
	tempRect.height                 = ui.popupFooterHeight;
	tempRect.y                      = ui.popupRect.y + ui.popupRect.height - tempRect.height;
	GUI.DrawTexture  (tempRect,genTex10);		
	tempLine                        = tempRect;
	tempLine.height                 = 1f;
	GUI.DrawTexture    (tempLine,redTex);
	
	//print ok button
	tempLine                        = tempRect;
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
	tempLine.x                      = tempRect.x+_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
	tempLine.y                      = tempRect.y+ 5f;
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
		tempLine.x                      = tempRect.x+tempRect.width-tempLine.width-_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		
		// Unlike the match error, OK here also leaves the current screen and returns to the main
		// menu.
		if (GUI.Button(tempLine,getLocalisedString("OK"),"customStyle1"))
		{ ui.popupDialogueEnabled   = false;
		  // requestedState is set equal to currState so no further transition is pending.
		  // initialiseState makes the main menu run its setup on its next pass.
		  ui.currState 				= uiState.mainMenu;
		  ui.requestedState			= ui.currState;
		  ui.initialiseState        = true;
		}

		// Underlines the OK button, the same as in the match error popup.
		footerRect						= tempLine;
		footerRect.y                   += footerRect.height;
		footerRect.height               = 1f;
		GUI.DrawTexture    (footerRect,whiteTex);

	}

	void DrawGRMLiveDownloadingDBPopup ()
	{ if (ui.initialisePopUp == true)
		{ ui.initialisePopUp              = false;
			ui.popupIteration             = 0;
			ui.popupRect.width            = 275f;
			ui.popupRect.height           = 125f;
			ui.popupRect.x                = ((0.5f*ui_design_width)-(0.5f*ui.popupRect.width));
			ui.popupRect.y                = ((0.5f*ui_design_height)-(0.5f*ui.popupRect.height));    
			ui.popupHeaderHeight 	      = 7f;
			ui.popupFooterHeight	      = 7f;
			ui.popupViewPortRect          = ui.popupRect;
			ui.popupViewPortRect.y       += ui.popupHeaderHeight;
			ui.popupViewPortRect.height  -= (ui.popupHeaderHeight + ui.popupFooterHeight);
			ui.popupTotContentRect        = ui.popupViewPortRect;
            ui.popupTotContentRect.width -= _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
            ui.popupScrollViewVector      = Vector2.zero;
		}
		
		Rect      tempRect              = new Rect (ui.popupRect);
		Rect      headerRect            = new Rect ();
		Rect      tempLine              = new Rect ();
		Rect      footerRect            = new Rect ();
		string    tempString            = string.Empty;
		
		//draw the outline
		GUI.DrawTexture    (tempRect,blackTex);
		
		//draw the header
		headerRect                      = tempRect;
		headerRect.height               = ui.popupHeaderHeight;
		GUI.DrawTexture    (headerRect,genTex10);

		tempLine                        = headerRect;
		tempLine.y                     += tempLine.height;    //move header rect
		tempLine.height                 = 1f;
		tempLine.y                     -= tempLine.height;    //move header rect
		GUI.DrawTexture    (tempLine,redTex);


		//draw the content
		ui.popupScrollViewVector      = GUI.BeginScrollView (ui.popupViewPortRect,ui.popupScrollViewVector,ui.popupTotContentRect);

        tempRect                        = ui.popupViewPortRect;
        tempRect.width                  = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
		tempRect.height                 = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.height;
		tempRect.x                     += 0.5f*(ui.popupViewPortRect.width-tempRect.width);
		// The heading is fixed text. The progress shown under it comes only from the timer.
		GUI.Label  (tempRect,getLocalisedString("Initialising latest competition round"),"customStyle16");

		tempLine                      = tempRect;
		tempLine.width                = tempLine.width*0.8f;
		tempLine.height               = 4f;
		tempLine.x                    = tempRect.x+0.5f*tempRect.width-0.5f*tempLine.width;
		tempLine.y                    = ui.popupViewPortRect.y + ui.popupViewPortRect.height - tempLine.height - 15f;
		// The divisor here is 35: a timer of 17.5 gives 0.5, and 32.375 or more reaches the 0.925
		// cap.
		float thefraction             = (ui.uiCountUpTimer/35f);
		if (thefraction > 0.925f) 
		{ thefraction                 = 0.925f; }
		DrawProgresBar                (tempLine,thefraction);
											
		ui.popupTotContentRect.height = 1f;

		GUI.EndScrollView();

	//draw the footer
	tempRect                        = tempRect = tempRect              = tempRect = tempRect = tempRect              = tempRect = tempRect              = tempRect = tempRect = tempRect = tempRect = ui.popupRect;
	tempRect.height                 = ui.popupFooterHeight;
	tempRect.y                      = ui.popupRect.y + ui.popupRect.height - tempRect.height;
	GUI.DrawTexture  (tempRect,genTex10);		
	tempLine                        = tempRect;
	tempLine.height                 = 1f;
	GUI.DrawTexture    (tempLine,redTex);
	
	tempLine                        = tempRect;
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
	tempLine.x                      = tempRect.x+_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
	tempLine.y                      = tempRect.y+ 5f;
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
		tempLine.x                      = tempRect.x+tempRect.width-tempLine.width-_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		
		// When the database download succeeds, the flow moves straight on to login. Popup ID 31 is
		// reinitialised with cleared progress fields and a timer of 0.
		if (ui.GRMliveDBDownloadStatusString == "Success")
		{ ui.generalPopupProgressFrac	= 0f;
			ui.generalPopupProgressString = string.Empty;
			ui.popupDialogueEnabled     = true;
			ui.initialisePopUp          = true;
			ui.popupID                  = 31;
			ui.uiCountUpTimer = 0f;
			// Unity runs a coroutine up to its first yield inside StartCoroutine, so the popup
			// state is set before this call. That way the coroutine's first steps already see
			// popup 31 active and the timer at 0.
			StartCoroutine(COROUTINEtryAndLoginToGRMLive());
		
		}
		// A failed download switches to popup ID 33 instead. That popup does not start the login.
		if (ui.GRMliveDBDownloadStatusString == "Error")
		{ 
			ui.generalPopupProgressFrac	= 0f;
			ui.generalPopupProgressString = string.Empty;
			ui.popupDialogueEnabled     = true;
			ui.initialisePopUp          = true;
			ui.popupID                  = 33;
			ui.uiCountUpTimer = 0f;
		}
		
	}

	void DrawGeneralProgressBarPopup ()
	{ if (ui.initialisePopUp == true)
		{ ui.initialisePopUp              = false;
			ui.popupIteration             = 0;
			// Uses the same 275 by 125 layout as the other progress popups. The caller supplies
			// the text and the fraction through ui fields.
			ui.popupRect.width            = 275f;
			ui.popupRect.height           = 125f;
			ui.popupRect.x                = ((0.5f*ui_design_width)-(0.5f*ui.popupRect.width));
			ui.popupRect.y                = ((0.5f*ui_design_height)-(0.5f*ui.popupRect.height));    
			ui.popupHeaderHeight 	      = 7f;
			ui.popupFooterHeight	      = 7f;
			ui.popupViewPortRect          = ui.popupRect;
			ui.popupViewPortRect.y       += ui.popupHeaderHeight;
			ui.popupViewPortRect.height  -= (ui.popupHeaderHeight + ui.popupFooterHeight);
			ui.popupTotContentRect        = ui.popupViewPortRect;
            ui.popupTotContentRect.width -= _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
            ui.popupScrollViewVector      = Vector2.zero;
		}
		
		Rect      tempRect              = new Rect (ui.popupRect);
		Rect      headerRect            = new Rect ();
		Rect      tempLine              = new Rect ();
		Rect      footerRect            = new Rect ();
		string    tempString            = string.Empty;
		
		//draw the outline
		GUI.DrawTexture    (tempRect,blackTex);
		
		//draw the header
		headerRect                      = tempRect;
		headerRect.height               = ui.popupHeaderHeight;
		GUI.DrawTexture    (headerRect,genTex10);

		tempLine                        = headerRect;
		tempLine.y                     += tempLine.height;    //move header rect
		tempLine.height                 = 1f;
		tempLine.y                     -= tempLine.height;    //move header rect
		GUI.DrawTexture    (tempLine,redTex);


		//draw the content
		ui.popupScrollViewVector      = GUI.BeginScrollView (ui.popupViewPortRect,ui.popupScrollViewVector,ui.popupTotContentRect);

        tempRect                        = ui.popupViewPortRect;
        tempRect.width                  = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
		tempRect.height                 = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.height;
		tempRect.x                     += 0.5f*(ui.popupViewPortRect.width-tempRect.width);
		// The label text comes from ui.generalPopupProgressString and is passed through
		// getLocalisedString. An empty string, which the handoffs above leave in it, gives an
		// empty heading.
		GUI.Label  (tempRect,getLocalisedString(ui.generalPopupProgressString),"customStyle16");

		tempLine                      = tempRect;
		tempLine.width                = tempLine.width*0.8f;
		tempLine.height               = 4f;
		tempLine.x                    = tempRect.x+0.5f*tempRect.width-0.5f*tempLine.width;
		tempLine.y                    = ui.popupViewPortRect.y + ui.popupViewPortRect.height - tempLine.height - 15f;
		// The fraction is passed through unchanged, with no 0.925 cap. Whatever sets
		// ui.generalPopupProgressFrac controls how full the bar looks, including a full bar.
		DrawProgresBar                (tempLine,ui.generalPopupProgressFrac);
											
		ui.popupTotContentRect.height = 1f;

		GUI.EndScrollView();

	//draw the footer
	tempRect                        = tempRect = tempRect              = tempRect = tempRect = tempRect              = tempRect = tempRect              = tempRect = tempRect = tempRect = tempRect = ui.popupRect;
	tempRect.height                 = ui.popupFooterHeight;
	tempRect.y                      = ui.popupRect.y + ui.popupRect.height - tempRect.height;
	GUI.DrawTexture  (tempRect,genTex10);		
	tempLine                        = tempRect;
	tempLine.height                 = 1f;
	GUI.DrawTexture    (tempLine,redTex);
	
	tempLine                        = tempRect;
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
	tempLine.x                      = tempRect.x+_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
	tempLine.y                      = tempRect.y+ 5f;
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
		tempLine.x                      = tempRect.x+tempRect.width-tempLine.width-_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			}

	void DrawGRMLiveLoginPopup ()
	{ if (ui.initialisePopUp == true)
		{ ui.initialisePopUp              = false;
			ui.popupIteration             = 0;
			// The login popup uses the 250 by 150 layout with a 40-high footer holding the Back
			// and Login buttons.
			ui.popupRect.width            = 250f;
			ui.popupRect.height           = 150f;
			ui.popupRect.x                = ((0.5f*ui_design_width)-(0.5f*ui.popupRect.width));
			ui.popupRect.y                = ((0.5f*ui_design_height)-(0.5f*ui.popupRect.height));    
			ui.popupHeaderHeight 	      = 7f;
			ui.popupFooterHeight	      = 40f;
			ui.popupViewPortRect          = ui.popupRect;
			ui.popupViewPortRect.y       += ui.popupHeaderHeight;
			ui.popupViewPortRect.height  -= (ui.popupHeaderHeight + ui.popupFooterHeight);
			ui.popupTotContentRect        = ui.popupViewPortRect;
            ui.popupTotContentRect.width -= _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
            ui.popupScrollViewVector      = Vector2.zero;
		}
		
		Rect      tempRect              = new Rect (ui.popupRect);
		Rect      headerRect            = new Rect ();
		Rect      tempLine              = new Rect ();
		Rect      footerRect            = new Rect ();
		string    tempString            = string.Empty;
		
		//draw the outline
		GUI.DrawTexture    (tempRect,blackTex);
		
		//draw the header
		headerRect                      = tempRect;
		headerRect.height               = ui.popupHeaderHeight;
		GUI.DrawTexture    (headerRect,genTex10);

		tempLine                        = headerRect;
		tempLine.y                     += tempLine.height;    //move header rect
		tempLine.height                 = 1f;
		tempLine.y                     -= tempLine.height;    //move header rect
		GUI.DrawTexture    (tempLine,redTex);


		//draw the content
		ui.popupScrollViewVector      = GUI.BeginScrollView (ui.popupViewPortRect,ui.popupScrollViewVector,ui.popupTotContentRect);

        tempRect                        = ui.popupViewPortRect;
        tempRect.width                  = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
		tempRect.height                 = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.height;
		tempRect.x                     += 0.5f*(ui.popupViewPortRect.width-tempRect.width);

        // The user-name field is 125 by 22. It sits _TICKET_PRICE below the viewport top and
        // _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT right of its left edge, replacing the centred box
        // computed just above.
        tempRect.height = 22f;
        tempRect.width = 125f;
		tempRect.y                     = ui.popupViewPortRect.y+_TICKET_PRICE;
        tempRect.x = ui.popupViewPortRect.x + _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		// GUI.TextField returns the edited text on each pass. Writing it back into ui.currUserName
		// is the only way typing is kept between frames.
		ui.currUserName          = GUI.TextField  (tempRect,ui.currUserName,"customStyle18");
		tempRect.y      += tempRect.height + 5f;
		// The password field sits 5 below the name field and masks each character with '*'. Input
		// is limited to 128 characters.
		ui.currUserPassword      = GUI.PasswordField (tempRect,ui.currUserPassword,char.Parse ("*"),128,"customStyle18");
        // The logo goes to the right of the fields, 5 below the viewport top, at a fixed width of
        // 85.
        tempRect.x                    += tempRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
        tempRect.y                     = ui.popupViewPortRect.y+5f;
        tempRect.width                = 85f;
        // The height keeps the texture's aspect ratio, and Convert.ToSingle keeps the division in
        // floating point. A 200 by 100 texture gives 85 * 100 / 200 = 42.5.
        tempRect.height = tempRect.width * Convert.ToSingle(gameLogoSmall.height) / Convert.ToSingle(gameLogoSmall.width);
        GUI.DrawTexture(tempRect, gameLogoSmall);
			
		
		// The error line spans the viewport width minus _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT. It
		// is 21 high and sits 5 above the viewport's bottom.
		tempRect.width                = ui.popupViewPortRect.width - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		tempRect.height               = 21f;
        tempRect.x = ui.popupViewPortRect.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
        tempRect.y = ui.popupViewPortRect.y + ui.popupViewPortRect.height - tempRect.height - 5f;
		// ui.incorrectUserOrPassString is shown as it stands, without getLocalisedString. An empty
		// value draws nothing.
		GUI.Label  (tempRect,ui.incorrectUserOrPassString,"customStyle56");

		// With a 103-high viewport, the error line's offset is 103 - 21 - 5 = 77, so the content
		// height becomes 82.
		ui.popupTotContentRect.height   = tempRect.y-ui.popupViewPortRect.y+5f;  //plus 5 for visbility

		GUI.EndScrollView();

	//draw the footer
	tempRect                        = tempRect = tempRect              = tempRect = tempRect = tempRect              = tempRect = tempRect              = tempRect = tempRect = tempRect = tempRect = ui.popupRect;
	tempRect.height                 = ui.popupFooterHeight;
	tempRect.y                      = ui.popupRect.y + ui.popupRect.height - tempRect.height;
	GUI.DrawTexture  (tempRect,genTex10);		
	tempLine                        = tempRect;
	tempLine.height                 = 1f;
	GUI.DrawTexture    (tempLine,redTex);
	
	//print back button
	tempLine                        = tempRect;
	// The Back button is 80 wide and sits 5 below the footer top at its left inset. It only hides
	// the popup.
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
	tempLine.x                      = tempRect.x+_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
	tempLine.y                      = tempRect.y+ 5f;
		
		if (GUI.Button(tempLine,getLocalisedString("Back"),"customStyle1"))
		{ ui.popupDialogueEnabled   = false; }
		
		// Underlines the Back button using tempLine before tempLine is reused for the Login
		// button.
		footerRect						= tempLine;
		footerRect.y                   += footerRect.height;
		footerRect.height               = 1f;
		GUI.DrawTexture    (footerRect,whiteTex);
		
		
	// Reuses tempLine's y and size and moves it to the footer's right edge for the Login button.
	tempLine.height                 = _TICKET_PRICE;
	tempLine.width                  = 80f;
		tempLine.x                      = tempRect.x+tempRect.width-tempLine.width-_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			// Login hands off to popup ID 31 with cleared progress fields and the timer at 0.
			// ui.mostrecentdbDownloadedFromAdminDuringLogin is cleared before the coroutine
			// starts, so the coroutine's first synchronous steps see it as false.
			if (GUI.Button(tempLine,getLocalisedString("Login"),"customStyle1"))
			{ ui.generalPopupProgressFrac=0;
				ui.generalPopupProgressString=string.Empty;				
				ui.popupDialogueEnabled     = true;
				ui.initialisePopUp          = true;
				ui.popupID                  = 31;
				ui.uiCountUpTimer = 0f;
				ui.mostrecentdbDownloadedFromAdminDuringLogin = false;
				StartCoroutine(COROUTINEtryAndLoginToGRMLive());
			}
			
			// Underlines the Login button in the same way as Back, directly below its bottom edge.
			footerRect						= tempLine;
			footerRect.y                   += footerRect.height;
			footerRect.height               = 1f;
			GUI.DrawTexture    (footerRect,whiteTex);
			
	}
}

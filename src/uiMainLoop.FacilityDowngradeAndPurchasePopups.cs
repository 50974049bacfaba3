/*
 * Draws several fixed-size modal popups with Unity's immediate-mode GUI and acts on their buttons:
 * a facility downgrade confirmation, a combine-test purchase, a training game purchase, and three
 * plain message or confirmation boxes. Each method redraws its whole popup whenever it runs, and a
 * button's action fires on the pass in which it is clicked. On the first pass, flagged by
 * ui.initialisePopUp, a method centres its box on the design resolution and stores header,
 * viewport and footer rectangles in shared ui fields; later passes only read them. Confirming
 * buttons write through ui.db, book financial transactions, post inbox messages, or set ui.popupID
 * to open another popup. Closing always means clearing ui.popupDialogueEnabled.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class uiMainLoop : MonoBehaviour
{
	//**** POPUP MESSAGES ****
	
    //downgrade facility popup
    void DrawFacilityDowngradeConfirmation(string facility, string facilitydisplayname, int downgradetolevel)
    {
        // Layout is computed only on the pass where ui.initialisePopUp is true, and the flag is
        // then cleared, so later passes reuse the stored rectangles and keep the user's scroll
        // position. Whoever opens a popup must set the flag back to true, or the geometry left by
        // the previous popup is reused.
        if (ui.initialisePopUp == true)
        {
            ui.initialisePopUp = false;
            ui.popupIteration = 0;
            ui.popupRect.width = 250;
            ui.popupRect.height = 150;

            // Centres the box on the design resolution: for this 250 by 150 popup, x = W/2 − 125
            // and y = H/2 − 75, where W and H are ui_design_width and ui_design_height.
            ui.popupRect.x = 0.5f * ui_design_width - 0.5f * ui.popupRect.width;
            ui.popupRect.y = 0.5f * ui_design_height - 0.5f * ui.popupRect.height;

            ui.popupHeaderHeight = 7;
            ui.popupFooterHeight = 40;

            // The viewport is the box minus a 7-unit header strip on top and a 40-unit footer at
            // the bottom. With a height of 150 it starts 7 below the box top and is 150 − 7 − 40 =
            // 103 tall.
            ui.popupViewPortRect = ui.popupRect;
            ui.popupViewPortRect.y = ui.popupViewPortRect.y + ui.popupHeaderHeight;
            ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;

            ui.popupTotContentRect = ui.popupViewPortRect;
            // Content is 20 narrower than the viewport (230 for a 250-wide box), so its width
            // never exceeds the viewport's and there is no horizontal scrolling.
            ui.popupTotContentRect.width = ui.popupViewPortRect.width - 20;

            // Resetting the offset here makes each newly opened popup start scrolled to the top.
            ui.popupScrollViewVector = Vector2.zero;
        }

        // Rect is a struct, so this copy can be sliced freely below without altering the stored
        // ui.popupRect.
        Rect drawRect = new Rect(ui.popupRect);
        Rect testRect = new Rect();
        Rect linerect = new Rect();
        Rect htab = new Rect();
        string otherteamname = string.Empty;

        // Items are drawn in this order: black body, header, red line, scroll view, footer,
        // buttons. Later draws sit on top, so the footer covers the bottom 40 units of the black
        // box.
        GUI.DrawTexture(drawRect, blackTex);

        testRect = drawRect;
        testRect.height = ui.popupHeaderHeight;
        GUI.DrawTexture(testRect, genTex10);

        //shadow for header
        linerect = testRect;
        linerect.y = linerect.y + linerect.height;
        linerect.height = 1f;
        // Moves the 1-unit red line back up inside the header, so it covers the header's last row
        // (top + 7 − 1) rather than lying just below it.
        linerect.y = linerect.y - linerect.height;
        GUI.DrawTexture(linerect, redTex);

        //scroll viewer********************************

        ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);

        //message
        testRect = ui.popupViewPortRect;
        // The message takes 90% of the viewport in each direction and is centred horizontally. For
        // a 250 by 103 viewport it is 225 by 92.7, shifted right by 0.5 × (250 − 225) = 12.5, with
        // its top left at the viewport's top.
        testRect.width = 0.9f * ui.popupViewPortRect.width;
        testRect.height = 0.9f * ui.popupViewPortRect.height;
        testRect.x = testRect.x + 0.5f * (ui.popupViewPortRect.width - testRect.width);

        // The prompt is built from separately localised fragments. The display name and the target
        // level number are inserted untranslated between them.
        GUI.Label(testRect, getLocalisedString("Are you sure you want to downgrade your") + " " + facilitydisplayname + " " + getLocalisedString("facility to level") + " " + downgradetolevel.ToString() + "?","customStyle15");

        // testRect.y still equals the viewport's y at this point, so this always gives a content
        // height of 5. That is below the viewport height, so nothing scrolls. Because it is
        // assigned after BeginScrollView, it applies from the next pass.
        ui.popupTotContentRect.height = testRect.y - ui.popupViewPortRect.y + 5f;

        GUI.EndScrollView();

        //cancel and buy buttons
        testRect = drawRect;
        testRect.height = ui.popupFooterHeight;
        // The footer is the bottom 40 units of the box; for a height of 150 it begins 110 below
        // the box top.
        testRect.y = drawRect.y + drawRect.height - testRect.height;
        GUI.DrawTexture(testRect, genTex10);

        //line
        linerect = testRect;
        // Only the height is trimmed, so the red separator runs along the footer's top edge.
        linerect.height = 1f;
        GUI.DrawTexture(linerect, redTex);

        htab = testRect;
        htab.height = 25f;
        htab.width = 80f;
        // The left button is 80 by 25, placed 10 in from the footer's left and 5 down from its
        // top. That leaves 40 − 5 − 25 = 10 below it inside the footer.
        htab.x = testRect.x + 10f;
        htab.y = testRect.y + 5f;

        if (GUI.Button(htab, getLocalisedString("Back"), "customStyle1"))
        {
            // Back only hides the dialogue; no request, save flag or message is produced.
            ui.popupDialogueEnabled = false;
        }


        // A white 1-unit underline is drawn directly beneath the button, at its y + 25.
        linerect = htab;
        linerect.y = htab.y + htab.height;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, whiteTex);

        //actually buy button
        htab.height = 25f;
        htab.width = 80f;
        // Only x changes for the right-hand button. For a 250-wide footer, x = left + 250 − 80 −
        // 10 = left + 160, mirroring the left button's 10-unit margin.
        htab.x = testRect.x + testRect.width - htab.width - 10f;

        if (GUI.Button(htab, getLocalisedString("OK"), "customStyle1"))
        {
            // The downgrade is requested for the user's team first. The steps after it, flagging
            // unsaved changes, closing and posting a preset message, do not depend on anything
            // this call returns.
            requestFacilityUpOrDowngrade(ui.userTeamID, facility, false, true);

            ui.livegameunsavedchanges = 1; //so that we save game states

            ui.initialiseState = true;
            ui.popupDialogueEnabled = false;

            //preset messages that comment on the up/downgrading
            int presetmsgtype = 11; //team message, stadium related
            // Names are matched exactly, in either capitalised or all-lower-case form. Each of the
            // nine known facilities picks a type from 11 to 19; any other spelling, such as "GYM",
            // keeps the default 11.
            if (facility == "Stadium" || facility == "stadium") {presetmsgtype = 11;}
            if (facility == "Members" || facility == "members") {presetmsgtype = 12;}
            if (facility == "Training" || facility == "training") {presetmsgtype = 13;}
            if (facility == "Gym" || facility == "gym") {presetmsgtype = 14;}
            if (facility == "Scouting" || facility == "scouting") {presetmsgtype = 15;}
            if (facility == "Academy" || facility == "academy") {presetmsgtype = 16;}
            if (facility == "Medical" || facility == "medical") {presetmsgtype = 17;}
            if (facility == "Marketing" || facility == "marketing") {presetmsgtype = 18;}
            if (facility == "Nutrition" || facility == "nutrition") {presetmsgtype = 19;}

            // ORDER BY RANDOM() LIMIT 1 picks one random preset of the chosen type, so downgrading
            // the same facility twice can produce different messages.
            string queryString2 = "SELECT presetinboxmsgid, subject, body FROM presetinboxmessages WHERE presetmsgtype = " + presetmsgtype.ToString() + " ORDER BY RANDOM() LIMIT 1;";
            
            ArrayList arrList2 = new ArrayList();
            arrList2.Clear();
            arrList2 = ui.db.BasicQueryReturnArrayList(queryString2);

            ArrayList item2 = new ArrayList();
            item2.Clear();
            // Row 0 is the single random row. Its columns come back in SELECT order: index 0 is
            // the id, 1 the subject and 2 the body.
            item2 = (ArrayList)arrList2[0];

            int rowpresetinboxmsgid = System.Convert.ToInt32(item2[0].ToString());
            string rowsubject = item2[1].ToString();
            string rowbody = item2[2].ToString();
            insertInboxMessage(rowsubject, rowbody);
        }

        linerect = htab;
        linerect.y = htab.y + htab.height;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, whiteTex);
    }



    //combine tests and project test attributes purchase popup
    void DrawDraftResultPurchasePopup(float cost, float availfunds, int playerid, int listingteamid, int viewingteamid, string testToBeUnlocked)
    {
        if (ui.initialisePopUp == true)
        {
            ui.initialisePopUp = false;
            ui.popupIteration = 0;
            // Uses the same layout scheme as the downgrade popup at 275 by 175, which gives a
            // viewport 175 − 7 − 40 = 128 high and content 255 wide.
            ui.popupRect.width = 275;
            ui.popupRect.height = 175;

            ui.popupRect.x = 0.5f * ui_design_width - 0.5f * ui.popupRect.width;
            ui.popupRect.y = 0.5f * ui_design_height - 0.5f * ui.popupRect.height;

            ui.popupHeaderHeight = 7;
            ui.popupFooterHeight = 40;

            ui.popupViewPortRect = ui.popupRect;
            ui.popupViewPortRect.y = ui.popupViewPortRect.y + ui.popupHeaderHeight;
            ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;

            ui.popupTotContentRect = ui.popupViewPortRect;
            ui.popupTotContentRect.width = ui.popupViewPortRect.width - 20;

            ui.popupScrollViewVector = Vector2.zero;
        }

        Rect drawRect = new Rect(ui.popupRect);
        Rect testRect = new Rect();
        Rect linerect = new Rect();
        Rect htab = new Rect();
        string otherteamname = string.Empty;

        GUI.DrawTexture(drawRect, blackTex);

        testRect = drawRect;
        testRect.height = ui.popupHeaderHeight;
        GUI.DrawTexture(testRect, genTex10);

        //shadow for header
        linerect = testRect;
        linerect.y = linerect.y + linerect.height;
        linerect.height = 1f;
        linerect.y = linerect.y - linerect.height;
        GUI.DrawTexture(linerect, redTex);

        //scroll viewer********************************

        ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);

        //message
        testRect = ui.popupViewPortRect;
        testRect.width = 0.9f * ui.popupViewPortRect.width;
        testRect.height = 0.9f * ui.popupViewPortRect.height;
        testRect.x = testRect.x + 0.5f * (ui.popupViewPortRect.width - testRect.width);

        // Live games add a note that results come at the start of the next competition round. The
        // live branch further down also writes 2 rather than 1 to the unlock columns.
        if (ui.isLiveGame == false)
        {
            GUI.Label(testRect, getLocalisedString("Unlocking will cost") + " " + floatToCurrencyString(cost,0), "customStyle15");
        }
        else
        {   
            GUI.Label(testRect, getLocalisedString("Unlocking will cost") + " " + floatToCurrencyString(cost,0) + " " + getLocalisedString("and results will be available at the beginning of the next competition round"), "customStyle15");
        }
        testRect.y = testRect.y + testRect.height;

        // A fixed content height of 1 is below any viewport height here, so the message area never
        // scrolls.
        ui.popupTotContentRect.height = 1f;

        GUI.EndScrollView();

        //cancel and buy buttons
        testRect = drawRect;
        testRect.height = ui.popupFooterHeight;
        testRect.y = drawRect.y + drawRect.height - testRect.height;
        GUI.DrawTexture(testRect, genTex10);

        //line
        linerect = testRect;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, redTex);

        //cancel button
        htab = testRect;
        htab.height = 25f;
        htab.width = 80f;
        htab.x = testRect.x + 10f;
        htab.y = testRect.y + 5f;

        // Cancel closes without charging anything or changing the draft viewing row.
        if (GUI.Button(htab, getLocalisedString("Cancel"), "customStyle1"))
        {
            ui.popupDialogueEnabled = false;
        }


        linerect = htab;
        linerect.y = htab.y + htab.height;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, whiteTex);

        //actually buy button
        htab.height = 25f;
        htab.width = 80f;
        htab.x = testRect.x + testRect.width - htab.width - 10f;

        if (GUI.Button(htab, getLocalisedString("OK"), "customStyle1"))
        {
            ui.livegameunsavedchanges = 1;

            ui.popupDialogueEnabled = false;

            System.Collections.ArrayList arrList = new System.Collections.ArrayList();

            bool possibleTampering = false;
            string queryString;

            // In live games the stored row is checked before anything is written. The hash
            // computed now from playerid, listingteamid and viewingteamid must equal the stored hi
            // or hf column, or possibleTampering is set. If no row matches the three ids, the flag
            // stays false.
            if (ui.isLiveGame == true)
            {
                string calcviewinghash = calcDraftViewingHash(playerid, listingteamid, viewingteamid);

                queryString = "SELECT hi, hf FROM draftplayerviewings WHERE playerid = " + playerid.ToString() + " AND listingteamid = " + listingteamid.ToString() + " AND viewingteamid = " + viewingteamid.ToString() + ";";
                arrList.Clear();
                arrList = ui.db.BasicQueryReturnArrayList(queryString);
                if (arrList.Count > 0)
                {
                    System.Collections.ArrayList item = new System.Collections.ArrayList();

                    item = (System.Collections.ArrayList)arrList[0];

                    string hi = item[0].ToString();
                    string hf = item[1].ToString();

                    // Matching either column is enough, so a row passes whether its hash equals hi
                    // or the hf value refreshed by an earlier purchase below.
                    if (calcviewinghash != hi && calcviewinghash != hf)
                    {
                        possibleTampering = true;
                        Debug.Log("draftviewing tampered");
                    }
                }
            }

            // The cost is booked as -cost against the viewing team, for its league's current
            // season and round, looked up at click time. This happens whether or not
            // possibleTampering was set; the flag only controls the hash refresh further down.
            int viewingteamleagueid = getTeamLeagueID(viewingteamid);
            int viewingteamleaguecurrentyear = getCurrentSeasonOfLeague(viewingteamleagueid);
            int viewingteamleaguecurrentround = getCurrentRoundOfLeague(viewingteamleagueid);

            //add a financial transaction for the viewing team
            insertFinancialTransaction(viewingteamid, viewingteamleaguecurrentyear, viewingteamleaguecurrentround,
                "Youth scouting test or assessment purchase", "Combine Test Purchase", 
                -cost);

            //set the unlock var (in older databases leaving combine test vars as 0, will remain 0 and therefore they will never be shown or available to unlock)
            if (ui.isLiveGame == false)
            {
                // "unlockall" sets all fifteen test columns and the three strength columns in one
                // UPDATE. Any other value names a single column.
                if (testToBeUnlocked == "unlockall")
                {
                    queryString = "UPDATE draftplayerviewings SET " + 
								  "test01Unlocked = 1, " + 
								  "test02Unlocked = 1, " + 
								  "test03Unlocked = 1, " + 
								  "test04Unlocked = 1, " + 
								  "test05Unlocked = 1, " + 
								  "test06Unlocked = 1, " + 
								  "test07Unlocked = 1, " + 
								  "test08Unlocked = 1, " + 
								  "test09Unlocked = 1, " + 
								  "test10Unlocked = 1, " + 
								  "test11Unlocked = 1, " + 
								  "test12Unlocked = 1, " + 
								  "test13Unlocked = 1, " + 
								  "test14Unlocked = 1, " + 
								  "test15Unlocked = 1, " + 
								  "strengthUnlocked01 = 1, " + 
								  "strengthUnlocked02 = 1, " + 
								  "strengthUnlocked03 = 1" + 
								  " WHERE playerid = " + playerid + " AND listingteamid = " + listingteamid + " AND viewingteamid = " + viewingteamid + ";";
                }
                else
                {
					// Strength names are already full column names and are used as they are, while
					// test names get "Unlocked" appended. For example, "test05" becomes
					// test05Unlocked, and "strengthUnlocked02" stays strengthUnlocked02.
					if (testToBeUnlocked == "strengthUnlocked01" || testToBeUnlocked == "strengthUnlocked02" || testToBeUnlocked == "strengthUnlocked03")
					{
                    	queryString = "UPDATE draftplayerviewings SET " + testToBeUnlocked + " = 1" + " WHERE playerid = " + playerid + " AND listingteamid = " + listingteamid + " AND viewingteamid = " + viewingteamid + ";";
					}
					else
					{
                    	queryString = "UPDATE draftplayerviewings SET " + testToBeUnlocked + "Unlocked = 1" + " WHERE playerid = " + playerid + " AND listingteamid = " + listingteamid + " AND viewingteamid = " + viewingteamid + ";";
					}
                }
            }
            else
            {
                // The live-game branch builds the same statements as the offline one but writes 2
                // instead of 1.
                if (testToBeUnlocked == "unlockall")
                {
                    queryString = "UPDATE draftplayerviewings SET " +
								  "test01Unlocked = 2, " +
								  "test02Unlocked = 2, " +
								  "test03Unlocked = 2, " +
								  "test04Unlocked = 2, " +
								  "test05Unlocked = 2, " + 
								  "test06Unlocked = 2, " + 
								  "test07Unlocked = 2, " + 
								  "test08Unlocked = 2, " + 
								  "test09Unlocked = 2, " + 
								  "test10Unlocked = 2, " + 
								  "test11Unlocked = 2, " + 
								  "test12Unlocked = 2, " + 
								  "test13Unlocked = 2, " + 
								  "test14Unlocked = 2, " + 
								  "test15Unlocked = 2, " + 
                                  "strengthUnlocked01 = 2, " +
                                  "strengthUnlocked02 = 2, " + 
								  "strengthUnlocked03 = 2" + 
								  " WHERE playerid = " + playerid + " AND listingteamid = " + listingteamid + " AND viewingteamid = " + viewingteamid + ";";
                }
                else
                {
					if (testToBeUnlocked == "strengthUnlocked01" || testToBeUnlocked == "strengthUnlocked02" || testToBeUnlocked == "strengthUnlocked03")
					{
                    	queryString = "UPDATE draftplayerviewings SET " + testToBeUnlocked + " = 2" + " WHERE playerid = " + playerid + " AND listingteamid = " + listingteamid + " AND viewingteamid = " + viewingteamid + ";";
					}
					else
					{
                    	queryString = "UPDATE draftplayerviewings SET " + testToBeUnlocked + "Unlocked = 2" + " WHERE playerid = " + playerid + " AND listingteamid = " + listingteamid + " AND viewingteamid = " + viewingteamid + ";";
					}
                }
            }

            arrList = new System.Collections.ArrayList();
            // The UPDATE chosen above runs here, after the charge has been recorded.
            arrList = ui.db.BasicQueryReturnArrayList(queryString);

            //update hash
            if (ui.isLiveGame == true && possibleTampering == false)
            {
                // The hash is recomputed after the UPDATE so it reflects the new unlock values. It
                // is written to hf only, leaving hi as it was. When possibleTampering is set, both
                // stored hashes are left unchanged.
                string calcviewinghash = calcDraftViewingHash(playerid, listingteamid, viewingteamid);
                queryString = "UPDATE draftplayerviewings SET hf = '" + calcviewinghash + "' WHERE playerid = " + playerid.ToString() + " AND listingteamid = " + listingteamid.ToString() + " AND viewingteamid = " + viewingteamid.ToString() + ";";
                arrList = ui.db.BasicQueryReturnArrayList(queryString);
            }

            // Set only on the OK path, after every database write for this click has run.
            ui.draftViewForceDBUpdate = true;
        }
        linerect = htab;
        linerect.y = htab.y + htab.height;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, whiteTex);
    }


    //general purpose message box
    
    void DrawGeneralMessagePopupOld(string theMessage)
	{
		if (ui.initialisePopUp == true)
        {
            ui.initialisePopUp = false;
            ui.popupIteration = 0;
            // The box is 290 by 150, giving a viewport 150 − 7 − 40 = 103 high and content 270
            // wide.
            ui.popupRect.width = 290f;
            ui.popupRect.height = 150;

            ui.popupRect.x = 0.5f * ui_design_width - 0.5f * ui.popupRect.width;
            ui.popupRect.y = 0.5f * ui_design_height - 0.5f * ui.popupRect.height;

            ui.popupHeaderHeight = 7;
            ui.popupFooterHeight = 40;

            ui.popupViewPortRect = ui.popupRect;
            ui.popupViewPortRect.y = ui.popupViewPortRect.y + ui.popupHeaderHeight;
            ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;

            ui.popupTotContentRect = ui.popupViewPortRect;
            ui.popupTotContentRect.width = ui.popupViewPortRect.width - 20;

            ui.popupScrollViewVector = Vector2.zero;
        }

        Rect drawRect = new Rect(ui.popupRect);
        Rect testRect = new Rect();
        Rect linerect = new Rect();
        Rect htab = new Rect();
        string otherteamname = string.Empty;

        GUI.DrawTexture(drawRect, blackTex);

        testRect = drawRect;
        testRect.height = ui.popupHeaderHeight;
        GUI.DrawTexture(testRect, genTex10);

        //shadow for header
        linerect = testRect;
        linerect.y = linerect.y + linerect.height;
        linerect.height = 1f;
        linerect.y = linerect.y - linerect.height;
        GUI.DrawTexture(linerect, redTex);

        //scroll viewer********************************

        ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);

        //message
        testRect = ui.popupViewPortRect;
        testRect.width = 0.9f * ui.popupViewPortRect.width;
        testRect.height = 0.9f * ui.popupViewPortRect.height;
        testRect.x = testRect.x + 0.5f * (ui.popupViewPortRect.width - testRect.width);

        // The caller's text is shown as given; it is not passed through getLocalisedString here.
        GUI.Label(testRect, theMessage,"customStyle15");

        // As in the downgrade popup, this evaluates to 5, so the message area does not scroll.
        ui.popupTotContentRect.height = testRect.y - ui.popupViewPortRect.y + 5f;

        GUI.EndScrollView();

        //cancel and ok buttons
        testRect = drawRect;
        testRect.height = ui.popupFooterHeight;
        testRect.y = drawRect.y + drawRect.height - testRect.height;
        GUI.DrawTexture(testRect, genTex10);

        //line
        linerect = testRect;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, redTex);

        //OK Button
        htab = testRect;
        htab.height = 25f;
        htab.width = 80f;
        htab.x = testRect.x + 10f;
        htab.y = testRect.y + 5f;

        // Only the right-hand slot is used. x is recomputed to left + 290 − 80 − 10 = left + 200,
        // while y stays 5 below the footer top.
        htab.height = 25f;
        htab.width = 80f;
        htab.x = testRect.x + testRect.width - htab.width - 10f;

        if (GUI.Button(htab, getLocalisedString("OK"), "customStyle1"))
        {
            // OK only hides the dialogue.
            ui.popupDialogueEnabled = false;
        }

        linerect = htab;
        linerect.y = htab.y + htab.height;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, whiteTex);
	}


    //confirmation for whether to sim remaining fixtures this round
    void DrawSimFixturesConfirmationPopupOld()
    {
        if (ui.initialisePopUp == true)
        {
            ui.initialisePopUp = false;
            ui.popupIteration = 0;
            // The box is 275 by 125, leaving a viewport only 125 − 7 − 40 = 78 high for the
            // message.
            ui.popupRect.width = 275;
            ui.popupRect.height = 125;

            ui.popupRect.x = 0.5f * ui_design_width - 0.5f * ui.popupRect.width;
            ui.popupRect.y = 0.5f * ui_design_height - 0.5f * ui.popupRect.height;

            ui.popupHeaderHeight = 7;
            ui.popupFooterHeight = 40;

            ui.popupViewPortRect = ui.popupRect;
            ui.popupViewPortRect.y = ui.popupViewPortRect.y + ui.popupHeaderHeight;
            ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;

            ui.popupTotContentRect = ui.popupViewPortRect;
            ui.popupTotContentRect.width = ui.popupViewPortRect.width - 20;

            ui.popupScrollViewVector = Vector2.zero;
        }

        Rect drawRect = new Rect(ui.popupRect);
        Rect testRect = new Rect();
        Rect linerect = new Rect();
        Rect htab = new Rect();
        string otherteamname = string.Empty;

        GUI.DrawTexture(drawRect, blackTex);

        testRect = drawRect;
        testRect.height = ui.popupHeaderHeight;
        GUI.DrawTexture(testRect, genTex10);

        //shadow for header
        linerect = testRect;
        linerect.y = linerect.y + linerect.height;
        linerect.height = 1f;
        linerect.y = linerect.y - linerect.height;
        GUI.DrawTexture(linerect, redTex);

        //scroll viewer********************************

        ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);

        //message
        testRect = ui.popupViewPortRect;
        testRect.width = 0.9f * ui.popupViewPortRect.width;
        testRect.height = 0.9f * ui.popupViewPortRect.height;
        testRect.x = testRect.x + 0.5f * (ui.popupViewPortRect.width - testRect.width);

        GUI.Label(testRect, getLocalisedString("All fixtures prior to this one will also be simulated") + " ","customStyle15");
        testRect.y = testRect.y + testRect.height;

        // A fixed content height of 1 keeps the message from scrolling.
        ui.popupTotContentRect.height = 1f;

        GUI.EndScrollView();

        //cancel and OK buttons
        testRect = drawRect;
        testRect.height = ui.popupFooterHeight;
        testRect.y = drawRect.y + drawRect.height - testRect.height;
        GUI.DrawTexture(testRect, genTex10);

        //line
        linerect = testRect;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, redTex);

        //cancel button
        htab = testRect;
        htab.height = 25f;
        htab.width = 80f;
        htab.x = testRect.x + 10f;
        htab.y = testRect.y + 5f;

        if (GUI.Button(htab, getLocalisedString("Cancel"), "customStyle1"))
        {
            // Cancel closes the popup and leaves the friendly team paths untouched.
            ui.popupDialogueEnabled = false;
        }


        linerect = htab;
        linerect.y = htab.y + htab.height;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, whiteTex);

        //actually OK button
        htab.height = 25f;
        htab.width = 80f;
        htab.x = testRect.x + testRect.width - htab.width - 10f;

        if (GUI.Button(htab, getLocalisedString("OK"), "customStyle1"))
        {
            // OK does not close the dialogue; it switches to popup 16. Raising initialisePopUp
            // makes that popup lay itself out afresh on the next pass. popupInputString is emptied
            // and uiCountUpTimer restarts from 0 before it appears.
            ui.popupInputString = String.Empty;
            ui.popupDialogueEnabled = true;
            ui.initialisePopUp = true;
            ui.uiCountUpTimer = 0;
            ui.popupID = 16;

            // Both friendly team database paths are emptied on confirm; Cancel never clears them.
            ui.friendly_hometeamDBpathAndName = string.Empty;
            ui.friendly_awayteamDBpathAndName = string.Empty;
        }
        linerect = htab;
        linerect.y = htab.y + htab.height;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, whiteTex);
    }


    //confirmation for 'there are no more match for you this round'
    void DrawNoMoreUserFixturesPopupOld()
    {
        if (ui.initialisePopUp == true)
        {
            ui.initialisePopUp = false;
            ui.popupIteration = 0;
            // The box is 275 by 140, leaving a viewport 140 − 7 − 40 = 93 high.
            ui.popupRect.width = 275;
            ui.popupRect.height = 140;

            ui.popupRect.x = 0.5f * ui_design_width - 0.5f * ui.popupRect.width;
            ui.popupRect.y = 0.5f * ui_design_height - 0.5f * ui.popupRect.height;

            ui.popupHeaderHeight = 7;
            ui.popupFooterHeight = 40;

            ui.popupViewPortRect = ui.popupRect;
            ui.popupViewPortRect.y = ui.popupViewPortRect.y + ui.popupHeaderHeight;
            ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;

            ui.popupTotContentRect = ui.popupViewPortRect;
            ui.popupTotContentRect.width = ui.popupViewPortRect.width - 20;

            ui.popupScrollViewVector = Vector2.zero;
        }

        Rect drawRect = new Rect(ui.popupRect);
        Rect testRect = new Rect();
        Rect linerect = new Rect();
        Rect htab = new Rect();
        string otherteamname = string.Empty;

        GUI.DrawTexture(drawRect, blackTex);

        testRect = drawRect;
        testRect.height = ui.popupHeaderHeight;
        GUI.DrawTexture(testRect, genTex10);

        //shadow for header
        linerect = testRect;
        linerect.y = linerect.y + linerect.height;
        linerect.height = 1f;
        linerect.y = linerect.y - linerect.height;
        GUI.DrawTexture(linerect, redTex);

        //scroll viewer********************************

        ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);

        //message
        testRect = ui.popupViewPortRect;
        testRect.width = 0.9f * ui.popupViewPortRect.width;
        testRect.height = 0.9f * ui.popupViewPortRect.height;
        testRect.x = testRect.x + 0.5f * (ui.popupViewPortRect.width - testRect.width);

        // Two localised sentences are joined with a full stop and a blank line, and a full stop is
        // appended after the second.
        GUI.Label(testRect, getLocalisedString("You have no more matches this round") + ".\n\n" + getLocalisedString("Use the home page to advance through other fixtures") + ".","customStyle15");
        testRect.y = testRect.y + testRect.height;

        ui.popupTotContentRect.height = 1f;

        GUI.EndScrollView();

        //cancel and OK buttons
        testRect = drawRect;
        testRect.height = ui.popupFooterHeight;
        testRect.y = drawRect.y + drawRect.height - testRect.height;
        GUI.DrawTexture(testRect, genTex10);

        //line
        linerect = testRect;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, redTex);

        //actually OK button
        htab = testRect;
        htab.height = 25f;
        htab.width = 80f;
        htab.x = testRect.x + 10f;
        htab.y = testRect.y + 5f;

        // As in the general message box, the single OK button takes the right-hand slot, at left +
        // 275 − 80 − 10 = left + 185.
        htab.height = 25f;
        htab.width = 80f;
        htab.x = testRect.x + testRect.width - htab.width - 10f;

        if (GUI.Button(htab, getLocalisedString("OK"), "customStyle1"))
        {
            // Acknowledging only hides the popup; nothing else changes.
            ui.popupDialogueEnabled = false;
        }

        linerect = htab;
        linerect.y = htab.y + htab.height;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, whiteTex);
    }

    

    //training game purchase popup
    void DrawTrainingGamePurchasePopup()
    {
        if (ui.initialisePopUp == true)
        {
            ui.initialisePopUp = false;
            ui.popupIteration = 0;
            ui.popupRect.width = 250;
            ui.popupRect.height = 150;

            ui.popupRect.x = 0.5f * ui_design_width - 0.5f * ui.popupRect.width;
            ui.popupRect.y = 0.5f * ui_design_height - 0.5f * ui.popupRect.height;

            ui.popupHeaderHeight = 7;
            ui.popupFooterHeight = 40;

            ui.popupViewPortRect = ui.popupRect;
            ui.popupViewPortRect.y = ui.popupViewPortRect.y + ui.popupHeaderHeight;
            ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;

            ui.popupTotContentRect = ui.popupViewPortRect;
            ui.popupTotContentRect.width = ui.popupViewPortRect.width - 20;

            ui.popupScrollViewVector = Vector2.zero;
        }

        Rect drawRect = new Rect(ui.popupRect);
        Rect testRect = new Rect();
        Rect linerect = new Rect();
        Rect htab = new Rect();
        string otherteamname = string.Empty;

        GUI.DrawTexture(drawRect, blackTex);

        testRect = drawRect;
        testRect.height = ui.popupHeaderHeight;
        GUI.DrawTexture(testRect, genTex10);

        //shadow for header
        linerect = testRect;
        linerect.y = linerect.y + linerect.height;
        linerect.height = 1f;
        linerect.y = linerect.y - linerect.height;
        GUI.DrawTexture(linerect, redTex);

        //scroll viewer********************************

        ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);

        //message
        testRect = ui.popupViewPortRect;
        testRect.width = 0.9f * ui.popupViewPortRect.width;
        testRect.height = 0.9f * ui.popupViewPortRect.height;
        testRect.x = testRect.x + 0.5f * (ui.popupViewPortRect.width - testRect.width);

        // The price shown is the literal 5000, formatted with no decimals, and the same literal is
        // charged on OK. Changing one without the other would show a price different from the
        // amount booked.
        GUI.Label(testRect, getLocalisedString("Playing this training game will cost") + " " + floatToCurrencyString(5000f,0),"customStyle15");

        ui.popupTotContentRect.height = testRect.y - ui.popupViewPortRect.y + 5f;

        GUI.EndScrollView();

        //cancel and buy buttons
        testRect = drawRect;
        testRect.height = ui.popupFooterHeight;
        testRect.y = drawRect.y + drawRect.height - testRect.height;
        GUI.DrawTexture(testRect, genTex10);

        //line
        linerect = testRect;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, redTex);

        //cancel button
        htab = testRect;
        htab.height = 25f;
        htab.width = 80f;
        htab.x = testRect.x + 10f;
        htab.y = testRect.y + 5f;

        if (GUI.Button(htab, getLocalisedString("Cancel"), "customStyle1"))
        {
            ui.popupDialogueEnabled = false;
        }


        linerect = htab;
        linerect.y = htab.y + htab.height;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, whiteTex);

        //actually buy button
        htab.height = 25f;
        htab.width = 80f;
        htab.x = testRect.x + testRect.width - htab.width - 10f;

        if (GUI.Button(htab, getLocalisedString("OK"), "customStyle1"))
        {
            // The fee is booked against the user's team, for its league's current season and
            // round, looked up at click time.
            int userteamleagueid = getTeamLeagueID(ui.userTeamID);
            int userteamleaguecurrentyear = getCurrentSeasonOfLeague(userteamleagueid);
            int userteamleaguecurrentround = getCurrentRoundOfLeague(userteamleagueid);
            // The -5000 transaction is recorded before proceedWithTrainingGame is raised, so the
            // charge exists as soon as the user confirms.
            insertFinancialTransaction(ui.userTeamID, userteamleaguecurrentyear, userteamleaguecurrentround, 
                                        "Training game", "Training Game", 
                                        -5000f);

            // This flag lets the training game go ahead; Cancel never sets it and only closes the
            // popup.
            ui.proceedWithTrainingGame = true;
            ui.popupDialogueEnabled = false;
        }

        linerect = htab;
        linerect.y = htab.y + htab.height;
        linerect.height = 1f;
        GUI.DrawTexture(linerect, whiteTex);
    }
}

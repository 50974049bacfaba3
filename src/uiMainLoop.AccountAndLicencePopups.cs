/*
 * Draws six modal popups with Unity's immediate-mode GUI, and each method is meant to run on every
 * GUI pass, rebuilding its layout from fields in ui. While ui.initialisePopUp is set, a method
 * sizes and centres popupRect. It then derives a viewport that leaves out a 7-unit header and a
 * 40-unit footer, and a content rect 20 units narrower, and clears the flag so later passes reuse
 * these rects. Every pass then draws the black background, the header band, the scrolled body and
 * the footer with its buttons. A click ends a popup in one of two ways: by clearing
 * ui.popupDialogueEnabled, or by picking another ui.popupID with initialisePopUp set again. Screen
 * changes go through currState, requestedState and initialiseState.
 */
using Ionic.Zip;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour
{
    /// <summary>
    /// Asks the user to confirm deleting ui.userDeleteDirectoryFullPath, showing only the short
    /// path in the prompt. Both buttons reopen the popup saved in ui.popupIDtoReturnTo and clear
    /// both paths, so a pending delete never carries over to a later visit.
    /// </summary>
    private void DrawDeleteRosterOrGamePopUp()
    {
        // Runs once per opening. Clearing the flag here means the layout below is computed on the
        // first pass only. For the 250 by 150 box, the viewport starts 7 below the top and is 150
        // − 7 − 40 = 103 tall, and the content rect is 230 wide.
        if (this.ui.initialisePopUp)
        {
            this.ui.initialisePopUp = false;
            this.ui.popupIteration = 0;
            this.ui.popupRect.width = 250f;
            this.ui.popupRect.height = 150f;
            // Centres the box on the design canvas: x is half the design width minus 125, half the
            // box width.
            this.ui.popupRect.x = 0.5f * this.ui_design_width - 0.5f * this.ui.popupRect.width;
            this.ui.popupRect.y = 0.5f * this.ui_design_height - 0.5f * this.ui.popupRect.height;
            this.ui.popupHeaderHeight = 7f;
            this.ui.popupFooterHeight = 40f;
            this.ui.popupViewPortRect = this.ui.popupRect;
            this.ui.popupViewPortRect.y = this.ui.popupViewPortRect.y + this.ui.popupHeaderHeight;
            this.ui.popupViewPortRect.height = this.ui.popupViewPortRect.height - this.ui.popupHeaderHeight - this.ui.popupFooterHeight;
            this.ui.popupTotContentRect = this.ui.popupViewPortRect;
            this.ui.popupTotContentRect.width = this.ui.popupViewPortRect.width - 20f;
            this.ui.popupScrollViewVector = Vector2.zero;
        }
        Rect popupRect = new Rect(this.ui.popupRect);
        Rect bandRect = new Rect();
        Rect itemRect = new Rect();
        Rect underlineRect = new Rect();
        GUI.DrawTexture(popupRect, this.blackTex);
        bandRect = popupRect;
        bandRect.height = this.ui.popupHeaderHeight;
        GUI.DrawTexture(bandRect, this.genTex10);
        // Makes a 1-unit line at the bottom of the header band: y moves down by the band height
        // (7) and back up by 1, so the red line covers the band's last row.
        itemRect = bandRect;
        itemRect.y += itemRect.height;
        itemRect.height = 1f;
        itemRect.y -= itemRect.height;
        GUI.DrawTexture(itemRect, this.redTex);
        // BeginScrollView returns the updated scroll offset, which has to be stored back or
        // scrolling resets on each pass. It must be matched by the EndScrollView below.
        this.ui.popupScrollViewVector = GUI.BeginScrollView(this.ui.popupViewPortRect, this.ui.popupScrollViewVector, this.ui.popupTotContentRect);
        bandRect = this.ui.popupViewPortRect;
        bandRect.width = 0.9f * this.ui.popupViewPortRect.width;
        bandRect.height = 0.9f * this.ui.popupViewPortRect.height;
        bandRect.x += 0.5f * (this.ui.popupViewPortRect.width - bandRect.width);
        // Only the short path is shown. The full path is the one that gets deleted.
        string confirmMessage = getLocalisedString("Are you sure you want to delete") + " " + this.ui.userDeleteDirectoryShortPath + "?";
        GUI.Label(bandRect, confirmMessage, "customStyle15");
        // bandRect.y still equals the viewport's y here, so the content height comes to 5. That is
        // far below the viewport's 103, so the body never scrolls.
        this.ui.popupTotContentRect.height = bandRect.y - this.ui.popupViewPortRect.y + 5f;
        GUI.EndScrollView();
        bandRect = popupRect;
        bandRect.height = this.ui.popupFooterHeight;
        // The footer band covers the bottom 40 units of the box.
        bandRect.y = popupRect.y + popupRect.height - bandRect.height;
        GUI.DrawTexture(bandRect, this.genTex10);
        itemRect = bandRect;
        itemRect.height = 1f;
        GUI.DrawTexture(itemRect, this.redTex);
        itemRect = bandRect;
        itemRect.height = 25f;
        itemRect.width = 80f;
        // Cancel sits 10 units in from the footer's left edge and 5 below its top, at 80 by 25.
        itemRect.x = bandRect.x + 10f;
        itemRect.y = bandRect.y + 5f;
        if (GUI.Button(itemRect, getLocalisedString("Cancel"), "customStyle1"))
        {
            // popupDialogueEnabled stays true and initialisePopUp is set again, so the popup being
            // returned to recomputes its own layout on the next pass rather than reusing this
            // one's.
            this.ui.popupDialogueEnabled = true;
            this.ui.initialisePopUp = true;
            this.ui.popupID = this.ui.popupIDtoReturnTo;
            this.ui.uiCountUpTimer = 0f;
            this.ui.userDeleteDirectoryFullPath = string.Empty;
            this.ui.userDeleteDirectoryShortPath = string.Empty;
        }
        underlineRect = itemRect;
        underlineRect.y = itemRect.y + itemRect.height;
        underlineRect.height = 1f;
        GUI.DrawTexture(underlineRect, this.whiteTex);
        itemRect.height = 25f;
        itemRect.width = 80f;
        // OK sits 10 units in from the right edge. It keeps the y and size set for Cancel.
        itemRect.x = (bandRect.x + bandRect.width) - itemRect.width - 10f;
        if (GUI.Button(itemRect, getLocalisedString("OK"), "customStyle1"))
        {
            // Each of the three steps catches its own exceptions, so a failure in one never stops
            // the next step or the return to the previous popup.
            try
            {
                // ui.db is closed and replaced with a new dbAccess before the directory is
                // removed. If the constructor throws, ui.db keeps the closed instance.
                this.ui.db.CloseDB();
            }
            catch
            {
                UnityEngine.Debug.Log("error here");
            }
            try
            {
                this.ui.db = new dbAccess();
            }
            catch
            {
            }
            try
            {
                // Deletes recursively, including every file and subdirectory. An empty or missing
                // path throws, and the exception is only logged.
                Directory.Delete(this.ui.userDeleteDirectoryFullPath, true);
            }
            catch (Exception exception)
            {
                UnityEngine.Debug.Log(exception);
            }
            this.ui.popupDialogueEnabled = true;
            this.ui.initialisePopUp = true;
            this.ui.popupID = this.ui.popupIDtoReturnTo;
            this.ui.uiCountUpTimer = 0f;
            this.ui.userDeleteDirectoryFullPath = string.Empty;
            this.ui.userDeleteDirectoryShortPath = string.Empty;
        }
        underlineRect = itemRect;
        underlineRect.y = itemRect.y + itemRect.height;
        underlineRect.height = 1f;
        GUI.DrawTexture(underlineRect, this.whiteTex);
    }

    /// <summary>
    /// Shown when a mail update fails. Cancel closes the popup and applies any pending screen
    /// change. Retry switches to popup 0x1f and starts the mail update coroutine again for
    /// ui.emailCurrPage.
    /// </summary>
    private void DrawGRMLiveMailUpdateErrorPopup()
    {
        if (this.ui.initialisePopUp)
        {
            this.ui.initialisePopUp = false;
            this.ui.popupIteration = 0;
            this.ui.popupRect.width = 250f;
            this.ui.popupRect.height = 150f;
            this.ui.popupRect.x = 0.5f * this.ui_design_width - 0.5f * this.ui.popupRect.width;
            this.ui.popupRect.y = 0.5f * this.ui_design_height - 0.5f * this.ui.popupRect.height;
            this.ui.popupHeaderHeight = 7f;
            this.ui.popupFooterHeight = 40f;
            this.ui.popupViewPortRect = this.ui.popupRect;
            this.ui.popupViewPortRect.y = this.ui.popupViewPortRect.y + this.ui.popupHeaderHeight;
            this.ui.popupViewPortRect.height = this.ui.popupViewPortRect.height - this.ui.popupHeaderHeight - this.ui.popupFooterHeight;
            this.ui.popupTotContentRect = this.ui.popupViewPortRect;
            this.ui.popupTotContentRect.width = this.ui.popupViewPortRect.width - 20f;
            this.ui.popupScrollViewVector = Vector2.zero;
        }
        Rect popupRect = new Rect(this.ui.popupRect);
        Rect bandRect = new Rect();
        Rect itemRect = new Rect();
        Rect underlineRect = new Rect();
        GUI.DrawTexture(popupRect, this.blackTex);
        bandRect = popupRect;
        bandRect.height = this.ui.popupHeaderHeight;
        GUI.DrawTexture(bandRect, this.genTex10);
        itemRect = bandRect;
        itemRect.y += itemRect.height;
        itemRect.height = 1f;
        itemRect.y -= itemRect.height;
        GUI.DrawTexture(itemRect, this.redTex);
        this.ui.popupScrollViewVector = GUI.BeginScrollView(this.ui.popupViewPortRect, this.ui.popupScrollViewVector, this.ui.popupTotContentRect);
        bandRect = this.ui.popupViewPortRect;
        bandRect.width = 0.9f * this.ui.popupViewPortRect.width;
        bandRect.height = 0.9f * this.ui.popupViewPortRect.height;
        bandRect.x += 0.5f * (this.ui.popupViewPortRect.width - bandRect.width);
        GUI.Label(bandRect, getLocalisedString("An error ocurred while updating your mail. Check your internet connection."), "customStyle15");
        this.ui.popupTotContentRect.height = bandRect.y - this.ui.popupViewPortRect.y + 5f;
        GUI.EndScrollView();
        bandRect = popupRect;
        bandRect.height = this.ui.popupFooterHeight;
        bandRect.y = popupRect.y + popupRect.height - bandRect.height;
        GUI.DrawTexture(bandRect, this.genTex10);
        itemRect = bandRect;
        itemRect.height = 1f;
        GUI.DrawTexture(itemRect, this.redTex);
        itemRect = bandRect;
        itemRect.height = 25f;
        itemRect.width = 80f;
        itemRect.x = bandRect.x + 10f;
        itemRect.y = bandRect.y + 5f;
        if (GUI.Button(itemRect, getLocalisedString("Cancel"), "customStyle1"))
        {
            this.ui.popupDialogueEnabled = false;
            // Acts only when a screen change was requested while the popup was open, or when an
            // in-game popup is queued; otherwise the popup simply closes over the current screen.
            // The inner test passes because popupDialogueEnabled was cleared just above.
            if ((this.ui.currState != this.ui.requestedState) || this.ui.inGameCustPopUpRequested)
            {
                if (!this.ui.popupDialogueEnabled)
                {
                    // currState takes requestedState, and initialiseState makes that screen run
                    // its setup on its next pass.
                    this.ui.currState = this.ui.requestedState;
                    this.ui.initialiseState = true;
                    // A queued in-game popup takes priority: popup 0x25 opens with a fresh layout,
                    // and initialiseState is cleared again, so the new state is entered without
                    // its setup pass.
                    if (this.ui.inGameCustPopUpRequested)
                    {
                        this.ui.inGameCustPopUpRequested = false;
                        this.ui.popupDialogueEnabled = true;
                        this.ui.initialisePopUp = true;
                        this.ui.popupID = 0x25;
                        this.ui.uiCountUpTimer = 0f;
                        this.ui.initialiseState = false;
                    }
                }
            }
        }
        underlineRect = itemRect;
        underlineRect.y = itemRect.y + itemRect.height;
        underlineRect.height = 1f;
        GUI.DrawTexture(underlineRect, this.whiteTex);
        itemRect.height = 25f;
        itemRect.width = 80f;
        itemRect.x = (bandRect.x + bandRect.width) - itemRect.width - 10f;
        if (GUI.Button(itemRect, getLocalisedString("Retry"), "customStyle1"))
        {
            // The progress fraction and text are reset before popup 0x1f is shown and the
            // coroutine starts, so the progress popup begins at zero.
            this.ui.generalPopupProgressFrac = 0f;
            this.ui.generalPopupProgressString = string.Empty;
            this.ui.popupDialogueEnabled = true;
            this.ui.initialisePopUp = true;
            this.ui.popupID = 0x1f;
            this.ui.uiCountUpTimer = 0f;
            // StartCoroutine returns at once, and the work continues over later frames. Each click
            // starts a separate run.
            base.StartCoroutine(this.COROUTINEupdateEmailsFromLiveDB(this.ui.emailCurrPage));
        }
        underlineRect = itemRect;
        underlineRect.y = itemRect.y + itemRect.height;
        underlineRect.height = 1f;
        GUI.DrawTexture(underlineRect, this.whiteTex);
    }

    /// <summary>
    /// Asks for a student id twice. OK appears only when both entries are non-empty and equal. OK
    /// then writes the id and its hash to franchisedetials and sends the UI to the home screen.
    /// </summary>
    private void enterStudentIDPopup()
    {
        if (this.ui.initialisePopUp)
        {
            this.ui.initialisePopUp = false;
            this.ui.popupIteration = 0;
            this.ui.popupRect.width = 250f;
            this.ui.popupRect.height = 150f;
            this.ui.popupRect.x = 0.5f * this.ui_design_width - 0.5f * this.ui.popupRect.width;
            this.ui.popupRect.y = 0.5f * this.ui_design_height - 0.5f * this.ui.popupRect.height;
            this.ui.popupHeaderHeight = 7f;
            this.ui.popupFooterHeight = 40f;
            this.ui.popupViewPortRect = this.ui.popupRect;
            this.ui.popupViewPortRect.y = this.ui.popupViewPortRect.y + this.ui.popupHeaderHeight;
            this.ui.popupViewPortRect.height = this.ui.popupViewPortRect.height - this.ui.popupHeaderHeight - this.ui.popupFooterHeight;
            this.ui.popupTotContentRect = this.ui.popupViewPortRect;
            this.ui.popupTotContentRect.width = this.ui.popupViewPortRect.width - 20f;
            this.ui.popupScrollViewVector = Vector2.zero;
        }
        Rect popupRect = new Rect(this.ui.popupRect);
        Rect position = new Rect();
        Rect rect2 = new Rect();
        Rect rect3 = new Rect();
        string text = string.Empty;
        GUI.DrawTexture(popupRect, this.blackTex);
        position = popupRect;
        position.height = this.ui.popupHeaderHeight;
        GUI.DrawTexture(position, this.genTex10);
        rect2 = position;
        rect2.y += rect2.height;
        rect2.height = 1f;
        rect2.y -= rect2.height;
        GUI.DrawTexture(rect2, this.redTex);
        this.ui.popupScrollViewVector = GUI.BeginScrollView(this.ui.popupViewPortRect, this.ui.popupScrollViewVector, this.ui.popupTotContentRect);
        position = this.ui.popupViewPortRect;
        position.width = 0.9f * this.ui.popupViewPortRect.width;
        position.height = 0.9f * this.ui.popupViewPortRect.height;
        position.x += 0.5f * (this.ui.popupViewPortRect.width - position.width);
        position.height = 20f;
        position.width = 125f;
        position.y = this.ui.popupViewPortRect.y + 25f;
        position.x = this.ui.popupViewPortRect.x + 20f;
        // Each pass reads the typed text back into ui.studentid and filters it straight away, so a
        // disallowed character disappears on the same pass it is typed.
        this.ui.studentid = GUI.TextField(position, this.ui.studentid, "customStyle18");
        // Keeps only ASCII letters, digits and spaces. This also means the id never holds a single
        // quote when it is spliced into the UPDATE text below.
        this.ui.studentid = Regex.Replace(this.ui.studentid, "[^a-zA-Z0-9 ]", string.Empty);
        position.y += position.height + 5f;
        this.ui.reenterstudentid = GUI.TextField(position, this.ui.reenterstudentid, "customStyle18");
        this.ui.reenterstudentid = Regex.Replace(this.ui.reenterstudentid, "[^a-zA-Z0-9 ]", string.Empty);
        // The logo sits 10 units to the right of the 125-wide fields and 5 below the viewport top.
        // Its height keeps the texture's aspect ratio: an 85-wide logo drawn from a 200 by 100
        // texture is 42.5 tall.
        position.x = position.x + position.width + 10f;
        position.y = this.ui.popupViewPortRect.y + 5f;
        position.width = 85f;
        position.height = position.width * Convert.ToSingle(this.gameLogoSmall.height) / Convert.ToSingle(this.gameLogoSmall.width);
        GUI.DrawTexture(position, this.gameLogoSmall);
        position.width = this.ui.popupViewPortRect.width - 20f;
        position.height = 21f;
        position.x = this.ui.popupViewPortRect.x + 10f;
        // The instruction label is pinned to the viewport's bottom: 21 tall, with its bottom edge
        // 5 above the viewport's.
        position.y = (this.ui.popupViewPortRect.y + this.ui.popupViewPortRect.height) - position.height - 5f;
        GUI.Label(position, getLocalisedString("Enter and reenter your student id"), "customStyle56");
        // The label's top is 103 − 21 − 5 = 77 below the viewport top, so the content height comes
        // to 82.
        this.ui.popupTotContentRect.height = position.y - this.ui.popupViewPortRect.y + 5f;
        GUI.EndScrollView();
        position = popupRect;
        position.height = this.ui.popupFooterHeight;
        position.y = popupRect.y + popupRect.height - position.height;
        GUI.DrawTexture(position, this.genTex10);
        rect2 = position;
        rect2.height = 1f;
        GUI.DrawTexture(rect2, this.redTex);
        rect2 = position;
        rect2.height = 25f;
        rect2.width = 80f;
        rect2.x = position.x + 10f;
        rect2.y = position.y + 5f;
        rect3 = rect2;
        rect3.y = rect2.y + rect2.height;
        rect3.height = 1f;
        rect2.height = 25f;
        rect2.width = 80f;
        rect2.x = (position.x + position.width) - rect2.width - 10f;
        // The comparison is exact and case-sensitive. Until both entries match, the OK button and
        // its underline are simply not drawn.
        if ((this.ui.studentid != string.Empty) && (this.ui.studentid == this.ui.reenterstudentid))
        {
            if (GUI.Button(rect2, getLocalisedString("OK"), "customStyle1"))
            {
                // The UPDATE has no WHERE clause, so it sets studentid and studentidhash on every
                // row of franchisedetials. The hash is Md5Sum of the id followed by
                // _STUDENT_VERSION_SALT.
                string query = "UPDATE franchisedetials SET studentid = '" + this.ui.studentid + "', studentidhash = '" + this.Md5Sum(this.ui.studentid + _STUDENT_VERSION_SALT) + "';";
                IList list = new ArrayList();
                list = this.ui.db.BasicQueryReturnArrayList(query);
                // currState and requestedState both become home, so no other screen change stays
                // pending, and initialiseState makes home run its setup.
                this.ui.popupDialogueEnabled = false;
                this.ui.currState = uiState.home;
                this.ui.requestedState = this.ui.currState;
                this.ui.initialiseState = true;
            }
            rect3 = rect2;
            rect3.y = rect2.y + rect2.height;
            rect3.height = 1f;
            GUI.DrawTexture(rect3, this.whiteTex);
        }
    }

    /// <summary>
    /// Tells the user the franchise licence has ended. Its only button, OK, closes the popup and
    /// sends the UI to the main menu with a setup pass.
    /// </summary>
    private void fracnhiseLicenseExpiredPopup()
    {
        if (this.ui.initialisePopUp)
        {
            this.ui.initialisePopUp = false;
            this.ui.popupIteration = 0;
            this.ui.popupRect.width = 250f;
            this.ui.popupRect.height = 150f;
            this.ui.popupRect.x = 0.5f * this.ui_design_width - 0.5f * this.ui.popupRect.width;
            this.ui.popupRect.y = 0.5f * this.ui_design_height - 0.5f * this.ui.popupRect.height;
            this.ui.popupHeaderHeight = 7f;
            this.ui.popupFooterHeight = 40f;
            this.ui.popupViewPortRect = this.ui.popupRect;
            this.ui.popupViewPortRect.y = this.ui.popupViewPortRect.y + this.ui.popupHeaderHeight;
            this.ui.popupViewPortRect.height = this.ui.popupViewPortRect.height - this.ui.popupHeaderHeight - this.ui.popupFooterHeight;
            this.ui.popupTotContentRect = this.ui.popupViewPortRect;
            this.ui.popupTotContentRect.width = this.ui.popupViewPortRect.width - 20f;
            this.ui.popupScrollViewVector = Vector2.zero;
        }
        Rect popupRect = new Rect(this.ui.popupRect);
        Rect position = new Rect();
        Rect rect2 = new Rect();
        Rect rect3 = new Rect();
        string text = string.Empty;
        GUI.DrawTexture(popupRect, this.blackTex);
        position = popupRect;
        position.height = this.ui.popupHeaderHeight;
        GUI.DrawTexture(position, this.genTex10);
        rect2 = position;
        rect2.y += rect2.height;
        rect2.height = 1f;
        rect2.y -= rect2.height;
        GUI.DrawTexture(rect2, this.redTex);
        this.ui.popupScrollViewVector = GUI.BeginScrollView(this.ui.popupViewPortRect, this.ui.popupScrollViewVector, this.ui.popupTotContentRect);
        position = this.ui.popupViewPortRect;
        position.width = 0.9f * this.ui.popupViewPortRect.width;
        position.height = 0.9f * this.ui.popupViewPortRect.height;
        position.x = position.x + (0.5f * (this.ui.popupViewPortRect.width - position.width));
        GUI.Label(position, getLocalisedString("Your franchise license has come to an end. Thanks for playing and contributing to the game. Your franchise will now be made available to another manager to continue the franchise legacy."), "customStyle15");
        this.ui.popupTotContentRect.height = position.y - this.ui.popupViewPortRect.y + 5f;
        GUI.EndScrollView();
        position = popupRect;
        position.height = this.ui.popupFooterHeight;
        position.y = popupRect.y + popupRect.height - position.height;
        GUI.DrawTexture(position, this.genTex10);
        rect2 = position;
        rect2.height = 1f;
        GUI.DrawTexture(rect2, this.redTex);
        rect2 = position;
        rect2.height = 25f;
        rect2.width = 80f;
        rect2.x = position.x + 10f;
        rect2.y = position.y + 5f;
        rect2.height = 25f;
        rect2.width = 80f;
        rect2.x = (position.x + position.width) - rect2.width - 10f;
        if (GUI.Button(rect2, getLocalisedString("OK"), "customStyle1"))
        {
            this.ui.popupDialogueEnabled = false;
            this.ui.currState = uiState.mainMenu;
            // Setting requestedState to the new currState leaves no further screen change pending.
            this.ui.requestedState = this.ui.currState;
            this.ui.initialiseState = true;
        }
        rect3 = rect2;
        rect3.y = rect2.y + rect2.height;
        rect3.height = 1f;
        GUI.DrawTexture(rect3, this.whiteTex);
    }
    /// <summary>
    /// Draws a larger 625 by 325 account panel. It shows the licence countdown, a donation amount
    /// field, a button that opens a web page carrying the coach id and the amount, three link
    /// buttons, and an OK that only closes the popup.
    /// </summary>
    private void DrawUserAccountPopup()
    {

        if(ui.initialisePopUp)
        {
            ui.initialisePopUp = false;
            ui.popupIteration = 0;
            ui.popupRect.width = 625;
            ui.popupRect.height = 325;
            ui.popupRect.x = 0.5f*ui_design_width - 0.5f*ui.popupRect.width;
            ui.popupRect.y = 0.5f*ui_design_height - 0.5f*ui.popupRect.height;
            ui.popupHeaderHeight = 7;
            ui.popupFooterHeight = 40;
            ui.popupViewPortRect = ui.popupRect;
            ui.popupViewPortRect.y += ui.popupHeaderHeight; 
            // With these sizes the viewport is 325 − 47 = 278 tall, and the content rect is 605
            // wide.
            ui.popupViewPortRect.height += -ui.popupHeaderHeight - ui.popupFooterHeight;
            ui.popupTotContentRect = ui.popupViewPortRect;
            ui.popupTotContentRect.width += -20; // for slider width.
            ui.popupScrollViewVector = Vector2.zero;
          }
        
        Rect bkgRect = new Rect(ui.popupRect);
        Rect r = new Rect();
        Rect r2 = new Rect();
        Rect r3 = new Rect();
        string s = string.Empty;
        
        GUI.DrawTexture(bkgRect, blackTex);
        
        r = bkgRect;
        r.height = ui.popupHeaderHeight;
        GUI.DrawTexture(r, genTex10);
        
        r2 = r;
        r2.y += r2.height;
        r2.height = 1;
        r2.y += -r2.height;
        GUI.DrawTexture(r2, redTex);
        
        ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);
            
        r = ui.popupViewPortRect;
        r.width = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
        r.height = 22;
        r.y += 2;
        r.x += 0.5f * (ui.popupViewPortRect.width - r.width);
        
        // Turns minutes into seconds. A past expiry, shown by negative minutes, is displayed as
        // zero rather than as a negative span.
        double totalSeconds = ui.minutesToFranchiseLicenseExpiry*60;
        if(totalSeconds<0)
        {
            totalSeconds = 0;
        }
        // Example: 1500 minutes gives 90000 seconds and shows as 01d : 01h : 00m. D2 pads to two
        // digits but never cuts, so 120 days prints as 120d. Seconds are dropped.
        TimeSpan t = TimeSpan.FromSeconds(totalSeconds);
        string timeDiffStr = string.Format("{0:D2}d : {1:D2}h : {2:D2}m", t.Days, t.Hours, t.Minutes);
        GUI.Label(r, getLocalisedString("Your franchise license expires in") + " " + timeDiffStr, "customStyle6");
        
        r.y += r.height + 15;        
        
        // The donation row is placed 150 in from the box's left edge, not in the viewport's
        // centred column.
        r.x = bkgRect.x + 150;
        r.width = 80;
        GUI.Label(r, "Please Donate: ", "customStyle6");
        
        r.x += r.width+5;
        r.width = 100;
        
        // Clamping to at least 1 before formatting means each pass starts the field from an amount
        // of 1 or more.
        if(ui.donateAmount<1)
        {
            ui.donateAmount = 1;
        }
        // The field text is rebuilt from the float on every pass, so typed text survives only as
        // far as the filtering below lets it through into donateAmount.
        string tmpStr = floatToCurrencyString(ui.donateAmount, 0);
        tmpStr = GUI.TextField(r, tmpStr, "customStyle18");
        // Keeps digits only. This removes any separator, sign or symbol, whether it came from the
        // formatted amount or from the user's typing.
        tmpStr = Regex.Replace(tmpStr, @"[^0-9]", "");
        // Caps the amount at 8 digits, so 99999999 is the largest value.
        if(tmpStr.Length > 8)
        {
            tmpStr = tmpStr.Substring(0, 8);
        }
        // Empty text becomes "0", and leading zeros are trimmed, but a lone zero is kept. Typing
        // 0050 gives 50; clearing the field gives 0.
        if(tmpStr.Length <= 0)
        {
            tmpStr = "0";
        }
        if(tmpStr.Length > 1)
        {
            tmpStr = tmpStr.TrimStart('0');
        }
        if(tmpStr.TrimStart('0') == string.Empty)
        {
            tmpStr = "0";
        }
        // Only digits remain, so AllowThousands has nothing to act on. A 0 stored here lasts one
        // pass: the clamp above turns it into 1 on the next pass, though a click on this pass
        // still sends 0.
        ui.donateAmount = (float)double.Parse(tmpStr, System.Globalization.NumberStyles.AllowThousands);
        
        r.y += r.height + 2;
        
        // The amount sent is the filtered text, not donateAmount.
        if(GUI.Button(r, "Donate via Paypal", "customStyle7"))
        {
            Application.OpenURL("http://www.gamesite.example/main.php?pageint=16&coach=" + ui.userCoachID.ToString() + "&donateamount=" + tmpStr);
        }
        
        // The body rows start 2 below the viewport top. The following rows land 39, 63, 105 and
        // 161 below it, so the content height set further down is 166, well under the 278-unit
        // viewport.
        r.y += r.height + 20;
        r.width = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
        r.height = 54;
        r.x = ui.popupViewPortRect.x + 0.5f * (ui.popupViewPortRect.width - r.width);
        GUI.Label(r, "Please donate if you enjoy the game. No amount is too small.\n\n If you donate your minimum login period will be extended from 2 to 8 weeks as our way of saying thanks.", "customStyle6");
        
        
        r.y += r.height + 2;
        string baseURL = "http://www.gamesite.example/main.php?pageint=3&referral=" + ui.userCoachID.ToString();
        
        // Three 37-unit icon buttons stand side by side with 2-unit gaps, at x offsets 250, 289
        // and 328 from the box's left edge. Their bottoms sit 50 above the box's bottom edge.
        r2.width = 37;
        r2.height = 37;
        r2.x = ui.popupRect.x + 250 + 0*(r2.width);
        r2.y = ui.popupRect.y + ui.popupRect.height - r2.height - 50;
        if(GUI.Button(r2, genTex26, "customStyle22"))
        {
            Application.OpenURL("http://www.facebook.com/globalrugbymanager");
        }
        
        r2.width = 37;
        r2.height = 37;
        r2.x = ui.popupRect.x + 250 + 1*(r2.width) + 2;
        r2.y = ui.popupRect.y + ui.popupRect.height - r2.height - 50;
        if(GUI.Button(r2, genTex29, "customStyle22"))
        {
            Application.OpenURL("https://www.youtube.com/channel/CHANNEL_ID");
        }    
        
        r2.width = 37;
        r2.height = 37;
        r2.x = ui.popupRect.x + 250 + 2*(r2.width) + 4;
        r2.y = ui.popupRect.y + ui.popupRect.height - r2.height - 50;
        if(GUI.Button(r2, genTex28, "customStyle22"))
        {
            Application.OpenURL("http://forum.gamesite.example/");
        }
        
        ui.popupTotContentRect.height = r.y - ui.popupViewPortRect.y + 5;
        GUI.EndScrollView();
                 
        r = bkgRect;
        r.height = ui.popupFooterHeight;
        r.y = bkgRect.y + bkgRect.height - r.height;
        GUI.DrawTexture(r, genTex10);
        
        r2 = r;
        r2.height = 1;
        GUI.DrawTexture(r2, redTex);
        
        r2 = r;
        r2.height = 25;
        r2.width = 80;
        r2.x = r.x + 10;
        r2.y = r.y + 5; 
        r2.height = 25;
        r2.width = 80;
        r2.x = r.x + r.width - r2.width - 10;
        if(GUI.Button(r2, getLocalisedString("OK"), "customStyle1"))
        {
            // Only the popup flag is cleared. No state change is requested, so the current screen
            // stays.
            ui.popupDialogueEnabled = false;
        }
        
        r3 = r2;
        r3.y = r2.y + r2.height;
        r3.height = 1;
        GUI.DrawTexture(r3, whiteTex);
    }
        
    /// <summary>
    /// Tells the user to log in again to sync changes made on another device. OK closes it and
    /// returns to the main menu with a setup pass, the same exit as the licence-expired popup.
    /// </summary>
    private void logOutAsSyncingRequiredPopup()
	{
	    if(ui.initialisePopUp)
	    {
	        ui.initialisePopUp = false;
	        ui.popupIteration = 0;
	        ui.popupRect.width = 250;
	        ui.popupRect.height = 150;
	        ui.popupRect.x = 0.5f*ui_design_width - 0.5f*ui.popupRect.width;
	        ui.popupRect.y = 0.5f*ui_design_height - 0.5f*ui.popupRect.height;
	        ui.popupHeaderHeight = 7;
	        ui.popupFooterHeight = 40;
	        ui.popupViewPortRect = ui.popupRect;
	        ui.popupViewPortRect.y += ui.popupHeaderHeight; 
	        ui.popupViewPortRect.height += -ui.popupHeaderHeight - ui.popupFooterHeight;
	        ui.popupTotContentRect = ui.popupViewPortRect;
	        ui.popupTotContentRect.width += -20; // for slider width.
	        ui.popupScrollViewVector = Vector2.zero;
	    }
        
        Rect bkgRect = new Rect(ui.popupRect);
        Rect r = new Rect();
        Rect r2 = new Rect();
        Rect r3 = new Rect();
        string s = string.Empty;
        
        GUI.DrawTexture(bkgRect, blackTex);
        
        r = bkgRect;
        r.height = ui.popupHeaderHeight;
        GUI.DrawTexture(r, genTex10);
        
        r2 = r;
        r2.y += r2.height;
        r2.height = 1;
        r2.y += -r2.height;
        GUI.DrawTexture(r2, redTex);
        
        ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);
            
        r = ui.popupViewPortRect;
        r.width = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.width;
        r.height = _MIN_MARKET_VIEW_FACTOR*ui.popupViewPortRect.height;;
        r.x += 0.5f * (ui.popupViewPortRect.width - r.width);
        GUI.Label(r, getLocalisedString("You need to login again to sync with changes made to your franchise on another device"), "customStyle15");
        
        // r.y still equals the viewport's y, so the content height is 5 and the body does not
        // scroll.
        ui.popupTotContentRect.height = r.y - ui.popupViewPortRect.y + 5;
        GUI.EndScrollView();
        
        r = bkgRect;
        r.height = ui.popupFooterHeight;
        r.y = bkgRect.y + bkgRect.height - r.height;
        GUI.DrawTexture(r, genTex10);
        
        r2 = r;
        r2.height = 1;
        GUI.DrawTexture(r2, redTex);
        
        r2 = r;
        r2.height = 25;
        r2.width = 80;
        r2.x = r.x + 10;
        r2.y = r.y + 5; 
        
        r2.height = 25;
        r2.width = 80;
        r2.x = r.x + r.width - r2.width - 10;
        if(GUI.Button(r2, getLocalisedString("OK"), "customStyle1"))
        {
            ui.popupDialogueEnabled = false;
            ui.currState = uiState.mainMenu;
            ui.requestedState = ui.currState;
            ui.initialiseState = true;
        }
        
        r3 = r2;
        r3.y = r2.y + r2.height;
        r3.height = 1;
        GUI.DrawTexture(r3, whiteTex);
	}
		
    
    
}

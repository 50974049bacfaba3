/*
 * Runs the main-menu popups: a demo purchase box drawn with immediate-mode GUI calls, plus the
 * options, new-game settings and credits popups, which are canvas objects found by hierarchy path.
 * The options and new-game popups share ui.popupDataTable. Their setup writes a half-length table
 * named "halvelengthoptions" and a difficulty table named "difficultyoptions". The toggle handlers
 * and the Done and Next handlers later find these tables by name and read or write their
 * selectedRow. A Draw...Popup setup block must therefore run before any of those handlers, and
 * ui.initialisePopUp decides when a setup block runs.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;


public partial class uiMainLoop : MonoBehaviour 
{
    /// <summary>
    /// Draws the demo purchase box with IMGUI calls, so it has to be called on every GUI pass while
    /// the box is shown. The setup block runs only on the first pass after ui.initialisePopUp is
    /// raised, because it clears that flag.
    /// </summary>
    void DrawDemoPurchasePopup()
    {
        if (ui.initialisePopUp)
        {
            // NEW DESIGN - for when we build a normal data classes table
            ui.initialisePopUp = false;
            ui.popupIteration = 0;
            ui.popupRect.width = 250;
            ui.popupRect.height = 150;

            // Centres the 250x150 box on the design canvas. With a design size of 800x600, x = 400
            // - 125 = 275 and y = 300 - 75 = 225.
            ui.popupRect.x = ui_design_width * 0.5f - ui.popupRect.width * 0.5f;
            ui.popupRect.y = ui_design_height * 0.5f - ui.popupRect.height * 0.5f;
            ui.popupHeaderHeight = 7;
            ui.popupFooterHeight = 40;
            ui.popupViewPortRect = ui.popupRect;
            // The viewport is the box minus the 7 px header and the 40 px footer: it starts 7 px
            // lower, and its height becomes 150 - (7 + 40) = 103.
            ui.popupViewPortRect.y += ui.popupHeaderHeight;
            ui.popupViewPortRect.height -= ui.popupHeaderHeight + ui.popupFooterHeight;
            ui.popupTotContentRect = ui.popupViewPortRect;
            ui.popupTotContentRect.width -= _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT; // storage for the scroll bar
            ui.popupScrollViewVector = new Vector2(0, 0);  // (0,0) positions this in the top left hand corner            
        }
        // Rect is a value type, so mainrect is a per-pass copy and edits to the locals below never
        // change the stored layout.
        Rect mainrect; mainrect = new Rect(ui.popupRect);
        Rect r0; r0 = new Rect();
        Rect r1; r1 = new Rect();
        Rect r0f; r0f = new Rect();
        string text = string.Empty;
        // IMGUI paints in call order, so the black backdrop goes first and the header, text and
        // footer drawn after it land on top.
        GUI.DrawTexture(mainrect, blackTex);
        r0 = mainrect; r0.height = ui.popupHeaderHeight;
        GUI.DrawTexture(r0, genTex10);
        r1 = r0; r1.y += r1.height; r1.height = 1f;
        // The 1 px red rule is first placed at the header's bottom edge, then moved up by its own
        // height so it sits on the header's last row. For a header spanning y to y+7, the rule
        // lands at y+6.
        r1.y -= r1.height;
        GUI.DrawTexture(r1, redTex);

        // The returned scroll position is stored back so scrolling carries over between passes.
        // This call must be paired with the EndScrollView call below.
        ui.popupScrollViewVector = GUI.BeginScrollView
            (ui.popupViewPortRect,
            ui.popupScrollViewVector,
            ui.popupTotContentRect);

        r0 = ui.popupViewPortRect;
        r0.width = ui.popupViewPortRect.width * _MIN_MARKET_VIEW_FACTOR; r0.height = ui.popupViewPortRect.height * _MIN_MARKET_VIEW_FACTOR;
        // The label is shrunk by the factor on both axes and then centred horizontally: x moves
        // right by half of the width it gave up.
        r0.x += 0.5f * (ui.popupViewPortRect.width - r0.width);

        GUI.Label(r0, "Thanks for playing the Global Rugby Manager demo. Click the OK button to open a browser window where you can purchase the game from.", "customStyle15");
        ui.popupTotContentRect.height = (r0.y - ui.popupViewPortRect.y) + 5f;
        GUI.EndScrollView();

        // The footer band is the bottom 40 px of the box: its top is mainrect.y + 150 - 40.
        r0 = mainrect; r0.height = ui.popupFooterHeight; r0.y = (mainrect.y + mainrect.height) - r0.height;
        GUI.DrawTexture(r0, genTex10);

        // Puts a 1 px red rule along the top edge of the footer, matching the rule under the
        // header.
        r1 = r0; r1.height = 1f;
        GUI.DrawTexture(r1, redTex);

        // The Back button is 80 px wide, inset from the footer's left edge by the shared constant
        // and 5 px below the footer top.
        r0f = r0; r0f.height = _TICKET_PRICE; r0f.width = 80; r0f.x = r0.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE; r0f.y = r0.y + 5f;

        // Back only clears popupDialogueEnabled, so the box stops being drawn and nothing else
        // changes.
        if (GUI.Button(r0f, getLocalisedString("Back"), "customStyle1"))
        {
            ui.popupDialogueEnabled = false;
        }

        // Draws a 1 px white underline directly beneath the button's bottom edge.
        r1 = r0f;
        r1.y = r0f.y + r0f.height;
        r1.height = 1;
        GUI.DrawTexture(r1, whiteTex);

        // Mirrors Back on the right side: x = footer right edge - 80 - inset. Height and width are
        // set again even though r0f still holds Back's values.
        r0f.height = _TICKET_PRICE; r0f.width = 80; r0f.x = (r0.x + r0.width) - r0f.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE; // 10 px offset to left

        // GUI.Button returns true only on the pass that completes the click, so this block runs
        // once per click.
        if (GUI.Button(r0f, getLocalisedString("OK"), "customStyle1"))
        {
            ui.popupDialogueEnabled = false;

            // these go here now - we also go to URL page at the end of the current popup            
            Application.OpenURL(_REDIRECT_FOR_PURCHASE_URL);
        }

        r1 = r0f;
        r1.y = r0f.y + r0f.height;
        r1.height = 1;
        GUI.DrawTexture(r1, whiteTex);
    }

    /// <summary>
    /// Builds a file URL from custDataPath, a fixed name prefix and the current language; a
    /// language of "english" gives a file name ending in "_english.pdf". No separator is added
    /// after custDataPath, so that path must already end with one.
    /// </summary>
    public void showGameManualPDF()
    {
        // try to open the pdf
        Application.OpenURL(@"file:///" + ui.custDataPath + @"RugbyChampionsManual_" + ui.lastSetLanguage + ".pdf");
     }

    /// <summary>
    /// Same URL pattern as the manual, with the controls file prefix.
    /// </summary>
    public void showGameControllerManualPDF()
    {
        // try to open the pdf
        Application.OpenURL(@"file:///" + ui.custDataPath + @"RugbyChampionsControls_" + ui.lastSetLanguage + ".pdf");
    }

    /// <summary>
    /// setLanguage runs before the two relabel calls, so every string they fetch through
    /// getLocalisedString is fetched after the language changes. The choice is written out in
    /// between.
    /// </summary>
    public void setLanguageToEnglish()
    {
        setLanguage("english");
        createLastLanguageTextFile("english");
        setMainMenuOnpageText();
        setMainMenuOptionsOnpageText();
    }

    /// <summary>
    /// Same three steps as the English setter, with "french".
    /// </summary>
    public void setLanguageToFrench()
    {
        setLanguage("french");
        createLastLanguageTextFile("french");
        setMainMenuOnpageText();
        setMainMenuOptionsOnpageText();
    }

    /// <summary>
    /// Relabels the options popup in the current language and rewrites the difficulty row labels.
    /// Setting the slider from AudioListener.volume shows the live volume, the reverse direction of
    /// volumeSliderMainMenuOptionsOnChange.
    /// </summary>
    public void setMainMenuOptionsOnpageText()
    {
        // NB these are the overlay popup defaults for when called as an intro on creation - localise this
        string hierachyByName = "UI/Canvas2/MainMenuOptionsPopup";

        // table title
        GameObject.Find(hierachyByName + "/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Options");
        GameObject.Find(hierachyByName + "/BgImage/VolumeText").GetComponent<Text>().text = getLocalisedString("Volume");
        GameObject.Find(hierachyByName + "/BgImage/VolumeText/Slider").GetComponent<Slider>().value = AudioListener.volume;
        GameObject.Find(hierachyByName + "/BgImage/DifficultyText").GetComponent<Text>().text = getLocalisedString("Default Difficulty");
        GameObject.Find(hierachyByName + "/BgImage/HalfLengthText").GetComponent<Text>().text = getLocalisedString("Default Half Length");
        GameObject.Find(hierachyByName + "/BgImage/GameManualText").GetComponent<Text>().text = getLocalisedString("Game Manual");
        GameObject.Find(hierachyByName + "/BgImage/GameManualText/Button/Text").GetComponent<Text>().text = getLocalisedString("View");
        GameObject.Find(hierachyByName + "/BgImage/GameControlsText").GetComponent<Text>().text = getLocalisedString("Game Controls");
        GameObject.Find(hierachyByName + "/BgImage/GameControlsText/Button/Text").GetComponent<Text>().text = getLocalisedString("View");
        GameObject.Find(hierachyByName + "/BgImage/LanguageText").GetComponent<Text>().text = getLocalisedString("Language");
        GameObject.Find(hierachyByName + "/DoneButton/Text").GetComponent<Text>().text = getLocalisedString("Done");

        // currently need to call this to set the initial settings due to how the ui popup/data table system works
        // get the difficulty rows
        int tabletofetch = -1;
        // Finds the first table named "difficultyoptions". This expects a Draw...Popup setup block
        // to have built the table already, as happens before the language setters can be used.
        for (int t = 0; t < ui.popupDataTable.Length; t++)
        {
            if (ui.popupDataTable[t].name == "difficultyoptions")
            {
                tabletofetch = t;
                break;
            }
        }

        // Only the text in stringdata[0] is rewritten. The intdata values and selectedRow stay as
        // they are, so changing language keeps the chosen difficulty, and row i gets the same
        // label here as when the table was built.
        for(int i = 0; i < ui.popupDataTable[tabletofetch].numrows; i++)
        {
            if(i == 0)
            {
                ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("Rookie");    
            }

            if (i == 1)
            {
                ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("Club");    
            }
            
            if (i == 2)
            {                
                ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("Pro");
            }
            
            if (i == 3)
            {                
                ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("International");
            }
            
            if (i == 4)
            {                
                ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("All Star");
            }
        }

        // Reapplies the current selection so the toggle captions pick up the new strings without
        // moving the choice.
        updateMainMenuOptionsDiffToggles(ui.popupDataTable[tabletofetch].selectedRow);
    }   

    /// <summary>
    /// Setup runs only when initialisePopUp is set; later passes do nothing. It builds both option
    /// tables, preselects rows from the saved defaults, relabels the popup, wires the toggle
    /// buttons and finally shows the popup.
    /// </summary>
    void DrawMainMenuOptionsPopup()
    {
        if (ui.initialisePopUp)
        {
            // NEW DESIGN - for when we build a normal data classes table
            ui.initialisePopUp = false;
            ui.popupIteration = 0;

            // set up default values for the difficulty and half length
            // NB these are hardcoded and will need updating if ever the defaults change
            // for difficulty there are 5 options, 1 to 5/var halfLengthOptionsArray = [7, 10, 15, 20];
            // set up the half lengths to choose from            
            
            int tabletofetch = 0;                        
            // Slot 0 becomes the half-length table and slot 1 the difficulty table, so
            // popupDataTable needs at least two entries. The by-name lookups later in this file
            // find the tables in these slots.
            ui.popupDataTable[tabletofetch].name = "halvelengthoptions";
            ui.popupDataTable[tabletofetch].numrows = 4;
            // Row 1 remains selected if the saved half length matches none of the four row values.
            ui.popupDataTable[tabletofetch].selectedRow = 1;
            ui.popupDataTable[tabletofetch].dataRow = new tableRow[ui.popupDataTable[tabletofetch].numrows];

            // The saved half length is read once and compared with each row's value inside the
            // loop.
            int newFranchiseHalfLength = getDefaultHalfLengthFromTextFile();
            for (int i = 0; i < ui.popupDataTable[tabletofetch].numrows; i++)
            {
                ui.popupDataTable[tabletofetch].dataRow[i].intdata = new int[1];
                // Each row starts with this constant and the branch for its index then overwrites
                // it; row 1 keeps it.
                ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE; // initial default
                if (i == 0)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 7;
                }
                if (i == 1)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
                }
                if (i == 2)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = _NEW_FRAN_DEFAULT_HALF_LENGTH;
                }
                if (i == 3)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 20;
                }

                // update selected row
                if (ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] == newFranchiseHalfLength)
                {
                    // A row whose value equals the saved default becomes selected. If two rows
                    // hold the same value, the later row wins; for example, if both constants
                    // equal the saved value, row 2 is chosen over row 1.
                    ui.popupDataTable[tabletofetch].selectedRow = i;
                }
            }

            // set up the difficulty to choose from            
            tabletofetch += 1;            
            ui.popupDataTable[tabletofetch].name = "difficultyoptions";
            ui.popupDataTable[tabletofetch].numrows = 5;
            // Row 0 (value 1) remains selected if the saved difficulty is not one of 1 to 5.
            ui.popupDataTable[tabletofetch].selectedRow = 0;
            ui.popupDataTable[tabletofetch].dataRow = new tableRow[ui.popupDataTable[tabletofetch].numrows];

            // Difficulty values run 1 to 5 in row order, so the selected row is the value minus 1;
            // a saved 4 selects row 3.
            int newFranchiseDifficulty = getDefaultDifficultyFromTextFile();
            for (int i = 0; i < ui.popupDataTable[tabletofetch].numrows; i++)
            {
                ui.popupDataTable[tabletofetch].dataRow[i].intdata = new int[1];
                ui.popupDataTable[tabletofetch].dataRow[i].stringdata = new string[1];
                if (i == 0)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 1;
                    ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("Rookie");
                }
                if (i == 1)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 2;
                    ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("Club");
                }
                if (i == 2)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 3;
                    ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("Pro");
                }
                if (i == 3)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 4;
                    ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("International");
                }
                if (i == 4)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 5;
                    ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("All Star");
                }

                if (ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] == newFranchiseDifficulty)
                {
                    ui.popupDataTable[tabletofetch].selectedRow = i;
                }
            }

            // NB these are the overlay popup defaults for when called as an intro on creation - localise this
            string hierachyByName = "UI/Canvas2/MainMenuOptionsPopup";

            // Called only after both tables exist, since it looks up "difficultyoptions" and
            // refreshes the toggles from it.
            setMainMenuOptionsOnpageText();

            // NOTE: We can now set each button properly
            tabletofetch = -1;
            for (int t = 0; t < ui.popupDataTable.Length; t++)
            {
                if (ui.popupDataTable[t].name == "difficultyoptions")
                {
                    tabletofetch = t;
                    break;
                }
            }

            for (int i = 0; i < ui.popupDataTable[tabletofetch].numrows; i++)
            {                
                // Listeners are cleared before one is added, so reopening the popup leaves each
                // button with one listener instead of stacking them. Buttons are named
                // ToggleImage1 onward, hence i + 1.
                GameObject.Find(hierachyByName + "/BgImage/DifficultyText/ToggleImage" + (i + 1).ToString() + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();

                // A C# for loop shares one loop variable across closures. Without this
                // per-iteration copy, every lambda would see the final value, numrows, instead of
                // its own row.
                int row = i;
                GameObject.Find(hierachyByName + "/BgImage/DifficultyText/ToggleImage" + (i + 1).ToString() + "/Button").GetComponent<Button>().onClick.AddListener(() => updateMainMenuOptionsDiffToggles(row));
            }

            // set up first enabled view
            updateMainMenuOptionsDiffToggles(ui.popupDataTable[tabletofetch].selectedRow);

            tabletofetch = -1;
            for (int t = 0; t < ui.popupDataTable.Length; t++)
            {
                if (ui.popupDataTable[t].name == "halvelengthoptions")
                {
                    tabletofetch = t;
                    break;
                }
            }

            

            for (int i = 0; i < ui.popupDataTable[tabletofetch].numrows; i++)
            {
                GameObject.Find(hierachyByName + "/BgImage/HalfLengthText/ToggleImage" + (i + 1).ToString() + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();

                int row = i;
                GameObject.Find(hierachyByName + "/BgImage/HalfLengthText/ToggleImage" + (i + 1).ToString() + "/Button").GetComponent<Button>().onClick.AddListener(() => updateMainMenuOptionsHalfLengthToggles(row));
            }

            // set up first enabled view
            updateMainMenuOptionsHalfLengthToggles(ui.popupDataTable[tabletofetch].selectedRow);

            // The popup is made visible only after all labels, handlers and selections are in
            // place.
            enableThisPopUp(hierachyByName);
        }
    }
    /// <summary>
    /// Saves the value in the selected row of each table, not the row index: difficulty row 2 saves
    /// 3, and half-length row 3 saves 20. It then closes all popups.
    /// </summary>
    public void MainMenuOptionsDoneClicked()
    {
        int tabletofetch = -1;
        for (int t = 0; t < ui.popupDataTable.Length; t++)
        {
            if (ui.popupDataTable[t].name == "difficultyoptions")
            {
                tabletofetch = t;
                break;
            }
        }
        createDefaultDifficultyTextFile(ui.popupDataTable[tabletofetch].dataRow[ui.popupDataTable[tabletofetch].selectedRow].intdata[0]);

        tabletofetch = -1;
        for (int t = 0; t < ui.popupDataTable.Length; t++)
        {
            if (ui.popupDataTable[t].name == "halvelengthoptions")
            {
                tabletofetch = t;
                break;
            }
        }
        createDefaultHalfLengthTextFile(ui.popupDataTable[tabletofetch].dataRow[ui.popupDataTable[tabletofetch].selectedRow].intdata[0]);

        // now close everything
        disableAllPopups();
        ui.popupDialogueEnabled = false; // disable the ui popups        
    }

    // used for on value changed for the ui slider
    public void volumeSliderMainMenuOptionsOnChange()
    {
        string hierachyByName = "UI/Canvas2/MainMenuOptionsPopup/BgImage";
        // Acts as the slider's value-changed handler. It copies the slider value straight into the
        // global listener volume, so the change takes effect at once; nothing is written to a file
        // here.
        AudioListener.volume = GameObject.Find(hierachyByName + "/VolumeText/Slider").GetComponent<Slider>().value;
    }

    /// <summary>
    /// Records the chosen difficulty row, then redraws each toggle: it resets the caption from
    /// stringdata[0], clears the marker, and turns the marker on again for the chosen row. Both the
    /// button listeners and the setup code call it.
    /// </summary>
    public void updateMainMenuOptionsDiffToggles(int rowToSelectIndex)
    {
        string hierachyByName = "UI/Canvas2/MainMenuOptionsPopup/BgImage/DifficultyText";

        // get the difficulty rows
        int tabletofetch = -1;
        for (int t = 0; t < ui.popupDataTable.Length; t++)
        {
            if (ui.popupDataTable[t].name == "difficultyoptions")
            {
                tabletofetch = t;
                break;
            }
        }

        // The selection is stored before the loop so the loop compares against the new value; this
        // stored row is what the Done handler saves.
        ui.popupDataTable[tabletofetch].selectedRow = rowToSelectIndex;

        for (int i = 0; i < ui.popupDataTable[tabletofetch].numrows; i++)
        {
            // One ToggleImage object per row is looked up by number, so the scene needs at least
            // numrows of them under this path.
            GameObject.Find(hierachyByName + "/ToggleImage" + (i + 1).ToString() + "/SelectedImage").SetActive(false);
            GameObject.Find(hierachyByName + "/ToggleImage" + (i + 1).ToString() + "/LabelText").GetComponent<Text>().text = ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0];

            if (i == ui.popupDataTable[tabletofetch].selectedRow)
            {
                GameObject.Find(hierachyByName + "/ToggleImage" + (i + 1).ToString() + "/SelectedImage").SetActive(true);
            }
        }
    }

    /// <summary>
    /// Half-length counterpart of the difficulty toggle update. Captions come from intdata[0] plus
    /// " min", so a value of 20 shows "20 min".
    /// </summary>
    public void updateMainMenuOptionsHalfLengthToggles(int rowToSelectIndex)
    {
        string hierachyByName = "UI/Canvas2/MainMenuOptionsPopup/BgImage/HalfLengthText";

        // get the half length rows
        int tabletofetch = -1;
        for (int t = 0; t < ui.popupDataTable.Length; t++)
        {
            if (ui.popupDataTable[t].name == "halvelengthoptions")
            {
                tabletofetch = t;
                break;
            }
        }

        ui.popupDataTable[tabletofetch].selectedRow = rowToSelectIndex;

        for (int i = 0; i < ui.popupDataTable[tabletofetch].numrows; i++)
        {
            GameObject.Find(hierachyByName + "/ToggleImage" + (i + 1).ToString() + "/SelectedImage").SetActive(false);
            GameObject.Find(hierachyByName + "/ToggleImage" + (i + 1).ToString() + "/LabelText").GetComponent<Text>().text = ui.popupDataTable[tabletofetch].dataRow[i].intdata[0].ToString() + " min";

            if (i == ui.popupDataTable[tabletofetch].selectedRow)
            {
                GameObject.Find(hierachyByName + "/ToggleImage" + (i + 1).ToString() + "/SelectedImage").SetActive(true);
            }
        }
    }

    /// <summary>
    /// Builds the same two tables as the options popup, for the new-game settings popup. Its
    /// toggles call the updateNewGame... handlers, and it sets its three headings directly instead
    /// of calling setMainMenuOptionsOnpageText.
    /// </summary>
    void DrawNewGameSettingsPopup()
    {
        if (ui.initialisePopUp)
        {
            // NEW DESIGN - for when we build a normal data classes table
            ui.initialisePopUp = false;
            ui.popupIteration = 0;

            // set up default values for the difficulty and half length
            // NB these are hardcoded and will need updating if ever the defaults change
            // for difficulty there are 5 options, 1 to 5/var halfLengthOptionsArray = [7, 10, 15, 20];
            // set up the half lengths to choose from            

            int tabletofetch = 0;
            // Same slot layout as the options popup: slot 0 holds half lengths and slot 1 holds
            // difficulties.
            ui.popupDataTable[tabletofetch].name = "halvelengthoptions";
            ui.popupDataTable[tabletofetch].numrows = 4;
            ui.popupDataTable[tabletofetch].selectedRow = 1;
            ui.popupDataTable[tabletofetch].dataRow = new tableRow[ui.popupDataTable[tabletofetch].numrows];

            // The saved default half length preselects the matching row, with row 1 as the
            // fallback.
            int newFranchiseHalfLength = getDefaultHalfLengthFromTextFile();
            for (int i = 0; i < ui.popupDataTable[tabletofetch].numrows; i++)
            {
                ui.popupDataTable[tabletofetch].dataRow[i].intdata = new int[1];
                ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE; // initial default
                if (i == 0)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 7;
                }
                if (i == 1)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
                }
                if (i == 2)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = _NEW_FRAN_DEFAULT_HALF_LENGTH;
                }
                if (i == 3)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 20;
                }

                // update selected row
                if (ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] == newFranchiseHalfLength)
                {
                    ui.popupDataTable[tabletofetch].selectedRow = i;
                }
            }

            // set up the difficulty to choose from            
            tabletofetch += 1;
            ui.popupDataTable[tabletofetch].name = "difficultyoptions";
            ui.popupDataTable[tabletofetch].numrows = 5;
            ui.popupDataTable[tabletofetch].selectedRow = 0;
            ui.popupDataTable[tabletofetch].dataRow = new tableRow[ui.popupDataTable[tabletofetch].numrows];

            // The saved default difficulty preselects row value - 1, with row 0 as the fallback.
            int newFranchiseDifficulty = getDefaultDifficultyFromTextFile();
            for (int i = 0; i < ui.popupDataTable[tabletofetch].numrows; i++)
            {
                ui.popupDataTable[tabletofetch].dataRow[i].intdata = new int[1];
                ui.popupDataTable[tabletofetch].dataRow[i].stringdata = new string[1];
                if (i == 0)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 1;
                    ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("Rookie");
                }
                if (i == 1)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 2;
                    ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("Club");
                }
                if (i == 2)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 3;
                    ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("Pro");
                }
                if (i == 3)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 4;
                    ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("International");
                }
                if (i == 4)
                {
                    ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] = 5;
                    ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0] = getLocalisedString("All Star");
                }

                if (ui.popupDataTable[tabletofetch].dataRow[i].intdata[0] == newFranchiseDifficulty)
                {
                    ui.popupDataTable[tabletofetch].selectedRow = i;
                }
            }

            // NB these are the overlay popup defaults for when called as an intro on creation - localise this
            string hierachyByName = "UI/Canvas2/NewGameSettingsPopup";

            // table title
            GameObject.Find(hierachyByName + "/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("New Game Settings");
            // Only the title and the two headings are set here; the row captions come from the
            // table when the toggles are refreshed.
            GameObject.Find(hierachyByName + "/BgImage/DifficultyText").GetComponent<Text>().text = getLocalisedString("Difficulty");
            GameObject.Find(hierachyByName + "/BgImage/HalfLengthText").GetComponent<Text>().text = getLocalisedString("Half Length");

            // NOTE: We can now set each button properly
            tabletofetch = -1;
            for (int t = 0; t < ui.popupDataTable.Length; t++)
            {
                if (ui.popupDataTable[t].name == "difficultyoptions")
                {
                    tabletofetch = t;
                    break;
                }
            }

            for (int i = 0; i < ui.popupDataTable[tabletofetch].numrows; i++)
            {
                GameObject.Find(hierachyByName + "/BgImage/DifficultyText/ToggleImage" + (i + 1).ToString() + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();

                int row = i;
                // Choices made here go into the same shared table that NewGameSettingsNextClicked
                // reads.
                GameObject.Find(hierachyByName + "/BgImage/DifficultyText/ToggleImage" + (i + 1).ToString() + "/Button").GetComponent<Button>().onClick.AddListener(() => updateNewGameDiffToggles(row));
            }

            // set up first enabled view
            updateNewGameDiffToggles(ui.popupDataTable[tabletofetch].selectedRow);

            tabletofetch = -1;
            for (int t = 0; t < ui.popupDataTable.Length; t++)
            {
                if (ui.popupDataTable[t].name == "halvelengthoptions")
                {
                    tabletofetch = t;
                    break;
                }
            }



            for (int i = 0; i < ui.popupDataTable[tabletofetch].numrows; i++)
            {
                GameObject.Find(hierachyByName + "/BgImage/HalfLengthText/ToggleImage" + (i + 1).ToString() + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();

                int row = i;
                GameObject.Find(hierachyByName + "/BgImage/HalfLengthText/ToggleImage" + (i + 1).ToString() + "/Button").GetComponent<Button>().onClick.AddListener(() => updateNewGameHalfLengthToggles(row));
            }

            // set up first enabled view
            updateNewGameHalfLengthToggles(ui.popupDataTable[tabletofetch].selectedRow);

            // Shown only after every toggle is wired and marked.
            enableThisPopUp(hierachyByName);
        }
    }

    /// <summary>
    /// Same steps as updateMainMenuOptionsDiffToggles, applied under the new-game popup's path.
    /// </summary>
    public void updateNewGameDiffToggles(int rowToSelectIndex)
    {
        string hierachyByName = "UI/Canvas2/NewGameSettingsPopup/BgImage/DifficultyText";

        // get the difficulty rows
        int tabletofetch = -1;
        for (int t = 0; t < ui.popupDataTable.Length; t++)
        {
            if (ui.popupDataTable[t].name == "difficultyoptions")
            {
                tabletofetch = t;
                break;
            }
        }

        ui.popupDataTable[tabletofetch].selectedRow = rowToSelectIndex;

        for (int i = 0; i < ui.popupDataTable[tabletofetch].numrows; i++)
        {            
            GameObject.Find(hierachyByName + "/ToggleImage" + (i + 1).ToString() + "/SelectedImage").SetActive(false);
            GameObject.Find(hierachyByName + "/ToggleImage" + (i + 1).ToString() + "/LabelText").GetComponent<Text>().text = ui.popupDataTable[tabletofetch].dataRow[i].stringdata[0];

            if (i == ui.popupDataTable[tabletofetch].selectedRow)
            {
                GameObject.Find(hierachyByName + "/ToggleImage" + (i + 1).ToString() + "/SelectedImage").SetActive(true);
            }
        }
    }

    /// <summary>
    /// Half-length counterpart under the new-game path, with captions such as "7 min".
    /// </summary>
    public void updateNewGameHalfLengthToggles(int rowToSelectIndex)
    {
        string hierachyByName = "UI/Canvas2/NewGameSettingsPopup/BgImage/HalfLengthText";

        // get the half length rows
        int tabletofetch = -1;
        for (int t = 0; t < ui.popupDataTable.Length; t++)
        {
            if (ui.popupDataTable[t].name == "halvelengthoptions")
            {
                tabletofetch = t;
                break;
            }
        }

        ui.popupDataTable[tabletofetch].selectedRow = rowToSelectIndex;

        for (int i = 0; i < ui.popupDataTable[tabletofetch].numrows; i++)
        {            
            GameObject.Find(hierachyByName + "/ToggleImage" + (i + 1).ToString() + "/SelectedImage").SetActive(false);
            GameObject.Find(hierachyByName + "/ToggleImage" + (i + 1).ToString() + "/LabelText").GetComponent<Text>().text = ui.popupDataTable[tabletofetch].dataRow[i].intdata[0].ToString() + " min";

            if (i == ui.popupDataTable[tabletofetch].selectedRow)
            {
                GameObject.Find(hierachyByName + "/ToggleImage" + (i + 1).ToString() + "/SelectedImage").SetActive(true);
            }
        }
    }

    /// <summary>
    /// Moves the popup chain on. Raising initialisePopUp together with popupID 4 makes the next
    /// popup run its setup block on its first draw.
    /// </summary>
    public void NewGameSettingsNextClicked()
    {
        ui.popupDialogueEnabled = true; // we know we will have to load another popup
        ui.initialisePopUp = true;
        ui.popupID = 4; // the next popup in the chain - tell us of ongoings
        ui.uiCountUpTimer = 0; // reset this for any change in popup

        // set the difficultySetting
        int tabletofetch = -1;
        for (int t = 0; t < ui.popupDataTable.Length; t++)
        {
            if (ui.popupDataTable[t].name == "difficultyoptions")
            {
                tabletofetch = t;
                break;
            }
        }
        // Passes the row's stored value rather than its index, so row 0 sets difficulty 1.
        setCurrFranchiseDifficulty(ui.popupDataTable[tabletofetch].dataRow[ui.popupDataTable[tabletofetch].selectedRow].intdata[0]);
        Debug.Log("getCurrFranchiseDifficulty() " + getCurrFranchiseDifficulty());

        // set the half length
        tabletofetch = -1;
        for (int t = 0; t < ui.popupDataTable.Length; t++)
        {
            if (ui.popupDataTable[t].name == "halvelengthoptions")
            {
                tabletofetch = t;
                break;
            }
        }
        // Likewise passes the half length in minutes from the selected row's intdata.
        setCurrFranchiseHalfLength(ui.popupDataTable[tabletofetch].dataRow[ui.popupDataTable[tabletofetch].selectedRow].intdata[0]);

        // NEW - we need to set the half length now of the matches in the match schedule
        string querystringA;
        System.Collections.ArrayList returnArrayList = new System.Collections.ArrayList();

        Debug.Log("getCurrFranchiseHalfLength() " + getCurrFranchiseHalfLength());

        // Applies the new half length to the unplayed matches of the current season from the
        // current round on. With half length 15, round 3 and season 2, the query reads "UPDATE
        // matchschedule SET halflength = 15 WHERE roundnum >= 3 AND seasonnum = 2 AND played =
        // 0;". Played matches and other seasons keep their stored value.
        querystringA = "UPDATE matchschedule SET halflength = " + getCurrFranchiseHalfLength().ToString() + " WHERE roundnum >= " + ui.currRoundNum.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " AND played = 0;";
        returnArrayList = ui.db.BasicQueryReturnArrayList(querystringA);
    }

    /// <summary>
    /// Setup runs once per opening: it localises the title and the four role captions, then shows
    /// the popup. The names under those captions are not set here.
    /// </summary>
    void DrawGameCreditsPopup()
    {
        if (ui.initialisePopUp)
        {   
            // NEW DESIGN - for when we build a normal data classes table
            ui.initialisePopUp = false;
            ui.popupIteration = 0;

            // NB these are the overlay popup defaults for when called as an intro on creation - localise this
            string hierachyByName = "UI/Canvas2/GameCreditsPopup";

            // table title
            GameObject.Find(hierachyByName + "/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Credits");
            GameObject.Find(hierachyByName + "/BgImage/CALBELORText/Person1NameText/DevRoleText").GetComponent<Text>().text = getLocalisedString("3D Modeling and Animation");
            GameObject.Find(hierachyByName + "/BgImage/CALBELORText/Person2NameText/DevRoleText").GetComponent<Text>().text = getLocalisedString("AI and Game Programming");
            GameObject.Find(hierachyByName + "/BgImage/RalvaDorText/Person1NameText/DevRoleText").GetComponent<Text>().text = getLocalisedString("Project Management & Marketing");
            GameObject.Find(hierachyByName + "/BgImage/RalvaDorText/Person2NameText/DevRoleText").GetComponent<Text>().text = getLocalisedString("UI Design");

            // Enabled only after the captions are set, so the popup never shows unlocalised text.
            enableThisPopUp(hierachyByName);
        }
    }
}

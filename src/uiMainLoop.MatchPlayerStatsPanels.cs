/*
 * Fills the home and away player statistics panels under UI/Canvas2 from named entries of
 * ui.popupDataTable, and switches the help images under their stat column headers. Each populate
 * method first calls enableThisPopUp with its panel path. It then finds three tables by exact name
 * (team stats, player stats and logo), writes the title, the button labels and the logo sprite,
 * and loops over _AI_RECRUTMENT_AGE_THRESH player rows. The header abbreviations, help texts and
 * hidden help images are set once, on the first pass of that loop. Every widget is reached with
 * GameObject.Find on a full hierarchy path, so the scene's object names (Stat1 to Stat13,
 * PlayerRowImageImageN) and the table names must stay in step with these strings.
 */
using System;
using UnityEngine;

using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour
{
    #region MATCH_STATISTICS
    /// <summary>
    /// Takes a header column number from 1 to 13. It hides the help image of every column in the
    /// home panel, then looks up the chosen column by the same path pattern; a number outside 1 to
    /// 13 names no Stat child.
    /// </summary>
    public void homeTeamStatsHeaderPointerEnterUI(int setActiveNumber)
    {
        // Every lookup in this handler builds on this root path, so renaming the panel in the
        // scene means changing this string.
        string headerRowRootName = "UI/Canvas2/HomeTeamPlayerStatsPanel";

        // Stat children are numbered from 1, so i + 1 maps the loop's 0 to 12 onto Stat1 to
        // Stat13; the bound 13 must match the number of header columns.
        for (int i = 0; i < 13; i++)
            GameObject.Find(headerRowRootName + "/HeaderRowImageImage/Stat" + (i+1) + "/HelpTextImage").SetActive(false);

        GameObject.Find(headerRowRootName + "/HeaderRowImageImage/Stat" + setActiveNumber + "/HelpTextImage").SetActive(true);
    }

    /// <summary>
    /// Does the same as the home handler, but on the away panel, with the same 1-to-13 column
    /// numbering.
    /// </summary>
    public void awayTeamStatsHeaderPointerEnterUI(int setActiveNumber)
    {
        string headerRowRootName = "UI/Canvas2/AwayTeamPlayerStatsPanel";

        // The away header row also has 13 Stat columns, so this bound must stay equal to the one
        // on the home side.
        for (int i = 0; i < 13; i++)
            GameObject.Find(headerRowRootName + "/HeaderRowImageImage/Stat" + (i+1) + "/HelpTextImage").SetActive(false);

        GameObject.Find(headerRowRootName + "/HeaderRowImageImage/Stat" + setActiveNumber + "/HelpTextImage").SetActive(true);
    }

    /// <summary>
    /// Fills the home player statistics panel. The three named tables must be present in
    /// ui.popupDataTable. The player table needs at least _AI_RECRUTMENT_AGE_THRESH rows, because
    /// every row index up to that bound is read.
    /// </summary>
    public void matchHomePlayerStatsClickedUI()
    {
        string rootName = "UI/Canvas2/HomeTeamPlayerStatsPanel";
        // GameObject.Find returns only active objects, so enableThisPopUp is called with the panel
        // path before any lookup beneath it.
        enableThisPopUp(rootName);
       
        // Each of these scans keeps the first table whose name matches exactly, so a later table
        // with a duplicate name is ignored; if nothing matches, the index stays -1 and the
        // indexing below cannot succeed.
        int tableNumTeamStats = -1;
        for(int i=0; i<ui.popupDataTable.Length; i++)
            if(ui.popupDataTable[i].name == "hometeamteamstats")
        {
            tableNumTeamStats = i;
            break;
        }

        // The player stats table supplies one dataRow per panel row, read by the loop index.
        int tableNum = -1;
        for (int i = 0; i < ui.popupDataTable.Length; i++)
            if (ui.popupDataTable[i].name == "hometeamplayerstats")
            {
                tableNum = i;
                break;
            }

        // The logo table is read only through its first row's textures.
        int tableNumLogo = -1;
        for (int i = 0; i < ui.popupDataTable.Length; i++)
            if (ui.popupDataTable[i].name == "hometeamlogo")
            {
                tableNumLogo = i;
                break;
            }

        // Uses the second texture of the logo row when it is non-null and falls back to the first,
        // so a row with only textures[0] set still shows a logo; textures needs at least two slots
        // for this check.
        int logoIndex = 0;
        if (ui.popupDataTable[tableNumLogo].dataRow[0].textures[1] != null)
            logoIndex = 1;

        Texture2D myLogo = ui.popupDataTable[tableNumLogo].dataRow[0].textures[logoIndex];

        // Both title parts come from the first row of the team stats table, stringdata[0] and then
        // stringdata[1].
        string homeTeamSetupExternalID = ui.popupDataTable[tableNumTeamStats].dataRow[0].stringdata[0];
        string homeTeamName = ui.popupDataTable[tableNumTeamStats].dataRow[0].stringdata[1];

        int popupDataTableTeamIndex = tableNumTeamStats;
        // This index selects the player table for every row the loop reads.
        int popupDataTableIndex = tableNum;
       
        // With stringdata[0] "H1" and stringdata[1] "Home", the title reads "H1 Home - " followed
        // by the localised "Player Statistics" string.
        GameObject.Find(rootName + "/TitleText").GetComponent<Text>().text = homeTeamSetupExternalID + " " + homeTeamName + " - " + getLocalisedString("Player Statistics");

        // Only the labels of the navigation buttons are set here; this method attaches no click
        // behaviour to them.
        GameObject.Find(rootName + "/NextButton/Text").GetComponent<Text>().text = getLocalisedString("Next");
        GameObject.Find(rootName + "/PreviousButton/Text").GetComponent<Text>().text = getLocalisedString("Previous");

        // Builds a new sprite that covers the whole logo texture, with a centred pivot of (0.5,
        // 0.5), on each call.
        GameObject.Find(rootName + "/TitleText/TeamImage").GetComponent<Image>().sprite = Sprite.Create(myLogo, new Rect(0, 0, myLogo.width, myLogo.height), new Vector2(0.5f, 0.5f));
        
        // Row i of the player table fills panel row PlayerRowImageImage(i + 1), so the panel needs
        // that many numbered rows, starting at 1.
        for (int i = 0; i < _AI_RECRUTMENT_AGE_THRESH; i++)
        {
            // The header is written only on the first pass, so it is set once per call rather than
            // once per player row.
            if (i == 0)
            {
                // The name column header is cleared. Each Stat header then gets a short
                // abbreviation, and its longer localised help text goes into the Text nested under
                // HelpTextImage/ForegroundImage.
                GameObject.Find(rootName + "/HeaderRowImageImage/PlayerNameText").GetComponent<Text>().text = string.Empty;
                
                // Minutes played
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat1").GetComponent<Text>().text = "MIN";
                // Running meters
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat2").GetComponent<Text>().text = "RM";
                // Carries
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat3").GetComponent<Text>().text = "CR";
                // Tackles
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat4").GetComponent<Text>().text = "T";
                // Missed tackles
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat5").GetComponent<Text>().text = "MT";
                // Handling errors
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat6").GetComponent<Text>().text = "HE";
                // Defenders beaten
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat7").GetComponent<Text>().text = "DB";
                // Rucks joined
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat8").GetComponent<Text>().text = "R";
                // Turnovers forced
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat9").GetComponent<Text>().text = "TF";
                // Points
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat10").GetComponent<Text>().text = "PTS";
                // Tries
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat11").GetComponent<Text>().text = "TR";
                // Try assists
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat12").GetComponent<Text>().text = "A";
                // Performance rating
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat13").GetComponent<Text>().text = "PR";
                
                // Minutes played
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat1/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Minutes played");
                // Running meters
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat2/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Running meters");
                // Carries
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat3/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Carries");
                // Tackles
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat4/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Tackles");
                // Missed tackles
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat5/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Missed tackles");
                // Handling errors
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat6/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Handling errors");
                // Defenders beaten
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat7/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Defenders beaten");
                // Rucks joined
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat8/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Rucks joined");
                // Turnovers forced
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat9/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Turnovers forced");
                // Points
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat10/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Points");
                // Tries
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat11/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Tries");
                // Try assists
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat12/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Try assists");
                // Performance rating
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat13/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Performance rating");
                
                // These help images are hidden only after their texts are written, because
                // GameObject.Find cannot reach the Text under an inactive HelpTextImage. The panel
                // therefore opens with every help image hidden until a pointer-enter handler acts.
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat1/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat2/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat3/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat4/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat5/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat6/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat7/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat8/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat9/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat10/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat11/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat12/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat13/HelpTextImage").SetActive(false);
            }
            
            // The display name is intdata[62], a dot, the first character of stringdata[0], a dot,
            // and stringdata[1]. For example, 9, "Abc" and "Xyz" give "9. A. Xyz". stringdata[0]
            // must be non-empty, since its first character is read.
            string playerName = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[62] + ". " + ui.popupDataTable[popupDataTableIndex].dataRow[i].stringdata[0][0] + ". " + ui.popupDataTable[popupDataTableIndex].dataRow[i].stringdata[1];
                    
            // Each stat below reads its own fixed slot of the row's intdata, and the slots do not
            // follow column order; only the last column formats floatdata[0]. The first stat
            // divides intdata[43] by 60 and rounds with Mathf.RoundToInt, which sends exact halves
            // to the even integer: 4830 gives 80.5 and shows 80, while 4850 gives about 80.83 and
            // shows 81. The last stat uses the "F0" format, so 7.6 shows as 8.
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/PlayerNameText").GetComponent<Text>().text = playerName;
            // Minutes played
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat1").GetComponent<Text>().text = Mathf.RoundToInt(Convert.ToSingle(ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[43]) / 60.00f).ToString();
            // Running meters
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat2").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[19].ToString();
            // Carries
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat3").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[17].ToString();
            // Tackles
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat4").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[4].ToString();
            // Missed tackles
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat5").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[5].ToString();
            // Handling errors
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat6").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[33].ToString();
            // Defenders beaten
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat7").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[45].ToString();
            // Rucks joined
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat8").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[46].ToString();
            // Turnovers forced
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat9").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[16].ToString();
            // Points
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat10").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[3].ToString();
            // Tries
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat11").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[6].ToString();
            //try assists
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat12").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[44].ToString();
            //performance rating
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat13").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].floatdata[0].ToString("F0");
        }
    }

    /// <summary>
    /// Follows the home method step for step on the away panel, reading the tables named
    /// awayteamteamstats, awayteamplayerstats and awayteamlogo. The slot mapping and the panel
    /// layout are repeated in both methods, so a change to one must be copied to the other.
    /// </summary>
    public void matchAwayPlayerStatsClickedUI()
    {
        // The away panel's root path; every Find below builds on it.
        string rootName = "UI/Canvas2/AwayTeamPlayerStatsPanel";
        // Called before any GameObject.Find under the away panel, since Find skips inactive
        // objects.
        enableThisPopUp(rootName);

        // As on the home side, only an exact name match is taken, and a missing table leaves its
        // index at -1.
        int tableNumTeamStats = -1;
        for (int i = 0; i < ui.popupDataTable.Length; i++)
            if (ui.popupDataTable[i].name == "awayteamteamstats")
        {
            tableNumTeamStats = i;
            break;
        }

        // The away player stats table must hold at least _AI_RECRUTMENT_AGE_THRESH rows for the
        // loop below.
        int tableNum = -1;
        for (int i = 0; i < ui.popupDataTable.Length; i++)
            if (ui.popupDataTable[i].name == "awayteamplayerstats")
            {
                tableNum = i;
                break;
            }

        int tableNumLogo = -1;
        for (int i = 0; i < ui.popupDataTable.Length; i++)
            if (ui.popupDataTable[i].name == "awayteamlogo")
            {
                tableNumLogo = i;
                break;
            }

        // The second texture is used when it is non-null; otherwise the first texture is used.
        int logoIndex = 0;
        if (ui.popupDataTable[tableNumLogo].dataRow[0].textures[1] != null)
            logoIndex = 1;

        Texture2D myLogo = ui.popupDataTable[tableNumLogo].dataRow[0].textures[logoIndex];
                      
        // The title takes stringdata[0] and stringdata[1] from the first row of the away team
        // stats table, in that order.
        string awayTeamSetupExternalID = ui.popupDataTable[tableNumTeamStats].dataRow[0].stringdata[0];
        string awayTeamName = ui.popupDataTable[tableNumTeamStats].dataRow[0].stringdata[1];

        int popupDataTableTeamIndex = tableNumTeamStats;
        int popupDataTableIndex = tableNum;

        // Same title format as the home panel: the two strings, then a dash and the localised
        // "Player Statistics".
        GameObject.Find(rootName + "/TitleText").GetComponent<Text>().text = awayTeamSetupExternalID + " " + awayTeamName + " - " + getLocalisedString("Player Statistics");

        GameObject.Find(rootName + "/NextButton/Text").GetComponent<Text>().text = getLocalisedString("Next");
        GameObject.Find(rootName + "/PreviousButton/Text").GetComponent<Text>().text = getLocalisedString("Previous");

        // Creates a new sprite over the full away logo texture, with its pivot at the centre.
        GameObject.Find(rootName + "/TitleText/TeamImage").GetComponent<Image>().sprite = Sprite.Create(myLogo, new Rect(0, 0, myLogo.width, myLogo.height), new Vector2(0.5f, 0.5f));

        // The loop bound is _AI_RECRUTMENT_AGE_THRESH, the same as on the home panel, so both
        // panels fill the same number of rows.
        for (int i = 0; i < _AI_RECRUTMENT_AGE_THRESH; i++)
        {
            // The header abbreviations and help strings are set only when i is 0.
            if (i == 0)
            {
                // The name column header stays blank while each Stat header gets its abbreviation
                // and help text.
                GameObject.Find(rootName + "/HeaderRowImageImage/PlayerNameText").GetComponent<Text>().text = string.Empty;

                // Minutes played
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat1").GetComponent<Text>().text = "MIN";
                // Running meters
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat2").GetComponent<Text>().text = "RM";
                // Carries
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat3").GetComponent<Text>().text = "CR";
                // Tackles
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat4").GetComponent<Text>().text = "T";
                // Missed tackles
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat5").GetComponent<Text>().text = "MT";
                // Handling errors
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat6").GetComponent<Text>().text = "HE";
                // Defenders beaten
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat7").GetComponent<Text>().text = "DB";
                // Rucks joined
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat8").GetComponent<Text>().text = "R";
                // Turnovers forced
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat9").GetComponent<Text>().text = "TF";
                // Points
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat10").GetComponent<Text>().text = "PTS";
                // Tries
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat11").GetComponent<Text>().text = "TR";
                // Try assists
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat12").GetComponent<Text>().text = "A";
                // Performance rating
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat13").GetComponent<Text>().text = "PR";

                // Minutes played
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat1/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Minutes played");
                // Running meters
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat2/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Running meters");
                // Carries
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat3/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Carries");
                // Tackles
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat4/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Tackles");
                // Missed tackles
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat5/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Missed tackles");
                // Handling errors
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat6/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Handling errors");
                // Defenders beaten
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat7/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Defenders beaten");
                // Rucks joined
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat8/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Rucks joined");
                // Turnovers forced
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat9/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Turnovers forced");
                // Points
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat10/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Points");
                // Tries
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat11/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Tries");
                // Try assists
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat12/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Try assists");
                // Performance rating
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat13/HelpTextImage/ForegroundImage/Text").GetComponent<Text>().text = getLocalisedString("Performance rating");

                // Hiding is done after the help texts above are set, since GameObject.Find could
                // not reach those texts once their HelpTextImage is inactive.
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat1/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat2/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat3/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat4/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat5/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat6/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat7/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat8/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat9/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat10/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat11/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat12/HelpTextImage").SetActive(false);
                GameObject.Find(rootName + "/HeaderRowImageImage/Stat13/HelpTextImage").SetActive(false);
            }

            // Uses the same name format as the home panel: intdata[62], the first character of
            // stringdata[0], then stringdata[1], joined by a dot and a space.
            string playerName = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[62] + ". " + ui.popupDataTable[popupDataTableIndex].dataRow[i].stringdata[0][0] + ". " + ui.popupDataTable[popupDataTableIndex].dataRow[i].stringdata[1];

            // Row i + 1 of the away panel gets row i of the away player table. The stat slots
            // match the home mapping, with intdata[43] divided by 60 and rounded for the minutes
            // column, and floatdata[0] shown with no decimals.
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/PlayerNameText").GetComponent<Text>().text = playerName;
            // Minutes played
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat1").GetComponent<Text>().text = Mathf.RoundToInt(Convert.ToSingle(ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[43]) / 60.00f).ToString();
            // Running meters
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat2").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[19].ToString();
            // Carries
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat3").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[17].ToString();
            // Tackles
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat4").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[4].ToString();
            // Missed tackles
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat5").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[5].ToString();
            // Handling errors
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat6").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[33].ToString();
            // Defenders beaten
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat7").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[45].ToString();
            // Rucks joined
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat8").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[46].ToString();
            // Turnovers forced
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat9").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[16].ToString();
            // Points
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat10").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[3].ToString();
            // Tries
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat11").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[6].ToString();
            //try assists
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat12").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].intdata[44].ToString();
            //performance rating
            GameObject.Find(rootName + "/PlayerRowImageImage" + (i + 1) + "/Stat13").GetComponent<Text>().text = ui.popupDataTable[popupDataTableIndex].dataRow[i].floatdata[0].ToString("F0");
        }
    }
    #endregion
}

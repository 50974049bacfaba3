/*
 * Handles a change in the stats leaders drop-down by filling the TopPlayersStatsPanel rows from
 * one entry of ui.dataTable, chosen as the drop-down index plus 6. It first sets the existing row
 * panels inactive, then walks the selected table's data rows in order and writes rank and stat
 * text into the matching PanelN object. Each row is shown in one of two layouts: a compact one
 * with only rank and stat value, or a full one that also shows player name, team logo, player
 * image and a profile button. For a full row it finds the team logo in the "displayteams" table
 * and reads the player's whole record from the players table into a new playerData. It then wires
 * the profile button to populatePlayerCardPopUp with that record. Every UI element is reached
 * through a fixed scene path under UI/Canvas1, so renaming or moving panels in the scene makes
 * GameObject.Find return null for them.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour
{
    /// <summary>
    /// Called with the zero-based index of the chosen drop-down entry. It reads ui.dataTable,
    /// ui.currRoundNum and ui.db, and writes only to scene objects and button listeners. It keeps
    /// no state of its own between calls, so each call rebuilds the panel from the table contents.
    /// </summary>
    public void statsLeadersDropDownChanged(int index)
    {
        // Drop-down entries map onto ui.dataTable starting at position 6: index 0 reads
        // dataTable[6] and index 2 reads dataTable[8]. The drop-down order must therefore match
        // the order of those tables. An index above dataTable.Length - 7 gives a selectedIndex
        // past the end, and the next line throws IndexOutOfRangeException.
        int selectedIndex = index + 6;

        // The panel heading shows the selected table's name field exactly as stored, with no
        // localisation step.
        GameObject.Find("UI/Canvas1/TopPlayersStatsPanel/StatsPanel/ContentPanel/ContentTitleText").GetComponent<Text>().text = ui.dataTable[selectedIndex].name;

        // Clears the panel before refilling it. Panel1 up to Panel{_MIN_TOT_FREE_AGENTS} are
        // deactivated so that rows left over from a previously selected table with more entries do
        // not stay on screen. Rows that the second loop refills are switched back on at the end of
        // their iteration.
        for (int i = 0; i < (_MIN_TOT_FREE_AGENTS); i++)
        {
            // Panel names are 1-based while i is 0-based, so i = 0 addresses Panel1 and i = 4
            // addresses Panel5.
            string playerRowObjectString = "UI/Canvas1/TopPlayersStatsPanel/StatsPanel/ContentPanel/Panel" + (i + 1).ToString();
            // GameObject.Find returns null when no object exists at the path, which is the signal
            // used to stop the loop.
            GameObject playerRowObject = GameObject.Find(playerRowObjectString);
            if (playerRowObject != null)
            {
                playerRowObject.SetActive(false);
            }
            else
            {
                // Stops at the first panel number with no scene object, so a scene with fewer
                // panels than the loop bound ends the loop without an error. Any panels numbered
                // after a gap are not touched.
                break;
            }
        }

        // Fills one panel per data row, in row order, so data row i goes to Panel{i+1} and its
        // rank follows the table's order. The tables must already be sorted the way they should be
        // displayed, because no sorting happens here.
        for (int i = 0; i < ui.dataTable[selectedIndex].numrows; i++)
        {
            // Same 1-based naming as the clearing loop; the child paths below are all built by
            // appending to this string.
            string playerRowObjectString = "UI/Canvas1/TopPlayersStatsPanel/StatsPanel/ContentPanel/Panel" + (i+1).ToString();
            // A null result ends the whole fill at the else branch, so a table with more rows than
            // panels shows only as many rows as there are panels.
            GameObject playerRowObject = GameObject.Find(playerRowObjectString);
            if (playerRowObject != null)
            {


                // team rank
                bool showAsTeamRank = false;
                // check if toggle
                if (ui.dataTable[selectedIndex].selectedRow2 == 1)
                {
                    // For tables whose selectedRow2 equals 1, the full layout is used only once
                    // the current round number is above 1. In round 1 or earlier, every row of
                    // such a table is compact, whatever its values.
                    if (ui.currRoundNum > 1)
                    {
                        // Here the flag means the full layout with images and name, not only that
                        // a team rank is shown.
                        showAsTeamRank = true;
                    }
                }
                // check for stat zero value
                else if ((ui.dataTable[selectedIndex].dataRow[i].floatdata[0] > 0.00f) && (ui.dataTable[selectedIndex].dataRow[i].floatdata[1] > 0.00f))
                {
                    // For other tables, a row gets the full layout only when both floatdata[0] and
                    // floatdata[1] are above zero. For example floatdata {12, 0} gives a compact
                    // row and {12, 3} a full one. A negative value counts the same as zero.
                    showAsTeamRank = true;
                }

                // Compact layout: only the rank and stat texts stay visible. The name, images and
                // profile button are hidden, and the team logo search, the player query and the
                // button wiring in the else branch are skipped entirely.
                if (showAsTeamRank == false)
                {
                    // hide the images
                    GameObject.Find(playerRowObjectString + "/PlayerImage").SetActive(showAsTeamRank);
                    // Each of these calls passes false, because showAsTeamRank is false in this
                    // branch.
                    GameObject.Find(playerRowObjectString + "/TeamLogoImage").SetActive(showAsTeamRank);
                    // Hiding the button also keeps a stale listener from an earlier fill out of
                    // reach in compact rows.
                    GameObject.Find(playerRowObjectString + "/ProfileButton").SetActive(showAsTeamRank);

                    // hide the strings
                    GameObject.Find(playerRowObjectString + "/RankValueText").SetActive(showAsTeamRank);
                    // The name text is hidden and not rewritten, so it keeps whatever text it had
                    // from an earlier fill.
                    GameObject.Find(playerRowObjectString + "/PlayerNameText").SetActive(showAsTeamRank);
                    // Hidden here together with the rank text, but both are re-enabled just below.
                    GameObject.Find(playerRowObjectString + "/StatValueText").SetActive(showAsTeamRank);


                    // The block above switched every element off, including the rank and stat
                    // texts. These two are switched back on here, so the net result is rank and
                    // stat visible and the rest hidden. In this layout the stat text is taken as
                    // stored from stringdata[4], with no number formatting.
                    GameObject.Find(playerRowObjectString + "/RankValueText").SetActive(true);
                    // Must follow the blanket hide above; swapping the order would leave the stat
                    // text hidden.
                    GameObject.Find(playerRowObjectString + "/StatValueText").SetActive(true);

                    // show team rank
                    if (ui.dataTable[selectedIndex].selectedRow2 == 1)
                    {
                        // For selectedRow2 tables, the rank comes as a prepared string in
                        // stringdata[3] rather than from the row position.
                        GameObject.Find(playerRowObjectString + "/RankValueText").GetComponent<Text>().text = ui.dataTable[selectedIndex].dataRow[i].stringdata[3];
                    }
                    // show generic rank
                    else
                    {
                        // Otherwise the rank is the 1-based row position followed by a dot, so the
                        // third row (i = 2) shows "3.".
                        GameObject.Find(playerRowObjectString + "/RankValueText").GetComponent<Text>().text = (i + 1).ToString() + ".";
                    }

                    // show stat value
                    GameObject.Find(playerRowObjectString + "/StatValueText").GetComponent<Text>().text = ui.dataTable[selectedIndex].dataRow[i].stringdata[4];


                }
                else
                {
                    // show the images
                    GameObject.Find(playerRowObjectString + "/PlayerImage").SetActive(showAsTeamRank);
                    // Full layout: showAsTeamRank is true in this branch, so these calls switch
                    // the player image, team logo, profile button and the three texts on.
                    GameObject.Find(playerRowObjectString + "/TeamLogoImage").SetActive(showAsTeamRank);
                    // Turning the button on here means it is clickable even if the player query
                    // further down finds no record and no new listener is added.
                    GameObject.Find(playerRowObjectString + "/ProfileButton").SetActive(showAsTeamRank);

                    // show the strings
                    GameObject.Find(playerRowObjectString + "/RankValueText").SetActive(showAsTeamRank);
                    // Turned on before its text is set below; the text is the first and last name
                    // from stringdata[0] and stringdata[1] joined by one space.
                    GameObject.Find(playerRowObjectString + "/PlayerNameText").SetActive(showAsTeamRank);
                    // The stat value text is written further down, with a layout that depends on
                    // selectedRow2.
                    GameObject.Find(playerRowObjectString + "/StatValueText").SetActive(showAsTeamRank);

                    // show team rank
                    if (ui.dataTable[selectedIndex].selectedRow2 == 1)
                    {
                        // Same rank rule as in the compact branch: a prepared string from
                        // stringdata[3] for selectedRow2 tables.
                        GameObject.Find(playerRowObjectString + "/RankValueText").GetComponent<Text>().text = ui.dataTable[selectedIndex].dataRow[i].stringdata[3];
                    }
                    // show generic rank
                    else
                    {
                        // Row position plus a dot, so the first row shows "1.".
                        GameObject.Find(playerRowObjectString + "/RankValueText").GetComponent<Text>().text = (i + 1).ToString() + ".";
                    }


                    // set player name text
                    GameObject.Find(playerRowObjectString + "/PlayerNameText").GetComponent<Text>().text = ui.dataTable[selectedIndex].dataRow[i].stringdata[0] + " " + ui.dataTable[selectedIndex].dataRow[i].stringdata[1];

                    // show simple stat value
                    if (ui.dataTable[selectedIndex].selectedRow2 == 1)
                    {
                        // floatdata[0] is formatted with stringdata[2] as a .NET numeric format
                        // string. With floatdata[0] = 12.5 and format "0.0", the text is "12.5". A
                        // format string that .NET rejects makes ToString throw a FormatException.
                        GameObject.Find(playerRowObjectString + "/StatValueText").GetComponent<Text>().text = ui.dataTable[selectedIndex].dataRow[i].floatdata[0].ToString(ui.dataTable[selectedIndex].dataRow[i].stringdata[2]);
                    }
                    // show team rank and stat value
                    else
                    {
                        // Other tables put stringdata[3] and a space in front of the formatted
                        // value. With stringdata[3] = "X", floatdata[0] = 12.5 and format "0.0",
                        // the text is "X 12.5".
                        GameObject.Find(playerRowObjectString + "/StatValueText").GetComponent<Text>().text = ui.dataTable[selectedIndex].dataRow[i].stringdata[3] + " " + ui.dataTable[selectedIndex].dataRow[i].floatdata[0].ToString(ui.dataTable[selectedIndex].dataRow[i].stringdata[2]);
                    }


                    // get team logo
                    for (int j = 0; j < ui.dataTable.Length; j++)
                    {
                        // Searches every table named "displayteams", not only the first, for the
                        // team whose intdata[0] equals this row's intdata[1]. If no team matches,
                        // the logo Image keeps the sprite it already had, which may come from an
                        // earlier fill of the same panel.
                        if (ui.dataTable[j].name == "displayteams")
                        {
                            // Scans the team rows linearly. The cost is the number of team rows
                            // for each displayed player row.
                            for (int k = 0; k < ui.dataTable[j].dataRow.Length; k++)
                            {
                                // intdata[1] of a leader row is the key matched against intdata[0]
                                // of a team row. Both must use the same id scheme for the lookup
                                // to succeed.
                                if (ui.dataTable[j].dataRow[k].intdata[0] == ui.dataTable[selectedIndex].dataRow[i].intdata[1])
                                {
                                    // Builds a new sprite covering the whole of textures[1] with a
                                    // centred pivot (0.5, 0.5). A new Sprite object is created on
                                    // every call, even when the same team appears in several rows.
                                    GameObject.Find(playerRowObjectString + "/TeamLogoImage").GetComponent<Image>().sprite = Sprite.Create(ui.dataTable[j].dataRow[k].textures[1], new Rect(0.0f, 0.0f, ui.dataTable[j].dataRow[k].textures[1].width, ui.dataTable[j].dataRow[k].textures[1].height), new Vector2(0.5f, 0.5f));
                                    // The break only ends the scan of this table's rows; the outer
                                    // loop still checks any further tables with the same name.
                                    break;
                                }
                            }
                        }
                    }


                    // get player image
                    string viewPlayerSQLString = string.Empty;
                    // A fresh playerData is made for each row. Because it is declared inside the
                    // loop body, each profile button's delegate below captures its own instance
                    // rather than the last row's.
                    playerData player = new playerData();
                    // Loads one player by the id in the row's intdata[0]. The position of each
                    // column in this SELECT list fixes the DBreader1 index used below, from
                    // playerid at 0 and teamid at 1 to injuryweeksremaining at 278. Adding,
                    // removing or reordering a column therefore means shifting every later index
                    // in the reads that follow.
                    viewPlayerSQLString = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining FROM players WHERE playerid = " + ui.dataTable[selectedIndex].dataRow[i].intdata[0].ToString() + ";";

                    // Both lists are replaced before use; the empty instances only give the
                    // variables a starting value.
                    ArrayList DBreader1 = new ArrayList();
                    ArrayList playerTable = new ArrayList();

                    // The result is used as a list of rows, each cast to an ArrayList of column
                    // values in SELECT order.
                    playerTable = ui.db.BasicQueryReturnArrayList(viewPlayerSQLString);

                    // If the query returns no row, nothing from here to the end of the branch
                    // runs. The row is still shown, but it keeps its previous avatar and profile
                    // button listener.
                    if (playerTable.Count > 0)
                    {
                        // Only the first returned row is read; any further rows with the same
                        // player id are ignored.
                        DBreader1 = (ArrayList)playerTable[0];

                        // basic data ************************************
                        player.ID = Convert.ToInt32(DBreader1[0].ToString()); 
                        player.leagueTeamID = Convert.ToInt32(DBreader1[1].ToString()); 
                        player.firstname = DBreader1[2].ToString(); 
                        player.lastname = DBreader1[3].ToString(); 
                        player.trycelebration = Convert.ToInt32(DBreader1[4].ToString());

                        // player attributes
                        player.attributes.age = Convert.ToInt32(DBreader1[5].ToString()); 
                        player.attributes.height = Convert.ToSingle(DBreader1[6].ToString()); 
                        player.attributes.weight = Convert.ToSingle(DBreader1[7].ToString()); 
                        player.attributes.speed = Convert.ToSingle(DBreader1[8].ToString()); 
                        player.attributes.acceleration = Convert.ToSingle(DBreader1[9].ToString()); 
                        player.attributes.awareness = Convert.ToSingle(DBreader1[10].ToString()); 
                        player.attributes.discipline = Convert.ToSingle(DBreader1[11].ToString()); 
                        player.attributes.fitness = Convert.ToSingle(DBreader1[12].ToString()); 
                        player.attributes.tackling = Convert.ToSingle(DBreader1[13].ToString()); 
                        player.attributes.agility = Convert.ToSingle(DBreader1[14].ToString()); 
                        player.attributes.elusiveness = Convert.ToSingle(DBreader1[15].ToString()); 
                        player.attributes.fend = Convert.ToSingle(DBreader1[16].ToString()); 
                        player.attributes.breaktackle = Convert.ToSingle(DBreader1[17].ToString()); 
                        player.attributes.strength = Convert.ToSingle(DBreader1[18].ToString()); 
                        player.attributes.handling = Convert.ToSingle(DBreader1[19].ToString()); 
                        player.attributes.highball = Convert.ToSingle(DBreader1[20].ToString()); 
                        player.attributes.lineoutjumping = Convert.ToSingle(DBreader1[21].ToString()); 
                        player.attributes.lineoutthrow = Convert.ToSingle(DBreader1[22].ToString()); 
                        player.attributes.rucking = Convert.ToSingle(DBreader1[23].ToString()); 
                        player.attributes.scrummaging = Convert.ToSingle(DBreader1[24].ToString()); 
                        player.attributes.form = Convert.ToSingle(DBreader1[25].ToString()); 
                        player.attributes.passing = Convert.ToSingle(DBreader1[26].ToString()); 
                        player.attributes.kicking = Convert.ToSingle(DBreader1[27].ToString()); 
                        player.attributes.goalkicking = Convert.ToSingle(DBreader1[28].ToString()); 
                        player.attributes.finesse = Convert.ToSingle(DBreader1[29].ToString()); 
                        player.attributes.injury = Convert.ToSingle(DBreader1[30].ToString());
                        player.attributes.offloads = Convert.ToSingle(DBreader1[31].ToString());
                        player.attributes.bodyfat = Convert.ToSingle(DBreader1[32].ToString());
                        player.attributes.leadership = Convert.ToSingle(DBreader1[33].ToString());

                        // The initial attribute values repeat the same 29 attributes, in the same
                        // order, from column 34 to column 62.
                        player.attributesInit.age = Convert.ToInt32(DBreader1[34].ToString());
                        player.attributesInit.height = Convert.ToSingle(DBreader1[35].ToString());
                        player.attributesInit.weight = Convert.ToSingle(DBreader1[36].ToString());
                        player.attributesInit.speed = Convert.ToSingle(DBreader1[37].ToString());
                        player.attributesInit.acceleration = Convert.ToSingle(DBreader1[38].ToString());
                        player.attributesInit.awareness = Convert.ToSingle(DBreader1[39].ToString());
                        player.attributesInit.discipline = Convert.ToSingle(DBreader1[40].ToString());
                        player.attributesInit.fitness = Convert.ToSingle(DBreader1[41].ToString());
                        player.attributesInit.tackling = Convert.ToSingle(DBreader1[42].ToString());
                        player.attributesInit.agility = Convert.ToSingle(DBreader1[43].ToString());
                        player.attributesInit.elusiveness = Convert.ToSingle(DBreader1[44].ToString());
                        player.attributesInit.fend = Convert.ToSingle(DBreader1[45].ToString());
                        player.attributesInit.breaktackle = Convert.ToSingle(DBreader1[46].ToString());
                        player.attributesInit.strength = Convert.ToSingle(DBreader1[47].ToString());
                        player.attributesInit.handling = Convert.ToSingle(DBreader1[48].ToString());
                        player.attributesInit.highball = Convert.ToSingle(DBreader1[49].ToString());
                        player.attributesInit.lineoutjumping = Convert.ToSingle(DBreader1[50].ToString());
                        player.attributesInit.lineoutthrow = Convert.ToSingle(DBreader1[51].ToString());
                        player.attributesInit.rucking = Convert.ToSingle(DBreader1[52].ToString());
                        player.attributesInit.scrummaging = Convert.ToSingle(DBreader1[53].ToString());
                        player.attributesInit.form = Convert.ToSingle(DBreader1[54].ToString());
                        player.attributesInit.passing = Convert.ToSingle(DBreader1[55].ToString());
                        player.attributesInit.kicking = Convert.ToSingle(DBreader1[56].ToString());
                        player.attributesInit.goalkicking = Convert.ToSingle(DBreader1[57].ToString());
                        player.attributesInit.finesse = Convert.ToSingle(DBreader1[58].ToString());
                        player.attributesInit.injury = Convert.ToSingle(DBreader1[59].ToString());
                        player.attributesInit.offloads = Convert.ToSingle(DBreader1[60].ToString());
                        player.attributesInit.bodyfat = Convert.ToSingle(DBreader1[61].ToString());
                        player.attributesInit.leadership = Convert.ToSingle(DBreader1[62].ToString());

                        // Columns 63 to 74 hold overall rating, market value, country, retirement
                        // age, preferred position, contract and training settings, and weekly pay.
                        player.ovr = Convert.ToSingle(DBreader1[63].ToString());
                        player.emv = Convert.ToSingle(DBreader1[64].ToString());
                        player.country = DBreader1[65].ToString();
                        player.reitrementAge = Convert.ToInt32(DBreader1[66].ToString());
                        player.prefposID = Convert.ToInt32(DBreader1[67].ToString());
                        player.contractrenewsetting = Convert.ToInt32(DBreader1[68].ToString());
                        player.contractweeksremaining = Convert.ToInt32(DBreader1[69].ToString());
                        player.physicaltrainingsetting = Convert.ToInt32(DBreader1[70].ToString());
                        player.skilltrainingsetting = Convert.ToInt32(DBreader1[71].ToString());
                        player.focustrainingsetting = Convert.ToInt32(DBreader1[72].ToString());
                        player.weighttrainingsetting = Convert.ToInt32(DBreader1[73].ToString());
                        player.weeklypay = Convert.ToSingle(DBreader1[74].ToString());
                        // listedfortransfer is read from the column position given by the constant
                        // _PLAYERS_IN_DRAFT rather than a literal index, so that constant's value
                        // decides which column lands in this field.
                        player.listedfortransfer = Convert.ToInt32(DBreader1[_PLAYERS_IN_DRAFT].ToString());

                        // Columns 76 to 83 hold the eight role ratings, in SELECT order from
                        // spaceAttackOVR to lineoutOVR.
                        player.spaceAttackOVR = Convert.ToSingle(DBreader1[76].ToString());
                        player.powerAttackOVR = Convert.ToSingle(DBreader1[77].ToString());
                        player.defenseOVR = Convert.ToSingle(DBreader1[78].ToString());
                        player.playmakerOVR = Convert.ToSingle(DBreader1[79].ToString());
                        player.superbootOVR = Convert.ToSingle(DBreader1[80].ToString());
                        player.ruckOVR = Convert.ToSingle(DBreader1[81].ToString());
                        player.scrumOVR = Convert.ToSingle(DBreader1[82].ToString());
                        player.lineoutOVR = Convert.ToSingle(DBreader1[83].ToString());

                        // player appearance *************************************
                        player.appearance.skinColor = Convert.ToInt32(DBreader1[84].ToString());
                        player.appearance.baseNum = Convert.ToInt32(DBreader1[85].ToString());
                        player.appearance.face = Convert.ToInt32(DBreader1[86].ToString());
                        player.appearance.lips = Convert.ToInt32(DBreader1[87].ToString());
                        player.appearance.lipsPosVert = Convert.ToSingle(DBreader1[88].ToString());
                        player.appearance.ears = Convert.ToInt32(DBreader1[89].ToString());
                        player.appearance.eyeColor = Convert.ToInt32(DBreader1[90].ToString());
                        player.appearance.eyes = Convert.ToInt32(DBreader1[91].ToString());
                        player.appearance.eyesPosVert = Convert.ToSingle(DBreader1[92].ToString());
                        player.appearance.eyebrows = Convert.ToInt32(DBreader1[93].ToString());
                        player.appearance.nose = Convert.ToInt32(DBreader1[94].ToString());
                        player.appearance.nosePosVert = Convert.ToSingle(DBreader1[95].ToString());
                        player.appearance.hasHair = Convert.ToInt32(DBreader1[96].ToString());
                        player.appearance.hairColor = Convert.ToInt32(DBreader1[97].ToString());
                        player.appearance.hair = Convert.ToInt32(DBreader1[98].ToString());
                        player.appearance.wrinkles = Convert.ToInt32(DBreader1[99].ToString());
                        player.appearance.stubble = Convert.ToInt32(DBreader1[100].ToString());
                        player.appearance.beard = Convert.ToInt32(DBreader1[101].ToString());

                        // players stats ******************************************
                        player.statsCurrSeason.P = Convert.ToUInt16(DBreader1[102].ToString());
                        player.statsCurrSeason.MIN = Convert.ToUInt16(DBreader1[103].ToString());
                        player.statsCurrSeason.CR = Convert.ToUInt16(DBreader1[104].ToString());
                        player.statsCurrSeason.RM = Convert.ToInt32(DBreader1[105].ToString());
                        player.statsCurrSeason.DB = Convert.ToUInt16(DBreader1[106].ToString());
                        player.statsCurrSeason.T = Convert.ToUInt16(DBreader1[107].ToString());
                        player.statsCurrSeason.TM = Convert.ToUInt16(DBreader1[108].ToString());
                        player.statsCurrSeason.TA = Convert.ToUInt16(DBreader1[109].ToString());
                        player.statsCurrSeason.PO = Convert.ToUInt16(DBreader1[110].ToString());
                        player.statsCurrSeason.PT = Convert.ToUInt16(DBreader1[111].ToString());
                        player.statsCurrSeason.IT = Convert.ToUInt16(DBreader1[112].ToString());
                        player.statsCurrSeason.FP = Convert.ToUInt16(DBreader1[113].ToString());
                        player.statsCurrSeason.O = Convert.ToUInt16(DBreader1[114].ToString());
                        player.statsCurrSeason.RJ = Convert.ToUInt16(DBreader1[115].ToString());
                        player.statsCurrSeason.RJQ = Convert.ToUInt16(DBreader1[116].ToString());
                        player.statsCurrSeason.TF = Convert.ToUInt16(DBreader1[117].ToString());
                        player.statsCurrSeason.TC = Convert.ToUInt16(DBreader1[118].ToString());
                        player.statsCurrSeason.PF = Convert.ToUInt16(DBreader1[119].ToString());
                        player.statsCurrSeason.PC = Convert.ToUInt16(DBreader1[120].ToString());
                        player.statsCurrSeason.HE = Convert.ToUInt16(DBreader1[121].ToString());
                        player.statsCurrSeason.CS = Convert.ToUInt16(DBreader1[122].ToString());
                        player.statsCurrSeason.CA = Convert.ToUInt16(DBreader1[123].ToString());
                        player.statsCurrSeason.PS = Convert.ToUInt16(DBreader1[124].ToString());
                        player.statsCurrSeason.PA = Convert.ToUInt16(DBreader1[125].ToString());
                        player.statsCurrSeason.DG = Convert.ToUInt16(DBreader1[126].ToString());
                        player.statsCurrSeason.TR = Convert.ToUInt16(DBreader1[127].ToString());
                        player.statsCurrSeason.A = Convert.ToUInt16(DBreader1[128].ToString());
                        player.statsCurrSeason.PTS = Convert.ToUInt16(DBreader1[129].ToString());
                        player.statsCurrSeason.LJA = Convert.ToUInt16(DBreader1[130].ToString());
                        player.statsCurrSeason.LJD = Convert.ToUInt16(DBreader1[131].ToString());
                        player.statsCurrSeason.LTA = Convert.ToUInt16(DBreader1[132].ToString());
                        player.statsCurrSeason.LTD = Convert.ToUInt16(DBreader1[133].ToString());
                        player.statsCurrSeason.LCA = Convert.ToUInt16(DBreader1[134].ToString());
                        player.statsCurrSeason.LCD = Convert.ToUInt16(DBreader1[135].ToString());
                        player.statsCurrSeason.LHA = Convert.ToUInt16(DBreader1[136].ToString());
                        player.statsCurrSeason.LHD = Convert.ToUInt16(DBreader1[137].ToString());
                        player.statsCurrSeason.LTO = Convert.ToUInt16(DBreader1[138].ToString());
                        player.statsCurrSeason.LT = Convert.ToUInt16(DBreader1[139].ToString());
                        player.statsCurrSeason.NS = Convert.ToUInt16(DBreader1[140].ToString());
                        player.statsCurrSeason.SPA = Convert.ToUInt16(DBreader1[141].ToString());
                        player.statsCurrSeason.SPD = Convert.ToUInt16(DBreader1[142].ToString());
                        player.statsCurrSeason.PR = Convert.ToSingle(DBreader1[143].ToString());

                        // The all-seasons block uses the same 42-field layout, shifted by 42
                        // columns: 144 to 185.
                        player.statsAllSeasons.P = Convert.ToUInt16(DBreader1[144].ToString());
                        player.statsAllSeasons.MIN = Convert.ToUInt16(DBreader1[145].ToString());
                        player.statsAllSeasons.CR = Convert.ToUInt16(DBreader1[146].ToString());
                        player.statsAllSeasons.RM = Convert.ToInt32(DBreader1[147].ToString());
                        player.statsAllSeasons.DB = Convert.ToUInt16(DBreader1[148].ToString());
                        player.statsAllSeasons.T = Convert.ToUInt16(DBreader1[149].ToString());
                        player.statsAllSeasons.TM = Convert.ToUInt16(DBreader1[150].ToString());
                        player.statsAllSeasons.TA = Convert.ToUInt16(DBreader1[151].ToString());
                        player.statsAllSeasons.PO = Convert.ToUInt16(DBreader1[152].ToString());
                        player.statsAllSeasons.PT = Convert.ToUInt16(DBreader1[153].ToString());
                        player.statsAllSeasons.IT = Convert.ToUInt16(DBreader1[154].ToString());
                        player.statsAllSeasons.FP = Convert.ToUInt16(DBreader1[155].ToString());
                        player.statsAllSeasons.O = Convert.ToUInt16(DBreader1[156].ToString());
                        player.statsAllSeasons.RJ = Convert.ToUInt16(DBreader1[157].ToString());
                        player.statsAllSeasons.RJQ = Convert.ToUInt16(DBreader1[158].ToString());
                        player.statsAllSeasons.TF = Convert.ToUInt16(DBreader1[159].ToString());
                        player.statsAllSeasons.TC = Convert.ToUInt16(DBreader1[160].ToString());
                        player.statsAllSeasons.PF = Convert.ToUInt16(DBreader1[161].ToString());
                        player.statsAllSeasons.PC = Convert.ToUInt16(DBreader1[162].ToString());
                        player.statsAllSeasons.HE = Convert.ToUInt16(DBreader1[163].ToString());
                        player.statsAllSeasons.CS = Convert.ToUInt16(DBreader1[164].ToString());
                        player.statsAllSeasons.CA = Convert.ToUInt16(DBreader1[165].ToString());
                        player.statsAllSeasons.PS = Convert.ToUInt16(DBreader1[166].ToString());
                        player.statsAllSeasons.PA = Convert.ToUInt16(DBreader1[167].ToString());
                        player.statsAllSeasons.DG = Convert.ToUInt16(DBreader1[168].ToString());
                        player.statsAllSeasons.TR = Convert.ToUInt16(DBreader1[169].ToString());
                        player.statsAllSeasons.A = Convert.ToUInt16(DBreader1[170].ToString());
                        player.statsAllSeasons.PTS = Convert.ToUInt16(DBreader1[171].ToString());
                        player.statsAllSeasons.LJA = Convert.ToUInt16(DBreader1[172].ToString());
                        player.statsAllSeasons.LJD = Convert.ToUInt16(DBreader1[173].ToString());
                        player.statsAllSeasons.LTA = Convert.ToUInt16(DBreader1[174].ToString());
                        player.statsAllSeasons.LTD = Convert.ToUInt16(DBreader1[175].ToString());
                        player.statsAllSeasons.LCA = Convert.ToUInt16(DBreader1[176].ToString());
                        player.statsAllSeasons.LCD = Convert.ToUInt16(DBreader1[177].ToString());
                        player.statsAllSeasons.LHA = Convert.ToUInt16(DBreader1[178].ToString());
                        player.statsAllSeasons.LHD = Convert.ToUInt16(DBreader1[179].ToString());
                        player.statsAllSeasons.LTO = Convert.ToUInt16(DBreader1[180].ToString());
                        player.statsAllSeasons.LT = Convert.ToUInt16(DBreader1[181].ToString());
                        player.statsAllSeasons.NS = Convert.ToUInt16(DBreader1[182].ToString());
                        player.statsAllSeasons.SPA = Convert.ToUInt16(DBreader1[183].ToString());
                        player.statsAllSeasons.SPD = Convert.ToUInt16(DBreader1[184].ToString());
                        player.statsAllSeasons.PR = Convert.ToSingle(DBreader1[185].ToString());

                        // The international block uses the same layout again, at columns 186 to
                        // 227.
                        player.statsInternational.P = Convert.ToUInt16(DBreader1[186].ToString());
                        player.statsInternational.MIN = Convert.ToUInt16(DBreader1[187].ToString());
                        player.statsInternational.CR = Convert.ToUInt16(DBreader1[188].ToString());
                        player.statsInternational.RM = Convert.ToInt32(DBreader1[189].ToString());
                        player.statsInternational.DB = Convert.ToUInt16(DBreader1[190].ToString());
                        player.statsInternational.T = Convert.ToUInt16(DBreader1[191].ToString());
                        player.statsInternational.TM = Convert.ToUInt16(DBreader1[192].ToString());
                        player.statsInternational.TA = Convert.ToUInt16(DBreader1[193].ToString());
                        player.statsInternational.PO = Convert.ToUInt16(DBreader1[194].ToString());
                        player.statsInternational.PT = Convert.ToUInt16(DBreader1[195].ToString());
                        player.statsInternational.IT = Convert.ToUInt16(DBreader1[196].ToString());
                        player.statsInternational.FP = Convert.ToUInt16(DBreader1[197].ToString());
                        player.statsInternational.O = Convert.ToUInt16(DBreader1[198].ToString());
                        player.statsInternational.RJ = Convert.ToUInt16(DBreader1[199].ToString());
                        player.statsInternational.RJQ = Convert.ToUInt16(DBreader1[200].ToString());
                        player.statsInternational.TF = Convert.ToUInt16(DBreader1[201].ToString());
                        player.statsInternational.TC = Convert.ToUInt16(DBreader1[202].ToString());
                        player.statsInternational.PF = Convert.ToUInt16(DBreader1[203].ToString());
                        player.statsInternational.PC = Convert.ToUInt16(DBreader1[204].ToString());
                        player.statsInternational.HE = Convert.ToUInt16(DBreader1[205].ToString());
                        player.statsInternational.CS = Convert.ToUInt16(DBreader1[206].ToString());
                        player.statsInternational.CA = Convert.ToUInt16(DBreader1[207].ToString());
                        player.statsInternational.PS = Convert.ToUInt16(DBreader1[208].ToString());
                        player.statsInternational.PA = Convert.ToUInt16(DBreader1[209].ToString());
                        player.statsInternational.DG = Convert.ToUInt16(DBreader1[210].ToString());
                        player.statsInternational.TR = Convert.ToUInt16(DBreader1[211].ToString());
                        player.statsInternational.A = Convert.ToUInt16(DBreader1[212].ToString());
                        player.statsInternational.PTS = Convert.ToUInt16(DBreader1[213].ToString());
                        player.statsInternational.LJA = Convert.ToUInt16(DBreader1[214].ToString());
                        player.statsInternational.LJD = Convert.ToUInt16(DBreader1[215].ToString());
                        player.statsInternational.LTA = Convert.ToUInt16(DBreader1[216].ToString());
                        player.statsInternational.LTD = Convert.ToUInt16(DBreader1[217].ToString());
                        player.statsInternational.LCA = Convert.ToUInt16(DBreader1[218].ToString());
                        player.statsInternational.LCD = Convert.ToUInt16(DBreader1[219].ToString());
                        player.statsInternational.LHA = Convert.ToUInt16(DBreader1[220].ToString());
                        player.statsInternational.LHD = Convert.ToUInt16(DBreader1[221].ToString());
                        player.statsInternational.LTO = Convert.ToUInt16(DBreader1[222].ToString());
                        player.statsInternational.LT = Convert.ToUInt16(DBreader1[223].ToString());
                        player.statsInternational.NS = Convert.ToUInt16(DBreader1[224].ToString());
                        player.statsInternational.SPA = Convert.ToUInt16(DBreader1[225].ToString());
                        player.statsInternational.SPD = Convert.ToUInt16(DBreader1[226].ToString());
                        player.statsInternational.PR = Convert.ToSingle(DBreader1[227].ToString());

                        // The single-game-high block is the last of the four stats blocks, at
                        // columns 228 to 269.
                        player.statsSingleGameHigh.P = Convert.ToUInt16(DBreader1[228].ToString());
                        player.statsSingleGameHigh.MIN = Convert.ToUInt16(DBreader1[229].ToString());
                        player.statsSingleGameHigh.CR = Convert.ToUInt16(DBreader1[230].ToString());
                        player.statsSingleGameHigh.RM = Convert.ToInt32(DBreader1[231].ToString());
                        player.statsSingleGameHigh.DB = Convert.ToUInt16(DBreader1[232].ToString());
                        player.statsSingleGameHigh.T = Convert.ToUInt16(DBreader1[233].ToString());
                        player.statsSingleGameHigh.TM = Convert.ToUInt16(DBreader1[234].ToString());
                        player.statsSingleGameHigh.TA = Convert.ToUInt16(DBreader1[235].ToString());
                        player.statsSingleGameHigh.PO = Convert.ToUInt16(DBreader1[236].ToString());
                        player.statsSingleGameHigh.PT = Convert.ToUInt16(DBreader1[237].ToString());
                        player.statsSingleGameHigh.IT = Convert.ToUInt16(DBreader1[238].ToString());
                        player.statsSingleGameHigh.FP = Convert.ToUInt16(DBreader1[239].ToString());
                        player.statsSingleGameHigh.O = Convert.ToUInt16(DBreader1[240].ToString());
                        player.statsSingleGameHigh.RJ = Convert.ToUInt16(DBreader1[241].ToString());
                        player.statsSingleGameHigh.RJQ = Convert.ToUInt16(DBreader1[242].ToString());
                        player.statsSingleGameHigh.TF = Convert.ToUInt16(DBreader1[243].ToString());
                        player.statsSingleGameHigh.TC = Convert.ToUInt16(DBreader1[244].ToString());
                        player.statsSingleGameHigh.PF = Convert.ToUInt16(DBreader1[245].ToString());
                        player.statsSingleGameHigh.PC = Convert.ToUInt16(DBreader1[246].ToString());
                        player.statsSingleGameHigh.HE = Convert.ToUInt16(DBreader1[247].ToString());
                        player.statsSingleGameHigh.CS = Convert.ToUInt16(DBreader1[248].ToString());
                        player.statsSingleGameHigh.CA = Convert.ToUInt16(DBreader1[249].ToString());
                        player.statsSingleGameHigh.PS = Convert.ToUInt16(DBreader1[250].ToString());
                        player.statsSingleGameHigh.PA = Convert.ToUInt16(DBreader1[251].ToString());
                        player.statsSingleGameHigh.DG = Convert.ToUInt16(DBreader1[252].ToString());
                        player.statsSingleGameHigh.TR = Convert.ToUInt16(DBreader1[253].ToString());
                        player.statsSingleGameHigh.A = Convert.ToUInt16(DBreader1[254].ToString());
                        player.statsSingleGameHigh.PTS = Convert.ToUInt16(DBreader1[255].ToString());
                        player.statsSingleGameHigh.LJA = Convert.ToUInt16(DBreader1[256].ToString());
                        player.statsSingleGameHigh.LJD = Convert.ToUInt16(DBreader1[257].ToString());
                        player.statsSingleGameHigh.LTA = Convert.ToUInt16(DBreader1[258].ToString());
                        player.statsSingleGameHigh.LTD = Convert.ToUInt16(DBreader1[259].ToString());
                        player.statsSingleGameHigh.LCA = Convert.ToUInt16(DBreader1[260].ToString());
                        player.statsSingleGameHigh.LCD = Convert.ToUInt16(DBreader1[261].ToString());
                        player.statsSingleGameHigh.LHA = Convert.ToUInt16(DBreader1[262].ToString());
                        player.statsSingleGameHigh.LHD = Convert.ToUInt16(DBreader1[263].ToString());
                        player.statsSingleGameHigh.LTO = Convert.ToUInt16(DBreader1[264].ToString());
                        player.statsSingleGameHigh.LT = Convert.ToUInt16(DBreader1[265].ToString());
                        player.statsSingleGameHigh.NS = Convert.ToUInt16(DBreader1[266].ToString());
                        player.statsSingleGameHigh.SPA = Convert.ToUInt16(DBreader1[267].ToString());
                        player.statsSingleGameHigh.SPD = Convert.ToUInt16(DBreader1[268].ToString());
                        player.statsSingleGameHigh.PR = Convert.ToSingle(DBreader1[269].ToString());

                        // The training fractions and previous-gain values with their settings take
                        // columns 270 to 275.
                        player.uniqueTrainingFracPhysAtt = Convert.ToSingle(DBreader1[270].ToString());
                        player.uniqueTrainingFracSkills = Convert.ToSingle(DBreader1[271].ToString());
                        player.physicalpreviousgain = Convert.ToSingle(DBreader1[272].ToString());
                        player.physicalpreviousgainSetting = Convert.ToInt32(DBreader1[273].ToString());
                        player.skillpreviousgain = Convert.ToSingle(DBreader1[274].ToString());
                        player.skillpreviousgainSetting = Convert.ToInt32(DBreader1[275].ToString());

                        // The image file name in column 276 is used below as the resource name for
                        // the stored avatar.
                        player.player_image_file = DBreader1[276].ToString();
                        // Injury type and remaining weeks close the record at columns 277 and 278;
                        // weeks are parsed as a float.
                        player.injurytype = Convert.ToInt32(DBreader1[277].ToString());
                        player.injuryweeksremaining = Convert.ToSingle(DBreader1[278].ToString());

                        // Both temporary arrays get five elements, each set to 0.
                        player.tempintarray1 = new int[(5)];
                        for (int j = 0; j < (player.tempintarray1.Length); j++)
                        {
                            player.tempintarray1[j] = 0;
                        }
                        player.tempintarray2 = new int[(5)];
                        for (int j = 0; j < (player.tempintarray2.Length); j++)
                        {
                            player.tempintarray2[j] = 0;
                        }

                        // Starting from empty strings means a player with teamid 0 or below, or
                        // one whose team query returns no row, ends up with an empty city and team
                        // name.
                        player.leagueteamcity = string.Empty;
                        player.leagueteamname = string.Empty;

                        // Only a positive team id triggers the second query; other ids skip it.
                        if (player.leagueTeamID > 0)
                        {
                            string league_team_sql_string = string.Empty;
                            // The id is an int turned into text, so only digits and possibly a
                            // minus sign can enter this statement.
                            league_team_sql_string = "SELECT teamcity, teamname FROM teams WHERE teamid = " + (player.leagueTeamID).ToString() + ";";

                            ArrayList db_team = new ArrayList();
                            ArrayList db_team2 = new ArrayList();

                            db_team = ui.db.BasicQueryReturnArrayList(league_team_sql_string);

                            // Only the first matching team row is read; column 0 is the city and
                            // column 1 is the team name, as in the SELECT list.
                            if (db_team.Count > 0)
                            {
                                db_team2 = (ArrayList)db_team[0];
                                player.leagueteamcity = db_team2[0].ToString();
                                player.leagueteamname = db_team2[1].ToString();
                            }
                        }

                        // Clears the avatar reference before a new texture is chosen for this
                        // player.
                        player.player_avatar = null;

                        // Asks Unity to unload assets that nothing references any more, such as
                        // avatar textures loaded for earlier fills. The call runs asynchronously
                        // and is repeated for every full row that found a player record.
                        Resources.UnloadUnusedAssets();

                        bool useExistingImage = false;

                        useExistingImage = true;

                        if (useExistingImage)
                        {
                            // Looks for a prebuilt texture under a Resources folder at
                            // playerimages/150x150, named by player_image_file.
                            if (Resources.Load("playerimages/150x150/" + player.player_image_file) != null)
                            {
                                // Resources.Load is called again here for the same path, and its
                                // result is cast to Texture2D.
                                player.player_avatar = Resources.Load("playerimages/150x150/" + player.player_image_file) as Texture2D;

                            }
                            else
                            {
                                // When no prebuilt image exists, GenerateAvatarTexNew is given the
                                // whole loaded record to produce the texture.
                                player.player_avatar = GenerateAvatarTexNew(player);
                            }
                        }

                        // Creates a sprite over the full avatar texture with a centred pivot. A
                        // new sprite is made on every fill rather than reused.
                        GameObject.Find(playerRowObjectString + "/PlayerImage").GetComponent<Image>().sprite = Sprite.Create(player.player_avatar, new Rect(0.0f, 0.0f, player.player_avatar.width, player.player_avatar.height), new Vector2(0.5f, 0.5f));

                        // The button label is set through getLocalisedString on every fill, so it
                        // follows the current language.
                        GameObject.Find(playerRowObjectString + "/ProfileButton/Text").GetComponent<Text>().text = getLocalisedString("Profile");
                        // The same buttons are reused each time the drop-down changes, so old
                        // listeners are removed first. Without this, one click would open a card
                        // for every player previously shown in that row.
                        GameObject.Find(playerRowObjectString + "/ProfileButton").GetComponent<Button>().onClick.RemoveAllListeners();
                        // The delegate captures this row's player, so clicking opens the card for
                        // the record loaded above rather than re-querying the database.
                        GameObject.Find(playerRowObjectString + "/ProfileButton").GetComponent<Button>().onClick.AddListener(delegate { populatePlayerCardPopUp(player); });
                    }
                }

                // show the row
                playerRowObject.SetActive(true);

                
                
            }
            else
            {
                // No panel exists for this row number, so filling stops here. The remaining data
                // rows are not shown, and panels already filled stay active.
                break;
            }
        }
    }
}

/*
 * Drives the squad selection screen: a scrollable list of the user's players, a pitch view with
 * one panel per squad position, and two popups that link them. Every method looks up its tables by
 * name on each call: the player table named "playertable" and the data tables "selplayerpos"
 * (position rows) and "squads" (lineups). No indices are cached between calls. Assignment can
 * start from either side: picking a list player stores its row and opens the position popup, or
 * picking a pitch position stores its row and opens the player popup. Either path's second click
 * writes the player's ID into the selected squad row, clears it from other columns, and redraws
 * the pitch.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Threading;

using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour
{
    //***************** Squad UI *****************
    public void populateSquadPlayerList()
    {
        // Header and title labels are reset from localised strings on every call, so a change of
        // language is picked up the next time the list is built.
        GameObject.Find("UI/Canvas1/SquadSelectionPanel/PlayersPanel/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Squad");
        GameObject.Find("UI/Canvas1/SquadSelectionPanel/PlayersPanel/Scroll View/HeaderPanel/PlayerNameText").GetComponent<Text>().text = getLocalisedString("Name");
        GameObject.Find("UI/Canvas1/SquadSelectionPanel/PlayersPanel/Scroll View/HeaderPanel/AgeText").GetComponent<Text>().text = getLocalisedString("Age");
        GameObject.Find("UI/Canvas1/SquadSelectionPanel/PlayersPanel/Scroll View/HeaderPanel/HeightText").GetComponent<Text>().text = getLocalisedString("Height");
        GameObject.Find("UI/Canvas1/SquadSelectionPanel/PlayersPanel/Scroll View/HeaderPanel/WeightText").GetComponent<Text>().text = getLocalisedString("Weight");
        GameObject.Find("UI/Canvas1/SquadSelectionPanel/PlayersPanel/Scroll View/HeaderPanel/PrefPosText").GetComponent<Text>().text = getLocalisedString("Preferred position");
        GameObject.Find("UI/Canvas1/SquadSelectionPanel/PlayersPanel/Scroll View/HeaderPanel/OvrText").GetComponent<Text>().text = getLocalisedString("OVR");

        //get user team's squad
        int tableindex = -1;
        // Linear search by name. tableindex stays -1 if no table is named playertable, and the
        // later playerTable[tableindex] access then throws, so that table must exist before this
        // runs; the same holds for every lookup of this kind below.
        for (int i = 0; i < ui.playerTable.Length; i++)
        {
            if (ui.playerTable[i].name == "playertable")
            {
                tableindex = i;
                break;
            }
        }


        // Hides every existing row panel first, so rows left from a longer squad do not stay
        // visible. Panels are named Panel1, Panel2 and so on, and the loop stops at the first name
        // with no object, so the scene's panel count bounds it.
        for (int i = 0; i < _MIN_TOT_FREE_AGENTS; i++) //50 is arbitrary
        {
            string UIPanelName = "UI/Canvas1/SquadSelectionPanel/PlayersPanel/Scroll View/Viewport/Content/Panel" + (i + 1).ToString();
            GameObject panel = GameObject.Find(UIPanelName);
            if (panel != null)
            {
                panel.SetActive(false);
            }
            else
            {
                break;
            }
        }
        // Player row i fills PanelN with N = i + 1. Players past the last existing panel are not
        // shown, because the loop breaks at the first panel it cannot find.
        for (int i = 0; i < ui.playerTable[tableindex].numPlayers; i++)
        {
            string UIPanelName = "UI/Canvas1/SquadSelectionPanel/PlayersPanel/Scroll View/Viewport/Content/Panel" + (i + 1).ToString();
            GameObject panel = GameObject.Find(UIPanelName);
            if (panel != null)
            {
                // Any injurytype above zero counts as injured; zero or below shows the healthy
                // icon.
                if (ui.playerTable[tableindex].players[i].injurytype > 0)
                {
                    GameObject.Find(UIPanelName + "/HealthStatusImage").GetComponent<Image>().sprite = injuryIconNew;
                }
                else
                {
                    GameObject.Find(UIPanelName + "/HealthStatusImage").GetComponent<Image>().sprite = healthyIconNew;
                }
                GameObject.Find(UIPanelName + "/PlayerNameText").GetComponent<Text>().text = ui.playerTable[tableindex].players[i].firstname + " " + ui.playerTable[tableindex].players[i].lastname;
                GameObject.Find(UIPanelName + "/AgeText").GetComponent<Text>().text = ui.playerTable[tableindex].players[i].attributes.age.ToString();
                // Height, weight and OVR are rounded to whole numbers by the F0 format; for
                // example, 187.6 shows as 188.
                GameObject.Find(UIPanelName + "/HeightText").GetComponent<Text>().text = ui.playerTable[tableindex].players[i].attributes.height.ToString("F0");
                GameObject.Find(UIPanelName + "/WeightText").GetComponent<Text>().text = ui.playerTable[tableindex].players[i].attributes.weight.ToString("F0");
                // The position ID is first turned into a fixed key by getHardCodedPrefPosString,
                // and that key is then localised.
                GameObject.Find(UIPanelName + "/PrefPosText").GetComponent<Text>().text = getLocalisedString(getHardCodedPrefPosString(ui.playerTable[tableindex].players[i].prefposID));
                GameObject.Find(UIPanelName + "/OvrText").GetComponent<Text>().text = ui.playerTable[tableindex].players[i].ovr.ToString("F0");
                GameObject.Find(UIPanelName + "/ProfileButton/Text").GetComponent<Text>().text = getLocalisedString("Profile");
                // Listeners are removed before adding, since the same panels are reused on each
                // rebuild and would otherwise fire once for every earlier rebuild.
                GameObject.Find(UIPanelName + "/ProfileButton").GetComponent<Button>().onClick.RemoveAllListeners();
                // Copied into a local so the lambda keeps this iteration's player. A C# for-loop
                // variable is one variable shared by all iterations, so capturing i directly would
                // see its final value at click time.
                playerData player = ui.playerTable[tableindex].players[i];
                GameObject.Find(UIPanelName + "/ProfileButton").GetComponent<Button>().onClick.AddListener(() => { populatePlayerCardPopUp(player); });
                GameObject.Find(UIPanelName + "/SelectionButton").GetComponent<Button>().onClick.RemoveAllListeners();
                // Same per-iteration copy, for the row index passed to squadPlayerClicked.
                int j = i;
                GameObject.Find(UIPanelName + "/SelectionButton").GetComponent<Button>().onClick.AddListener(() => { squadPlayerClicked(j); });
                panel.SetActive(true);

            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// First step when assigning from the list. It stores the clicked row as the player table's
    /// selectedRow, which posSelectImagePosClicked reads later. It then opens the position popup
    /// titled with the player's initial and surname, e.g. "J. Smith", and hides the player popup so
    /// only one popup shows.
    /// </summary>
    public void squadPlayerClicked(int index)
    {
        //get player table index
        int playertableindex = -1;
        for (int i = 0; i < ui.playerTable.Length; i++)
        {
            if (ui.playerTable[i].name == "playertable")
            {
                playertableindex = i;
                break;
            }
        }
        ui.playerTable[playertableindex].selectedRow = index;
        string playerselimageUIPanelName = "UI/Canvas1/SquadSelectionPanel/PosSelectImage";
        GameObject.Find(playerselimageUIPanelName).SetActive(true);
        // firstname[0] reads the first char, so this needs a non-empty first name.
        GameObject.Find(playerselimageUIPanelName + "/MainImage/TitleText").GetComponent<Text>().text = ui.playerTable[playertableindex].players[ui.playerTable[playertableindex].selectedRow].firstname[0] + ". " + ui.playerTable[playertableindex].players[ui.playerTable[playertableindex].selectedRow].lastname;
        GameObject.Find("UI/Canvas1/SquadSelectionPanel/PlayerSelectImage").SetActive(false);
    }

    /// <summary>
    /// First step when assigning from the pitch. It stores the tapped position row as the
    /// selplayerpos table's selectedRow, which playerSelectImagePlayerClicked reads. It then titles
    /// the player popup with that row's stringdata[0] and hides the position popup.
    /// </summary>
    public void pitchPanelPositionClicked(int index)
    {
        //squad positions
        int squadposlistindex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "selplayerpos")
            {
                squadposlistindex = i;
                break;
            }
        }
        ui.dataTable[squadposlistindex].selectedRow = index;
        Debug.Log("ui.dataTable[selplayerpostableindex].selectedRow " + ui.dataTable[squadposlistindex].selectedRow);
        Debug.Log(ui.dataTable[squadposlistindex].dataRow[ui.dataTable[squadposlistindex].selectedRow].stringdata[0]);
        string playerselimageUIPanelName = "UI/Canvas1/SquadSelectionPanel/PlayerSelectImage";
        GameObject.Find(playerselimageUIPanelName).SetActive(true);
        GameObject.Find(playerselimageUIPanelName + "/MainImage/TitleText").GetComponent<Text>().text = ui.dataTable[squadposlistindex].dataRow[ui.dataTable[squadposlistindex].selectedRow].stringdata[0];
        GameObject.Find("UI/Canvas1/SquadSelectionPanel/PosSelectImage").SetActive(false);
    }


    /// <summary>
    /// Second step when starting from the pitch: the clicked list row becomes the selected player
    /// and is placed in the position chosen earlier by pitchPanelPositionClicked. Everything after
    /// the selection mirrors posSelectImagePosClicked, so any change to the slot or captain rules
    /// has to be made in both.
    /// </summary>
    public void playerSelectImagePlayerClicked(int index)
    {
        //get player table index
        int playertableindex = -1;
        for (int i = 0; i < ui.playerTable.Length; i++)
        {
            if (ui.playerTable[i].name == "playertable")
            {
                playertableindex = i;
                break;
            }
        }

        //squad positions
        int squadposlistindex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "selplayerpos")
            {
                squadposlistindex = i;
                break;
            }
        }

        //user squad
        int squadposindex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "squads")
            {
                squadposindex = i;
                break;
            }
        }
        ui.playerTable[playertableindex].selectedRow = index;


        // playerID is a row index into players, not a player ID; the stored ID is always read as
        // players[playerID].ID.
        int playerID = ui.playerTable[playertableindex].selectedRow;
        //remove player from pre-exising positions in squad
        for (int i = 0; i < ui.dataTable[squadposlistindex].numrows; i++)
        {
            // Each position row's intdata[0] is a column into the selected squads row, and a
            // negative value means no column. Every such column holding this player's ID is set to
            // 0, so after the add below the player sits in at most one of them. For example,
            // moving a player from column 5 to column 7 zeroes 5, then writes 7.
            if (ui.dataTable[squadposlistindex].dataRow[i].intdata[0] >= 0 && ui.playerTable[playertableindex].players[playerID].ID == ui.dataTable[squadposindex].dataRow[ui.dataTable[squadposindex].selectedRow].intdata[ui.dataTable[squadposlistindex].dataRow[i].intdata[0]]) //if player already exists in the squad - could happen during swapping etc
            {
                ui.dataTable[squadposindex].dataRow[ui.dataTable[squadposindex].selectedRow].intdata[ui.dataTable[squadposlistindex].dataRow[i].intdata[0]] = 0;//remove player from original position
            }
        }

        //add new player
        if (ui.dataTable[squadposlistindex].dataRow[ui.dataTable[squadposlistindex].selectedRow].intdata[0] >= 0)
        {
            // Removal runs first, so choosing the slot the player already holds clears it and
            // rewrites it, with no net change. When the chosen row's column is negative, the
            // player is only removed and ends up unplaced.
            ui.dataTable[squadposindex].dataRow[ui.dataTable[squadposindex].selectedRow].intdata[ui.dataTable[squadposlistindex].dataRow[ui.dataTable[squadposlistindex].selectedRow].intdata[0]] = ui.playerTable[playertableindex].players[playerID].ID;
        }

        //remove captain if player appointed out of the squad
        if (ui.playerTable[playertableindex].players[playerID].ID == ui.dataTable[squadposindex].dataRow[ui.dataTable[squadposindex].selectedRow].intdata[3])
        {
            // Column 3 of the squads row holds the captain's ID. The captaincy is cleared when
            // this player was captain and the chosen row is 0 or above
            // _NEW_FRAN_DEFAULT_HALF_LENGTH; moves into rows 1 up to that value keep it.
            if (ui.dataTable[squadposlistindex].selectedRow == 0 || ui.dataTable[squadposlistindex].selectedRow > _NEW_FRAN_DEFAULT_HALF_LENGTH)//replacements at 0 index
            {
                // 0 marks no captain here, just as 0 marks an emptied position column above.
                ui.dataTable[squadposindex].dataRow[ui.dataTable[squadposindex].selectedRow].intdata[3] = 0;
            }
        }

        GameObject.Find("UI/Canvas1/SquadSelectionPanel/PlayerSelectImage").SetActive(false);
        // Redrawing the pitch from the updated squad row is what makes the change visible.
        populatePitchImage();
    }


    /// <summary>
    /// Hides the position popup without touching any selection; the player row stored by
    /// squadPlayerClicked stays as selectedRow.
    /// </summary>
    public void closePosSelectImage()
    {
        string playerselimageUIPanelName = "UI/Canvas1/SquadSelectionPanel/PosSelectImage";
        GameObject.Find(playerselimageUIPanelName).SetActive(false);
    }

    /// <summary>
    /// Hides the player popup; the position row stored by pitchPanelPositionClicked stays selected.
    /// </summary>
    public void closePlayerSelectImage()
    {
        string playerselimageUIPanelName = "UI/Canvas1/SquadSelectionPanel/PlayerSelectImage";
        GameObject.Find(playerselimageUIPanelName).SetActive(false);
    }

    /// <summary>
    /// Builds the position popup. Each selplayerpos row gets one PosImage child, numbered from 0,
    /// labelled with the row's stringdata[0] and wired to posSelectImagePosClicked with its row
    /// index.
    /// </summary>
    public void populatePosSelectImage()
    {
        string playerselimageUIPanelName = "UI/Canvas1/SquadSelectionPanel/PosSelectImage";
        // The popup is shown while its children are looked up, because GameObject.Find only
        // returns active objects. It is hidden again at the end.
        GameObject.Find(playerselimageUIPanelName).SetActive(true);
        GameObject.Find(playerselimageUIPanelName + "/MainImage/BenchText").GetComponent<Text>().text = getLocalisedString("Bench");
        int selplayerpostableindex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "selplayerpos")
            {
                selplayerpostableindex = i;
                break;
            }
        }
        for (int i = 0; i < ui.dataTable[selplayerpostableindex].numrows; i++)
        {
            // There is no null check here, so every row index from 0 to numrows - 1 needs a
            // matching PosImage child. The panel loops, by contrast, stop at the first absent
            // panel.
            GameObject.Find(playerselimageUIPanelName + "/MainImage/PosImage" + i.ToString() + "/Text").GetComponent<Text>().text = ui.dataTable[selplayerpostableindex].dataRow[i].stringdata[0]; 
            GameObject.Find(playerselimageUIPanelName + "/MainImage/PosImage" + i.ToString() + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();
            // Per-iteration copy so each button passes its own row index.
            int j = i;
            GameObject.Find(playerselimageUIPanelName + "/MainImage/PosImage" + i.ToString() + "/Button").GetComponent<Button>().onClick.AddListener(() => { posSelectImagePosClicked(j); });
        }
        GameObject.Find(playerselimageUIPanelName).SetActive(false);
    }

    /// <summary>
    /// Builds the player popup list the same way as populateSquadPlayerList, with name buttons that
    /// call playerSelectImagePlayerClicked. The title is taken from the position row that is
    /// selected at build time.
    /// </summary>
    public void populatePlayerSelectImage()
    {
        string playerselimageUIPanelName = "UI/Canvas1/SquadSelectionPanel/PlayerSelectImage";
        // Shown while filling so GameObject.Find can reach the child panels.
        GameObject.Find(playerselimageUIPanelName).SetActive(true);

        // Clears old rows first, with the same Panel1, Panel2 naming and stop-at-first-absent rule
        // as the squad list.
        for (int i = 0; i < _MIN_TOT_FREE_AGENTS; i++) //50 is arbitrary
        {
            string UIPanelName = playerselimageUIPanelName + "/MainImage/Scroll View/Viewport/Content/Panel" + (i + 1).ToString();
            GameObject panel = GameObject.Find(UIPanelName);
            if (panel != null)
            {
                panel.SetActive(false);
            }
            else
            {
                break;
            }
        }

        //get player table index
        int playertableindex = -1;
        for (int i = 0; i < ui.playerTable.Length; i++)
        {
            if (ui.playerTable[i].name == "playertable")
            {
                playertableindex = i;
                break;
            }
        }

        for (int i = 0; i < ui.playerTable[playertableindex].numPlayers; i++)
        {
            string UIPanelName = playerselimageUIPanelName + "/MainImage/Scroll View/Viewport/Content/Panel" + (i + 1).ToString();
            GameObject panel = GameObject.Find(UIPanelName);
            if (panel != null)
            {
                GameObject.Find(playerselimageUIPanelName + "/MainImage/Scroll View/Viewport/Content/Panel" + (i + 1).ToString() + "/Text").GetComponent<Text>().text = ui.playerTable[playertableindex].players[i].firstname[0] + ". " + ui.playerTable[playertableindex].players[i].lastname;
                GameObject.Find(playerselimageUIPanelName + "/MainImage/Scroll View/Viewport/Content/Panel" + (i + 1).ToString() + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();
                // Copy of i so each name button passes its own player row.
                int j = i;
                GameObject.Find(playerselimageUIPanelName + "/MainImage/Scroll View/Viewport/Content/Panel" + (i + 1).ToString() + "/Button").GetComponent<Button>().onClick.AddListener(() => { playerSelectImagePlayerClicked(j); });
                panel.SetActive(true);

            }
            else
            {
                break;
            }
        }

        //squad positions
        int selplayerpostableindex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "selplayerpos")
            {
                selplayerpostableindex = i;
                break;
            }
        }
        // The title reflects selectedRow at build time; pitchPanelPositionClicked overwrites it
        // whenever the popup is opened from the pitch.
        GameObject.Find(playerselimageUIPanelName + "/MainImage/TitleText").GetComponent<Text>().text = ui.dataTable[selplayerpostableindex].dataRow[ui.dataTable[selplayerpostableindex].selectedRow].stringdata[0];
        // Hidden again after filling; pitchPanelPositionClicked is what shows it.
        GameObject.Find(playerselimageUIPanelName).SetActive(false);
    }

    /// <summary>
    /// Second step when starting from the list: the clicked position row becomes selected, and the
    /// player chosen earlier in squadPlayerClicked is placed there. It uses the same
    /// remove-then-add and captain rules as playerSelectImagePlayerClicked.
    /// </summary>
    public void posSelectImagePosClicked(int index)
    {
        //get player table index
        int playertableindex = -1;
        for (int i = 0; i < ui.playerTable.Length; i++)
        {
            if (ui.playerTable[i].name == "playertable")
            {
                playertableindex = i;
                break;
            }
        }

        //squad positions
        int squadposlistindex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "selplayerpos")
            {
                squadposlistindex = i;
                break;
            }
        }

        //user squad
        int squadposindex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "squads")
            {
                squadposindex = i;
                break;
            }
        }
        ui.dataTable[squadposlistindex].selectedRow = index;

        // Reads the player row stored by squadPlayerClicked, which must run first for the intended
        // player to be placed.
        int playerID = ui.playerTable[playertableindex].selectedRow;
        //remove player from pre-exising positions in squad
        for (int i = 0; i < ui.dataTable[squadposlistindex].numrows; i++)
        {
            // Same clearing rule as in playerSelectImagePlayerClicked: any referenced column
            // holding this player's ID becomes 0.
            if (ui.dataTable[squadposlistindex].dataRow[i].intdata[0] >= 0 && ui.playerTable[playertableindex].players[playerID].ID == ui.dataTable[squadposindex].dataRow[ui.dataTable[squadposindex].selectedRow].intdata[ui.dataTable[squadposlistindex].dataRow[i].intdata[0]]) //if player already exists in the squad - could happen during swapping etc
            {
                ui.dataTable[squadposindex].dataRow[ui.dataTable[squadposindex].selectedRow].intdata[ui.dataTable[squadposlistindex].dataRow[i].intdata[0]] = 0;//remove player from original position
            }
        }

        //add new player
        if (ui.dataTable[squadposlistindex].dataRow[ui.dataTable[squadposlistindex].selectedRow].intdata[0] >= 0)
        {
            ui.dataTable[squadposindex].dataRow[ui.dataTable[squadposindex].selectedRow].intdata[ui.dataTable[squadposlistindex].dataRow[ui.dataTable[squadposlistindex].selectedRow].intdata[0]] = ui.playerTable[playertableindex].players[playerID].ID;
        }

        //remove captain if player appointed out of the squad
        if (ui.playerTable[playertableindex].players[playerID].ID == ui.dataTable[squadposindex].dataRow[ui.dataTable[squadposindex].selectedRow].intdata[3])
        {
            // Same captain rule: cleared only for row 0 or for rows above
            // _NEW_FRAN_DEFAULT_HALF_LENGTH.
            if (ui.dataTable[squadposlistindex].selectedRow == 0 || ui.dataTable[squadposlistindex].selectedRow > _NEW_FRAN_DEFAULT_HALF_LENGTH)//replacements at 0 index
            {
                ui.dataTable[squadposindex].dataRow[ui.dataTable[squadposindex].selectedRow].intdata[3] = 0;
            }
        }

        string playerselimageUIPanelName = "UI/Canvas1/SquadSelectionPanel/PosSelectImage";
        GameObject.Find(playerselimageUIPanelName).SetActive(false);
        // Redraw so the pitch shows the new assignment.
        populatePitchImage();
    }

    /// <summary>
    /// Redraws the pitch from the selected squads row. Each position row from 1 up maps to the
    /// panel with the same number. Each panel gets a localised position label, the assigned
    /// player's shortened name or a not-selected marker, the team jersey colours, and a button that
    /// opens the player popup for that position.
    /// </summary>
    public void populatePitchImage()
    {
        GameObject.Find("UI/Canvas1/SquadSelectionPanel/PitchPanel/BenchPanel/BenchText").GetComponent<Text>().text = getLocalisedString("Bench");
        //get player table index
        int playertableindex = -1;
        for (int i = 0; i < ui.playerTable.Length; i++)
        {
            if (ui.playerTable[i].name == "playertable")
            {
                playertableindex = i;
                break;
            }
        }

        //user squad
        int squadposindex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "squads")
            {
                squadposindex = i;
                break;
            }
        }

        //squad positions
        int squadposlistindex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "selplayerpos")
            {
                squadposlistindex = i;
                break;
            }
        }
        // Hides all pitch panels first; stopping at the first absent PanelN bounds the loop.
        for (int i = 0; i < _MIN_TOT_FREE_AGENTS; i++) //50 is arbitrary
        {
            string UIPanelName = "UI/Canvas1/SquadSelectionPanel/PitchPanel/Panel" + (i + 1).ToString();
            GameObject panel = GameObject.Find(UIPanelName);
            if (panel != null)
            {
                panel.SetActive(false);
            }
            else
            {
                break;
            }
        }
        // Looked up once outside the loop, since every panel uses the user's team colours.
        string userteamcity = getTeamCity(ui.userTeamID);
        for (int i = 0; i < ui.dataTable[squadposlistindex].numrows; i++)
        {
            // Row 0 is not drawn on the pitch, so row i maps to Panel i with no + 1 offset, unlike
            // the list panels.
            if (i != 0)//skip replacements for list screen
            {

                string UIPanelName = "UI/Canvas1/SquadSelectionPanel/PitchPanel/Panel" + i.ToString();

                // Labels are fixed by row number. Rows 1 to 15 get individual position names, and
                // rows 16 to 22 get broader group names; any other row number leaves the label
                // empty.
                ui.tempstring = string.Empty;
                if (i == 1) ui.tempstring = getLocalisedString("Prop");
                if (i == 2) ui.tempstring = getLocalisedString("Hooker");
                if (i == 3) ui.tempstring = getLocalisedString("Prop");
                if (i == 4) ui.tempstring = getLocalisedString("Lock");
                if (i == 5) ui.tempstring = getLocalisedString("Lock");
                if (i == 6) ui.tempstring = getLocalisedString("Flanker");
                if (i == 7) ui.tempstring = getLocalisedString("Flanker");
                if (i == 8) ui.tempstring = getLocalisedString("Number 8");
                if (i == 9) ui.tempstring = getLocalisedString("Halfback");
                if (i == 10) ui.tempstring = getLocalisedString("Flyhalf");
                if (i == 11) ui.tempstring = getLocalisedString("Wing");
                if (i == 12) ui.tempstring = getLocalisedString("Inside Centre");
                if (i == 13) ui.tempstring = getLocalisedString("Outside Centre");
                if (i == 14) ui.tempstring = getLocalisedString("Wing");
                if (i == 15) ui.tempstring = getLocalisedString("Fullback");
                if (i == 16) ui.tempstring = getLocalisedString("Prop");
                if (i == 17) ui.tempstring = getLocalisedString("Hooker");
                if (i == 18) ui.tempstring = getLocalisedString("Lock");
                if (i == 19) ui.tempstring = getLocalisedString("Loose fwd");
                if (i == 20) ui.tempstring = getLocalisedString("Half");
                if (i == 21) ui.tempstring = getLocalisedString("Centre");
                if (i == 22) ui.tempstring = getLocalisedString("Outside back");

                GameObject panel = GameObject.Find(UIPanelName);
                if (panel != null)
                {
                    GameObject.Find(UIPanelName + "/PositionText").GetComponent<Text>().text = ui.tempstring; 
                    string pname = string.Empty;
                    bool found = false;
                    // A negative column means the position has no squad slot, so it is shown as
                    // not selected.
                    if (ui.dataTable[squadposlistindex].dataRow[i].intdata[0] >= 0)
                    {
                        // Scans the whole player table for the ID stored in the slot; a slot whose
                        // ID matches no player leaves found false.
                        for (int j = 0; j < ui.playerTable[playertableindex].numPlayers; j++)
                        {
                            if (ui.playerTable[playertableindex].players[j].ID == ui.dataTable[squadposindex].dataRow[ui.dataTable[squadposindex].selectedRow].intdata[ui.dataTable[squadposlistindex].dataRow[i].intdata[0]])
                            {
                                string captxt = string.Empty;
                                if (ui.playerTable[playertableindex].players[j].ID == ui.dataTable[squadposindex].dataRow[ui.dataTable[squadposindex].selectedRow].intdata[3])
                                {
                                    captxt = " (c)";
                                }
                                found = true;
                                string plname = ui.playerTable[playertableindex].players[j].firstname[0] + " " + ui.playerTable[playertableindex].players[j].lastname;
                                // Names are cut to 14 characters; for example, "J Smithersonville"
                                // (17 characters) shows as "J Smithersonvi". This format has no
                                // dot after the initial.
                                pname = plname.Substring(0, Mathf.Min(plname.Length, 14));//capping string in case of too many letters
                            }
                        }
                    }
                    // The NS overlay marks empty positions and is hidden again for filled ones,
                    // because the panels are reused across redraws.
                    if (!found)
                    {
                        pname = getLocalisedString("Not Selected");
                        GameObject.Find(UIPanelName + "/JerseyOutlineOverlayNS").SetActive(true);
                    }
                    else
                    {
                        GameObject.Find(UIPanelName + "/JerseyOutlineOverlayNS").SetActive(false);
                    }
                    GameObject.Find(UIPanelName + "/PlayerNameText").GetComponent<Text>().text = pname;
                    var tempcol = GameObject.Find(UIPanelName + "/JerseyImage/ColorImage").GetComponent<Image>().color;
                    tempcol = viewerMainLoop.getTeamUIJerseyColorFromName(userteamcity, false); //light
                    // The light jersey colour is drawn at alpha 200/255, about 78% opacity. The
                    // number text keeps whatever alpha the dark colour comes with.
                    tempcol.a = 200.0f / 255.0f;
                    GameObject.Find(UIPanelName + "/JerseyImage/ColorImage").GetComponent<Image>().color = tempcol;
                    tempcol = GameObject.Find(UIPanelName + "/JerseyImage/Text").GetComponent<Text>().color;
                    tempcol = viewerMainLoop.getTeamUIJerseyColorFromName(userteamcity, true); //dark
                    GameObject.Find(UIPanelName + "/JerseyImage/Text").GetComponent<Text>().color = tempcol;

                    GameObject.Find(UIPanelName + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();
                    // Copy of i so each button opens the player popup for its own position row.
                    int posindex = i;
                    GameObject.Find(UIPanelName + "/Button").GetComponent<Button>().onClick.AddListener(() => { pitchPanelPositionClicked(posindex); });
                    panel.SetActive(true);

                }
                else
                {
                    // A PanelN that cannot be found ends the loop, so no later position rows are
                    // drawn either.
                    break;
                }
            }
        }
    }
}

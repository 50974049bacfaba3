/*
 * Drives the share tab of a roster-sharing popup, built on the ui.popupDataTable entry named
 * "otherrostersTeamImport". updateRosterShareImage pages through that table's rows, fills the
 * fixed panels Panel1 to PanelN with their names and wires each panel's button to
 * rosterImportImageRosterClicked, which moves the selection without redrawing the list. The
 * selected row's stringdata slots 2, 3 and 4 (name, creators, description) are shown in three
 * input fields, and the three OnChange handlers filter edits and write them back into those slots.
 * uploadRosterClicked fills blank slots with localised defaults, locks the tab and starts an
 * upload coroutine for the selected row.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public partial class uiMainLoop : MonoBehaviour 
{

    /// <summary>
    /// Redraws the current page, first moving by deltaPage pages when that stays in range. The
    /// table entry holds the paging state: selectedRow2 is the number of panels per page,
    /// selectedRow3 is the 1-based current page and selectedRow is the selected table row.
    /// </summary>
    public void updateRosterShareImage(int deltaPage)
    {
        // Every handler here repeats this search by name; sortIndex stays -1 if no entry matches.
        int sortIndex = -1;
        for (int i = 0; i < ui.popupDataTable.Length; i++)
        {
            if (ui.popupDataTable[i].name == "otherrostersTeamImport")
            {
                sortIndex = i;
                break;
            }
        }
        // Ceiling division gives the page count, so selectedRow2 must be positive; for example 23
        // rows at 10 per page gives 2 with remainder 3, so 3 pages.
        int maxPages = ui.popupDataTable[sortIndex].numrows / ui.popupDataTable[sortIndex].selectedRow2;
        int remainder = ui.popupDataTable[sortIndex].numrows % ui.popupDataTable[sortIndex].selectedRow2;
        if (remainder > 0)
            maxPages++;
        // A move that would leave the range 1..maxPages is ignored and the page is only redrawn,
        // as with deltaPage 0. After a move the selection jumps to the first row of the new page,
        // so page 3 at 10 per page selects row 20.
        if ((deltaPage != 0) && (ui.popupDataTable[sortIndex].selectedRow3 + deltaPage > 0) && (ui.popupDataTable[sortIndex].selectedRow3 + deltaPage <= maxPages))
        {
            ui.popupDataTable[sortIndex].selectedRow3 += deltaPage;
            ui.popupDataTable[sortIndex].selectedRow = (ui.popupDataTable[sortIndex].selectedRow3 - 1) * ui.popupDataTable[sortIndex].selectedRow2;
        }
        string s = "UI/Canvas2/RosterSharingPopup/MainImage/ShareImage/RosterListImage";
        //title
        GameObject.Find(s + "/PageNumText").GetComponent<Text>().text = getLocalisedString("Page") + " " + ui.popupDataTable[sortIndex].selectedRow3.ToString() + "/" + maxPages.ToString();
        //rosters
        s = "UI/Canvas2/RosterSharingPopup/MainImage/ShareImage/RosterListImage/Scroll View/Viewport/Content";
        // Each slot maps to a scene object named Panel1, Panel2 and so on, so the scene must hold
        // at least selectedRow2 panels.
        for (int pi=0;pi< ui.popupDataTable[sortIndex].selectedRow2;pi++)
        {
            // The table row shown in this slot; for example page 2, 10 per page, slot 4 shows row
            // 14.
            int tableRow = (ui.popupDataTable[sortIndex].selectedRow3 - 1) * ui.popupDataTable[sortIndex].selectedRow2 + pi;
            //selected image
            if (tableRow == ui.popupDataTable[sortIndex].selectedRow)
            {
                GameObject.Find(s + "/Panel" + (pi + 1).ToString() + "/SelectedImage").SetActive(true);
                string inputFieldS = "UI/Canvas2/RosterSharingPopup/MainImage/ShareImage/RosterNameInputField";
                GameObject.Find(inputFieldS).GetComponent<InputField>().text = ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[2];
                inputFieldS = "UI/Canvas2/RosterSharingPopup/MainImage/ShareImage/RosterCreatorsInputField";
                GameObject.Find(inputFieldS).GetComponent<InputField>().text = ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[3];
                inputFieldS = "UI/Canvas2/RosterSharingPopup/MainImage/ShareImage/RosterDescriptionInputField";
                GameObject.Find(inputFieldS).GetComponent<InputField>().text = ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[4];

            }
            else
                GameObject.Find(s + "/Panel" + (pi + 1).ToString() + "/SelectedImage").SetActive(false);
            // On the last page, slots past numrows hide their text and lose their click listener,
            // so they cannot select a row that does not exist.
            if (tableRow < ui.popupDataTable[sortIndex].numrows)
            {
                GameObject.Find(s + "/Panel" + (pi + 1).ToString() + "/Text").SetActive(true);
                string team=ui.popupDataTable[sortIndex].dataRow[tableRow].stringdata[1];
                // Replace removes every occurrence of "Roster" and the localised word is put in
                // front, so "Roster5" becomes the localised "Roster" followed by "5", and
                // "MyRoster" becomes it followed by "My". Other names are localised whole.
                if (team.Contains("Roster"))
                {
                    team = team.Replace("Roster", "");
                    team = getLocalisedString("Roster") + team;
                }
                else
                    team = getLocalisedString(team);
                GameObject.Find(s + "/Panel" + (pi + 1).ToString() + "/Text").GetComponent<Text>().text = team;
                // Clearing the listeners first stops handlers piling up on the same button across
                // redraws.
                GameObject.Find(s + "/Panel" + (pi + 1).ToString() + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();
                // pi is a for-loop variable shared across iterations, so the lambda captures these
                // per-iteration copies instead.
                int c = tableRow;
                int pangel = pi;
                GameObject.Find(s + "/Panel" + (pi + 1).ToString() + "/Button").GetComponent<Button>().onClick.AddListener(() => rosterImportImageRosterClicked(c, pangel));
            }
            else
            {
                GameObject.Find(s + "/Panel" + (pi + 1).ToString() + "/Text").SetActive(false);
                GameObject.Find(s + "/Panel" + (pi + 1).ToString() + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();
            }
        }
    }

    /// <summary>
    /// Panel-button handler: tableRow is the absolute row and panelIndex the 0-based slot on the
    /// current page. It only moves the highlight and reloads the three fields; the page and the
    /// panel texts stay as they are.
    /// </summary>
    public void rosterImportImageRosterClicked(int tableRow, int panelIndex)
    {
        int sortIndex = -1;
        for (int i = 0; i < ui.popupDataTable.Length; i++)
        {
            if (ui.popupDataTable[i].name == "otherrostersTeamImport")
            {
                sortIndex = i;
                break;
            }
        }
        ui.popupDataTable[sortIndex].selectedRow = tableRow;
        string s = "UI/Canvas2/RosterSharingPopup/MainImage/ShareImage/RosterListImage/Scroll View/Viewport/Content";
        for (int pi = 0; pi < ui.popupDataTable[sortIndex].selectedRow2; pi++)
        {
            if (pi == panelIndex)
                GameObject.Find(s + "/Panel" + (pi + 1).ToString() + "/SelectedImage").SetActive(true);
            else
                GameObject.Find(s + "/Panel" + (pi + 1).ToString() + "/SelectedImage").SetActive(false);
        }
        // Loads the newly selected row's name, creators and description into the editable fields.
        string inputFieldS = "UI/Canvas2/RosterSharingPopup/MainImage/ShareImage/RosterNameInputField";
        GameObject.Find(inputFieldS).GetComponent<InputField>().text = ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[2];
        inputFieldS = "UI/Canvas2/RosterSharingPopup/MainImage/ShareImage/RosterCreatorsInputField";
        GameObject.Find(inputFieldS).GetComponent<InputField>().text = ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[3];
        inputFieldS = "UI/Canvas2/RosterSharingPopup/MainImage/ShareImage/RosterDescriptionInputField";
        GameObject.Find(inputFieldS).GetComponent<InputField>().text = ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[4];
    }

    /// <summary>
    /// Keeps the selected row's name in step with its field: the raw text is stored, stripped of
    /// everything but ASCII letters, digits and spaces, then written back so the field shows the
    /// filtered value; for example "Team #1!" becomes "Team 1". Nothing happens if the table entry
    /// is missing.
    /// </summary>
    public void rosterNameInputField_OnChange()
    {
        int sortIndex = -1;
        for (int i = 0; i < ui.popupDataTable.Length; i++)
        {
            if (ui.popupDataTable[i].name == "otherrostersTeamImport")
            {
                sortIndex = i;
                break;
            }
        }
        if (sortIndex >= 0)
        {
            string objName = "UI/Canvas2/RosterSharingPopup/MainImage/ShareImage/RosterNameInputField";
            ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[2] = GameObject.Find(objName).GetComponent<InputField>().text;
            ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[2] = Regex.Replace(ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[2], "[^a-zA-Z0-9 ]", "");
            GameObject.Find(objName).GetComponent<InputField>().text = ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[2];
        }
    }

    /// <summary>
    /// Same filtering as the name field, applied to the creators slot 3; "J. Smith &amp; Co"
    /// becomes "J Smith  Co".
    /// </summary>
    public void rosterCreatorInputField_OnChange()
    {
        int sortIndex = -1;
        for (int i = 0; i < ui.popupDataTable.Length; i++)
        {
            if (ui.popupDataTable[i].name == "otherrostersTeamImport")
            {
                sortIndex = i;
                break;
            }
        }
        if (sortIndex >= 0)
        {
            string objName = "UI/Canvas2/RosterSharingPopup/MainImage/ShareImage/RosterCreatorsInputField";
            ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[3] = GameObject.Find(objName).GetComponent<InputField>().text;
            ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[3] = Regex.Replace(ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[3], "[^a-zA-Z0-9 ]", "");
            GameObject.Find(objName).GetComponent<InputField>().text = ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[3];
        }
    }

    /// <summary>
    /// The description also allows full stops, commas and hyphens, since the trailing hyphen in the
    /// class is literal; "Fast, fun; 2-0!" becomes "Fast, fun 2-0".
    /// </summary>
    public void rosterDescriptionInputField_OnChange()
    {
        int sortIndex = -1;
        for (int i = 0; i < ui.popupDataTable.Length; i++)
        {
            if (ui.popupDataTable[i].name == "otherrostersTeamImport")
            {
                sortIndex = i;
                break;
            }
        }
        if (sortIndex >= 0)
        {
            string objName = "UI/Canvas2/RosterSharingPopup/MainImage/ShareImage/RosterDescriptionInputField";
            ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[4] = GameObject.Find(objName).GetComponent<InputField>().text;
            ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[4] = Regex.Replace(ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[4], "[^a-zA-Z0-9 .,-]", "");
            GameObject.Find(objName).GetComponent<InputField>().text = ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[4];
        }
    }

    /// <summary>
    /// Starts the upload for the selected row, with the share tab made non-interactive first so
    /// that the selection and fields cannot change while it is in progress.
    /// </summary>
    public void uploadRosterClicked()
    {
        GameObject.Find("RosterSharingPopup/MainImage/ShareImage").GetComponent<CanvasGroup>().interactable = false;
        int sortIndex = -1;
        for (int i = 0; i < ui.popupDataTable.Length; i++)
        {
            if (ui.popupDataTable[i].name == "otherrostersTeamImport")
            {
                sortIndex = i;
                break;
            }
        }
        ui.uploadTimer = 0;
        // stringdata[0] holds the roster's folder, and the database sent is the GameDB file inside
        // it.
        string dbPath = ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[0] + "/GameDB";
        ui.uploadStatusString = "Uploading";
        // Blank fields are replaced with localised defaults in the row itself, not in the input
        // fields, so the defaults persist in the table and are what the coroutine receives.
        if (ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[2] == "")
            ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[2] = getLocalisedString("No name");
        if (ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[3] == "")
            ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[3] = getLocalisedString("Anon");
        if (ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[4] == "")
            ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[4] = getLocalisedString("No description provided");
        // The coroutine is passed the database path, the upload endpoint and the row's name,
        // creators and description, in that order.
        StartCoroutine(COROUTINEuploadRosterDB(dbPath, "http://www.rostershare.example/rostersharing3/upload.php", ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[2], ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[3], ui.popupDataTable[sortIndex].dataRow[ui.popupDataTable[sortIndex].selectedRow].stringdata[4]));
    }
}

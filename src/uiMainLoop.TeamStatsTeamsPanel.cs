/*
 * Fills the team stats Teams grid from the data table named "displayteams". It sets the localised
 * title, hides every row panel and its up to five team buttons, then lays the table rows out left
 * to right with five buttons per panel. Each shown button gets the row's first two strings as its
 * label, an image and a click handler that passes its row to teamClickedStats.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using Debug = UnityEngine.Debug;
using Font = UnityEngine.Font;

public partial class uiMainLoop : MonoBehaviour
{

    public void populateTeamsPanel()
    {
        GameObject.Find("UI/Canvas1/TeamStatsPanel/TeamsPanel/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Teams");
        // Index of the first data table named "displayteams".
        int loadplayerindex = -1;
        for (int tlistidx = 0; tlistidx < ui.dataTable.Length; tlistidx++)
        {
            if (ui.dataTable[tlistidx].name == "displayteams") { loadplayerindex = tlistidx; break; }
        }

        // Panels are numbered from 1 in a row, so hiding stops at the first missing panel, or
        // after _MIN_TOT_FREE_AGENTS panels.
        for (int panellistrow = 0; panellistrow < _MIN_TOT_FREE_AGENTS; panellistrow++)
        {
            string dname = "UI/Canvas1/TeamStatsPanel/TeamsPanel/Scroll View/Viewport/Content/Panel" + (panellistrow + 1).ToString();
            GameObject d = GameObject.Find(dname);
            if (d != null)
            {
                d.SetActive(false);
                for (int panellistcol = 0; panellistcol < 5; panellistcol++)
                {
                    dname = "UI/Canvas1/TeamStatsPanel/TeamsPanel/Scroll View/Viewport/Content/Panel" + (panellistrow + 1).ToString() + "/TeamButton" + (panellistcol + 1).ToString();
                    d = GameObject.Find(dname);
                    if (d != null)
                    {
                        d.SetActive(false);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                break;
            }
        }
        // One-based panel (row) and button (column) numbers for the next team.
        int listy = 1;
        int listx = 1;
        for (int tr = 0; tr < ui.dataTable[loadplayerindex].numrows; tr++)
        {
            string dname = "UI/Canvas1/TeamStatsPanel/TeamsPanel/Scroll View/Viewport/Content/Panel" + listy.ToString() + "/TeamButton" + listx.ToString();
            string npanelname = "UI/Canvas1/TeamStatsPanel/TeamsPanel/Scroll View/Viewport/Content/Panel" + listy.ToString();

            GameObject d = GameObject.Find(dname);
            if (d != null)
            {
                GameObject.Find(dname + "/Text").GetComponent<Text>().text = ui.dataTable[loadplayerindex].dataRow[tr].stringdata[0] + " " + ui.dataTable[loadplayerindex].dataRow[tr].stringdata[1];
                int imageidx = 0;
                // Uses the second texture when it is set, otherwise the first.
                if (ui.dataTable[loadplayerindex].dataRow[tr].textures[1] != null) imageidx = 1;
                GameObject.Find(dname + "/Image").GetComponent<Image>().sprite = Sprite.Create(ui.dataTable[loadplayerindex].dataRow[tr].textures[imageidx], new Rect(0.0f, 0.0f, ui.dataTable[loadplayerindex].dataRow[tr].textures[imageidx].width, ui.dataTable[loadplayerindex].dataRow[tr].textures[imageidx].height), new Vector2(0.5f, 0.5f));
                // Clears old handlers so repeated calls don't stack up several teamClickedStats
                // calls.
                GameObject.Find(dname).GetComponent<Button>().onClick.RemoveAllListeners();
                // A new local on each pass, so every handler keeps its own row.
                tableRow tableRowData = ui.dataTable[loadplayerindex].dataRow[tr];
                GameObject.Find(dname).GetComponent<Button>().onClick.AddListener(() => { teamClickedStats(tableRowData); });

                d.SetActive(true);
                GameObject.Find(npanelname).SetActive(true);
                listx++;
                bool createnewrow = false;
                if (listx > 5) createnewrow = true;
                // A change in intdata[3] starts a new panel. For example, values 1, 1, 2 put two
                // teams on Panel1 and the third on Panel2 at button 1.
                if ((tr < ui.dataTable[loadplayerindex].numrows - 1) && (ui.dataTable[loadplayerindex].dataRow[tr].intdata[3] != ui.dataTable[loadplayerindex].dataRow[tr + 1].intdata[3])) createnewrow = true;
                if (createnewrow)
                {
                    listy++;
                    listx = 1;
                }
            }
            else
            {
                // Rows left over once the grid runs out of buttons are not shown.
                break;
            }
        }
    }


}

/*
 * Fills the inbox scroll list from the data table named "currentpageemails", one numbered panel
 * per row. It first hides the panels, then walks the rows and fills the panel with the same
 * number. Each filled panel gets a subject, a flattened and cut message preview, a read or unread
 * marker and a type icon chosen by the subject. Its select and delete buttons are wired to
 * emailMessageClicked and emailDeleteMessageClicked with the row's table and row index.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Xml.Serialization;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour
{
  public void populateMessagesList()
  {
    // Index of the "currentpageemails" table in ui.dataTable; the search stops at the first table
    // with that name.
    int t = -1;
    for (int i = 0; i < ui.dataTable.Length; i++)
    {
      if (ui.dataTable[i].name == "currentpageemails")
      {
        t = i;
        break;
      }
    }

    int r = 0;
    string path;
    GameObject panelObject;

    // Hides panels Panel1, Panel2 and so on, up to _MIN_TOT_FREE_AGENTS of them, stopping at the
    // first path that finds no object.
    for (r = 0; r < _MIN_TOT_FREE_AGENTS; r++)
    {
      path = "UI/Canvas1/InboxPanel/MessagesPanel/Scroll View/Viewport/Content/Panel" + (r + 1).ToString();

      panelObject = GameObject.Find(path);
      if (panelObject != null)
      {
        panelObject.SetActive(false);
      }
      else
      {
        break;
      }
    }

    // Row r goes to panel r + 1, so row 0 fills Panel1; the loop stops at the first row whose
    // panel is not found.
    for (r = 0; r < ui.dataTable[t].dataRow.Length; r++)
    {
      path = "UI/Canvas1/InboxPanel/MessagesPanel/Scroll View/Viewport/Content/Panel" + (r + 1).ToString();

      panelObject = GameObject.Find(path);
      if (panelObject != null)
      {
        // A zero in intdata[0] marks an empty slot; the else branch blanks that panel's contents
        // instead of filling it.
        if (ui.dataTable[t].dataRow[r].intdata[0] != 0)
        {
          GameObject.Find(path + "/SubjectText").GetComponent<Text>().text = ui.dataTable[t].dataRow[r].stringdata[0];

          string messageText = ui.dataTable[t].dataRow[r].stringdata[1];
          // Newlines become spaces so the preview stays on one line; the swap is one character for
          // one, so the original length checked below still matches.
          messageText = messageText.Replace("\n", " ");
          // The preview keeps at most _MIN_TOT_FREE_AGENTS characters; with a limit of 30, a
          // 50-character body keeps its first 30. The dots are added whether or not the text was
          // cut.
          if (ui.dataTable[t].dataRow[r].stringdata[1].Length > _MIN_TOT_FREE_AGENTS)
          {
            messageText = messageText.Substring(0, _MIN_TOT_FREE_AGENTS);
          }
          messageText = messageText + "..............";

          GameObject.Find(path + "/MessageText").GetComponent<Text>().text = messageText;

          // Old listeners are cleared first because the same panel is refilled on each call, and
          // stacked handlers would fire once per past fill.
          GameObject.Find(path + "/SelectButton").GetComponent<Button>().onClick.RemoveAllListeners();
          // r is declared outside the loop, so a lambda capturing it would read its value at click
          // time; these per-iteration copies pin the row this panel was built for.
          int table = t;
          int row = r;
          GameObject.Find(path + "/SelectButton").GetComponent<Button>().onClick.AddListener(() => { emailMessageClicked(table, row); });




          GameObject.Find(path + "/DeleteButton").SetActive(true);
          GameObject.Find(path + "/DeleteButton").GetComponent<Button>().onClick.RemoveAllListeners();
          table = t;
          row = r;
          GameObject.Find(path + "/DeleteButton").GetComponent<Button>().onClick.AddListener(() => { emailDeleteMessageClicked(table, row); });




          GameObject.Find(path + "/SubjectText").GetComponent<Text>().enabled = true;
          GameObject.Find(path + "/MessageText").GetComponent<Text>().enabled = true;

          // A zero in intdata[1] shows the read image; any other value shows the unread image.
          if (ui.dataTable[t].dataRow[r].intdata[1] == 0)
          {
            GameObject.Find(path + "/UnreadImage").GetComponent<Image>().enabled = false;
            GameObject.Find(path + "/ReadImage").GetComponent<Image>().enabled = true;
          }
          else
          {
            GameObject.Find(path + "/UnreadImage").GetComponent<Image>().enabled = true;
            GameObject.Find(path + "/ReadImage").GetComponent<Image>().enabled = false;
          }

          // The icon starts hidden and stays hidden unless the subject matches one of the
          // localised titles below.
          GameObject.Find(path + "/TypeImage").GetComponent<Image>().enabled = false;

          // Subjects are compared with the localised titles, so a subject stored under a different
          // language matches none of them and gets no icon.
          if (ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Good win") ||
          ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Quarter final win") ||
          ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Semi final win") ||
          ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("World Champions"))
          {
            GameObject.Find(path + "/TypeImage").GetComponent<Image>().enabled = true;
            GameObject.Find(path + "/TypeImage").GetComponent<Image>().sprite = emailPreviousResultWin;
          }

          if (ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Tough loss") ||
          ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Quarter final loss") ||
          ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Semi final loss") ||
          ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Almost"))
          {
            GameObject.Find(path + "/TypeImage").GetComponent<Image>().enabled = true;
            GameObject.Find(path + "/TypeImage").GetComponent<Image>().sprite = emailPreviousResultLost;
          }

          if (ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("A draw"))
          {
            GameObject.Find(path + "/TypeImage").GetComponent<Image>().enabled = true;
            GameObject.Find(path + "/TypeImage").GetComponent<Image>().sprite = emailPreviousResultDraw;
          }

          if (ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Next match") ||
          ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Next match - Quarter final") ||
          ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Next match - Semi final") ||
          ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Next match - Grand final"))
          {
            GameObject.Find(path + "/TypeImage").GetComponent<Image>().enabled = true;
            GameObject.Find(path + "/TypeImage").GetComponent<Image>().sprite = emailUpcomingFixtures;
          }

          if (ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Welcome"))
          {
            GameObject.Find(path + "/TypeImage").GetComponent<Image>().enabled = true;
            GameObject.Find(path + "/TypeImage").GetComponent<Image>().sprite = emailWelcomeIcon;
          }

          if (ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Player injury") ||
          ui.dataTable[t].dataRow[r].stringdata[0] == getLocalisedString("Injury recovery"))
          {
            GameObject.Find(path + "/TypeImage").GetComponent<Image>().enabled = true;
            GameObject.Find(path + "/TypeImage").GetComponent<Image>().sprite = emailInjuryIcon;
          }





          // The delete button is turned back on and made fully opaque here, because an earlier
          // fill may have left this panel blank.
          GameObject.Find(path + "/DeleteButton").GetComponent<Button>().enabled = true;
          GameObject.Find(path + "/DeleteButton").GetComponent<CanvasRenderer>().SetAlpha(1);
        }
        else
        {
          GameObject.Find(path + "/SubjectText").GetComponent<Text>().enabled = false;
          GameObject.Find(path + "/MessageText").GetComponent<Text>().enabled = false;
          GameObject.Find(path + "/UnreadImage").GetComponent<Image>().enabled = false;
          GameObject.Find(path + "/ReadImage").GetComponent<Image>().enabled = false;
          GameObject.Find(path + "/TypeImage").GetComponent<Image>().enabled = false;

          // Disabling the Button stops clicks, and an alpha of 0 hides its drawing.
          GameObject.Find(path + "/DeleteButton").GetComponent<Button>().enabled = false;
          GameObject.Find(path + "/DeleteButton").GetComponent<CanvasRenderer>().SetAlpha(0);

          GameObject.Find(path + "/SelectButton").GetComponent<Button>().onClick.RemoveAllListeners();
          GameObject.Find(path + "/DeleteButton").GetComponent<Button>().onClick.RemoveAllListeners();
          GameObject.Find(path + "/DeleteButton").SetActive(false);
        }

        // The panel is shown only after all of its parts have been set for this row.
        panelObject.SetActive(true);
      }
      else
      {
        break;
      }
    }


  }
}

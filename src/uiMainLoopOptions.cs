/*
 * Runs the in-game options screen as a per-frame state handler, plus two small numeric helpers. On
 * the first frame after entry, OptionsScreen builds two option tables in ui.dataTable (half length
 * and difficulty) and preselects the rows matching the current franchise settings. It then wires
 * the toggle buttons, labels and panels, and locks half-length editing once any match of the
 * current round is played. The two toggle methods keep selectedRow in step with the highlighted
 * button. When another state or a custom popup is requested, the exit branch writes both
 * selections back to the franchise settings and to unplayed scheduled matches. RandSampleNorm
 * draws a clamped normal sample and CalcLevenshteinDistance gives the edit distance between two
 * strings.
 */
using System;
using System.Collections;
using System.Linq;
using Ionic.Zip;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Debug=UnityEngine.Debug;

public partial class uiMainLoop: MonoBehaviour
{
  private void OptionsScreen()
  {
    int i,j,k,p,r;

    // The setup block runs only while initialiseState is set and clears it straight away, so it
    // runs once per entry; the exit branch below sets it again for the next state.
    if(ui.initialiseState)
    {
      Debug.Log("OptionsScreen()");

      ui.initialiseState = false;

      ui.emailsTotUnread = getUnreadEmailCount();

      if(ui.isLiveGame)
        ui.currLeagueID = ui.GRMuserLeagueID;
      ui.recentMessageID = 0;

      ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
      ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
      ui.showStatsPer80min = false;
      ui.menu1SelectedItemIndex = 5;
      ui.menu2SelectedItemIndex = 1;
      ui.scrollViewVector = Vector2.zero;
      ui.uiTotContentRect.height = ui.uiRect.height;
      // Each table's own scroll position is reset as well as the screen-wide one, so a table never
      // reopens scrolled.
      for(i=0;i<ui.dataTable.Length;i++)
        ui.dataTable[i].scrollViewVector = Vector2.zero;
      ui.flipPlayerCard = true;
      ui.canflipPlayerCard = true;

      // initialise game options data
      i=0;
      // The half-length table is slot 0 and the difficulty table slot 1 of ui.dataTable. Later
      // code finds them by name, not by slot.
      j=0;

      ui.dataTable[i].name = "halvelengthoptions";
      ui.dataTable[i].numrows = 4;
      // Row 1 stays selected if no row's value equals the franchise's current half length.
      ui.dataTable[i].selectedRow = 1;
      ui.dataTable[i].dataRow = new tableRow[ui.dataTable[i].numrows];
      j=getCurrFranchiseHalfLength();
      for(k=0;k<ui.dataTable[i].numrows;k++)
      {
        ui.dataTable[i].dataRow[k].intdata = new int[1];
        // This default is overwritten by one of the four cases below for every k from 0 to 3.
        ui.dataTable[i].dataRow[k].intdata[0] = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;

        if(k==0) // rookie
        ui.dataTable[i].dataRow[k].intdata[0] = 7;
        if(k==1) // quick
        ui.dataTable[i].dataRow[k].intdata[0] = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
        if(k==2) // full
        ui.dataTable[i].dataRow[k].intdata[0] = _NEW_FRAN_DEFAULT_HALF_LENGTH;
        if(k==3) // epic
        ui.dataTable[i].dataRow[k].intdata[0] = 20;

        // For example, if getCurrFranchiseHalfLength returns 20, row 3 is preselected.
        if(ui.dataTable[i].dataRow[k].intdata[0]==j)
        ui.dataTable[i].selectedRow = k;
      }

      i++;
      ui.dataTable[i].name = "difficultyoptions";
      ui.dataTable[i].numrows = 5;
      // Row 0 is the fallback when the franchise difficulty matches none of the values 1 to 5.
      ui.dataTable[i].selectedRow = 0;
      ui.dataTable[i].dataRow = new tableRow[ui.dataTable[i].numrows];
      j=getCurrFranchiseDifficulty();
      for(k=0;k<ui.dataTable[i].numrows;k++)
      {
        ui.dataTable[i].dataRow[k].intdata = new int[1];
        // The stringdata label is what updateInGameOptionsDiffToggles shows on each toggle. The
        // half-length toggles instead build their label from intdata.
        ui.dataTable[i].dataRow[k].stringdata = new string[1];

        if(k==0) // rookie
        {
          ui.dataTable[i].dataRow[k].intdata[0] = 1;//DIFFICULTY_ROOKIE;
          ui.dataTable[i].dataRow[k].stringdata[0] = getLocalisedString("Rookie");
        }
        if(k==1) // club
        {
          ui.dataTable[i].dataRow[k].intdata[0] = 2;//DIFFICULTY_CLUB;
          ui.dataTable[i].dataRow[k].stringdata[0] = getLocalisedString("Club");
        }
        if(k==2) // pro
        {
          ui.dataTable[i].dataRow[k].intdata[0] = 3;//DIFFICULTY_PRO;
          ui.dataTable[i].dataRow[k].stringdata[0] = getLocalisedString("Pro");
        }
        if(k==3) // international
        {
          ui.dataTable[i].dataRow[k].intdata[0] = 4;//DIFFICULTY_INTERNATIONAL;
          ui.dataTable[i].dataRow[k].stringdata[0] = getLocalisedString("International");
        }
        if(k==4) // all-star
        {
          ui.dataTable[i].dataRow[k].intdata[0] = 5;//DIFFICULTY_ALL_STAR;
          ui.dataTable[i].dataRow[k].stringdata[0] = getLocalisedString("All Star");
        }

        if(ui.dataTable[i].dataRow[k].intdata[0]==j)
        ui.dataTable[i].selectedRow = k;
      }

      // update panel text
      string gameObjPath = "UI/Canvas1/OptionsPanel/MainPanel";
      GameObject.Find(gameObjPath + "/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Options");
      GameObject.Find(gameObjPath + "/ContentPanel/VolumeText").GetComponent<Text>().text = getLocalisedString("Volume");
      // The slider starts at the current global volume. volumeSliderInGameOptionsOnChange writes
      // it back when the slider moves.
      GameObject.Find(gameObjPath + "/ContentPanel/VolumeText/Slider").GetComponent<Slider>().value = AudioListener.volume;
      GameObject.Find(gameObjPath + "/ContentPanel/DifficultyText").GetComponent<Text>().text = getLocalisedString("Difficulty");
      GameObject.Find(gameObjPath + "/ContentPanel/HalfLengthText").GetComponent<Text>().text = getLocalisedString("Half Length");
      GameObject.Find(gameObjPath + "/ContentPanel/GameManualText").GetComponent<Text>().text = getLocalisedString("Game Manual");
      GameObject.Find(gameObjPath + "/ContentPanel/GameManualText/Button/Text").GetComponent<Text>().text = getLocalisedString("View");
      GameObject.Find(gameObjPath + "/ContentPanel/GameControlsText").GetComponent<Text>().text = getLocalisedString("Game Controls");
      GameObject.Find(gameObjPath + "/ContentPanel/GameControlsText/Button/Text").GetComponent<Text>().text = getLocalisedString("View");

      // The tables were filled just above, so the name search is expected to find a row. Otherwise
      // i stays -1 and the indexing below would fail.
      i=-1;
      for(j=0;j<ui.dataTable.Length;j++)
        if(ui.dataTable[j].name=="difficultyoptions")
        {
          i = j;
          break;
        }

      for(j=0;j<ui.dataTable[i].numrows;j++)
      {
        // Listeners are cleared first because this setup runs on every entry to the screen.
        // Without this, each visit would stack another handler on the same button.
        GameObject.Find(gameObjPath + "/ContentPanel/DifficultyText/ToggleImage" + (j+1) + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();
        // The lambda captures a fresh copy per pass. Capturing j, declared at method scope, would
        // make every button see j's final value, numrows.
        int diffIndex = j;
        GameObject.Find(gameObjPath + "/ContentPanel/DifficultyText/ToggleImage" + (j+1) + "/Button").GetComponent<Button>().onClick.AddListener( () => {
          updateInGameOptionsDiffToggles(diffIndex);
        } );
      }

      // Draws the labels and highlights the preselected row without waiting for a click.
      updateInGameOptionsDiffToggles(ui.dataTable[i].selectedRow);

      // halflength
      i=-1;
      for(j=0;j<ui.dataTable.Length;j++)
        if(ui.dataTable[j].name=="halvelengthoptions")
        {
          i = j;
          break;
        }

      for(j=0;j<ui.dataTable[i].numrows;j++)
      {
        GameObject.Find(gameObjPath + "/ContentPanel/HalfLengthText/ToggleImage" + (j+1) + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();
        // A fresh copy per pass again, for the same reason as diffIndex.
        int hlIndex = j;
        GameObject.Find(gameObjPath + "/ContentPanel/HalfLengthText/ToggleImage" + (j+1) + "/Button").GetComponent<Button>().onClick.AddListener( () => {
          updateInGameOptionsHalfLengthToggles(hlIndex);
        } );
      }

      updateInGameOptionsHalfLengthToggles(ui.dataTable[i].selectedRow);

      bool canEditHL = true;

      // Any played match in the current round of this league and season locks half-length editing
      // for the rest of the round.
      string sqlcommand = "SELECT matchid FROM matchschedule WHERE roundnum = " + ui.currRoundNum + " AND seasonnum = " + ui.currSeasonNum + " AND leagueID = " + ui.currLeagueID + " AND played = 1;";
      ArrayList arrlist = new ArrayList();
      arrlist = ui.db.BasicQueryReturnArrayList(sqlcommand);

      if(arrlist.Count>0)
        canEditHL = false;

      if(!canEditHL)
      {
        GameObject.Find(gameObjPath + "/ContentPanel/HalfLengthText/CantEditText").GetComponent<Text>().text = getLocalisedString("You can only edit the half length at the beginning of each round before any matches have been played.");
        // Making the CanvasGroup non-interactable disables all four half-length buttons at once
        // while the explanation text is shown.
        GameObject.Find(gameObjPath + "/ContentPanel/HalfLengthText").GetComponent<CanvasGroup>().interactable = false;
      }
      else
      {
        GameObject.Find(gameObjPath + "/ContentPanel/HalfLengthText/CantEditText").GetComponent<Text>().text = string.Empty;
        GameObject.Find(gameObjPath + "/ContentPanel/HalfLengthText").GetComponent<CanvasGroup>().interactable = true;
      }

      // main panel background visible
      GameObject.Find("UI/Canvas1/MainBGImage").SetActive(true);
      Color currColor = GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color;
      // Forces the background fully opaque, whatever alpha it was left with.
      currColor.a = 1.0f;
      GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color = currColor;
      GameObject.Find("UI/Canvas1/MainBGImage2").SetActive(true);
      // hide other panels
      GameObject.Find("UI/Canvas1/MainMenuPanel").SetActive(false);
      GameObject.Find("UI/Canvas1/HomePanelRWC95").SetActive(false);
      GameObject.Find("UI/Canvas1/InboxPanel").SetActive(false);
      GameObject.Find("UI/Canvas1/SquadSelectionPanel").SetActive(false);
      GameObject.Find("UI/Canvas1/PlayerStatsPanel").SetActive(false);
      GameObject.Find("UI/Canvas1/TeamStatsPanel").SetActive(false);
      GameObject.Find("UI/Canvas1/TopPlayersStatsPanel").SetActive(false);
      GameObject.Find("UI/Canvas1/PlayMatchPanel").SetActive(false);
      GameObject.Find("UI/Canvas1/BSMPanel").SetActive(false);
      GameObject.Find("UI/Canvas1/OptionsPanel").SetActive(true);

      // other panel
      gameObjPath = "UI/Canvas1/OptionsPanel";

      GameObject.Find(gameObjPath + "/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().text = getLocalisedString("Home");
      GameObject.Find(gameObjPath + "/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().text = getLocalisedString("Inbox");
      GameObject.Find(gameObjPath + "/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().text = getLocalisedString("Squad");
      GameObject.Find(gameObjPath + "/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Team Statistics");
      GameObject.Find(gameObjPath + "/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Player Statistics");
      GameObject.Find(gameObjPath + "/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Top Players");
      GameObject.Find(gameObjPath + "/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().text = getLocalisedString("Play Match");
      GameObject.Find(gameObjPath + "/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().text = getLocalisedString("Options");

      // Only English and French get a font size here; any other language keeps the size the
      // buttons already had.
      if(ui.lastSetLanguage=="english")
      {
        GameObject.Find(gameObjPath + "/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().fontSize = 26;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().fontSize = 26;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().fontSize = 26;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().fontSize = 26;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().fontSize = 26;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().fontSize = 26;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().fontSize = 26;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().fontSize = 26;
      }

      if(ui.lastSetLanguage=="french")
      {
        GameObject.Find(gameObjPath + "/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().fontSize = 18;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().fontSize = 18;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().fontSize = 18;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().fontSize = 18;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().fontSize = 18;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().fontSize = 18;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().fontSize = 18;
        GameObject.Find(gameObjPath + "/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().fontSize = 18;
      }

      populateLeftTeamOverlayImage();
      populateRightTeamOverlayImage();

      GC.Collect();
    }

      // always put this last in update
      if(ui.currState!=ui.requestedState || ui.inGameCustPopUpRequested)
      {
        if(!ui.popupDialogueEnabled)
        {
          ui.currState = ui.requestedState;
          ui.initialiseState = true;

          GameObject.Find("UI/Canvas1/OptionsPanel").SetActive(false);

          i=-1;
          for(j=0;j<ui.dataTable.Length;j++)
            if(ui.dataTable[j].name=="difficultyoptions")
            {
              i = j;
              break;
            }
         // The difficulty is committed only on leaving the screen; clicking a toggle only changes
         // selectedRow.
         setCurrFranchiseDifficulty(ui.dataTable[i].dataRow[ui.dataTable[i].selectedRow].intdata[0]);
          i=-1;
          for(j=0;j<ui.dataTable.Length;j++)
            if(ui.dataTable[j].name=="halvelengthoptions")
            {
              i = j;
              break;
            }
         // This must come before the UPDATE, which reads the half length back through
         // getCurrFranchiseHalfLength.
         setCurrFranchiseHalfLength(ui.dataTable[i].dataRow[ui.dataTable[i].selectedRow].intdata[0]);
         // As in the new game settings, the unplayed matches from this round on take the new half length.
         ui.db.BasicQueryReturnArrayList("UPDATE matchschedule SET halflength = @p0 WHERE roundnum >= @p1 AND seasonnum = @p2 AND played = 0;", getCurrFranchiseHalfLength(), ui.currRoundNum, ui.currSeasonNum);
          // A custom popup request is turned into popup 37 with its timer reset.
          if(ui.inGameCustPopUpRequested)
          {
            ui.inGameCustPopUpRequested = false;
            ui.popupDialogueEnabled=true;
            ui.initialisePopUp=true;
            ui.popupID = 37;
            ui.uiCountUpTimer = 0.0f;
            // Clearing initialiseState again stops the setup block from running on the next frame
            // while the popup is shown.
            ui.initialiseState=false;
          }
        }
      }
  }

  public void volumeSliderInGameOptionsOnChange()
  {
    string gameObjPath = "UI/Canvas1/OptionsPanel/MainPanel/ContentPanel";
    // Reads the slider at call time, so the new volume takes effect at once and is not stored in
    // the option tables.
    AudioListener.volume = GameObject.Find(gameObjPath + "/VolumeText/Slider").GetComponent<Slider>().value;
  }

  /// <summary>
  /// Selects the given difficulty row, then redraws all five toggles: each gets its localised
  /// label, and only the selected one shows its SelectedImage. It expects OptionsScreen to have
  /// built the difficulty table already.
  /// </summary>
  public void updateInGameOptionsDiffToggles(int rowToSelectIndex)
  {
    string mainPanelString = "UI/Canvas1/OptionsPanel/MainPanel/ContentPanel/DifficultyText";

    int datatable_index = -1;
    int j;
    for(j=0;j<ui.dataTable.Length;j++)
      if(ui.dataTable[j].name=="difficultyoptions")
      {
        datatable_index = j;
        break;
      }

    ui.dataTable[datatable_index].selectedRow = rowToSelectIndex;

    for(j=0;j<ui.dataTable[datatable_index].numrows;j++)
    {
      // Every highlight is turned off first, so exactly one stays on once the loop ends.
      GameObject.Find(mainPanelString + "/ToggleImage" + (j+1) + "/SelectedImage").SetActive(false);
      GameObject.Find(mainPanelString + "/ToggleImage" + (j+1) + "/LabelText").GetComponent<Text>().text = ui.dataTable[datatable_index].dataRow[j].stringdata[0];
      if(j==ui.dataTable[datatable_index].selectedRow)
        GameObject.Find(mainPanelString + "/ToggleImage" + (j+1) + "/SelectedImage").SetActive(true);
    }
  }

  /// <summary>
  /// Does the same as updateInGameOptionsDiffToggles for the half-length table. The label is built
  /// from the row's minute value, so a row holding 20 reads "20 min".
  /// </summary>
  public void updateInGameOptionsHalfLengthToggles(int rowToSelectIndex)
  {
    string mainPanelString = "UI/Canvas1/OptionsPanel/MainPanel/ContentPanel/HalfLengthText";

    int datatable_index = -1;
    int j;
    for(j=0;j<ui.dataTable.Length;j++)
      if(ui.dataTable[j].name=="halvelengthoptions")
      {
        datatable_index = j;
        break;
      }

    ui.dataTable[datatable_index].selectedRow = rowToSelectIndex;

    for(j=0;j<ui.dataTable[datatable_index].numrows;j++)
    {
      GameObject.Find(mainPanelString + "/ToggleImage" + (j+1) + "/SelectedImage").SetActive(false);
      GameObject.Find(mainPanelString + "/ToggleImage" + (j+1) + "/LabelText").GetComponent<Text>().text = ui.dataTable[datatable_index].dataRow[j].intdata[0] + " min";
      if(j==ui.dataTable[datatable_index].selectedRow)
        GameObject.Find(mainPanelString + "/ToggleImage" + (j+1) + "/SelectedImage").SetActive(true);
    }
  }

  /// <summary>
  /// Draws a value from a normal distribution by the Box–Muller transform, scales it to sd and
  /// mean, and optionally clamps it.
  /// </summary>
  float RandSampleNorm(float mean, float sd, float min, float max, bool usemincap, bool usemaxcap)
  {
    float x = mean; // dummy mean value

    // Random.Range with int bounds excludes the upper bound, so each uniform is one of 0.001 to
    // 0.998. This keeps Log away from zero, and the result stays between about -3.7 and 3.7 before
    // scaling.
    x = Mathf.Sqrt(-2.0f*Mathf.Log(Convert.ToSingle(UnityEngine.Random.Range(1,999))/1000.0f))*Mathf.Cos(2.0f*Mathf.PI*(Convert.ToSingle(UnityEngine.Random.Range(1,999))/1000.0f));   // box muller

    // For example, with mean 50 and sd 10, a standard draw of 1.2 becomes 62.
    x = sd*x + mean;

      // Each cap applies only when its flag is set, so min or max is ignored otherwise.
      if(usemincap && x<min)
        x = min;

      if(usemaxcap && x>max)
        x = max;

      return x;
  }

  /// <summary>
  /// Returns the minimum number of single-character insertions, deletions and substitutions that
  /// turn a into b. For example, "cat" to "cut" gives 1 and "kitten" to "sitting" gives 3. The
  /// comparison is case-sensitive.
  /// </summary>
  int CalcLevenshteinDistance(string a, string b)
  {
    // If either string is null or empty, the distance is the other string's length, with null
    // counted as 0. For example, null and "abc" give 3.
    if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b))
    {
      return (a ?? string.Empty).Length + (b ?? string.Empty).Length;
    }

    int lengthA = a.Length;
    int lengthB = b.Length;
    // distances[k, l] holds the distance between the first k characters of a and the first l
    // characters of b, so the table needs one extra row and column for the empty prefixes.
    int[,] distances = new int[lengthA + 1, lengthB + 1];

    int i = 0;
    while (i <= lengthA)
    {
      // The old value of i is stored before the increment, so column 0 becomes 0, 1, 2, and so on:
      // k deletions to reach an empty prefix.
      distances[i, 0] = i++;
    }

    int j = 0;
    while (j <= lengthB)
    {
      // Row 0 likewise becomes 0, 1, 2, and so on: j insertions from an empty prefix.
      distances[0, j] = j++;
    }

    for (int k = 1; k <= lengthA; k++)
      for (int l = 1; l <= lengthB; l++)
      {
        int cost = b[l - 1] == a[k - 1] ? 0 : 1;
        // Each cell takes the cheapest of a deletion (from above), an insertion (from the left)
        // and a match or substitution (diagonal). Filling rows in order makes all three neighbours
        // ready before they are read.
        distances[k, l] = Mathf.Min(
    Mathf.Min(distances[k - 1, l] + 1, distances[k, l - 1] + 1),
    distances[k - 1, l - 1] + cost);
      }

    // The bottom-right cell covers both whole strings.
    return distances[lengthA, lengthB];
  }
}

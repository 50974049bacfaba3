/*
 * Fills the squad statistics panel from the entry named "playertablestats" in ui.playerTable, and
 * handles the team drop-down on that page. Row panels are found by scene path as Panel1, Panel2
 * and so on under the scroll view content. All of them are hidden first, then one is shown per
 * player, so rows left over from a longer earlier list don't stay visible. The drop-down handler
 * draws nothing itself: it only records the chosen row index and sets ui flags.
 */
using Ionic.Zip;

using UnityEngine;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour {
  public void populateSquadPlayerListStats() {

    GameObject.Find("UI/Canvas1/PlayerStatsPanel/PlayersPanel/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Squad");

    GameObject.Find("UI/Canvas1/PlayerStatsPanel/PlayersPanel/Scroll View/HeaderPanel/PlayerNameText").GetComponent<Text>().text = getLocalisedString("Name");
    GameObject.Find("UI/Canvas1/PlayerStatsPanel/PlayersPanel/Scroll View/HeaderPanel/AgeText").GetComponent<Text>().text = getLocalisedString("Age");
    GameObject.Find("UI/Canvas1/PlayerStatsPanel/PlayersPanel/Scroll View/HeaderPanel/HeightText").GetComponent<Text>().text = getLocalisedString("Height");
    GameObject.Find("UI/Canvas1/PlayerStatsPanel/PlayersPanel/Scroll View/HeaderPanel/WeightText").GetComponent<Text>().text = getLocalisedString("Weight");
    GameObject.Find("UI/Canvas1/PlayerStatsPanel/PlayersPanel/Scroll View/HeaderPanel/PrefPosText").GetComponent<Text>().text = getLocalisedString("Preferred position");
    GameObject.Find("UI/Canvas1/PlayerStatsPanel/PlayersPanel/Scroll View/HeaderPanel/OvrText").GetComponent<Text>().text = getLocalisedString("OVR");

    //player table
    int squadPlayerTableIndex = -1;
    // Linear search by name; the first matching table wins.
    for (int a = 0; a < ui.playerTable.Length; a++) {
      if (ui.playerTable[a].name == "playertablestats") {
        squadPlayerTableIndex = a;
        break;
      }
    }

    //hide all panels intially
    for (int a = 0; a < _MIN_TOT_FREE_AGENTS; a++) {
      // Stops at the first missing panel, so panels must be numbered without gaps; at most
      // _MIN_TOT_FREE_AGENTS are hidden.
      string str_a = "UI/Canvas1/PlayerStatsPanel/PlayersPanel/Scroll View/Viewport/Content/Panel" + (a + 1).ToString();
      GameObject team_statsPanel_a = GameObject.Find(str_a);
      if (team_statsPanel_a != null) {
        team_statsPanel_a.SetActive(false);
      } else {
        break;
      }
    }

    //list all players
    for (int a = 0; a < ui.playerTable[squadPlayerTableIndex].numPlayers; a++) {
      // Player a goes into panel a + 1, so the third player fills Panel3; players past the last
      // existing panel are not shown.
      string str_b = "UI/Canvas1/PlayerStatsPanel/PlayersPanel/Scroll View/Viewport/Content/Panel" + (a + 1).ToString();
      GameObject team_statsPanel_a = GameObject.Find(str_b);
      if (team_statsPanel_a != null) {

        // Any injurytype above zero counts as injured.
        if (ui.playerTable[squadPlayerTableIndex].players[a].injurytype > 0) {
          GameObject.Find(str_b + "/HealthStatusImage").GetComponent<Image>().sprite = injuryIconNew;
        } else {
          GameObject.Find(str_b + "/HealthStatusImage").GetComponent<Image>().sprite = healthyIconNew;
        }

        GameObject.Find(str_b + "/PlayerNameText").GetComponent<Text>().text = ui.playerTable[squadPlayerTableIndex].players[a].firstname + " " + ui.playerTable[squadPlayerTableIndex].players[a].lastname;
        GameObject.Find(str_b + "/AgeText").GetComponent<Text>().text = ui.playerTable[squadPlayerTableIndex].players[a].attributes.age.ToString();
        // "F0" rounds to a whole number, so a height of 182.6 shows as "183".
        GameObject.Find(str_b + "/HeightText").GetComponent<Text>().text = ui.playerTable[squadPlayerTableIndex].players[a].attributes.height.ToString("F0");
        GameObject.Find(str_b + "/WeightText").GetComponent<Text>().text = ui.playerTable[squadPlayerTableIndex].players[a].attributes.weight.ToString("F0");
        // The position ID is first turned into a fixed key, then localised.
        GameObject.Find(str_b + "/PrefPosText").GetComponent<Text>().text = getLocalisedString(getHardCodedPrefPosString(ui.playerTable[squadPlayerTableIndex].players[a].prefposID));
        GameObject.Find(str_b + "/OvrText").GetComponent<Text>().text = ui.playerTable[squadPlayerTableIndex].players[a].ovr.ToString("F0"); ;
        GameObject.Find(str_b + "/ProfileButton/Text").GetComponent<Text>().text = getLocalisedString("View Stats");


        // Panels are reused on every call, so old handlers are cleared before adding a new one;
        // otherwise one click would open several players.
        GameObject.Find(str_b + "/ProfileButton").GetComponent<Button>().onClick.RemoveAllListeners();
        // Copying into a loop-local gives each closure its own player; the for variable a is
        // shared across iterations, so capturing it would read its final value.
        playerData player = ui.playerTable[squadPlayerTableIndex].players[a];
        GameObject.Find(str_b + "/ProfileButton").GetComponent<Button>().onClick.AddListener(delegate { populatePlayerCardPlayerStatsPage(player); });

        team_statsPanel_a.SetActive(true);
      } else {
        break;
      }
    }
  }

  public void playerStatsTeamDropDownChanged(int index) {

    //get player data
    int displayTeamsTableIndex = -1;
    for (int a = 0; a < ui.dataTable.Length; a++) {
      if (ui.dataTable[a].name == "displayteams") {
        displayTeamsTableIndex = a;
        break;
      }
    }

    // The drop-down index is stored unchanged as the team row index for the forced update.
    ui.statsPageForceDBUpdate = true;
    ui.statsPageForceDBUpdateTeamRowIndex = index;
    ui.initialiseState = true;
  }

}

/*
 * Fills the match page from data tables. It finds each needed table by name in ui.dataTable or
 * ui.playerTable. It then compares the schedule's first row with the first display-team row to
 * decide which team goes in the home panel, and swaps the team-1/team-2 table indices to match.
 * Names, logos, 22 lineup slots and the jersey and sim buttons are set for both panels before
 * jerseys are refreshed. jerseyChangeClicked is the jersey buttons' handler: it changes the
 * selectedRow of a jersey table and reuses the same refresh path, so both paths share that table
 * state.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.IO.Compression;

public partial class uiMainLoop : MonoBehaviour
{
    /// <summary>
    /// Looks up every table index on each call, so a table added or reordered between calls is
    /// still found. Each lookup keeps -1 when no table has the name, and later indexing with that
    /// value throws, so every named table is a precondition of this method.
    /// </summary>
    public void populateMatchCompPage()
    {
        int matchsheduletableid = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "matchschedule")
            {
                matchsheduletableid = i;
                break;
            }
        }
        int compteamtableid = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "displayteams")
            {
                compteamtableid = i;
                break;
            }
        }
        // Stays true when the schedule's first row holds, in intdata[2], the same id as the first
        // display-team row's intdata[0]. For example, 7 and 7 put display row 0 in the home panel,
        // while 7 and 9 put display row 1 there.
        bool homeTeamFirst = true;    

        //check if first team is home
        if (ui.dataTable[matchsheduletableid].dataRow[0].intdata[2] != ui.dataTable[compteamtableid].dataRow[0].intdata[0])
        {
             homeTeamFirst = false;
        }

        int firstTeamIndex = 0;
        int secondTeamIndex = 0;

        // firstTeamIndex always selects the display-team row for the home panel and
        // secondTeamIndex the row for the away panel. The two are always 0 and 1 in some order.
        if (homeTeamFirst)
        {
            firstTeamIndex = 0;
            secondTeamIndex = 1;
        }
        else
        {
            firstTeamIndex = 1;
            secondTeamIndex = 0;
        }


        //get team playerdatatable ids
        int team1playerdatatableid = -1;
        // Player tables live in ui.playerTable, not ui.dataTable, so this lookup scans a different
        // array from the other lookups.
        for (int i = 0; i < ui.playerTable.Length; i++)
        {
            if (ui.playerTable[i].name == "playersteam1")
            {
                team1playerdatatableid = i;
                break;
            }
        }
        int team2playerdatatableid = -1;
        for (int i = 0; i < ui.playerTable.Length; i++)
        {
            if (ui.playerTable[i].name == "playersteam2")
            {
                team2playerdatatableid = i;
                break;
            }
        }
        int firstTeamPlayerdatatableid = 0;
        int secondTeamPlayerdatatableid = 0;
        // The same homeTeamFirst swap is applied to the player, squad, jersey and strategy tables,
        // so that "first" always means the home panel's team. Without the swap, the home panel
        // would list the other team's players whenever display row 1 is the home side.
        if (homeTeamFirst)
        {
            firstTeamPlayerdatatableid = team1playerdatatableid;
            secondTeamPlayerdatatableid = team2playerdatatableid;
        }
        else
        {
            firstTeamPlayerdatatableid = team2playerdatatableid;
            secondTeamPlayerdatatableid = team1playerdatatableid;
        }

        //get team squad datatable ids
        int team1squaddatatableid = -1;
        // Squad tables hold the selected lineup; the player loops below read the row at
        // selectedRow, at intdata indexes 4 to 25.
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "squadsteam1")
            {
                team1squaddatatableid = i;
                break;
            }
        }
        int team2squaddatatableid = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "squadsteam2")
            {
                team2squaddatatableid = i;
                break;
            }
        }
        int firstTeamSquaddatatableid = 0;
        int secondTeamSquadatatableid = 0;
        if (homeTeamFirst)
        {
            firstTeamSquaddatatableid = team1squaddatatableid;
            secondTeamSquadatatableid = team2squaddatatableid;
        }
        else
        {
            firstTeamSquaddatatableid = team2squaddatatableid;
            secondTeamSquadatatableid = team1squaddatatableid;
        }

        //get team jerseydatatable ids
        int jerseyteam1datatableid = -1;
        // Jersey table indices are captured by the jersey button handlers. They are also passed to
        // forceJerseyUpdateMatchCompPage, which must receive the table that matches its panel
        // number.
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "jerseysteam1")
            {
                jerseyteam1datatableid = i;
                break;
            }
        }
        int jerseyteam2datatableid = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "jerseysteam2")
            {
                jerseyteam2datatableid = i;
                break;
            }
        }
        int jerseyFirstTeamdatatableid = 0;
        int jerseySecondTeamdatatableid = 0;
        if (homeTeamFirst)
        {
            jerseyFirstTeamdatatableid = jerseyteam1datatableid;
            jerseySecondTeamdatatableid = jerseyteam2datatableid;
        }
        else
        {
            jerseyFirstTeamdatatableid = jerseyteam2datatableid;
            jerseySecondTeamdatatableid = jerseyteam1datatableid;
        }

        //get forceupdate datatable
        int forcejerseyupdatedatatableid = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "forcejerseyupdate")
            {
                forcejerseyupdatedatatableid = i;
                break;
            }
        }

        //get strategy team ids
        int strategyteam1datatableid = -1;
        // Strategy tables are paired with the panels the same way as squads and jerseys.
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "strategyteam1")
            {
                strategyteam1datatableid = i;
                break;
            }
        }
        int strategyteam2datatableid = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "strategyteam2")
            {
                strategyteam2datatableid = i;
                break;
            }
        }
        int strategyFirstTeamdatatableid = 0;
        int strategySecondTeamdatatableid = 0;
        if (homeTeamFirst)
        {
            strategyFirstTeamdatatableid = strategyteam1datatableid;
            strategySecondTeamdatatableid = strategyteam2datatableid;
        }
        else
        {
            strategyFirstTeamdatatableid = strategyteam2datatableid;
            strategySecondTeamdatatableid = strategyteam1datatableid;
        }

        //coach stuff
        int coachdatatableid = -1;
        // The coach table is optional: when it is absent, the coach search below is skipped and
        // both coach ids stay -1.
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "coaches")
            {
                coachdatatableid = i;
                break;
            }
        }
        int firstTeamCoachId = -1;
        int secondTeamCoachId = -1;
        int coachCount = 0;
        //get coachids

        if (coachdatatableid > -1)
        {
            // Matches intdata[13] of each display-team row against intdata[0] of each coach row
            // and stores the row position, not the coach id. If both teams name the same coach,
            // one row satisfies both tests, so the count reaches 2 in that single pass.
            for (int i = 0; i < ui.dataTable[coachdatatableid].numrows; i++)
            {
                if (ui.dataTable[compteamtableid].dataRow[firstTeamIndex].intdata[13] == ui.dataTable[coachdatatableid].dataRow[i].intdata[0])
                {
                    firstTeamCoachId = i;
                    coachCount++;
                }
                if (ui.dataTable[compteamtableid].dataRow[secondTeamIndex].intdata[13] == ui.dataTable[coachdatatableid].dataRow[i].intdata[0])
                {
                    secondTeamCoachId = i;
                    coachCount++;
                }
                // Stops scanning once two matches are counted. Any later duplicate coach rows are
                // therefore ignored, and the first match for each team is kept.
                if (coachCount >= 2)
                {
                    break;
                }
            }
        }


        //begin data population
        //home team panel
        GameObject.Find("UI/Canvas1/PlayMatchPanel/HomeTeamPanel/TitlePanel/TableNameText").GetComponent<Text>().text = ui.dataTable[compteamtableid].dataRow[firstTeamIndex].stringdata[0] + " " +ui.dataTable[compteamtableid].dataRow[firstTeamIndex].stringdata[1];
        // stp is the root path for the home panel; every lookup below appends a child path to it.
        string stp = "UI/Canvas1/PlayMatchPanel/HomeTeamPanel/MainPanel";
        GameObject.Find(stp + "/StartingLineupPanel/PanelTitleText").GetComponent<Text>().text = getLocalisedString("Starting lineup");
        GameObject.Find(stp + "/BenchPanel/PanelTitleText").GetComponent<Text>().text = getLocalisedString("Bench");
        
        //choose backup logo if needed
        int flipper = 0;
        // Uses textures[1] when it exists and falls back to textures[0] otherwise, so textures[0]
        // must be set whenever textures[1] is null.
        if (ui.dataTable[compteamtableid].dataRow[firstTeamIndex].textures[1] != null)
        {
            flipper = 1;
        }
        // The sprite spans the full texture, from (0,0) to width by height, with a centred pivot.
        GameObject.Find(stp + "/TeamLogoImage").GetComponent<Image>().sprite = Sprite.Create(ui.dataTable[compteamtableid].dataRow[firstTeamIndex].textures[flipper], new Rect(0, 0, ui.dataTable[compteamtableid].dataRow[firstTeamIndex].textures[flipper].width, ui.dataTable[compteamtableid].dataRow[firstTeamIndex].textures[flipper].height), new Vector2(0.5f, 0.5f));  

        //player names
        int totalovr = -1;
        // Covers 22 slots: i = 4 gives slot 1 and i = 25 gives slot 22. Slots 1 to 15 go to the
        // starting lineup and slots 16 to 22 to the bench.
        for (int i = 4; i <= 25; i++) //players start in index4 and run till index 25
        {
            // Each slot is first reset to "N. NOT SELECTED" with an empty rating and a hidden
            // injury icon. A slot with no matching player therefore does not keep text from an
            // earlier call.
            string plname = (i - 3).ToString() + ". " + getLocalisedString("NOT SELECTED");
            string plovr = string.Empty;
            string sltext = "/StartingLineupPanel/PlayerNamelText" + (i - 3).ToString();
            // For example, i = 19 gives "/BenchPanel/PlayerNamelText16", while i = 18 gives
            // "/StartingLineupPanel/PlayerNamelText15".
            if (i >= 19)
            {
                sltext = "/BenchPanel/PlayerNamelText" + (i - 3).ToString();
            }
            GameObject.Find(stp + sltext).GetComponent<Text>().text = plname;
            GameObject.Find(stp + sltext + "/OvrText").GetComponent<Text>().text = plovr;
            GameObject.Find(stp + sltext + "/InjuryImage").SetActive(false);
            // Scans every player in the team's player table for the ID stored at intdata[i] of the
            // squad's selected row. The loop does not break, so if IDs repeat, the last match
            // wins.
            for (int j = 0; j < ui.playerTable[firstTeamPlayerdatatableid].numPlayers; j++)
            {
                if (ui.playerTable[firstTeamPlayerdatatableid].players[j].ID == ui.dataTable[firstTeamSquaddatatableid].dataRow[ui.dataTable[firstTeamSquaddatatableid].selectedRow].intdata[i])
                {
                    plname = (i - 3).ToString() + ". " + ui.playerTable[firstTeamPlayerdatatableid].players[j].firstname + " " + ui.playerTable[firstTeamPlayerdatatableid].players[j].lastname;
                    // "F0" rounds the rating to a whole number, so 74.6 shows as "75".
                    plovr = ui.playerTable[firstTeamPlayerdatatableid].players[j].ovr.ToString("F0");
                    GameObject.Find(stp + sltext).GetComponent<Text>().text = plname;
                    GameObject.Find(stp + sltext + "/OvrText").GetComponent<Text>().text = plovr;
                    // Any injurytype above zero shows the injury icon; zero or below shows the
                    // healthy icon.
                    if (ui.playerTable[firstTeamPlayerdatatableid].players[j].injurytype > 0)
                    {
                        GameObject.Find(stp + sltext + "/InjuryImage").GetComponent<Image>().sprite = injuryIconNew;
                    }
                    else
                    {
                        GameObject.Find(stp + sltext + "/InjuryImage").GetComponent<Image>().sprite = healthyIconNew;
                    }
                    GameObject.Find(stp + sltext + "/InjuryImage").SetActive(true);
                }
            }
        }

        //jersey image
        GameObject.Find(stp + "/JerseyImage/homeJerseyButton/Text").GetComponent<Text>().text = getLocalisedString("Home");
        // Removing the old listeners first means repeated calls to this method leave exactly one
        // handler per button.
        GameObject.Find(stp + "/JerseyImage/homeJerseyButton").GetComponent<Button>().onClick.RemoveAllListeners();
        // The lambda captures these locals rather than the shared variables, so each button keeps
        // its own fixed arguments. Team number 0 marks the home panel.
        int jerseytableIndex1 = jerseyFirstTeamdatatableid;
        int teamint1 = 0;
        bool homeJerseyClicked1 = true;
        GameObject.Find(stp + "/JerseyImage/homeJerseyButton").GetComponent<Button>().onClick.AddListener(() => { jerseyChangeClicked(jerseytableIndex1, teamint1, homeJerseyClicked1);});
        GameObject.Find(stp + "/JerseyImage/awayJerseyButton/Text").GetComponent<Text>().text = getLocalisedString("Away");
        GameObject.Find(stp + "/JerseyImage/awayJerseyButton").GetComponent<Button>().onClick.RemoveAllListeners();
        // Both jersey buttons in this panel point at the same jersey table and differ only in the
        // home flag, which selects row 0 or row 1 in jerseyChangeClicked.
        int jerseytableIndex2 = jerseyFirstTeamdatatableid;
        int teamint2 = 0;
        bool homeJerseyClicked2 = false;
        GameObject.Find(stp + "/JerseyImage/awayJerseyButton").GetComponent<Button>().onClick.AddListener(() => { jerseyChangeClicked(jerseytableIndex2, teamint2, homeJerseyClicked2);});

        //away team panel
        GameObject.Find("UI/Canvas1/PlayMatchPanel/AwayTeamPanel/TitlePanel/TableNameText").GetComponent<Text>().text = ui.dataTable[compteamtableid].dataRow[secondTeamIndex].stringdata[0] + " " + ui.dataTable[compteamtableid].dataRow[secondTeamIndex].stringdata[1];
        // atp is the away panel root. The steps below repeat the home panel's, using the second
        // team's display row and tables.
        string atp = "UI/Canvas1/PlayMatchPanel/AwayTeamPanel/MainPanel";
        GameObject.Find(atp + "/StartingLineupPanel/PanelTitleText").GetComponent<Text>().text = getLocalisedString("Starting lineup");
        GameObject.Find(atp + "/BenchPanel/PanelTitleText").GetComponent<Text>().text = getLocalisedString("Bench");
        
        //choose backup logo if needed
        flipper = 0;
        if (ui.dataTable[compteamtableid].dataRow[secondTeamIndex].textures[1] != null)
        {
            flipper = 1;
        }
        GameObject.Find(atp + "/TeamLogoImage").GetComponent<Image>().sprite = Sprite.Create(ui.dataTable[compteamtableid].dataRow[secondTeamIndex].textures[flipper], new Rect(0, 0, ui.dataTable[compteamtableid].dataRow[secondTeamIndex].textures[flipper].width, ui.dataTable[compteamtableid].dataRow[secondTeamIndex].textures[flipper].height), new Vector2(0.5f, 0.5f));

        //player names
        totalovr = -1;
        // Same 22-slot fill as the home panel, reading the second team's player table and the
        // selected row of its squad table.
        for (int i = 4; i <= 25; i++) //players start in index4 and run till index 25
        {
            string plname = (i - 3).ToString() + ". " + getLocalisedString("NOT SELECTED");
            string plovr = string.Empty;
            string sltext = "/StartingLineupPanel/PlayerNamelText" + (i - 3).ToString();
            if (i >= 19)
            {
                sltext = "/BenchPanel/PlayerNamelText" + (i - 3).ToString();
            }
            GameObject.Find(atp + sltext).GetComponent<Text>().text = plname;
            GameObject.Find(atp + sltext + "/OvrText").GetComponent<Text>().text = plovr;
            GameObject.Find(atp + sltext + "/InjuryImage").SetActive(false);
            for (int j = 0; j < ui.playerTable[secondTeamPlayerdatatableid].numPlayers; j++)
            {
                if (ui.playerTable[secondTeamPlayerdatatableid].players[j].ID == ui.dataTable[secondTeamSquadatatableid].dataRow[ui.dataTable[secondTeamSquadatatableid].selectedRow].intdata[i])
                {
                    plname = (i - 3).ToString() + ". " + ui.playerTable[secondTeamPlayerdatatableid].players[j].firstname + " " + ui.playerTable[secondTeamPlayerdatatableid].players[j].lastname;
                    plovr = ui.playerTable[secondTeamPlayerdatatableid].players[j].ovr.ToString("F0");
                    GameObject.Find(atp + sltext).GetComponent<Text>().text = plname;
                    GameObject.Find(atp + sltext + "/OvrText").GetComponent<Text>().text = plovr;
                    if (ui.playerTable[secondTeamPlayerdatatableid].players[j].injurytype > 0)
                    {
                        GameObject.Find(atp + sltext + "/InjuryImage").GetComponent<Image>().sprite = injuryIconNew;
                    }
                    else
                    {
                        GameObject.Find(atp + sltext + "/InjuryImage").GetComponent<Image>().sprite = healthyIconNew;
                    }
                    GameObject.Find(atp + sltext + "/InjuryImage").SetActive(true);
                }
            }
        }

        //jersey image
        GameObject.Find(atp + "/JerseyImage/homeJerseyButton/Text").GetComponent<Text>().text = getLocalisedString("Home");
        GameObject.Find(atp + "/JerseyImage/homeJerseyButton").GetComponent<Button>().onClick.RemoveAllListeners();
        // Team number 1 marks the away panel and is passed on to forceJerseyUpdateMatchCompPage
        // when these buttons are clicked.
        int jerseytableIndex3 = jerseySecondTeamdatatableid;
        int teamint3 = 1;
        bool homeJerseyClicked3 = true;
        GameObject.Find(atp + "/JerseyImage/homeJerseyButton").GetComponent<Button>().onClick.AddListener(() => { jerseyChangeClicked(jerseytableIndex3, teamint3, homeJerseyClicked3); });
        GameObject.Find(atp + "/JerseyImage/awayJerseyButton/Text").GetComponent<Text>().text = getLocalisedString("Away");
        GameObject.Find(atp + "/JerseyImage/awayJerseyButton").GetComponent<Button>().onClick.RemoveAllListeners();
        int jerseytableIndex4 = jerseySecondTeamdatatableid;
        int teamint4 = 1;
        bool homeJerseyClicked4 = false;
        GameObject.Find(atp + "/JerseyImage/awayJerseyButton").GetComponent<Button>().onClick.AddListener(() => { jerseyChangeClicked(jerseytableIndex4, teamint4, homeJerseyClicked4); });

        //sim panel
        GameObject.Find("UI/Canvas1/PlayMatchPanel/SimMatchPanel/MainPanel/3DSimButton/Text").GetComponent<Text>().text = getLocalisedString("Play");
        // The "Play" button passes true and the "Sim" button passes false to
        // matchSimPressedCompPage. Listeners are cleared first for the same reason as the jersey
        // buttons.
        GameObject.Find("UI/Canvas1/PlayMatchPanel/SimMatchPanel/MainPanel/3DSimButton").GetComponent<Button>().onClick.RemoveAllListeners();
        bool play1 = true;
        GameObject.Find("UI/Canvas1/PlayMatchPanel/SimMatchPanel/MainPanel/3DSimButton").GetComponent<Button>().onClick.AddListener(() => { matchSimPressedCompPage(play1); });

        GameObject.Find("UI/Canvas1/PlayMatchPanel/SimMatchPanel/MainPanel/2DSimButton/Text").GetComponent<Text>().text = getLocalisedString("Sim");
        GameObject.Find("UI/Canvas1/PlayMatchPanel/SimMatchPanel/MainPanel/2DSimButton").GetComponent<Button>().onClick.RemoveAllListeners();
        bool play2 = false;
        GameObject.Find("UI/Canvas1/PlayMatchPanel/SimMatchPanel/MainPanel/2DSimButton").GetComponent<Button>().onClick.AddListener(() => { matchSimPressedCompPage(play2); });

        // Shows the home team on the first line, "v" on the second and the away team on the third,
        // each name joined from stringdata[0] and stringdata[1].
        GameObject.Find("UI/Canvas1/PlayMatchPanel/SimMatchPanel/MainPanel/MatchDetialsText").GetComponent<Text>().text = ui.dataTable[compteamtableid].dataRow[firstTeamIndex].stringdata[0] + " " + ui.dataTable[compteamtableid].dataRow[firstTeamIndex].stringdata[1] + "\nv\n" + ui.dataTable[compteamtableid].dataRow[secondTeamIndex].stringdata[0] + " " + ui.dataTable[compteamtableid].dataRow[secondTeamIndex].stringdata[1];
        //jersey check:
        forceJerseyUpdateMatchCompPage(jerseyFirstTeamdatatableid, 0);
        // The refresh runs once per panel, 0 then 1, after the buttons are wired. Each team's
        // jersey table index is paired with the panel number that its buttons also use.
        forceJerseyUpdateMatchCompPage(jerseySecondTeamdatatableid, 1);
    }

    /// <summary>
    /// Button handler shared by all four jersey buttons. The choice is stored in the jersey table's
    /// selectedRow, so it persists in that table after the page is left.
    /// </summary>
    public void jerseyChangeClicked(int jerseytableIndex, int teamint, bool homeJerseyClicked)
    {
        Debug.Log("jerseyChangeClicked : jerseytableIndex " + jerseytableIndex + " teamint " + teamint + " homeJerseyClicked " + homeJerseyClicked);
        // Row 0 holds the home jersey and row 1 the away jersey, so every jersey table must have
        // at least two rows.
        if (homeJerseyClicked)
        {
            ui.dataTable[jerseytableIndex].selectedRow = 0;
        }
        else
        {
            ui.dataTable[jerseytableIndex].selectedRow = 1;
        }
        // Reuses the same refresh as populateMatchCompPage, so only the clicked team's panel is
        // redrawn, not the whole page.
        forceJerseyUpdateMatchCompPage(jerseytableIndex, teamint);
    }
}

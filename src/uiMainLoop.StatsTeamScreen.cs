/*
 * Builds the team statistics screen as one state of the UI main loop, and is called every frame
 * while that state is current. On the first frame after entry it fills fixed slots of ui.dataTable
 * from the game database: competitions, conferences and divisions, then teams. Each team's 281
 * query columns are copied into flat int, float and string arrays, and its record-holder names,
 * league names, flag and logo are resolved. It then shows only the team stats panel, localises its
 * menu, fills the team panels and shows the preselected team. On every frame it watches for a
 * requested state change or popup and hands control on.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using System.IO;

public partial class uiMainLoop : MonoBehaviour
{
//---------------------------------------------------
// StatsTeamScreen
//---------------------------------------------------
void StatsTeamScreen()
{
  // The loading block runs once per entry to this state. Clearing the flag straight away stops the
  // database reload and texture work from repeating every frame.
  if(ui.initialiseState==true)
  {
    ui.initialiseState = false;
      //--------------------------
      // Initialisation
      //--------------------------
    ui.emailsTotUnread = getUnreadEmailCount();

    // Outside a live game currLeagueID is left as it is, so the screen opens on whichever league
    // was current when the state was entered. The value settled here also goes into the teams
    // query further down. That query keeps the rows of this league, plus teams from other leagues
    // that hold current-season titles.
    if(ui.isLiveGame==true)
    {
      // In a live game the screen always shows the user's league, whatever league was being
      // browsed before.
      ui.currLeagueID = ui.GRMuserLeagueID;
    }

    ui.recentMessageID = 0;

    // Round and season are read after currLeagueID may have been replaced above, so they belong to
    // the league that is actually displayed.
    ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
    ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
    // Every entry starts with the stats view in its default mode, not the per-80-minute one.
    ui.showStatsPer80min = false;

    // These menu indices and the scroll offset are set to fixed values on every entry. The
    // highlighted menu items and the scroll position therefore never carry over from the screen
    // that was shown before.
    ui.menu1SelectedItemIndex=5;
    ui.menu2SelectedItemIndex=1;
    ui.scrollViewVector = Vector2.zero;
    // The content height is reset to the visible area, and every table's scroll position goes back
    // to the top below, so nothing carries over from the previous screen.
    ui.uiTotContentRect.height = ui.uiRect.height;
    for(int i=0;i<ui.dataTable.Length;i++)
    {
      ui.dataTable[i].scrollViewVector = Vector2.zero;
    }
    // Both player-card flags are set to true on each entry, whatever state the card was left in on
    // an earlier visit.
    ui.flipPlayerCard = true;
    ui.canflipPlayerCard = true;

    //----------------------

    string myQuery;

    // The screen fills fixed slots 0 to 3 of ui.dataTable: competitions, conferences, divisions
    // and teams. The array must have at least four entries.
    int tableNum = 0;

    // arrList is reused for all four table queries, and each query's result replaces it in turn.
    // subArrList holds the single row being copied at any moment. arrList2 and arrList20 serve the
    // record-holder name lookups inside the team loop, where they are replaced on each query.
    System.Collections.ArrayList arrList = new System.Collections.ArrayList();
    System.Collections.ArrayList subArrList;
    System.Collections.ArrayList subArrList2;

    string query;
    System.Collections.ArrayList arrList2 = new System.Collections.ArrayList();
    System.Collections.ArrayList arrList20 = new System.Collections.ArrayList();

    int count = 0;

    //--------------------------
    myQuery = "SELECT leagueID, name FROM leaguedetials;";
    arrList = new System.Collections.ArrayList();
    // The result is a list of rows, and each row is itself an ArrayList of column values in SELECT
    // order. That is why every row below is cast back to ArrayList and read by column index. A
    // change to the order of a SELECT list changes the meaning of those indices.
    arrList = ui.db.BasicQueryReturnArrayList( myQuery );

    // Each of the first three tables is only overwritten when its query returns rows. With zero
    // rows the slot keeps whatever it held before, and the name lookups further down may then
    // match that old table or fall back to index 0.
    if(arrList.Count > 0)
    {
      tableNum = 0;
      ui.dataTable[tableNum].name = "allcomps";
      ui.dataTable[tableNum].numrows = arrList.Count;
      ui.dataTable[tableNum].selectedRow = 0;
      // dataRow is sized to exactly the row count, so numrows and the length of dataRow agree for
      // this table. Each row's own arrays are created inside the copy loop that follows, before
      // any value is written.
      ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];

      for(int i=0;i<arrList.Count;i++)
      {
        subArrList = new System.Collections.ArrayList();
        subArrList = (System.Collections.ArrayList)arrList[i];

        ui.dataTable[tableNum].dataRow[i].intdata = new int[2];
        ui.dataTable[tableNum].dataRow[i].stringdata = new string[1];

        // Every numeric column must hold text that Convert can parse. A blank or non-numeric value
        // throws here and stops the rest of this initialisation. The same applies to every Convert
        // call below.
        ui.dataTable[tableNum].dataRow[i].intdata[0] = System.Convert.ToInt32(subArrList[0].ToString());
        // intdata[1] is always 1 for every competition row.
        ui.dataTable[tableNum].dataRow[i].intdata[1] = 1;

        ui.dataTable[tableNum].dataRow[i].stringdata[0] = subArrList[1].ToString();
      }

      for(int i=0;i<ui.dataTable[tableNum].numrows;i++)
      {
        // The default selection is the competition whose leagueID is 1. If no row has that ID,
        // selectedRow stays 0.
        if(ui.dataTable[tableNum].dataRow[i].intdata[0] == 1)
        {
          ui.dataTable[tableNum].selectedRow = i;
          break;
        }
      }
    }


    //--------------------------
    myQuery = "SELECT leagueID, conferenceID, name FROM conferencenames;";
    // Conferences load after competitions and before teams, so every team row below can find its
    // conference name in the data loaded on this entry. An empty result here affects only the
    // conference names. The competition and division tables are filled by their own queries.
    arrList = new System.Collections.ArrayList();
    arrList = ui.db.BasicQueryReturnArrayList( myQuery );

    if(arrList.Count > 0)
    {
      tableNum = 1;
      ui.dataTable[tableNum].name = "allconferences";
      ui.dataTable[tableNum].numrows = arrList.Count;
      ui.dataTable[tableNum].selectedRow = 0;
      ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];

      for(int i=0;i<arrList.Count;i++)
      {
        subArrList = new System.Collections.ArrayList();
        subArrList = (System.Collections.ArrayList)arrList[i];

        ui.dataTable[tableNum].dataRow[i].intdata = new int[2];
        ui.dataTable[tableNum].dataRow[i].stringdata = new string[1];

        // A conference row is intdata[0] = leagueID, intdata[1] = conferenceID, stringdata[0] =
        // name.
        ui.dataTable[tableNum].dataRow[i].intdata[0] = System.Convert.ToInt32(subArrList[0].ToString());
        // Conference IDs are never used alone as a key in this method. Teams look a conference up
        // by the pair of leagueID and conferenceID, and if two rows share a pair, the first one in
        // table order supplies the name.
        ui.dataTable[tableNum].dataRow[i].intdata[1] = System.Convert.ToInt32(subArrList[1].ToString());

        ui.dataTable[tableNum].dataRow[i].stringdata[0] = subArrList[2].ToString();
      }
    }


    //--------------------------
    myQuery = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
    arrList = new System.Collections.ArrayList();
    arrList = ui.db.BasicQueryReturnArrayList( myQuery );

    if(arrList.Count > 0)
    {
      tableNum = 2;
      ui.dataTable[tableNum].name = "alldivisions";
      ui.dataTable[tableNum].numrows = arrList.Count;
      ui.dataTable[tableNum].selectedRow = 0;
      ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];

      for(int i=0;i<arrList.Count;i++)
      {
        subArrList = new System.Collections.ArrayList();
        subArrList = (System.Collections.ArrayList)arrList[i];

        ui.dataTable[tableNum].dataRow[i].intdata = new int[3];
        ui.dataTable[tableNum].dataRow[i].stringdata = new string[1];

        // A division row is intdata[0..2] = leagueID, conferenceID, divisionID, with the name in
        // stringdata[0].
        ui.dataTable[tableNum].dataRow[i].intdata[0] = System.Convert.ToInt32(subArrList[0].ToString());
        // The division rows keep the order in which the database returns them. This query has no
        // ORDER BY, and nothing here sorts the rows afterwards.
        ui.dataTable[tableNum].dataRow[i].intdata[1] = System.Convert.ToInt32(subArrList[1].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[2] = System.Convert.ToInt32(subArrList[2].ToString());

        ui.dataTable[tableNum].dataRow[i].stringdata[0] = subArrList[3].ToString();
      }
    }



    //--------------------------
myQuery = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, " +
"marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, " +
"stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, " +
"stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, " +
"currseas_played, currseas_playoffseasons, currseas_titles, currseas_wins, currseas_losses, currseas_draws, currseas_score, currseas_timeinpossession, currseas_timeinownhalf, currseas_percentpossession, currseas_percentterritory, currseas_redzonetime, currseas_attackingrucks, currseas_mauls, currseas_maulmeters, currseas_tackles, " +
"currseas_missedtackles, currseas_tries, currseas_passes, currseas_genplaykicks, currseas_pengoalattempts, currseas_dropgoalattempts, currseas_convattempts, currseas_pengoalsuccess, currseas_dropgoalsuccess, currseas_convsuccess, currseas_offloads, currseas_turnovers, currseas_carries, currseas_tacklesbreaks, " +
"currseas_runningmeters, currseas_hitups, currseas_hitupmeters, currseas_penaltiesholdingon, currseas_penaltiesoffside, currseas_penaltiesdangeroustackle, currseas_penaltiesnotrollingaway, currseas_penaltiesmisconduct, currseas_penaltiesobstruction, currseas_penaltieshandsinruck, currseas_totpenalties, currseas_yellowcards, " +
"currseas_redcards, currseas_linebreaks, currseas_handlingerrors, currseas_marks, currseas_lineoutthrows, currseas_lineoutthrowsnotstraight, currseas_lineoutswon, currseas_scrumfeeds, currseas_scrumswon, currseas_substitutions, currseas_forwardpasses, currseas_injuries, " +
"currseas_lineoutwonagainstthrow, currseas_totmin, currseas_defendersbeaten, currseas_passeshittarget, currseas_interceptsthrown, currseas_firsttoruck, currseas_lineoutjumps, currseas_lineoutcleantakes, currseas_lineouthandlingerr, currseas_scrumpenalties, " +
"currseas_lineoutjumpdef, currseas_lineoutcleantakesdef, currseas_lineouthandlingerrdef, currseas_scrumpenaltiesdef, currseas_lineoutthrowhitjumper, currseas_scoreagainst, " +
"alltime_played, alltime_playoffseasons, alltime_titles, alltime_wins, alltime_losses, alltime_draws, alltime_score, alltime_timeinpossession, alltime_timeinownhalf, alltime_percentpossession, alltime_percentterritory, alltime_redzonetime, alltime_attackingrucks, alltime_mauls, alltime_maulmeters, alltime_tackles, " +
"alltime_missedtackles, alltime_tries, alltime_passes, alltime_genplaykicks, alltime_pengoalattempts, alltime_dropgoalattempts, alltime_convattempts, alltime_pengoalsuccess, alltime_dropgoalsuccess, alltime_convsuccess, alltime_offloads, alltime_turnovers, alltime_carries, alltime_tacklesbreaks, " +
"alltime_runningmeters, alltime_hitups, alltime_hitupmeters, alltime_penaltiesholdingon, alltime_penaltiesoffside, alltime_penaltiesdangeroustackle, alltime_penaltiesnotrollingaway, alltime_penaltiesmisconduct, alltime_penaltiesobstruction, alltime_penaltieshandsinruck, alltime_totpenalties, alltime_yellowcards, " +
"alltime_redcards, alltime_linebreaks, alltime_handlingerrors, alltime_marks, alltime_lineoutthrows, alltime_lineoutthrowsnotstraight, alltime_lineoutswon, alltime_scrumfeeds, alltime_scrumswon, alltime_substitutions, alltime_forwardpasses, alltime_injuries, " +
"alltime_lineoutwonagainstthrow, alltime_totmin, alltime_defendersbeaten, alltime_passeshittarget, alltime_interceptsthrown, alltime_firsttoruck, alltime_lineoutjumps, alltime_lineoutcleantakes, alltime_lineouthandlingerr, alltime_scrumpenalties, " +
"alltime_lineoutjumpdef, alltime_lineoutcleantakesdef, alltime_lineouthandlingerrdef, alltime_scrumpenaltiesdef, alltime_lineoutthrowhitjumper, alltime_scoreagainst, " +
"clubrecord_singlegame_P, clubrecord_singlegame_MIN, clubrecord_singlegame_CR, clubrecord_singlegame_RM, clubrecord_singlegame_DB, clubrecord_singlegame_T, clubrecord_singlegame_TM, clubrecord_singlegame_TA, clubrecord_singlegame_PO, clubrecord_singlegame_PT, " +
"clubrecord_singlegame_IT, clubrecord_singlegame_FP, clubrecord_singlegame_O, clubrecord_singlegame_RJ, clubrecord_singlegame_RJQ, clubrecord_singlegame_TF, clubrecord_singlegame_TC, clubrecord_singlegame_PF, clubrecord_singlegame_PC, clubrecord_singlegame_HE, " +
"clubrecord_singlegame_CS, clubrecord_singlegame_CA, clubrecord_singlegame_PS, clubrecord_singlegame_PA, clubrecord_singlegame_DG, clubrecord_singlegame_TR, clubrecord_singlegame_A, clubrecord_singlegame_PTS, clubrecord_singlegame_LJA, clubrecord_singlegame_LJD, " +
"clubrecord_singlegame_LTA, clubrecord_singlegame_LTD, clubrecord_singlegame_LCA, clubrecord_singlegame_LCD, clubrecord_singlegame_LHA, clubrecord_singlegame_LHD, clubrecord_singlegame_LTO, clubrecord_singlegame_LT, clubrecord_singlegame_NS, " +
"clubrecord_singlegame_SPA, clubrecord_singlegame_SPD, clubrecord_singlegame_PR, clubrecord_singlegame_DGA, clubrecord_singlegame_PRraw, " +
"clubrecord_singlegame_P_playerid, clubrecord_singlegame_MIN_playerid, clubrecord_singlegame_CR_playerid, clubrecord_singlegame_RM_playerid, clubrecord_singlegame_DB_playerid, clubrecord_singlegame_T_playerid, clubrecord_singlegame_TM_playerid, clubrecord_singlegame_TA_playerid, clubrecord_singlegame_PO_playerid, clubrecord_singlegame_PT_playerid, " +
"clubrecord_singlegame_IT_playerid, clubrecord_singlegame_FP_playerid, clubrecord_singlegame_O_playerid, clubrecord_singlegame_RJ_playerid, clubrecord_singlegame_RJQ_playerid, clubrecord_singlegame_TF_playerid, clubrecord_singlegame_TC_playerid, clubrecord_singlegame_PF_playerid, clubrecord_singlegame_PC_playerid, clubrecord_singlegame_HE_playerid, " +
"clubrecord_singlegame_CS_playerid, clubrecord_singlegame_CA_playerid, clubrecord_singlegame_PS_playerid, clubrecord_singlegame_PA_playerid, clubrecord_singlegame_DG_playerid, clubrecord_singlegame_TR_playerid, clubrecord_singlegame_A_playerid, clubrecord_singlegame_PTS_playerid, clubrecord_singlegame_LJA_playerid, clubrecord_singlegame_LJD_playerid, " +
"clubrecord_singlegame_LTA_playerid, clubrecord_singlegame_LTD_playerid, clubrecord_singlegame_LCA_playerid, clubrecord_singlegame_LCD_playerid, clubrecord_singlegame_LHA_playerid, clubrecord_singlegame_LHD_playerid, clubrecord_singlegame_LTO_playerid, clubrecord_singlegame_LT_playerid, clubrecord_singlegame_NS_playerid, " +
"clubrecord_singlegame_SPA_playerid, clubrecord_singlegame_SPD_playerid, clubrecord_singlegame_PR_playerid, clubrecord_singlegame_DGA_playerid, clubrecord_singlegame_PRraw_playerid, currseas_grandtitles, alltime_grandtitles, team_logo_file FROM teams WHERE leagueID = " + ui.currLeagueID.ToString() + " OR currseas_titles > 0 " + "ORDER BY leagueID, divisionID, teamcity;";

    // The teams query keeps every team of the displayed league and, from other leagues, only teams
    // with currseas_titles above zero. Ordering by leagueID, divisionID and then teamcity fixes
    // the row order of the display table. Row 0, the fallback selection, is therefore the first
    // city in sort order in the lowest division of the lowest league present. currLeagueID is
    // written into the SQL text as plain digits.
    arrList = new System.Collections.ArrayList();
    arrList = ui.db.BasicQueryReturnArrayList( myQuery );

    if(arrList.Count > 0)
    {
      // Slot 3 is only taken when at least one team row comes back. With no rows, the copying,
      // name lookups, textures and user-team selection below are all skipped for this entry.
      tableNum = 3;
      ui.dataTable[tableNum].name = "displayteams";
      ui.dataTable[tableNum].numrows = arrList.Count;
      ui.dataTable[tableNum].selectedRow = 0;
      ui.dataTable[tableNum].dataRow = new tableRow[ui.dataTable[tableNum].numrows];

      for(int i=0;i<arrList.Count;i++)
      {
        subArrList = new System.Collections.ArrayList();
        subArrList = (System.Collections.ArrayList)arrList[i];

        // The sizes follow the mapping below. There are 260 int slots, up to alltime_grandtitles
        // in intdata[259], and 17 float slots, up to PRraw in floatdata[16]. stringdata needs room
        // for the name slots filled from mycount onward as well as the logo file in
        // stringdata[54]. A query column added before team_logo_file moves every later index.
        ui.dataTable[tableNum].dataRow[i].intdata = new int[260];
        ui.dataTable[tableNum].dataRow[i].floatdata = new float[17];
        ui.dataTable[tableNum].dataRow[i].stringdata = new string[55];
        ui.dataTable[tableNum].dataRow[i].textures = new Texture2D[2];

        // Both texture slots start empty for each new row. Slot 0 later gets the flag, from file
        // or generated, and slot 1 gets the logo only if the resource loads. UnloadUnusedAssets
        // sits inside this loop, so it is called once per slot, which is twice per team row.
        for(int j=0;j<ui.dataTable[tableNum].dataRow[i].textures.Length;j++)
        {
          ui.dataTable[tableNum].dataRow[i].textures[j] = null;
          Resources.UnloadUnusedAssets();
        }

        // intdata[0..3] = teamid, leagueID, conferenceID, divisionID. The name lookups below and
        // the user-team selection compare against these.
        ui.dataTable[tableNum].dataRow[i].intdata[0] = System.Convert.ToInt32(subArrList[0].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[1] = System.Convert.ToInt32(subArrList[1].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[2] = System.Convert.ToInt32(subArrList[2].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[3] = System.Convert.ToInt32(subArrList[3].ToString());

        // intdata[4..11] = the eight facility levels in columns 7..14, from stad_level through
        // marketing_level.
        ui.dataTable[tableNum].dataRow[i].intdata[4] = System.Convert.ToInt32(subArrList[7].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[5] = System.Convert.ToInt32(subArrList[8].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[6] = System.Convert.ToInt32(subArrList[9].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[7] = System.Convert.ToInt32(subArrList[10].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[8] = System.Convert.ToInt32(subArrList[11].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[9] = System.Convert.ToInt32(subArrList[12].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[10] = System.Convert.ToInt32(subArrList[13].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[11] = System.Convert.ToInt32(subArrList[14].ToString()); 
        // intdata[13..15] = coachid, flagstyle and flagfromfile (columns 21..23). intdata[12] is
        // filled separately.
        ui.dataTable[tableNum].dataRow[i].intdata[13] = System.Convert.ToInt32(subArrList[21].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[14] = System.Convert.ToInt32(subArrList[22].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[15] = System.Convert.ToInt32(subArrList[23].ToString());

        // intdata[16..23] hold the eight *_alter_time_rem columns (34..41), and intdata[24..31]
        // hold the matching *_alter_direction columns (42..49), facility for facility.
        ui.dataTable[tableNum].dataRow[i].intdata[16] = System.Convert.ToInt32(subArrList[34].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[17] = System.Convert.ToInt32(subArrList[35].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[18] = System.Convert.ToInt32(subArrList[36].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[19] = System.Convert.ToInt32(subArrList[37].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[20] = System.Convert.ToInt32(subArrList[38].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[21] = System.Convert.ToInt32(subArrList[39].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[22] = System.Convert.ToInt32(subArrList[40].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[23] = System.Convert.ToInt32(subArrList[41].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[24] = System.Convert.ToInt32(subArrList[42].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[25] = System.Convert.ToInt32(subArrList[43].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[26] = System.Convert.ToInt32(subArrList[44].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[27] = System.Convert.ToInt32(subArrList[45].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[28] = System.Convert.ToInt32(subArrList[46].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[29] = System.Convert.ToInt32(subArrList[47].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[30] = System.Convert.ToInt32(subArrList[48].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[31] = System.Convert.ToInt32(subArrList[49].ToString());

        // intdata[12] ends up as 1 for every team row. It is written here and written again with 1
        // after the name lookups further down.
        ui.dataTable[tableNum].dataRow[i].intdata[12] = System.Convert.ToInt32(1);

        ui.dataTable[tableNum].dataRow[i].floatdata[0] = System.Convert.ToSingle(subArrList[_NEW_FRAN_DEFAULT_HALF_LENGTH].ToString());
        // floatdata[1..4] = forwards_ovr, backs_ovr, scrum_ovr and lineout_ovr (columns 16..19).
        ui.dataTable[tableNum].dataRow[i].floatdata[1] = System.Convert.ToSingle(subArrList[16].ToString());
        ui.dataTable[tableNum].dataRow[i].floatdata[2] = System.Convert.ToSingle(subArrList[17].ToString());
        ui.dataTable[tableNum].dataRow[i].floatdata[3] = System.Convert.ToSingle(subArrList[18].ToString());
        ui.dataTable[tableNum].dataRow[i].floatdata[4] = System.Convert.ToSingle(subArrList[19].ToString());


        // init_funds (column 6) is kept twice: raw here, and as formatted currency text in
        // stringdata[2].
        ui.dataTable[tableNum].dataRow[i].floatdata[5] = System.Convert.ToSingle(subArrList[6].ToString());

        // floatdata[6..14] = the flag's primary, secondary and tertiary R, G, B values (columns
        // 25..33). They are used as Color components when a flag has to be generated.
        ui.dataTable[tableNum].dataRow[i].floatdata[6] = System.Convert.ToSingle(subArrList[25].ToString());
        ui.dataTable[tableNum].dataRow[i].floatdata[7] = System.Convert.ToSingle(subArrList[26].ToString());
        ui.dataTable[tableNum].dataRow[i].floatdata[8] = System.Convert.ToSingle(subArrList[27].ToString());
        ui.dataTable[tableNum].dataRow[i].floatdata[9] = System.Convert.ToSingle(subArrList[28].ToString());
        ui.dataTable[tableNum].dataRow[i].floatdata[10] = System.Convert.ToSingle(subArrList[29].ToString());
        ui.dataTable[tableNum].dataRow[i].floatdata[11] = System.Convert.ToSingle(subArrList[30].ToString());
        ui.dataTable[tableNum].dataRow[i].floatdata[12] = System.Convert.ToSingle(subArrList[31].ToString());
        ui.dataTable[tableNum].dataRow[i].floatdata[13] = System.Convert.ToSingle(subArrList[32].ToString());
        ui.dataTable[tableNum].dataRow[i].floatdata[14] = System.Convert.ToSingle(subArrList[33].ToString());


        // stringdata[0] = city and stringdata[1] = team name. stringdata[3..5] are filled with
        // competition, conference and division names further down; stringdata[6] = country and
        // stringdata[9] = flag file name.
        ui.dataTable[tableNum].dataRow[i].stringdata[0] = subArrList[4].ToString();
        ui.dataTable[tableNum].dataRow[i].stringdata[1] = subArrList[5].ToString();

        // Column 6 is parsed a second time here, so the currency text in stringdata[2] is built
        // from the same init_funds value that floatdata[5] holds. floatToCurrencyString produces
        // that display text.
        float tempfloat = System.Convert.ToSingle(subArrList[6].ToString());
        ui.dataTable[tableNum].dataRow[i].stringdata[2] = floatToCurrencyString(tempfloat,2); // init_funds;
        // The three name slots start as empty strings. A team with no matching competition,
        // conference or division then shows empty text instead of holding null. stringdata[7] and
        // stringdata[8] are also set to empty, and nothing in this method fills them afterwards.
        ui.dataTable[tableNum].dataRow[i].stringdata[3] = string.Empty;
        ui.dataTable[tableNum].dataRow[i].stringdata[4] = string.Empty;
        ui.dataTable[tableNum].dataRow[i].stringdata[5] = string.Empty;
        ui.dataTable[tableNum].dataRow[i].stringdata[6] = subArrList[20].ToString();
        ui.dataTable[tableNum].dataRow[i].stringdata[7] = string.Empty;
        ui.dataTable[tableNum].dataRow[i].stringdata[8] = string.Empty;

        // The flag file name is kept as plain text. It is used later only to build the image path
        // under currGamePath, and it is not checked here.
        ui.dataTable[tableNum].dataRow[i].stringdata[9] = subArrList[24].ToString();

        // From here the copy is a plain offset: intdata index equals column index minus 18.
        // intdata[32..101] hold the current-season columns 50..119, intdata[102..171] the all-time
        // columns 120..189, and intdata[172..212] the club record values in columns 190..230. For
        // example, alltime_played is column 120 and lands in intdata[102].
        ui.dataTable[tableNum].dataRow[i].intdata[32] = System.Convert.ToInt32(subArrList[50].ToString());

        ui.dataTable[tableNum].dataRow[i].intdata[33] = System.Convert.ToInt32(subArrList[51].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[34] = System.Convert.ToInt32(subArrList[52].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[35] = System.Convert.ToInt32(subArrList[53].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[36] = System.Convert.ToInt32(subArrList[54].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[37] = System.Convert.ToInt32(subArrList[55].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[38] = System.Convert.ToInt32(subArrList[56].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[39] = System.Convert.ToInt32(subArrList[57].ToString());
        // Column 59, currseas_percentpossession, lands in intdata[41], and column 60,
        // currseas_percentterritory, lands in intdata[42]. Both go through ToInt32 like the plain
        // counts, so the stored text must be a whole number. Text such as 55.5 would make Convert
        // throw a FormatException.
        ui.dataTable[tableNum].dataRow[i].intdata[40] = System.Convert.ToInt32(subArrList[58].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[41] = System.Convert.ToInt32(subArrList[59].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[42] = System.Convert.ToInt32(subArrList[60].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[43] = System.Convert.ToInt32(subArrList[61].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[44] = System.Convert.ToInt32(subArrList[62].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[45] = System.Convert.ToInt32(subArrList[63].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[46] = System.Convert.ToInt32(subArrList[64].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[47] = System.Convert.ToInt32(subArrList[65].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[48] = System.Convert.ToInt32(subArrList[66].ToString());
        // A worked example of the offset: currseas_tries is column 67 and lands here in
        // intdata[49]. Its all-time twin, alltime_tries, is column 137 and lands in intdata[119],
        // exactly 70 slots later, because both blocks list the same 70 statistics in the same
        // order.
        ui.dataTable[tableNum].dataRow[i].intdata[49] = System.Convert.ToInt32(subArrList[67].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[50] = System.Convert.ToInt32(subArrList[68].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[51] = System.Convert.ToInt32(subArrList[69].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[52] = System.Convert.ToInt32(subArrList[70].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[53] = System.Convert.ToInt32(subArrList[71].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[54] = System.Convert.ToInt32(subArrList[72].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[55] = System.Convert.ToInt32(subArrList[73].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[56] = System.Convert.ToInt32(subArrList[74].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[57] = System.Convert.ToInt32(subArrList[75].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[58] = System.Convert.ToInt32(subArrList[76].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[59] = System.Convert.ToInt32(subArrList[77].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[60] = System.Convert.ToInt32(subArrList[78].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[61] = System.Convert.ToInt32(subArrList[79].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[62] = System.Convert.ToInt32(subArrList[80].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[63] = System.Convert.ToInt32(subArrList[81].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[64] = System.Convert.ToInt32(subArrList[82].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[65] = System.Convert.ToInt32(subArrList[83].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[66] = System.Convert.ToInt32(subArrList[84].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[67] = System.Convert.ToInt32(subArrList[85].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[68] = System.Convert.ToInt32(subArrList[86].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[69] = System.Convert.ToInt32(subArrList[87].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[70] = System.Convert.ToInt32(subArrList[88].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[71] = System.Convert.ToInt32(subArrList[89].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[72] = System.Convert.ToInt32(subArrList[90].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[73] = System.Convert.ToInt32(subArrList[91].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[74] = System.Convert.ToInt32(subArrList[92].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[75] = System.Convert.ToInt32(subArrList[93].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[76] = System.Convert.ToInt32(subArrList[94].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[77] = System.Convert.ToInt32(subArrList[95].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[78] = System.Convert.ToInt32(subArrList[96].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[79] = System.Convert.ToInt32(subArrList[97].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[80] = System.Convert.ToInt32(subArrList[98].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[81] = System.Convert.ToInt32(subArrList[99].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[82] = System.Convert.ToInt32(subArrList[100].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[83] = System.Convert.ToInt32(subArrList[101].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[84] = System.Convert.ToInt32(subArrList[102].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[85] = System.Convert.ToInt32(subArrList[103].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[86] = System.Convert.ToInt32(subArrList[104].ToString());
        // currseas_totmin is column 105 and lands in intdata[87]. alltime_totmin follows 70
        // columns and 70 slots later, in column 175 and intdata[157].
        ui.dataTable[tableNum].dataRow[i].intdata[87] = System.Convert.ToInt32(subArrList[105].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[88] = System.Convert.ToInt32(subArrList[106].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[89] = System.Convert.ToInt32(subArrList[107].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[90] = System.Convert.ToInt32(subArrList[108].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[91] = System.Convert.ToInt32(subArrList[109].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[92] = System.Convert.ToInt32(subArrList[110].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[93] = System.Convert.ToInt32(subArrList[111].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[94] = System.Convert.ToInt32(subArrList[112].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[95] = System.Convert.ToInt32(subArrList[113].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[96] = System.Convert.ToInt32(subArrList[114].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[97] = System.Convert.ToInt32(subArrList[115].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[98] = System.Convert.ToInt32(subArrList[116].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[99] = System.Convert.ToInt32(subArrList[117].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[100] = System.Convert.ToInt32(subArrList[118].ToString());
        // intdata[101] closes the current-season block with currseas_scoreagainst, column 119. The
        // next line opens the all-time block with alltime_played.
        ui.dataTable[tableNum].dataRow[i].intdata[101] = System.Convert.ToInt32(subArrList[119].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[102] = System.Convert.ToInt32(subArrList[120].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[103] = System.Convert.ToInt32(subArrList[121].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[104] = System.Convert.ToInt32(subArrList[122].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[105] = System.Convert.ToInt32(subArrList[123].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[106] = System.Convert.ToInt32(subArrList[124].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[107] = System.Convert.ToInt32(subArrList[125].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[108] = System.Convert.ToInt32(subArrList[126].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[109] = System.Convert.ToInt32(subArrList[127].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[110] = System.Convert.ToInt32(subArrList[128].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[111] = System.Convert.ToInt32(subArrList[129].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[112] = System.Convert.ToInt32(subArrList[130].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[113] = System.Convert.ToInt32(subArrList[131].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[114] = System.Convert.ToInt32(subArrList[132].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[115] = System.Convert.ToInt32(subArrList[133].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[116] = System.Convert.ToInt32(subArrList[134].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[117] = System.Convert.ToInt32(subArrList[135].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[118] = System.Convert.ToInt32(subArrList[136].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[119] = System.Convert.ToInt32(subArrList[137].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[120] = System.Convert.ToInt32(subArrList[138].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[121] = System.Convert.ToInt32(subArrList[139].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[122] = System.Convert.ToInt32(subArrList[140].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[123] = System.Convert.ToInt32(subArrList[141].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[124] = System.Convert.ToInt32(subArrList[142].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[125] = System.Convert.ToInt32(subArrList[143].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[126] = System.Convert.ToInt32(subArrList[144].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[127] = System.Convert.ToInt32(subArrList[145].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[128] = System.Convert.ToInt32(subArrList[146].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[129] = System.Convert.ToInt32(subArrList[147].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[130] = System.Convert.ToInt32(subArrList[148].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[131] = System.Convert.ToInt32(subArrList[149].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[132] = System.Convert.ToInt32(subArrList[150].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[133] = System.Convert.ToInt32(subArrList[151].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[134] = System.Convert.ToInt32(subArrList[152].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[135] = System.Convert.ToInt32(subArrList[153].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[136] = System.Convert.ToInt32(subArrList[154].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[137] = System.Convert.ToInt32(subArrList[155].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[138] = System.Convert.ToInt32(subArrList[156].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[139] = System.Convert.ToInt32(subArrList[157].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[140] = System.Convert.ToInt32(subArrList[158].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[141] = System.Convert.ToInt32(subArrList[159].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[142] = System.Convert.ToInt32(subArrList[160].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[143] = System.Convert.ToInt32(subArrList[161].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[144] = System.Convert.ToInt32(subArrList[162].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[145] = System.Convert.ToInt32(subArrList[163].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[146] = System.Convert.ToInt32(subArrList[164].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[147] = System.Convert.ToInt32(subArrList[165].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[148] = System.Convert.ToInt32(subArrList[166].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[149] = System.Convert.ToInt32(subArrList[167].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[150] = System.Convert.ToInt32(subArrList[168].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[151] = System.Convert.ToInt32(subArrList[169].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[152] = System.Convert.ToInt32(subArrList[170].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[153] = System.Convert.ToInt32(subArrList[171].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[154] = System.Convert.ToInt32(subArrList[172].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[155] = System.Convert.ToInt32(subArrList[173].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[156] = System.Convert.ToInt32(subArrList[174].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[157] = System.Convert.ToInt32(subArrList[175].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[158] = System.Convert.ToInt32(subArrList[176].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[159] = System.Convert.ToInt32(subArrList[177].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[160] = System.Convert.ToInt32(subArrList[178].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[161] = System.Convert.ToInt32(subArrList[179].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[162] = System.Convert.ToInt32(subArrList[180].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[163] = System.Convert.ToInt32(subArrList[181].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[164] = System.Convert.ToInt32(subArrList[182].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[165] = System.Convert.ToInt32(subArrList[183].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[166] = System.Convert.ToInt32(subArrList[184].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[167] = System.Convert.ToInt32(subArrList[185].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[168] = System.Convert.ToInt32(subArrList[186].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[169] = System.Convert.ToInt32(subArrList[187].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[170] = System.Convert.ToInt32(subArrList[188].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[171] = System.Convert.ToInt32(subArrList[189].ToString());
        // intdata[172] takes clubrecord_singlegame_P, the first of the 44 record columns. Its
        // holder ID sits 44 columns later, in column 234, and lands in intdata[214]. So for the 41
        // records copied in this unbroken run, the holder slot is the record slot plus 42. For
        // example, MIN sits in intdata[173] and its holder in intdata[215].
        ui.dataTable[tableNum].dataRow[i].intdata[172] = System.Convert.ToInt32(subArrList[190].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[173] = System.Convert.ToInt32(subArrList[191].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[174] = System.Convert.ToInt32(subArrList[192].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[175] = System.Convert.ToInt32(subArrList[193].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[176] = System.Convert.ToInt32(subArrList[194].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[177] = System.Convert.ToInt32(subArrList[195].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[178] = System.Convert.ToInt32(subArrList[196].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[179] = System.Convert.ToInt32(subArrList[197].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[180] = System.Convert.ToInt32(subArrList[198].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[181] = System.Convert.ToInt32(subArrList[199].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[182] = System.Convert.ToInt32(subArrList[200].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[183] = System.Convert.ToInt32(subArrList[201].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[184] = System.Convert.ToInt32(subArrList[202].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[185] = System.Convert.ToInt32(subArrList[203].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[186] = System.Convert.ToInt32(subArrList[204].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[187] = System.Convert.ToInt32(subArrList[205].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[188] = System.Convert.ToInt32(subArrList[206].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[189] = System.Convert.ToInt32(subArrList[207].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[190] = System.Convert.ToInt32(subArrList[208].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[191] = System.Convert.ToInt32(subArrList[209].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[192] = System.Convert.ToInt32(subArrList[210].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[193] = System.Convert.ToInt32(subArrList[211].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[194] = System.Convert.ToInt32(subArrList[212].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[195] = System.Convert.ToInt32(subArrList[213].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[196] = System.Convert.ToInt32(subArrList[214].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[197] = System.Convert.ToInt32(subArrList[215].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[198] = System.Convert.ToInt32(subArrList[216].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[199] = System.Convert.ToInt32(subArrList[217].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[200] = System.Convert.ToInt32(subArrList[218].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[201] = System.Convert.ToInt32(subArrList[219].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[202] = System.Convert.ToInt32(subArrList[220].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[203] = System.Convert.ToInt32(subArrList[221].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[204] = System.Convert.ToInt32(subArrList[222].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[205] = System.Convert.ToInt32(subArrList[223].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[206] = System.Convert.ToInt32(subArrList[224].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[207] = System.Convert.ToInt32(subArrList[225].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[208] = System.Convert.ToInt32(subArrList[226].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[209] = System.Convert.ToInt32(subArrList[227].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[210] = System.Convert.ToInt32(subArrList[228].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[211] = System.Convert.ToInt32(subArrList[229].ToString());
        // intdata[212] is clubrecord_singlegame_SPD, the last record value in the unbroken int
        // run. Its holder ID is column 274 and ends up in intdata[254].
        ui.dataTable[tableNum].dataRow[i].intdata[212] = System.Convert.ToInt32(subArrList[230].ToString());

        // Column 231 is clubrecord_singlegame_PR and is stored as a float, so it goes to
        // floatdata[15] rather than taking an intdata slot. The int numbering therefore carries on
        // at 213 with column 232 (DGA), and column 233 (PRraw) goes to floatdata[16].
        ui.dataTable[tableNum].dataRow[i].floatdata[15] = System.Convert.ToSingle(subArrList[231].ToString());

        ui.dataTable[tableNum].dataRow[i].intdata[213] = System.Convert.ToInt32(subArrList[232].ToString());
        ui.dataTable[tableNum].dataRow[i].floatdata[16] = System.Convert.ToSingle(subArrList[233].ToString());
        // Column 234 is the first record-holder player ID, clubrecord_singlegame_P_playerid.
        // Because of the two float columns the offset is now 20: intdata[214..257] hold the 44
        // holder IDs from columns 234..277, in the same order as the 44 record values.
        ui.dataTable[tableNum].dataRow[i].intdata[214] = System.Convert.ToInt32(subArrList[234].ToString());


        // Holder slots for the records that come after the two float columns: PR, with its value
        // in floatdata[15], has its holder in column 275, which is intdata[255]. DGA, with its
        // value in intdata[213], has its holder in column 276, which is intdata[256]. PRraw, with
        // its value in floatdata[16], has its holder in column 277, which is intdata[257].
        ui.dataTable[tableNum].dataRow[i].intdata[215] = System.Convert.ToInt32(subArrList[235].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[216] = System.Convert.ToInt32(subArrList[236].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[217] = System.Convert.ToInt32(subArrList[237].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[218] = System.Convert.ToInt32(subArrList[238].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[219] = System.Convert.ToInt32(subArrList[239].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[220] = System.Convert.ToInt32(subArrList[240].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[221] = System.Convert.ToInt32(subArrList[241].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[222] = System.Convert.ToInt32(subArrList[242].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[223] = System.Convert.ToInt32(subArrList[243].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[224] = System.Convert.ToInt32(subArrList[244].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[225] = System.Convert.ToInt32(subArrList[245].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[226] = System.Convert.ToInt32(subArrList[246].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[227] = System.Convert.ToInt32(subArrList[247].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[228] = System.Convert.ToInt32(subArrList[248].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[229] = System.Convert.ToInt32(subArrList[249].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[230] = System.Convert.ToInt32(subArrList[250].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[231] = System.Convert.ToInt32(subArrList[251].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[232] = System.Convert.ToInt32(subArrList[252].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[233] = System.Convert.ToInt32(subArrList[253].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[234] = System.Convert.ToInt32(subArrList[254].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[235] = System.Convert.ToInt32(subArrList[255].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[236] = System.Convert.ToInt32(subArrList[256].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[237] = System.Convert.ToInt32(subArrList[257].ToString());
        // intdata[258] and intdata[259] are currseas_grandtitles and alltime_grandtitles (columns
        // 278 and 279). Slot 259 is the last one, which is why intdata is sized 260.
        ui.dataTable[tableNum].dataRow[i].intdata[238] = System.Convert.ToInt32(subArrList[258].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[239] = System.Convert.ToInt32(subArrList[259].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[240] = System.Convert.ToInt32(subArrList[260].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[241] = System.Convert.ToInt32(subArrList[261].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[242] = System.Convert.ToInt32(subArrList[262].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[243] = System.Convert.ToInt32(subArrList[263].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[244] = System.Convert.ToInt32(subArrList[264].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[245] = System.Convert.ToInt32(subArrList[265].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[246] = System.Convert.ToInt32(subArrList[266].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[247] = System.Convert.ToInt32(subArrList[267].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[248] = System.Convert.ToInt32(subArrList[268].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[249] = System.Convert.ToInt32(subArrList[269].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[250] = System.Convert.ToInt32(subArrList[270].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[251] = System.Convert.ToInt32(subArrList[271].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[252] = System.Convert.ToInt32(subArrList[272].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[253] = System.Convert.ToInt32(subArrList[273].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[254] = System.Convert.ToInt32(subArrList[274].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[255] = System.Convert.ToInt32(subArrList[275].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[256] = System.Convert.ToInt32(subArrList[276].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[257] = System.Convert.ToInt32(subArrList[277].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[258] = System.Convert.ToInt32(subArrList[278].ToString());
        ui.dataTable[tableNum].dataRow[i].intdata[259] = System.Convert.ToInt32(subArrList[279].ToString());

        // stringdata[54] = team_logo_file. The logo is looked up under Resources/teamlogos by that
        // name, and if nothing loads, textures[1] stays null.
        ui.dataTable[tableNum].dataRow[i].stringdata[54] = subArrList[280].ToString();
        // Resources.Load is called twice with the same path: once to test for the asset and once
        // to keep it. The as cast yields null when an asset exists at that path but is not a
        // Texture2D, so textures[1] can still end up null after this block.
        if(Resources.Load ("teamlogos/" + ui.dataTable[tableNum].dataRow[i].stringdata[54]) != null)
        {
          ui.dataTable[tableNum].dataRow[i].textures[1] = Resources.Load("teamlogos/" + ui.dataTable[tableNum].dataRow[i].stringdata[54]) as Texture2D;
        }

        int mycount = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
        // j walks intdata[214..257], the 44 record-holder IDs. The names land in
        // stringdata[mycount], stringdata[mycount+1] and so on, in the same order. The last index
        // written is the start value plus 43, so the start must leave that below 55.
        for(int j=214;j<=257;j++)
        {
          // The ID is looked up in players first and then in retiredplayers, so a record held by
          // someone who has since retired still shows a name. If neither table has the ID, that
          // string slot stays null, because the array was just created. This runs up to two
          // queries per record per team.
          query = "SELECT firstname, surname FROM players WHERE playerid = " + ui.dataTable[tableNum].dataRow[i].intdata[j].ToString();
          // The player ID goes into the SQL text as plain digits taken from the int slot. Only the
          // first returned row is read, so if an ID matched several rows the later ones would be
          // ignored. Each lookup makes a fresh result list, and nothing from the previous record
          // is reused.
          arrList2 = new System.Collections.ArrayList();
          arrList2 = ui.db.BasicQueryReturnArrayList(query);
          if(arrList2.Count > 0)
          {
            arrList20 = new System.Collections.ArrayList();
            arrList20 = (System.Collections.ArrayList)arrList2[0];

            ui.dataTable[tableNum].dataRow[i].stringdata[mycount] = arrList20[0].ToString();
            // Stored as first name, a space, then surname.
            ui.dataTable[tableNum].dataRow[i].stringdata[mycount] = ui.dataTable[tableNum].dataRow[i].stringdata[mycount] + " " + arrList20[1].ToString();
          }
          else
          {
            // The retired table is only asked when the players query returned no row. So if both
            // tables hold the same ID, the name from players is the one kept.
            query = "SELECT firstname, surname FROM retiredplayers WHERE playerid = " + ui.dataTable[tableNum].dataRow[i].intdata[j].ToString();
            arrList2 = new System.Collections.ArrayList();
            arrList2 = ui.db.BasicQueryReturnArrayList(query);
            if(arrList2.Count > 0)
            {
              arrList20 = new System.Collections.ArrayList();
              arrList20 = (System.Collections.ArrayList)arrList2[0];

              // This is the same two-step build as for current players: the first name is stored
              // first, then a space and the surname are appended.
              ui.dataTable[tableNum].dataRow[i].stringdata[mycount] = arrList20[0].ToString();
              ui.dataTable[tableNum].dataRow[i].stringdata[mycount] = ui.dataTable[tableNum].dataRow[i].stringdata[mycount] + " " + arrList20[1].ToString();
            }
          }

          // mycount moves on even when neither table had the ID. String slot k after the starting
          // index therefore always belongs to record k in the query's record order. A missing name
          // leaves a null gap rather than shifting the later names down.
          mycount++;
        }


        // The three name lookups search ui.dataTable by name again for every team row. The tables
        // they read were filled earlier in this entry, but only when their own queries returned
        // rows.
        int compIndex = 0;
        // Tables are found by name rather than by slot number. If no table carries the name,
        // compIndex stays 0 and slot 0 is searched anyway.
        for(int m=0;m<ui.dataTable.Length;m++)
        {
          if(ui.dataTable[m].name == "allcomps")
          {
            compIndex = m;
            break;
          }
        }
        // As an example, a team whose leagueID is 3 takes its competition name from the first row
        // of the competitions table whose intdata[0] is 3.
        for(int m=0;m<ui.dataTable[compIndex].numrows;m++)
        {
          // The competition name is matched on leagueID alone. The first match wins, and if there
          // is none, stringdata[3] stays empty.
          if(ui.dataTable[compIndex].dataRow[m].intdata[0] == ui.dataTable[tableNum].dataRow[i].intdata[1])
          {
            ui.dataTable[tableNum].dataRow[i].stringdata[3] = ui.dataTable[compIndex].dataRow[m].stringdata[0];
            break;
          }
        }
        int confIndex = 0;
        for(int m=0;m<ui.dataTable.Length;m++)
        {
          if(ui.dataTable[m].name == "allconferences")
          {
            confIndex = m;
            break;
          }
        }
        for(int m=0;m<ui.dataTable[confIndex].numrows;m++)
        {
          // Conference names are keyed by the pair (leagueID, conferenceID), because conference
          // IDs repeat across leagues.
          if(ui.dataTable[confIndex].dataRow[m].intdata[0] == ui.dataTable[tableNum].dataRow[i].intdata[1] && ui.dataTable[confIndex].dataRow[m].intdata[1] == ui.dataTable[tableNum].dataRow[i].intdata[2])
          {
            ui.dataTable[tableNum].dataRow[i].stringdata[4] = ui.dataTable[confIndex].dataRow[m].stringdata[0];
            break;
          }
        }
        int divisionIndex = 0;
        for(int m=0;m<ui.dataTable.Length;m++)
        {
          if(ui.dataTable[m].name == "alldivisions")
          {
            divisionIndex = m;
            break;
          }
        }
        for(int m=0;m<ui.dataTable[divisionIndex].numrows;m++)
        {
          // Division names need all three IDs to match. If there is no match, stringdata[5] stays
          // empty.
          if(ui.dataTable[divisionIndex].dataRow[m].intdata[0] == ui.dataTable[tableNum].dataRow[i].intdata[1] && ui.dataTable[divisionIndex].dataRow[m].intdata[1] == ui.dataTable[tableNum].dataRow[i].intdata[2] && ui.dataTable[divisionIndex].dataRow[m].intdata[2] == ui.dataTable[tableNum].dataRow[i].intdata[3])
          {
            // For a team with leagueID 2, conferenceID 1 and divisionID 3, only a division row
            // holding 2, 1 and 3 supplies this name. A row holding 2, 1 and 4 is passed over.
            ui.dataTable[tableNum].dataRow[i].stringdata[5] = ui.dataTable[divisionIndex].dataRow[m].stringdata[0];
            break;
          }
        }






        bool cont = false;

        cont = true;

        if(cont)
        {
          ui.dataTable[tableNum].dataRow[i].intdata[12] = 1;
        }
        else
        {
          ui.dataTable[tableNum].dataRow[i].intdata[12] = 0;
        }
        //--------------------
        bool cont2 = false;

        cont2 = true;

        if(cont2)
        {
          // success records whether the flag came from a file. It starts false, so any team whose
          // flag was not loaded from disk falls through to the generated flag below.
          bool success = false;

          // textures[0] is the flag and textures[1] the logo.
          string assetPath = ui.currGamePath + "images/" + ui.dataTable[tableNum].dataRow[i].stringdata[9];

          // A flag image is loaded from the game's images folder only when flagfromfile
          // (intdata[15]) is exactly 1 and the file in stringdata[9] exists. Any other value, or a
          // missing file, falls through to the generated flag.
          if(ui.dataTable[tableNum].dataRow[i].intdata[15] == 1 && File.Exists(assetPath))
          {
            success = true;
            Debug.Log(assetPath);
            string pathPrefix = "file:///";

            WWW www = new WWW(pathPrefix + assetPath);

            int timeout = 100;
            int time = 0;

            // This blocks the main thread while the file loads. time adds up requested
            // milliseconds, not elapsed time. Thread.Sleep(1) can sleep longer than 1 ms, so the
            // 100 polls wait at least about 100 ms, and possibly more.
            while(!www.isDone && time < timeout)
            {
              int sleeptime = 1;
              System.Threading.Thread.Sleep(sleeptime);
              time = time + sleeptime;
            }

            // If the load has not finished within the poll limit, success goes back to false and
            // the flag is generated from colours instead. A slow disk therefore gives a generated
            // flag rather than an empty one.
            if(www.isDone)
            {
            	ui.dataTable[tableNum].dataRow[i].textures[0] = www.texture;
            }
            else
            {
              success = false;
            }
          }

          // This fallback uses flagstyle (intdata[14]) and the three colours from the flag*R/G/B
          // columns held in floatdata[6..14]. Alpha is always forced to 1.
          if(!success)
          {
            // tempint holds the flagstyle value. It is passed unchanged to GenerateTeamFlag
            // together with the three colours, and the returned texture becomes textures[0].
            int tempint = ui.dataTable[tableNum].dataRow[i].intdata[14];
            // The stored colour values go into Color as they are, with no scaling, so whatever
            // range the database uses reaches the flag generator directly.
            Color primCol=new Color(ui.dataTable[tableNum].dataRow[i].floatdata[6],ui.dataTable[tableNum].dataRow[i].floatdata[7],ui.dataTable[tableNum].dataRow[i].floatdata[8],1.0f);
            Color secCol=new Color(ui.dataTable[tableNum].dataRow[i].floatdata[9],ui.dataTable[tableNum].dataRow[i].floatdata[10],ui.dataTable[tableNum].dataRow[i].floatdata[11],1.0f);
            Color tertCol=new Color(ui.dataTable[tableNum].dataRow[i].floatdata[12],ui.dataTable[tableNum].dataRow[i].floatdata[13],ui.dataTable[tableNum].dataRow[i].floatdata[14],1.0f);
            ui.dataTable[tableNum].dataRow[i].textures[0] = GenerateTeamFlag(tempint,primCol,secCol,tertCol,true);
          }
        }
      }

      // The search only covers the rows just loaded, so this must run after the row loop.
      for(int i=0;i<ui.dataTable[tableNum].numrows;i++)
      {
        // The user's own team is preselected. If it is not among the loaded teams, for example
        // because it sits in another league without a title, the first row stays selected.
        if(ui.dataTable[tableNum].dataRow[i].intdata[0] == ui.userTeamID)
        {
          ui.dataTable[tableNum].selectedRow = i;
          break;
        }
      }
    }

    //--------------------------
    int tableIndex = 0;
    // This is the same lookup by name as above. It falls back to slot 0 if the teams query
    // returned nothing and no earlier table is named "displayteams".
    for(int i=0;i<ui.dataTable.Length;i++)
    {
      if(ui.dataTable[i].name == "displayteams")
      {
        // When the teams query returned rows, the team table carries this name and is found in
        // slot 3. The loop stops at the first table with that name.
        tableIndex = i;
        break;
      }
    }

    //--------------------------
    GameObject.Find("UI/Canvas1/MainBGImage").SetActive(true);

    // Image.color is a struct, so it has to be read, changed and written back. Setting .a on the
    // property directly would not change the image.
    Color tempcolor = GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color;
    tempcolor.a = 1.0f;
    GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color = tempcolor;
    // Both background images are switched on for this screen, but only the first has its alpha
    // forced to fully opaque. The second keeps whatever colour it already had.
    GameObject.Find("UI/Canvas1/MainBGImage2").SetActive(true);

    // Every other top-level panel is hidden, so that only the team stats panel shows on the canvas
    // while this state is current.
    GameObject.Find("UI/Canvas1/MainMenuPanel").SetActive(false);
    GameObject.Find("UI/Canvas1/HomePanelRWC95").SetActive(false);
    GameObject.Find("UI/Canvas1/InboxPanel").SetActive(false);
    GameObject.Find("UI/Canvas1/SquadSelectionPanel").SetActive(false);
    GameObject.Find("UI/Canvas1/PlayerStatsPanel").SetActive(false);
    // The team stats panel is switched on here, before its menu labels are looked up below.
    // GameObject.Find skips inactive objects.
    GameObject.Find("UI/Canvas1/TeamStatsPanel").SetActive(true);
    GameObject.Find("UI/Canvas1/TopPlayersStatsPanel").SetActive(false);
    GameObject.Find("UI/Canvas1/PlayMatchPanel").SetActive(false);
    GameObject.Find("UI/Canvas1/BSMPanel").SetActive(false);
    GameObject.Find("UI/Canvas1/OptionsPanel").SetActive(false);

	//--------------------------

    //---- left menu
    string panelstr="UI/Canvas1/TeamStatsPanel";
    // Each left-menu label takes its text from getLocalisedString, keyed by its English wording.
    // The labels are refreshed on each entry to this screen, so they pick up a language change
    // made since the last visit.
    GameObject.Find(panelstr+"/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().text = getLocalisedString("Home");
    GameObject.Find(panelstr+"/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().text = getLocalisedString("Inbox");
    GameObject.Find(panelstr+"/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().text = getLocalisedString("Squad");
    GameObject.Find(panelstr+"/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Team Statistics");
    GameObject.Find(panelstr+"/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Player Statistics");
    GameObject.Find(panelstr+"/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().text = getLocalisedString("Top Players");
    GameObject.Find(panelstr+"/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().text = getLocalisedString("Play Match");
    GameObject.Find(panelstr+"/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().text = getLocalisedString("Options");
    // Only English (26) and French (18) get an explicit font size. Any other language keeps
    // whatever size the labels already have.
    if(ui.lastSetLanguage=="english")
    {
	  GameObject.Find(panelstr+"/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().fontSize = 26;
	  GameObject.Find(panelstr+"/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().fontSize = 26;
	  GameObject.Find(panelstr+"/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().fontSize = 26;
	  GameObject.Find(panelstr+"/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().fontSize = 26;
	  GameObject.Find(panelstr+"/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().fontSize = 26;
	  GameObject.Find(panelstr+"/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().fontSize = 26;
	  GameObject.Find(panelstr+"/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().fontSize = 26;
	  GameObject.Find(panelstr+"/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().fontSize = 26;
    }
    // The two language checks are separate ifs, and lastSetLanguage is compared as exact,
    // case-sensitive text. A value such as English with a capital E therefore gets neither size.
    if(ui.lastSetLanguage=="french")
    {
	  GameObject.Find(panelstr+"/InGameMenuPanel/HomeButton/Text").GetComponent<Text>().fontSize = 18;
	  GameObject.Find(panelstr+"/InGameMenuPanel/InboxButton/Text").GetComponent<Text>().fontSize = 18;
	  GameObject.Find(panelstr+"/InGameMenuPanel/SquadButton/Text").GetComponent<Text>().fontSize = 18;
	  GameObject.Find(panelstr+"/InGameMenuPanel/TeamStatsButton/Text").GetComponent<Text>().fontSize = 18;
	  GameObject.Find(panelstr+"/InGameMenuPanel/PlayerStatsButton/Text").GetComponent<Text>().fontSize = 18;
	  GameObject.Find(panelstr+"/InGameMenuPanel/LeadersStatsButton/Text").GetComponent<Text>().fontSize = 18;
	  GameObject.Find(panelstr+"/InGameMenuPanel/PlayMatchButton/Text").GetComponent<Text>().fontSize = 18;
	  GameObject.Find(panelstr+"/InGameMenuPanel/optionsButton/Text").GetComponent<Text>().fontSize = 18;
    }
	//================

    populateLeftTeamOverlayImage();
    populateRightTeamOverlayImage();

    populateTeamsPanel();

    // This shows the selected team's stats and requires the display-teams table to hold at least
    // one row. tableIndex falls back to 0 when no table is named "displayteams".
    teamClickedStats(ui.dataTable[tableIndex].dataRow[ui.dataTable[tableIndex].selectedRow]);

    // A forced collection is run after all the row data, strings and textures loaded above.
    GC.Collect();
  }

  // This leaves the screen when another state is requested or an in-game popup is asked for.
  // Nothing happens while a popup dialogue is already open; the check repeats every frame until it
  // closes.
  if(ui.currState != ui.requestedState || ui.inGameCustPopUpRequested==true)
	{
    // While a popup dialogue is open, the request stays pending. Neither currState nor
    // inGameCustPopUpRequested changes, so the same check runs again on the next frame and acts
    // once the dialogue has closed.
    if(ui.popupDialogueEnabled==false)
    {
      // A worked case: if requestedState equals currState and a popup is requested, this
      // assignment keeps the same state. The panel is then hidden, and the popup branch below
      // clears initialiseState, so this screen's data is not reloaded while the popup is open.
      ui.currState = ui.requestedState;
      // Setting this makes the next state's screen run its own initialisation block on the
      // following frame.
      ui.initialiseState = true;
      // The panel is hidden before the next screen takes over.
      GameObject.Find("UI/Canvas1/TeamStatsPanel").SetActive(false);

      if(ui.inGameCustPopUpRequested==true)
      {
      	// The request flag is cleared here so that one request opens the popup only once.
      	ui.inGameCustPopUpRequested = false;
        ui.popupDialogueEnabled = true;
        ui.initialisePopUp=true;
        // The popup id is set together with initialisePopUp, so the popup code gets both the
        // dialogue to show and the signal to set that dialogue up on its next run.
        ui.popupID = 37;
        // The popup timer starts from zero each time the popup opens.
        ui.uiCountUpTimer=0.0f;
      	// This overrides the assignment at 773. While popup 37 is being shown, no screen reruns
      	// its initialisation; the popup uses its own initialisePopUp flag instead.
      	ui.initialiseState=false;
      }
    }
  }
}

}
